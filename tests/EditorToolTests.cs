/*
 * Checks that the text EldemexStreamWriter writes to a fresh temporary save folder is what
 * ReadSharedObject later returns.
 */
using System.IO;
using UnityEngine;
using Xunit;

public class EditorToolTests
{
	[Fact]
	public void WriteSharedObjectMakesTheSaveGameThatReadSharedObjectReadsBack()
	{
		EldemexStreamWriter writer = (EldemexStreamWriter)new GameObject("editor").AddComponent(typeof(EldemexStreamWriter));
		EldemexStreamWriter.filePath = StartRun.NewSave() + Path.DirectorySeparatorChar;
		writer.SetSharedObject("{\"metaHero\":{\"level\":7}}");
		Assert.False(writer.DoesSaveGameExist());
		writer.WriteSharedObject();
		Assert.True(writer.DoesSaveGameExist());
		// Emptying the value in memory means the read can only pass by loading the file.
		writer.SetSharedObject(string.Empty);
		Assert.Equal("{\"metaHero\":{\"level\":7}}", writer.ReadSharedObject());
		File.Open(EldemexStreamWriter.filePath + EldemexStreamWriter.fileName, FileMode.Open, FileAccess.ReadWrite, FileShare.None).Close();
	}
}
