/*
 * Sets up the final room, whose images follow UserData flags set in its close-ups: the operation
 * board, the escape door quest plate and the door itself. The escape door opens only after
 * EscapeDoorQuestClear, and clicking the open door sets GameClear and loads MangaScene.
 * ChangeImagesByFlag runs on activation and after each change made in this room, so returning from
 * a close-up shows its progress.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using DG.Tweening;

public class Room10Controller : LayoutController
{
    private GameManager gameManager;
    private static Dictionary<string, GameObject> roomGO = new Dictionary<string, GameObject>();

    public override IEnumerator OnActiveLayout()
    {
        // Room views set isDetail to false, while the close-ups set it to true.
        UserData.isDetail = false;

        ObjectController.GetAllGameObject(this.gameObject);
        roomGO = ObjectController.ObjectGO;
        gameManager = GameObject.Find("GameManager").GetComponent<GameManager>();
        gameManager.SetArrow("L");

        // Once the door quest is cleared, clicking it does nothing.
        ClickEvent.SetOnClickEvent(roomGO["EscapeDooeQuest"], () =>
        {
            if(UserData.GetFlag("EscapeDoorQuestClear") == true)
            {
                return;
            }

            gameManager.ShowDetail("EscapeDooeQuest");
        });

        ClickEvent.SetOnClickEvent(roomGO["OperationBoard"], () =>
        {
            gameManager.ShowDetail("OperationBoard");
        });

        ClickEvent.SetOnClickEvent(roomGO["Laser"], () =>
        {
            gameManager.ShowTapText("OnClickLaser");
        });

        ClickEvent.SetOnClickEvent(roomGO["Mask"], () =>
        {
            OnClickMask();
        });

        ClickEvent.SetOnClickEvent(roomGO["DoorClose"], () =>
        {
            OnClickEscapeDoor();
        });

        ClickEvent.SetOnClickEvent(roomGO["DoorOpen"], () =>
        {
            GameClear();
        });

        ClickEvent.SetOnClickEvent(roomGO["WhiteCat"], () =>
        {
            gameManager.ShowTapText("OnClickWhiteCatR10");
        });

        ChangeImagesByFlag();

        yield return null;
    }

    private void ChangeImagesByFlag()
    {
        //カードキーを使った
        if (UserData.GetFlag("UseItemCardKeyOperationBoard"))
        {
            // Board images follow two flags. Without the card key nothing here changes; with it,
            // OperationBoard1 is hidden, and a placed glass picks OperationBoard3, otherwise
            // OperationBoard2.
            roomGO["OperationBoard1"].SetActive(false);

            //仮の眼鏡を持っている
            if (UserData.GetFlag("UseItemGlass"))
            {
                roomGO["OperationBoard2"].SetActive(false);
                roomGO["OperationBoard3"].SetActive(true);
            }
            else
            {
                roomGO["OperationBoard2"].SetActive(true);
                roomGO["OperationBoard3"].SetActive(false);
            }
        }

        //オペレーションボードクリア
        if (UserData.GetFlag("OperationBoardQuestClear"))
        {
            // Clearing the board puzzle swaps the laser for the white cat.
            roomGO["Laser"].SetActive(false);
            roomGO["WhiteCat"].SetActive(true);
        }

        //プレートをクリック
        if (UserData.GetFlag("OnClickEscapeDoorQuestPlate"))
        {
            roomGO["EscapeDooeQuest1"].SetActive(false);
            roomGO["EscapeDooeQuest2"].SetActive(true);
        }

        //脱出扉クリア
        if (UserData.GetFlag("EscapeDoorQuestClear"))
        {
            // This runs after the board block, so once both quests are cleared the cat shown above
            // ends up hidden.
            roomGO["WhiteCat"].SetActive(false);
        }

        //プレイヤーが扉を開けた
        if (UserData.GetFlag("OnClickEscapeDoor"))
        {
            roomGO["DoorClose"].SetActive(false);
            roomGO["DoorOpen"].SetActive(true);
        }
    }

    private void OnClickMask()
    {
        //スコープをゲットしてない
        if (UserData.GetFlag("GetItemScope") == false)
        {
            // The scope can be picked up only once; later clicks only show a text.
            GetItemScope();
        }
        //スコープをゲットしていたら
        else
        {
            gameManager.ShowTapText("GetItemScopeAfter");   //スコープは落ちている
        }

    }

    private void GetItemScope()
    {
        gameManager.GetItem((int)ItemData.ItemID.Scope, true);
        UserData.SetFlag("GetItemScope", true);
        gameManager.ShowTapText("GetItemScope");   //スコープを拾った
        ChangeImagesByFlag();
    }

    private void OnClickEscapeDoor()
    {
        //クエストクリアしてなかったら扉が開かない
        if (UserData.GetFlag("EscapeDoorQuestClear") == false)
        {
            // Before the quest is cleared, the door only shows text and no flag changes.
            gameManager.ShowTapText("EscapeDoorQuestClearBefore");   //縦に長い扉らしい
        }
        //クリアしたらドア開ける
        else
        {
            UserData.SetFlag("OnClickEscapeDoor", true);

            Sound.PlaySE("door_open");
            ChangeImagesByFlag();
        }
    }

    /// <summary>
    /// GameClear is set in UserData before ChangeScene is called.
    /// </summary>
    private void GameClear()
    {
        UserData.SetFlag("GameClear", true);
        LayoutController.ChangeScene("MangaScene");
    }
}
