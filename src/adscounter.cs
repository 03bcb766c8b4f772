using UnityEngine;

/// <summary>
/// Holds references only; it has no behaviour of its own.
/// </summary>
public class adscounter : MonoBehaviour
{

    public ballcollision loadetime;
    public ballcollision loadetime2;
    public pausebutton adpause;
    public admob adsmanager;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
}
