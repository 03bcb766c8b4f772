/*
 * Drives the main menu. The play, info and back buttons start coroutines that set animator exit
 * flags, wait a third of a second for the animations, then load scene 1 or swap the menu canvas
 * and the info page. Opening the info page asks admanager to show its interstitial; leaving the
 * page destroys that ad if it is loaded. On Android, Escape goes back from the info page and quits
 * the app otherwise.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class infoscript : MonoBehaviour
{
    public Animator[] infopageanim;
    public Animator stars1out;
    public Animator starsout;
    public Animator allout;
    public Animator exitbutt;
    public Animator infobutt;
    public Animator sharebutt;
    public Animator galaxyanim;
    public Animator roadanim;
    public Animator homeout;
    public Animator playbuttonanim;
    public AudioClip menusound;

    public GameObject imageback;
    public GameObject[] buttons;
    public GameObject maincanavas;
    public GameObject infopage;

    public admanager adsshower;

   

        public void info()
    {

        StartCoroutine(infocor());
    }

    public void back()
    {
        StartCoroutine(infopageout());
    }

    public void play()
    {
        StartCoroutine(playco());
    }
    public void quitapp()
    {

        Application.Quit();
     
    }


    IEnumerator playco()
    {
        imageback.SetActive(true);

        roadanim.SetBool("Roadout", true);
        galaxyanim.SetBool("Galaxyout", true);
        playbuttonanim.SetBool("Playbuttonout", true);
        exitbutt.SetBool("Out", true);
        infobutt.SetBool("Out", true);
        sharebutt.SetBool("Out", true);
        homeout.SetBool("Outhome", true);
        stars1out.SetBool("Starsout", true);
        starsout.SetBool("Starsout", true);
        allout.SetBool("All1out", true);
        // The 0.333 s wait gives the exit animations time to play before the scene is replaced.
        yield return new WaitForSeconds(0.333f);
        SceneManager.LoadScene(1);

    }


    IEnumerator infocor()
    {

        roadanim.SetBool("Roadout", true);
        galaxyanim.SetBool("Galaxyout", true);
        playbuttonanim.SetBool("Playbuttonout", true);
        exitbutt.SetBool("Out", true);
        infobutt.SetBool("Out", true);
        sharebutt.SetBool("Out", true);
        yield return new WaitForSeconds(0.333f);
        maincanavas.SetActive(false);
        buttons[0].SetActive(false);
        infopage.SetActive(true);
        // displayinter shows the ad only if it has loaded; otherwise it just logs a message.
        adsshower.displayinter();

    }

    IEnumerator infopageout()
    {
        // infopageanim must hold at least seven animators, or indexing throws.
        for (int i = 0; i < 7; i = i + 1)
        {
           infopageanim[i].SetBool("Out",true);
        }
        yield return new WaitForSeconds(0.333f);
        maincanavas.SetActive(true);
        buttons[0].SetActive(true);
        infopage.SetActive(false);
        if(adsshower.interAd.IsLoaded()){

            adsshower.interAd.Destroy();
        }

    }

    void Update()
    {

        // GetKeyDown is true only in the frame the key goes down, so a held key acts once.
        if (Application.platform == RuntimePlatform.Android && Input.GetKeyDown(KeyCode.Escape))
        {
            // activeSelf reads the page's own flag and ignores whether its parents are active.
            if (infopage.activeSelf)
            {
                back();
            }
            else {


                quitapp();

              }
        }

    }
    public void privacygalaxy()
    {
        Application.OpenURL("https://privacy.example/policy");
    }
}
