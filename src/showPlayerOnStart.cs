/*
 * In Start, shows the players entry that matches the saved selectedPlayer index and deactivates
 * the other four, so one of the five characters is active. players needs at least five entries. An
 * index outside 0 to 4 changes nothing and leaves the scene's own activation as it was.
 */
using UnityEngine;

public class showPlayerOnStart : MonoBehaviour {

	public GameObject[] players;
	void Awake () {
	
	}
	
	void Start () {
		// A missing selectedPlayer key reads as 0, so the first character is the default.
		if (PlayerPrefs.GetInt ("selectedPlayer") == 0) {	
			players [0].SetActive (true);
			players[1].SetActive(false);
			players[2].SetActive(false);
			players[3].SetActive(false);
			players[4].SetActive(false);
		}
		
		
		if (PlayerPrefs.GetInt ("selectedPlayer") == 1) {
			players[1].SetActive(true);
			players[0].SetActive(false);
			players[2].SetActive(false);
			players[3].SetActive(false);
			players[4].SetActive(false);
		}
		
		
		if (PlayerPrefs.GetInt ("selectedPlayer") == 2) {
			players[2].SetActive(true);
			players[1].SetActive(false);
			players[0].SetActive(false);
			players[3].SetActive(false);
			players[4].SetActive(false);
			
		}
		if (PlayerPrefs.GetInt ("selectedPlayer") == 3) {
			players[3].SetActive(true);
			players[1].SetActive(false);
			players[2].SetActive(false);
			players[0].SetActive(false);
			players[4].SetActive(false);
			
		}
		if (PlayerPrefs.GetInt ("selectedPlayer") == 4) {
			players[4].SetActive(true);
			players[1].SetActive(false);
			players[2].SetActive(false);
			players[3].SetActive(false);
			players[0].SetActive(false);
			
			
		}
		
	}
	
	void Update () {
	
	}
}
