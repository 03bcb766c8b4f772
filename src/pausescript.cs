/*
 * Sets the Out flag on the first four pause-page animators whenever the pause page is inactive in
 * the hierarchy. It does this once at Start and again every frame, logging each time.
 */
using UnityEngine;

public class pausescript : MonoBehaviour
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



        if (pausepage.activeInHierarchy == false)
        {

            // pauseanim must hold at least four animators.
            for (int i = 0; i < 4; i = i + 1)
            {

                pauseanim[i].SetBool("Out", true);
                Debug.Log("renlatia");

            }

        }

    }

    public void pauseoutpage()
    {


        if (pausepage.activeInHierarchy == false)
        {

            for (int i = 0; i < 4; i = i + 1)
            {

                pauseanim[i].SetBool("Out", true);
                Debug.Log("renlatia state");

            }

        }

    }
}
