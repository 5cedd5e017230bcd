/*
 * Runs a nine-button toggle puzzle reached from the operation board. Each click flips one entry of
 * answer, stores it in UserData and redraws that button. AnswerCheck then compares the whole array
 * with correctAnswer, and a match sets OperationBoardQuestClear, shows the clear text and takes
 * the Glass item away. SetImage rebuilds the buttons from UserData when the view opens.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using DG.Tweening;
using System;

public class DetailOperationBoardQuestController : LayoutController
{
    private GameManager gameManager;
    private static Dictionary<string, GameObject> roomGO = new Dictionary<string, GameObject>();
    /// <summary>
    /// Ten slots for nine buttons: index 0 is never toggled, so it stays false and matches
    /// correctAnswer[0].
    /// </summary>
    private bool[] answer = new bool[10];
    /// <summary>
    /// Read from index 1, the target is buttons 1, 3, 4, 5, 6, 7 and 9 pressed, and 2 and 8
    /// released.
    /// </summary>
    private bool[] correctAnswer = new bool[] { false,true,false,true,true,true,true,true,false,true };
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

        for (int i = 1; i <= 9; i++)
        {
            // Copied so each handler keeps its own button number rather than the loop variable's
            // final value.
            int i_Copy = i;
            ClickEvent.SetOnClickEvent(roomGO["Button" + i], () =>
            {
                OnClickButton(i_Copy);
            }, true);
        }

        SetImage();

        ChangeImagesByFlag();

        yield return null;
    }

    private void ChangeImagesByFlag()
    {

    }
    private void Reset()
    {
        answer = new bool[10];
        for (int i = 1; i <= answer.Length - 1; i++)
        {
            UserData.SetOperationBoardQuestAnswer(i, answer[i]);
            roomGO["Button" + i].GetComponent<SpriteRenderer>().sprite = GameManager.atlasSprite4.GetSprite("DetailOperationBoardQuest_Button");
        }
        isEqual = true;
    }
    private void SetImage()
    {
        for (int i = 1; i <= answer.Length -1; i++)
        {
            answer[i] = UserData.GetOperationBoardQuestAnswer(i);
            ChangeButton(i);
        }
    }
    private void OnClickButton(int buttonNumber)
    {

        //クリア時は答えが変化しない
        if (UserData.GetFlag("OperationBoardQuestClear") == true)
        {
            gameManager.HideDetail();
            return;
        }

        Sound.PlaySE("pyoko");

        if (!answer[buttonNumber])
        {
            answer[buttonNumber] = true;
        }
        else
        {
            answer[buttonNumber] = false;
        }
        UserData.SetOperationBoardQuestAnswer(buttonNumber, answer[buttonNumber]);
        ChangeButton(buttonNumber);
        AnswerCheck();
    }

    /// <summary>
    /// Picks the released or pressed sprite from the current answer value; SetImage and
    /// OnClickButton both call it, so the stored state and the image agree.
    /// </summary>
    private void ChangeButton(int buttonNumber)
    {
        if (answer[buttonNumber] == false)
        {
            roomGO["Button" + buttonNumber].GetComponent<SpriteRenderer>().sprite = GameManager.atlasSprite4.GetSprite("DetailOperationBoardQuest_Button");
        }
        else
        {
            roomGO["Button" + buttonNumber].GetComponent<SpriteRenderer>().sprite = GameManager.atlasSprite4.GetSprite("DetailOperationBoardQuest_ButtonPush");
        }

    }

    private void AnswerCheck()
    {
        // This method has no clear guard of its own; it relies on OnClickButton returning early
        // once the puzzle is cleared.
        for (int i = 0; i <= answer.Length - 1; i++)
        {
            if (!correctAnswer[i].Equals(answer[i]))
            {
                isEqual = false;
                break;
            }
        }

        if (!isEqual)
        {
            // Set back to true so the next click's check starts fresh; without this, one mismatch
            // would block clearing for the rest of this view.
            isEqual = true;
        }
        else
        {
            UserData.SetFlag("OperationBoardQuestClear", true);
            gameManager.ShowTapText("QuestClear");
            gameManager.LostItem((int)ItemData.ItemID.Glass);
            ChangeImagesByFlag();
        }

    }
}
