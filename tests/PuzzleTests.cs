/*
 * Checks every code and sequence puzzle. Each test opens the puzzle's room, enters the solution by
 * tapping buttons or panels, and asserts on the success line, the clear flag and the reward. A
 * TapTimes count is how far a panel advances from its start value, which is 0 or 1 depending on
 * the puzzle. The paired tests enter a wrong input to check the reset, and check that panel states
 * survive closing and reopening the view.
 */
using UnityEngine;
using Xunit;

public class PuzzleTests : RoomTest
{
    // Fence (Room3)

    [Fact]
    public void FenceOpensWithTwoOneTwoTwoOneOne()
    {
        OpenRoom(3);
        // The fence takes six presses. After the success line, Button1 opens the fence and shows
        // WhiteCat, which is gone after two left arrows.
        Tap("FenceQuest", "Button2", "Button1", "Button2", "Button2", "Button1", "Button1");
        Assert.Equal("正解にゃ", Said);
        Assert.True(Flag("FenceQuestClear"));
        Assert.Equal("DetaiFenceQuest_Button1", SpriteOf("Button1"));
        Tap("TextArea", "Button1");
        Assert.False(OnScreen("Fence"));
        Assert.True(OnScreen("WhiteCat"));
        Tap("ArrowLeft", "ArrowLeft");
        Assert.False(OnScreen("WhiteCat"));
    }

    [Fact]
    public void SixWrongFencePressesResetSilentlyAndTheRightSixStillOpen()
    {
        OpenRoom(3);
        Tap("FenceQuest");
        // A wrong run of six presses is discarded with no line, and the next six are judged
        // afresh, so the right answer still clears.
        TapTimes("Button1", 6);
        Assert.Null(Said);
        Assert.False(Flag("FenceQuestClear"));
        Tap("Button2", "Button1", "Button2", "Button2", "Button1", "Button1");
        Assert.True(Flag("FenceQuestClear"));
    }

    // Statue eyes (Room2)

    [Fact]
    public void StatueEyesFourTwoThreeThreeOpenTheSlideWithTheCoin()
    {
        OpenRoom(2);
        Tap("Statue");
        // Eyes start at 1. Three taps show 4, one shows 2, and two show 3, giving 4233.
        TapTimes("Eye1", 3); Tap("Eye2"); TapTimes("Eye3", 2); TapTimes("Eye4", 2);
        Assert.Equal("正解にゃ", Said);
        Assert.True(Flag("StatueQuestClear"));
        Assert.Equal("DetailStatue_Eye4", SpriteOf("Eye1"));
        Tap("TextArea", "Coin");
        Assert.Equal(new[] { 1 }, Bag);
        Assert.Equal("コインを手に入れた", Said);
        Assert.False(OnScreen("Coin"));
        Tap("ButtonBatsu", "ButtonBatsu");
        Assert.True(OnScreen("Statue2"));
    }

    [Fact]
    public void StatueEyesKeepTheirPositionWhenReopenedAndWrapFromFiveToOne()
    {
        OpenRoom(2);
        Tap("Statue");
        // Four taps take Eye1 from 1 to 5, and it stays there after reopening. One more tap wraps
        // it to 1 with no line.
        TapTimes("Eye1", 4);
        Tap("ButtonBatsu", "Statue");
        Assert.Equal("DetailStatue_Eye5", SpriteOf("Eye1"));
        Tap("Eye1");
        Assert.Equal("DetailStatue_Eye1", SpriteOf("Eye1"));
        Assert.Null(Said);
        Assert.False(Flag("StatueQuestClear"));
    }

    // Poster code (Room1)

    [Fact]
    public void PosterCodeThreeFourFiveSixOpensTheSwitchDoor()
    {
        ContinueGame();
        Tap("Poster", "DoorClose");
        // Panels start at 0, so taps of 3, 4, 5 and 6 enter 3456. The code is checked only when
        // ButtonOK is pressed.
        TapTimes("Panel1", 3); TapTimes("Panel2", 4); TapTimes("Panel3", 5); TapTimes("Panel4", 6);
        Tap("ButtonOK");
        Assert.Equal("正解にゃ", Said);
        Assert.True(Flag("PosterQuestClear"));
        Tap("TextArea", "ButtonOK");
        Assert.True(OnScreen("SwitchOFF") && OnScreen("Poster2"));
        Assert.False(OnScreen("DoorClose"));
    }

    [Fact]
    public void AWrongPosterCodeSaysQuestFailureAndClearsThePanels()
    {
        ContinueGame();
        // One tap each on Panel1 and Panel2 enters 1100. The wrong code zeroes the panels, and
        // later taps count up from 0 and survive reopening.
        Tap("Poster", "DoorClose", "Panel1", "Panel2", "ButtonOK");
        Assert.Equal("ハズレにゃ", Said);
        Assert.Equal("DetailPosterQuest_Number0", SpriteOf("Panel1"));
        Tap("Panel2", "ButtonBatsu", "Poster", "DoorClose");
        Assert.Equal("DetailPosterQuest_Number0", SpriteOf("Panel1"));
        Assert.Equal("DetailPosterQuest_Number1", SpriteOf("Panel2"));
        Assert.False(Flag("PosterQuestClear"));
    }

    // Rack colours (Room5)

    [Fact]
    public void RackButtonsRedGreenYellowOpenTheRackWithTheJerky()
    {
        OpenRoom(5);
        // The rack has three colour stages, each ended by its centre button: red 1,3,7, then green
        // 3 to 7, then yellow 2,5,8. Passing red switches to the green set.
        Tap("Flower", "DoorClose", "ButtonRed1", "ButtonRed3", "ButtonRed7", "CenterButtonRed");
        Assert.True(OnScreen("Green") && !OnScreen("Red"));
        Tap("ButtonGreen3", "ButtonGreen4", "ButtonGreen5", "ButtonGreen6", "ButtonGreen7", "CenterButtonGreen");
        Tap("ButtonYellow2", "ButtonYellow5", "ButtonYellow8", "CenterButtonYellow");
        Assert.Equal("正解にゃ", Said);
        Assert.True(Flag("RackQuestClear") && Flag("RackOpen"));
        // After the success line, the yellow centre button opens the rack, and the jerky (11) is
        // taken from it.
        Tap("TextArea", "CenterButtonYellow");
        Assert.True(OnScreen("Rack2"));
        Tap("Flower", "DoorClose", "Jerky");
        Assert.Equal(new[] { 11 }, Bag);
        Assert.Equal("ジャーキーを手に入れた", Said);
    }

    [Fact]
    public void AWrongRackAnswerAtAnyStageGoesBackToRed()
    {
        OpenRoom(5);
        Tap("Flower", "DoorClose", "ButtonRed1", "ButtonRed3", "ButtonRed7", "CenterButtonRed");
        // A wrong green entry returns to red with the red buttons cleared. A wrong red entry
        // leaves the puzzle on red without clearing the quest.
        Tap("ButtonGreen3", "CenterButtonGreen");
        Assert.Equal("ハズレにゃ", Said);
        Assert.True(OnScreen("Red") && !OnScreen("Green"));
        Assert.Equal("DetailRackQuest_ButtonRed", SpriteOf("ButtonRed1"));
        Tap("ButtonRed1", "ButtonRed1", "ButtonRed3", "ButtonRed7", "CenterButtonRed");
        Assert.True(OnScreen("Red"));
        Assert.False(Flag("RackQuestClear"));
    }

    // Box code (Room7)

    [Fact]
    public void TheBoxIsOutOfReachUntilTheBossCatSitsBelowIt()
    {
        OpenRoom(7);
        Tap("Box");
        // Without BossCatMoveEndR4, the box is out of reach and no code panel opens.
        Assert.Equal("高くて手が届かない", Said);
        Assert.False(OnScreen("ButtonOK"));
    }

    [Fact]
    public void BoxCodeOneNineSevenThreeOpensTheBoxAndTakesTheVoiceMachine()
    {
        GiveItems(3, 10);
        OpenRoom(7, "BossCatMoveEndR4");
        Tap("BossCat1");
        Assert.Equal("ワタシに乗りにゃさい", Said);
        // Panels start at 0, so taps of 1, 9, 7 and 3 enter 1973. The voice machine (10) is used
        // up on success.
        Tap("Box", "Panel1"); TapTimes("Panel2", 9); TapTimes("Panel3", 7); TapTimes("Panel4", 3);
        Tap("ButtonOK");
        Assert.Equal("正解にゃ", Said);
        Assert.True(Flag("BoxQuestClear"));
        Assert.Equal(new[] { 3 }, Bag);
        // The card key (12) is taken from the opened box.
        Tap("TextArea", "CloseBase", "CardKey");
        Assert.Equal(new[] { 3, 12 }, Bag);
        Assert.Equal("カードキーを手に入れた", Said);
    }

    [Fact]
    public void AWrongBoxCodeSaysQuestFailureAndZeroesThePanels()
    {
        OpenRoom(7, "BossCatMoveEndR4");
        // Entering 1100 and pressing OK zeroes every panel. A later tap on Panel3 survives
        // reopening.
        Tap("Box", "Panel1", "Panel2", "ButtonOK");
        Assert.Equal("ハズレにゃ", Said);
        Assert.Equal("DetailBoxQuest_Number0", SpriteOf("Panel1"));
        Tap("Panel3", "ButtonBatsu", "Box");
        Assert.Equal("DetailBoxQuest_Number0", SpriteOf("Panel2"));
        Assert.Equal("DetailBoxQuest_Number1", SpriteOf("Panel3"));
        Assert.False(Flag("BoxQuestClear") || OnScreen("OpenBase"));
    }

    // Operation board buttons (Room10)

    [Fact]
    public void OperationButtonsOneThreeFourFiveSixSevenNineStopTheLaserAndTakeTheGlass()
    {
        GiveItems(14);
        OpenRoom(10, "UseItemCardKeyOperationBoard");
        // Buttons toggle, and pressing 1,3,4,5,6,7,9 clears the board. The glass (14) is gone from
        // the bag afterwards. Tapping Button2 after the success line removes the laser and shows
        // WhiteCat.
        Tap("OperationBoard", "Protrusion", "Button1", "Button3", "Button4", "Button5", "Button6", "Button7", "Button9");
        Assert.Equal("正解にゃ", Said);
        Assert.True(Flag("OperationBoardQuestClear"));
        Assert.Empty(Bag);
        Tap("TextArea", "Button2");
        Assert.False(OnScreen("Laser"));
        Assert.True(OnScreen("WhiteCat"));
    }

    [Fact]
    public void OperationButtonsToggleSilentlyAndKeepTheirStateWhenReopened()
    {
        OpenRoom(10, "UseItemCardKeyOperationBoard");
        // Button8 pressed twice returns to its plain sprite, while Button2 stays pushed after
        // reopening. Toggling gives no line and no clear.
        Tap("OperationBoard", "Protrusion", "Button2", "Button8", "Button8");
        Assert.Null(Said);
        Tap("ButtonBatsu", "OperationBoard", "Protrusion");
        Assert.Equal("DetailOperationBoardQuest_ButtonPush", SpriteOf("Button2"));
        Assert.Equal("DetailOperationBoardQuest_Button", SpriteOf("Button8"));
        Assert.False(Flag("OperationBoardQuestClear"));
    }

    // Bookshelf symbols (Room3)

    [Fact]
    public void BookshelfSymbolsSixThreeSixThreeClearTheQuestAndTheBookGivesTheGlueOnce()
    {
        OpenRoom(3);
        // The first BookCollider tap slides the book. After a second its x is -70, and the next
        // tap opens the symbol panels.
        Tap("BookCollider");
        Wait(1f);
        Assert.Equal(-70f, EngineHost.FindTopmost("Book").transform.localPosition.x);
        Tap("BookCollider");
        // Symbols start at the first, so taps of 5, 2, 5 and 2 show 6, 3, 6 and 3.
        TapTimes("Panel1", 5); TapTimes("Panel2", 2); TapTimes("Panel3", 5); TapTimes("Panel4", 2);
        Tap("ButtonOK");
        Assert.Equal("正解にゃ", Said);
        Tap("TextArea", "ButtonOK", "BookCollider");
        Assert.Equal("石膏ボンドを手に入れた", Said);
        Assert.True(OnScreen("BookShelfQuest3"));
        // A further tap leaves exactly one glue (16) in the bag.
        Tap("BookCollider");
        Assert.Equal(new[] { 16 }, Bag);
    }

    [Fact]
    public void AWrongBookshelfAnswerSaysQuestFailureAndTurnsThePanelsBackToTheFirstSymbol()
    {
        // OnClickMoveBook presets the slide. One tap moves Panel1 to the second symbol, and a
        // wrong OK returns every panel to the first symbol, which still holds after reopening.
        OpenRoom(3, "OnClickMoveBook");
        Tap("BookCollider", "Panel1", "Panel2");
        Assert.Equal("DetailBookShelfQuest_Panel2", SpriteOf("Panel1"));
        Tap("ButtonOK");
        Assert.Equal("ハズレにゃ", Said);
        Assert.Equal("DetailBookShelfQuest_Panel1", SpriteOf("Panel1"));
        Tap("ButtonBatsu", "BookCollider");
        Assert.Equal("DetailBookShelfQuest_Panel1", SpriteOf("Panel2"));
        Assert.False(Flag("BookShelfQuestClear"));
    }

    // Right stand panels (Room8)

    [Fact]
    public void StandPanelsThreeTwoZeroTwoThreeOpenTheStandWithTheSolution()
    {
        GiveItems(10);
        OpenRoom(8, "StatueHeadMove");
        Tap("StandRightQuest");
        // Buttons start at 0 and Button3 is never tapped, so taps of 3, 2, 2 and 3 on Buttons 1,
        // 2, 4 and 5 give 32023. The voice machine (10) is used up on success.
        TapTimes("Button1", 3); TapTimes("Button2", 2); TapTimes("Button4", 2); TapTimes("Button5", 3);
        Tap("ButtonOK");
        Assert.Equal("正解にゃ", Said);
        Assert.True(Flag("StandRightQuestClear"));
        Assert.Empty(Bag);
        Tap("TextArea", "ButtonOK");
        Assert.True(OnScreen("StandRightDoorOpen1"));
        // The stand then yields the solution (17), and closing the views shuts the stand door
        // again.
        Tap("StandRight", "Solution");
        Assert.Equal(new[] { 17 }, Bag);
        Assert.Equal("溶解液を手に入れた", Said);
        Tap("ButtonBatsu", "ButtonBatsu");
        Assert.True(OnScreen("StandRightDoorClose"));
    }

    [Fact]
    public void AWrongStandAnswerSaysQuestFailureAndHidesThePanels()
    {
        OpenRoom(8, "StatueHeadMove");
        Tap("StandRightQuest", "Button1", "Button1", "Button2");
        // Value panels are named by button and value; Panel1_2 is Button1 at 2. A wrong OK hides
        // all of them, and they stay hidden after reopening.
        Assert.True(OnScreen("Panel1_2") && OnScreen("Panel2_1"));
        Tap("ButtonOK");
        Assert.Equal("ハズレにゃ", Said);
        Assert.False(OnScreen("Panel1_1") || OnScreen("Panel2_1"));
        Tap("ButtonBatsu", "StandRightQuest");
        Assert.False(OnScreen("Panel1_1"));
    }

    // Pottery (Room6)

    [Fact]
    public void SwappingPotteryOneSevenTwoThreeFourEightOpensTheBoxWithTheCandy()
    {
        OpenRoom(6);
        Tap("Box1");
        Assert.Equal("開かないようだ", Said);
        // Two pottery taps in turn swap their places: 1 with 7, 2 with 3, 4 with 8. The last swap
        // completes the order, and the success line follows without an OK.
        Tap("TextArea", "WallRack", "Pottery1", "Pottery7", "Pottery2", "Pottery3", "Pottery4", "Pottery8");
        Assert.Equal("正解にゃ", Said);
        Assert.True(Flag("PotteryQuestClear"));
        // The candy (18) is then taken from Box2, and Box3 shows afterwards.
        Tap("TextArea", "ButtonBatsu", "Box2");
        Assert.Equal(new[] { 18 }, Bag);
        Assert.Equal("キャンディーを手に入れた", Said);
        Assert.True(OnScreen("Box3"));
    }

    [Fact]
    public void APotterySwapIsSilentAndKeptWhenReopened()
    {
        OpenRoom(6);
        Tap("WallRack", "Pottery1", "Pottery2", "ButtonBatsu", "WallRack");
        Assert.Equal("DetailPotteryQuest_Pottery2", SpriteOf("Pottery1"));
        Assert.Equal("DetailPotteryQuest_Pottery1", SpriteOf("Pottery2"));
        Assert.Null(Said);
        Assert.False(Flag("PotteryQuestClear"));
    }

    // Escape door code (Room10)

    static readonly string[] EscapeDoorReady = { "UseItemWrench", "OnClickEscapeDoorQuestPlate", "UseItemCharcoal" };

    [Fact]
    public void EscapeCodeElevenThreeSixEightUnlocksTheDoor()
    {
        // EscapeDoorReady presets the wrench, plate and charcoal steps, so the code panels are
        // live.
        OpenRoom(10, EscapeDoorReady);
        Tap("EscapeDooeQuest");
        // Panels start at 0, so taps of 11, 3, 6 and 8 enter the code. It is judged as soon as the
        // last panel is right, with no OK.
        TapTimes("Panel1", 11); TapTimes("Panel2", 3); TapTimes("Panel3", 6); TapTimes("Panel4", 8);
        Assert.Equal("扉のロックが外れたにゃ！", Said);
        Assert.True(Flag("EscapeDoorQuestClear"));
        // After the line, Panel1 is gone. Reopening the quest shows DoorClose without WhiteCat.
        Tap("TextArea", "Panel1");
        Assert.False(OnScreen("Panel1"));
        Tap("EscapeDooeQuest");
        Assert.True(OnScreen("DoorClose"));
        Assert.False(OnScreen("WhiteCat"));
    }

    [Fact]
    public void EscapePanelsWrapAfterElevenSilentlyAndAreKeptWhenReopened()
    {
        OpenRoom(10, EscapeDoorReady);
        Tap("EscapeDooeQuest");
        // Twelve taps wrap Panel1 from 11 back to 0, so values run from 0 to 11. The state
        // survives reopening, and no line is said.
        TapTimes("Panel1", 12);
        Tap("Panel2", "ButtonBatsu", "EscapeDooeQuest");
        Assert.Equal("DetailEscapeDooeQuest_Panel0", SpriteOf("Panel1"));
        Assert.Equal("DetailEscapeDooeQuest_Panel1", SpriteOf("Panel2"));
        Assert.Null(Said);
        Assert.False(Flag("EscapeDoorQuestClear"));
    }
}
