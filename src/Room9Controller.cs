/*
 * Sets up the room facing direction A, saving VisitRoom9 on every activation and wiring the moai,
 * both pictures and the white cat. ChangeImagesByFlag mirrors the house-picture plate steps onto
 * PlateRight1 to PlateRight3 and hides the cat once OperationBoardQuestClear is saved.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Room9Controller : LayoutController {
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
		gameManager.SetArrow("A");

		UserData.SetFlag("VisitRoom9", true);

		// ボタンの初期化
		ClickEvent.SetOnClickEvent(roomGO["Moai"], () => {
			OnClickMoai();
		});

		ClickEvent.SetOnClickEvent(roomGO["PictureLeft"], () => {
			gameManager.ShowDetail("PictureCity");
		});

		ClickEvent.SetOnClickEvent(roomGO["PictureRight"], () => {
			gameManager.ShowDetail("PictureHouse");
		});

		ClickEvent.SetOnClickEvent(roomGO["WhiteCat"], () => {
			gameManager.ShowTapText("OnClickWhiteCatR9");
		});
		

		ChangeImagesByFlag();

		yield return null;
	}

	private void ChangeImagesByFlag() {
		if (UserData.GetFlag("UseItemDriverPicture")) {
			roomGO["PlateRight1"].SetActive(false);
			roomGO["PlateRight2"].SetActive(true);
		}

		// Checked after the driver step, so with both flags set PlateRight3 ends up visible.
		if (UserData.GetFlag("GetItemGlass")) {
			roomGO["PlateRight2"].SetActive(false);
			roomGO["PlateRight3"].SetActive(true);
		}

		if (UserData.GetFlag("OperationBoardQuestClear")) {
			roomGO["WhiteCat"].SetActive(false);
		}
	}

	private void OnClickMoai() {
		// The first tap shows OnClickMoaiFirstTime and saves OnClickMoai; only later taps open the
		// Moai detail, where the paper and hint can be used.
		if (!UserData.GetFlag("OnClickMoai")) {
			gameManager.ShowTapText("OnClickMoaiFirstTime");
			UserData.SetFlag("OnClickMoai", true);
		} else {
			gameManager.ShowDetail("Moai");
		}
	}
}
