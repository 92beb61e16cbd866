/*
 * Prepares the run scene in Awake. When statScriptOfRun.a is 1, it skips the cut scene objects and
 * the tutorial, restores the coin count and relabels the start button RESUME. It then activates
 * the myPlayer entry that matches the saved selectedPlayer index.
 */
using UnityEngine;
using UnityEngine.UI;
public class cutSceneScript : MonoBehaviour {

	public GameObject[] myPlayer;
	public Camera cutSceneCam;

	public GameObject cutSceneObjects;
	public GameManager scr;

	public Text coins;
	public Text startButton;
	void Awake(){
		
		if (statScriptOfRun.a == 1) {
			
			cutSceneObjects.SetActive (false);

			scr.showTutorial = false;

			coins.text = statScriptOfRun.coins.ToString ();

			startButton.text = "RESUME";
		}
		
		// A missing key reads as 0, so the first character is the default; values outside 0 to 4
		// activate nothing.
		if (PlayerPrefs.GetInt ("selectedPlayer") == 0) {	
			myPlayer [0].SetActive (true);
		}
		
		if (PlayerPrefs.GetInt ("selectedPlayer") == 1) {	
			myPlayer [1].SetActive (true);
		}
		
		if (PlayerPrefs.GetInt ("selectedPlayer") == 2) {	
			myPlayer [2].SetActive (true);
		}
		if (PlayerPrefs.GetInt ("selectedPlayer") == 3) {	
			myPlayer [3].SetActive (true);
		}
		if (PlayerPrefs.GetInt ("selectedPlayer") == 4) {	
			myPlayer [4].SetActive (true);
		}


	}


	void Start () {
	
	}
	

	void Update () {
	
	}
}
