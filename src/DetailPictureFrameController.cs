/*
 * Runs the picture-frame close-up: tapping FrameLeft advances a counter that swaps the right frame
 * image, then the centre frame image, and after that opens the PictureFlower detail. The Dirt tap
 * opens WallDirt, the Pliers tap grants item 6 and saves GetItemPliers, and ChangeImagesByFlag
 * hides taken pliers and shows Dirt2 once UseItemSolution is set.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class DetailPictureFrameController : LayoutController {
	private GameManager gameManager;
	private static Dictionary<string, GameObject> roomGO = new Dictionary<string, GameObject>();
	
	/// <summary>
	/// Counts FrameLeft taps on this instance; it is never reset or saved, so it only grows.
	/// </summary>
	private int count = 0;
	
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

		ClickEvent.SetOnClickEvent(roomGO["Dirt"], () => {
			gameManager.ShowDetail("WallDirt");
		});

		ClickEvent.SetOnClickEvent(roomGO["FrameLeft"], () => {
			OnClickPictureFrame();
		}, true);

		ClickEvent.SetOnClickEvent(roomGO["Pliers"], () => {
			GetItemPliers();
		});

		ChangeImagesByFlag();

		yield return null;
	}

	private void ChangeImagesByFlag() {
		if (UserData.GetFlag("GetItemPliers")) {
			roomGO["Pliers"].SetActive(false);
		}

		if (UserData.GetFlag("UseItemSolution")) {
			roomGO["Dirt1"].SetActive(false);
			roomGO["Dirt2"].SetActive(true);
		}
	}

	private void GetItemPliers() {
		gameManager.GetItem(6, true);
		UserData.SetFlag("GetItemPliers", true);

		gameManager.ShowTapText("GetItemPliers");

		ChangeImagesByFlag();
	}

	private void OnClickPictureFrame() {
		count++;

		// Taps 1 and 2 each swap one image pair; tap 3 and every later tap fall to the else
		// branch.
		if (count == 1) {
			roomGO["FrameRight1"].SetActive(false);
			roomGO["FrameRight2"].SetActive(true);
		} else if (count == 2) {
			roomGO["FrameCenter1"].SetActive(false);
			roomGO["FrameCenter2"].SetActive(true);
		} else {
			gameManager.ShowDetail("PictureFlower");
		}
	}
}
