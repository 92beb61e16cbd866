/*
 * Activates the level object that matches the saved levelName, "1" to "10". It does this in Awake,
 * so the level is active before the Start methods of other scripts run. Any other value, including
 * a missing key, activates none of them. Objects are only ever switched on here, never off, so a
 * level object left active in the scene stays active alongside the chosen one.
 */
using UnityEngine;

public class showLevelObjectsOnStart : MonoBehaviour {

	public GameObject level1;
	public GameObject level2;
	public GameObject level3;
	public GameObject level4;
	public GameObject level5;
	public GameObject level6;
	public GameObject level7;
	public GameObject level8;
	public GameObject level9;
	public GameObject level10;
	public GameObject environment;

		void Awake () {
		// Logs the saved level name to the console, an empty line if the key was never set.
		print (PlayerPrefs.GetString ("levelName"));
		if (PlayerPrefs.GetString ("levelName") == "1") {	
			level1.SetActive(true);
		}

		if (PlayerPrefs.GetString ("levelName") == "2") {	
			level2.SetActive(true);
		}

		if (PlayerPrefs.GetString ("levelName") == "3") {	
			level3.SetActive(true);
		}
		if (PlayerPrefs.GetString ("levelName") == "4") {	
			level4.SetActive(true);
		}
		if (PlayerPrefs.GetString ("levelName") == "5") {	
			level5.SetActive(true);
		}

		if (PlayerPrefs.GetString ("levelName") == "6") {	
			level6.SetActive(true);
		}

		if (PlayerPrefs.GetString ("levelName") == "7") {	
			level7.SetActive(true);
		}
		if (PlayerPrefs.GetString ("levelName") == "8") {	
			level8.SetActive(true);
		}
		if (PlayerPrefs.GetString ("levelName") == "9") {	
			level9.SetActive(true);
		}
		if (PlayerPrefs.GetString ("levelName") == "10") {	
			level10.SetActive(true);
		}
	}

	void Start () {

	}

	void Update () {
	
	}
}
