/*
 * Sets up the room facing direction R, with three stands, the Venus statue and a thinking-cat
 * statue. The stand and Venus taps are ignored while UserData.isAnimation is set, and the quest
 * behind the right stand opens only after StatueHeadMove is saved. Once glue is used, tapping the
 * loose Venus head saves OnClickVenusHead and fires its Move animation, and item 18 on the cat
 * saves UseItemCandy. ChangeImagesByFlag rebuilds the statue and right-stand door images from
 * flags on each activation.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Room8Controller : LayoutController {
	private GameManager gameManager;
	private static Dictionary<string, GameObject> roomGO = new Dictionary<string, GameObject>();
	
	public override IEnumerator OnActiveLayout() {
		// 変数の初期化
		UserData.isDetail = false;

		// オブジェクトの初期化
		ObjectController.GetAllGameObject(this.gameObject);
		roomGO = ObjectController.ObjectGO;
		
		// 外部スクリプトの取得
		gameManager = GameObject.Find("GameManager").GetComponent<GameManager>();
		
		// Directionの設定
		gameManager.SetArrow("R");

		// ボタンの初期化
		ClickEvent.SetOnClickEvent(roomGO["StandLeft"], () => {
			if (UserData.isAnimation) {
				return;
			}
			
			gameManager.ShowDetail("StandLeft");
		});

		ClickEvent.SetOnClickEvent(roomGO["StandCenter"], () => {
			if (UserData.isAnimation) {
				return;
			}
			
			gameManager.ShowDetail("StandCenter");
		});
		
		ClickEvent.SetOnClickEvent(roomGO["StandRight"], () => {
			if (UserData.isAnimation) {
				return;
			}
			
			gameManager.ShowDetail("StandRight");
		});

		ClickEvent.SetOnClickEvent(roomGO["StandRightQuest"], () => {
			if (UserData.isAnimation) {
				return;
			}
			
			if (!UserData.GetFlag("StatueHeadMove")) {
				return;
			}
			
			gameManager.ShowDetail("StandRightQuest");
		});

		ClickEvent.SetOnClickEvent(roomGO["StatueVenus"], () => {
			if (UserData.isAnimation) {
				return;
			}
			
			gameManager.ShowDetail("StatueVenus");
		});

		ClickEvent.SetOnClickEvent(roomGO["StatueThinkingCat1"], () => {
			UseItemCandy();
		});

		ClickEvent.SetOnClickEvent(roomGO["StatueVenusHead1"], () => {
			OnClickVenusHead();
		});

		ClickEvent.SetOnClickEvent(roomGO["StatueThinkingCat2"], () => {
			gameManager.ShowTapText("UseItemCandyAfter");
		});

		// Runs before ChangeImagesByFlag so that, on any activation after the solution has been
		// taken, the door is drawn closed; DetailStandRightController reads the same flag to
		// restore its name tag.
		if (UserData.GetFlag("GetItemSolution")) {
			UserData.SetFlag("DoorClose", true);
		}

		ChangeImagesByFlag();

		yield return null;
	}

	private void ChangeImagesByFlag() {
		if (UserData.GetFlag("StatueHeadMove")) {
			roomGO["StatueVenusHead1"].SetActive(false);
			roomGO["StatueVenus1"].SetActive(false);
			roomGO["StatueVenus2"].SetActive(true);
		}

		if (UserData.GetFlag("StandRightQuestClear")) {
			roomGO["StandRightDoorClose"].SetActive(false);
			roomGO["StandRightDoorOpen1"].SetActive(true);
		}

		if (UserData.GetFlag("GetItemSolution")) {
			roomGO["StandRightDoorOpen1"].SetActive(false);
			roomGO["StandRightDoorOpen2"].SetActive(true);
		}

		if (UserData.GetFlag("UseItemCandy")) {
			roomGO["StatueThinkingCat1"].SetActive(false);
			roomGO["StatueThinkingCat2"].SetActive(true);
		}

		// The door checks run in step order and this one comes last: with every flag set, Close is
		// hidden, Open1 shown then hidden, Open2 shown then hidden, and Close shown again.
		if (UserData.GetFlag("DoorClose")) {
			roomGO["StandRightDoorOpen2"].SetActive(false);
			roomGO["StandRightDoorClose"].SetActive(true);
		}
	}

	private void OnClickVenusHead() {
		if (!UserData.GetFlag("UseItemGlue")) {
			gameManager.ShowTapText("UseItemGlueBeforeHead");
		} else {
			UserData.SetFlag("OnClickVenusHead", true);
			// Only the animation is triggered here; StatueHeadMove, which ChangeImagesByFlag
			// checks, is not set in this method.
			roomGO["StatueVenusHead1"].GetComponent<Animator>().SetTrigger("Move");
		}
	}

	private void UseItemCandy() {
		if (UserData.selectedItem != 18) {
			gameManager.ShowTapText("UseItemCandyBefore");
		} else {
			gameManager.UseItem(false);
			UserData.SetFlag("UseItemCandy", true);
			gameManager.ShowTapText("UseItemCandy");
			ChangeImagesByFlag();
		}
	}
}
