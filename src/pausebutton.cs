/*
 * Handles the in-game pause. Pausing freezes time, shows the pause page and a banner, and counts
 * pauses so that every third one shows an interstitial and every fourth a rewarded ad. Resume,
 * home and restart remove the banner and set time scale back to 1. On Android, Escape toggles
 * between pause and resume while the game-over screen is hidden.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class pausebutton : MonoBehaviour
{


    public GameObject pausepage;
    public GameObject pausebut;
    public restartscript respawn;
    public int adloadervideo;
    public int adloaderinter;
    public int restartadinter;
    public int restartadvideo;

    public admob admanger;
    public GameObject gameover;

    public void pause()
    {

        pausepage.SetActive(true);
        pausebut.SetActive(false);
        Time.timeScale = 0;
        adloaderinter++;
        adloadervideo++;
       // Both counters start at 0 and are incremented before the check, so the third pause shows
       // the interstitial.
       if(adloaderinter==3){

            admanger.ShowInterstitial();
            adloaderinter=0;
        }
       if(adloadervideo==4){

            admanger.ShowRewardedAd();
            adloadervideo=0;
        }
        admanger.RequestBanner();
    }

    public void resume()
    {

        pausepage.SetActive(false);
        pausebut.SetActive(true);
        Time.timeScale = 1;
        admanger.destroybannerad();
    }

    public void home()
    {
        admanger.destroybannerad();
        Time.timeScale = 1;
           SceneManager.LoadScene(0);
    }

    public void pauserestart()
    {
        // The check runs before the increment, so the interstitial first shows on the fourth
        // restart from pause and then on every third one after it (4, 7, 10).
        if(restartadinter==3){

            admanger.ShowInterstitial();
            restartadinter=0;
        }
        if(restartadvideo==4){

            admanger.ShowRewardedAd();
            restartadvideo=0;
        }
        restartadinter++;
        restartadvideo++;
        respawn.mainrestart();
        pausepage.SetActive(false);
        pausebut.SetActive(true);
        Time.timeScale = 1;
        admanger.destroybannerad();
    }
    void Update()
    {

        if (Application.platform == RuntimePlatform.Android)
        {
            if (Input.GetKeyDown(KeyCode.Escape) && pausepage.activeSelf && gameover.activeInHierarchy == false)
            {
                // The return stops the same key press from pausing again: resume has just
                // reactivated pausebut, so the next check would also pass.
                resume();
                return;
            }
            if(Input.GetKeyDown(KeyCode.Escape) && pausebut.activeSelf && gameover.activeInHierarchy == false)
            {
                pause();
            }
        }
    }
}
