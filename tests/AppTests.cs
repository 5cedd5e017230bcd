/*
 * Checks app start, pause and resume bookkeeping, the title button's press feedback and, in
 * EnglishDeviceTests, the English texts, overseas sprites and overseas lookup tables, by driving
 * the GameTest base's helpers and reading console output, saved values and what is on screen.
 * EnglishDeviceTests hands "en-US" to the GameTest constructor; AppTests uses its default. Touch
 * fires one pointer phase by itself, so a press and a release can be checked apart from the click
 * that a full tap adds.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.EventSystems;
using Xunit;

/// <summary>App start, pause and resume, and the title buttons' press feedback.</summary>
public class AppTests : GameTest
{
    /// <summary>A finger going down on the object (press) or lifting (release), without a tap.</summary>
    static void Touch(string name, EventTriggerType type)
    {
        // Only entries of the given phase run, with no PointerClick, no button Click and no frames
        // afterwards; a missing object or EventTrigger ends in a NullReferenceException.
        foreach (EventTrigger.Entry entry in EngineHost.FindTopmost(name).GetComponent<EventTrigger>().triggers.ToArray())
            if (entry.eventID == type) entry.callback.Invoke(new PointerEventData());
    }

    [Fact]
    public void AppStartPreparesPushAdsAndTheTitle()
    {
        // Nothing is tapped, so these asserts see only what startup left behind: every banner
        // hidden, an inline ad showing and PlayCount counted once.
        Assert.Contains("[push] push notifications initialised", output.ToString());
        Assert.Contains("[sound] BGM plays Title", output.ToString());
        Assert.False(AdController.bannerView.IsShown);
        Assert.False(AdController.topBannerView.IsShown);
        Assert.False(AdController.rectangleBannerView.IsShown);
        Assert.True(IMobileSdkAdsUnityPlugin.AnyInlineVisible);
        Assert.Equal(1, PlayerPrefs.GetInt("PlayCount"));
    }

    [Fact]
    public void PauseIsSavedAndEachResumeCounted()
    {
        Play("pause");
        Assert.True(Flag("pause"));
        // A pause on its own leaves PausedCount at 0; the count grows on each resume, so two later
        // resumes give 2.
        Assert.Equal(0, UserData.GetInt("PausedCount"));
        Play("resume\npause\nresume");
        Assert.Equal(2, UserData.GetInt("PausedCount"));
    }

    [Fact]
    public void ResumeFromTwitterClearsItsFlagAndIsNotCounted()
    {
        // With Twetter saved, the first resume only clears that flag (count 0); the next ordinary
        // pause and resume counts 1.
        Saved("Twetter");
        Play("pause\nresume");
        Assert.False(Flag("Twetter"));
        Assert.Equal(0, UserData.GetInt("PausedCount"));
        Play("pause\nresume");
        Assert.Equal(1, UserData.GetInt("PausedCount"));
    }

    [Fact]
    public void TitleButtonShrinksWhilePressedAndGrowsBackOnRelease()
    {
        Touch("ButtonStart", EventTriggerType.PointerDown);
        // The waits let the scale settle: 90 while held, 100 after release, and the scene is still
        // TitleScene because no click was sent.
        Wait(0.3f);
        Assert.Contains("[sound] SE plays pyoko", output.ToString());
        Assert.Equal(90f, EngineHost.FindTopmost("ButtonStart").transform.localScale.x);
        Touch("ButtonStart", EventTriggerType.PointerUp);
        Wait(0.3f);
        Assert.Equal(100f, EngineHost.FindTopmost("ButtonStart").transform.localScale.x);
        Assert.Equal("TitleScene", EngineHost.SceneName);
    }
}

/// <summary>A device set to English: the popups, the game and the hint screen.</summary>
public class EnglishDeviceTests : GameTest
{
    public EnglishDeviceTests() : base("en-US") { }

    [Fact]
    public void ContinuePopupIsInEnglish()
    {
        // The saved GameStart flag makes ButtonStart bring up the erase-confirmation popup.
        Saved("GameStart");
        Tap("ButtonStart");
        Assert.Equal("May I erase the data in the middle of the game?", TextOf("Text"));
    }

    [Fact]
    public void ReviewPopupIsInEnglishWithOverseasImages()
    {
        // PlayCount is set to 3 before two seconds of frames, after which the review popup is
        // expected with its overseas sprites.
        PlayerPrefs.SetInt("PlayCount", 3);
        Wait(2f);
        Assert.Equal("Please give me a rating", TextOf("Text"));
        Assert.Equal("ReviewImage", SpriteOf("Image"));
        Assert.Equal("ButtonEvaluation", SpriteOf("ButtonReview"));
        Assert.Equal("ButtonLater", SpriteOf("ButtonLater"));
        Assert.Equal("ButtonNotShow", SpriteOf("ButtonNotShow"));
    }

    [Fact]
    public void SynopsisIsInEnglishWithTheOverseasImage()
    {
        Tap("ButtonStart", "ButtonSynopsis");
        Assert.StartsWith("A white cat that was misunderstood by the pirates", TextOf("Text"));
        Assert.Equal("PreviousImage", SpriteOf("Image"));
    }

    [Fact]
    public void TheGameAndItsHintsPlayInEnglish()
    {
        UserData.nowRoomNumber = 7;
        ContinueGame();
        Tap("Canvas", "Charcoal");
        Assert.Equal("Got the Charcoal.", TextOf("TapText"));
        Assert.Equal("Charcoal", TextOf("ItemName"));
        Tap("ButtonBatsu", "ButtonHint");
        Wait(0.5f);
        Tap("ButtonHintFirst");
        Assert.Equal("Open the shutter.", TextOf("TextFirst"));
    }

    [Fact]
    public void VideoPopupsAreInEnglish()
    {
        ContinueGame();
        Tap("ButtonHint");
        Wait(0.5f);
        Tap("ButtonHintSecond");
        Assert.Equal("Read the video and read the tips", TextOf("Text"));
        // Going offline only after the first popup makes the same video flow end in the try-later
        // text.
        Play("offline");
        Tap("ButtonShow");
        Wait(0.5f);
        Assert.Equal("Please see again later", TextOf("Text"));
    }

    static IEnumerable<int> HintIDs(string table)
    {
        // A wrong table name gives a null field and a NullReferenceException; the keys come back
        // sorted so two tables compare in order.
        var field = typeof(HintSetting).GetField(table, BindingFlags.NonPublic | BindingFlags.Static);
        return ((Dictionary<int, HintSettingBase>)field.GetValue(null)).Keys.OrderBy(id => id);
    }

    /// <summary>A key missing from an overseas table throws on an English device.</summary>
    [Fact]
    public void EachOverseasTableHasTheKeysOfItsJapaneseTable()
    {
        // Assert.Equal compares the sorted key sequences element by element, so one missing or
        // extra key on either side fails the test.
        Assert.Equal(HintIDs("hintSetting"), HintIDs("hintSetting_Overseas"));
        ItemSetting items = new ItemSetting();
        Assert.Equal(items.itemSetting.Keys.OrderBy(id => id), items.itemSetting_Overseas.Keys.OrderBy(id => id));
        TapTextSetting texts = new TapTextSetting();
        Assert.Equal(texts.tapTextSetting.Keys.OrderBy(id => id), texts.tapTextSetting_Overseas.Keys.OrderBy(id => id));
    }
}
