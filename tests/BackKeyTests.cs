/*
 * These tests run the game from a save through scripted steps such as taps, frame counts, the
 * Escape key and "look" snapshots, using StartRun.Run or Route.FromCrossroad. Looks.Parts then
 * splits the printed output into one string array per look. Most tests take a look before and
 * after Escape and compare parts[0] with parts[1] to show which screen Escape left and which it
 * reached. Every test also requires that no "error:" line was printed. PlayerLoop prints such
 * lines for exceptions in Start, Update, coroutines and scene builds, and for a missing scene.
 */
using System.Collections.Generic;
using System.Linq;
using Xunit;

public class BackKeyTests
{
	/// <summary>
	/// Seeing the minigame, plus and workshop buttons all tappable is what the tests treat as being
	/// on the crossroad.
	/// </summary>
	static void IsCrossroad(string[] part)
	{
		Assert.Contains("tappable: minigameBtn", part);
		Assert.Contains("tappable: plusBtn", part);
		Assert.Contains("tappable: workshopBtn", part);
	}

	[Fact]
	public void BackClosesThePurchaseScreen()
	{
		// The first look comes while the purchase screen is open and the second after Escape plus
		// 60 frames, so parts[0] is the state before Escape and parts[1] the state after.
		string output = Route.FromCrossroad(Route.Dummy(), "tap plusBtn", "frames 40", "look", "key Escape", "frames 60", "look");
		List<string[]> parts = Looks.Parts(output);
		Assert.Contains("tappable: pack1", parts[0]);
		Assert.Contains("sound: play SFX_TRANSITION_WOOSH_02", parts[1]);
		Assert.DoesNotContain("tappable: pack1", parts[1]);
		IsCrossroad(parts[1]);
		Assert.DoesNotContain("error:", output);
	}

	[Fact]
	public void BackAnswersOkToAPopUpWithOneButton()
	{
		string output = Route.FromCrossroad(Route.Dummy(), "tap plusBtn", "frames 40", "tap pack1", "frames 40", "look", "key Escape", "frames 60", "look");
		List<string[]> parts = Looks.Parts(output);
		// The text must match the whole line exactly, including the two spaces after "Oops!".
		Assert.Contains("text: Oops!  We couldn't complete your transaction, sorry!", parts[0]);
		Assert.Contains("tappable: okBtn", parts[0]);
		Assert.DoesNotContain("text: Oops!  We couldn't complete your transaction, sorry!", parts[1]);
		Assert.DoesNotContain("tappable: okBtn", parts[1]);
		// The pack button is still present after Escape, so the key closed only the pop-up and
		// left the purchase screen beneath it open.
		Assert.Contains("tappable: pack1", parts[1]);
		Assert.DoesNotContain("error:", output);
	}

	[Fact]
	public void BackAnswersYesToQuitToMainMenu()
	{
		string output = StartRun.Run(Route.Dummy(), "frames 150", "tap startBtn", "frames 220", "tap pauseBtn", "frames 30", "tap homeBtn", "frames 40", "look",
			"key Escape", "frames 150", "look");
		List<string[]> parts = Looks.Parts(output);
		Assert.Contains("text: Quit To Main Menu?", parts[0]);
		// The unload log shows that the in-game scene was really left, not just hidden behind the
		// crossroad.
		Assert.Contains("log: MS_Interfaces_Ingame/ Unloaded", parts[1]);
		IsCrossroad(parts[1]);
		Assert.DoesNotContain("text: Quit To Main Menu?", parts[1]);
		Assert.DoesNotContain("error:", output);
	}

	[Fact]
	public void BackAnswersNoToEraseProgress()
	{
		string output = StartRun.Run(Route.Dummy(), "frames 400", "tap eraseAllBtnIos", "frames 60", "look", "key Escape", "frames 60", "look");
		List<string[]> parts = Looks.Parts(output);
		Assert.Contains("text: Are you sure you want to delete all your progress?", parts[0]);
		Assert.Contains("tappable: noBtn", parts[0]);
		Assert.DoesNotContain("text: Are you sure you want to delete all your progress?", parts[1]);
		Assert.DoesNotContain("tappable: noBtn", parts[1]);
		Assert.Contains("tappable: startBtn", parts[1]);
		// The absence of a save and of the delete sound anywhere in the output shows that Escape
		// chose No rather than Yes.
		Assert.DoesNotContain("log: Save", output);
		Assert.DoesNotContain("sound: play SFX_DELETE", output);
		Assert.DoesNotContain("error:", output);
	}

	[Fact]
	public void BackOnTheTitleQuits()
	{
		string output = StartRun.Run(Route.Dummy(), "frames 400", "key Escape", "look", "frames 10", "look");
		// This passes only if "quit" is the last printed line, so nothing from the later look or
		// frames follows it. Carriage returns are stripped so that Windows line endings still
		// match.
		Assert.EndsWith("\nquit\n", output.Replace("\r", ""));
		Assert.DoesNotContain("error:", output);
	}

	[Fact]
	public void BackOnTheCrossroadGoesToTheTitle()
	{
		string output = Route.FromCrossroad(Route.Dummy(), "key Escape", "frames 150", "look");
		string[] title = Looks.Parts(output)[0];
		Assert.Contains("log: UICrossroad.destroy", title);
		foreach (string name in new[] { "startBtn", "creditsBtn", "eraseAllBtnIos", "moreGamesBtn" })
			Assert.Contains("tappable: " + name, title);
		// The workshop button belongs to the crossroad, so its absence shows the crossroad really
		// went away.
		Assert.DoesNotContain("tappable: workshopBtn", title);
		Assert.DoesNotContain("error:", output);
	}

	[Fact]
	public void BackInTheWorkshopGoesToTheCrossroad()
	{
		string output = Route.FromCrossroad(Route.Dummy(), "tap workshopBtn", "frames 150", "look", "key Escape", "frames 150", "look");
		List<string[]> parts = Looks.Parts(output);
		Assert.Contains("tappable: upgradeStatsBtn", parts[0]);
		IsCrossroad(parts[1]);
		Assert.DoesNotContain("tappable: upgradeStatsBtn", parts[1]);
		Assert.DoesNotContain("error:", output);
	}

	[Fact]
	public void BackInTheLairGoesToTheCrossroad()
	{
		string output = Route.FromCrossroad(Route.Dummy(), "tap lairBtn", "frames 90", "look", "key Escape", "frames 150", "look");
		List<string[]> parts = Looks.Parts(output);
		Assert.Contains("tappable: skill0", parts[0]);
		IsCrossroad(parts[1]);
		Assert.DoesNotContain("tappable: skill0", parts[1]);
		Assert.DoesNotContain("error:", output);
	}

	[Fact]
	public void BackDuringARunPausesIt()
	{
		// The look comes after Escape plus 60 frames, so parts[0] shows the run as paused. The
		// second look comes 120 frames later.
		string output = StartRun.Run(Route.Dummy(), "frames 150", "tap startBtn", "frames 220", "tap 600 300", "frames 2", "tap 600 300", "frames 60",
			"key Escape", "frames 60", "look", "frames 120", "look");
		List<string[]> parts = Looks.Parts(output);
		Assert.Contains("sound: play SFX_BOOM_DEEP", parts[0]);
		Assert.Contains("sound: play SFX_TRANSITION_WOOSH_01", parts[0]);
		Assert.Contains("tappable: resumeBtn", parts[0]);
		string[] texts = parts[0].Where(l => l.StartsWith("text: ")).ToArray();
		// The text lines are identical 120 frames later, which shows the paused run did not
		// advance. A single Escape must pause without also raising the quit prompt.
		Assert.Equal(texts, parts[1].Where(l => l.StartsWith("text: ")).ToArray());
		Assert.DoesNotContain("text: Quit To Main Menu?", parts[1]);
		Assert.DoesNotContain("error:", output);
	}

	[Fact]
	public void BackWhilePausedAsksToQuitToMainMenu()
	{
		string output = StartRun.Run(Route.Dummy(), "frames 150", "tap startBtn", "frames 220", "tap pauseBtn", "frames 30", "key Escape", "frames 40", "look");
		string[] part = Looks.Parts(output)[0];
		Assert.Contains("text: Quit To Main Menu?", part);
		Assert.Contains("tappable: yesBtn", part);
		Assert.Contains("tappable: noBtn", part);
		Assert.DoesNotContain("error:", output);
	}

	[Fact]
	public void BackOnTheEndOfRunScreenGoesToTheCrossroad()
	{
		// Route.toEndOfRun supplies the steps up to the end-of-run screen, and the look before
		// Escape confirms that screen is showing.
		string output = StartRun.Run(Route.Dummy(), Route.toEndOfRun.Concat(new[] { "look", "key Escape", "frames 150", "look" }).ToArray());
		List<string[]> parts = Looks.Parts(output);
		Assert.Contains("tappable: crossRoadBtn", parts[0]);
		IsCrossroad(parts[1]);
		Assert.DoesNotContain("tappable: again", parts[1]);
		Assert.DoesNotContain("error:", output);
	}

	// The fourth minigame slot ("Duck and cover!", one life) ends by itself when the player does nothing.
	static string MinigameEndThenBack(string save)
	{
		// 1000 frames is about 16.7 s of game time at the stub's fixed 60 frames a second. That is
		// the time allowed for the untouched minigame to end.
		return Route.FromCrossroad(save, "tap 480 220", "frames 1000", "look", "key Escape", "frames 150", "look");
	}

	[Fact]
	public void BackOnTheMinigameEndScreenGoesToTheCrossroad()
	{
		string output = MinigameEndThenBack(Route.Dummy());
		List<string[]> parts = Looks.Parts(output);
		Assert.Contains("tappable: crossroad", parts[0]);
		Assert.Contains("text: 7000", parts[0]);
		IsCrossroad(parts[1]);
		Assert.DoesNotContain("tappable: again", parts[1]);
		Assert.DoesNotContain("error:", output);
	}

	[Fact]
	public void BackOnTheSecondMinigameEndScreenGoesToTheCrossroad()
	{
		string save = SavedProgress.Write(p =>
		{
			p.DEBUGDummyValues();
			// Storing a best of 20000 for minigame 4 must replace the 7000 seen with the plain
			// dummy save, which checks that the end screen shows the saved score.
			p.metaMinigameGroupProgress.minigame4Progress.setNewMedalAndScore(20000);
		});
		string output = MinigameEndThenBack(save);
		List<string[]> parts = Looks.Parts(output);
		Assert.Contains("tappable: crossroad", parts[0]);
		Assert.Contains("text: 20000", parts[0]);
		Assert.DoesNotContain("text: 7000", parts[0]);
		IsCrossroad(parts[1]);
		Assert.DoesNotContain("tappable: again", parts[1]);
		Assert.DoesNotContain("error:", output);
	}
}
