/*
 * Holds a shared static int and a ballcollision reference; Update does nothing.
 */
using UnityEngine;

public class adloader : MonoBehaviour {

    public static int renlatia;

    public ballcollision renlatia2;

    void Update () {


    }
}
