/*
 * Runs a 3, 2, 1, Go! countdown, one second per step, through chained Invoke calls. At Go! it
 * enables the timerScript so the level clock starts, and it hides the text one second later.
 */
using UnityEngine;
using UnityEngine.UI;

public class showNumberOnStart : MonoBehaviour {

	public Text goText;
	public timerScript scr;
	void Start () {

			goText.text = "3";

			Invoke ("showTwo", 1);
	}
	
	void Update () {

	}

	void showTwo (){

		goText.text = "2";
		Invoke ("showOne", 1);
	
	}

	void showOne(){

		goText.text = "1";
		Invoke ("showGo", 1);
	}

	void showGo(){

		goText.text = "Go!";
		Invoke ("hideGo", 1);
		scr.enabled = true;
	}

	void hideGo(){

		goText.gameObject.SetActive (false);
	}
}
