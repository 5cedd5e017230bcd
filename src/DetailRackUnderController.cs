/*
 * Handles the close-up under the rack, where a shining spot gives an earring. Tapping Shine with
 * item id 3 selected uses the item and sets UseItemMopEarring. After 0.7 seconds, Invoke runs
 * GetItemEarring, which adds item 4, shows a message and hides Shine. With any other item
 * selected, only a hint appears. The GetItemEarring flag keeps Shine hidden on later visits.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class DetailRackUnderController : LayoutController {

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
		
		ClickEvent.SetOnClickEvent (roomGO["Shine"], () => {
			UseItemMop();
		}, false);

		ChangeImagesByFlag ();
		yield return null;
	}

	//フラグの状態によって、画像を変化
	private void ChangeImagesByFlag(){
		
		if (UserData.GetFlag ("GetItemEarring")) {
			roomGO ["Shine"].SetActive (false);
		}
	}

	//アイテムのモップ（水）を使う
	private void UseItemMop () {

		//アイテム（水）が選択されていなかったら使えない
		if (UserData.selectedItem != 3) {
			gameManager.ShowTapText ("UseItemMopEarringBefore");
			return;
		}

		// Shine stays visible and tappable during the 0.7 seconds before GetItemEarring runs.
		gameManager.UseItem (true);
		UserData.SetFlag ("UseItemMopEarring", true);
		
		//指定秒数後にピアスを獲得
		Invoke ("GetItemEarring", 0.7f);
	}

	//ピアスを獲得（UseItemMopのInvokeから）
	public void GetItemEarring () {
		// Runs only through Invoke("GetItemEarring", 0.7f), so the method name and that string
		// must stay the same.
		gameManager.GetItem (4, true);
		UserData.SetFlag ("GetItemEarring", true);
		gameManager.ShowTapText ("GetItemEarring");
		ChangeImagesByFlag ();
	}





}
