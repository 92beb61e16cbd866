/*
 * Hides its own GameObject half a second after it is first seen active; the static flag lets this
 * happen once across all instances.
 */
using UnityEngine;

public class buttonSoundOff : MonoBehaviour {

	static public bool flag = true;


	void Start () {

	}
	

	void Update () {
		if(this.gameObject.activeInHierarchy && flag == true){
			Invoke("hide",0.5f);
			flag = false;
		}

	}

	void hide(){

		this.gameObject.SetActive(false);
	}
}
