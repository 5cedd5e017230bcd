//
// ラックの詳細図
//
using ADV_GameSystem.Scripts;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Rack close-up: a shine opens the RackUnder detail, the door opens the RackQuest detail until
/// that quest is cleared and afterwards opens, and the jerky can be picked up once. Flags for the
/// earring, the quest and the jerky decide what is shown.
/// </summary>
public class DetailRackController : LayoutController
{
    /// <summary> 各オブジェクト格納場所 </summary>
    private static Dictionary<string, GameObject> roomGO = new Dictionary<string, GameObject>();
    /// <summary> ゲームマネージャ </summary>
    private GameManager gameManager;

    public override IEnumerator OnActiveLayout()
    {
        UserData.isDetail = true;

        //格納したオブジェクト取得
        ObjectController.GetAllGameObject(this.gameObject);
        roomGO = ObjectController.ObjectGO;
        //全ての画像を非表示にする
        ObjectController.HideDictionary();
        //ゲームマネージャー取得
        gameManager = GameObject.Find("GameManager").GetComponent<GameManager>();
        //矢印非表示
        gameManager.SetArrow(string.Empty);

        //クリックイベント設定
        ClickEvent.SetOnClickEvent(roomGO["ButtonBatsu"],
                           () => {
                               gameManager.HideDetail();
                               Sound.PlaySE("pyoko", 1.0f);
                           }, false);
        ClickEvent.SetOnClickEvent(roomGO["Shine"],
                   () => {
                       // Opens a different detail view; this one stays as it is underneath.
                       gameManager.ShowDetail("RackUnder");
                   }, false);
        ClickEvent.SetOnClickEvent(roomGO["DoorClose"],
                   () => {
                       // Until RackQuestClear is set, tapping the door sends the player to the
                       // quest view instead of opening it.
                       if (!UserData.GetFlag("RackQuestClear"))
                       {
                           gameManager.ShowDetail("RackQuest");
                           return;
                       }

                       // Opening the door only swaps the two door objects and sets no flag, so
                       // ChangeImagesByFlag does not restore it.
                       OnClickRackDoor();
                   }, false);
        ClickEvent.SetOnClickEvent(roomGO["Jerky"],
                   () => {
                       GetItemJerky();
                   }, false);

        ChangeImagesByFlag();

        yield return null;
    }

    /// <summary>
    /// フラグによって画像を切り替える
    /// </summary>
    private void ChangeImagesByFlag()
    {
        //ピアスを獲得したら
        if (UserData.GetFlag("GetItemEarring"))
        {
            // The shine is hidden once the earring has been taken.
            roomGO["Shine"].SetActive(false);
        }

        //ラッククエストをクリアしたら
        if (UserData.GetFlag("RackQuestClear"))
        {
            // Swaps the quest marker to its cleared picture.
            roomGO["Quest1"].SetActive(false);
            roomGO["Quest2"].SetActive(true);
        }

        //ビーフジャーキー獲得したら
        if (UserData.GetFlag("GetItemJerky"))
        {
            // Also runs right after the pickup, so the jerky disappears at once and cannot be
            // taken twice.
            roomGO["Jerky"].SetActive(false);
        }
    }

    /// <summary>
    /// ラックのドアを開く処理
    /// </summary>
    private void OnClickRackDoor()
    {
        roomGO["DoorClose"].SetActive(false);
        roomGO["DoorOpen"].SetActive(true);
    }

    /// <summary>
    /// ビーフジャーキー獲得処理
    /// </summary>
    public void GetItemJerky()
    {
        // Adds item id 11 through GameManager, sets the flag that hides the jerky, and shows the
        // pickup text.
        gameManager.GetItem(11, true);
        UserData.SetFlag("GetItemJerky", true);
        gameManager.ShowTapText("GetItemJerky");
        ChangeImagesByFlag();
    }
}
