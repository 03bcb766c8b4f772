using UnityEngine;

/// <summary>
/// Background layer that scrolls down a little faster each frame.
/// </summary>
public class backscrolling : MonoBehaviour
{

    Rigidbody2D back;
    public float backspeed;
    // Use this for initialization
    void Start()
    {
        backmouve();
    }

    // Update is called once per frame
    void Update()
    {
        // Adds 0.001 per frame, so the rate depends on frame rate; at 60 fps that is +0.06 units/s
        // each second.
        backspeed = backspeed + 0.001f;
        back = GetComponent<Rigidbody2D>();
        back.velocity = new Vector2(0, -backspeed);
    }

    public void backmouve()
    {

        back = GetComponent<Rigidbody2D>();
        back.velocity = new Vector2(0, -backspeed);
    }
}
