/*
 * Destroys its own GameObject three seconds after the component starts.
 */
using UnityEngine;

public class SelfDestroyScript : MonoBehaviour {

    void Start()
    {
        Destroy(gameObject, 3f);
    }



}
