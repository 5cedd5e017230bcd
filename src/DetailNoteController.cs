//
// ノートの詳細図
//
using ADV_GameSystem.Scripts;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Notebook view whose right button cycles through three states: 0 is the closed cover, 1 is the
/// open book on Page1, and 2 is the open book on Page2, then back to the cover.
/// </summary>
public class DetailNoteController : LayoutController
{
    /// <summary> 各オブジェクト格納場所 </summary>
    private static Dictionary<string, GameObject> roomGO = new Dictionary<string, GameObject>();
    /// <summary> ゲームマネージャ </summary>
    private GameManager gameManager;
    /// <summary> ページ </summary>
    private int page = 0;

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

        ClickEvent.SetOnClickEvent(roomGO["ButtonRight"],
                   () => {
                        ChangePage();
                    }, true);

        ChangeImagesByFlag();

        yield return null;
    }

    /// <summary>
    /// フラグによって画像を切り替える
    /// </summary>
    private void ChangeImagesByFlag()
    {
    }

    /// <summary>
    /// ページの切り替え処理
    /// </summary>
    private void ChangePage()
    {
        // Moves forward and wraps, so 0 goes to 1, 1 to 2, and 2 back to 0.
        if(page < 2 )
        {
            page++;
        }
        else
        {
            page = 0;
        }

        Sound.PlaySE("page", 1.0f);

        if(page == 0)
        {
            // Back to the cover: the open base is hidden, and the page objects stay as they were
            // under it.
            roomGO["CloseBase"].SetActive(true);
            roomGO["OpenBase"].SetActive(false);

        }
        else if(page == 1)
        {
            roomGO["CloseBase"].SetActive(false);
            roomGO["OpenBase"].SetActive(true);
            roomGO["Page1"].SetActive(true);
            roomGO["Page2"].SetActive(false);

        }
        else if(page == 2)
        {
            // Page 2 leaves the bases alone, because state 2 is only reached from state 1, which
            // has already shown OpenBase.
            roomGO["Page1"].SetActive(false);
            roomGO["Page2"].SetActive(true);
        }
     }
}
