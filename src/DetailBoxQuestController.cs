/*
 * Runs the close-up of a box locked by four digits. Each of Panel1 to Panel4 cycles a digit from 0
 * to 9, and every change is saved at once through UserData.SetBoxQuestAnswer. ButtonOK compares
 * the entered digits with correctAnswer. OnActiveLayout first collects the scene objects into
 * roomGO and wires the clicks, then reloads the saved digits (SetImage) and applies the flags
 * (ChangeImagesByFlag), in that order. A wrong answer resets every digit to 0. A right one sets
 * BoxQuestClear; after that, taps on the closed box, the panels or OK only open the box, and the
 * card key inside can be taken.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class DetailBoxQuestController : LayoutController {

	//ゲーム管理
	private GameManager gameManager = null;

	//ゲームオブジェクト
	private static Dictionary<string, GameObject> roomGO = new Dictionary<string, GameObject>();

	//箱の状態（0~9なので配列の数は0~4の5コ）
	private int[] answer = new int[5];

	//正解（0~9なので配列の数は0~4の5コ）
	private int[] correctAnswer = {
		0, 1, 9, 7, 3
	};
	
	//判定
	private bool isEqual = true;

	//--------------------------------------------------
	
	public override IEnumerator OnActiveLayout() {

		UserData.isDetail = true;

		//ゲームオブジェクトを取得する。
		ObjectController.GetAllGameObject (gameObject);
		// roomGO is static, so each activation replaces it, and every later lookup by name such as
		// Panel1 or CardKey reads whatever this call stored.
		roomGO = ObjectController.ObjectGO;
		
		ObjectController.HideDictionary ();
		
		//ゲーム管理取得
		gameManager = GameObject.Find ("GameManager").GetComponent<GameManager> ();

		//左右の矢印を消す
		gameManager.SetArrow (string.Empty);

		//パズル開錠済みなら、箱は最初から開いている状態にする
		if (UserData.GetFlag ("BoxQuestClear")) {
			// With the puzzle already solved, the box shows as open on entry even if it was never
			// tapped open before; ChangeImagesByFlag below reads this flag.
			UserData.SetFlag ("BoxOpen", true);
		}

		ClickEvent.SetOnClickEvent (roomGO ["ButtonBatsu"], () => {
			gameManager.HideDetail();
			Sound.PlaySE("pyoko", 1);
		}, false);

		ClickEvent.SetOnClickEvent (roomGO["CloseBase"], () => {

			//パズル開錠済みなら、箱を開ける
			if(UserData.GetFlag("BoxQuestClear")){
				BoxOpen();
			}
			
		}, false);

		ClickEvent.SetOnClickEvent (roomGO["CardKey"], () => {
			GetItemCardKey ();
		}, false);

		//パネルをクリックした時の処理（0~9）
		for (int i = 1; i <= 4; i++) {
			// Copying the loop variable gives each closure its own panel number, so panel i always
			// edits answer[i], for i from 1 to 4.
			int i_Copy = i;
			ClickEvent.SetOnClickEvent (roomGO ["Panel" + i], () => {
				OnClickPanel (i_Copy);
			}, true);
		}

		ClickEvent.SetOnClickEvent (roomGO ["ButtonOK"], () => {
		    AnswerCheck ();
		}, false);



		// SetImage loads the saved digits into answer before any panel is tapped, so the next
		// increment continues from the saved value rather than from 0.
		SetImage ();

		ChangeImagesByFlag ();

		yield return null;
	}

	//フラグの状態によって、画像を変化
	private void ChangeImagesByFlag(){


		//箱を開いた状態にする
		if (UserData.GetFlag ("BoxOpen")) {
			roomGO ["CloseBase"].SetActive (false);
			roomGO ["OpenBase"].SetActive (true);
		}
		
		//カードキーを獲得したら、箱からカードキーが消える
		if (UserData.GetFlag ("GetItemCardKey")) {
			roomGO ["CardKey"].SetActive (false);
		}
	}
	
	//箱を開ける
	private void BoxOpen () {
		UserData.SetFlag ("BoxOpen", true);
		ChangeImagesByFlag ();
	}
	
	//カードキーを獲得
	public void GetItemCardKey () {

		gameManager.GetItem ((int)ItemData.ItemID.CardKey, true);
		UserData.SetFlag ("GetItemCardKey", true);

		gameManager.ShowTapText ("GetItemCardKey");
		ChangeImagesByFlag ();
	}

	//--------------------------ここから謎解きの処理----------------------

	//リセット
	private void Reset () {

		answer = new int[5];

	
		// answer.Length - 1 is 4, so this runs for panels 1 to 4 only; slot 0 is left at 0.
		for (int i = 1; i <= answer.Length - 1; i++) {
			
			UserData.SetBoxQuestAnswer(i, 0);
			// answer was just reallocated, so answer[i] is 0 here and every panel shows the
			// Number0 sprite.
			roomGO["Panel" + i].GetComponent<SpriteRenderer>().sprite = GameManager.atlasSprite3.GetSprite("DetailBoxQuest_Number" + answer[i]);
			
		}
		isEqual = true;
	}
	
	//画像をセットする
	private void SetImage () {
		
		for (int i = 1; i <= answer.Length - 1; i++) {
			
			answer [i] = UserData.GetBoxQuestAnswer (i);
			roomGO["Panel" + i].GetComponent<SpriteRenderer>().sprite = GameManager.atlasSprite3.GetSprite ("DetailBoxQuest_Number" + answer[i]);
		}
	}

	//パネルをクリックした時の処理（0~9）
	private void OnClickPanel(int panelNumber){


		if(UserData.GetFlag ("BoxQuestClear")){
			BoxOpen ();
			return;
		}

		Sound.PlaySE("pyoko", 1);

		// Digits wrap around: a panel at 8 tapped twice shows 9 and then 0.
		if (answer [panelNumber] < 9) {
			answer [panelNumber]++;
		} else {
			answer [panelNumber] = 0;
		}

		// Saving on every tap lets the digits survive closing and reopening the view.
		UserData.SetBoxQuestAnswer (panelNumber, answer [panelNumber]);

		roomGO ["Panel" + panelNumber].GetComponent<SpriteRenderer> ().sprite = GameManager.atlasSprite3.GetSprite ("DetailBoxQuest_Number" + answer[panelNumber]);

	}

	//正解判定（最後の答え合わせ）
	private void AnswerCheck(){

		if(UserData.GetFlag ("BoxQuestClear")){

			BoxOpen ();
			return;
		}

		// Checks all five slots, including slot 0, which no panel changes, so it stays 0 and
		// matches correctAnswer[0]. The first mismatch clears isEqual and ends the loop.
		for (int i = 0; i <= answer.Length - 1; i++) {
			if (!correctAnswer[i].Equals (answer[i])) {
				isEqual = false;
				break;
			}
		}

		AnswerJudge ();
	}

	//正解後の処理
	private void AnswerJudge () {

		if (!isEqual) {
			gameManager.ShowTapText ("QuestFailure");
			// Reset also sets isEqual back to true, so the next attempt is judged from scratch.
			Reset ();
		} else {

			// From here on, AnswerCheck and OnClickPanel do nothing but open the box.
			UserData.SetFlag ("BoxQuestClear", true);
			gameManager.ShowTapText ("QuestClear");

			//マスタキャットのアイテムを失う
			gameManager.LostItem ((int)ItemData.ItemID.VoiceMachine);

		}
	}




}
