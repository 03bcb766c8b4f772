using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Empty MonoBehaviour; it has no fields or logic.
/// </summary>
public class buttons : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

}
