using UnityEngine;

/// <summary>
/// Foreground layer; it speeds up like backscrolling.
/// </summary>
public class scrolling : MonoBehaviour {

    Rigidbody2D back;
    public float scrollspeed;

	// Use this for initialization
	void Start () {
        mouve();
	}
	
	// Update is called once per frame
	void Update () {
        // +0.001 per frame, so the speed depends on frame rate.
        scrollspeed = scrollspeed + 0.001f;

        back = GetComponent<Rigidbody2D>();
        back.velocity = new Vector2(0, -scrollspeed);
	}

    public void mouve() {

        back = GetComponent<Rigidbody2D>();
        back.velocity = new Vector2(0, -scrollspeed);
    }
}
