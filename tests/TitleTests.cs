/*
 * Checks the title screen's buttons on fresh or dummy saves through the player process, mostly by
 * searching or counting the printed lines after a marker.
 */
using System.Text.RegularExpressions;
using Xunit;

public class TitleTests
{
	static string After(string output, string marker)
	{
		// Uses the last occurrence of the marker, so the result is the newest part of the output.
		return output.Substring(output.LastIndexOf(marker) + marker.Length);
	}

	[Fact]
	public void StartKicksTheMonsterAndOpensTheTossLaunch()
	{
		string output = StartRun.Run(StartRun.NewSave(), "frames 400", "key UpArrow", "tap startBtn", "frames 300", "look");
		Assert.Contains("log: MS_Interfaces_Title/ Unloaded", output);
		// The screen after the title scene unloads must have a pause button and no start button.
		string screen = After(output, "Unloaded");
		Assert.Contains("tappable: pauseBtn", screen);
		Assert.DoesNotContain("tappable: startBtn", screen);
		Assert.DoesNotContain("error:", output);
	}

	[Fact]
	public void CreditsOpenAndCloseThenTheTitleAnswersAgain()
	{
		string output = StartRun.Run(StartRun.NewSave(), "frames 400", "look", "tap creditsBtn", "frames 60", "look",
			"tap closeBtn", "frames 60", "look", "tap startBtn", "frames 300");
		// Cuts the output at each SFX_ROLLOVER line: credits must add one closeBtn to the first
		// look's count, and closing must bring the count back.
		string[] looks = Regex.Split(output, "sound: play SFX_ROLLOVER\n");
		Assert.Equal(TossPlay.Count(looks[0], "tappable: closeBtn") + 1, TossPlay.Count(looks[1], "tappable: closeBtn"));
		Assert.Equal(TossPlay.Count(looks[0], "tappable: closeBtn"), TossPlay.Count(looks[2], "tappable: closeBtn"));
		Assert.Contains("log: MS_Interfaces_Title/ Unloaded", output);
		Assert.DoesNotContain("error:", output);
	}

	[Fact]
	public void EraseProgressAsksFirstAndYesClearsTheSave()
	{
		string save = SavedProgress.Write(p => p.DEBUGDummyValues());
		// The no run logs no Save. The yes run saves zero gold. A third start plays the intro
		// again.
		string no = StartRun.Run(save, "frames 400", "tap eraseAllBtnIos", "frames 60", "look", "tap noBtn", "frames 60");
		Assert.Contains("text: Are you sure you want to delete all your progress?", no);
		Assert.DoesNotContain("log: Save", no);
		string yes = StartRun.Run(save, "frames 400", "tap eraseAllBtnIos", "frames 60", "tap yesBtn", "frames 60");
		Assert.Contains("\"gold\":0", yes);
		Assert.Contains("sound: play SFX_DELETE", yes);
		Assert.Contains("movie: Intro.mp4", StartRun.Run(save, "frames 400"));
	}

	[Fact]
	public void MoreGamesOpensTheStoreLink()
	{
		Assert.Contains("url: market://search?q=pub:ZenmerexGames", StartRun.Run(StartRun.NewSave(), "frames 400", "tap moreGamesBtn", "frames 5"));
	}

	[Fact]
	public void OptionsMuteAndUnmuteTheMusicAndTheSounds()
	{
		string output = StartRun.Run(StartRun.NewSave(), "frames 400", "tap options", "frames 30", "tap musicBtn", "frames 5",
			"tap soundBtn", "frames 5", "look", "tap musicBtn", "frames 5", "tap soundBtn", "frames 5", "look");
		// muted ends at the last startBtn line, inside the second look, so it holds the muted
		// state and the first look's two off buttons.
		string muted = output.Substring(0, output.LastIndexOf("tappable: startBtn"));
		Assert.Contains("sound: silent MUSIC_UI_LOOP", After(muted, "SFX_TRANSITION_WOOSH_02"));
		Assert.Equal(2, TossPlay.Count(muted, "tappable: offBtn"));
		// After unmuting, the music must be audible and no off button may follow the second look's
		// startBtn line.
		string unmuted = After(output, "sound: silent MUSIC_UI_LOOP");
		Assert.Contains("sound: audible MUSIC_UI_LOOP", unmuted);
		Assert.Equal(0, TossPlay.Count(After(unmuted, "tappable: startBtn"), "tappable: offBtn"));
	}
}
