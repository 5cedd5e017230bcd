/*
 * Drives the hint screen through the game's own UI and checks which hint text, unlock flag and
 * banner each action produces. Every test starts with OpenHints, which continues a saved game
 * holding the first hint-1 entries of steps plus any extra flags, then opens the hint screen. Hint
 * reads the expected text from the scene's HintSetting, so assertions compare against the game's
 * data rather than copies of it. Video unlocks are stored as flags keyed by hint number, such as
 * HintSecondOpen_1 and AnswerOpen_8, and some tests preset these flags instead of watching a
 * video.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The hint screen: the hint for the progress, the video-locked second hint and answer, banners.</summary>
public class HintTests : GameTest
{
    /// <summary>The flag that ends each hint's step, in story order: hint n shows while the first n-1 are set.</summary>
    static readonly string[] steps = { "FenceQuestClear", "StatueQuestClear", "UseItemFigure", "VisitRoom5", "UseItemRoomKey",
        "GetItemDriver", "GetItemVoiceMachine", "UseItemJerky", "VisitRoom9", "OperationBoardQuestClear", "BookShelfQuestClear",
        "OnClickVenusHead", "StandRightQuestClear", "PotteryQuestClear", "GetItemWrench", "UseItemCharcoal" };

    /// <summary>The hint screen, reached from the game with the progress of that hint number.</summary>
    static void OpenHints(int hint, params string[] flags)
    {
        // Take(hint - 1) supplies the cleared steps. For hint 3 it passes FenceQuestClear and
        // StatueQuestClear. For hint 17 it passes all sixteen, because Take stops at the end of
        // the array. Any extra flags are appended after the steps.
        ContinueGame(steps.Take(hint - 1).Concat(flags).ToArray());
        Tap("ButtonHint");
        // The wait gives the switch to HintScene time to finish before the first assertion runs.
        Wait(0.5f);
    }

    /// <summary>
    /// Works only while an object named HintSetting is loaded, which is the case on the hint
    /// screen.
    /// </summary>
    static HintSettingBase Hint(int hint) { return GameObject.Find("HintSetting").GetComponent<HintSetting>().GetHintData(hint); }

    /// <summary>Accepts the video offer; the video plays to its end unless the network is off.</summary>
    static void WatchVideoFor(string button)
    {
        // ButtonShow is the accept button on the video popup that the tapped button opened.
        Tap(button, "ButtonShow");
        Wait(0.5f);
    }

    [Fact]
    public void HintMenuShowsOnlyTheRectangleBanner()
    {
        OpenHints(1);
        Assert.Equal("HintScene", EngineHost.SceneName);
        Assert.True(AdController.rectangleBannerView.IsShown);
        Assert.False(AdController.bannerView.IsShown);
        Assert.False(IMobileSdkAdsUnityPlugin.AnyInlineVisible);
    }

    [Fact]
    public void FirstHintIsFreeAndShownWithTheBottomBanner()
    {
        OpenHints(1);
        Tap("ButtonHintFirst");
        Assert.Equal(Hint(1).hintFirst, TextOf("TextFirst"));
        Assert.True(AdController.bannerView.IsShown);
        Assert.False(AdController.rectangleBannerView.IsShown);
        Assert.Contains("[analytics] HintFirst HintFirst=1", output.ToString());
    }

    [Fact]
    public void FirstHintFollowsTheSavedProgress()
    {
        OpenHints(2);
        Tap("ButtonHintFirst");
        Assert.Equal(Hint(2).hintFirst, TextOf("TextFirst"));
    }

    [Fact]
    public void ClearedGameShowsTheLastHint()
    {
        // 17 is one past the sixteen steps, so every step flag is set, GameClear is added, and the
        // last hint is expected.
        OpenHints(17, "GameClear");
        Tap("ButtonHintFirst");
        Assert.Equal(Hint(17).hintFirst, TextOf("TextFirst"));
    }

    [Fact]
    public void MenuButtonReturnsFromAHintPageToTheMenu()
    {
        OpenHints(1);
        Tap("ButtonHintFirst", "ButtonMenu");
        Assert.True(OnScreen("HintMenu"));
        Assert.False(OnScreen("HintFirst"));
        Assert.True(AdController.rectangleBannerView.IsShown);
    }

    [Fact]
    public void LockedSecondHintOffersAVideo()
    {
        OpenHints(1);
        Tap("ButtonHintSecond");
        Assert.True(OnScreen("Popup_ShowMovie(Clone)"));
        Assert.Equal("動画を視聴して\nヒントを見ますか？", TextOf("Text"));
        Assert.False(OnScreen("HintSecond"));
    }

    [Fact]
    public void WatchedVideoUnlocksTheSecondHintOfThisNumber()
    {
        OpenHints(1);
        WatchVideoFor("ButtonHintSecond");
        Assert.Contains("[ad] rewarded video finished", output.ToString());
        Assert.True(Flag("HintSecondOpen_1"));
        Assert.Equal("HintMenuKeyAfter", SpriteOf("KeyHint"));
        Tap("ButtonHintSecond");
        Assert.Equal(Hint(1).hintSecond, TextOf("TextSecond"));
        Assert.True(AdController.bannerView.IsShown);
    }

    [Fact]
    public void SecondHintUnlockedForAnotherNumberStaysLocked()
    {
        // The unlock is preset for hint 1 while progress is at hint 2. The lock that remains shows
        // that unlocks apply only to the hint number they were bought for.
        OpenHints(2, "HintSecondOpen_1");
        Assert.Equal("HintMenuKeyBefore", SpriteOf("KeyHint"));
        Tap("ButtonHintSecond");
        Assert.True(OnScreen("Popup_ShowMovie(Clone)"));
        Assert.False(OnScreen("HintSecond"));
    }

    [Fact]
    public void WatchedVideoUnlocksOnlyTheAnswer()
    {
        OpenHints(1);
        WatchVideoFor("ButtonAnswer");
        Assert.True(Flag("AnswerOpen_1"));
        Assert.False(Flag("HintSecondOpen_1"));
        Tap("ButtonAnswer");
        Assert.Equal(Hint(1).answer, TextOf("TextAnswer"));
        Assert.False(OnScreen("ImageAnswer8"));
        Assert.False(OnScreen("ImageAnswer14"));
    }

    [Fact]
    public void AnswersOfHints8And14ShowTheirImage()
    {
        OpenHints(8, "AnswerOpen_8", "AnswerOpen_14");
        Tap("ButtonAnswer");
        Assert.True(OnScreen("ImageAnswer8"));
        Assert.False(OnScreen("ImageAnswer14"));
        Tap("ButtonBack");
        // Skip(7).Take(6) saves steps 8 to 13, from UseItemJerky to OnClickVenusHead. Together
        // with the seven steps already set, thirteen are done, so hint 14 becomes current.
        // AnswerOpen_14 was preset, so that answer is already open.
        Saved(steps.Skip(7).Take(6).ToArray());
        Tap("ButtonHint", "ButtonAnswer");
        Assert.True(OnScreen("ImageAnswer14"));
        Assert.False(OnScreen("ImageAnswer8"));
    }

    [Fact]
    public void OfflineTheVideoFailsAndSaysSoWithoutUnlocking()
    {
        OpenHints(1);
        // The network is switched off before the offer is accepted, so the video fails instead of
        // finishing.
        Play("offline");
        WatchVideoFor("ButtonHintSecond");
        Assert.True(OnScreen("Popup_NoMovie(Clone)"));
        Assert.Equal("ただいま見れる動画はありません\n時間をおいてから\n再度お試しください", TextOf("Text"));
        Assert.False(Flag("HintSecondOpen_1"));
    }

    [Fact]
    public void ClosingTheVideoOfferUnlocksNothing()
    {
        OpenHints(1);
        Tap("ButtonHintSecond", "ButtonBatsu");
        Assert.False(OnScreen("Popup_ShowMovie(Clone)"));
        // No rewarded-video line in the output shows that closing the offer never started a video.
        Assert.DoesNotContain("rewarded video", output.ToString());
        Assert.False(Flag("HintSecondOpen_1"));
    }

    [Fact]
    public void TutorialButtonOpensTheTutorial()
    {
        OpenHints(1);
        Tap("ButtonTutorial");
        Assert.True(OnScreen("Popup_Tutorial1(Clone)"));
    }

    [Fact]
    public void BackReturnsToTheGame()
    {
        OpenHints(1);
        Tap("ButtonBack");
        Assert.Equal("GameScene", EngineHost.SceneName);
        Assert.False(AdController.rectangleBannerView.IsShown);
    }
}
