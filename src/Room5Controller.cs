/*
 * Drives room 5, where the pictures and the flower open detail views, the tribe cat takes the
 * jerky, and a still image and the boss cat react in turn. Using the jerky sets ShowStill and
 * fades Still in over one second with DOTween; 1.2 seconds later, ChangeImagesByFlag swaps the cat
 * and the picture and reveals BossCat. Tapping Still sets HideStill and fades it out, and tapping
 * BossCat fires its Move animation. ChangeImagesByFlag rebuilds the room from flags, so each
 * activation restores its state.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;

public class Room5Controller : LayoutController {

	//ゲーム管理
	private GameManager gameManager = null;

	//ゲームオブジェクト
	private static Dictionary<string, GameObject> roomGO = new Dictionary<string, GameObject>();
	
	//--------------------------------------------------
	
	public override IEnumerator OnActiveLayout() {
		
		// Set to false here, while the detail controllers set it to true.
		UserData.isDetail = false;
		
		//ゲームオブジェクトを取得する。
		ObjectController.GetAllGameObject (gameObject);
		roomGO = ObjectController.ObjectGO;
		
		//ゲーム管理取得
		gameManager = GameObject.Find ("GameManager").GetComponent<GameManager> ();
		
		//Aを有効にする。
		gameManager.SetArrow ("A");
		UserData.SetFlag ("VisitRoom5", true);
		
		//向日葵
		ClickEvent.SetOnClickEvent(roomGO["PictureLeft"], () => {
			// Taps that open views or move the boss cat are ignored while UserData.isAnimation is
			// set; the TribeCat and Still handlers have no such check.
			if (UserData.isAnimation) {
				return;
			}
			gameManager.ShowDetail ("Himawari");
		}, false);
		
		//トライブキャット
		ClickEvent.SetOnClickEvent(roomGO["PictureCenter"], () => {
			if (UserData.isAnimation) {
				return;
			}
			gameManager.ShowDetail ("TribeCat");
		}, false);
		
		//肉球
		ClickEvent.SetOnClickEvent(roomGO["PictureRight"], () => {
			if (UserData.isAnimation) {
				return;
			}
			gameManager.ShowDetail ("Footprints");
		}, false);
		
		//花瓶
		ClickEvent.SetOnClickEvent(roomGO["Flower"], () => {
			if (UserData.isAnimation) {
				return;
			}
			gameManager.ShowDetail ("Rack");
		}, false);

		//トライブキャット
		ClickEvent.SetOnClickEvent (roomGO["TribeCat"], () => {
			UseItemJerky();
		}, false);
		
		ClickEvent.SetOnClickEvent (roomGO["Still"], () => {
			HideStill ();
		}, false);
		
		ClickEvent.SetOnClickEvent (roomGO["BossCat"], () => {
			if (UserData.isAnimation) {
				return;
			}
			OnClickBossCat ();
		}, false);
		
		ChangeImagesByFlag ();
		yield return null;
	}
	
	//フラグの状態によって、画像を変化
	private void ChangeImagesByFlag(){
		
		//モップを獲得したら、モップを非表示
		if (UserData.GetFlag ("GetItemMop")) {
			roomGO ["Mop"].SetActive (false);
		}
		
		//ラックギミッククリアしたら、ラックの画像を切り替える
		if (UserData.GetFlag ("RackQuestClear")) {
			roomGO ["Rack1"].SetActive (false);
			roomGO ["Rack2"].SetActive (true);
		}

		//静止画を表示したら画像変更
		if (UserData.GetFlag ("ShowStill")) {
			roomGO ["TribeCatPicture1"].SetActive (false);
			roomGO ["TribeCatPicture2"].SetActive (true);
			roomGO ["BossCat"].SetActive (true);
			roomGO ["TribeCat"].SetActive (false);
		}
		
		if (UserData.GetFlag ("HideStill")) {
			roomGO ["Still"].SetActive (false);
		}
		
		//ボスキャットが帰ったら、画像消す
		if (UserData.GetFlag ("BossCatMoveEndR5")) {
			roomGO ["BossCat"].SetActive (false);
		}
	}

	//アイテムのジャーキーを使う
	private void UseItemJerky () {

		//ジャーキーが選択されていなかったら使えない
		if (UserData.selectedItem != 11) {
			// Any selection other than id 11 only shows this hint and leaves the jerky in place.
			gameManager.ShowTapText ("UnSelectedJerky");
			return;
		}

		// false: the jerky leaves the bag.
		gameManager.UseItem (false);
		UserData.SetFlag ("UseItemJerky", true);
		Sound.PlaySE("suthiru", 1);
		// ShowStill sets its flag before the fade, so if the room is reopened before the
		// 1.2-second Invoke, it still shows the changed images.
		ShowStill ();
	}

	//ジャーキーを使ったので、リアクションで静止画を表示
	private void ShowStill () {
		UserData.SetFlag ("ShowStill", true);
		roomGO ["Still"].SetActive (true);
		// DOFade(1, 1) tweens the sprite's alpha to 1 over one second.
		roomGO ["Still"].GetComponent<SpriteRenderer> ().DOFade (1, 1);
		
		//指定秒数後にChangeImagesByFlag
		Invoke ("ChangeImagesByFlag", 1.2f);
	}
	
	//静止画を指で消す
	private void HideStill () {
		UserData.SetFlag ("HideStill", true);
		// Still is deactivated only by the delayed ChangeImagesByFlag, 1.2 seconds later, after
		// the one-second fade has finished.
		roomGO ["Still"].GetComponent<SpriteRenderer> ().DOFade (0, 1);
		
		//指定秒数後にChangeImagesByFlag
		Invoke ("ChangeImagesByFlag", 1.2f);
	}

	//ボスキャットをクリック
	private void OnClickBossCat () {
		UserData.SetFlag ("OnClickBossCat", true);
		// The BossCat Animator needs a trigger parameter named Move.
		roomGO ["BossCat"].GetComponent<Animator> ().SetTrigger ("Move");
	}



}
