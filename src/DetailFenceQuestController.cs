//
// クエストの回答図
//
using ADV_GameSystem.Scripts;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Sequence lock with two buttons: each press records the button number in the next slot of answer,
/// and the sixth press checks the sequence against correctAnswer, for example 2, 1, 2, 2, 1, 1.
/// </summary>
public class DetailFenceQuestController : LayoutController
{
    /// <summary> 各オブジェクト格納場所 </summary>
    private static Dictionary<string, GameObject> roomGO = new Dictionary<string, GameObject>();
    /// <summary> ゲームマネージャ </summary>
    private GameManager gameManager;
    /// <summary> ボタンのカウント </summary>
    private int buttonCount = 0;
    /// <summary> 回答 </summary>
    private int[] answer = new int[7];
    /// <summary> 正解 </summary>
    private int[] correctAnswer = { 0, 2, 1, 2, 2, 1, 1 };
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
        //矢印非表示
        gameManager.SetArrow(string.Empty);

        //クリックイベント設定
        ClickEvent.SetOnClickEvent(roomGO["ButtonBatsu"],
                           () => {
                               gameManager.HideDetail();
                               Sound.PlaySE("pyoko", 1.0f);
                           }, false);

        // i_Copy keeps each button's own number inside its lambda instead of the shared loop
        // variable.
        for (int i = 1; i <= 2; i++)
        {
            int i_Copy = i;
            ClickEvent.SetOnClickEvent(roomGO["Button" + i_Copy],
                               () => {
                                   OnClickButton(i_Copy);
                               }, true);
        }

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
        answer = new int[7];
        buttonCount = 0;
        isEqual = true;
    }

    /// <summary>
    /// ボタンクリック処理
    /// </summary>
    private void OnClickButton(int buttonNumber)
    {
        // After the quest is cleared, either button only closes the view, so buttonCount can never
        // move past 6 and index past the array.
        if (UserData.GetFlag("FenceQuestClear"))
        {
            gameManager.HideDetail();
            return;
        }

        buttonCount++;
        Sound.PlaySE("pyoko", 1.0f);

        // A wrong sequence leads to Reset, which sets buttonCount back to 0, so the next attempt
        // again starts at slot 1.
        answer[buttonCount] = buttonNumber;

        if (buttonCount == 6)
        {
            AnswerCheck();
        }
    }

    /// <summary>
    /// 回答チェック
    /// </summary>
    private void AnswerCheck()
    {
        //クエストクリアフラグがtrueの場合
        if (UserData.GetFlag("FenceQuestClear"))
        {
            return;
        }

        // Checks all seven slots in order and stops at the first difference.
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
            // A wrong sequence shows no message; it only clears the recorded presses, the counter
            // and isEqual.
            Reset();
        }
        else {
            // The clear flag makes further button presses close the view instead of recording
            // input.
            UserData.SetFlag("FenceQuestClear", true);
            gameManager.ShowTapText("QuestClear");
        }
    }
}
