/*
 * Handles the house picture close-up, whose plate goes through three images: Plate1 until the
 * Driver item is used on it, Plate2 until it is tapped to take the Glass item, then Plate3. Both
 * steps save flags in UserData, and ChangeImagesByFlag replays them in order on each activation,
 * so with both flags set Plate2 is shown and then hidden, leaving Plate3.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class DetailPictureHouseController : LayoutController {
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

		ClickEvent.SetOnClickEvent(roomGO["Plate1"], () => {
			UseItemDriver();
		});

		ClickEvent.SetOnClickEvent(roomGO["Plate2"], () => {
			GetItemGlass();
		});

		ChangeImagesByFlag();

		yield return null;
	}

	private void ChangeImagesByFlag() {
		if (UserData.GetFlag("UseItemDriverPicture")) {
			roomGO["Plate1"].SetActive(false);
			roomGO["Plate2"].SetActive(true);
		}

		if (UserData.GetFlag("GetItemGlass")) {
			roomGO["Plate2"].SetActive(false);
			roomGO["Plate3"].SetActive(true);
		}
	}

	private void UseItemDriver() {
		if (UserData.selectedItem != (int)ItemData.ItemID.Driver) {
			return;
		}
		
		gameManager.UseItem(false);
		UserData.SetFlag("UseItemDriverPicture", true);
		Sound.PlaySE("driver");
		ChangeImagesByFlag();
	}

	/// <summary>
	/// Checks no selected item; in this file it is reached by tapping Plate2, which appears after
	/// the driver step.
	/// </summary>
	public void GetItemGlass() {
		gameManager.GetItem((int)ItemData.ItemID.Glass, true);
		UserData.SetFlag("GetItemGlass", true);

		gameManager.ShowTapText("GetItemGlass");

		ChangeImagesByFlag();
	}
}
