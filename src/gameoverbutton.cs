using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Loads scene index 1 from the game-over screen.
/// </summary>
public class gameoverbutton : MonoBehaviour
{

    public void home()
    {
        SceneManager.LoadScene(1);
    }
}
