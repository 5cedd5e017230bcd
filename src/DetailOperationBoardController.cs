/*
 * Handles the operation board close-up. A card key in the reader reveals a protrusion, and the
 * Glass item can be placed on it and taken back. The Glass state is a two-way flag, so
 * ChangeImagesByFlag shows or hides the Glass object on each call rather than only switching it
 * on.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using DG.Tweening;

public class DetailOperationBoardController : LayoutController
{
    private GameManager gameManager;
    private static Dictionary<string, GameObject> roomGO = new Dictionary<string, GameObject>();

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

        ClickEvent.SetOnClickEvent(roomGO["Protrusion"], () =>
        {
            UseItemGlass();
        });

        ClickEvent.SetOnClickEvent(roomGO["CardReader1"], () =>
        {
            UseItemCardKey();
        });

        ClickEvent.SetOnClickEvent(roomGO["Glass"], () =>
        {
            ReturnItemGlass();
        });

        ChangeImagesByFlag();

        yield return null;
    }

    private void ChangeImagesByFlag()
    {
        //仮眼鏡はめてるよ
        if (UserData.GetFlag("UseItemGlass"))
        {
            // This flag, unlike the one-way stages, is cleared again by ReturnItemGlass, so both
            // branches are needed to hide the glass.
            roomGO["Glass"].SetActive(true);
        }
        else
        {
            roomGO["Glass"].SetActive(false);
        }

        //カードキーをスリットにはめた
        if (UserData.GetFlag("UseItemCardKeyOperationBoard"))
        {
            // The reader image swap and the protrusion appear together once the card key is used.
            roomGO["CardReader1"].SetActive(false);
            roomGO["CardReader2"].SetActive(true);
            roomGO["Protrusion"].SetActive(true);
        }
    }

    private void UseItemCardKey()
    {
        //カードキー
        if (UserData.selectedItem != (int)ItemData.ItemID.CardKey)
        {
            return;
        }

        gameManager.UseItem(false);
        UserData.SetFlag("UseItemCardKeyOperationBoard", true);
        ChangeImagesByFlag();
    }

    private void UseItemGlass()
    {
        //仮の眼鏡
        if (UserData.selectedItem != (int)ItemData.ItemID.Glass)
        {
            // Clicking the protrusion without Glass selected opens the OperationBoardQuest view
            // instead of placing anything.
            gameManager.ShowDetail("OperationBoardQuest");
            return;
        }

        gameManager.UseItem(false);
        UserData.SetFlag("UseItemGlass", true);
        ChangeImagesByFlag();
    }

    /// <summary>
    /// Gives the Glass item back and clears UseItemGlass; ChangeImagesByFlag then hides the Glass
    /// object, so it can be placed again.
    /// </summary>
    private void ReturnItemGlass()
    {
        gameManager.GetItem((int)ItemData.ItemID.Glass, true);
        UserData.SetFlag("UseItemGlass", false);
        gameManager.ShowTapText("ReturnItemGlass");   //持ってたメガネを仮の眼鏡に戻した。。
        ChangeImagesByFlag();
    }
}
