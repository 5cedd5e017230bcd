using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using Xunit;

/// <summary>App start, pause and resume, and the title buttons' press feedback.</summary>
public class AppTests : GameTest
{
    /// <summary>A finger going down on the object (press) or lifting (release), without a tap.</summary>
    static void Touch(string name, EventTriggerType type)
    {
        foreach (EventTrigger.Entry entry in EngineHost.FindTopmost(name).GetComponent<EventTrigger>().triggers.ToArray())
            if (entry.eventID == type) entry.callback.Invoke(new PointerEventData());
    }

    [Fact]
    public void AppStartPreparesPushAdsAndTheTitle()
    {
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
        Assert.Equal(0, UserData.GetInt("PausedCount"));
        Play("resume\npause\nresume");
        Assert.Equal(2, UserData.GetInt("PausedCount"));
    }

    [Fact]
    public void ResumeFromTwitterClearsItsFlagAndIsNotCounted()
    {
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
        Wait(0.3f);
        Assert.Contains("[sound] SE plays pyoko", output.ToString());
        Assert.Equal(90f, EngineHost.FindTopmost("ButtonStart").transform.localScale.x);
        Touch("ButtonStart", EventTriggerType.PointerUp);
        Wait(0.3f);
        Assert.Equal(100f, EngineHost.FindTopmost("ButtonStart").transform.localScale.x);
        Assert.Equal("TitleScene", EngineHost.SceneName);
    }
}

/// <summary>A device set to English: the popups reachable from the title and the hint screen.</summary>
public class EnglishDeviceTests : GameTest
{
    public EnglishDeviceTests() : base("en-US") { }

    /// <summary>
    /// Opens a popup prefab as the hint screen does. On an English device the hint screen itself
    /// cannot open (its overseas hint table is empty), so its popups are opened here directly.
    /// </summary>
    static void OpenPopup(string name)
    {
        GameObject popup = (GameObject)Object.Instantiate(Resources.Load("Prefabs/Popup/Popup_" + name));
        popup.transform.SetParent(GameObject.Find("Popup").transform, false);
        Wait(0.2f);
    }

    [Fact]
    public void ContinuePopupIsInEnglish()
    {
        Saved("GameStart");
        Tap("ButtonStart");
        Assert.Equal("May I erase the data in the middle of the game?", TextOf("Text"));
    }

    [Fact]
    public void ReviewPopupIsInEnglishWithOverseasImages()
    {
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
    public void VideoPopupsAreInEnglish()
    {
        OpenPopup("ShowMovie");
        Assert.Equal("Read the video and read the tips", TextOf("Text"));
        Tap("ButtonBatsu");
        OpenPopup("NoMovie");
        Assert.Equal("Please see again later", TextOf("Text"));
    }
}
