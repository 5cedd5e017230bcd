/*
 * Sets up the second room. It records a Room2 analytics event on every activation, opens close-ups
 * for the poster, the poles and the statue, and moves to room 5 through Door2. Door1 and Door2 are
 * swapped by the OnClickSwitch flag, and the statue image changes once StatueQuestClear is set.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using DG.Tweening;
using UnityEngine.Analytics;

public class Room2Controller : LayoutController
{
    private GameManager gameManager;
    private static Dictionary<string, GameObject> roomGO = new Dictionary<string, GameObject>();

    public override IEnumerator OnActiveLayout()
    {
        Analytics.CustomEvent("Room2");
        UserData.isDetail = false;

        ObjectController.GetAllGameObject(this.gameObject);
        roomGO = ObjectController.ObjectGO;
        gameManager = GameObject.Find("GameManager").GetComponent<GameManager>();
        gameManager.SetArrow("LR");

        ClickEvent.SetOnClickEvent(roomGO["Door2"], () =>
        {
            // nowRoomNumber is updated before ChangeRoom is called with it, so UserData already
            // holds the new room.
            UserData.nowRoomNumber = 5;
            gameManager.ChangeRoom(UserData.nowRoomNumber);
        });

        ClickEvent.SetOnClickEvent(roomGO["Poster"], () =>
        {
            gameManager.ShowDetail("Counter");   
        });

        ClickEvent.SetOnClickEvent(roomGO["Paul1"], () =>
        {
            gameManager.ShowDetail("PaulLeft");
        });

        ClickEvent.SetOnClickEvent(roomGO["Paul2"], () =>
        {
            gameManager.ShowDetail("PaulRight");
        });

        ClickEvent.SetOnClickEvent(roomGO["Paul3"], () =>
        {
            gameManager.ShowDetail("PaulDown");
        });

        // Paul3 and Paul4 both open the same PaulDown view.
        ClickEvent.SetOnClickEvent(roomGO["Paul4"], () =>
        {
            gameManager.ShowDetail("PaulDown");
        });

        ClickEvent.SetOnClickEvent(roomGO["Statue"], () =>
        {
            gameManager.ShowDetail("StatueQuest");
        });

        ClickEvent.SetOnClickEvent(roomGO["Door1"], () =>
        {
            // Door1 only shows text; Door2 replaces it after OnClickSwitch is set.
            gameManager.ShowTapText("OnClickSwitchBefore");
        });        

        ChangeImagesByFlag();

        yield return null;
    }

    private void ChangeImagesByFlag()
    {
        //像のクエストクリア
        if (UserData.GetFlag("StatueQuestClear"))
        {
            // The statue close-up's clear flag changes this image the next time this room is
            // activated, since ChangeImagesByFlag runs here only on activation.
            roomGO["Statue1"].SetActive(false);
            roomGO["Statue2"].SetActive(true);
        }

        //Doorスイッチクリア
        if (UserData.GetFlag("OnClickSwitch"))
        {
            roomGO["Door1"].SetActive(false);
            roomGO["Door2"].SetActive(true);
        }
    }
}
