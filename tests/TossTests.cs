/*
 * Each test drives the game through StartRun.Run with a save string and a script of commands
 * ("frames N", "tap x y", "tap name", "look"). It then checks the printed output for sound lines,
 * look blocks and saved JSON. TossPlay builds saves with SavedProgress.Write and assembles command
 * lists. It also parses that output into saves, blocks, numbers and ordered line matches. Tests
 * index looks from the end, so the number and order of "look" commands in a script decide which
 * block each index means.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;
using System.Text.RegularExpressions;
using Xunit;

// Shared by the toss and last-boss tests: saves made by the game's own save code, and reading of printed lines.
public static class TossPlay
{
	/// <summary>
	/// The two launches differ mainly in the frame gap between the two center taps: 1 frame here
	/// and 19 in MaxLaunch. MaxLaunch also waits 600 frames before and after the start tap.
	/// </summary>
	public static readonly string[] WeakLaunch = { "frames 400", "tap startBtn", "frames 300", "tap 360 240", "frames 1", "tap 360 240" };
	public static readonly string[] MaxLaunch = { "frames 600", "tap startBtn", "frames 600", "tap 360 240", "frames 19", "tap 360 240" };

	// Every contraption owned at its top stats, the fifth in use, skills at 7, every stage visited, every chest taken.
	public static string StrongSave(Action<MetaTossProgress> change)
	{
		// change runs last, after every default below, so a caller can undo any of them, such as
		// marking a stage unvisited again.
		return SavedProgress.Write(p =>
		{
			for (int i = 0; i < p.metaWorkShop.metaContraptions.length; i++)
			{
				MetaContraptionProgress c = p.metaWorkShop.metaContraptions[i];
				c.isOwned = true;
				foreach (MetaContraptionStatsProgress s in new[] { c.metaStatsPower, c.metaStatsSmash, c.metaStatsPrecision })
					s.lvl.value = s.lvl.GetXpNeeded(s.lvl.numLevels);
			}
			// Index 4 is the fifth contraption, so this needs at least five in the workshop.
			p.metaWorkShop.metaContraptionUsed = p.metaWorkShop.metaContraptions[4];
			// The flying chest test subtracts these 210 starting gold from the saved total.
			p.metaWorkShop.gold.value = 210;
			p.metaHero.level.value = 100;
			for (int i = 0; i < p.metaHero.metaHeroSkills.metaSkills.length; i++) p.metaHero.metaHeroSkills.metaSkills[i].lvl = 7;
			MetaTossProgress toss = p.metaTossGame;
			toss.bestDistance = 3506;
			toss.everDidAPowerSmash = true;
			toss.everDidADash = true;
			foreach (MetaTossStageProgress stage in new[] { toss.metaStage1, toss.metaStage2, toss.metaStage3 })
			{
				stage.hasVisited = true;
				stage.metaChest1.gotChest = true;
				stage.metaChest2.gotChest = true;
			}
			change(toss);
		});
	}

	// "R2" = touch the right half then 120 frames, "L1" = touch the left part then 60 frames.
	public static IEnumerable<string> Touches(string path)
	{
		// A letter with no digit yields only a tap. A digit of 0 yields "frames 0", and any
		// character other than R, L or a following digit is skipped.
		foreach (Match m in Regex.Matches(path, "([RL])([0-9]?)"))
		{
			yield return m.Groups[1].Value == "R" ? "tap 600 240" : "tap 100 240";
			if (m.Groups[2].Value != "") yield return "frames " + int.Parse(m.Groups[2].Value) * 60;
		}
	}

	public static string[] Repeat(int times, params string[] commands)
	{
		// The whole command list is repeated as a block, so Repeat(2, "a", "b") gives a, b, a, b.
		// A times of 0 gives an empty array.
		return Enumerable.Repeat(commands, times).SelectMany(c => c).ToArray();
	}

	public static JsonElement[] Saves(string output)
	{
		// Multiline makes ^ and $ match per line, so each "log: Save : " line gives one element,
		// in print order. A payload that is not valid JSON makes Parse throw.
		return Regex.Matches(output, "^log: Save : (.*)$", RegexOptions.Multiline)
			.Select(m => JsonDocument.Parse(m.Groups[1].Value).RootElement).ToArray();
	}

	public static int Int(JsonElement save, params string[] path)
	{
		// The keys are walked from the root, and a missing key throws. The number is read as a
		// double and cast, which truncates, so 12.9 gives 12.
		return (int)path.Aggregate(save, (e, key) => e.GetProperty(key)).GetDouble();
	}

	public static bool Bool(JsonElement save, params string[] path)
	{
		// This uses the same key walk as Int and throws if the final value is not a JSON boolean.
		return path.Aggregate(save, (e, key) => e.GetProperty(key)).GetBoolean();
	}

	// Each `look` prints one block: its tappable lines, then its text lines.
	public static List<string[]> Looks(string output)
	{
		List<string[]> looks = new List<string[]>();
		List<string> block = new List<string>();
		// The empty line appended at the end is not shown, so it flushes the last open block.
		foreach (string line in output.Split('\n').Append(""))
		{
			bool tappable = line.StartsWith("tappable: "), shown = tappable || line.StartsWith("text: ");
			// A block closes on any line that is neither tappable nor text, or on a tappable line
			// that follows a text line. That second case splits two looks printed back to back:
			// "tappable: a", "text: 1", "tappable: b" gives [a, 1] then a new block starting with
			// b.
			if (block.Count > 0 && (!shown || tappable && block.Last().StartsWith("text: ")))
			{
				looks.Add(block.ToArray());
				block.Clear();
			}
			if (shown) block.Add(line);
		}
		return looks;
	}

	public static int[] Numbers(string[] look)
	{
		// Only lines whose text is all digits count. Substring(6) drops "text: ", and the results
		// keep their order in the block, which the tests rely on by index.
		return look.Where(l => Regex.IsMatch(l, "^text: [0-9]+$")).Select(l => int.Parse(l.Substring(6))).ToArray();
	}

	public static int Count(string output, string line)
	{
		// Escaping makes the line literal, and the anchors require a whole-line match, so "text:
		// 5" does not count inside "text: 50".
		return Regex.Matches(output, "^" + Regex.Escape(line) + "$", RegexOptions.Multiline).Count;
	}

	public static void InOrder(string output, params string[] lines)
	{
		int at = 0;
		foreach (string line in lines)
		{
			// A line may be followed by a space and more text. The search resumes after the
			// previous match, so each line must appear later than the one before it.
			Match m = new Regex("^" + Regex.Escape(line) + "( .*)?$", RegexOptions.Multiline).Match(output, at);
			Assert.True(m.Success, "missing, in order: " + line);
			at = m.Index + m.Length;
		}
	}
}

public class TossTests
{
	[Fact]
	public void LaunchFixesAngleThenPowerAndFiresTheFlightCountsDistanceSmashesAndCash()
	{
		string save = SavedProgress.Write(p => p.DEBUGDummyValues());
		string output = StartRun.Run(save, new[] { "frames 400", "tap startBtn", "frames 300", "look", "tap 360 240", "frames 19", "tap 360 240", "frames 60", "look" }
			.Concat(TossPlay.Repeat(5, "frames 190", "tap 100 240")).Concat(new[] { "frames 400", "look" }).ToArray());
		TossPlay.InOrder(output, "sound: play SFX_UI_SELECT_ANGLE_2", "sound: play SFX_CANON_4_LOAD_2", "sound: play SFX_CANON_4_FIRE");
		List<string[]> looks = TossPlay.Looks(output);
		// These are the last three looks: before the launch, 60 frames into flight, and after the
		// final 400 frames.
		string[] launch = looks[looks.Count - 3], flying = looks[looks.Count - 2], late = looks[looks.Count - 1];
		Assert.Contains("tappable: pauseBtn", launch);
		Assert.Equal(new[] { 145200, 0, 0 }, TossPlay.Numbers(launch));
		Assert.True(TossPlay.Numbers(flying)[1] > 0);
		Assert.True(TossPlay.Numbers(late)[1] > TossPlay.Numbers(flying)[1]);
		// The first number starts at 145200 before the launch and must grow by the late look.
		Assert.True(TossPlay.Numbers(late)[0] > 145200);
		string flight = output.Substring(output.IndexOf("sound: play SFX_CANON_4_FIRE"));
		// Only the part from the fire sound on is searched. Across the five left-half taps,
		// exactly three of these two sounds must play in total.
		Assert.Equal(3, TossPlay.Count(flight, "sound: play SFX_HERO_CHARGE_UP_END") + TossPlay.Count(flight, "sound: play SFX_ERROR"));
		Assert.Contains("sound: play SFX_ENTER_CANON", flight);
		Assert.Contains("sound: play SFX_ENEMY_DIE_3", flight);
		Assert.DoesNotContain("error:", output);
	}

	[Fact]
	public void EndOfRunShowsAndSavesDistanceGoldAndXpThenAgainStartsANewRun()
	{
		string output = StartRun.Run(StartRun.NewSave(), TossPlay.WeakLaunch.Concat(new[] { "frames 500", "look", "frames 400", "look", "tap again", "frames 150", "look", "tap 360 240", "frames 5" }).ToArray());
		JsonElement saved = Assert.Single(TossPlay.Saves(output));
		int distance = TossPlay.Int(saved, "metaTossGame", "bestDistance"), gold = TossPlay.Int(saved, "metaWorkShop", "gold"), xp = TossPlay.Int(saved, "metaHero", "level");
		Assert.True(distance > 0 && gold > 0 && xp > 0);
		List<string[]> looks = TossPlay.Looks(output);
		// The first of the last three looks, taken 500 frames after the weak launch, must already
		// show the saved best distance as its second number.
		Assert.Equal(distance, TossPlay.Numbers(looks[looks.Count - 3])[1]);
		string[] end = looks[looks.Count - 2], again = looks[looks.Count - 1];
		foreach (string button in new[] { "again", "crossRoadBtn", "workshopBtn", "lairBtn" }) Assert.Contains("tappable: " + button, end);
		Assert.Contains("text: " + distance, end);
		// The end panel prints the gold value on two separate lines.
		Assert.Equal(2, TossPlay.Count(string.Join("\n", end), "text: " + gold));
		Assert.Contains("text: " + xp, end);
		Assert.Contains("sound: play SFX_UI_BONUS_BEEP_2", output);
		Assert.Contains("tappable: pauseBtn", again);
		Assert.DoesNotContain("tappable: again", again);
		// After "again", the new run's first number is the gold that was just saved.
		Assert.Equal(gold, TossPlay.Numbers(again)[0]);
		// The slice starts at the last pauseBtn line, so the angle sound must come from the tap
		// made in the new run.
		Assert.Contains("sound: play SFX_UI_SELECT_ANGLE_2", output.Substring(output.LastIndexOf("tappable: pauseBtn")));
		Assert.DoesNotContain("error:", output);
	}

	[Fact]
	public void EndOfRunButtonsLeadToTheCrossroadTheWorkshopAndTheLair()
	{
		// Each pair gives an end-of-run button and a tappable that must appear on the screen it
		// leads to. Every pair starts a fresh run.
		foreach ((string button, string there) in new[] { ("crossRoadBtn", "minigameBtn"), ("workshopBtn", "upgradeStatsBtn"), ("lairBtn", "skill0") })
		{
			string output = StartRun.Run(StartRun.NewSave(), TossPlay.WeakLaunch.Concat(new[] { "frames 900", "tap " + button, "frames 200", "look" }).ToArray());
			string[] screen = TossPlay.Looks(output).Last();
			Assert.Contains("tappable: " + there, screen);
			Assert.DoesNotContain("tappable: again", screen);
			Assert.DoesNotContain("error:", output);
		}
	}

	[Fact]
	public void PauseStopsTheRunResumeGoesOnAndHomeQuitsToTheCrossroad()
	{
		string output = StartRun.Run(StartRun.NewSave(), new[] { "frames 400", "tap startBtn", "frames 300", "tap 360 240", "frames 19", "tap 360 240", "frames 60",
			"tap pauseBtn", "frames 40", "look", "frames 40", "look", "tap resumeBtn", "frames 40", "look",
			"tap pauseBtn", "frames 40", "tap homeBtn", "frames 30", "look", "tap yesBtn", "frames 100", "look" });
		List<string[]> looks = TossPlay.Looks(output);
		// The looks, in order, are: paused at 40 frames, paused at 80 frames, resumed, the quit
		// prompt and the crossroad. The two paused looks must show the same second number.
		int paused = TossPlay.Numbers(looks[looks.Count - 5])[1];
		Assert.Equal(paused, TossPlay.Numbers(looks[looks.Count - 4])[1]);
		Assert.True(TossPlay.Numbers(looks[looks.Count - 3])[1] > paused);
		Assert.Contains("text: Quit To Main Menu?", looks[looks.Count - 2]);
		string[] crossroad = looks[looks.Count - 1];
		Assert.Contains("tappable: minigameBtn", crossroad);
		Assert.Contains("tappable: startBtn", crossroad);
		Assert.DoesNotContain("tappable: pauseBtn", crossroad);
		Assert.DoesNotContain("error:", output);
	}

	[Fact]
	public void BoatCinematicPlaysAtStageTwoOnTheFirstVisitOnly()
	{
		// Only stages two and three are set back to unvisited, so the first run reaches stage two
		// for the first time.
		string save = TossPlay.StrongSave(t => { t.metaStage2.hasVisited = false; t.metaStage3.hasVisited = false; });
		string output = StartRun.Run(save, TossPlay.MaxLaunch.Concat(new[] { "frames 7200", "tap again", "frames 280", "tap 360 240", "frames 19", "tap 360 240", "frames 2000", "look" }).ToArray());
		// Everything before the first save line belongs to the first run.
		string first = output.Substring(0, output.IndexOf("log: Save"));
		TossPlay.InOrder(first, "sound: play SFX_BOSS1_SPECIAL", "sound: play SFX_VOICE_ACTING_END_8_JUSTLIKEINTHEBIBLE",
			"sound: play SFX_VOICE_ACTING_END_9_LOL", "sound: play SFX_PICKUP_BREAK", "sound: play SFX_BIG_EXPLOSION", "sound: play SFX_CANON_3_FIRE");
		Assert.Equal(1, TossPlay.Count(first, "sound: play SFX_BOSS1_SPECIAL"));
		JsonElement saved = TossPlay.Saves(output)[0];
		Assert.True(TossPlay.Bool(saved, "metaTossGame", "metaStage2", "hasVisited"));
		Assert.True(TossPlay.Int(saved, "metaTossGame", "bestDistance") > ModelStageEnum.STAGE_2.distance);
		string later = output.Substring(output.IndexOf("log: Save"));
		// The second run's last look must show a second number past the stage two distance plus
		// 50000.
		Assert.True(TossPlay.Numbers(TossPlay.Looks(later).Last())[1] > ModelStageEnum.STAGE_2.distance + 50000);
		Assert.DoesNotContain("sound: play SFX_BOSS1_SPECIAL", later);
		Assert.DoesNotContain("error:", output);
	}

	[Fact]
	public void FlyingChestFoughtWithDashesPaysItsGoldIntoTheSaveAndTheLevelUpPanelShowsItsStars()
	{
		// Only the first chest of stage one is left untaken. The 100 right-half taps come 20
		// frames apart.
		string save = TossPlay.StrongSave(t => t.metaStage1.metaChest1.gotChest = false);
		string output = StartRun.Run(save, TossPlay.MaxLaunch.Concat(TossPlay.Repeat(100, "tap 600 240", "frames 20")).Concat(new[] { "frames 6000", "look", "frames 1000", "look" }).ToArray());
		TossPlay.InOrder(output, "sound: play MUSIC_FLYING_CHEST_WAIT", "sound: play MUSIC_FLYING_CHEST", "sound: play SFX_REWARD_2", "sound: play SFX_CROWD", "log: Save");
		JsonElement saved = Assert.Single(TossPlay.Saves(output));
		Assert.True(TossPlay.Bool(saved, "metaTossGame", "metaStage1", "metaChest1", "gotChest"));
		int gold = TossPlay.Int(saved, "metaWorkShop", "gold");
		// For example, a saved total of 1000 with a chest worth 300 gives 1000 - 210 - 300 = 490
		// gold earned in the run.
		int runGold = gold - 210 - ModelStageChestEnum.CHEST_0.gold;
		Assert.True(runGold > 0);
		List<string[]> looks = TossPlay.Looks(output);
		// The look taken 6000 frames after the taps must contain the text 5.
		Assert.Contains("text: 5", looks[looks.Count - 2]);
		string[] end = looks.Last();
		Assert.Contains("text: " + runGold, end);
		Assert.Contains("text: " + gold, end);
		Assert.DoesNotContain("error:", output);
	}
}
