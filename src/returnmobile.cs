using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Android back button calls infoscript.back once each time the key is pressed.
/// </summary>
public class returnmobile : MonoBehaviour {

    public infoscript backbutt;


    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {

        if (Application.platform == RuntimePlatform.Android && Input.GetKeyDown(KeyCode.Escape))
        {
            backbutt.back();

        }

    }
}
