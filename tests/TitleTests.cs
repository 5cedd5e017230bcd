/*
 * Drives the title scene through the shared GameTest host and checks its effects in two places:
 * the logged output, where opened addresses, ads, sounds and analytics events appear as tagged
 * lines, and the scene objects found by OnScreen and TextOf. Play-count tests either restart the
 * host on the same saved preferences or overwrite PlayCount before the logo's two seconds run out.
 * Tests that check for something's absence clear the log first, so only later output is judged.
 */
using System;
using UnityEngine;
using Xunit;

/// <summary>The title screen: the logo's end, its buttons, the continue and review popups.</summary>
public class TitleTests : GameTest
{
    /// <summary>
    /// The exact log line the review button must produce; the banner test depends on this address
    /// being longer than its own.
    /// </summary>
    const string StoreUrl = "[url] https://play.google.com/store/apps/details?id=jp.Pelvobex.EscapeHelpTheCatStrangeMuseum";

    /// <summary>The app closed and opened again on the same saved data.</summary>
    static void Restart()
    {
        // Restarting on the preferences file keeps the saved count, sound setting and flags; the
        // half-second wait lets the new title scene finish starting.
        Host.Start(PlayerPrefs.FilePath);
        Wait(0.5f);
    }

    /// <summary>
    /// Unity appends "(Clone)" to an instantiated prefab's name, so this matches a spawned popup.
    /// </summary>
    static bool ReviewShown { get { return OnScreen("Popup_Review(Clone)"); } }

    /// <summary>The logo ends on a play whose count is a multiple of three.</summary>
    static void ThirdPlayLogoEnds()
    {
        // Set before the wait so the count is read as 3 when the logo ends, without needing two
        // restarts.
        PlayerPrefs.SetInt("PlayCount", 3);
        Wait(2f);
    }

    [Fact]
    public void FirstPlayShowsTheCompanyAdWhenTheLogoEnds()
    {
        // Checked before the wait, to show that the ad only follows the logo's end.
        Assert.DoesNotContain("company full-screen ad", output.ToString());
        Wait(2f);
        Assert.Contains("[ad] company full-screen ad shown", output.ToString());
        Assert.False(ReviewShown);
    }

    [Fact]
    public void EveryThirdPlayAsksForAReviewInsteadOfTheAd()
    {
        // The first start counts as play 1, so two restarts bring the count to 3.
        Restart();
        Restart();
        Assert.Equal(3, PlayerPrefs.GetInt("PlayCount"));
        Wait(2f);
        Assert.True(ReviewShown);
        // The message is compared exactly, line breaks included.
        Assert.Equal("今後も楽しいアプリを\n提供していく為、\nアプリの評価をお願いします", TextOf("Text"));
        Assert.DoesNotContain("company full-screen ad", output.ToString());
    }

    [Fact]
    public void ReviewButtonOpensTheStorePageAndClosesThePopup()
    {
        ThirdPlayLogoEnds();
        Tap("ButtonReview");
        Assert.Contains(StoreUrl, output.ToString());
        Assert.False(ReviewShown);
    }

    [Fact]
    public void LaterClosesTheReviewPopupAndAsksAgainNextTime()
    {
        ThirdPlayLogoEnds();
        Tap("ButtonLater");
        Assert.False(ReviewShown);
        // Deferring must not open any address.
        Assert.DoesNotContain("[url]", output.ToString());
        // Returning to a third play and seeing the popup again shows that "later" was not saved as
        // a refusal.
        Restart();
        ThirdPlayLogoEnds();
        Assert.True(ReviewShown);
    }

    [Fact]
    public void NotShowStopsTheReviewPopupWithoutAnAdInItsPlace()
    {
        ThirdPlayLogoEnds();
        Tap("ButtonNotShow");
        Assert.False(ReviewShown);
        Restart();
        // Cleared so the ad check below covers only the sixth play.
        output.GetStringBuilder().Clear();
        // 6 is the next multiple of three, when the popup would otherwise be due again.
        PlayerPrefs.SetInt("PlayCount", 6);
        Wait(2f);
        Assert.False(ReviewShown);
        Assert.DoesNotContain("company full-screen ad", output.ToString());
    }

    [Fact]
    public void StartOpensTheOpeningComicForANewPlayer()
    {
        Tap("ButtonStart");
        Assert.Equal("MangaScene", EngineHost.SceneName);
        Assert.True(OnScreen("Opening"));
        Assert.Contains("[sound] BGM plays manga", output.ToString());
        // The comic must start with no inline ad left visible.
        Assert.False(IMobileSdkAdsUnityPlugin.AnyInlineVisible);
    }

    [Fact]
    public void StartWithASavedGameAsksBeforeErasingIt()
    {
        Saved("GameStart");
        Tap("ButtonStart");
        Assert.Equal("TitleScene", EngineHost.SceneName);
        Assert.True(OnScreen("Popup_Continue(Clone)"));
        Assert.Equal("途中までの保存データがあります。\n最初から始める場合保存データは\n削除されます。\nよろしいですか？", TextOf("Text"));
    }

    [Fact]
    public void ContinuePopupYesErasesTheSavedGameAndOpensTheComic()
    {
        Saved("GameStart", "FenceQuestClear");
        // Both buttons are tapped in order, so the second one answers the continue popup.
        Tap("ButtonStart", "ButtonYes");
        Assert.Equal("MangaScene", EngineHost.SceneName);
        Assert.False(Flag("GameStart"));
        Assert.False(Flag("FenceQuestClear"));
    }

    [Fact]
    public void ContinuePopupNoClosesItAndKeepsTheSavedGame()
    {
        Saved("GameStart", "FenceQuestClear");
        Tap("ButtonStart", "ButtonNo");
        Assert.False(OnScreen("Popup_Continue(Clone)"));
        Assert.Equal("TitleScene", EngineHost.SceneName);
        Assert.True(Flag("FenceQuestClear"));
    }

    [Fact]
    public void ContinueResumesASavedGame()
    {
        ContinueGame("FenceQuestClear");
        Assert.Equal("GameScene", EngineHost.SceneName);
        Assert.True(Flag("FenceQuestClear"));
    }

    [Fact]
    public void ContinueWithoutASavedGameOpensTheComic()
    {
        Tap("ButtonContinue");
        Assert.Equal("MangaScene", EngineHost.SceneName);
        Assert.True(OnScreen("Opening"));
    }

    [Fact]
    public void OtherAppsOpensTheDeveloperPageAndIsCounted()
    {
        Tap("ButtonOtherApp");
        Assert.Contains("[url] https://play.google.com/store/apps/developer?id=Pelvobex", output.ToString());
        Assert.Contains("[analytics] OnClickOtherApp", output.ToString());
    }

    [Fact]
    public void BannerOpensTheFirstGamesStorePage()
    {
        Tap("Banner");
        // The newline makes the match stop at this address, so the longer review address, which
        // begins the same way, cannot satisfy it.
        Assert.Contains("[url] https://play.google.com/store/apps/details?id=jp.Pelvobex.EscapeHelpTheCat" + Environment.NewLine, output.ToString());
    }

    [Fact]
    public void PrivacyPolicyOpensThePolicyPage()
    {
        Tap("ButtonPrivacyPolicy");
        Assert.Contains("[url] http://developer-site.example/privacy.html", output.ToString());
    }

    [Fact]
    public void SoundSwitchTurnsSoundOffAndSilencesTheButtons()
    {
        Tap("SoundSwitch");
        Assert.True(OnScreen("SoundOFF"));
        Assert.False(OnScreen("SoundON"));
        // Cleared so any sound from the next tap would be the only one logged.
        output.GetStringBuilder().Clear();
        Tap("ButtonOtherApp");
        Assert.DoesNotContain("[sound]", output.ToString());
    }

    [Fact]
    public void SoundOffIsRememberedAfterARestart()
    {
        Tap("SoundSwitch");
        // Cleared before restarting, so the title music check sees only the new start.
        output.GetStringBuilder().Clear();
        Restart();
        Assert.True(OnScreen("SoundOFF"));
        Assert.DoesNotContain("BGM plays Title", output.ToString());
    }

    [Fact]
    public void SoundSwitchTwiceTurnsSoundBackOn()
    {
        Tap("SoundSwitch", "SoundSwitch");
        Assert.True(OnScreen("SoundON"));
        Assert.False(OnScreen("SoundOFF"));
        output.GetStringBuilder().Clear();
        Tap("ButtonOtherApp");
        // With sound back on, the same button logs its sound effect again.
        Assert.Contains("[sound] SE plays pyoko", output.ToString());
    }
}
