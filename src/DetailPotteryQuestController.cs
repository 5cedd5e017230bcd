/*
 * Runs a swap puzzle on eight pottery pieces, keeping each slot's current piece type in UserData.
 * The first tap selects a piece and lifts it 50 units. The second tap swaps the two pieces' types
 * in answer, saves both, drops the lifted piece back to its row and runs AnswerCheck. A full match
 * of slots 1 to 8 with correctAnswer sets PotteryQuestClear, after which taps are ignored. On the
 * first entry, FirstSave writes the starting order so that later visits read the saved values.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class DetailPotteryQuestController : LayoutController {

	//ゲーム管理
	private GameManager gameManager = null;

	//ゲームオブジェクト
	private static Dictionary<string, GameObject> roomGO = new Dictionary<string, GameObject>();

	//陶器クリックされたかどうか
	private bool selectPottery = false;

	//選択された陶器の番号
	private int selectPotteryNumber = 0;

	//選択された陶器の種類
	private int selectPotteryAnswer = 0;

	//変更された陶器の番号
	private int changePotteryNumber = 0;

	//変更された陶器の種類
	private int changePotteryAnswer = 0;

	//選択された陶器の位置を変えるためのTransform
	private Transform selectPotteryTF = null;

	//陶器の状態（最初は1～8の順番）
	private int[] answer = {0, 1, 2, 3, 4, 5, 6, 7, 8};

	//陶器の正解
	private int[] correctAnswer = {
		0, 7, 3, 2,
		8, 5, 6, 1,
		4
	};

	//判定
	private bool isEqual = true;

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

		//ボタンのクリックイベントをセットする
		for (int i = 1; i <= 8; i++) {
			int i_Copy = i;
			ClickEvent.SetOnClickEvent (roomGO ["Pottery" + i], () => {
				// Once the puzzle is solved, the pieces ignore taps, so none can be lifted or
				// moved.
				if(UserData.GetFlag("PotteryQuestClear")){
					return;
				}

				// selectPottery makes taps alternate: the first picks a piece, the second swaps
				// it.
				if(!selectPottery){
					OnClickSelectPottery(i_Copy);
				}
				else{
					OnClickChangePottery(i_Copy);
				}
			}, true);
		}

		SetImage ();

		ChangeImagesByFlag ();

		yield return null;
	}


	//フラグの状態によって、画像を変化
	private void ChangeImagesByFlag(){

	}

//--------------------------ここから謎解きの処理----------------------

	//最初の保存処理
	private void FirstSave () {

		// The flag is set first, then slots 1 to 8 store their starting values, in which slot i
		// holds i (for example, slot 3 stores 3).
		UserData.SetFlag ("FirstSave", true);
		for (int i = 1; i <= 8; i++) {
			UserData.SetPotteryQuestAnswer (i, answer[i]);
		}
	}

	//画像をセットする
	private void SetImage () {

		// This runs only on the very first visit; afterwards the saved order is loaded instead of
		// the defaults.
		if (!UserData.GetFlag ("FirstSave")) {
			FirstSave ();
		}

		for (int i = 1; i <= 8; i++) {

			// Slot 0 is never loaded or drawn, so answer[0] stays 0.
			answer [i] = UserData.GetPotteryQuestAnswer (i);
			roomGO["Pottery" + i].GetComponent<SpriteRenderer>().sprite = GameManager.atlasSprite2.GetSprite ("DetailPotteryQuest_Pottery" + answer[i]);
		}

		// A piece left raised when the view closed is put back in its row (y 97 or -205), and the
		// selection is cleared.
		if (selectPottery) {
			selectPotteryTF.localPosition = new Vector3 (selectPotteryTF.localPosition.x, selectPotteryNumber <= 4 ? 97 : -205, selectPotteryTF.localPosition.z);
			selectPottery = false;
			isEqual = true;
		}
	}
	
	//選んだ陶器をクリック
	private void OnClickSelectPottery (int _buttonNumber) {

		selectPotteryNumber = _buttonNumber;
		// This keeps the type held before the swap, because ChangePotteryImage overwrites
		// answer[selectPotteryNumber] before it writes this value to the other slot.
		selectPotteryAnswer = answer [selectPotteryNumber];
		selectPottery = true;

		selectPotteryTF = roomGO["Pottery" + _buttonNumber].transform;
		// Lifts the piece 50 units to mark the selection; ChangePotteryImage later sets the height
		// back to the row's fixed y.
		selectPotteryTF.localPosition = new Vector3 (selectPotteryTF.localPosition.x, selectPotteryTF.localPosition.y + 50, selectPotteryTF.localPosition.z);
	}

	//入れ替える陶器をクリック
	private void OnClickChangePottery (int _buttonNumber) {

		Sound.PlaySE("pyoko", 1);

		changePotteryNumber = _buttonNumber;
		changePotteryAnswer = answer [changePotteryNumber];
		// Tapping the same piece twice makes both numbers equal: the swap then leaves the order
		// unchanged and only lowers the piece.
		selectPottery = false;

		ChangePotteryImage ();
	}

	//陶器の状態により、画像を変化
	private void ChangePotteryImage () {
		
		// Example: if slot 2 holds 2 and is selected, and slot 5 holds 5 and is tapped second,
		// answer[2] becomes 5 and answer[5] becomes 2, and both are saved.
		answer [selectPotteryNumber] = changePotteryAnswer;
		answer [changePotteryNumber] = selectPotteryAnswer;
		UserData.SetPotteryQuestAnswer (selectPotteryNumber, answer [selectPotteryNumber]);
		UserData.SetPotteryQuestAnswer (changePotteryNumber, answer [changePotteryNumber]);

		// Slots 1 to 4 sit on the upper row (y 97) and slots 5 to 8 on the lower row (y -205).
		if (selectPotteryNumber <= 4) {
			selectPotteryTF.localPosition = new Vector3 (selectPotteryTF.localPosition.x, 97, selectPotteryTF.localPosition.z);
		} else {
			selectPotteryTF.localPosition = new Vector3 (selectPotteryTF.localPosition.x, -205, selectPotteryTF.localPosition.z);
		}
		
		roomGO["Pottery" + selectPotteryNumber].GetComponent<SpriteRenderer>().sprite = GameManager.atlasSprite2.GetSprite ("DetailPotteryQuest_Pottery" + answer[selectPotteryNumber]);
		roomGO["Pottery" + changePotteryNumber].GetComponent<SpriteRenderer>().sprite = GameManager.atlasSprite2.GetSprite ("DetailPotteryQuest_Pottery" + answer[changePotteryNumber]);
		
		AnswerCheck();

	}

	//判定
	private void AnswerCheck () {

		if(UserData.GetFlag("PotteryQuestClear")){

			return;
		}

		// Slot 0 is skipped; both answer[0] and correctAnswer[0] stay 0 anyway.
		for (int i = 1; i <= answer.Length-1; i++) {
			if (!correctAnswer [i].Equals (answer [i])) {
				isEqual = false;
				break;
			}
		}

		if (!isEqual) {
			// isEqual is restored at once, so the next swap is checked from scratch.
			isEqual = true;
			return;
		} else {
			// Room6Controller reads this flag to replace Box1 with Box2, which gives the candy.
			UserData.SetFlag("PotteryQuestClear", true);
			gameManager.ShowTapText("QuestClear");
			ChangeImagesByFlag ();
		}
	}




}
