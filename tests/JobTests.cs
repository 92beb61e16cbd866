/*
 * Each test feeds Example.Run a newline-separated script of commands (set a saved value, click,
 * wait, touch, show) and checks the returned groups of printed lines by index. Example.ToLevels
 * and Example.Level1 are shared script prefixes that the tests extend. Most checks are Contains or
 * DoesNotContain on exact lines, so the printed wording is part of what is tested.
 */
using System.Linq;
using Xunit;

// One test for each job the game offers, run through the example.
public class JobTests {

	[Fact]
	public void MenuLabelsShowTheSavedLanguage () {
		// The saved language is set before the first show, so the menu labels are read from it.
		string[][] shown = Example.Run ("string Lang Bra\nshow\n");
		Assert.Contains ("text PlayText: TOQUE", shown [1]);
		Assert.Contains ("text QuitText: SAIR", shown [1]);
	}

	[Fact]
	public void ModeChoiceSavesTheModeAndOpensTheCharacterCanvas () {
		// The 0.5 s wait is what separates shown[2] from shown[3]: the click sound object exists
		// right after the mode click and is gone after the wait. Two Backs lead to the main menu.
		string[][] shown = Example.Run ("int myScore 2500\nclick PLAY\nshow\nclick Construction\nshow\nwait 0.5\nshow\nstring Mode\nclick Back\nclick Back\nshow\n");
		Assert.Contains ("text Score: 2500", shown [1]);
		Assert.Contains ("object CharacterCanvas", shown [2]);
		Assert.DoesNotContain ("object ModeCanvas", shown [2]);
		Assert.Contains ("object ModeClickSound", shown [2]);
		Assert.DoesNotContain ("object ModeClickSound", shown [3]);
		Assert.Contains ("Mode = Construction", shown [3]);
		Assert.Contains ("object MainMenu", shown [4]);
	}

	[Fact]
	public void CharacterModelsFollowTheCanvasesOnceCollected () {
		// The 2 s wait removes Character1, and Character5 appears only after the first Back.
		string[][] shown = Example.Run (Example.ToLevels + "show\nwait 2\nshow\nclick Back\nshow\nclick Back\nshow\n");
		Assert.Contains ("object Character1", shown [1]);
		Assert.DoesNotContain ("object Character1", shown [2]);
		Assert.Contains ("object Character5", shown [3]);
		Assert.DoesNotContain ("object Character5", shown [4]);
	}

	[Fact]
	public void LevelChoiceLoadsTheChosenLevel () {
		// Level 1 is open and level 2 locked, with only level 2 carrying a lock. Loading a level
		// prints a header line first, so shown[3][0] is checked directly.
		string[][] shown = Example.Run (Example.ToLevels + "show\nclick Back\nshow\nclick LEVELS\nclick 1\nshow\nstring levelName\n");
		Assert.Contains ("button 1 clickable", shown [1]);
		Assert.Contains ("button 2 not clickable", shown [1]);
		Assert.DoesNotContain ("object Lock1", shown [1]);
		Assert.Contains ("object Lock2", shown [1]);
		Assert.Contains ("object CharacterCanvas", shown [2]);
		Assert.Contains ("interstitial asked (ad stand-in: no ad shown)", shown [2]);
		Assert.Equal ("Levels, volume 1", shown [3] [0]);
		Assert.Contains ("levelName = 1", shown [3]);
	}

	[Fact]
	public void LevelSetUpShowsTheChosenLevelAndCharacter () {
		// The saved player index is one below the model number: selectedPlayer 2 shows Character3
		// and CutSceneCharacter3, and Single checks that no other model is active.
		string[][] shown = Example.Run ("int selectedPlayer 2\n" + Example.ToLevels + "click 1\nshow\n");
		Assert.Contains ("object Level1", shown [1]);
		Assert.DoesNotContain ("object Level2", shown [1]);
		Assert.Contains ("object Character3", shown [1]);
		Assert.Single (shown [1], line => line.StartsWith ("object Character"));
		Assert.Contains ("object CutSceneCharacter3", shown [1]);
		Assert.Single (shown [1], line => line.StartsWith ("object CutSceneCharacter"));
		Assert.Contains ("object CutSceneObjects", shown [1]);
		Assert.Contains ("text Coins: 0", shown [1]);
		Assert.Contains ("text StartButton: START", shown [1]);
	}

	[Fact]
	public void LevelGoalIsTypedThenOkStartsTheCountdown () {
		// The goal panel waits for OK. The countdown then runs for about 3 s before the joystick
		// is shown.
		string[][] shown = Example.Run ("string Lang Fre\n" + Example.Level1 + "wait 6\nshow\nclick OK\nshow\nwait 4\nshow\n");
		Assert.Contains ("text Goal: Atteindre la ligne d'arrivée en évitant les obstacles.", shown [1]);
		Assert.Contains ("button OK clickable", shown [1]);
		Assert.DoesNotContain ("object Joystick", shown [1]);
		Assert.DoesNotContain ("object ObjectivePanel", shown [2]);
		Assert.Contains ("text GoalCountdown: 3", shown [2]);
		Assert.Contains ("object Joystick", shown [3]);

		// The goal types at the letterPause set on the script: at 0.2 s it is still typing after 3 s.
		Engine.buildScene = Scenes.Build;
		Engine.LoadScene ("Level1");
		objectiveScript goal = Engine.scene.Select (obj => obj.GetComponent<objectiveScript> ()).First (script => script != null);
		goal.letterPause = 0.2f;
		// "Reach the" is 9 letters, 1.8 s at 0.2 s each. The full 27-letter goal would need 5.4 s,
		// so the text here has grown past "Reach the" but is not finished.
		for (int n = 0; n < 150; n++)
			Engine.Frame ();
		Assert.StartsWith ("Reach the", goal.textComp.text);
		Assert.NotEqual ("Reach the end of the track.", goal.textComp.text);
	}

	[Fact]
	public void CountdownStartsTheLevelTimer () {
		// After the countdown shows Go!, the level timer reads 1:59, so it is counting down.
		string[][] shown = Example.Run (Example.Level1 + "show\nwait 3.5\nshow\n");
		Assert.Contains ("text Countdown: 3", shown [1]);
		Assert.Contains ("text Time: 0:00", shown [1]);
		Assert.Contains ("text Countdown: Go!", shown [2]);
		Assert.Contains ("text Time: 1:59", shown [2]);
	}

	[Fact]
	public void LastCheckpointCompletesTheLevel () {
		// Five checkpoints bring the counter from 5 to 0. The complete text shows at once, but the
		// panel only after the 3 s wait, when the score and unlock values are saved.
		string[][] shown = Example.Run (Example.Level1 + "show\ncheckpoint\ncheckpoint\ncheckpoint\ncheckpoint\ncheckpoint\nshow\nwait 3\nshow\nint myScore\nint unlockLevels\n");
		Assert.Contains ("text CheckPointsLeft: 5", shown [1]);
		Assert.Contains ("text CheckPointsLeft: 0", shown [2]);
		Assert.Contains ("text CompleteText: LEVEL COMPLETE", shown [2]);
		Assert.DoesNotContain ("object LevelCompletePanel", shown [2]);
		Assert.Contains ("object LevelCompletePanel", shown [3]);
		Assert.Contains ("myScore = 1000", shown [3]);
		Assert.Contains ("unlockLevels = 1", shown [3]);
	}

	[Fact]
	public void CoinsGoOffWithTheirSoundAndSpin () {
		// No wait separates shown[2] and shown[3], yet the spin grows by 10, so the coin turns
		// between two shows.
		string[][] shown = Example.Run (Example.Level1 + "touch Coin\nshow\nwait 0.2\nshow\nshow\ntouch SpinningCoin\nshow\nwait 0.7\nshow\n");
		Assert.DoesNotContain ("object Coin", shown [1]);
		Assert.Contains ("object CoinSound(Clone)", shown [1]);
		Assert.DoesNotContain ("object CoinSound(Clone)", shown [2]);
		Assert.Equal (Turned (shown [2]) + 10, Turned (shown [3]));
		Assert.DoesNotContain (shown [4], line => line.StartsWith ("object SpinningCoin "));
		Assert.Contains ("object SpinningCoinSound", shown [4]);
		Assert.DoesNotContain ("object SpinningCoinSound", shown [5]);
	}

	static float Turned (string[] lines) {
		// The angle is the fourth space-separated word: "object SpinningCoin turned 30" gives 30.
		return float.Parse (lines.Single (line => line.StartsWith ("object SpinningCoin turned ")).Split (' ') [3]);
	}

	[Fact]
	public void SlideObstacleLeavesOnlySlideAndCrawl () {
		// Touching the slide obstacle hides Flip and Twist. Leaving it brings all four buttons
		// back.
		string[][] shown = Example.Run (Example.Level1 + "touch Slide\nshow\nleave Slide\nshow\n");
		Assert.Contains ("button SlideButton clickable", shown [1]);
		Assert.Contains ("button CrawlButton clickable", shown [1]);
		Assert.DoesNotContain (shown [1], line => line.StartsWith ("button FlipButton") || line.StartsWith ("button TwistButton"));
		foreach (string name in new[] { "Flip", "Twist", "Crawl", "Slide" })
			Assert.Contains ("button " + name + "Button clickable", shown [2]);
	}

	[Fact]
	public void JumpOverTurnsOffTheBlockAndShowsTheHint () {
		string[][] shown = Example.Run (Example.Level1 + "touch JumpOver\nshow\n");
		Assert.Contains ("object JumpOverHint", shown [1]);
		Assert.Contains ("object JumpOverBlock (collider off)", shown [1]);
	}

	[Fact]
	public void AnimatedImageFollowsTheTime () {
		// The frame index wraps modulo 4, so frame 3 is followed by 0. The further 0.38 s wait
		// must land on the same frame.
		string[][] shown = Example.Run (Example.Level1 + "show\nwait 0.08\nshow\nwait 0.38\nshow\n");
		int first = Frame (shown [1]);
		Assert.Equal ((first + 1) % 4, Frame (shown [2]));
		Assert.Equal (Frame (shown [2]), Frame (shown [3]));
	}

	static int Frame (string[] lines) {
		// The number follows the prefix directly: "image Gif: frame2" gives 2.
		return int.Parse (lines.Single (line => line.StartsWith ("image Gif: frame")).Substring ("image Gif: frame".Length));
	}

	[Fact]
	public void TimedCleanUp () {
		// The effect is still present at 2.9 s and gone by 3.1 s.
		string[][] shown = Example.Run (Example.Level1 + "show\nwait 2.9\nshow\nwait 0.2\nshow\n");
		Assert.Contains ("object Effect", shown [2]);
		Assert.DoesNotContain ("object Effect", shown [3]);

		// The click sound clears after 0.5 s, and clicking again creates it anew.
		shown = Example.Run (Example.ToLevels + "click Back\nshow\nwait 0.5\nshow\nclick LEVELS\nclick Back\nwait 0.5\nshow\n");
		Assert.Contains ("object LevelClickSound", shown [1]);
		Assert.DoesNotContain ("object LevelClickSound", shown [2]);
		Assert.Contains ("object LevelClickSound", shown [3]);
	}
}
