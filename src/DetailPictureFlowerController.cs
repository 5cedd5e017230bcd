/*
 * Handles the flower picture close-up, where tapping the hand steps through four hand images and a
 * VoiceMachine tap on the picture shows a text. Each activation gathers the named children into
 * roomGO, then ChangeImagesByFlag jumps straight to Hand4 if the sequence was finished earlier.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;

public class DetailPictureFlowerController : LayoutController {
	private GameManager gameManager;

	private static Dictionary<string, GameObject> roomGO = new Dictionary<string, GameObject>();

	/// <summary>
	/// Number of the hand image currently shown; it lives on this instance only and is not stored
	/// in UserData.
	/// </summary>
	private int count = 1;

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

		ClickEvent.SetOnClickEvent(roomGO["Hand"], () => {
			OnClickHand();
		}, true);

		ClickEvent.SetOnClickEvent(roomGO["Picture"], () => {
			if (UserData.selectedItem == (int)ItemData.ItemID.VoiceMachine) {
				gameManager.ShowTapText("UseItemVoiceMachineFlower");
			}
		});

		ChangeImagesByFlag();

		yield return null;
	}

	private void ChangeImagesByFlag() {
		if (UserData.GetFlag("OnClickHand")) {
			roomGO["Hand1"].SetActive(false);
			roomGO["Hand2"].SetActive(false);
			roomGO["Hand3"].SetActive(false);
			roomGO["Hand4"].SetActive(true);
		}
	}

	private void OnClickHand() {
		if (UserData.GetFlag("OnClickHand")) {
			return;
		}

		// Trace from count 1: taps go Hand1 to Hand2, Hand2 to Hand3, then Hand3 to Hand4, where
		// count reaches 4, OnClickHand is saved and the guard above ignores further taps.
		roomGO["Hand" + count].SetActive(false);
		count++;
		roomGO["Hand" + count].SetActive(true);

		if (count == 4) {
			UserData.SetFlag("OnClickHand", true);
			ChangeImagesByFlag();
		}
	}
}
