/*
 * Keeps this object across scene loads; a copy that wakes while another "Finish"-tagged object
 * exists destroys itself.
 */
using UnityEngine;

public class musicscript : MonoBehaviour {

    private void Awake()
    {

        if (GameObject.FindGameObjectsWithTag("Finish").Length > 1)
        {

            Destroy(gameObject);
        }
        DontDestroyOnLoad(gameObject);

    }
}
