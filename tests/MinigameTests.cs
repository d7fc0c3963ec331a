using Xunit;

public class MinigameTests
{
	[Fact]
	public void Scratch()
	{
		string save = SavedProgress.Write(p => p.DEBUGDummyValues());
		System.IO.File.WriteAllText("/tmp/mini_savedir.txt", save);
	}
}
