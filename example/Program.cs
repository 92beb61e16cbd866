// The example: it does the engine's part for the game's scripts on the engine stand-in. It builds the
// menu scene, then reads one command a line from standard input (see README) and runs the frames.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public static class Program {

	public static void Main () {
		// Engine.LoadScene calls buildScene at once, so it must be set before the first load;
		// every later scene change also goes through Scenes.Build.
		Engine.buildScene = Scenes.Build;
		Engine.LoadScene ("Menu");
		string line;
		while ((line = Console.ReadLine ()) != null) {
			// A FormatException from a parse or an IndexOutOfRangeException from a command with
			// too few words prints the line and reading goes on; any other exception ends the
			// program.
			try {
				Run (line.Trim ());
			} catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException) {
				Console.WriteLine ("can't read: " + line);
			}
		}
	}

	static void Run (string line) {
		// Split into at most three parts, so the value keeps its spaces; rest is everything after
		// the command word, so "click Free Run" names the button Free Run.
		string[] words = line.Split (new[] { ' ' }, 3);
		string rest = line.Substring (words [0].Length).Trim ();
		switch (words [0]) {
		case "":
			return;
		case "string":
			// Three words store a value and two print it; a bare "string" reads words [1] and
			// lands in Main's catch.
			if (words.Length > 2)
				PlayerPrefs.SetString (words [1], words [2]);
			else
				Console.WriteLine (words [1] + " = " + PlayerPrefs.GetString (words [1]));
			return;
		case "int":
			if (words.Length > 2)
				PlayerPrefs.SetInt (words [1], int.Parse (words [2]));
			else
				Console.WriteLine (words [1] + " = " + PlayerPrefs.GetInt (words [1]));
			return;
		case "static":
			SetStatic (words [1], words [2]);
			return;
		case "wait":
			// Seconds become whole frames of Engine.step, read with a dot in any culture: wait 3.1
			// gives 3.1 / 0.02 = 155 frames, and anything under half a step gives none.
			for (int n = (int)Math.Round (float.Parse (words [1], CultureInfo.InvariantCulture) / Engine.step); n > 0; n--)
				Engine.Frame ();
			return;
		case "show":
			// A frame runs first, so new objects wake and start before the state is printed.
			Engine.Frame ();
			Show ();
			return;
		case "click":
			Engine.Frame (() => Click (rest));
			return;
		case "touch":
			Engine.Frame (() => Contact (rest, true));
			return;
		case "leave":
			Engine.Frame (() => Contact (rest, false));
			return;
		case "checkpoint":
			Engine.Frame (Checkpoint);
			return;
		}
		Console.WriteLine ("unknown command: " + line);
	}

	// A value that the game's scripts outside src/ would set, such as statScriptOfRun.a for a resumed run.
	static void SetStatic (string classAndField, string value) {
		string[] names = classAndField.Split ('.');
		// The type is looked up by full name in the game's assembly; a missing type, field or dot
		// prints the same message.
		Type type = typeof (GameStat).Assembly.GetType (names [0]);
		FieldInfo field = type == null || names.Length < 2 ? null : type.GetField (names [1], BindingFlags.Public | BindingFlags.Static);
		if (field == null)
			Console.WriteLine ("unknown static field: " + classAndField);
		else
			field.SetValue (null, Convert.ChangeType (value, field.FieldType, CultureInfo.InvariantCulture));
	}

	static GameObject Shown (string name) {
		// Gives the first active object of that name in scene order; several canvases have a Back
		// button, and only the one on the shown canvas is found.
		return Engine.scene.FirstOrDefault (obj => obj.name == name && obj.activeInHierarchy);
	}

	static void Click (string name) {
		GameObject target = Shown (name);
		Button button = target == null ? null : target.GetComponent<Button> ();
		if (button == null) {
			Console.WriteLine ("no shown button named " + name);
		} else if (button.interactable) {
			// A button that is not interactable is ignored without a message. The button is
			// selected before its listeners run, so a listener shared by several buttons, as the
			// level buttons share one, can tell which was clicked.
			EventSystem.current.currentSelectedGameObject = target;
			button.onClick.Invoke ();
		}
	}

	// The player's contact with an object reaches the scripts on both, as the engine's physics would.
	static void Contact (string name, bool enter) {
		GameObject player = Engine.scene.FirstOrDefault (obj => obj.tag == "Player" && obj.activeInHierarchy);
		GameObject other = Shown (name);
		if (player == null || other == null || other.GetComponent<Collider> () == null) {
			Console.WriteLine ("nothing to touch named " + name);
			return;
		}
		// The messages go both ways round, so scripts on the player and on the other object each
		// get the other's collider, or a Collision naming it.
		foreach (GameObject[] pair in new[] { new[] { player, other }, new[] { other, player } }) {
			if (enter) {
				pair [0].SendMessage ("OnTriggerEnter", pair [1].GetComponent<Collider> ());
				pair [0].SendMessage ("OnTriggerStay", pair [1].GetComponent<Collider> ());
				pair [0].SendMessage ("OnCollisionEnter", new Collision { gameObject = pair [1] });
			} else {
				pair [0].SendMessage ("OnCollisionExit", new Collision { gameObject = pair [1] });
			}
		}
	}

	// The player passes a checkpoint, as the player's own script would.
	static void Checkpoint () {
		// Acts on the first checkpoint counter in scene order and only lowers its count by one.
		totalCheckPointScript checkPoints = Engine.scene.Select (obj => obj.GetComponent<totalCheckPointScript> ()).FirstOrDefault (s => s != null);
		if (checkPoints == null)
			Console.WriteLine ("no checkpoints in this scene");
		else
			checkPoints.remainingCheckPoints--;
	}

	static void Show () {
		Console.WriteLine ("scene " + Engine.sceneName + ", volume " + AudioListener.volume);
		foreach (GameObject obj in Engine.scene.Where (obj => obj.activeInHierarchy)) {
			Text text = obj.GetComponent<Text> ();
			Button button = obj.GetComponent<Button> ();
			Image image = obj.GetComponent<Image> ();
			Collider collider = obj.GetComponent<Collider> ();
			// One line per object, from the first match in the order Text, Button, Image, other;
			// other objects add their y turn and a collider that is off.
			if (text != null)
				Console.WriteLine ("text " + obj.name + ": " + text.text);
			else if (button != null)
				Console.WriteLine ("button " + obj.name + (button.interactable ? " clickable" : " not clickable"));
			else if (image != null)
				Console.WriteLine ("image " + obj.name + ": " + image.sprite.name);
			else
				Console.WriteLine ("object " + obj.name + (obj.transform.eulerAngles.y != 0 ? " turned " + obj.transform.eulerAngles.y : "")
					+ (collider != null && !collider.enabled ? " (collider off)" : ""));
		}
	}
}
