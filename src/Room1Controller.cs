/*
 * Sets up the first room. Three objects open close-ups, the statue takes the Figure item, and the
 * white cat shows text until FenceQuestClear hides it. ChangeImagesByFlag swaps the driver image
 * after GetItemDriver and runs on activation and after the figure is used.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using DG.Tweening;

public class Room1Controller : LayoutController
{
    private GameManager gameManager;
    private static Dictionary<string, GameObject> roomGO = new Dictionary<string, GameObject>();

    public override IEnumerator OnActiveLayout()
    {
        UserData.isDetail = false;

        ObjectController.GetAllGameObject(this.gameObject);
        roomGO = ObjectController.ObjectGO;
        ObjectController.HideDictionary();
        gameManager = GameObject.Find("GameManager").GetComponent<GameManager>();
        // SetArrow gets "R" here, where the close-ups pass an empty string.
        gameManager.SetArrow("R");

        ClickEvent.SetOnClickEvent(roomGO["Poster"], () =>
        {
            gameManager.ShowDetail("Poster");
        });

        ClickEvent.SetOnClickEvent(roomGO["Driver1"], () =>
        {
            gameManager.ShowDetail("Driver");
        });

        ClickEvent.SetOnClickEvent(roomGO["CupRight"], () =>
        {
            gameManager.ShowDetail("Shelf");
        });

        ClickEvent.SetOnClickEvent(roomGO["Statue"], () =>
        {
            UseItemFigure();
        });

        ClickEvent.SetOnClickEvent(roomGO["WhiteCat"], () =>
        {
            gameManager.ShowTapText("OnClickWhiteCatR1");
        });

        ChangeImagesByFlag();

        yield return null;
    }

    private void ChangeImagesByFlag()
    {
        //ドライバー入手した
        if (UserData.GetFlag("GetItemDriver"))
        {
            // Driver1 is the clickable object that opens the Driver close-up; once the driver is
            // taken it is replaced by Driver2, which has no handler here.
            roomGO["Driver1"].SetActive(false);
            roomGO["Driver2"].SetActive(true);
        }

        //鎖クリアした
        if (UserData.GetFlag("FenceQuestClear"))
        {
            roomGO["WhiteCat"].SetActive(false);
        }
    }

    //フィギュアを使う
    private void UseItemFigure()
    {
        //フィギュア
        if (UserData.selectedItem != (int)ItemData.ItemID.Figure)
        {
            // With another item or none selected, the text depends on whether the figure was
            // already placed, so the statue answers differently before and after.
            if (!UserData.GetFlag("UseItemFigure"))
            {
                gameManager.ShowTapText("UseItemFigureBefore");   //何かのフィギュア。使えそうな穴がある
            }
            else
            {
                gameManager.ShowTapText("UseItemFigureAfter");    //穴があったけど、もう何も起こらない
            }
            return;
        }

        // Reached only with Figure selected: the item is used, the flag is set and the
        // confirmation text is shown.
        gameManager.UseItem(false);
        UserData.SetFlag("UseItemFigure", true);
        gameManager.ShowTapText("UseItemFigure");    //フィギアをスロットにはめた
        ChangeImagesByFlag();
    }
}
