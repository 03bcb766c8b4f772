/*
 * Restores the play state after game over. It hides the game-over screen, shows the game and UI,
 * resets the circles' rotation, spawns copies of the first five planet prefabs here and resumes
 * time.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class ballscript : MonoBehaviour {

    public GameObject mainui;
    public GameObject gameover;
    public GameObject maingame;
    public GameObject circles;

    public GameObject[] planets;


    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
    public void restart()
    {

        gameover.SetActive(false);
        maingame.SetActive(true);
        mainui.SetActive(true);
        circles.transform.rotation = Quaternion.identity;
        // planets needs at least five entries, or indexing throws.
        for (int i = 0; i < 5; i = i + 1) {

            Instantiate(planets[i], transform.position,Quaternion.identity);
        }
        Time.timeScale = 1;


    }
        


}
