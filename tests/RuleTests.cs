/*
 * Each test runs the example program as a separate process through Example.Run and checks the
 * lines it printed. shown [k] holds what the k-th show printed. shown [0] holds everything before
 * the first show, such as values printed by int or string queries and "no shown button" or
 * "nothing to touch" messages. shown [k] [0] is the scene line without its "scene " prefix, which
 * the split removes.
 */
using System.Linq;
using Xunit;

// The rules and branches that the jobs rest on, each once.
public class RuleTests {

	[Fact]
	public void EmptyLanguageGivesEnglishAndAnUnknownOneLeavesTheLabels () {
		// shown [1] follows an empty Lang, and shown [3] follows Xx after Ger, so the German
		// labels stay.
		string[][] shown = Example.Run ("show\nstring Lang Ger\nshow\nstring Lang Xx\nshow\n");
		Assert.Contains ("text PlayText: PLAY", shown [1]);
		Assert.Contains ("text PlayText: ABSPIELEN", shown [3]);
	}

	[Fact]
	public void StoredUnlocksOpenLevelsAndSoundOffMutes () {
		string[][] shown = Example.Run ("string sound off\nint unlockLevels 2\n" + Example.ToLevels + "click 4\nshow\n");
		Assert.Equal ("Menu, volume 0", shown [1] [0]);
		// Stored value 2 opens buttons 1 to 3; clicking the closed 4 does nothing, so the scene is
		// still Menu.
		Assert.Contains ("button 3 clickable", shown [1]);
		Assert.Contains ("button 4 not clickable", shown [1]);
		Assert.Contains ("object Lock4", shown [1]);
		Assert.DoesNotContain ("object Lock3", shown [1]);
	}

	[Fact]
	public void IndustrialLoadsTheIndustrialSceneAndOtherModesLevels () {
		// Industrial mode loads the "Industrial" scene, while Free Run reaches "Levels" even
		// through the industrial canvas.
		string[][] shown = Example.Run ("int unlockLevels1 1\nclick PLAY\nclick Industrial\nclick INDUSTRIAL LEVELS\nclick 2\nshow\n");
		Assert.Equal ("Industrial, volume 1", shown [1] [0]);
		shown = Example.Run ("click PLAY\nclick Free Run\nclick INDUSTRIAL LEVELS\nclick 1\nshow\n");
		Assert.Equal ("Levels, volume 1", shown [1] [0]);
	}

	[Fact]
	public void ResumedRunSkipsTheCutScene () {
		// The statics are set before the menu clicks, as a resumed run would have them.
		string[][] shown = Example.Run ("static statScriptOfRun.a 1\nstatic statScriptOfRun.coins 40\n" + Example.Level1 + "show\n");
		Assert.DoesNotContain ("object CutSceneObjects", shown [1]);
		Assert.Contains ("text Coins: 40", shown [1]);
		Assert.Contains ("text StartButton: RESUME", shown [1]);
	}

	[Fact]
	public void SelectedPlayerOutsideTheFiveChangesNothing () {
		// Character1 is the only character Scenes.Level makes active, so it is all that stays.
		string[][] shown = Example.Run ("int selectedPlayer 7\n" + Example.Level1 + "show\n");
		Assert.Single (shown [1], line => line.StartsWith ("object Character"));
		Assert.Contains ("object Character1", shown [1]);
		Assert.DoesNotContain (shown [1], line => line.StartsWith ("object CutSceneCharacter"));
	}

	[Fact]
	public void OkUnlocksOneLetterBeforeTheEndOfTheScenesOwnText () {
		// 150 shows are 150 frames of 0.02 s, 3 s in all; the first frame with OK clickable still
		// lacks the final full stop.
		string[][] shown = Example.Run (Example.Level1 + "string levelName 11\n" + string.Concat (Enumerable.Repeat ("show\n", 150)));
		string[] unlocked = shown.Skip (1).First (lines => lines.Contains ("button OK clickable"));
		Assert.Contains ("text Goal: Reach the end of the track", unlocked);
		Assert.Contains ("text Goal: Reach the end of the track.", shown.Last ());
	}

	[Fact]
	public void TimerShowsHurryUpFromEightToTwoAndFailsOnce () {
		// The waits are 5675, 50, 300, 50, 50 and 100 frames, so each shown [k] samples the timer
		// at a known point.
		string[][] shown = Example.Run (Example.Level1 + "wait 113.5\nshow\nwait 1\nshow\nwait 6\nshow\nwait 1\nshow\nwait 1\nshow\nwait 2\nshow\n");
		Assert.Contains ("text Time: 0:09", shown [1]);
		Assert.DoesNotContain ("object HurryUp", shown [1]);
		Assert.Contains ("object HurryUp", shown [2]);
		Assert.Contains ("text Time: 0:02", shown [3]);
		Assert.Contains ("object HurryUp", shown [3]);
		Assert.Contains ("text Time: 0:01", shown [4]);
		Assert.DoesNotContain ("object HurryUp", shown [4]);
		Assert.DoesNotContain ("object LevelFailedPanel", shown [4]);
		Assert.Contains ("object LevelFailedPanel", shown [5]);
		Assert.Contains ("text Time: 0:00", shown [6]);
	}

	[Fact]
	public void CompletionNeverLowersTheUnlockAndTheLastLevelUnlocksNothing () {
		// Ten checkpoints, one a frame, then 155 frames to cover the 3 s before GameStat.complete;
		// with no show, the two queries print into shown [0].
		string checkpoints = string.Concat (Enumerable.Repeat ("checkpoint\n", 10)) + "wait 3.1\nint unlockLevels\nint unlockLevels1\n";
		string[][] shown = Example.Run ("int unlockLevels 5\n" + Example.ToLevels + "click 2\n" + checkpoints);
		Assert.Contains ("unlockLevels = 5", shown [0]);
		// Level 10 is never stored, even above the stored 9.
		shown = Example.Run ("int unlockLevels 9\n" + Example.ToLevels + "click 10\n" + checkpoints);
		Assert.Contains ("unlockLevels = 9", shown [0]);
		// An industrial level writes only unlockLevels1, leaving unlockLevels at 0.
		shown = Example.Run ("click PLAY\nclick Industrial\nclick INDUSTRIAL LEVELS\nclick 1\n" + checkpoints);
		Assert.Contains ("unlockLevels = 0", shown [0]);
		Assert.Contains ("unlockLevels1 = 1", shown [0]);
	}

	[Fact]
	public void CoinIsPickedOnce () {
		// The second touch finds no coin to touch, and only one sound clone appears.
		string[][] shown = Example.Run (Example.Level1 + "touch Coin\ntouch Coin\nshow\n");
		Assert.Contains ("nothing to touch named Coin", shown [0]);
		Assert.Single (shown [1], line => line == "object CoinSound(Clone)");
	}

	[Fact]
	public void FlipObstacleLeavesFlipAndTwistAndOtherTagsChangeNothing () {
		// shown [2] follows leaving Flip and touching Wall, and all four buttons are back.
		string[][] shown = Example.Run (Example.Level1 + "touch Flip\nshow\nleave Flip\ntouch Wall\nshow\n");
		Assert.Contains ("button FlipButton clickable", shown [1]);
		Assert.Contains ("button TwistButton clickable", shown [1]);
		Assert.DoesNotContain (shown [1], line => line.StartsWith ("button SlideButton") || line.StartsWith ("button CrawlButton"));
		foreach (string name in new[] { "Flip", "Twist", "Crawl", "Slide" })
			Assert.Contains ("button " + name + "Button clickable", shown [2]);
	}

	[Fact]
	public void JumpOverWithTheFlagSetAsksForTheButton () {
		// With the flag set, the exact printed line is expected before the first show.
		string[][] shown = Example.Run ("static doActionScript.flag true\n" + Example.Level1 + "touch JumpOver\nshow\n");
		Assert.Contains ("Button Dabao", shown [0]);
		Assert.DoesNotContain ("object JumpOverHint", shown [1]);
		Assert.Contains ("object JumpOverBlock", shown [1]);
	}
}
