/*
 * Ends a run when this object's 2D collider hits anything. It plays a sound at its position, hides
 * the six planet objects, the game and its UI, and shows the game-over screen. It then writes the
 * final score, updates the stored high score and requests a banner ad.
 */
using UnityEngine;


public class ballcollision : MonoBehaviour {

    public AudioClip sound;

    public GameObject maingame;
    public GameObject mainui;
    public GameObject gameover;
    public GameObject planets;
    public GameObject planets2;
    public GameObject planets3;
    public GameObject planets4;
    public GameObject planets5;
    public GameObject planets6;
    public timerover thescore;
    public highscore thehighscore;
    public admob admanager;

    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
        

    }

    void OnCollisionEnter2D(Collision2D collision)
    {

        // Any collision counts, because the other object is never checked.
        AudioSource.PlayClipAtPoint(sound, transform.position);
        planets6.SetActive(false);
        planets5.SetActive(false);
        planets4.SetActive(false);
        planets3.SetActive(false);
        planets2.SetActive(false);
        planets.SetActive(false);
        maingame.SetActive(false);
        mainui.SetActive(false);

        gameover.SetActive(true);

        thescore.rightscore();
        thehighscore.higherscore();
        admanager.RequestBanner();
    }
}
