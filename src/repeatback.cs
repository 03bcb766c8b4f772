/*
 * Loops a scrolling background: once it falls below minus its collider height, it jumps up by
 * three heights.
 */
using UnityEngine;

public class repeatback : MonoBehaviour {
    BoxCollider2D backcol;
    float backlength;
    // Use this for initialization
    void Start () {

        backcol = GetComponent<BoxCollider2D>();


         backlength= backcol.size.y;
	}
	
	// Update is called once per frame
	void Update () {

        if (transform.position.y < -backlength)
        {

            repeat();
        }

	}

    void repeat() {

        Vector2 translation= new Vector2(0, -backlength * 3);
        // Subtracting a negative translation moves the object up: with height 10, y -10.1 becomes
        // 19.9.
        transform.position = (Vector2)transform.position - translation;

    }
}
