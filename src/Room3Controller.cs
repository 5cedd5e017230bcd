/*
 * Room 3: taps on the board, the red gacha, the fence and the note open their detail views, and
 * the book collider moves through three stages: slide the book, then the bookshelf quest, then the
 * glue. ChangeImagesByFlag turns saved flags from this room and from its detail views into object
 * visibility and positions, so progress made elsewhere shows on return. The left arrow is shown.
 */
using ADV_GameSystem.Scripts;
using DG.Tweening;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Room3Controller : LayoutController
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
        // Unlike the detail views, no HideDictionary call is made, so objects keep their scene
        // visibility until the flag checks below change them.
        roomGO = ObjectController.ObjectGO;
        //ゲームマネージャー取得
        gameManager = GameObject.Find("GameManager").GetComponent<GameManager>();
        //矢印表示
        gameManager.SetArrow("L");

        //クリックイベント設定
        ClickEvent.SetOnClickEvent(roomGO["Board"],
                           () => {
                               gameManager.ShowDetail("BookShelf");
                           }, false);
        ClickEvent.SetOnClickEvent(roomGO["GachaRed"],
                           () => {
                               gameManager.ShowDetail("Gacha");
                           }, false);
        ClickEvent.SetOnClickEvent(roomGO["FenceQuest"],
                           () => {
                               gameManager.ShowDetail("FenceQuest");
                           }, false);
        ClickEvent.SetOnClickEvent(roomGO["Note"],
                           () => {
                               gameManager.ShowDetail("Note");
                           }, false);
        ClickEvent.SetOnClickEvent(roomGO["BookCollider"],
                           () => {
                               // Stage 1: the first tap slides the book aside and sets
                               // OnClickMoveBook.
                               if (!UserData.GetFlag("OnClickMoveBook"))
                               {
                                   OnClickMoveBook();
                               }
                               else if (!UserData.GetFlag("BookShelfQuestClear"))
                               {
                                   // Stage 2: until the bookshelf quest is cleared, taps open its
                                   // detail view.
                                   gameManager.ShowDetail("BookShelfQuest");
                               }
                               else {
                                   // Stage 3: after the quest is cleared, taps give the glue, and
                                   // GetItemGlue ignores taps after the first.
                                   GetItemGlue();
                               }
                           }, false);
        //白猫クリック処理
        ClickEvent.SetOnClickEvent(roomGO["WhiteCat"],
                           () => {
                               gameManager.ShowTapText("OnClickWhiteCatR3");
                           }, false);

        //フラグによって切り替え
        ChangeImagesByFlag();

        yield return null;
    }

    /// <summary>
    /// フラグごとに画像を切り替える
    /// </summary>
    public void ChangeImagesByFlag()
    {
        //ファンスクエストをクリアしたら
        if (UserData.GetFlag("FenceQuestClear"))
        {
            // Clearing the fence quest removes the fence and shows the white cat.
            roomGO["Fence"].SetActive(false);
            roomGO["WhiteCat"].SetActive(true);
        }

        //ルーム4へ移動したら
        if (UserData.GetFlag("VisitRoom4"))
        {
            // This check comes after the fence check, so once room 4 has been visited the cat
            // stays hidden.
            roomGO["WhiteCat"].SetActive(false);
        }

        //本棚の本をクリックしたら
        if (UserData.GetFlag("OnClickMoveBook"))
        {
            // Sets the book straight to the end point of the OnClickMoveBook tween, so the moved
            // book is restored when the room is entered again.
            roomGO["Book"].transform.localPosition = new Vector3(-70f, 0f, -6f);
        }

        //カプセルが落下したら
        if (UserData.GetFlag("DropCapsule"))
        {
            roomGO["GachaRed1"].SetActive(false);
            // Follows the gacha's DropCapsule flag and swaps the red gacha picture.
            roomGO["GachaRed2"].SetActive(true);
        }

        //フィギュア獲得したら
        if (UserData.GetFlag("GetItemFigure"))
        {
            roomGO["GachaRed2"].SetActive(false);
            // This runs after the drop check, so after the figure is taken GachaRed1 shows again
            // even though both flags are set.
            roomGO["GachaRed1"].SetActive(true);
        }

        //ドライバー使用したら
        if (UserData.GetFlag("UseItemDriverBoard"))
        {
            roomGO["BookShelfBoard1"].SetActive(false);
            // The board chain goes from the driver being used, to the board being tapped (the
            // manga appears), to the manga being taken; each later check overrides the earlier
            // one's visibility.
            roomGO["BookShelfBoard2"].SetActive(true);
        }

        //本棚の板クリックしたら
        if (UserData.GetFlag("OnClickBookShelfBoard"))
        {
            roomGO["BookShelfBoard2"].SetActive(false);
            roomGO["Manga"].SetActive(true);
        }

        //マンガを獲得したら
        if (UserData.GetFlag("GetItemManga"))
        {
            roomGO["Manga"].SetActive(false);
        }

        //本棚のクエストをクリアしたら
        if (UserData.GetFlag("BookShelfQuestClear"))
        {
            roomGO["BookShelfQuest1"].SetActive(false);
            // The quest marker goes to its cleared state; the glue check below then moves it on to
            // its third state.
            roomGO["BookShelfQuest2"].SetActive(true);
        }

        //のりを獲得したら
        if (UserData.GetFlag("GetItemGlue"))
        {
            roomGO["BookShelfQuest2"].SetActive(false);
            roomGO["BookShelfQuest3"].SetActive(true);
        }
    }

    /// <summary>
    /// 本をクリックしたら移動する処理
    /// </summary>
    private void OnClickMoveBook()
    {
        UserData.SetFlag("OnClickMoveBook", true);
        // The flag is set before the 1 s tween, so a tap during the slide already goes to stage 2.
        roomGO["Book"].transform.DOLocalMove(new Vector3(-70f, 0f, -6f), 1.0f);
    }

    /// <summary>
    /// のり獲得処理
    /// </summary>
    public void GetItemGlue()
    {
        // Keeps repeated taps in stage 3 from adding the glue again.
        if (UserData.GetFlag("GetItemGlue"))
        {
            return;
        }

        // Adds item id 16, sets the flag, shows the pickup text and refreshes the quest marker.
        gameManager.GetItem(16, true);
        UserData.SetFlag("GetItemGlue", true);
        gameManager.ShowTapText("GetItemGlue");
        ChangeImagesByFlag();
    }
}
