/*
 * Tracks the remaining checkpoints for the level and finishes the level when they reach zero.
 * Awake sets the total from levelName and copies it into remainingCheckPoints. Once that count
 * hits 0, Update adds 1000 to the saved myScore, shows completeText and calls statScript.complete
 * three seconds later.
 */
using UnityEngine;
using UnityEngine.UI;

public class totalCheckPointScript : MonoBehaviour {

	public int totalCheckPoints;
	public int remainingCheckPoints;
	public Text textOfCheckPoints;
	public bool flag;
	public GameObject completeText;
	public GameStat statScript;
	void Awake () {

		// Levels "9" and "10", and any unknown name, have no branch, so the total keeps its
		// Inspector value.
		if (PlayerPrefs.GetString ("levelName") == "1") {
		
			totalCheckPoints = 5;
		}
		if (PlayerPrefs.GetString ("levelName") == "2") {
			
			totalCheckPoints = 10;
		}
		if (PlayerPrefs.GetString ("levelName") == "3") {
			
			totalCheckPoints = 10;
		}
		if (PlayerPrefs.GetString ("levelName") == "4") {
			
			totalCheckPoints = 13;
		}
		if (PlayerPrefs.GetString ("levelName") == "5") {
			
			totalCheckPoints = 15;
		}
		if (PlayerPrefs.GetString ("levelName") == "6") {
			
			totalCheckPoints = 15;
		}
		if (PlayerPrefs.GetString ("levelName") == "7") {
			
			totalCheckPoints = 17;
		}
		if (PlayerPrefs.GetString ("levelName") == "8") {
			
			totalCheckPoints = 15;
		}


		remainingCheckPoints = totalCheckPoints;
		flag = true;
	}

	void Start () {
	
	}
	
	void Update () {

		textOfCheckPoints.text = remainingCheckPoints.ToString ();

		// flag lets the bonus and the delayed completion happen once, while the count label still
		// refreshes every frame.
		if (remainingCheckPoints == 0 && flag == true) {

			print ("completed");

			// A missing myScore key reads as 0, so a first completion stores 1000.
			PlayerPrefs.SetInt ("myScore", PlayerPrefs.GetInt ("myScore") + 1000);
			
			completeText.SetActive (true);
			Invoke ("completeLevel", 3);
			flag = false;
		}
	}

	void completeLevel (){

		statScript.complete ();
	}
}
