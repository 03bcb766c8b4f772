/*
 * Provides restart helpers for one obstacle. Each planetsrespawn method reactivates this object,
 * resets its enemscrolling speed and planet pick through ballstart, then places it at a fixed
 * height and keeps its x. The six variants differ only in that height: 0.9 first, then the fields
 * respawn through respawn5, which default to 4, -8, -4, -5 and -5.
 */
using UnityEngine;

public class respawnscript : MonoBehaviour
{
    public float respawn = 4;
    public float respawn2 = -8;
    public float respawn3 = -4;
    public float respawn4 = -5;
    public float respawn5 = -5;
    public void planetsrespawn()
    {
        gameObject.SetActive(true);
        // The object must carry an enemscrolling component, or GetComponent returns null and the
        // call throws.
        gameObject.GetComponent<enemscrolling>().ballstart();
        gameObject.transform.position = new Vector2(transform.position.x, 0.9f);

    }

    public void planetsrespawn2()
    {
        gameObject.SetActive(true);
        gameObject.GetComponent<enemscrolling>().ballstart();
        // The names are offset by one: planetsrespawn2 uses respawn, planetsrespawn3 uses
        // respawn2, and so on.
        gameObject.transform.position = new Vector2(transform.position.x, respawn);
    }

    public void planetsrespawn3()
    {
        gameObject.SetActive(true);
        gameObject.GetComponent<enemscrolling>().ballstart();
        gameObject.transform.position = new Vector2(transform.position.x, respawn2);
    }
    public void planetsrespawn4()
    {
        gameObject.SetActive(true);
        gameObject.GetComponent<enemscrolling>().ballstart();
        gameObject.transform.position = new Vector2(transform.position.x, respawn3);
    }
    public void planetsrespawn5()
    {
        gameObject.SetActive(true);
        gameObject.GetComponent<enemscrolling>().ballstart();
        gameObject.transform.position = new Vector2(transform.position.x, respawn4);
    }

    public void planetsrespawn6()
    {

        gameObject.SetActive(true);
        gameObject.GetComponent<enemscrolling>().ballstart();
        gameObject.transform.position = new Vector2(transform.position.x, respawn5);
    }
}
