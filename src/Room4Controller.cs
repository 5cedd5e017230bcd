/*
 * Room 4: entering sets VisitRoom4, which hides the white cat in room 3. Taps open the two picture
 * detail views, use the room key on the door and then move to room 7, and use the manga on the
 * sitting cat. A one-time boss cat fade plays if room 5's matching step is done, and
 * UseItemEarring and UseItemManga decide which cat picture shows; the right arrow is shown.
 */
using ADV_GameSystem.Scripts;
using DG.Tweening;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Room4Controller : LayoutController
{
    /// <summary> 各オブジェクト格納場所 </summary>
    private static Dictionary<string, GameObject> roomGO = new Dictionary<string, GameObject>();
    /// <summary> ゲームマネージャ </summary>
    private GameManager gameManager;

    public override IEnumerator OnActiveLayout()
    {
        // Marks a room view; the detail controllers set this to true.
        UserData.isDetail = false;

        //格納したオブジェクト取得
        ObjectController.GetAllGameObject(this.gameObject);
        roomGO = ObjectController.ObjectGO;
        //ゲームマネージャー取得
        gameManager = GameObject.Find("GameManager").GetComponent<GameManager>();
        //矢印表示
        gameManager.SetArrow("R");

        //ルーム4訪問フラグON
        UserData.SetFlag("VisitRoom4", true);

        //クリックイベント設定
        ClickEvent.SetOnClickEvent(roomGO["PictureLeft"],
                   () => {
                       gameManager.ShowDetail("PictureSonOfMan");
                   }, false);
        ClickEvent.SetOnClickEvent(roomGO["PictureRight"],
                   () => {
                       gameManager.ShowDetail("PictureMonaLisa");
                   }, false);
        ClickEvent.SetOnClickEvent(roomGO["Door"],
                   () => {
                       //ルームキーを使っていない場合
                       if (!UserData.GetFlag("UseItemRoomKey"))
                       {
                           // Until the key has been used, a tap only tries the key; the next tap
                           // after it succeeds moves rooms.
                           UseItemRoomKey();
                           return;
                       }

                       // nowRoomNumber is set before ChangeRoom so the saved current room and the
                       // loaded room match.
                       UserData.nowRoomNumber = 7;
                       gameManager.ChangeRoom(UserData.nowRoomNumber);
                   }, false);
        ClickEvent.SetOnClickEvent(roomGO["MonaLisaCatSit1"],
                   () => {
                       // The first sitting cat takes the manga; the second only shows text once
                       // the manga has been used.
                       UseItemManga();
                   }, false);
        ClickEvent.SetOnClickEvent(roomGO["MonaLisaCatSit2"],
                           () => {
                               gameManager.ShowTapText("UseItemMangaAfter");
                           }, false);
        ClickEvent.SetOnClickEvent(roomGO["WhiteCat"],
                           () => {
                               gameManager.ShowTapText("OnClickWhiteCatR4");
                           }, false);

        //演出
        if (UserData.GetFlag("BossCatMoveEndR5") && !UserData.GetFlag("BossCatMoveEndR4"))
        {
            // Runs once: it needs BossCatMoveEndR5 already set and BossCatMoveEndR4 not yet set,
            // then shows the boss cat and fades its sprite to transparent over 1.5 s.
            roomGO["BossCat"].SetActive(true);
            roomGO["BossCat"].GetComponent<SpriteRenderer>().DOFade(0, 1.5f);
            // The flag is set at once rather than when the fade ends, so leaving during the fade
            // does not replay it.
            UserData.SetFlag("BossCatMoveEndR4", true);
        }

        //フラグによって切り替え
        ChangeImagesByFlag();

        yield return null;
    }

    /// <summary>
    /// フラグごとに画像を切り替える
    /// </summary>
    private void ChangeImagesByFlag()
    {
        //イヤリング使用したら
        if (UserData.GetFlag("UseItemEarring"))
        {
            roomGO["MonaLisaCatPicture"].SetActive(false);
            // After the earring is used, the cat picture is replaced by the first sitting cat.
            roomGO["MonaLisaCatSit1"].SetActive(true);
        }

        //マンガを使用したら
        if (UserData.GetFlag("UseItemManga"))
        {
            roomGO["MonaLisaCatSit1"].SetActive(false);
            // This check comes after the earring check, so once the manga is used the second
            // sitting cat replaces the first.
            roomGO["MonaLisaCatSit2"].SetActive(true);
        }
    }

    /// <summary>
    /// ルームキーアイテムの処理
    /// </summary>
    private void UseItemRoomKey()
    {
        if (UserData.selectedItem != (int)ItemData.ItemID.RoomKey)
        {
            // With the wrong item or none selected, a hint is shown and the door stays locked.
            gameManager.ShowTapText("UseItemRoomKeyBefore");
            return;
        }

        //使用したアイテムを外す
        gameManager.UseItem(false);

        // The flag lets the next door tap go to room 7.
        UserData.SetFlag("UseItemRoomKey", true);
        gameManager.ShowTapText("UseItemRoomKey");
        Sound.PlaySE("key_open", 1.0f);
        ChangeImagesByFlag();
    }

    /// <summary>
    /// マンガアイテムの処理
    /// </summary>
    private void UseItemManga()
    {
        if (UserData.selectedItem != (int)ItemData.ItemID.Manga)
        {
            // With the wrong item or none selected, a hint is shown and the cat stays unchanged.
            gameManager.ShowTapText("UseItemMangaBefore");
            return;
        }

        //使用したアイテムを外す
        gameManager.UseItem(false);

        // Set before ChangeImagesByFlag so the refresh swaps the cat at once.
        UserData.SetFlag("UseItemManga", true);
        gameManager.ShowTapText("UseItemManga");
        ChangeImagesByFlag();
    }

    /// <summary>
    /// ボイスマシン獲得処理
    /// </summary>
    public void GetItemVoiceMachine()
    {
        // Adds the VoiceMachine item, which the picture detail views check for, and sets its flag;
        // no flag check stops it from running twice.
        gameManager.GetItem((int)ItemData.ItemID.VoiceMachine, true);
        UserData.SetFlag("GetItemVoiceMachine", true);
        ChangeImagesByFlag();
    }
}
