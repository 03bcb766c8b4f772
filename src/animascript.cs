using UnityEngine;

/// <summary>
/// When the pause page is hidden at start, sets every pause animator to its "Out" state.
/// </summary>
public class animascript : MonoBehaviour
{

    public GameObject pausepage;
    public Animator[] pauseanim;

    // Use this for initialization
    void Start()
    {
        pauseoutpage();
    }

    // Update is called once per frame
    void Update()
    {
    }

    public void pauseoutpage()
    {
        if (pausepage.activeInHierarchy == false)
        {

            // Assumes pauseanim has at least 5 entries; a shorter array throws.
            for (int i = 0; i < 5; i = i + 1)
            {

                pauseanim[i].SetBool("Out",true);

            }

        }

    }
}
