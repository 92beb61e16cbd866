using UnityEngine;

public class doActionScript : MonoBehaviour {

	/// <summary>
	/// Read by myScriptForActions while the player is in a "JumpOver" obstacle.
	/// </summary>
	public static bool flag;
}
