/*
 * Keeps the best timer score in PlayerPrefs under "high score", replacing it only when it is
 * beaten. It then shows the stored best in this object's text.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class highscore : MonoBehaviour {

    public timer scroein;
    public TextMeshProUGUI high;

    public void higherscore() {

        high = GetComponent<TextMeshProUGUI>();


        if (scroein.score > PlayerPrefs.GetFloat("high score", 0))
        {

            PlayerPrefs.SetFloat("high score", scroein.score);
        }

       high.text = PlayerPrefs.GetFloat("high score", 0).ToString();
    }
}
