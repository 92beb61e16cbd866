using UnityEngine;

public class GameManager : MonoBehaviour {

	/// <summary>
	/// True until a resumed run turns the tutorial off (cutSceneScript).
	/// </summary>
	public bool showTutorial = true;
}
