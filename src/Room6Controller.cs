/*
 * Drives room 6, with its door, door knob, wall rack, box and two cats. The door leads to room 9
 * only after KeyOpen is set in the door-knob view, and the rack opens the pottery puzzle. Giving
 * the earring to GirlCat1 swaps it for GirlCat2. The box changes from Box1 to Box2 once
 * PotteryQuestClear is set, and to Box3 after the candy is taken. ChangeImagesByFlag applies these
 * flags in order, so a later one overrides an earlier one.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Room6Controller : LayoutController {
	
	//ゲーム管理
	private GameManager gameManager = null;

	//ゲームオブジェクト
	private static Dictionary<string, GameObject> roomGO = new Dictionary<string, GameObject>();
	
	//--------------------------------------------------
	
	public override IEnumerator OnActiveLayout() {
		
		UserData.isDetail = false;
		
		//ゲームオブジェクトを取得する。
		ObjectController.GetAllGameObject (gameObject);
		roomGO = ObjectController.ObjectGO;
		
		//ゲーム管理取得
		gameManager = GameObject.Find ("GameManager").GetComponent<GameManager> ();
		
		//Lを有効にする。
		gameManager.SetArrow ("L");

		ClickEvent.SetOnClickEvent(roomGO["Door"], () => {
			
			//ギミックをクリアしていたらドアが開く
			if (UserData.GetFlag ("KeyOpen")) {
				// nowRoomNumber is set first and then passed to ChangeRoom; without KeyOpen, the
				// tap does nothing.
				UserData.nowRoomNumber = 9;
				gameManager.ChangeRoom (UserData.nowRoomNumber);
			}
			
		}, false);
		
		ClickEvent.SetOnClickEvent(roomGO["DoorKnob1"], () => {
			
			gameManager.ShowDetail ("DoorKnob");
			
		}, false);
		
		ClickEvent.SetOnClickEvent(roomGO["WallRack"], () => {
			
			gameManager.ShowDetail ("PotteryQuest");
			
		}, false);
		
		ClickEvent.SetOnClickEvent(roomGO["GirlCat1"], () => {
			UseItemEarring();
		}, false);
		
		ClickEvent.SetOnClickEvent (roomGO["GirlCat2"], () => {
			
			//部屋のカギを獲得していたら、アイテムを使った後のセリフ
			if (UserData.GetFlag ("GetItemRoomKey")) {
				// GetItemRoomKey is not set in this controller; without that flag, tapping
				// GirlCat2 shows nothing.
				gameManager.ShowTapText ("UseItemEarringAfter");
			}
		}, false);
		
		ClickEvent.SetOnClickEvent (roomGO["Box2"], () => {
			GetItemCandy();
		}, false);
		
		ClickEvent.SetOnClickEvent(roomGO["Box1"], () => {
			// Box1 only shows a hint; it is replaced by Box2 when the pottery puzzle is solved.
			gameManager.ShowTapText ("PotteryQuestClearBefore");
		}, false);

		ChangeImagesByFlag ();
		yield return null;
	}
	
	//フラグの状態によって、画像を変化
	private void ChangeImagesByFlag(){
		
		//アイテムのピアスを使ったら画像変化
		if (UserData.GetFlag ("UseItemEarring")) {
			roomGO ["GirlCat1"].SetActive (false);
			roomGO ["GirlCat2"].SetActive (true);
		}
		
		//ギミックをクリアしていたらカギを表示
		if (UserData.GetFlag ("KeyOpen")) {
			roomGO ["DoorKnob1"].SetActive (false);
			roomGO ["DoorKnob2"].SetActive (true);
		}
		
		//箱を開錠したら、画像変化
		if (UserData.GetFlag ("PotteryQuestClear")) {
			roomGO ["Box1"].SetActive (false);
			roomGO ["Box2"].SetActive (true);
		}
		
		//キャンディを獲得したら、画像変化
		if (UserData.GetFlag ("GetItemCandy")) {
			// This block runs after the PotteryQuestClear block, so with both flags set, Box3
			// replaces Box2.
			roomGO ["Box2"].SetActive (false);
			roomGO ["Box3"].SetActive (true);
		}
	}

	//アイテムのピアスを使う
	private void UseItemEarring () {
		
		//アイテム（ピアス）が選択されていなかったら使えない
		if (UserData.selectedItem != 4) {
			gameManager.ShowTapText ("UseItemEarringBefore");
			return;
		}
		
		// UseItem is passed false here, as with the jerky in room 5; the door-knob and rack-under
		// views pass true.
		gameManager.UseItem (false);
		UserData.SetFlag ("UseItemEarring", true);
		gameManager.ShowTapText ("UseItemEarring");
		ChangeImagesByFlag ();
	}

	//キャンディを獲得
	public void GetItemCandy () {
		gameManager.GetItem (18, true);
		UserData.SetFlag ("GetItemCandy", true);
		gameManager.ShowTapText ("GetItemCandy");
		ChangeImagesByFlag ();
	}






}
