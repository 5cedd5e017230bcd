/*
 * Plays the scripted walkthrough file, then checks it reaches the clear scene with GameClear set,
 * the ending logged and no "nothing named" message.
 */
using System.IO;
using UnityEngine;
using Xunit;

public class WalkthroughTests : GameTest
{
    [Fact]
    public void TheWholeGamePlaysFromTheTitleToTheClearScene()
    {
        Play(File.ReadAllText(Path.Combine(Directory.GetCurrentDirectory(), "walkthrough.txt")));
        Wait(2f);
        Assert.Equal("ClearScene", EngineHost.SceneName);
        Assert.True(Flag("GameClear"));
        Assert.Contains("Owari", output.ToString());
        Assert.DoesNotContain("nothing named", output.ToString());
    }
}
