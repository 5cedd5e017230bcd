/*
 * Plays GameScene through taps and checks room links, tap texts, the item bag and the rules that a
 * tap acts once and a reopened close-up redraws from flags. RoomTest adds helpers on GameTest:
 * OpenRoom saves a room number before continuing, and Said and Arrows turn what is on screen into
 * values an assert can compare. Each test sets its saved items, flags and room first and only then
 * enters the game.
 */
using UnityEngine;
using Xunit;

/// <summary>Helpers for play inside GameScene.</summary>
public abstract class RoomTest : GameTest
{
    /// <summary>GameScene opened in that saved room, with the saved flags.</summary>
    protected static void OpenRoom(int room, params string[] flags)
    {
        UserData.nowRoomNumber = room;
        ContinueGame(flags);
    }

    protected static void TapTimes(string name, int times)
    {
        for (int i = 0; i < times; i++) Tap(name);
    }

    /// <summary>The tap text on screen, null when the text area is hidden.</summary>
    protected static string Said { get { return OnScreen("TapText") ? TextOf("TapText") : null; } }

    /// <summary>The arrows on screen: L left, R right, B back.</summary>
    protected static string Arrows
    {
        // Letters come in the fixed order L, R, B, so three arrows read "LRB" and none gives an
        // empty string.
        get { return (OnScreen("ArrowLeft") ? "L" : "") + (OnScreen("ArrowRight") ? "R" : "") + (OnScreen("ArrowBack") ? "B" : ""); }
    }

    /// <summary>
    /// An object with no SpriteRenderer makes GetComponent return null and this throw a
    /// NullReferenceException.
    /// </summary>
    protected static float Alpha(string name) { return EngineHost.FindTopmost(name).GetComponent<SpriteRenderer>().color.a; }
}

public class GameSceneTests : RoomTest
{
    // Game start and tutorial

    [Fact]
    public void ANewGameOpensRoom1WithTheTutorialUntilItIsTapped()
    {
        Tap("ButtonStart");
        // Seven ButtonNext taps lead from the title into GameScene; a new game shows Driver1 with
        // the tutorial, and only a tap on Tutorial1 sets TutorialFinish.
        TapTimes("ButtonNext", 7);
        Assert.Equal("GameScene", EngineHost.SceneName);
        Assert.True(OnScreen("Driver1") && OnScreen("Tutorial1"));
        Assert.True(Flag("GameStart"));
        Assert.False(Flag("TutorialFinish"));
        Tap("Tutorial1");
        Assert.False(OnScreen("Tutorial1"));
        Assert.True(Flag("TutorialFinish"));
    }

    [Fact]
    public void ContinuingOpensTheSavedRoomWithTheBottomBannerAndNoTutorial()
    {
        OpenRoom(6);
        Assert.True(OnScreen("GirlCat1"));
        Assert.False(OnScreen("Tutorial1"));
        // A continued game shows the bottom banner and hides the inline ad, the reverse of the
        // title's state.
        Assert.True(AdController.bannerView.IsShown);
        Assert.False(IMobileSdkAdsUnityPlugin.AnyInlineVisible);
    }

    // Arrows and doors

    [Fact]
    public void RoomsOneToThreeAreJoinedByLeftAndRightArrows()
    {
        ContinueGame();
        // Room 1 has only a right arrow, room 2 both, room 3 only a left one; two left taps lead
        // back to room 1's CupRight.
        Assert.Equal("R", Arrows);
        Tap("ArrowRight");
        Assert.Equal("LR", Arrows);
        Assert.True(OnScreen("Paul1"));
        Tap("ArrowRight");
        Assert.Equal("L", Arrows);
        Assert.True(OnScreen("FenceQuest"));
        Tap("ArrowLeft", "ArrowLeft");
        Assert.True(OnScreen("CupRight"));
    }

    [Fact]
    public void BackArrowsReturnThroughTheDoorsFromRooms9And7And5()
    {
        // Trace: back from room 9 reaches room 6 (L only), left reaches a room with all three
        // arrows, left and the Door reach one with only B, back reaches room 4, then right and
        // back reach room 2.
        OpenRoom(9, "UseItemRoomKey");
        Assert.Equal("LRB", Arrows);
        Tap("ArrowBack");
        Assert.Equal(6, UserData.nowRoomNumber);
        Assert.Equal("L", Arrows);
        Tap("ArrowLeft");
        Assert.Equal("LRB", Arrows);
        Tap("ArrowLeft", "Door");
        Assert.Equal("B", Arrows);
        Tap("ArrowBack");
        Assert.Equal(4, UserData.nowRoomNumber);
        Assert.Equal("R", Arrows);
        Tap("ArrowRight", "ArrowBack");
        Assert.Equal(2, UserData.nowRoomNumber);
        Assert.True(OnScreen("Paul1"));
    }

    [Fact]
    public void Rooms8And10LieLeftAndRightOfRoom9()
    {
        OpenRoom(9);
        Tap("ArrowLeft");
        Assert.Equal("R", Arrows);
        Assert.True(OnScreen("StatueVenus"));
        Tap("ArrowRight", "ArrowRight");
        Assert.Equal("L", Arrows);
        Assert.True(OnScreen("OperationBoard"));
        Tap("ArrowLeft");
        Assert.True(OnScreen("Moai"));
    }

    [Fact]
    public void Room2DoorIsDarkUntilThePosterSwitchThenLeadsToRoom5()
    {
        OpenRoom(2, "PosterQuestClear");
        // Before the switch the door only shows the dark text and the room stays 2; after
        // SwitchOFF is tapped the same room's Door2 leads to room 5.
        Tap("Door1");
        Assert.Equal("真っ暗で先が見えない", Said);
        Assert.Equal(2, UserData.nowRoomNumber);
        Tap("ArrowLeft", "Poster", "SwitchOFF");
        Assert.Equal("電気がついた", Said);
        Assert.True(Flag("OnClickSwitch"));
        Assert.True(OnScreen("SwitchON"));
        Tap("ButtonBatsu", "ArrowRight", "Door2");
        Assert.Equal(5, UserData.nowRoomNumber);
        Assert.True(OnScreen("Flower"));
    }

    // Tap texts

    [Fact]
    public void TappingTheTextAreaHidesATextWithoutContinuation()
    {
        ContinueGame();
        Tap("WhiteCat");
        Assert.Equal("す、すみませんが出口しらにゃいですか？", Said);
        Tap("TextArea");
        Assert.Null(Said);
    }

    // The bag and the item popups

    [Fact]
    public void AnItemGoesToTheFirstFreeSlotAndItsPopupShowsItsName()
    {
        // Slot 2 holds 0, so the Charcoal, item 7, lands there between 3 and 8, and both its bag
        // sprite and its get popup use the number 7.
        GiveItems(3, 0, 8);
        OpenRoom(7);
        Tap("Canvas", "Charcoal");
        Assert.Equal(new[] { 3, 7, 8 }, Bag);
        Assert.Equal("Item_7", SpriteOf("Item2"));
        Assert.Equal("木炭", TextOf("ItemName"));
        Assert.Equal("ItemGet_7", SpriteOf("Item"));
        Assert.Equal("木炭を手に入れた", Said);
        Assert.Contains("plays item_get", output.ToString());
        Assert.True(Flag("GetItemCharcoal"));
        Tap("ButtonBatsu");
        Assert.False(OnScreen("ItemName") || OnScreen("TextArea") || OnScreen("Charcoal"));
    }

    [Fact]
    public void TappingAnItemSelectsItAndTappingItAgainDeselectsIt()
    {
        GiveItems(3, 8);
        ContinueGame();
        // Item5 holds nothing, so tapping it leaves item 3 selected; a second tap on Item1 clears
        // the selection to 0.
        Tap("Item2");
        Assert.Equal(8, UserData.selectedItem);
        Assert.True(OnScreen("Select2"));
        Tap("Item1", "Item5");
        Assert.Equal(3, UserData.selectedItem);
        Assert.False(OnScreen("Select2"));
        Tap("Item1");
        Assert.Equal(0, UserData.selectedItem);
        Assert.False(OnScreen("Select1"));
    }

    [Fact]
    public void UsingAnItemEmptiesItsSlotAndDeselectsIt()
    {
        GiveItems(3, 2, 8);
        ContinueGame();
        Select(2);
        Tap("Statue");
        Assert.Equal(new[] { 3, 8 }, Bag);
        Assert.Null(SpriteOf("Item2"));
        Assert.Equal(0, UserData.selectedItem);
        Assert.False(OnScreen("Select2"));
    }

    [Fact]
    public void AKeptItemStaysInTheBagButIsDeselected()
    {
        GiveItems(8);
        OpenRoom(3);
        Tap("Board");
        Select(8);
        Tap("Screw");
        Assert.True(OnScreen("Board"));
        Assert.Equal(new[] { 8 }, Bag);
        Assert.Equal("Item_8", SpriteOf("Item1"));
        Assert.Equal(0, UserData.selectedItem);
    }

    [Fact]
    public void AFullBagRefusesTheItemWithTheItemMaxPopup()
    {
        // With eight items given the Charcoal is refused: the item-max popup shows instead of the
        // item name and 7 never enters the bag.
        GiveItems(1, 2, 3, 4, 5, 6, 8, 9);
        OpenRoom(7);
        Tap("Canvas", "Charcoal");
        Assert.Equal("アイテムがいっぱいで\n入手できません", TextOf("Text"));
        Assert.DoesNotContain(7, Bag);
        Assert.False(OnScreen("ItemName"));
        Tap("ButtonBatsu");
        Assert.False(OnScreen("Text"));
    }

    // Rules: one action per tap, close-ups drawn afresh

    [Fact]
    public void ARoomEnteredAgainStillActsOncePerTap()
    {
        OpenRoom(6, "PotteryQuestClear");
        // Room 6 is left and entered twice more before Box2 is tapped; a single 18 in the bag
        // shows the tap was handled once, not once per visit.
        Tap("ArrowLeft", "ArrowRight", "ArrowLeft", "ArrowRight", "Box2");
        Assert.Equal(new[] { 18 }, Bag);
    }

    [Fact]
    public void AReopenedCloseUpStartsFromItsFirstStateRedrawnFromFlags()
    {
        OpenRoom(7);
        // Two FrameLeft taps bring the frame to its second state; after Pliers and two closes the
        // reopened close-up is back in its first state.
        Tap("PictureFrame", "FrameLeft", "FrameLeft");
        Assert.True(OnScreen("FrameRight2") && OnScreen("FrameCenter2"));
        Tap("Pliers", "ButtonBatsu", "ButtonBatsu", "PictureFrame");
        Assert.True(OnScreen("FrameRight1") && OnScreen("FrameCenter1"));
        Assert.False(OnScreen("FrameRight2") || OnScreen("FrameCenter2") || OnScreen("Pliers"));
    }
}
