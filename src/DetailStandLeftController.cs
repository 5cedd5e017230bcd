/*
 * Shows the left stand close-up with just a close button: after setting UserData.isDetail and
 * filling roomGO from this layout's children, it removes the arrows and binds ButtonBatsu to close
 * the detail and play pyoko; ChangeImagesByFlag is empty, so no image here depends on flags.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class DetailStandLeftController : LayoutController {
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

		ChangeImagesByFlag();

		yield return null;
	}

	private void ChangeImagesByFlag() {

	}
}
