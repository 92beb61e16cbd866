/*
 * Shows or hides the objects tagged myPlayer according to which menu canvas is active. When the
 * character canvas first appears, a is set to 1 at once, and collectPlayers gathers the tagged
 * objects two seconds later. From then on, each frame the character canvas shows them, and the
 * mode canvas or either level canvas hides them.
 */
using UnityEngine;

public class characterOnOffScr : MonoBehaviour {

	public GameObject characterCanvas;
	public GameObject menuCanvas;
	public GameObject levelCanvas;
	public GameObject levelCanvas2;
	public GameObject modeCanvas;

	public bool flag;
	public GameObject[] myPlayers;
	public int length;
	public int a;
	void Start () {

		flag = true;
		a = 0;
	}
	

	void Update () {
	
		if (flag == true && characterCanvas.activeInHierarchy == true) {

			flag = false;
			// length is still 0 until collectPlayers runs, so for those two seconds the loops
			// below do nothing.
			a = 1;

			Invoke("collectPlayers",2);

		}

		if (modeCanvas.activeInHierarchy == true && a == 1) {
			
			for(int i =0;i<length;i++){
				
				myPlayers[i].SetActive(false);
				
			}
			
		}

		if (characterCanvas.activeInHierarchy == true && a == 1) {

			for(int i =0;i<length;i++){

				myPlayers[i].SetActive(true);

			}

		}

		// These checks run after the character check, so if a level canvas is active at the same
		// time as the character canvas, the players end the frame hidden.
		if (levelCanvas.activeInHierarchy == true && a == 1) {
			
			for(int i =0;i<length;i++){
				
				myPlayers [i].SetActive(false);
				
			}
			
		}

		if (levelCanvas2.activeInHierarchy == true && a == 1) {
			
			for(int i =0;i<length;i++){
				
				myPlayers [i].SetActive(false);
				
			}
			
		}
	
	}

	void collectPlayers (){

			myPlayers = GameObject.FindGameObjectsWithTag ("myPlayer");
			length = myPlayers.Length;

	}
}
