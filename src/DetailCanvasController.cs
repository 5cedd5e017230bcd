/*
 * Shows the close-up where a piece of charcoal can be picked up. Tapping Charcoal adds the item,
 * sets GetItemCharcoal and reruns ChangeImagesByFlag, which hides the charcoal. Because the flag
 * is stored, the charcoal also stays hidden on later visits. ButtonBatsu closes the detail view
 * and plays a sound.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class DetailCanvasController : LayoutController {

	//ゲーム管理
	private GameManager gameManager = null;

	//ゲームオブジェクト
	private static Dictionary<string, GameObject> roomGO = new Dictionary<string, GameObject>();

	//--------------------------------------------------

	public override IEnumerator OnActiveLayout() {

		UserData.isDetail = true;

		//ゲームオブジェクトを取得する。
		ObjectController.GetAllGameObject (gameObject);
		roomGO = ObjectController.ObjectGO;

		ObjectController.HideDictionary ();

		//ゲーム管理取得
		gameManager = GameObject.Find ("GameManager").GetComponent<GameManager> ();

		//左右の矢印を消す
		gameManager.SetArrow (string.Empty);

		ClickEvent.SetOnClickEvent (roomGO["ButtonBatsu"], () => {
			gameManager.HideDetail();
			Sound.PlaySE("pyoko", 1);
		}, false);

		ClickEvent.SetOnClickEvent (roomGO["Charcoal"], () => {
			GetItemCharcoal();
		}, false);



		// Running this at every activation keeps charcoal that was already taken hidden when the
		// view is reopened.
		ChangeImagesByFlag ();

		yield return null;
	}

	//フラグの状態によって、画像を変化
	private void ChangeImagesByFlag(){

		//木炭を獲得したら、非表示
		if (UserData.GetFlag ("GetItemCharcoal")) {
			roomGO ["Charcoal"].SetActive (false);
		}

	}

	//木炭を獲得
	public void GetItemCharcoal () {

		gameManager.GetItem ((int)ItemData.ItemID.Charcoal, true);
		UserData.SetFlag ("GetItemCharcoal", true);

		gameManager.ShowTapText ("GetItemCharcoal");
		ChangeImagesByFlag ();
	}


}
