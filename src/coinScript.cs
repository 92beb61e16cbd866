/*
 * When an object tagged Player enters the trigger, the coin deactivates itself and spawns a copy
 * of the coinSound object.
 */
using UnityEngine;

public class coinScript : MonoBehaviour {

	public GameObject coinSound;
	void Start () {

		
	}
	

	void Update () {
	
	}

	void OnTriggerEnter(Collider obj){

		if (obj.gameObject.tag == "Player" ) {

			this.gameObject.SetActive(false);

			Instantiate(coinSound);
		}

	}
}
