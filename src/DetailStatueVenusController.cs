/*
 * Handles the Venus statue close-up: selecting item 16 and tapping Body saves UseItemGlue, plays
 * the bondo sound and shows Glue. After OnClickVenusHead is saved by tapping the statue head in
 * Room8, ChangeImagesByFlag swaps Glue for Head, and tapping Head then only shows the
 * OnClickHeadAfter text.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class DetailStatueVenusController : LayoutController {
	private GameManager gameManager;
	private static Dictionary<string, GameObject> roomGO = new Dictionary<string, GameObject>();
	
	public override IEnumerator OnActiveLayout() {
		// 変数の初期化
		UserData.isDetail = true;

		// オブジェクトの初期化
		ObjectController.GetAllGameObject(this.gameObject);
		roomGO = ObjectController.ObjectGO;
		ObjectController.HideDictionary();
		
		// 外部スクリプトの取得
		gameManager = GameObject.Find("GameManager").GetComponent<GameManager>();
		
		// Directionの排除
		gameManager.SetArrow(string.Empty);
		
		// ボタンの初期化
		ClickEvent.SetOnClickEvent(roomGO["ButtonBatsu"], () => {
			gameManager.HideDetail();
			Sound.PlaySE("pyoko");
		});

		ClickEvent.SetOnClickEvent(roomGO["Body"], () => {
			UseItemGlue();
		});

		ClickEvent.SetOnClickEvent(roomGO["Head"], () => {
			if (!UserData.GetFlag("OnClickVenusHead")) {
				return;
			}
			
			gameManager.ShowTapText("OnClickHeadAfter");
		});

		ChangeImagesByFlag();

		yield return null;
	}

	/// <summary>
	/// The head check runs second, so when both flags are set Glue ends up hidden and Head shown.
	/// </summary>
	private void ChangeImagesByFlag() {
		if (UserData.GetFlag("UseItemGlue")) {
			roomGO["Glue"].SetActive(true);
		}

		if (UserData.GetFlag("OnClickVenusHead")) {
			roomGO["Glue"].SetActive(false);
			roomGO["Head"].SetActive(true);
		}
	}

	private void UseItemGlue() {
		if (UserData.selectedItem != 16) {
			return;
		}
		
		gameManager.UseItem(false);
		UserData.SetFlag("UseItemGlue", true);
		Sound.PlaySE("bondo");
		
		ChangeImagesByFlag();
	}
}
