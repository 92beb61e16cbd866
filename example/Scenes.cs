// The example's scenes: objects made from the game's scripts and wired as the Unity editor would (fields,
// parents, tags, texts, onClick); blank sprites stand in for the art.
using System.Linq;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public static class Scenes {

	/// <summary>
	/// Any name but "Menu" builds the same level scene, so "Levels" and "Industrial" differ only in
	/// sceneName.
	/// </summary>
	public static void Build (string name) {
		if (name == "Menu")
			Menu ();
		else
			Level ();
	}

	/// <summary>
	/// The GameObject constructor adds the object to Engine.scene; an inactive parent hides all its
	/// children through activeInHierarchy.
	/// </summary>
	static GameObject Make (string name, GameObject parent = null, bool active = true) {
		GameObject obj = new GameObject (name);
		if (parent != null)
			obj.transform.SetParent (parent.transform);
		obj.SetActive (active);
		return obj;
	}

	static Text Label (string name, GameObject parent, string text = "") {
		Text label = Make (name, parent).AddComponent<Text> ();
		label.text = text;
		return label;
	}

	/// <summary>
	/// On a click the listeners run in the order given here.
	/// </summary>
	static Button MakeButton (string name, GameObject parent, params UnityAction[] calls) {
		Button button = Make (name, parent).AddComponent<Button> ();
		foreach (UnityAction call in calls)
			button.onClick.AddListener (call);
		return button;
	}

	/// <summary>
	/// The BoxCollider is what lets Program.Contact accept the object as something to touch.
	/// </summary>
	static GameObject Touchable (string name, GameObject parent = null) {
		GameObject obj = Make (name, parent);
		obj.AddComponent<BoxCollider> ();
		return obj;
	}

	/// <summary>
	/// Only MainMenu starts active; the other canvases and everything under them stay hidden and
	/// unwoken until a button activates them.
	/// </summary>
	static void Menu () {
		GameObject mainMenu = Make ("MainMenu");
		GameObject modeCanvas = Make ("ModeCanvas", null, false);
		GameObject characterCanvas = Make ("CharacterCanvas", null, false);
		GameObject levelCanvas = Make ("LevelCanvas", null, false);
		GameObject levelCanvas2 = Make ("LevelCanvas2", null, false);

		ButtonTranslation translation = mainMenu.AddComponent<ButtonTranslation> ();
		// PLAY hides the main menu, then shows the mode canvas.
		GameObject play = MakeButton ("PLAY", mainMenu, () => mainMenu.SetActive (false), () => modeCanvas.SetActive (true)).gameObject;
		translation.playText = Label ("PlayText", play);
		translation.rateText = Label ("RateText", mainMenu);
		translation.moreText = Label ("MoreText", mainMenu);
		translation.shareText = Label ("ShareText", mainMenu);
		translation.removeAdText = Label ("RemoveAdText", mainMenu);
		translation.quitText = Label ("QuitText", mainMenu);
		// The quit panel and its three labels start hidden under the main menu.
		GameObject quitPanel = Make ("QuitPanel", mainMenu, false);
		translation.really = Label ("ReallyText", quitPanel);
		translation.yes = Label ("YesText", quitPanel);
		translation.no = Label ("NoText", quitPanel);

		// ModeSelection has no parent, so its script wakes in the first frame even though its
		// canvas is hidden.
		modeSelectionScript mode = Make ("ModeSelection").AddComponent<modeSelectionScript> ();
		mode.modeCanvas = modeCanvas;
		mode.characterSelectionCanvas = characterCanvas;
		mode.mainMenuCanvas = mainMenu;
		mode.buttonSound = Make ("ModeClickSound");
		mode.score = Label ("Score", modeCanvas);
		// Each button's listener is a method of this one modeSelectionScript instance.
		MakeButton ("Construction", modeCanvas, mode.construction);
		MakeButton ("Industrial", modeCanvas, mode.industrial);
		MakeButton ("Free Run", modeCanvas, mode.freeRun);
		MakeButton ("Back", modeCanvas, mode.back);

		characterOnOffScr models = Make ("CharacterModels").AddComponent<characterOnOffScr> ();
		models.characterCanvas = characterCanvas;
		models.menuCanvas = mainMenu;
		models.modeCanvas = modeCanvas;
		models.levelCanvas = levelCanvas;
		models.levelCanvas2 = levelCanvas2;
		// Five active objects tagged myPlayer, with no scripts of their own.
		for (int i = 1; i <= 5; i++)
			Make ("Character" + i).tag = "myPlayer";
		// These buttons switch canvases by hand: each hides the character canvas, then shows the
		// chosen one.
		MakeButton ("LEVELS", characterCanvas, () => characterCanvas.SetActive (false), () => levelCanvas.SetActive (true));
		MakeButton ("INDUSTRIAL LEVELS", characterCanvas, () => characterCanvas.SetActive (false), () => levelCanvas2.SetActive (true));
		MakeButton ("Back", characterCanvas, () => characterCanvas.SetActive (false), () => modeCanvas.SetActive (true));

		levelScript levels = Make ("LevelSelection").AddComponent<levelScript> ();
		levels.characterCanvas = characterCanvas;
		levels.levelCanvas = levelCanvas;
		levels.loading_panel = Make ("LoadingPanel", null, false);
		levels.buttonSound = Make ("LevelClickSound");
		levels.buttonSound.AddComponent<buttonSoundOff> ();
		// Both canvases share the one selectLevel method, which is why Program.Click selects the
		// button before invoking it.
		levels.levels = LevelButtons (levelCanvas, levels.selectLevel);
		levels.lockedLevels = Locks (levelCanvas);
		levels.levels1 = LevelButtons (levelCanvas2, levels.selectLevel);
		levels.lockedLevels1 = Locks (levelCanvas2);
		MakeButton ("Back", levelCanvas, levels.back);
		// The second canvas's Back also hides that canvas after levels.back has run.
		MakeButton ("Back", levelCanvas2, levels.back, () => levelCanvas2.SetActive (false));
	}

	/// <summary>
	/// Makes buttons named "1" to "10", all starting unclickable; with unlockLevels 2, RuleTests
	/// sees buttons up to 3 clickable, so the menu scripts turn them on from the stored value.
	/// </summary>
	static GameObject[] LevelButtons (GameObject canvas, UnityAction select) {
		return Enumerable.Range (1, 10).Select (n => {
			Button button = MakeButton (n.ToString (), canvas, select);
			button.interactable = false;
			return button.gameObject;
		}).ToArray ();
	}

	/// <summary>
	/// Lock1 to Lock10 start shown; RuleTests sees Lock3 gone and Lock4 kept when unlockLevels is
	/// 2.
	/// </summary>
	static GameObject[] Locks (GameObject canvas) {
		return Enumerable.Range (1, 10).Select (n => Make ("Lock" + n, canvas)).ToArray ();
	}

	/// <summary>
	/// One layout serves every level; the scripts choose what to show from the stored level and
	/// player.
	/// </summary>
	static void Level () {
		showLevelObjectsOnStart levelObjects = Make ("LevelObjects").AddComponent<showLevelObjectsOnStart> ();
		// level1 to level10 are set by reflection, so a missing public field of that name makes
		// GetField give null and SetValue throw.
		for (int n = 1; n <= 10; n++)
			typeof (showLevelObjectsOnStart).GetField ("level" + n).SetValue (levelObjects, Make ("Level" + n, null, false));
		levelObjects.environment = Make ("Environment");

		// Five characters, and only Character1 starts active.
		Make ("PlayerSelection").AddComponent<showPlayerOnStart> ().players = Enumerable.Range (1, 5).Select (n => Make ("Character" + n, null, n == 1)).ToArray ();
		cutSceneScript cutScene = Make ("CutScene").AddComponent<cutSceneScript> ();
		cutScene.cutSceneObjects = Make ("CutSceneObjects");
		// All five cut-scene characters start hidden under CutSceneObjects.
		cutScene.myPlayer = Enumerable.Range (1, 5).Select (n => Make ("CutSceneCharacter" + n, cutScene.cutSceneObjects, false)).ToArray ();
		cutScene.cutSceneCam = Make ("CutSceneCamera", cutScene.cutSceneObjects).AddComponent<Camera> ();
		cutScene.scr = Make ("GameManager").AddComponent<GameManager> ();
		cutScene.coins = Label ("Coins", null, "0");
		cutScene.startButton = Label ("StartButton", null, "START");

		GameStat stat = Make ("GameStat").AddComponent<GameStat> ();
		stat.levelCompletePanel = Make ("LevelCompletePanel", null, false);
		stat.levelFailedPanel = Make ("LevelFailedPanel", null, false);

		objectiveScript goal = Make ("Objective").AddComponent<objectiveScript> ();
		goal.objectivePanel = Make ("ObjectivePanel");
		goal.textComp = Label ("Goal", goal.objectivePanel, "Reach the end of the track.");
		// OK starts unclickable; RuleTests sees it become clickable before the typed goal text is
		// finished.
		goal.ok = MakeButton ("OK", goal.objectivePanel, goal.okButton);
		goal.ok.interactable = false;
		goal.typingSound = Make ("TypingSound", null, false);
		goal.joystick = Make ("Joystick");
		GameObject goalCountdown = Make ("GoalCountdown");
		goal.scr = goalCountdown.AddComponent<showNumberOnStart1> ();
		// The countdown script is disabled, so Engine.Frame gives it no Start or Update until
		// something enables it.
		goal.scr.enabled = false;
		goal.scr.goText = goalCountdown.AddComponent<Text> ();
		goal.scr.joyStick = goal.joystick;

		timerScript timer = Make ("Timer").AddComponent<timerScript> ();
		// The timer is disabled with 60 s, and the countdown below holds it as scr.
		timer.enabled = false;
		timer.time = 60;
		timer.statScript = stat;
		timer.timeText = Label ("Time", null, "0:00");
		timer.hurryUp = Make ("HurryUp", null, false);
		GameObject countdown = Make ("Countdown");
		showNumberOnStart countdownScript = countdown.AddComponent<showNumberOnStart> ();
		countdownScript.goText = countdown.AddComponent<Text> ();
		countdownScript.scr = timer;

		totalCheckPointScript checkPoints = Make ("CheckPoints").AddComponent<totalCheckPointScript> ();
		// Ten checkpoints; Program's checkpoint command lowers remainingCheckPoints one at a time.
		checkPoints.totalCheckPoints = 10;
		checkPoints.statScript = stat;
		checkPoints.textOfCheckPoints = Label ("CheckPointsLeft", null);
		checkPoints.completeText = Label ("CompleteText", null, "LEVEL COMPLETE").gameObject;
		checkPoints.completeText.SetActive (false);

		// The "Player" tag is what Program.Contact searches for.
		GameObject player = Touchable ("Player");
		player.tag = "Player";
		player.AddComponent<myScriptForActions> ();

		// CoinSound sits under this inactive parent, so it stays hidden; its clone made by the
		// stub's Instantiate has no parent and shows as CoinSound(Clone).
		GameObject prefabs = Make ("Prefabs", null, false);
		coinScript coin = Touchable ("Coin").AddComponent<coinScript> ();
		coin.coinSound = Make ("CoinSound", prefabs);
		coin.coinSound.AddComponent<destroySound> ();
		rotateCoin spinningCoin = Touchable ("SpinningCoin").AddComponent<rotateCoin> ();
		// The spinning coin's sound is a separate hidden object, not under Prefabs.
		spinningCoin.coinSound = Make ("SpinningCoinSound", null, false);

		// The trick buttons are in the order Flip, Twist, Crawl, Slide, which is the order used by
		// indices 0 to 3 below.
		GameObject[] tricks = new[] { "FlipButton", "TwistButton", "CrawlButton", "SlideButton" }.Select (n => MakeButton (n, null).gameObject).ToArray ();
		// Three obstacles, each tagged with its own name and holding an onOffButtons that shares
		// the same four buttons.
		foreach (string name in new[] { "Slide", "Flip", "Wall" }) {
			GameObject obstacle = Touchable (name);
			obstacle.tag = name;
			onOffButtons buttons = obstacle.AddComponent<onOffButtons> ();
			buttons.flipButton = tricks [0];
			buttons.twistButton = tricks [1];
			buttons.crawlButton = tricks [2];
			buttons.slideButton = tricks [3];
		}
		// The hint starts hidden, while the bar and the touchable block start shown, all under
		// JumpOver.
		GameObject jumpOver = Touchable ("JumpOver");
		Make ("JumpOverHint", jumpOver, false);
		Make ("JumpOverBar", jumpOver);
		Touchable ("JumpOverBlock", jumpOver);

		animateImages gif = Make ("Gif").AddComponent<animateImages> ();
		// Four blank sprites named frame0 to frame3, with the image starting on frame0.
		gif.frames = Enumerable.Range (0, 4).Select (n => new Sprite { name = "frame" + n }).ToArray ();
		gif.gifImage = gif.gameObject.AddComponent<Image> ();
		gif.gifImage.sprite = gif.frames [0];

		Make ("Effect").AddComponent<SelfDestroyScript> ();
	}
}
