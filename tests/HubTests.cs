/*
 * Drives the hub screens end to end: each test starts the player process on a save, usually the
 * dummy progress reached through Route.FromCrossroad, feeds it taps and frame waits, and checks
 * the printed lines. Looks.Parts cuts the output so that parts[i] holds what happened since the
 * previous look and then what look i showed. Sound and log assertions are therefore made against
 * the part that ends in the look after them.
 */
using System.Collections.Generic;
using System.Linq;
using Xunit;

public class HubTests
{
	[Fact]
	public void CrossroadFromPauseShowsHeroLevelGoldAndTheLevelsLockedMinigamesNeed()
	{
		string save = SavedProgress.Write(p =>
		{
			// Giving the hero exactly the xp that level 12 needs is why the crossroad must show
			// 12.
			p.metaHero.level.value = p.metaHero.level.GetXpNeeded(12);
			p.metaWorkShop.gold.value = 5000;
		});
		// Three looks: the launch screen during play, the quit dialog opened by pause then home,
		// and the crossroad after yes.
		string output = StartRun.Run(save, "frames 150", "tap startBtn", "frames 220", "look", "tap pauseBtn", "frames 30", "tap homeBtn", "frames 40", "look",
			"tap yesBtn", "frames 150", "look");
		List<string[]> parts = Looks.Parts(output);
		string[] crossroad = parts[2];
		Assert.Contains("tappable: pauseBtn", parts[0]);
		Assert.Contains("text: Quit To Main Menu?", parts[1]);
		Assert.Contains("tappable: yesBtn", parts[1]);
		foreach (string name in new[] { "startBtn", "workshopBtn", "lairBtn", "plusBtn", "minigameBtn", "options" })
			Assert.Contains("tappable: " + name, crossroad);
		Assert.Contains("text: 12", crossroad);
		Assert.Contains("text: 5000", crossroad);
		Assert.Contains("text: Floor is lava", crossroad);
		// Level labels are expected only above the hero's level 12, so 16, 22 and 25 appear while
		// 4 and 10 must not.
		foreach (string lvl in new[] { "LVL 16", "LVL 22", "LVL 25" })
			Assert.Contains("text: " + lvl, crossroad);
		Assert.DoesNotContain("text: LVL 4", crossroad);
		Assert.DoesNotContain("text: LVL 10", crossroad);
		Assert.DoesNotContain("error:", output);
	}

	[Fact]
	public void CrossroadStartBtnStartsATossRunWithTheContraptionInUse()
	{
		string output = Route.FromCrossroad(Route.Dummy(), "tap startBtn", "frames 200", "look", "tap 600 300", "frames 5", "look");
		List<string[]> parts = Looks.Parts(output);
		// The crossroad's destroy log lands in part 0 because it happens before the first look.
		Assert.Contains("log: UICrossroad.destroy", parts[0]);
		Assert.Contains("tappable: pauseBtn", parts[0]);
		Assert.DoesNotContain("tappable: workshopBtn", parts[0]);
		// Part 1 covers the tap at 600 300 and the five frames after it.
		Assert.Contains("sound: play SFX_CANON_4_LOAD_2", parts[1]);
		Assert.DoesNotContain("error:", output);
	}

	[Fact]
	public void CrossroadOptionsMainBtnGoesBackToTheTitle()
	{
		string output = Route.FromCrossroad(Route.Dummy(), "tap options", "frames 20", "tap mainBtn", "frames 150", "look");
		string[] title = Looks.Parts(output)[0];
		Assert.Contains("log: UICrossroad.destroy", title);
		foreach (string name in new[] { "startBtn", "creditsBtn", "eraseAllBtnIos", "moreGamesBtn" })
			Assert.Contains("tappable: " + name, title);
		Assert.DoesNotContain("tappable: workshopBtn", title);
		Assert.DoesNotContain("error:", output);
	}

	[Fact]
	public void EndScreenCrossRoadBtnOpensTheCrossroadWithTheNewGold()
	{
		// These are the taps of Route.toEndOfRun, followed by a look at the end screen and a look
		// at the crossroad it leads to.
		string output = StartRun.Run(Route.Dummy(), "frames 150", "tap startBtn", "frames 220", "tap 600 300", "frames 2", "tap 600 300",
			"frames 2400", "look", "tap crossRoadBtn", "frames 150", "look");
		List<string[]> parts = Looks.Parts(output);
		Assert.Contains("tappable: crossRoadBtn", parts[0]);
		// Single also requires exactly one Save log before the end screen.
		string saved = parts[0].Single(l => l.StartsWith("log: Save : "));
		// Takes the text after "gold": up to the next comma or brace; for a log holding
		// "gold":150300, this gives 150300.
		string gold = saved.Substring(saved.IndexOf("\"gold\":") + 7).Split(',', '}')[0];
		// The value must differ from the dummy save's 145200, so the run has changed the gold.
		Assert.NotEqual("145200", gold);
		Assert.Contains("tappable: workshopBtn", parts[1]);
		Assert.Contains("tappable: lairBtn", parts[1]);
		Assert.Contains("text: " + gold, parts[1]);
		Assert.Contains("text: 27", parts[1]);
		Assert.DoesNotContain("error:", output);
	}

	[Fact]
	public void WorkshopBrowsesUpgradesAStatUsesAContraptionAndExits()
	{
		// The workshop opens on the contraption in use. One next reaches the last one, which has
		// no next, so the one in use is second to last. Four prevs from the last reach the first,
		// which has no prev. That makes five contraptions, with the one in use at index 3 and the
		// third one at index 2.
		string output = Route.FromCrossroad(Route.Dummy(), "tap workshopBtn", "frames 150", "look",
			"tap next", "frames 20", "look",
			"tap prev", "frames 20", "tap prev", "frames 20", "look",
			"tap prev", "frames 20", "tap prev", "frames 20", "look",
			"tap upgradeStatsBtn", "frames 60", "look",
			"tap useBtn", "frames 30", "look",
			"tap exitBtn", "frames 150", "look");
		List<string[]> parts = Looks.Parts(output);
		string[] inUse = parts[0], last = parts[1], third = parts[2], first = parts[3], upgraded = parts[4], used = parts[5], back = parts[6];
		Assert.Contains("text: 145200", inUse);
		Assert.Contains("text: 260000", inUse);
		Assert.DoesNotContain("tappable: useBtn", inUse);
		Assert.DoesNotContain("tappable: upgradeBtn", inUse);
		Assert.Contains("text: 1000000", last);
		Assert.Contains("tappable: upgradeBtn", last);
		Assert.DoesNotContain("tappable: next", last);
		Assert.Contains("text: 350000", third);
		Assert.Contains("tappable: useBtn", first);
		Assert.Contains("text: 10000", first);
		Assert.DoesNotContain("tappable: prev", first);
		Assert.Contains("sound: play SFX_UPGRADE_SIMPLE", upgraded);
		// The stat upgrade costs the 10000 the first contraption showed: 145200 − 10000 = 135200,
		// and 15000 is shown afterwards.
		Assert.Contains("text: 135200", upgraded);
		Assert.Contains("text: 15000", upgraded);
		Assert.Contains("sound: play SFX_UI_REWARD_SMALL", used);
		Assert.DoesNotContain("tappable: useBtn", used);
		Assert.Contains("tappable: workshopBtn", back);
		// The crossroad keeps the reduced gold.
		Assert.Contains("text: 135200", back);
		Assert.DoesNotContain("error:", output);
	}

	[Fact]
	public void WorkshopBuysAContraptionAndSkipBtnEndsTheUpgradeSequence()
	{
		// Two prevs from the contraption in use at index 3 land on index 1, which upgradeBtn buys
		// for the 125000 it shows.
		string output = Route.FromCrossroad(Route.Dummy(), "tap workshopBtn", "frames 150", "tap prev", "frames 20", "tap prev", "frames 20", "look",
			"tap upgradeBtn", "frames 150", "look", "tap skipBtn", "frames 60", "look");
		List<string[]> parts = Looks.Parts(output);
		Assert.Contains("text: 125000", parts[0]);
		Assert.Contains("tappable: upgradeBtn", parts[0]);
		string[] playing = parts[1], skipped = parts[2];
		Assert.Contains("sound: play SFX_UI_BUY", playing);
		Assert.Contains("sound: play SFX_UPGRADE_ATTITUDE_2", playing);
		Assert.Contains("sound: play SFX_WORKSHOP_MEGA_UPGRADE", playing);
		Assert.Contains("tappable: skipBtn", playing);
		// options is hidden while the upgrade sequence plays and comes back once skipBtn ends it.
		Assert.DoesNotContain("tappable: options", playing);
		Assert.Contains("sound: play SFX_THUNDER", skipped);
		Assert.Contains("sound: play MUSIC_UI_LOOP", skipped);
		// 145200 − 125000 = 20200, the dummy gold after the purchase.
		Assert.Contains("text: 20200", skipped);
		Assert.DoesNotContain("tappable: skipBtn", skipped);
		Assert.DoesNotContain("tappable: upgradeBtn", skipped);
		Assert.Contains("tappable: options", skipped);
		Assert.DoesNotContain("error:", output);
	}

	[Fact]
	public void WorkshopWithTooLittleGoldAsksForMoreAndYesOpensThePurchaseScreen()
	{
		// On the contraption the workshop opens on, the dummy gold of 145200 is too little for
		// upgradeStatsBtn, so a prompt appears and no buy sound plays.
		string output = Route.FromCrossroad(Route.Dummy(), "tap workshopBtn", "frames 150", "tap upgradeStatsBtn", "frames 40", "look",
			"tap yesBtn", "frames 60", "look");
		List<string[]> parts = Looks.Parts(output);
		Assert.Contains("text: You don't have enough money, do you want more?", parts[0]);
		Assert.Contains("tappable: yesBtn", parts[0]);
		Assert.DoesNotContain("sound: play SFX_UI_BUY", parts[0]);
		foreach (string name in new[] { "pack1", "pack2", "pack3", "pack4", "closeBtn" })
			Assert.Contains("tappable: " + name, parts[1]);
		Assert.Contains("text: 250,000", parts[1]);
		Assert.Contains("text: 145200", parts[1]);
		Assert.DoesNotContain("error:", output);
	}

	[Fact]
	public void LairUpgradesTheSelectedSkillWhileStarsAllowAndResetGivesThemBack()
	{
		// At level 2 the lair shows a count of 5, which three upgrades bring to 0, so the fourth
		// tap is refused.
		string save = SavedProgress.Write(p => p.metaHero.level.value = p.metaHero.level.GetXpNeeded(2));
		string output = Route.FromCrossroad(save, "tap lairBtn", "frames 90", "look",
			"tap upgradeBtn", "frames 10", "tap upgradeBtn", "frames 10", "tap upgradeBtn", "frames 10", "look",
			"tap upgradeBtn", "frames 10", "look",
			"tap skill0", "frames 10", "look",
			"tap reset", "frames 10", "look",
			"tap exitBtn", "frames 150", "look");
		List<string[]> parts = Looks.Parts(output);
		string[] lair = parts[0], spent = parts[1], refused = parts[2], locked = parts[3], reset = parts[4], back = parts[5];
		foreach (string name in new[] { "skill0", "skill9", "upgradeBtn", "reset", "exitBtn" })
			Assert.Contains("tappable: " + name, lair);
		Assert.Contains("text: Batties", lair);
		Assert.Contains("text: Lvl 7", lair);
		Assert.Contains("text: 5", lair);
		Assert.Equal(3, spent.Count(l => l == "sound: play SFX_UI_BUY"));
		Assert.Contains("text: 0", spent);
		Assert.DoesNotContain("sound: play SFX_UI_BUY", refused);
		Assert.Contains("text: 0", refused);
		// Selecting skill0 shows a locked skill that has no upgradeBtn.
		Assert.Contains("text: VIP Top Secret", locked);
		Assert.Contains("text: AT LEVEL 7", locked);
		Assert.DoesNotContain("tappable: upgradeBtn", locked);
		// reset plays the delete sound and restores the count to 5.
		Assert.Contains("sound: play SFX_DELETE", reset);
		Assert.Contains("text: 5", reset);
		Assert.Contains("tappable: workshopBtn", back);
		Assert.DoesNotContain("tappable: skill0", back);
		Assert.DoesNotContain("error:", output);
	}

	[Fact]
	public void PurchaseScreenAnswersUnpaidLeavesTheGoldAndCloses()
	{
		// pack1 is answered unpaid in this run. The error text shows, the gold stays at 145200 and
		// no Save is logged. okBtn then dismisses the message and closeBtn leaves the screen.
		string output = Route.FromCrossroad(Route.Dummy(), "tap plusBtn", "frames 40", "look", "tap pack1", "frames 40", "look",
			"tap okBtn", "frames 60", "tap closeBtn", "frames 60", "look");
		List<string[]> parts = Looks.Parts(output);
		string[] screen = parts[0], unpaid = parts[1], closed = parts[2];
		Assert.Contains("tappable: pack1", screen);
		Assert.Contains("text: 1.99", screen);
		Assert.Contains("text: 9.99", screen);
		Assert.Contains("log: payment: ktk_pack1 unpaid", unpaid);
		Assert.Contains("text: Oops!  We couldn't complete your transaction, sorry!", unpaid);
		Assert.Contains("text: 145200", unpaid);
		Assert.DoesNotContain(unpaid, l => l.StartsWith("log: Save"));
		Assert.Contains("sound: play SFX_TRANSITION_WOOSH_02", closed);
		Assert.DoesNotContain("tappable: pack1", closed);
		Assert.Contains("tappable: workshopBtn", closed);
		Assert.Contains("text: 145200", closed);
		Assert.DoesNotContain("error:", output);
	}
}
