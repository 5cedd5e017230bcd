/*
 * Runs the statue close-up. Four eyes each cycle through five states, and matching correctAnswer
 * sets StatueQuestClear, which slides a panel aside to reveal a coin the player can pick up. Eye
 * values are kept in answer, saved to UserData on each click and reloaded by SetImage when the
 * view opens. AnswerCheck and AnswerJudge share isEqual as in the other lock puzzles, and once the
 * puzzle is cleared the eyes stop responding.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using DG.Tweening;

public class DetailStatueQuestController : LayoutController
{
    private GameManager gameManager;
    private static Dictionary<string, GameObject> roomGO = new Dictionary<string, GameObject>();
    /// <summary>
    /// Eyes start at 1, not 0; index 0 belongs to no eye and stays 0 to match correctAnswer[0].
    /// </summary>
    private int[] answer = new int[] { 0,1,1,1,1 };
    /// <summary>
    /// So the solved eyes read 4, 2, 3 and 3.
    /// </summary>
    private int[] correctAnswer = new int[] { 0, 4, 2, 3, 3 };
    private bool isEqual = true;

    public override IEnumerator OnActiveLayout()
    {
        //UIイベントスタート
        UserData.isDetail = true;

        ObjectController.GetAllGameObject(this.gameObject);
        roomGO = ObjectController.ObjectGO;
        ObjectController.HideDictionary();
        gameManager = GameObject.Find("GameManager").GetComponent<GameManager>();
        gameManager.SetArrow(string.Empty);

        ClickEvent.SetOnClickEvent(roomGO["ButtonBatsu"], () =>
        {
            gameManager.HideDetail();
            Sound.PlaySE("pyoko");
        });

        ClickEvent.SetOnClickEvent(roomGO["Coin"], () =>
        {
            GetItemCoin();
        });

        for (int i = 1; i <= 4; i++)
        {
            int i_Copy = i;
            ClickEvent.SetOnClickEvent(roomGO["Eye" + i], () =>
            {
                OnClickEye(i_Copy);
            }, true);
        }

        SetImage();

        ChangeImagesByFlag();

        yield return null;
    }

    private void ChangeImagesByFlag()
    {

        if (UserData.GetFlag("StatueQuestClear"))
        {
            roomGO["Slide1"].SetActive(false);
            roomGO["Slide2"].SetActive(true);
        }
        //コインを拾った
        if (UserData.GetFlag("GetItemCoin"))
        {
            roomGO["Coin"].SetActive(false);
        }
    }

    public void GetItemCoin()
    {
        gameManager.GetItem((int)ItemData.ItemID.Coin, true);
        UserData.SetFlag("GetItemCoin", true);
        gameManager.ShowTapText("GetItemCoin");      //コインを拾った
        ChangeImagesByFlag();
    }
    private void Reset()
    {
        answer = new int[] { 0, 1, 1, 1, 1 };
        for (int i = 1; i <= answer.Length - 1; i++)
        {
            UserData.SetStatueQuestAnswer(i, 0);
            roomGO["Eye" + i].GetComponent<SpriteRenderer>().sprite = GameManager.atlasSprite1.GetSprite("DetailStatue_Eye" + answer[i]);
        }
        isEqual = true;
    }
    private void SetImage()
    {
        for (int i = 1; i <= answer.Length - 1; i++)
        {
            // A stored 0 is rewritten as 1, so every eye shows one of its five states.
            if (UserData.GetStatueQuestAnswer(i) == 0) { UserData.SetStatueQuestAnswer(i, 1); }
            answer[i] = UserData.GetStatueQuestAnswer(i);
            roomGO["Eye" + i].GetComponent<SpriteRenderer>().sprite = GameManager.atlasSprite1.GetSprite("DetailStatue_Eye" + answer[i]);
        }
    }
    private void OnClickEye(int eyeNumber)
    {

        //クリア時は答えが変化しない
        if (UserData.GetFlag("StatueQuestClear") == true)
        {
            // Cleared eyes ignore clicks silently, without closing the view.
            return;
        }

        Sound.PlaySE("pyoko");
        // Values cycle from 1 to 5 and wrap to 1, so eye 1 needs three clicks to go from 1 to 4.
        if (answer[eyeNumber] < 5)
        {
            answer[eyeNumber]++;
        }
        else
        {
            answer[eyeNumber] = 1;
        }
        UserData.SetStatueQuestAnswer(eyeNumber, answer[eyeNumber]);
        roomGO["Eye" + eyeNumber].GetComponent<SpriteRenderer>().sprite = GameManager.atlasSprite1.GetSprite("DetailStatue_Eye" + answer[eyeNumber]);
        AnswerCheck();
    }
    private void AnswerCheck()
    {
        //クリア時は条件をチェックしない
        if (UserData.GetFlag("StatueQuestClear") == true)
        {
            return;
        }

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
    private void AnswerJudge()
    {
        if (!isEqual)
        {
            // Set back to true so the next click starts a fresh comparison.
            isEqual = true;
        }
        else
        {
            UserData.SetFlag("StatueQuestClear", true);
            gameManager.ShowTapText("QuestClear");
            // Invoke calls ChangeImagesByFlag by name after 0.5 seconds, so the slide changes half
            // a second after the clear text is requested rather than at once.
            Invoke("ChangeImagesByFlag",0.5f);
        }
    }
}
