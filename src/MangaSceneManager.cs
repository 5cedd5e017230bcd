/*
 * Plays the opening comic strip, or the ending one when GameClear is saved, as a row of pages slid
 * sideways. Next and Return move the strip one page width by tweening its local x, and clickCount
 * tracks the current page. Pressing Next on the last page changes scene instead of moving: to
 * GameScene after the opening and to ClearScene after the ending.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;

public class MangaSceneManager : LayoutController
{
    public string status;

    /// <summary>
    /// This is the page width in local units; page n sits at x = n × -1000, so page 3 is at -3000.
    /// </summary>
    private float moveDistance = -1000;
    private Transform moveTF;
    private int clickCount;
    /// <summary>
    /// These are last-page indexes, not page counts: the opening pages run from 0 to 6 and the
    /// ending pages from 0 to 3.
    /// </summary>
    private int openingMax = 6;
    private int endingMax = 3;
    float movePosition;

    public GameObject popup;
    public Dictionary<string, GameObject> GO = new Dictionary<string, GameObject>();

    public override IEnumerator OnActiveLayout()
    {
        //全ゲームオブジェクトの取得
        ObjectController.GetAllGameObject(GameObject.Find("CanvasManga"));
        GO = ObjectController.ObjectGO;

        //全ゲームオブジェクトの非表示
        ObjectController.HideDictionary();



        Sound.StopAllSound();
        Sound.PlayBGM("manga");

        ClickEvent.SetOnClickEvent(GO["ButtonNext"], () => OnClickButtonNext(), true, 0);
        ClickEvent.SetOnClickEvent(GO["ButtonReturn"], () => OnClickButtonReturn(), true, 0);

        if (UserData.GetFlag("GameClear"))
        {
            status = "Ending";
        }
        else
        {
            status = "Opening";
        }

        if (status == "Opening")
        {
            GO["Opening"].SetActive(true);
            GO["Ending"].SetActive(false);
            moveTF = GO["Opening"].transform;
        }
        else if (status == "Ending")
        {
            GO["Opening"].SetActive(false);
            GO["Ending"].SetActive(true);
            moveTF = GO["Ending"].transform;
        }

        // Each activation starts on page 0, with the strip back at the origin.
        moveTF.localPosition = new Vector3(0f, 0f, 0f);
        clickCount = 0;


        AdController.HideBottomBanner();
        AdController.HideTopBanner();
        AdController.HideCompanyBanner();

        yield return null;
    }

    public void OnClickButtonNext()
    {
        Sound.PlaySE("pyoko");

        if (status == "Opening")
        {
            // On the last page, Next leaves the scene and returns before any move, so clickCount
            // never goes past openingMax or endingMax.
            if (clickCount >= openingMax)
            {
                ChangeScene("GameScene");
                return;
            }
        }
        else if (status == "Ending")
        {
            if (clickCount >= endingMax)
            {
                ChangeScene("ClearScene");
                return;
            }
        }

        clickCount++;

        // Target x for the new page; for example, clickCount 2 gives -2000, reached by a tween
        // over 0.5 seconds.
        movePosition = moveDistance * clickCount;
        moveTF.DOLocalMove(new Vector3(movePosition, 0f, 0f), 0.5f);
        SetButtonReturn();
    }

    public void OnClickButtonReturn()
    {
        Sound.PlaySE("pyoko");

        // Page 0 is the lower bound, so Return there only plays the sound.
        if (clickCount == 0)
        {
            return;
        }

        clickCount--;

        movePosition = moveDistance * clickCount;
        moveTF.DOLocalMove(new Vector3(movePosition, 0f, 0f), 0.5f);
        SetButtonReturn();
    }

    private void SetButtonReturn()
    {
        // In both modes, the return button is shown only when the page is past 0.
        if (status == "Opening")
        {
            if (clickCount == 0)
            {
                GO["ButtonReturn"].SetActive(false);
            }
            else
            {
                GO["ButtonReturn"].SetActive(true);
            }
        }
        else if (status == "Ending")
        {
            if (clickCount == 0)
            {
                GO["ButtonReturn"].SetActive(false);
            }
            else
            {
                GO["ButtonReturn"].SetActive(true);
            }
        }
    }

    public void OpenPopupSynopsis()
    {
        GameObject prefabs = Instantiate(Resources.Load("Prefabs/Popup/Popup_Synopsis")) as GameObject;
        prefabs.transform.SetParent(popup.transform, false);
    }
}
