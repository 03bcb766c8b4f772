/*
 * Copies the timer's current score into this object's text when the run ends.
 */
using UnityEngine;
using TMPro;

public class timerover : MonoBehaviour {

    public timer scroein;
    TextMeshProUGUI over;

    public TextMeshProUGUI scroreover;

    public void rightscore()
    {

        scroreover = GetComponent<TextMeshProUGUI>();

         scroreover.text = "" + scroein.score;

    }
}
