/*
 * Shows a privacy notice a third of a second after start until the player accepts it. Accepting
 * stores check = 1 in PlayerPrefs, so later launches skip the notice.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;


public class privacynotif : MonoBehaviour {

int check;

public GameObject notifpage;


	// Use this for initialization
	void Start () {
      if(PlayerPrefs.GetInt("check",0)==0)
        {
        
           StartCoroutine(shownotifpage());
        }
    
    
    }
	
	
public void accept(){

      notifpage.SetActive(false);
    
    PlayerPrefs.SetInt("check",1);

}

public void privacyurl(){
Application.OpenURL("https://privacy.example/policy");
}
IEnumerator shownotifpage(){
      yield return new WaitForSeconds(0.33f);
   notifpage.SetActive(true);

}
}
