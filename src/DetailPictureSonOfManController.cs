/*
 * Close-up of a picture: the close button leaves the view with a sound, and tapping the picture
 * while the VoiceMachine item is selected shows the "UseItemVoiceMachineSonOfMan" text.
 * ChangeImagesByFlag is empty, so saved flags do not change the view.
 */
using ADV_GameSystem.Scripts;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class DetailPictureSonOfManController : LayoutController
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
        ClickEvent.SetOnClickEvent(roomGO["Picture"],
                   () => {
                       if (UserData.selectedItem == (int)ItemData.ItemID.VoiceMachine)
                       {
                           // Shown each time the picture is tapped with the VoiceMachine selected;
                           // no flag is recorded.
                           gameManager.ShowTapText("UseItemVoiceMachineSonOfMan");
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
    }
}
