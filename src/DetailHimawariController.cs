/*
 * Close-up of a sunflower picture that holds the mop: the close button leaves the view, tapping
 * the mop adds it to the inventory, and tapping the picture with the VoiceMachine item selected
 * shows its text. The GetItemMop flag keeps the mop hidden on later visits.
 */
using ADV_GameSystem.Scripts;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// ヒマワリの絵画
/// </summary>
public class DetailHimawariController : LayoutController
{
    /// <summary> 各オブジェクト格納場所 </summary>
    private static Dictionary<string, GameObject> roomGO = new Dictionary<string, GameObject>();
    /// <summary> ゲームマネージャ </summary>
    private GameManager gameManager;

    public override IEnumerator OnActiveLayout()
    {
        // Marks a detail view as open; the room controllers set this back to false.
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
        ClickEvent.SetOnClickEvent(roomGO["Mop"],
                   () => {
                       // No flag check is made on the click itself; after the pickup,
                       // ChangeImagesByFlag hides the mop so it cannot be tapped again.
                       GetItemMop();
                   }, false);
        ClickEvent.SetOnClickEvent(roomGO["Picture"],
                   () => {
                       if (UserData.selectedItem == (int)ItemData.ItemID.VoiceMachine)
                       {
                           // With no item or any other item selected, tapping the picture does
                           // nothing.
                           gameManager.ShowTapText("UseItemVoiceMachineHimawari");
                       }
                   }, false);

        ChangeImagesByFlag();

        yield return null;
    }

    /// <summary>
    /// フラグによって画像を切り替える
    /// </summary>
    private void ChangeImagesByFlag()
    {
        //フラグごとに切り替える

        //モップを獲得したら
        if (UserData.GetFlag("GetItemMop"))
        {
            // Runs on each activation and after the pickup, so the mop stays hidden for the rest
            // of the save.
            roomGO["Mop"].SetActive(false);
        }
    }

    /// <summary>
    /// モップ獲得処
    /// </summary>
    public void GetItemMop()
    {
        // Adds item id 3 through GameManager, sets the flag, shows the pickup text, then refreshes
        // the view to hide the mop.
        gameManager.GetItem(3, true);
        UserData.SetFlag("GetItemMop", true);
        gameManager.ShowTapText("GetItemMop");
        ChangeImagesByFlag();
    }
}
