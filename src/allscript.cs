using UnityEngine;

/// <summary>
/// Spawns one randomly chosen prefab at this object's position.
/// </summary>
public class allscript : MonoBehaviour {

    public GameObject[] allplan;
    // Use this for initialization
    void Start () {
        // The int overload of Range excludes the max, so the index is 0..Length-1; an empty array
        // throws.
        int rand = Random.Range(0, allplan.Length);
        GameObject planet = Instantiate(allplan[rand], transform.position, Quaternion.identity);
        planet.SetActive(true);

    }
	
	// Update is called once per frame
	void Update () {
     
    }
}
