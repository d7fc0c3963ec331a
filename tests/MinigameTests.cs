/*
 * Plays each of the five minigames from the crossroad in the player process and checks the score,
 * the sounds, the end screen and the way back. Play reaches the crossroad along toCrossroad, taps
 * the chosen minigame's icon and appends the test's own commands. The local Looks keeps only the
 * shown lines of each look. play holds only what came after the crossroad was destroyed, so sound
 * counts cover the minigame alone. Before and After fail the test when their marker is missing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Xunit;

public class MinigameTests
{
	/// <summary>
	/// Reaches the crossroad by quitting a toss run: start, pause, home, yes, then a look.
	/// </summary>
	static readonly string[] toCrossroad = { "frames 120", "tap startBtn", "frames 200", "tap pauseBtn", "frames 15", "tap homeBtn", "frames 15", "tap yesBtn", "frames 150", "look" };

	static string Play(string save, int minigame, IEnumerable<string> commands)
	{
		// The icon is tapped at x = 120 × minigame, y = 220, so minigame 3 gives "tap 360 220".
		return StartRun.Run(save, toCrossroad.Concat(new[] { "tap " + 120 * minigame + " 220" }).Concat(commands).ToArray());
	}

	static IEnumerable<string> Repeat(int times, params string[] commands)
	{
		// Repeat(2, "a", "b") yields a, b, a, b.
		return Enumerable.Repeat(commands, times).SelectMany(c => c);
	}

	// The blocks printed by each `look`.
	static List<string> Looks(string output)
	{
		List<string> looks = new List<string>();
		string current = null;
		foreach (string line in output.Split('\n'))
		{
			// A run of tappable and text lines forms one block, and any other line closes it;
			// unlike Looks.Parts, a text line followed by a tappable line stays in the same block.
			if (line.StartsWith("tappable: ") || line.StartsWith("text: ")) current += line + "\n";
			else if (current != null)
			{
				looks.Add(current);
				current = null;
			}
		}
		// Keeps a block that ends the output with no line after it.
		if (current != null) looks.Add(current);
		return looks;
	}

	static int Count(string text, string part)
	{
		int n = 0;
		// Counts ordinal matches that do not overlap: "aa" in "aaaa" counts 2.
		for (int i = text.IndexOf(part, StringComparison.Ordinal); i >= 0; i = text.IndexOf(part, i + part.Length, StringComparison.Ordinal)) n++;
		return n;
	}

	static string After(string text, string part)
	{
		int i = text.IndexOf(part, StringComparison.Ordinal);
		Assert.True(i >= 0, "missing: " + part);
		return text.Substring(i + part.Length);
	}

	static string Before(string text, string part)
	{
		int i = text.IndexOf(part, StringComparison.Ordinal);
		Assert.True(i >= 0, "missing: " + part);
		return text.Substring(0, i);
	}

	// The run's score, shown on the in-game bar, as the score and as the new best.
	static int EndScore(string look)
	{
		// Takes the text lines printed at least three times and returns the largest numeric one. A
		// repeated text that is not a number counts as 0, and 0 is returned when no line repeats
		// three times.
		return look.Split('\n').Where(l => l.StartsWith("text: ")).GroupBy(l => l).Where(g => g.Count() >= 3)
			.Select(g => int.TryParse(g.Key.Substring(6), out int v) ? v : 0).DefaultIfEmpty(0).Max();
	}

	static void AssertPlaying(string look, int score)
	{
		// The trailing newline keeps a score of 100 from matching 1000.
		Assert.Contains("tappable: pauseBtn\n", look);
		Assert.Contains("text: " + score + "\n", look);
		Assert.DoesNotContain("tappable: again", look);
	}

	static void AssertEndScreen(string look)
	{
		Assert.Contains("tappable: again\n", look);
		Assert.Contains("tappable: crossroad\n", look);
	}

	static void AssertCrossroad(string look, string minigameName)
	{
		// Five minigameBtn lines mark the crossroad.
		Assert.Equal(5, Count(look, "tappable: minigameBtn\n"));
		Assert.Contains("text: " + minigameName + "\n", look);
	}

	[Fact]
	public void FloorIsLavaScoresATapNearTheFallingMonsterAndEndsAfterThreeLostMonsters()
	{
		string output = Play(SavedProgress.Write(p => p.DEBUGDummyValues()), 1, new[] {
			"frames 200", "tap 100 420", "frames 50", "tap 360 240", "frames 160", "look", "frames 500", "look", "tap crossroad", "frames 150", "look" });
		List<string> looks = Looks(output);
		string play = After(output, "log: UICrossroad.destroy");

		AssertCrossroad(looks[0], "Floor is lava");
		// Exactly one punch sound comes before the first kraken hit.
		Assert.Equal(1, Count(Before(play, "SFX_HIT_KRAKEN"), "sound: play SFX_UI_MEGAPUNCH"));
		AssertPlaying(looks[1], 100);
		// Three kraken hits in all, matching the three lost monsters the run ends on.
		Assert.Equal(3, Count(play, "sound: play SFX_HIT_KRAKEN"));
		AssertEndScreen(looks[2]);
		Assert.Equal(100, EndScore(looks[2]));
		Assert.Contains("text: 5000\n", looks[2]);
		Assert.Contains("text: 7250\n", looks[2]);
		AssertCrossroad(looks[3], "Floor is lava");
		Assert.DoesNotContain("error:", output);
	}

	[Fact]
	public void YoureDrunkScoresAMonsterDraggedToItsEdgeAndEndsAfterThreeDraggedToTheWrongEdge()
	{
		string output = Play(SavedProgress.Write(p => p.DEBUGDummyValues()), 2, new[] {
			"frames 300", "drag 289 278 40 300 20", "frames 320", "drag 507 380 30 380 20", "drag 160 384 700 380 20", "frames 60", "look",
			"drag 653 275 30 380 20", "frames 300", "look" });
		List<string> looks = Looks(output);
		string play = After(output, "log: UICrossroad.destroy");

		AssertCrossroad(looks[0], "You're drunk Mr. C.");
		// One reward sound comes before the first error, and two errors happen before the
		// minigame's first look.
		Assert.Equal(1, Count(Before(play, "sound: play SFX_ERROR"), "sound: play SFX_UI_REWARD_SMALL"));
		Assert.Equal(2, Count(Before(play, "tappable: "), "sound: play SFX_ERROR"));
		AssertPlaying(looks[1], 100);
		Assert.Equal(3, Count(play, "sound: play SFX_ERROR"));
		AssertEndScreen(looks[2]);
		Assert.Equal(100, EndScore(looks[2]));
		Assert.Contains("text: 15000\n", looks[2]);
		Assert.Contains("text: 20000\n", looks[2]);
		Assert.DoesNotContain("error:", output);
	}

	[Fact]
	public void SovietCritterCatcherFollowsTheFingerAndMonstersInTheWaterEndTheRun()
	{
		// 35 taps sweep x from 20 to 700 in steps of 20 along y = 240.
		string output = Play(SavedProgress.Write(p => p.DEBUGDummyValues()), 3,
			new[] { "frames 100", "tap 20 240", "frames 300" }.Concat(Enumerable.Range(1, 35).Select(i => "tap " + 20 * i + " 240"))
			.Concat(new[] { "frames 60", "look", "frames 700", "look" }));
		List<string> looks = Looks(output);
		string play = After(output, "log: UICrossroad.destroy");

		AssertCrossroad(looks[0], "Soviet Critter");
		// Up to the first SFX_ENEMY_DIE_3 the music plays and nothing splashes, and at least three
		// splashes follow it.
		Assert.Contains("sound: play MUSIC_INGAME", Before(play, "sound: play SFX_ENEMY_DIE_3"));
		Assert.DoesNotContain("SFX_SPLASH_WATER", Before(play, "sound: play SFX_ENEMY_DIE_3"));
		AssertPlaying(looks[1], 100);
		Assert.True(Count(After(play, "SFX_ENEMY_DIE_3"), "sound: play SFX_SPLASH_WATER") >= 3);
		AssertEndScreen(looks[2]);
		Assert.True(EndScore(looks[2]) >= 100);
		Assert.Contains("text: 10000\n", looks[2]);
		Assert.Contains("text: 40000\n", looks[2]);
		Assert.DoesNotContain("error:", output);
	}

	[Fact]
	public void DuckAndCoverHoldingASideDodgesTheMissileOneHitEndsAndAgainRestarts()
	{
		string output = Play(SavedProgress.Write(p => p.DEBUGDummyValues()), 4, new[] {
			"frames 320", "hold 650 240 30", "frames 80", "look", "frames 370", "look", "tap again", "frames 300", "look" });
		List<string> looks = Looks(output);
		string play = After(output, "log: UICrossroad.destroy");
		// retry is what followed SFX_ENEMY_DIE_6. A new SFX_CANON_OUT there, and a playing bar at
		// 100 with no crossroad, show that again restarted the minigame.
		string retry = After(play, "sound: play SFX_ENEMY_DIE_6");

		AssertCrossroad(looks[0], "Duck and cover!");
		AssertPlaying(looks[1], 200);
		// Three SFX_CANON_OUT come before the single SFX_ENEMY_DIE_5 that ends the run.
		Assert.Equal(3, Count(Before(play, "sound: play SFX_ENEMY_DIE_5"), "sound: play SFX_CANON_OUT"));
		Assert.Equal(1, Count(play, "sound: play SFX_ENEMY_DIE_5"));
		AssertEndScreen(looks[2]);
		Assert.Equal(200, EndScore(looks[2]));
		Assert.Contains("text: 7000\n", looks[2]);
		Assert.Contains("text: 60000\n", looks[2]);
		Assert.Contains("sound: play SFX_CANON_OUT", retry);
		AssertPlaying(looks[3], 100);
		Assert.DoesNotContain("tappable: minigameBtn", looks[3]);
		Assert.DoesNotContain("error:", output);
	}

	[Fact]
	public void FlappyBattyTapsFlapPastTheMissileAndTheWaterEndsOnTheScoreOnlyScreen()
	{
		// The stored best of 20000 stays above this run's 100.
		string save = SavedProgress.Write(p =>
		{
			p.DEBUGDummyValues();
			p.metaMinigameGroupProgress.minigame5Progress.setNewMedalAndScore(20000);
		});
		// Three taps 38 frames apart, then thirteen taps 8 frames apart.
		string output = Play(save, 5, new[] { "frames 200" }.Concat(Repeat(3, "tap 360 240", "frames 38")).Concat(Repeat(13, "tap 360 240", "frames 8"))
			.Concat(new[] { "frames 400", "look", "tap crossroad", "frames 150", "look" }));
		List<string> looks = Looks(output);
		string play = After(output, "log: UICrossroad.destroy");

		AssertCrossroad(looks[0], "Flappy Batty");
		Assert.Contains("sound: play MUSIC_INGAME", play);
		Assert.Contains("sound: play SFX_WEAPON_AIRSTRIKE", Before(play, "sound: play SFX_SPLASH_WATER"));
		Assert.DoesNotContain("SFX_BIG_EXPLOSION", play);
		Assert.Equal(1, Count(play, "sound: play SFX_SPLASH_WATER"));
		AssertEndScreen(looks[1]);
		// With no new best, 100 shows only twice, which is why EndScore is not used here.
		Assert.Equal(2, Count(looks[1], "text: 100\n"));
		Assert.Contains("text: 20000\n", looks[1]);
		// The absence of the dummy gold marks the end screen that shows only the score.
		Assert.DoesNotContain("text: 145200", looks[1]);
		AssertCrossroad(looks[2], "Flappy Batty");
		Assert.DoesNotContain("error:", output);
	}
}
