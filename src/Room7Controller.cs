/*
 * Sets up the room facing direction B: it clears isDetail, gathers named children into roomGO and
 * wires taps that open the PictureFrame, Canvas and BoxQuest details. The Box stays locked behind
 * the BoosCatBefore text until BossCatMoveEndR4 is saved, and ChangeImagesByFlag shows the canvas,
 * cat and dirt state from saved flags.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Room7Controller : LayoutController {
	private GameManager gameManager;
	private static Dictionary<string, GameObject> roomGO = new Dictionary<string, GameObject>();
	
	public override IEnumerator OnActiveLayout() {
		// 変数の初期化
		UserData.isDetail = false;

		// オブジェクトの初期化
		ObjectController.GetAllGameObject(this.gameObject);
		roomGO = ObjectController.ObjectGO;
		
		// 外部スクリプトの取得
		gameManager = GameObject.Find("GameManager").GetComponent<GameManager>();
		
		// Directionの設定
		gameManager.SetArrow("B");

		// ボタンの初期化
		ClickEvent.SetOnClickEvent(roomGO["PictureFrame"], () => {
			gameManager.ShowDetail("PictureFrame");
		});

		ClickEvent.SetOnClickEvent(roomGO["Canvas"], () => {
			gameManager.ShowDetail("Canvas");
		});

		ClickEvent.SetOnClickEvent(roomGO["Box"], () => {
			if (!UserData.GetFlag("BossCatMoveEndR4")) {
				gameManager.ShowTapText("BoosCatBefore");
				return;
			}

			gameManager.ShowDetail("BoxQuest");
		});

		ClickEvent.SetOnClickEvent(roomGO["BossCat1"], () => {
			gameManager.ShowTapText("BoosCatSit");
		});

		ChangeImagesByFlag();

		yield return null;
	}

	private void ChangeImagesByFlag() {
		if (UserData.GetFlag("GetItemCharcoal")) {
			roomGO["Canvas1"].SetActive(false);
			roomGO["Canvas2"].SetActive(true);
		}

		if (UserData.GetFlag("BossCatMoveEndR4")) {
			roomGO["BossCat1"].SetActive(true);
		}

		// Runs after the BossCatMoveEndR4 check, so once the box quest is cleared BossCat2
		// replaces the sitting cat even though the earlier check has just shown BossCat1.
		if (UserData.GetFlag("BoxQuestClear")) {
			roomGO["BossCat1"].SetActive(false);
			roomGO["BossCat2"].SetActive(true);
		}

		if (UserData.GetFlag("UseItemSolution")) {
			roomGO["Dirt1"].SetActive(false);
			roomGO["Dirt2"].SetActive(true);
		}
	}
}
