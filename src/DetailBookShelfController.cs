/*
 * Drives the bookshelf close-up as a three-stage chain kept in UserData flags. Using the Driver
 * item on the screw reveals a board, clicking that board reveals the manga, and clicking the manga
 * gives it to the player. Each handler sets its flag and then calls ChangeImagesByFlag, which
 * rebuilds visibility from the flags alone, so reopening the view shows the same stage.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using DG.Tweening;

public class DetailBookShelfController : LayoutController
{
    private GameManager gameManager;
    /// <summary>
    /// Static, and replaced with ObjectController.ObjectGO on each activation, so it holds the
    /// objects collected for this layout when it was last activated.
    /// </summary>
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

        ClickEvent.SetOnClickEvent(roomGO["Screw"], () =>
        {
            UseItemDriver();
        });

        ClickEvent.SetOnClickEvent(roomGO["Board"], () =>
        {
            OnClickBookShelfBoard();
        });

        ClickEvent.SetOnClickEvent(roomGO["Manga"], () =>
        {
            GetItemManga();
        });

        ChangeImagesByFlag();

        yield return null;
    }

    /// <summary>
    /// The checks run in stage order and later ones override earlier ones: with the first two flags
    /// set, the first block shows Board and the second hides it again, leaving only Manga.
    /// </summary>
    private void ChangeImagesByFlag()
    {
        //ドライバーつかって調べた
        if (UserData.GetFlag("UseItemDriverBoard"))
        {
            roomGO["Screw"].SetActive(false);
            roomGO["Board"].SetActive(true);
        }

        //調べて穴みつけた
        if (UserData.GetFlag("OnClickBookShelfBoard"))
        {
            roomGO["Board"].SetActive(false);
            roomGO["Manga"].SetActive(true);
        }

        //本拾った
        if (UserData.GetFlag("GetItemManga"))
        {
            roomGO["Manga"].SetActive(false);
        }
    }

    private void UseItemDriver()
    {
        //ドライバー
        if (UserData.selectedItem != (int)ItemData.ItemID.Driver)
        {
            // Any other selected item does nothing here.
            return;
        }

        gameManager.UseItem(true);
        UserData.SetFlag("UseItemDriverBoard", true);
        Sound.PlaySE("driver");
        ChangeImagesByFlag();
    }

    private void OnClickBookShelfBoard()
    {
        //ドライバーつかわずに調べても何にもない
        if (!UserData.GetFlag("UseItemDriverBoard"))
        {
            // Clicking the board before the screw is removed does nothing, so the stages cannot be
            // skipped.
            return;
        }

        UserData.SetFlag("OnClickBookShelfBoard", true);
        ChangeImagesByFlag();
    }

    public void GetItemManga()
    {
        gameManager.GetItem((int)ItemData.ItemID.Manga, true);
        UserData.SetFlag("GetItemManga", true);
        gameManager.ShowTapText("GetItemManga");    //漫画拾った
        ChangeImagesByFlag();
    }
}
