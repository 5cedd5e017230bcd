/*
 * Checks each room's item interactions end to end. A test gives items by number, opens a room
 * (optionally with preset flags), selects an item and taps objects, then asserts on the spoken
 * line, the bag's item numbers, flags, and which objects are on screen. Most tests first select
 * the mop, item 3, to prove that an object rejects the wrong item, then select the right one. Item
 * numbers are consistent across tests: an item one test receives is the item another test uses.
 * For example, 8 is freed from the chain and later used on the screw and on the plate.
 */
using UnityEngine;
using Xunit;

public class ItemUseTests : RoomTest
{
    // Room1: figure, poster, pliers and driver

    [Fact]
    public void TheFigureMakesTheStatueTellOfThePosterInTwoParts()
    {
        GiveItems(2);
        ContinueGame();
        Select(2);
        Tap("Statue");
        Assert.Equal("これは、かっこいい！お礼にいいことを教えてあげよう", Said);
        Assert.True(Flag("UseItemFigure"));
        Assert.Empty(Bag);
        // The first TextArea tap advances to the second part of the speech, and the next tap
        // closes it, as the null Said confirms.
        Tap("TextArea");
        Assert.Equal("後ろにあるポスターを調べてみにゃさい", Said);
        Tap("TextArea");
        Assert.Null(Said);
        // Tapping the statue again repeats only the second part, so the figure's effect lasts
        // after the dialog closes.
        Tap("Statue");
        Assert.Equal("後ろにあるポスターを調べてみにゃさい", Said);
        Tap("Poster", "Poster1");
        Assert.True(OnScreen("Poster2"));
    }

    [Fact]
    public void TheStatueRefusesAnotherItemAndThePosterStaysPlain()
    {
        GiveItems(1, 2);
        ContinueGame();
        Select(1);
        Tap("Statue");
        Assert.Equal("わたしって何でこんなにかっこいいのだろうか", Said);
        // A rejected item stays in the bag, keeps its place, and sets no flag.
        Assert.Equal(new[] { 1, 2 }, Bag);
        Assert.False(Flag("UseItemFigure"));
        Tap("TextArea", "Poster", "Poster1");
        Assert.False(OnScreen("Poster2"));
    }

    [Fact]
    public void ThePliersCutTheChainAndFreeTheDriver()
    {
        GiveItems(3, 6);
        ContinueGame();
        Tap("Driver1", "Driver");
        Assert.Equal("クサリでつながっていて取れない", Said);
        Select(3);
        Tap("Chain");
        Assert.Equal(new[] { 3, 6 }, Bag);
        Select(6);
        // With the pliers (6) selected, the chain gives way. The pliers are used up and the driver
        // (8) is added, so the bag goes from 3,6 to 3,8.
        Tap("Chain", "Driver");
        Assert.Equal(new[] { 3, 8 }, Bag);
        Assert.Equal("ドライバーを手に入れた", Said);
        Assert.False(OnScreen("Driver"));
        Tap("ButtonBatsu", "ButtonBatsu");
        // Closing both views returns to the room, where Driver1 has been replaced by Driver2.
        Assert.True(OnScreen("Driver2") && !OnScreen("Driver1"));
    }

    // Room2: Paul's belt

    [Fact]
    public void PaulShowsHisBeltWhenTappedAndStillWhenReopened()
    {
        OpenRoom(2);
        // Tapping Paul2 on its own does not show the belt; it appears only after Paul is tapped.
        Tap("Paul2");
        Assert.False(OnScreen("Belt"));
        Tap("Paul");
        Assert.True(OnScreen("Belt"));
        Assert.True(Flag("OnClickPaul"));
        // The belt stays visible when the view is closed and reopened.
        Tap("ButtonBatsu", "Paul2");
        Assert.True(OnScreen("Belt"));
    }

    // Room3: gacha, bookshelf board, note

    [Fact]
    public void TheCoinTurnsTheGachaAndItsCapsuleHoldsTheFigure()
    {
        GiveItems(1);
        OpenRoom(3);
        // Without the coin selected, tapping InputPort1 does not switch it to InputPort2.
        Tap("GachaRed", "InputPort1");
        Assert.False(OnScreen("InputPort2"));
        Select(1);
        Tap("InputPort1", "InputPort2");
        Assert.Empty(Bag);
        // The wait lets the gacha's turn end before the capsule is tapped. The coin was already
        // used up when it went in.
        Wait(1f);
        Tap("Capsule");
        Assert.Equal(new[] { 2 }, Bag);
        Assert.Equal("フィギュアを手に入れた", Said);
        Assert.False(OnScreen("Capsule"));
        Tap("ButtonBatsu", "ButtonBatsu");
        // After both views close, the machine is back to GachaRed1.
        Assert.True(OnScreen("GachaRed1") && !OnScreen("GachaRed2"));
    }

    [Fact]
    public void TheDriverUnscrewsTheBoardBehindWhichLiesTheManga()
    {
        GiveItems(3, 8);
        OpenRoom(3);
        Tap("Board");
        Select(3);
        // With the mop selected, the screw does not give way, and the loose Board does not appear.
        Tap("Screw");
        Assert.False(OnScreen("Board"));
        Select(8);
        // The driver turns the screw into a loose Board, and tapping that board removes it. The
        // driver is kept, and the manga (9) is appended to the bag.
        Tap("Screw", "Board");
        Assert.False(OnScreen("Screw") || OnScreen("Board"));
        Tap("Manga");
        Assert.Equal(new[] { 3, 8, 9 }, Bag);
        Assert.Equal("マンガを手に入れた", Said);
        Assert.True(Flag("GetItemManga"));
    }

    [Fact]
    public void TheNoteTurnsFromCoverToPageOneToPageTwoAndBack()
    {
        OpenRoom(3);
        // ButtonRight cycles the note through cover, page 1, page 2, and back to the cover on the
        // third press.
        Tap("Note", "ButtonRight");
        Assert.True(OnScreen("Page1") && !OnScreen("CloseBase"));
        Tap("ButtonRight");
        Assert.True(OnScreen("Page2") && !OnScreen("Page1"));
        Tap("ButtonRight");
        Assert.True(OnScreen("CloseBase") && !OnScreen("OpenBase"));
    }

    // Room4: room key, manga, paintings

    [Fact]
    public void TheRoomKeyUnlocksRoom4DoorWhichThenLeadsToRoom7()
    {
        GiveItems(3, 5);
        OpenRoom(4);
        Select(3);
        // A wrong item gets the same line as other locked doors and is kept. The key (5) is used
        // up, but the tap that unlocks the door leaves the player in room 4; only the next tap
        // moves to room 7.
        Tap("Door");
        Assert.Equal("カギがかかっているようだ", Said);
        Assert.Equal(new[] { 3, 5 }, Bag);
        Select(5);
        Tap("Door");
        Assert.Equal("カギが開いた", Said);
        Assert.Equal(new[] { 3 }, Bag);
        Assert.Equal(4, UserData.nowRoomNumber);
        Tap("Door");
        Assert.Equal(7, UserData.nowRoomNumber);
    }

    [Fact]
    public void TheMangaPleasesTheMonaLisaCatWhoGivesTheVoiceMachine()
    {
        GiveItems(3, 9);
        // With UseItemEarring preset, MonaLisaCatPicture is hidden, and the cat sits as
        // MonaLisaCatSit1.
        OpenRoom(4, "UseItemEarring");
        Assert.False(OnScreen("MonaLisaCatPicture"));
        Select(3);
        Tap("MonaLisaCatSit1");
        Assert.Equal("ひまにゃ！何か面白い事ないかにゃ？", Said);
        Select(9);
        Tap("MonaLisaCatSit1");
        Assert.Equal("やっぱり外の世界には面白い物があるにゃ！これはお礼にゃ！", Said);
        Assert.Equal(new[] { 3 }, Bag);
        // Hand-over happens in two steps. The manga (9) is removed with the thanks line, and the
        // voice machine (10) is added with its name only at the TextArea tap.
        Tap("TextArea");
        Assert.Equal("音声案内機をもらった", Said);
        Assert.Equal("音声案内機", TextOf("ItemName"));
        Assert.Equal(new[] { 3, 10 }, Bag);
        Assert.True(Flag("GetItemVoiceMachine"));
        Assert.False(OnScreen("MonaLisaCatSit1"));
        // Afterwards MonaLisaCatSit1 is gone, and MonaLisaCatSit2 answers with a different line.
        Tap("ButtonBatsu", "MonaLisaCatSit2");
        Assert.Equal("超おもしろいにゃ～", Said);
    }

    [Fact]
    public void TheMonaLisaCatIsBoredInItsPictureUntilItGetsTheEarringBack()
    {
        GiveItems(4);
        OpenRoom(4);
        Tap("PictureRight", "Cat");
        Assert.Equal("ひまにゃ～", Said);
        Tap("ButtonBatsu", "ArrowRight", "ArrowRight");
        Select(4);
        // Two right arrows lead to GirlCat1, who takes the earring (4). After two left arrows
        // back, the right picture no longer shows Cat.
        Tap("GirlCat1", "ArrowLeft", "ArrowLeft", "PictureRight");
        Assert.False(OnScreen("Cat"));
    }

    [Fact]
    public void TheSonOfManTalksInTwoPartsOnlyWithTheVoiceMachine()
    {
        GiveItems(3, 10);
        OpenRoom(4);
        Tap("PictureLeft");
        Select(3);
        Tap("Picture");
        // Without the voice machine selected, the picture says nothing at all.
        Assert.Null(Said);
        Select(10);
        Tap("Picture");
        // The voice machine reads the painting's text in two lines, and a third tap closes the
        // text.
        Assert.Equal("1964年ルネ・マグリキャットが描いた絵。", Said);
        Tap("TextArea");
        Assert.Equal("友達の顔がミカンに見えたそうです。", Said);
        Tap("TextArea");
        Assert.Null(Said);
    }

    // Room5: mop, earring, paintings, jerky, still, boss cat

    [Fact]
    public void TheMopHangsInTheSunflowerPicture()
    {
        OpenRoom(5);
        Tap("PictureLeft", "Mop");
        // The mop taken here is item 3, the item most other tests select as the one that objects
        // reject.
        Assert.Equal(new[] { 3 }, Bag);
        Assert.Equal("モップを手に入れた", Said);
        Tap("ButtonBatsu", "ButtonBatsu");
        Assert.False(OnScreen("Mop"));
    }

    [Fact]
    public void TheMopReachesTheEarringUnderTheRackAndIsKept()
    {
        GiveItems(3);
        OpenRoom(5);
        // Without an item, Shine gives only the refusal line. With the mop selected, the
        // half-second wait lets the reach finish, then the earring (4) is added and the mop is
        // kept.
        Tap("Flower", "Shine", "Shine");
        Assert.Equal("狭くて手が入らない", Said);
        Select(3);
        Tap("Shine");
        Wait(0.5f);
        Assert.Equal(new[] { 3, 4 }, Bag);
        Assert.Equal("真珠の耳飾りを手に入れた", Said);
        Assert.False(OnScreen("Shine"));
    }

    [Fact]
    public void Room5PaintingsTalkWithTheVoiceMachine()
    {
        GiveItems(10);
        OpenRoom(5);
        Select(10);
        Tap("PictureLeft", "Picture");
        // Every painting needs the voice machine selected. The left and centre paintings speak in
        // two parts, and the right painting speaks in one.
        Assert.Equal("ニャッホが描いた絵。", Said);
        Tap("TextArea");
        Assert.Equal("全部で7点あるそうです。", Said);
        Tap("ButtonBatsu", "PictureRight", "Picture");
        Assert.Equal("マンチカンが描いた絵。", Said);
        Tap("ButtonBatsu", "PictureCenter", "Cat1");
        Assert.Equal("スコティッシュ・フォールドが描いた絵。", Said);
        Tap("TextArea");
        Assert.Equal("3匹のネコは魚より肉派だったそうです。", Said);
    }

    [Fact]
    public void TheJerkyBringsTheStillThenTheBossCat()
    {
        GiveItems(3, 11);
        OpenRoom(5);
        Tap("PictureCenter", "Cat1");
        Assert.Equal("今晩の肉にするにゃ～！！", Said);
        Tap("ButtonBatsu");
        Select(3);
        // Before the jerky, TribeCat answers the mop with its capture line, and the bag is
        // unchanged.
        Tap("TribeCat");
        Assert.Equal("怪しい猫がいたので捕まえたにゃ！", Said);
        Select(11);
        Tap("TribeCat");
        Assert.Equal(new[] { 3 }, Bag);
        // The jerky (11) is used up and a still appears at once. A second later the boss cat
        // appears and TribeCat gives way to TribeCatPicture2. Tapping the still and waiting hides
        // it, and Cat2 then speaks in the centre picture.
        Assert.True(OnScreen("Still"));
        Wait(1f);
        Assert.True(OnScreen("BossCat") && OnScreen("TribeCatPicture2") && !OnScreen("TribeCat"));
        Tap("Still");
        Wait(1f);
        Assert.False(OnScreen("Still"));
        Tap("PictureCenter", "Cat2");
        Assert.Equal("うまいにゃ～", Said);
    }

    [Fact]
    public void TheBossCatLeavesRoom5InAnAnimationThatHidesTheArrows()
    {
        // ShowStill and HideStill preset the state after the jerky's still, so the boss cat is
        // ready to move.
        OpenRoom(5, "ShowStill", "HideStill");
        Tap("BossCat");
        // Arrows lists the visible arrows by letter. An empty string means all arrows are hidden
        // while the boss cat moves; "LRB" after 1.5 seconds, together with BossCatMoveEndR5, means
        // the arrows are back.
        Assert.Equal("", Arrows);
        Tap("PictureLeft");
        // Zooming into PictureLeft still works during the animation.
        Assert.True(OnScreen("Flower"));
        Assert.False(Flag("BossCatMoveEndR5"));
        Wait(1.5f);
        Assert.True(Flag("BossCatMoveEndR5"));
        Assert.Equal("LRB", Arrows);
        Tap("ArrowLeft", "ArrowRight");
        // After the player leaves and returns, the boss cat is gone from room 5.
        Assert.False(OnScreen("BossCat"));
    }

    [Fact]
    public void LeavingForTheHintsDuringTheBossCatsAnimationFreesRoom5()
    {
        OpenRoom(5, "ShowStill", "HideStill");
        // Leaving for the hint screen mid-animation and coming back still lets PictureLeft open
        // its detail view, so the room is not left blocked.
        Tap("BossCat", "ButtonHint");
        Wait(0.5f);
        Tap("ButtonBack");
        Wait(0.5f);
        Tap("PictureLeft");
        Assert.True(OnScreen("DetailHimawari(Clone)"));
    }

    [Fact]
    public void TheBossCatFadesAwayInRoom4OnlyOnce()
    {
        // With BossCatMoveEndR5 preset, the boss cat is in room 4 and BossCatMoveEndR4 is set on
        // entry. After 1.5 seconds its alpha is 0, and after a trip to the hint screen it is not
        // shown again.
        OpenRoom(4, "BossCatMoveEndR5");
        Assert.True(OnScreen("BossCat"));
        Assert.True(Flag("BossCatMoveEndR4"));
        Wait(1.5f);
        Assert.Equal(0f, Alpha("BossCat"));
        Tap("ButtonHint", "ButtonBack");
        Assert.Equal(4, UserData.nowRoomNumber);
        Assert.False(OnScreen("BossCat"));
    }

    // Room6: earring, card key on the knob

    [Fact]
    public void TheEarringMakesTheGirlCatGiveTheRoomKey()
    {
        GiveItems(3, 4);
        OpenRoom(6);
        Select(3);
        Tap("GirlCat1");
        Assert.Equal("大切なイヤリングを無くしちゃった・・・", Said);
        Select(4);
        Tap("GirlCat1");
        Assert.Equal("ありがとにゃ！お礼にこれをあげるにゃ！", Said);
        Assert.Equal(new[] { 3 }, Bag);
        // As with the MonaLisaCat, the earring goes with the thanks line, and the key (5) and its
        // name arrive only at the TextArea tap.
        Tap("TextArea");
        Assert.Equal("カギをもらった", Said);
        Assert.Equal("カギ", TextOf("ItemName"));
        Assert.Equal(new[] { 3, 5 }, Bag);
        Assert.True(Flag("GetItemRoomKey"));
        Tap("ButtonBatsu", "GirlCat2");
        Assert.Equal("たすかったにゃ～", Said);
    }

    [Fact]
    public void TheCardKeyOpensTheKnobSoRoom6DoorLeadsToRoom9()
    {
        GiveItems(3, 12);
        OpenRoom(6);
        // While the knob is still locked, tapping Door keeps the player in room 6.
        Tap("Door");
        Assert.Equal(6, UserData.nowRoomNumber);
        Tap("DoorKnob1");
        Select(3);
        Tap("Lanp1");
        Assert.Equal("カギがかかっているようだ", Said);
        Select(12);
        Tap("Lanp1");
        // The card key (12) appears in the lock at once. Half a second later the unlocked line,
        // KeyOpen and Lanp2 follow. The card key is not used up here.
        Assert.True(OnScreen("CardKey"));
        Wait(0.5f);
        Assert.Equal("カギが開いた", Said);
        Assert.True(Flag("KeyOpen") && OnScreen("Lanp2"));
        Assert.Equal(new[] { 3, 12 }, Bag);
        Tap("ButtonBatsu", "Door");
        Assert.Equal(9, UserData.nowRoomNumber);
    }

    // Room7: wall dirt, picture frame, flower hand

    [Fact]
    public void TheSolutionCleansTheWallDirtAndThePaperShowsTheMemo()
    {
        GiveItems(13, 17);
        OpenRoom(7);
        // Inside the frame's Dirt view, the paper (13) alone does nothing. The solution (17) is
        // used up on Dirt1, after which the paper on Dirt2 reveals the memo and is kept.
        Tap("PictureFrame", "Dirt");
        Select(13);
        Tap("Dirt1");
        Assert.False(OnScreen("Dirt2"));
        Select(17);
        Tap("Dirt1");
        Assert.Equal(new[] { 13 }, Bag);
        Select(13);
        Tap("Dirt2");
        Assert.True(OnScreen("Memo"));
        Assert.Equal(new[] { 13 }, Bag);
        Tap("ButtonBatsu");
        Assert.True(OnScreen("Dirt2") && !OnScreen("Dirt1"));
    }

    [Fact]
    public void TheThirdFrameTapOpensTheFlowerWhoseHandTurnsOnceForGood()
    {
        GiveItems(10);
        OpenRoom(7);
        // The flower opens only on the third FrameLeft tap. Three Hand taps turn it to Hand4, and
        // reopening the frame later still shows Hand4.
        Tap("PictureFrame", "FrameLeft", "FrameLeft", "FrameLeft");
        TapTimes("Hand", 3);
        Assert.True(OnScreen("Hand4") && !OnScreen("Hand3"));
        Select(10);
        Tap("Picture");
        Assert.Equal("ピニャソが描いた絵。", Said);
        Tap("TextArea");
        Assert.Equal("両方とも右手なので、実は2匹の猫がいたそうです。", Said);
        Tap("ButtonBatsu", "PictureFrame", "FrameLeft", "FrameLeft", "FrameLeft");
        Assert.True(OnScreen("Hand4") && !OnScreen("Hand1"));
    }

    // Room8: glue, Venus head, candy

    [Fact]
    public void GlueOnVenusLetsHerHeadMoveAndOpensTheStandQuest()
    {
        GiveItems(16);
        OpenRoom(8);
        // Before the glue, the head gives its line, and the stand quest has no OK button.
        Tap("StatueVenusHead1");
        Assert.Equal("体がある生活にあこがれています", Said);
        Tap("StandRightQuest");
        Assert.False(OnScreen("ButtonOK"));
        Tap("StatueVenus", "Body");
        Assert.False(OnScreen("Glue"));
        Select(16);
        Tap("Body");
        Assert.True(OnScreen("Glue"));
        Assert.Empty(Bag);
        // After the glue (16) is used up on Body, tapping the head hides all arrows while it
        // moves. Once it stops, StatueHeadMove is set, only the right arrow returns, and the stand
        // quest gains its OK button.
        Tap("ButtonBatsu", "StatueVenusHead1");
        Assert.Equal("", Arrows);
        Wait(1.5f);
        Assert.True(Flag("StatueHeadMove"));
        Assert.Equal("R", Arrows);
        Tap("StandRightQuest");
        Assert.True(OnScreen("ButtonOK"));
    }

    [Fact]
    public void TheCandyRemindsTheThinkingCatWhoGivesTheWrench()
    {
        GiveItems(3, 18);
        OpenRoom(8);
        Select(3);
        Tap("StatueThinkingCat1");
        Assert.Equal("糖分がたりなくて、大事な事が思い出せません", Said);
        Select(18);
        // The candy (18) is used up, and the wrench (19) is added at the TextArea tap.
        // StatueThinkingCat2 then replaces StatueThinkingCat1 with a new line.
        Tap("StatueThinkingCat1");
        Assert.Equal("思い出しました！これが役にたつので、持っていきにゃさい", Said);
        Tap("TextArea");
        Assert.Equal("六角レンチをもらった", Said);
        Assert.Equal(new[] { 3, 19 }, Bag);
        Assert.True(Flag("GetItemWrench"));
        Tap("ButtonBatsu", "StatueThinkingCat2");
        Assert.Equal("さっきの食べ物、すごくおいしかったにゃ～", Said);
    }

    // Room9: driver on the plate, moai

    [Fact]
    public void TheDriverOpensThePlateOfTheHousePictureWithTheGlass()
    {
        GiveItems(3, 8);
        OpenRoom(9);
        Tap("PictureRight");
        Select(3);
        Tap("Plate1");
        Assert.False(OnScreen("Plate2"));
        Select(8);
        // The driver (8) opens Plate1 into Plate2. Tapping Plate2 uses up the driver and adds the
        // glass (14).
        Tap("Plate1", "Plate2");
        Assert.Equal(new[] { 3, 14 }, Bag);
        Assert.Equal("ガラスの板を手に入れた", Said);
        Tap("ButtonBatsu", "ButtonBatsu");
        Assert.True(OnScreen("PlateRight3"));
    }

    [Fact]
    public void TheMoaiSpeaksFirstThenOpensAndTheScopeShowsItsHint()
    {
        GiveItems(3, 15);
        OpenRoom(9);
        // The first Moai tap only speaks and leaves Hint hidden; the second tap reveals it.
        Tap("Moai");
        Assert.Equal("鼻がムズムズするにゃ。何か詰まってる感じがするにゃ", Said);
        Assert.False(OnScreen("Hint"));
        Tap("Moai");
        Select(3);
        Tap("Hint");
        Assert.Equal(0f, Alpha("Hint"));
        Select(15);
        Tap("Hint");
        // Hint stays at alpha 0 under the mop and rises to 1 only with the scope (15) selected.
        Assert.Equal(1f, Alpha("Hint"));
    }

    [Fact]
    public void TheMopPullsThePaperFromTheMoaisNose()
    {
        GiveItems(3, 15);
        // With OnClickMoai preset, the speaking tap is skipped. The scope is refused on Paper. The
        // mop gets the paper after half a second; the mop is used up and the paper (13) is added.
        OpenRoom(9, "OnClickMoai");
        Tap("Moai");
        Select(15);
        Tap("Paper");
        Assert.Equal("何かありそうだが、手が届かない", Said);
        Select(3);
        Tap("Paper");
        Wait(0.5f);
        Assert.Equal(new[] { 13, 15 }, Bag);
        Assert.Equal("紙切れを手に入れた", Said);
        Assert.False(OnScreen("Paper"));
    }

    // Room10: scope, card reader, glass, escape door, game clear

    [Fact]
    public void TheMaskGivesTheScopeOnce()
    {
        OpenRoom(10);
        // The mask gives the scope (15) only on the first tap. Later taps say another line and add
        // nothing.
        Tap("Mask");
        Assert.Equal(new[] { 15 }, Bag);
        Assert.Equal("これをもっていきにゃさい", Said);
        Tap("ButtonBatsu", "Mask");
        Assert.Equal("私ができる事はもうないにゃ～", Said);
        Assert.Equal(new[] { 15 }, Bag);
    }

    [Fact]
    public void TheCardKeyInTheReaderRaisesTheProtrusion()
    {
        GiveItems(3, 12);
        OpenRoom(10);
        Tap("OperationBoard");
        Select(3);
        Tap("CardReader1");
        Assert.False(OnScreen("Protrusion"));
        Select(12);
        // Unlike the room 6 knob, the reader uses up the card key. Closing the view then shows
        // OperationBoard2.
        Tap("CardReader1");
        Assert.True(OnScreen("CardReader2") && OnScreen("Protrusion"));
        Assert.Equal(new[] { 3 }, Bag);
        Tap("ButtonBatsu");
        Assert.True(OnScreen("OperationBoard2"));
    }

    [Fact]
    public void TheGlassFitsOnTheProtrusionAndCanBeTakenBack()
    {
        GiveItems(14);
        // UseItemCardKeyOperationBoard presets the reader step. The glass (14) on the protrusion
        // sets UseItemGlass, and tapping Glass takes it back into the bag and clears the flag.
        OpenRoom(10, "UseItemCardKeyOperationBoard");
        Tap("OperationBoard");
        Select(14);
        Tap("Protrusion");
        Assert.True(OnScreen("Glass") && Flag("UseItemGlass"));
        Assert.Empty(Bag);
        Tap("ButtonBatsu");
        Assert.True(OnScreen("OperationBoard3"));
        Tap("OperationBoard", "Glass");
        Assert.Equal("ガラスの板を外した", Said);
        Assert.Equal(new[] { 14 }, Bag);
        Assert.False(OnScreen("Glass") || Flag("UseItemGlass"));
    }

    [Fact]
    public void TheWrenchThePlateAndTheCharcoalUncoverTheEscapeCode()
    {
        GiveItems(7, 19);
        OpenRoom(10);
        // Code1 is tapped before the unbolting and changes nothing. The wrench (19) removes Bolt
        // and CloseDoor and is used up. The charcoal (7) on Code1 then shows Code2 and Panel1 and
        // is used up too.
        Tap("EscapeDooeQuest", "CloseDoor", "Code1");
        Assert.True(OnScreen("CloseDoor"));
        Select(19);
        Tap("Bolt", "CloseDoor");
        Assert.False(OnScreen("Bolt") || OnScreen("CloseDoor"));
        Assert.Equal(new[] { 7 }, Bag);
        Assert.False(OnScreen("Panel"));
        Select(7);
        Tap("Code1");
        Assert.Equal("電気がとおったようだ", Said);
        Assert.True(OnScreen("Code2") && OnScreen("Panel1"));
        Assert.Empty(Bag);
    }

    [Fact]
    public void TheEscapeDoorStaysLockedUntilItsCodeIsSolved()
    {
        OpenRoom(10);
        // Without EscapeDoorQuestClear, the door gives the same line as other locked doors and
        // never opens.
        Tap("DoorClose");
        Assert.Equal("カギがかかっているようだ", Said);
        Assert.False(OnScreen("DoorOpen"));
    }

    [Fact]
    public void TheOpenedEscapeDoorClearsTheGameWithTheEndingComic()
    {
        OpenRoom(10, "EscapeDoorQuestClear");
        // Once the code is solved, DoorClose plays door_open. DoorOpen then sets GameClear and
        // loads MangaScene showing the ending.
        Tap("DoorClose");
        Assert.Contains("plays door_open", output.ToString());
        Tap("DoorOpen");
        Assert.Equal("MangaScene", EngineHost.SceneName);
        Assert.True(Flag("GameClear"));
        Assert.True(OnScreen("Ending") && !OnScreen("Opening"));
    }
}
