/*
 * A fresh save shows the logo movie and the preloader's 0% within 25 frames. By frame 400 the
 * intro movie has played, the menu music is on and the title buttons are up, with no mobile
 * button.
 */
using Xunit;

public class BootTests
{
	[Fact]
	public void SceneZeroPlaysTheLogoMovieThenLoadsThePreloader()
	{
		string output = StartRun.Run(StartRun.NewSave(), "frames 25", "look");
		Assert.Contains("movie: EldemexIntro.mp4", output);
		Assert.Contains("text: 0%", output);
	}

	[Fact]
	public void AFirstStartPlaysTheIntroAndShowsTheTitleButtons()
	{
		string output = StartRun.Run(StartRun.NewSave(), "frames 400", "look");
		Assert.Contains("movie: Intro.mp4", output);
		Assert.Contains("sound: play MUSIC_UI_LOOP", output);
		foreach (string name in new[] { "startBtn", "creditsBtn", "eraseAllBtnIos", "moreGamesBtn", "options" })
			Assert.Contains("tappable: " + name + "\n", output);
		Assert.DoesNotContain("tappable: mobileBtn", output);
		Assert.DoesNotContain("error:", output);
	}
}
