using UnityEngine;

public class statScriptOfRun : MonoBehaviour {

	/// <summary>
	/// 1 when a run is resumed. Static, so it persists across scene loads.
	/// </summary>
	public static int a;

	/// <summary>
	/// The coins of that run.
	/// </summary>
	public static int coins;
}
