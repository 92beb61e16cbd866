/*
 * Shows the level objective with a typewriter effect before play starts. Awake writes the sentence
 * for the saved Lang and levelName into textComp. Start moves that text into message and empties
 * the label, and TypeText then adds it back one letter at a time while counting letters in i.
 * Update makes the ok button interactable once i reaches letterCount - 1. okButton hides the panel
 * and enables the showNumberOnStart1 countdown.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System.Collections;
using System.Collections.Generic;

public class objectiveScript : MonoBehaviour {
	/// <summary>
	/// Full objective sentence, copied from textComp in Start before the label is cleared.
	/// </summary>
	private string message; 
	public Text textComp;
	/// <summary>
	/// Number of letters in message; Update compares i against letterCount - 1.
	/// </summary>
	private int letterCount;
	public float letterPause = 0.05f; 
	/// <summary>
	/// Letters typed so far, raised by one in TypeText before each wait.
	/// </summary>
	public int i;
	/// <summary>
	/// Stays true until the ok button is made interactable, so Update does that only once.
	/// </summary>
	public bool flag;
	public Button ok;

	public GameObject objectivePanel;
	public GameObject typingSound;
	/// <summary>
	/// Countdown component that okButton enables when the panel closes.
	/// </summary>
	public showNumberOnStart1 scr;

	public GameObject joystick;

	/// <summary>
	/// Runs before Start, so the chosen sentence is already in textComp when Start copies it into
	/// message.
	/// </summary>
	void Awake (){

		// PlayerPrefs returns an empty string for a missing key, so a player who never chose a
		// language gets English.
		if (PlayerPrefs.GetString ("Lang") == "Eng" || PlayerPrefs.GetString("Lang") == string.Empty) {

			// Each level is a separate if on the same saved value, so at most one branch matches;
			// a levelName outside "1" to "10" leaves textComp with the text set in the scene.
			if (PlayerPrefs.GetString ("levelName") == "1") {	
				textComp.text = "Reach to finish line avoiding the obstacles.";
			}

			if (PlayerPrefs.GetString ("levelName") == "2") {	
				textComp.text = "Test your parkour skills and reach to the finish line.";
			}

			if (PlayerPrefs.GetString ("levelName") == "3") {	
				textComp.text = "Perform tricks in the track and touch to the finish line.";
			}

			if (PlayerPrefs.GetString ("levelName") == "4") {
				textComp.text = "Score 2000+ and complete the level.";
			}

			if (PlayerPrefs.GetString ("levelName") == "5") {	
				textComp.text = "Player speed is Increased, try to avoid the obstacles.";
			}

			if (PlayerPrefs.GetString ("levelName") == "6") {	
				textComp.text = "Score 2000+ and perform perfect jumps.";
			}

			if (PlayerPrefs.GetString ("levelName") == "7") {	
				textComp.text = "Run over the roots of the city.";
			}

			if (PlayerPrefs.GetString ("levelName") == "8") {	
				textComp.text = "Perform incredible trick and reach to the finish line.";
			}

			if (PlayerPrefs.GetString ("levelName") == "9") {	
				textComp.text = "Test your parkour skills and reach to the finish line.";
			}

			if (PlayerPrefs.GetString ("levelName") == "10") {	
				textComp.text = "Player speed is Increased, try to avoid the obstacles.";
			}
	}

		// French sentences for the same ten levels, chosen when Lang is "Fre".
		if (PlayerPrefs.GetString ("Lang") == "Fre") {

			if (PlayerPrefs.GetString ("levelName") == "1") {	
				textComp.text = "Atteindre la ligne d'arrivée en évitant les obstacles.";
			}

			if (PlayerPrefs.GetString ("levelName") == "2") {	
				textComp.text = "Testez vos compétences de parkour et atteignez la ligne d'arrivée";
			}

			if (PlayerPrefs.GetString ("levelName") == "3") {	
				textComp.text = "Effectuer des tours dans la piste et toucher à la ligne d'arrivée.";
			}

			if (PlayerPrefs.GetString ("levelName") == "4") {
				textComp.text = "Score 2000+ et compléter le niveau.";
			}

			if (PlayerPrefs.GetString ("levelName") == "5") {	
				textComp.text = "La vitesse du joueur est augmentée, essayez d'éviter les obstacles.";
			}

			if (PlayerPrefs.GetString ("levelName") == "6") {	
				textComp.text = "Score 2000+ et effectuer des sauts parfaits";
			}

			if (PlayerPrefs.GetString ("levelName") == "7") {	
				textComp.text = "Courez sur les racines de la ville.";
			}

			if (PlayerPrefs.GetString ("levelName") == "8") {	
				textComp.text = " Faites un tour incroyable et atteignez la ligne d'arrivée.";
			}

			if (PlayerPrefs.GetString ("levelName") == "9") {	
				textComp.text = "Testez vos compétences de parkour et atteignez la ligne d'arrivée.";
			}

			if (PlayerPrefs.GetString ("levelName") == "10") {	
				textComp.text = "La vitesse du joueur est augmentée, essayez d'éviter les obstacles.";
			}
		}

		// German sentences for the ten levels, chosen when Lang is "Ger".
		if (PlayerPrefs.GetString ("Lang") == "Ger") {

			if (PlayerPrefs.GetString ("levelName") == "1") {	
				textComp.text = "Erreichen Sie die Ziellinie und vermeiden Sie die Hindernisse.";
			}

			if (PlayerPrefs.GetString ("levelName") == "2") {	
				textComp.text = "Testen Sie Ihre Parkour-Fähigkeiten und erreichen Sie die Ziellinie.";
			}

			if (PlayerPrefs.GetString ("levelName") == "3") {	
				textComp.text = "Führe Tricks in der Strecke aus und berühre die Ziellinie.";
			}

			if (PlayerPrefs.GetString ("levelName") == "4") {
				textComp.text = "Erziele 2000+ und vervollständige das Level.";
			}

			if (PlayerPrefs.GetString ("levelName") == "5") {	
				textComp.text = "Die Spielergeschwindigkeit ist erhöht, versuche die Hindernisse zu vermeiden.";
			}

			if (PlayerPrefs.GetString ("levelName") == "6") {	
				textComp.text = "Erziele 2000+ und führe perfekte Sprünge durch.";
			}

			if (PlayerPrefs.GetString ("levelName") == "7") {	
				textComp.text = "Lauf über die Wurzeln der Stadt.";
			}

			if (PlayerPrefs.GetString ("levelName") == "8") {	
				textComp.text = " Führe einen unglaublichen Trick aus und erreiche die Ziellinie";
			}

			if (PlayerPrefs.GetString ("levelName") == "9") {	
				textComp.text = "Testen Sie Ihre Parkour-Fähigkeiten und erreichen Sie die Ziellinie.";
			}

			if (PlayerPrefs.GetString ("levelName") == "10") {	
				textComp.text = "Die Spielergeschwindigkeit ist erhöht, versuche die Hindernisse zu vermeiden.";
			}

		}

		// Chinese sentences for the ten levels, chosen when Lang is "Chi".
		if (PlayerPrefs.GetString ("Lang") == "Chi") {

			if (PlayerPrefs.GetString ("levelName") == "1") {	
				textComp.text = "到達終點線以避開障礙物。";
			}

			if (PlayerPrefs.GetString ("levelName") == "2") {	
				textComp.text = "測試你的跑酷技巧並達到終點線。";
			}

			if (PlayerPrefs.GetString ("levelName") == "3") {	
				textComp.text = "在賽道上執行技巧並觸及終點線.";
			}

			if (PlayerPrefs.GetString ("levelName") == "4") {
				textComp.text = "評分2000+並完成關卡.";
			}

			if (PlayerPrefs.GetString ("levelName") == "5") {	
				textComp.text = "玩家速度越來越快，盡量避開障礙物.";
			}

			if (PlayerPrefs.GetString ("levelName") == "6") {	
				textComp.text = "得分2000+，並執行完美的跳轉。";
			}

			if (PlayerPrefs.GetString ("levelName") == "7") {	
				textComp.text = "跑過城市的根源。";
			}

			if (PlayerPrefs.GetString ("levelName") == "8") {	
				textComp.text = "執行令人難以置信的技巧，並達到終點線。";
			}

			if (PlayerPrefs.GetString ("levelName") == "9") {	
				textComp.text = "測試你的跑酷技巧並達到終點線。";
			}

			if (PlayerPrefs.GetString ("levelName") == "10") {	
				textComp.text = "玩家速度越來越快，盡量避開障礙物。";
			}
		}

		// Sentences for the ten levels when Lang is "Bra"; any other Lang value matches no block
		// and keeps the scene text.
		if (PlayerPrefs.GetString ("Lang") == "Bra") {

			if (PlayerPrefs.GetString ("levelName") == "1") {	
				textComp.text = "Chegar até a linha de chegada, evitando os obstáculos.";
			}

			if (PlayerPrefs.GetString ("levelName") == "2") {	
				textComp.text = "Teste suas habilidades de parkour e alcance a linha de chegada.";
			}

			if (PlayerPrefs.GetString ("levelName") == "3") {	
				textComp.text = "Faça truques na pista e toque na linha de chegada.";
			}

			if (PlayerPrefs.GetString ("levelName") == "4") {
				textComp.text = "Marque 2000+ e complete o nível.";
			}

			if (PlayerPrefs.GetString ("levelName") == "5") {	
				textComp.text = "A velocidade do jogador é aumentada, tente evitar os obstáculos";
			}

			if (PlayerPrefs.GetString ("levelName") == "6") {	
				textComp.text = "Marque 2000+ e realize saltos perfeitos.";
			}

			if (PlayerPrefs.GetString ("levelName") == "7") {	
				textComp.text = "Corra pelas raízes da cidade.";
			}

			if (PlayerPrefs.GetString ("levelName") == "8") {	
				textComp.text = "Execute truque incrível e alcance a linha de chegada.";
			}

			if (PlayerPrefs.GetString ("levelName") == "9") {	
				textComp.text = "Teste suas habilidades de parkour e alcance a linha de chegada.";
			}

			if (PlayerPrefs.GetString ("levelName") == "10") {	
				textComp.text = "A velocidade do jogador é aumentada, tente evitar os obstáculos.";
			}
		}

	
	}

	/// <summary>
	/// Keeps the joystick hidden while the objective panel is shown and the text types out.
	/// </summary>
	void Start (){
		joystick.SetActive (false);
		objectivePanel.SetActive (true);
		// Resets the letter counter and the one-shot flag before typing starts.
		i = 0;
		flag = true;

		// Awake has already filled textComp, so its text becomes the message; clearing the label
		// lets TypeText rebuild it from empty.
		message = textComp.text; 
		textComp.text = string.Empty;
		// If message is empty, letterCount is 0 and Update waits for i == -1, which never holds,
		// so this code never makes ok interactable.
		letterCount = message.Length;

		// Runs as a coroutine so typing spreads over many frames while Update keeps polling i.
		StartCoroutine(TypeText());
	}

	void Update (){

	// i equals letterCount - 1 once all but the last letter are shown. For a 44-letter sentence,
	// the 43rd letter comes after 42 pauses, at least 42 × 0.05 = 2.1 s in.
	if (flag && i == letterCount-1) {
		ok.interactable = true;
			// Cleared so that later frames do not set interactable again.
			flag = false;
		}

	}

	/// <summary>
	/// Each letter waits one frame and then letterPause (0.05 s by default). "Reach to finish line
	/// avoiding the obstacles." has 44 letters, so at 0.05 s it takes at least 44 × 0.05 = 2.2 s.
	/// </summary>
	IEnumerator TypeText() {

		// The loop ends after the last letter's pause, when i equals letterCount.
		foreach (char letter in message.ToCharArray()) {

				// Appending keeps the earlier letters, so the sentence grows from the left.
				textComp.text += letter;
				i++;
				yield return 0;

				yield return new WaitForSeconds (letterPause);


		}
	
	}

	/// <summary>
	/// Closes the objective panel and enables scr. If scr starts disabled, enabling it here runs
	/// its Start, so the 3-2-1 countdown begins only after the player presses ok.
	/// </summary>
	public void okButton(){

		objectivePanel.SetActive (false);

		scr.enabled = true;
	}
}
