/*
 * Counts down 3, 2, 1, Go! one second per step through chained Invoke calls. The joystick is
 * hidden from Start until hideGo runs one second after Go!, four seconds in, when the text
 * disappears and the joystick returns.
 */
using UnityEngine;
using UnityEngine.UI;

public class showNumberOnStart1 : MonoBehaviour {

	public Text goText;
	public GameObject joyStick;
	void Start () {
		
		goText.text = "3";
		
		Invoke ("showTwo", 1);
		joyStick.SetActive (false);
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
	}
	
	void hideGo(){
		
		goText.gameObject.SetActive (false);
		joyStick.SetActive (true);
	}
}
