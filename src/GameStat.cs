using UnityEngine;

public class GameStat : MonoBehaviour {

	public GameObject levelCompletePanel;
	public GameObject levelFailedPanel;

	/// <summary>
	/// timerScript calls this when the time runs out.
	/// </summary>
	public void failed () {
		levelFailedPanel.SetActive (true);
	}

	/// <summary>
	/// totalCheckPointScript calls this 3 s after the last checkpoint. levelScript unlocks levels 0 to
	/// the stored value, so storing the finished level's number unlocks the next one. The stored value
	/// is never lowered, and level 10 has no next level.
	/// </summary>
	public void complete () {
		levelCompletePanel.SetActive (true);

		int level;
		int.TryParse (PlayerPrefs.GetString ("levelName"), out level);
		string key = "unlockLevels";
		if (PlayerPrefs.GetString ("Mode") == "Industrial") {
			key = "unlockLevels1";
		}
		if (level < 10 && level > PlayerPrefs.GetInt (key)) {
			PlayerPrefs.SetInt (key, level);
		}
	}
}
