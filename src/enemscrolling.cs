/*
 * Moves an obstacle down at a speed that grows every four seconds. Once it passes the death
 * height, it jumps back to the respawn height and swaps in a new random planet.
 */
using UnityEngine;

public class enemscrolling : MonoBehaviour
{

    public float speedvel = -1.5f;
    Rigidbody2D body;
    public float respawn = 8;
    public float death = -8;
    public GameObject[] planets;
    CircleCollider2D repeat;
    float timeencrease;
    public float speedrate = 0.1f;
    int rand;
    GameObject planetcopy;
    // Use this for initialization
    void Start()
    {

        repatingplan();
        body = GetComponent<Rigidbody2D>();
        body.velocity = new Vector2(0, speedvel);

    }

    // Update is called once per frame
    void Update()
    {
        // The default death height of -8 sits below the default respawn height of 8, so a drop
        // covers 16 units.
        if (transform.position.y < death)
        {

            repating();

        }

        timeencrease = timeencrease + Time.deltaTime;
        if (timeencrease >= 4)
        {

            // speedvel is negative, so subtracting speedrate makes the fall faster: with the
            // defaults, -1.5 becomes -1.6 after four seconds.
            speedvel = speedvel - speedrate;
            body.velocity = new Vector2(0, speedvel);
            timeencrease = 0;
        }

    }

    void repating()
    {
        // rand still holds the previous pick, so this hides the prefab that was chosen last time.
        planets[rand].SetActive(false);
        transform.position = new Vector2(transform.position.x, respawn);
        repatingplan();
    }

    public void repatingplan()
    {

        // Instantiate leaves a copy in the scene until the next pick destroys it; the prefab
        // itself is also set active.
        rand = Random.Range(0, planets.Length);
        if (planetcopy != null)
        {
            Destroy(planetcopy);
        }
        planetcopy = Instantiate(planets[rand], transform.position, Quaternion.identity);
        planets[rand].SetActive(true);
    }

    /// <summary>
    /// Resets the speed to its start value and picks a new planet. respawnscript calls this on
    /// restart.
    /// </summary>
    public void ballstart()
    {
        planets[rand].SetActive(false);
        repatingplan();
        speedvel = -1.5f;
        body = GetComponent<Rigidbody2D>();
        body.velocity = new Vector2(0, speedvel);
    }
}
