using UnityEngine;

/// <summary>
/// Activates one randomly chosen UI variant; an empty array throws.
/// </summary>
public class randomui : MonoBehaviour
{

    public GameObject[] gameui;
    // Use this for initialization
    void Start()
    {
        int rand = Random.Range(0, gameui.Length);
        gameui[rand].SetActive(true);
    }

    // Update is called once per frame
    void Update()
    {

    }
}
