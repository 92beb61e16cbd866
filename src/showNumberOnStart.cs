using UnityEngine;
using UnityEngine.UI;

public class showNumberOnStart : MonoBehaviour {

	public Text goText;
	public timerScript scr;
	/// <summary>
	/// Counts 3, 2, 1, Go! one second apart by chaining Invoke calls. The text hides one second
	/// after Go!.
	/// </summary>
	void Start () {

			goText.text = "3";

			Invoke ("myFun", 1);
	}
	
	void Update () {

	}

	void myFun (){

		goText.text = "2";
		Invoke ("myFun2", 1);
	
	}

	void myFun2(){

		goText.text = "1";
		Invoke ("myFun3", 1);
	}

	void myFun3(){

		goText.text = "Go!";
		Invoke ("myFun4", 1);
		// The level timer starts with "Go!", 3 s after Start.
		scr.enabled = true;
	}

	void myFun4(){

		goText.gameObject.SetActive (false);
	}
}
