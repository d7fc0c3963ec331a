/*
 * These tests reach the last boss with a long recorded touch script on a strong save, then either
 * lose or beat it. They check the order of the sounds and logs, the single saved progress parsed
 * as JSON, and the closing screens. Each script is the maximum launch, 120 frames, the recorded
 * touches to the boss, and then the steps of the test itself.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;
using Xunit;

public class BossTests
{
	// A played toss run on TossPlay.StrongSave that passes 2,650,000 in stage 3 and ends in the last boss scene.
	const string ToTheBoss = "R3L2L2R3R3L2R3R3L2R3L2L2R3R3L2R3L2R3R3R3R3R3R3L2R3L2L2L2R3L2R3L2L2R3L2R3L2R3R3R3L2L2R3R3L2R3R3L2R3L2L2R3R3R3R3R3R3L2R3L2L2L2L2R3";

	static string[] ReachTheBoss(params string[] then)
	{
		return TossPlay.MaxLaunch.Concat(new[] { "frames 120" }).Concat(TossPlay.Touches(ToTheBoss)).Concat(then).ToArray();
	}

	[Fact]
	public void LastBossIsReachedInPlayAndLosingEndsOnTheEndScreenWithTheRunsResult()
	{
		string save = TossPlay.StrongSave(t => { });
		string output = StartRun.Run(save, ReachTheBoss(TossPlay.Touches("3R2R1R2R3R2R2R2R2R1R3L1R1R1R1R5R1R2R1L1R1R1R").Concat(new[] { "frames 1000", "look" }).ToArray()));
		TossPlay.InOrder(output, "sound: play MUSIC_INGAME_BOSS_INTRO", "sound: play SFX_VOICE_ACTING_END_1_SCARED", "sound: play SFX_VOICE_ACTING_END_3_OUCH",
			"sound: play SFX_VOICE_ACTING_END_5_HE_WONT_STOP", "sound: play MUSIC_INGAME_BOSS", "sound: play SFX_VOICE_ACTING_END_7_YEAH", "sound: play SFX_BOOM_DEEP",
			"sound: play SFX_VOICE_ACTING_END_9_LOL", "log: Save");
		// Assert.Single requires that the whole run saved exactly once, and it returns that saved
		// JSON.
		JsonElement saved = Assert.Single(TossPlay.Saves(output));
		int distance = TossPlay.Int(saved, "metaTossGame", "bestDistance");
		Assert.True(distance >= ModelStageEnum.STAGE_LAST_BOSS.distance);
		Assert.False(TossPlay.Bool(saved, "metaTossGame", "hasCompleteBossFight"));
		int gold = TossPlay.Int(saved, "metaWorkShop", "gold");
		// 210 is treated as the gold held before the run. The end screen must show both the earned
		// part and the new total, so a saved 500 would need both "text: 290" and "text: 500".
		Assert.True(gold > 210);
		string[] end = TossPlay.Looks(output).Last();
		Assert.Contains("tappable: again", end);
		Assert.Contains("text: " + distance, end);
		Assert.Contains("text: " + (gold - 210), end);
		Assert.Contains("text: " + gold, end);
		Assert.DoesNotContain("error:", output);
	}

	[Fact]
	public void LastBossBeatenWithDashesPlaysTheEndingsAndOkReturnsToTheTitle()
	{
		string save = TossPlay.StrongSave(t => { });
		// 160 dash taps 12 frames apart cover 1920 frames, about 32 s at 60 frames a second. After
		// that, 2700 frames let the ending play up to the skip button.
		string output = StartRun.Run(save, ReachTheBoss(new[] { "frames 120" }.Concat(TossPlay.Repeat(160, "tap 600 240", "frames 12"))
			.Concat(new[] { "frames 2700", "look", "tap skipBtn", "frames 30", "look", "tap okBtn", "frames 300", "look" }).ToArray()));
		TossPlay.InOrder(output, "sound: play MUSIC_INGAME_BOSS", "log: Save", "sound: play SFX_HERO_CHARGE_UP_END", "sound: play SFX_BIG_EXPLOSION", "sound: play MUSIC_ENDING");
		JsonElement saved = Assert.Single(TossPlay.Saves(output));
		Assert.True(TossPlay.Bool(saved, "metaTossGame", "hasCompleteBossFight"));
		List<string[]> looks = TossPlay.Looks(output);
		// Counting back from the end picks the script's last three looks, whatever looks come
		// earlier. These are the skip screen, the completion message after skipping, and the title
		// after OK.
		Assert.Contains("tappable: skipBtn", looks[looks.Count - 3]);
		Assert.Contains("text: You've completed the game!  Try to get all the upgrades and beat your highscore!", looks[looks.Count - 2]);
		Assert.DoesNotContain("tappable: skipBtn", looks[looks.Count - 2]);
		Assert.Contains("tappable: startBtn", looks[looks.Count - 1]);
		Assert.DoesNotContain("error:", output);
	}
}
