using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Loads the menu (scene 0) from the game-over screen.
/// </summary>
public class gameoverbutton : MonoBehaviour
{

    public void home()
    {
        SceneManager.LoadScene(0);
    }
}
