/*
 * Runs the dirty wall close-up in two steps: with item 17 selected, tapping Dirt1 saves
 * UseItemSolution and swaps it for Dirt2; with item 13 selected, tapping Dirt2 calls
 * UseItem(true), saves UseItemPaper and shows Memo. Item 17 is what the right stand detail hands
 * out and 13 is what the moai detail hands out.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class DetailWallDirtController : LayoutController {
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

		ClickEvent.SetOnClickEvent(roomGO["Dirt1"], () => {
			UseItemSolution();
		});

		ClickEvent.SetOnClickEvent(roomGO["Dirt2"], () => {
			UseItemPaper();
		});

		ChangeImagesByFlag();

		yield return null;
	}

	/// <summary>
	/// The same UseItemSolution flag drives the Dirt1 to Dirt2 swap in the picture-frame detail and
	/// in Room7.
	/// </summary>
	private void ChangeImagesByFlag() {
		if (UserData.GetFlag("UseItemSolution")) {
			roomGO["Dirt1"].SetActive(false);
			roomGO["Dirt2"].SetActive(true);
		}
	}

	private void UseItemSolution() {
		if (UserData.selectedItem != 17) {
			return;
		}

		gameManager.UseItem(false);
		UserData.SetFlag("UseItemSolution", true);
		Sound.PlaySE("polishing");
		ChangeImagesByFlag();
	}

	private void UseItemPaper() {
		if (UserData.selectedItem != 13) {
			return;
		}

		gameManager.UseItem(true);
		UserData.SetFlag("UseItemPaper", true);

		roomGO["Memo"].SetActive(true);
	}
}
