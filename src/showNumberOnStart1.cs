using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Same countdown, but it keeps the joystick off until the Go! text hides, 4 s after Start.
/// objectiveScript enables this when ok is pressed.
/// </summary>
public class showNumberOnStart1 : MonoBehaviour {

	public Text goText;
	public GameObject joyStick;
	void Start () {
		
		goText.text = "3";
		
		Invoke ("myFun", 1);
		joyStick.SetActive (false);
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
	}
	
	void myFun4(){
		
		goText.gameObject.SetActive (false);
		joyStick.SetActive (true);
	}
}
