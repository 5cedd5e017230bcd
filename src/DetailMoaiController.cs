/*
 * Runs the moai close-up. Activation marks the game as in a detail view, gathers this layout's
 * named children into roomGO, clears the arrows and wires the close, Paper and Hint taps. Using
 * item 3 on Paper saves UseItemMopMoai, and 0.7 seconds later GetItemPaper grants item 13 and
 * hides Paper through ChangeImagesByFlag.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class DetailMoaiController : LayoutController {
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

		ClickEvent.SetOnClickEvent(roomGO["Paper"], () => {
			UseItemMop();
		});

		ClickEvent.SetOnClickEvent(roomGO["Hint"], () => {
			UseItemScope();
		});

		ChangeImagesByFlag();

		yield return null;
	}

	private void ChangeImagesByFlag() {
		if (UserData.GetFlag("GetItemPaper")) {
			roomGO["Paper"].SetActive(false);
		}
	}

	private void UseItemMop() {
		if (UserData.selectedItem != 3) {
			gameManager.ShowTapText("UseItemMopPaperBefore");
			return;
		}
		
		gameManager.UseItem(false);
		UserData.SetFlag("UseItemMopMoai", true);

		// Unity's Invoke finds the method by this name string after 0.7 seconds, so renaming
		// GetItemPaper without changing the string stops the paper from being granted.
		Invoke("GetItemPaper", 0.7f);
	}

	private void GetItemPaper() {
		gameManager.GetItem(13, true);
		UserData.SetFlag("GetItemPaper", true);

		gameManager.ShowTapText("GetItemPaper");
		ChangeImagesByFlag();
	}

	private void UseItemScope() {
		if (UserData.selectedItem != (int)ItemData.ItemID.Scope) {
			return;
		}
		roomGO["Hint"].GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);
	}
}
