/*
 * Runs the right stand close-up, where the Solution bottle can be taken as item 17 and the stand's
 * look follows quest and door flags. ChangeImagesByFlag reads those flags on every activation and
 * again after the bottle is taken.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class DetailStandRightController : LayoutController {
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

		ClickEvent.SetOnClickEvent(roomGO["Solution"], () => {
			GetItemSolution();
		});

		ChangeImagesByFlag();

		yield return null;
	}

	private void ChangeImagesByFlag() {
		if (UserData.GetFlag("StandRightQuestClear")) {
			roomGO["NameTag"].SetActive(false);
			roomGO["OpenBase"].SetActive(true);
		}

		if (UserData.GetFlag("GetItemSolution")) {
			roomGO["Solution"].SetActive(false);
		}

		// Checked last so it wins: once Room8 has set DoorClose, NameTag comes back and OpenBase
		// is hidden even though StandRightQuestClear is still true.
		if (UserData.GetFlag("DoorClose")) {
			roomGO["NameTag"].SetActive(true);
			roomGO["OpenBase"].SetActive(false);
		}
	}

	public void GetItemSolution() {
		gameManager.GetItem(17, true);
		UserData.SetFlag("GetItemSolution", true);

		gameManager.ShowTapText("GetItemSolution");

		ChangeImagesByFlag();
	}
}
