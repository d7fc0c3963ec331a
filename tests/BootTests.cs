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
}
