/*
 * Loops a star layer: once it drops below minus its collider height, it moves up by a fixed 44
 * units.
 */
using UnityEngine;

public class repeating : MonoBehaviour {

    BoxCollider2D starscol;
    float starslength;


    // Use this for initialization
    void Start()
    {

        starscol = GetComponent<BoxCollider2D>();
        starslength = starscol.size.y;
    }

    // Update is called once per frame
    void Update()
    {

        if (transform.position.y < -starslength)
        {

            repeatingstars();
        }

    }

    void repeatingstars()
    {

        Vector2 translation = new Vector2(0, -44);
        // Subtracting (0, -44) adds 44 to y, so y -12 becomes 32.
        transform.position = (Vector2)transform.position - translation;

    }
}
