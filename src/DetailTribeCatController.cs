/*
 * Shows the close-up of the cat picture, which reacts only with text. Tapping Cat1 or Cat2 shows a
 * message that depends on whether VoiceMachine is the selected item; the two differ only in the
 * text shown when it is not. Once ShowStill is set (Room5Controller sets it when the jerky is
 * used), ChangeImagesByFlag swaps Cat1 for Cat2.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class DetailTribeCatController : LayoutController {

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
		
		ClickEvent.SetOnClickEvent (roomGO["Cat1"], () => {
			
			// Any selection other than VoiceMachine gives Cat1's own line; with VoiceMachine
			// selected, both cats show the same text.
			if(UserData.selectedItem != (int)ItemData.ItemID.VoiceMachine){
				gameManager.ShowTapText("UseItemJerkyBefore");
			}else{
				gameManager.ShowTapText("UseItemVoiceMachineTribeCat");
			}
			
		}, false);
		
		ClickEvent.SetOnClickEvent (roomGO["Cat2"], () => {
			
			if(UserData.selectedItem != (int)ItemData.ItemID.VoiceMachine){
				gameManager.ShowTapText("UseItemJerkyAfter");
			}else{
				gameManager.ShowTapText("UseItemVoiceMachineTribeCat");
			}

		}, false);
		
		ChangeImagesByFlag ();
		yield return null;
	}
	
	//フラグの状態によって、画像を変化
	private void ChangeImagesByFlag(){
		
		// This is read only on activation, so the swap does not happen while the view is open.
		if (UserData.GetFlag ("ShowStill")) {
			roomGO ["Cat1"].SetActive (false);
			roomGO ["Cat2"].SetActive (true);
		}
	}







}
