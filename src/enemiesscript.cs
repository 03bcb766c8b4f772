using UnityEngine;

/// <summary>
/// Spawns one copy of the planets prefab at this position when the scene starts.
/// </summary>
public class enemiesscript : MonoBehaviour
{

    public GameObject planets;
    // Use this for initialization
    void Start()
    {
        Instantiate(planets, transform.position, Quaternion.identity);


    }

    // Update is called once per frame
    void Update()
    {

    }
}
