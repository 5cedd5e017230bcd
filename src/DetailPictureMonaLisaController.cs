/*
 * Close-up of the Mona Lisa picture: the close button leaves the view, and tapping the cat always
 * shows the "UnselectedVoiceMachineMonaLisa" text whatever item is selected. When the
 * UseItemEarring flag is set, the cat is hidden on each activation.
 */
using ADV_GameSystem.Scripts;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// モナリザの絵画
/// </summary>
public class DetailPictureMonaLisaController : LayoutController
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
        ClickEvent.SetOnClickEvent(roomGO["Cat"],
                   () => {
                       // No item check is made here, unlike the other pictures' VoiceMachine
                       // handlers.
                       gameManager.ShowTapText("UnselectedVoiceMachineMonaLisa");
                   }, false);

        ChangeImagesByFlag();

        yield return null;
    }

    /// <summary>
    /// フラグによって画像を切り替える
    /// </summary>
    private void ChangeImagesByFlag()
    {
        //イヤリング使用したら
        if (UserData.GetFlag("UseItemEarring"))
        {
            // Checked only when the view activates, so the cat is hidden the next time it opens
            // after the flag is set.
            roomGO["Cat"].SetActive(false);
        }
    }
}
