using UnityEngine;

/// <summary>
/// Spawns a random object copy and activates the copy.
/// </summary>
public class respawn : MonoBehaviour {

    public GameObject[] objects;

    int rand;

	// Use this for initialization
	void Start () {

        randplanet();
	}
	
	// Update is called once per frame
	void Update () {

	}

    public void randplanet() {


      rand = Random.Range(0, objects.Length);
        GameObject copy = Instantiate(objects[rand], transform.position, Quaternion.identity);
        copy.SetActive(true);
    }
}
