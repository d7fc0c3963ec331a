using Xunit;

public class SaveTests
{
	[Fact]
	public void SavedProgressIsLoadedAtTheNextStart()
	{
		string save = SavedProgress.Write(p => p.DEBUGDummyValues());
		string output = StartRun.Run(save, "frames 400", "look");
		Assert.DoesNotContain("movie: Intro.mp4", output);
		Assert.Contains("tappable: startBtn", output);
	}
}
