/*
 * Spins this object around z at turnspeed degrees per second. Each press of mouse button 0 flips
 * the direction, plays a sound and raises the speed.
 */
using UnityEngine;

public class mainrotate : MonoBehaviour
{

    public AudioClip mouve;
    public float turnspeed;
    bool reversed;
    Vector2 startposition;

    // Use this for initialization
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if (!reversed)
        {
            transform.Rotate(0f, 0f, turnspeed*Time.deltaTime);

            if (Input.GetMouseButtonDown(0))
            {
                reversed = true;
                // Switching to reverse adds 0.2 and switching back adds 0.3, so a pair of presses
                // adds 0.5: 60 becomes 60.5.
                turnspeed = turnspeed + 0.2f;

                AudioSource.PlayClipAtPoint(mouve, transform.position);
            }

        }

        else
        {
            transform.Rotate(0f, 0f, -turnspeed * Time.deltaTime);

            if (Input.GetMouseButtonDown(0))
            {
                reversed = false;
                turnspeed = turnspeed + 0.3f;
                AudioSource.PlayClipAtPoint(mouve, transform.position);
            }
        }
    }
}
