/*
 * Runs the escape door close-up. A wrench on the bolt unlocks the plate, clicking the plate opens
 * it, charcoal on the code reveals four number panels, and the panels form a combination lock.
 * Panel values live in answer and are copied into UserData on every click, so SetImage can restore
 * them when the view opens again. Each click runs AnswerCheck and then AnswerJudge, which share
 * the isEqual field; a full match sets EscapeDoorQuestClear, and after that panel clicks only
 * close the view.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using DG.Tweening;
using System;

public class DetailEscapeDoorQuestController : LayoutController
{
    private GameManager gameManager;
    private static Dictionary<string, GameObject> roomGO = new Dictionary<string, GameObject>();
    /// <summary>
    /// Index 0 is never written by a panel, so it stays 0 and always matches correctAnswer[0];
    /// panels 1 to 4 use indexes 1 to 4.
    /// </summary>
    private int[] answer = new int[5];
    private int[] correctAnswer = new int[]{ 0, 11, 3, 6, 8};
    /// <summary>
    /// Each check starts with this set to true; AnswerCheck clears it on the first mismatch and
    /// AnswerJudge sets it back, so the next check starts fresh.
    /// </summary>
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

        ClickEvent.SetOnClickEvent(roomGO["Bolt"], () =>
        {
            UseItemWrench();
        });

        ClickEvent.SetOnClickEvent(roomGO["CloseDoor"], () =>
        {
            OnClickEscapeDoorQuestPlate();
        });

        ClickEvent.SetOnClickEvent(roomGO["Code1"], () =>
        {
            UseItemCharcoal();
        });

        // i_Copy gives each handler its own value; capturing the loop variable itself would leave
        // every panel reporting 5 once the loop ends.
        for (int i = 1; i <= 4; i++)
        {
            int i_Copy = i;
            ClickEvent.SetOnClickEvent(roomGO["Panel" + i_Copy], () =>
            {
                OnClickPanel(i_Copy);
            }, true);
        }

        SetImage();

        ChangeImagesByFlag();

        yield return null;
    }

    private void ChangeImagesByFlag()
    {
        //レンチを使った
        if (UserData.GetFlag("UseItemWrench"))
        {
            roomGO["Bolt"].SetActive(false);
        }

        //プレートをクリックした
        if (UserData.GetFlag("OnClickEscapeDoorQuestPlate"))
        {
            roomGO["CloseDoor"].SetActive(false);
        }

        //炭を使った
        if (UserData.GetFlag("UseItemCharcoal"))
        {
            // The charcoal stage swaps the code image and shows the panel group at the same time.
            roomGO["Code1"].SetActive(false);
            roomGO["Code2"].SetActive(true);
            roomGO["Panel"].SetActive(true);
        }
    }

    private void UseItemWrench()
    {
        //レンチ
        if (UserData.selectedItem != (int)ItemData.ItemID.Wrench)
        {
            return;
        }

        gameManager.UseItem(false);
        UserData.SetFlag("UseItemWrench", true);
        Sound.PlaySE("shimeru");
        ChangeImagesByFlag();
    }

    private void OnClickEscapeDoorQuestPlate()
    {
        //プレートを押してもなにも起こらない
        if (!UserData.GetFlag("UseItemWrench"))
        {
            return;
        }

        UserData.SetFlag("OnClickEscapeDoorQuestPlate", true);
        ChangeImagesByFlag();
    }

    private void UseItemCharcoal()
    {
        //炭
        if (UserData.selectedItem != (int)ItemData.ItemID.Charcoal)
        {
            return;
        }

        gameManager.UseItem(false);
        UserData.SetFlag("UseItemCharcoal", true);
        gameManager.ShowTapText("UseItemCharcoal");
        ChangeImagesByFlag();
    }

    private void Reset()
    {
        answer = new int[5];
        // Starts from 1 because index 0 belongs to no panel; stored answers go back to 0 and each
        // panel shows its 0 sprite.
        for (int i = 1;i<= answer.Length - 1; i++)
        {
            UserData.SetEscapeDoorQuestAnswer(i, 0);
            roomGO["Panel" + i].GetComponent<SpriteRenderer>().sprite = GameManager.atlasSprite4.GetSprite("DetailEscapeDooeQuest_Panel" + answer[i]);
        }
        isEqual = true;
    }
    private void SetImage()
    {
        for (int i = 1; i <= answer.Length - 1; i++)
        {
            answer[i] = UserData.GetEscapeDoorQuestAnswer(i);
            roomGO["Panel" + i].GetComponent<SpriteRenderer>().sprite = GameManager.atlasSprite4.GetSprite("DetailEscapeDooeQuest_Panel" + answer[i]);
        }
    }
    private void OnClickPanel(int panelNumber)
    {
        //クリア時は答えが変化しない
        if (UserData.GetFlag("EscapeDoorQuestClear") == true)
        {
            gameManager.HideDetail();
            return;
        }

        Sound.PlaySE("pyoko");
        // Values cycle from 0 to 11 and wrap, so a panel at 11 goes back to 0, and reaching 11
        // from 0 takes eleven clicks.
        if (answer[panelNumber] < 11)
        {
            answer[panelNumber]++;
        }
        else
        {
            answer[panelNumber] = 0;
        }
        UserData.SetEscapeDoorQuestAnswer(panelNumber, answer[panelNumber]);
        roomGO["Panel" + panelNumber].GetComponent<SpriteRenderer>().sprite = GameManager.atlasSprite4.GetSprite("DetailEscapeDooeQuest_Panel" + answer[panelNumber]);
        AnswerCheck();
    }
    private void AnswerCheck()
    {
        //クリア時は条件をチェックしない
        if (UserData.GetFlag("EscapeDoorQuestClear") == true)
        {
            gameManager.HideDetail();
            return;
        }

        // Compares all five slots, including the fixed slot 0. Panels reading 11, 3, 6, 8 clear
        // the lock, while any slot that is off stops the loop at that index.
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
            isEqual = true;
        }
        else
        {
            UserData.SetFlag("EscapeDoorQuestClear", true);
            gameManager.ShowTapText("EscapeDoorQuestClear");
        }
    }
}
