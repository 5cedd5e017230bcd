/*
 * Handles the door-knob close-up where the card key unlocks the door. Tapping Lanp1 with the card
 * key selected uses the item and sets UseItemCardKeyDoor, which shows the inserted key. After 0.7
 * seconds, KeyOpen swaps Lanp1 for Lanp2 and shows a message. With any other item selected, the
 * tap only shows a hint. ChangeImagesByFlag reads both flags back on each activation, so the
 * door's state is kept across visits.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class DetailDoorKnobController : LayoutController {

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

		ClickEvent.SetOnClickEvent (roomGO["Lanp1"], () => {
			UseItemCardKey();
		}, false);



		ChangeImagesByFlag ();

		yield return null;
	}

	//フラグの状態によって、画像を変化
	private void ChangeImagesByFlag(){


		//カードキーを使っていたら、表示
		if (UserData.GetFlag ("UseItemCardKeyDoor")) {
			roomGO ["CardKey"].SetActive (true);
		}

		if (UserData.GetFlag ("KeyOpen")) {
			roomGO ["Lanp1"].SetActive (false);
			roomGO ["Lanp2"].SetActive (true);
		}
	}


	//アイテムのカードキーを使う
	private void UseItemCardKey () {

		//アイテム（カードキー）が選択されていなかったら使えない
		if (UserData.selectedItem != (int)ItemData.ItemID.CardKey) {
			gameManager.ShowTapText ("UseItemCardKeyDoorBefore");
			return;
		}

		// UseItem is passed true here; the earring and jerky uses in the room controllers pass
		// false.
		gameManager.UseItem (true);
		UserData.SetFlag ("UseItemCardKeyDoor", true);
		ChangeImagesByFlag ();
		
		//指定秒数後に、扉を解錠
		Invoke ("KeyOpen", 0.7f);
	}
	
	//扉を解錠（UseItemCardKeyのInvokeから）
	private void KeyOpen () {
		// Runs only through Invoke("KeyOpen", 0.7f), so the method name and that string must stay
		// the same. Room6Controller reads this flag to let the door lead to room 9.
		UserData.SetFlag ("KeyOpen", true);
		gameManager.ShowTapText ("UseItemCardKeyDoor");
		ChangeImagesByFlag ();
	}




}
