using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Android back button calls infoscript.back every frame the key is held.
/// </summary>
public class returnmobile : MonoBehaviour {

    public infoscript backbutt;


    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {

        if (Application.platform == RuntimePlatform.Android && Input.GetKey(KeyCode.Escape))
        {
            backbutt.back();

        }

    }
}
