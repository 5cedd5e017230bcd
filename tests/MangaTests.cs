/*
 * Walks the comic scene with its Next, Return and Synopsis buttons, and checks the strip's
 * position and which scene follows.
 */
using UnityEngine;
using Xunit;

/// <summary>The opening and ending comics and the synopsis popup.</summary>
public class MangaTests : GameTest
{
    /// <summary>
    /// Each page is 1000 units wide, so after n pages the strip's x is -1000 times n.
    /// </summary>
    static float StripX(string strip) { return EngineHost.FindTopmost(strip).transform.localPosition.x; }

    /// <summary>Taps Next and lets the strip's half-second slide finish.</summary>
    static void Next(int times = 1)
    {
        for (int i = 0; i < times; i++)
        {
            Tap("ButtonNext");
            Wait(0.5f);
        }
    }

    [Fact]
    public void NextSlidesTheOpeningOnePageLeft()
    {
        Tap("ButtonStart");
        Assert.Equal(0f, StripX("Opening"));
        Next();
        Assert.Equal(-1000f, StripX("Opening"));
    }

    [Fact]
    public void ReturnAppearsAfterTheFirstPageAndGoesBack()
    {
        Tap("ButtonStart");
        Assert.False(OnScreen("ButtonReturn"));
        Next();
        Assert.True(OnScreen("ButtonReturn"));
        Tap("ButtonReturn");
        Wait(0.5f);
        Assert.Equal(0f, StripX("Opening"));
        Assert.False(OnScreen("ButtonReturn"));
    }

    [Fact]
    public void NextAfterTheSixthPageEntersTheGame()
    {
        Tap("ButtonStart");
        Next(6);
        Assert.Equal("MangaScene", EngineHost.SceneName);
        // After six pages the strip is at -6000 and the scene is still MangaScene; the seventh
        // Next enters the game.
        Assert.Equal(-6000f, StripX("Opening"));
        Next();
        Assert.Equal("GameScene", EngineHost.SceneName);
    }

    [Fact]
    public void SynopsisShowsTheStoryAndClosesWithBatsu()
    {
        Tap("ButtonStart", "ButtonSynopsis");
        Assert.True(OnScreen("Popup_Synopsis(Clone)"));
        Assert.StartsWith("海賊たちに勘違いをされ捕まってしまった白ねこ。", TextOf("Text"));
        Tap("ButtonBatsu");
        Assert.False(OnScreen("Popup_Synopsis(Clone)"));
        Assert.True(OnScreen("ButtonNext"));
    }

    [Fact]
    public void ClearedGameShowsTheEndingAndItsFourthNextReachesTheClearScene()
    {
        // A saved GameClear makes ButtonStart show the ending. It has four pages: three Nexts
        // reach -3000, and the fourth loads ClearScene.
        Saved("GameClear");
        Tap("ButtonStart");
        Assert.True(OnScreen("Ending"));
        Assert.False(OnScreen("Opening"));
        Next(3);
        Assert.Equal(-3000f, StripX("Ending"));
        Next();
        Assert.Equal("ClearScene", EngineHost.SceneName);
        // Owari does not play on arrival at ClearScene; it plays within the next two seconds.
        Assert.DoesNotContain("Owari", output.ToString());
        Wait(2f);
        Assert.Contains("[sound] SE plays Owari", output.ToString());
    }
}
