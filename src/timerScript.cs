/*
 * Counts a per-level time limit down by one each second and shows it as m:ss. Start sets time from
 * levelName and schedules myFun, which decrements time and reschedules itself while this component
 * is enabled and flag is true. Update shows the hurry-up object near the end and calls
 * statScript.failed once when time reaches 0.
 */
using UnityEngine;
using UnityEngine.UI;

public class timerScript : MonoBehaviour {

	public GameStat statScript;
	public bool flag;
	public Text timeText;
	public int time;
	private int minutes;

	private int seconds;

	public GameObject hurryUp;
	void Start () {
		flag = true;
		// A levelName outside "1" to "10" matches no branch and keeps time at its Inspector value.
		if (PlayerPrefs.GetString ("levelName") == "1") {

			time = 120;
		}
		if (PlayerPrefs.GetString ("levelName") == "2") {
			
			time = 200;
		}
		if (PlayerPrefs.GetString ("levelName") == "3") {
			
			time = 250;
		}
		if (PlayerPrefs.GetString ("levelName") == "4") {
			
			time = 250;
		}
		if (PlayerPrefs.GetString ("levelName") == "5") {
			
			time = 250;
		}
		if (PlayerPrefs.GetString ("levelName") == "6") {
			
			time = 280;
		}
		if (PlayerPrefs.GetString ("levelName") == "7") {
			
			time = 280;
		}

		if (PlayerPrefs.GetString ("levelName") == "8") {
			
			time = 330;
		}
		if (PlayerPrefs.GetString ("levelName") == "9") {
			
			time = 330;
		}
		if (PlayerPrefs.GetString ("levelName") == "10") {
			
			time = 330;
		}
		Invoke ("myFun", 0.01f);
	}	
	
	void Update () {


		// Shown only with 2 to 8 seconds left; at 1 and 0 it is hidden again.
		if (time < 9 && time > 1) {
		
			hurryUp.SetActive(true);
			
		}else{
			hurryUp.SetActive(false);
		}

		// flag turns false here, which also stops myFun from counting below 0 on its next tick.
		if (time == 0 && flag == true) {
		
			statScript.failed();
			flag = false;
		}


		// For example, 125 seconds gives 2 minutes and 5 seconds, shown as 2:05 by the zero-padded
		// branch.
		minutes = time / 60; 	
		seconds = time % 60;

		if (seconds >= 0 && seconds < 10) {
		
			timeText.text = minutes.ToString () + ":" + "0" + seconds.ToString ();
		} else {
			timeText.text = minutes.ToString () + ":" + seconds.ToString ();
		}

	}

	public void myFun(){
		// If the component is disabled when a tick fires, the chain stops; nothing in this class
		// schedules myFun again after that.
		if (GetComponent<timerScript>().enabled==true && flag==true) {
		
			time--;
			Invoke ("myFun", 1);
		}

	}
}
