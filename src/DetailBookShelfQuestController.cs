//
// クエストの回答図
//
using ADV_GameSystem.Scripts;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Four-panel picture puzzle: each of Panel1 to Panel4 steps through pictures 1 to 6 and saves its
/// choice through UserData, and the OK button compares the picks with correctAnswer. Once the
/// BookShelfQuestClear flag is set, the panels stop reacting and OK only closes the view.
/// </summary>
public class DetailBookShelfQuestController : LayoutController
{
    /// <summary> 各オブジェクト格納場所 </summary>
    private static Dictionary<string, GameObject> roomGO = new Dictionary<string, GameObject>();
    /// <summary> ゲームマネージャ </summary>
    private GameManager gameManager;
    /// <summary> 回答 </summary>
    private int[] answer = { 0, 1, 1, 1, 1 };
    /// <summary> 正解 </summary>
    private int[] correctAnswer = { 0, 6, 3, 6, 3 };
    /// <summary> 正誤 </summary>
    private bool isEqual = true;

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
        //矢印表示非表示
        gameManager.SetArrow(string.Empty);

        //クリックイベント設定
        ClickEvent.SetOnClickEvent(roomGO["ButtonBatsu"],
                           () => {
                               gameManager.HideDetail();
                               Sound.PlaySE("pyoko", 1.0f);
                           }, false);

        // i_Copy gives each handler its own panel number; the lambdas would otherwise capture the
        // shared loop variable and all see 5 once the loop ends.
        for (int i = 1; i <= 4; i++)
        {
            int i_Copy = i;
            ClickEvent.SetOnClickEvent(roomGO["Panel" + i_Copy],
                               () => {
                                   OnClickPanel(i_Copy);
                               }, true);
        }

        ClickEvent.SetOnClickEvent(roomGO["ButtonOK"],
                           () => {
                               //クエストクリアフラグがfalseの場合
                               if (!UserData.GetFlag("BookShelfQuestClear"))
                               {
                                   //回答チェック
                                   AnswerCheck();
                               }
                               else {
                                   gameManager.HideDetail();
                               }
                           }, false);

        // SetImage needs roomGO to be filled first, because it writes the saved picture onto each
        // panel's SpriteRenderer.
        SetImage();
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
    /// リセット
    /// </summary>
    private void Reset()
    {
        // Puts every panel back on picture 1, both in memory and in the save data, so reopening
        // the view does not bring back a wrong answer.
        answer = new int[] { 0, 1, 1, 1, 1 };

        for (int i = 1; i <= answer.Length - 1; i++)
        {
            UserData.SetBookShelfQuestAnswer(i, 1);
            roomGO["Panel" + i].GetComponent<SpriteRenderer>().sprite = GameManager.atlasSprite2.GetSprite("DetailBookShelfQuest_Panel" + answer[i]);
        }

        isEqual = true;
    }

    /// <summary>
    /// 答えの初期化
    /// </summary>
    private void SetImage()
    {
        //セーブされた回答に変更
        for (int i = 1; i <= answer.Length - 1; i++)
        {
            //セーブデータが0だった場合1にする
            if (UserData.GetBookShelfQuestAnswer(i) == 0)
            {
                // A saved value of 0 means the panel was never set; it is stored as 1 so that the
                // sprite name always ends in 1 to 6.
                UserData.SetBookShelfQuestAnswer(i, 1);
            }

            // Reloads the in-memory answer from the save each time the view opens, which is why
            // OnClickPanel saves on every click.
            answer[i] = UserData.GetBookShelfQuestAnswer(i);
            roomGO["Panel" + i].GetComponent<SpriteRenderer>().sprite = GameManager.atlasSprite2.GetSprite("DetailBookShelfQuest_Panel" + answer[i]);
        }
    }

    /// <summary>
    /// パネルクリック処理
    /// </summary>
    private void OnClickPanel(int panelNumber)
    {
        //クエストクリアフラグがtrueの場合
        if (UserData.GetFlag("BookShelfQuestClear"))
        {
            return;
        }

        Sound.PlaySE("pyoko", 1.0f);

        //絵柄を循環させる
        if (answer[panelNumber] < 6)
        {
            // Steps the picture forward and wraps 6 back to 1 (for example 5 becomes 6, then 6
            // becomes 1); the value is saved right away and the sprite is swapped to match.
            answer[panelNumber]++;
        }
        else {
            answer[panelNumber] = 1;
        }

        //セーブデータに保存
        UserData.SetBookShelfQuestAnswer(panelNumber, answer[panelNumber]);

        //絵柄を切り替える
        roomGO["Panel" + panelNumber].GetComponent<SpriteRenderer>().sprite = GameManager.atlasSprite2.GetSprite("DetailBookShelfQuest_Panel" + answer[panelNumber]);
    }

    /// <summary>
    /// 回答チェック
    /// </summary>
    private void AnswerCheck()
    {
        //クエストクリアフラグがtrueの場合
        if (UserData.GetFlag("BookShelfQuestClear"))
        {
            return;
        }

        // Slot 0 always matches (0 against 0), so only slots 1 to 4 decide; for example, picks 6,
        // 3, 6, 3 pass, and any other picks stop at the first slot that differs.
        for (int i = 0; i <= answer.Length - 1; i++)
        {
            if (!correctAnswer[i].Equals(answer[i]))
            {
                isEqual = false;
                break;
            }
        }

        AnswerJudge();
    }

    /// <summary>
    /// 回答の正誤判定
    /// </summary>
    private void AnswerJudge()
    {
        if (!isEqual)
        {
            gameManager.ShowTapText("QuestFailure");
            // After the failure text is shown, Reset puts the panels back on picture 1 and sets
            // isEqual to true for the next attempt.
            Reset();
        }
        else {
            // Setting the clear flag makes later panel clicks return at once and turns the OK
            // button into a close button.
            UserData.SetFlag("BookShelfQuestClear", true);
            gameManager.ShowTapText("QuestClear");
        }
    }
}
