/*
 * Destroys its own GameObject 0.1 seconds after Start, so spawned copies remove themselves.
 */
using UnityEngine;

public class destroySound : MonoBehaviour {

	void Start () {
		Invoke ("destroySelf", 0.1f);
	}
	

	void Update () {
	
	}

	void destroySelf(){

		Destroy (this.gameObject);
	}
}
