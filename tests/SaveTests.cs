/*
 * Checks what the player process saves and what the next start loads. Most tests run the player
 * twice on one save folder, reading the Save logs of the first run through TossPlay and the looks
 * of the second. The last test boots the game inside this test process instead. It therefore holds
 * SavedProgress.gate and restores the output and the working folder afterwards.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.Json;
using Xunit;

public class SaveTests
{
	[Fact]
	public void SavedProgressIsLoadedAtTheNextStart()
	{
		string save = SavedProgress.Write(p => p.DEBUGDummyValues());
		string output = Route.FromCrossroad(save, "look");
		string[] crossroad = Looks.Parts(output)[0];
		// A save that already holds progress skips the intro movie.
		Assert.DoesNotContain("movie: Intro.mp4", output);
		Assert.Contains("tappable: workshopBtn", crossroad);
		Assert.Contains("text: 145200", crossroad);
		Assert.Contains("text: 27", crossroad);
		Assert.DoesNotContain("error:", output);
	}

	[Fact]
	public void TheEndOfAFirstRunIsSavedAndTheNextStartSkipsTheIntro()
	{
		string save = StartRun.NewSave();
		string first = StartRun.Run(save, new[] { "frames 250" }.Concat(Route.toEndOfRun).ToArray());
		Assert.Contains("movie: Intro.mp4", first);
		// The last Save log is the progress as the run left it.
		JsonElement saved = TossPlay.Saves(first).Last();
		int gold = TossPlay.Int(saved, "metaWorkShop", "gold");
		int xp = saved.GetProperty("metaHero").GetProperty("level").GetInt32();
		Assert.True(gold > 0);
		Assert.True(saved.GetProperty("metaTossGame").GetProperty("bestDistance").GetInt32() > 0);
		string next = Route.FromCrossroad(save, "look");
		string[] crossroad = Looks.Parts(next)[0];
		Assert.DoesNotContain("movie: Intro.mp4", next);
		Assert.Contains("tappable: workshopBtn", crossroad);
		Assert.Contains("text: " + gold, crossroad);
		// The crossroad shows the saved xp as a text that starts with the xp and a slash.
		Assert.Contains(crossroad, l => l.StartsWith("text: " + xp + "/"));
		Assert.DoesNotContain("error:", first + next);
	}

	[Fact]
	public void WorkshopChangesAreSavedOnlyAtTheNextSavePoint()
	{
		string save = SavedProgress.Write(p => p.DEBUGDummyValues());
		// Three prevs from the contraption in use at index 3 reach the first contraption, whose
		// stat is upgraded before leaving.
		string[] upgradeFirst = { "tap workshopBtn", "frames 150", "tap prev", "frames 20", "tap prev", "frames 20", "tap prev", "frames 20",
			"tap upgradeStatsBtn", "frames 60", "tap exitBtn", "frames 150" };
		string unsaved = Route.FromCrossroad(save, upgradeFirst.Concat(new[] { "look" }).ToArray());
		Assert.Contains("sound: play SFX_UPGRADE_SIMPLE", unsaved);
		Assert.Contains("text: 135200", Looks.Parts(unsaved)[0]);
		// Leaving right after the workshop shows 135200 but logs no Save.
		Assert.DoesNotContain("log: Save", unsaved);
		// The second start looks first, and the crossroad is back at 145200, so the first start's
		// upgrade was not kept. It then repeats the upgrade and plays a toss run to its end
		// screen.
		string saved = Route.FromCrossroad(save, new[] { "look" }.Concat(upgradeFirst)
			.Concat(new[] { "tap startBtn", "frames 200", "tap 600 300", "frames 2", "tap 600 300", "frames 2400", "look" }).ToArray());
		List<string[]> parts = Looks.Parts(saved);
		Assert.Contains("text: 145200", parts[0]);
		Assert.DoesNotContain("text: 135200", parts[0]);
		JsonElement progress = TossPlay.Saves(saved).Last();
		JsonElement first = progress.GetProperty("metaWorkShop").GetProperty("0");
		Assert.Contains(new[] { "metaStatsPower", "metaStatsSmash", "metaStatsPrecision" }, s => first.GetProperty(s).GetProperty("lvl").GetInt32() > 0);
		// The end screen shows the saved gold minus the 135200 the run started with.
		Assert.Contains("text: " + (TossPlay.Int(progress, "metaWorkShop", "gold") - 135200), parts[1]);
		Assert.Contains("tappable: crossRoadBtn", parts[1]);
		Assert.DoesNotContain("error:", unsaved + saved);
	}

	[Fact]
	public void MuteFlagsAreSavedWhenProgressIsErasedAndLoadedByTheNextStart()
	{
		string save = StartRun.NewSave();
		// Muting both sounds and erasing progress must log exactly one Save.
		string erased = StartRun.Run(save, "frames 400", "tap options", "frames 30", "tap musicBtn", "frames 5", "tap soundBtn", "frames 5",
			"tap eraseAllBtnIos", "frames 60", "tap yesBtn", "frames 60");
		Assert.Single(erased.Split('\n'), l => l.StartsWith("log: Save"));
		JsonElement jukebox = TossPlay.Saves(erased).Last().GetProperty("jukebox");
		Assert.True(jukebox.GetProperty("MUSIC_MUTED").GetBoolean());
		Assert.True(jukebox.GetProperty("SFX_MUTED").GetBoolean());
		// The next start plays the title music without it becoming audible, and both buttons show
		// off.
		string next = StartRun.Run(save, "frames 400", "look");
		Assert.Contains("sound: play MUSIC_UI_LOOP", next);
		Assert.DoesNotContain("sound: audible MUSIC_UI_LOOP", next);
		Assert.Equal(2, Looks.Parts(next)[0].Count(l => l == "tappable: offBtn"));
		Assert.DoesNotContain("error:", erased + next);
	}

	[Fact]
	public void ASaveThatIsNotJsonStopsTheStartBeforeTheTitle()
	{
		string save = SavedProgress.Write(p => p.DEBUGDummyValues());
		string file = Directory.GetFiles(save, "*.json").Single(f => File.ReadAllText(f).Contains("metaWorkShop"));
		string text = File.ReadAllText(file);
		// Keeping only the first half of the progress file leaves text that is not valid JSON.
		File.WriteAllText(file, text.Substring(0, text.Length / 2));
		string output = StartRun.Run(save, "frames 400", "look");
		Assert.Contains("log: Load : " + text.Substring(0, text.Length / 2), output);
		Assert.Single(output.Split('\n'), l => l.StartsWith("error: ") && l.Contains("NullReferenceException") && l.Contains("at MetaGameProgress.decode"));
		Assert.DoesNotContain("tappable: startBtn", output);
		Assert.DoesNotContain("movie: Intro.mp4", output);
	}

	[Fact]
	public void TheRewardedOfferAddsItsGoldSavesAndOpensTheWorkshop()
	{
		// Running the game in this process shares statics with SavedProgress.Write, and the gate
		// keeps the two apart.
		lock (SavedProgress.gate)
		{
			string cwd = Directory.GetCurrentDirectory();
			StringWriter output = new StringWriter();
			try
			{
				// Uses the same working folder StartRun gives the player: the test assembly's Root
				// metadata.
				Directory.SetCurrentDirectory(typeof(SaveTests).Assembly.GetCustomAttributes<AssemblyMetadataAttribute>().First(a => a.Key == "Root").Value);
				UnityEngine.PlayerLoop.Output = output;
				Boot.Begin(StartRun.NewSave());
				foreach (string line in new[] { "frames 250" }.Concat(Route.toEndOfRun).Concat(new[] { "look" }))
					Boot.Run(line);
				string ended = output.ToString();
				Assert.Contains("tappable: crossRoadBtn", Looks.Parts(ended)[0]);
				int gold = TossPlay.Int(TossPlay.Saves(ended).Last(), "metaWorkShop", "gold");
				// Adding goworkshop must save 250000 more gold and open the workshop within 150
				// frames.
				new UnityEngine.GameObject("offer").AddComponent(typeof(goworkshop));
				Boot.Run("frames 150");
				Boot.Run("look");
				string offered = output.ToString().Substring(ended.Length);
				Assert.Equal(gold + 250000, TossPlay.Int(TossPlay.Saves(offered).Last(), "metaWorkShop", "gold"));
				string[] workshop = Looks.Parts(offered)[0];
				Assert.Contains("tappable: upgradeStatsBtn", workshop);
				Assert.Contains("tappable: exitBtn", workshop);
				Assert.DoesNotContain("tappable: crossRoadBtn", workshop);
				Assert.Contains("text: " + (gold + 250000), workshop);
				Assert.DoesNotContain("error:", output.ToString());
			}
			finally
			{
				// Restored even on failure, so later tests get the default output and folder.
				UnityEngine.PlayerLoop.Output = null;
				Directory.SetCurrentDirectory(cwd);
			}
		}
	}
}
