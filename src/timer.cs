using UnityEngine;
using TMPro;

/// <summary>
/// The score rises by 1 every 2 seconds of scaled time, so pausing stops it.
/// </summary>
public class timer : MonoBehaviour
{

    public TextMeshProUGUI scoretext;
    public float score;
    float time;
    // Use this for initialization
    void Start()
    {
        scoretext = GetComponent<TextMeshProUGUI>();

    }

    // Update is called once per frame
    void Update()
    {

        time = time + Time.deltaTime;

        // Leftover time past 2 s is dropped, so the score slowly falls behind real time.
        if (time >= 2)
        {

            score = score + 1;
            scoretext.text = "" + score;
            time = 0;
        }


    }
}
