/*
 * Shows the PaulRight close-up. Clicking Paul sets the OnClickPaul flag, and ChangeImagesByFlag
 * then shows Belt, both right away and on every later activation.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using DG.Tweening;

public class DetailPaulRightController : LayoutController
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

        ClickEvent.SetOnClickEvent(roomGO["Paul"], () =>
        {
            OnClickPaul();
        });

        ChangeImagesByFlag();

        yield return null;
    }

    private void ChangeImagesByFlag()
    {
        // This method only shows Belt and never hides it, so once the flag is set Belt is visible
        // on every later visit.
        if (UserData.GetFlag("OnClickPaul"))
        {
            roomGO["Belt"].SetActive(true);
        }


    }
    /// <summary>
    /// Sets the flag on every click with no precondition, so repeat clicks change nothing further.
    /// </summary>
    private void OnClickPaul()
    {
        UserData.SetFlag("OnClickPaul", true);
        ChangeImagesByFlag();
    }
}
