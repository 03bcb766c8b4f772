/*
 * Restarts a run from game over or from pause. mainrestart repositions the six obstacles and
 * resets the scrolling layers' speeds, the rotating circles and the score. restart wraps that with
 * ad pacing, UI switching, time scale and banner removal.
 */
using UnityEngine;

public class restartscript : MonoBehaviour
{

    public GameObject gameover;
    public GameObject maincircles;
    public GameObject mainui;
    public timer thetime;
    public GameObject planets;
    public GameObject planets2;
    public GameObject planets3;
    public GameObject planets4;
    public GameObject planets5;
    public GameObject planets6;
    public scrolling[] speed;
    public backscrolling[] planspeed;
    int showvideoad;
    int showinterad;

    public admob admanager;
  public void restart()
    {
        // The check runs before the increment, so the interstitial first comes on the fifth
        // restart and then on every fourth one (5, 9, 13). The rewarded ad starts on the sixth
        // restart and then comes every fifth.
        if (showinterad == 4)
        {
            admanager.ShowInterstitial();
            showinterad = 0;
        }
        if(showvideoad==5){

            admanager.ShowRewardedAd();
            showvideoad=0;
        }
        mainrestart();
        gameover.SetActive(false);
        mainui.SetActive(true);
        Time.timeScale = 1;
        showinterad++;
        showvideoad++;
        admanager.destroybannerad();

    }
    public void mainrestart()
    {
        planets6.GetComponent<respawnscript>().planetsrespawn6();
        planets5.GetComponent<respawnscript>().planetsrespawn5();
        planets4.GetComponent<respawnscript>().planetsrespawn4();
        planets3.GetComponent<respawnscript>().planetsrespawn3();
        planets2.GetComponent<respawnscript>().planetsrespawn2();
        planets.GetComponent<respawnscript>().planetsrespawn();
        // speed needs four entries and planspeed three; those components raise their speed again
        // each frame, starting from these values.
        for (int i = 0; i < 4; i++)
        {
            speed[i].scrollspeed = 0.1f;
            speed[i].mouve();
        }
        for (int i = 0; i < 3; i++)
        {
            planspeed[i].backspeed = 0.2f;
            planspeed[i].backmouve();
        }
        // Restores the starting spin speed that presses in mainrotate keep raising.
        maincircles.GetComponent<mainrotate>().turnspeed = 60;
        maincircles.SetActive(true);
        maincircles.transform.rotation = Quaternion.identity;
        thetime.score = 0;
        thetime.scoretext.text =""+thetime.score;

    }
}
