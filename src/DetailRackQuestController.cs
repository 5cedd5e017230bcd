/*
 * Runs a three-stage button puzzle. One board of eight toggle buttons is shown in red, then green,
 * then yellow, and each stage's center button checks the pressed set against that color's pattern.
 * ChangeColor shows the object group for a color, clears answer and draws that color's buttons
 * unpressed. A wrong check shows a failure text and Reset goes back to red; a right one moves to
 * the next color. Clearing yellow sets RackQuestClear and RackOpen, after which the buttons ignore
 * taps and the yellow center button closes the view. Each activation calls Reset, so progress
 * through the stages is not kept between visits.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class DetailRackQuestController : LayoutController {

	//ゲーム管理
	private GameManager gameManager = null;

	//ゲームオブジェクト
	private static Dictionary<string, GameObject> roomGO = new Dictionary<string, GameObject>();

	//押したボタンの色
	private string buttonColor;

	//ボタンの状況
	private bool[] answer = new bool[9];

	//正解（赤）
	private bool[] correctAnswerRed = {
		false, true, false, true, false, false, false, true, false
	};

	//正解（緑）
	private bool[] correctAnswerGreen = {
		false, false, false, true, true, true, true, true, false
	};

	//正解（黄色）
	private bool[] correctAnswerYellow = {
		false, false, true, false, false, true, false, false, true
	};

	//色の判定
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

		//左右の矢印を隠す
		gameManager.SetArrow (string.Empty);

		ClickEvent.SetOnClickEvent (roomGO["ButtonBatsu"], () => {
			gameManager.HideDetail();
			Sound.PlaySE("pyoko", 1);
		}, false);

		//ボタンのクリックイベントをセットする（赤）
		for (int i = 1; i <= 8; i++) {
			int i_Copy = i;
			ClickEvent.SetOnClickEvent (roomGO ["ButtonRed" + i], () => {
				// All three loops call the same OnClickButton with only the index. The sprite that
				// changes is chosen by buttonColor, not by the object that was tapped.
				OnClickButton (i_Copy);
			}, true);
		}

		ClickEvent.SetOnClickEvent (roomGO ["CenterButtonRed"], () => {
			AnswerCheckRed();
		}, false);


		//ボタンのクリックイベントをセットする（緑）
		for (int i = 1; i <= 8; i++) {
			int i_Copy = i;
			ClickEvent.SetOnClickEvent (roomGO ["ButtonGreen" + i], () => {
				OnClickButton (i_Copy);
			}, true);
		}

		ClickEvent.SetOnClickEvent (roomGO ["CenterButtonGreen"], () => {
			AnswerCheckGreen();
		}, false);



		//ボタンのクリックイベントをセットする（黄色）
		for (int i = 1; i <= 8; i++) {
			int i_Copy = i;
			ClickEvent.SetOnClickEvent (roomGO ["ButtonYellow" + i], () => {
				OnClickButton (i_Copy);
			}, true);
		}

		ClickEvent.SetOnClickEvent (roomGO ["CenterButtonYellow"], () => {
			// After the clear, the yellow center button closes the view instead of checking again.
			if(!UserData.GetFlag("RackQuestClear")){
				AnswerCheckYellow();
			}else{
				gameManager.HideDetail();
			}
		}, false);

		Reset();
		ChangeImagesByFlag ();

		yield return null;
	}


	//フラグの状態によって、画像を変化
	private void ChangeImagesByFlag(){

		if(UserData.GetFlag("RackQuestClear")){
			// Alpha 0 hides the yellow center button's sprite without deactivating the object.
			roomGO ["CenterButtonYellow"].GetComponent<SpriteRenderer> ().color = new Color(1, 1, 1, 0);
		}
	}



//--------------------------ここから謎解きの処理----------------------




	//リセット
	private void Reset(){

		answer = new bool[9];

		// Every restart begins at red, whichever stage failed.
		buttonColor = "Red";

		// ChangeColor also clears answer and the isEqual flag, so the work after this call repeats
		// it.
		ChangeColor (buttonColor);


		for (int i = 1; i <= answer.Length - 1; i++) {

			roomGO["Button" + buttonColor + i].GetComponent<SpriteRenderer>().sprite = 	GameManager.atlasSprite2.GetSprite("DetailRackQuest_Button" + buttonColor);

		}
		isEqual = true;
	}


	//ボタンを押した処理
	private void OnClickButton(int buttonNumber){

		if(UserData.GetFlag("RackQuestClear")){
			return;
		}


		Sound.PlaySE("pyoko", 1);

		// answer[n] toggles: a second press on button 3 sets it back to false and restores the
		// plain sprite, while the Push sprite marks a pressed button.
		if (!answer [buttonNumber]) {
			answer [buttonNumber] = true;
			roomGO ["Button" + buttonColor + buttonNumber].GetComponent<SpriteRenderer> ().sprite = GameManager.atlasSprite2.GetSprite ("DetailRackQuest_Button" + buttonColor + "Push");
		} else {
			answer [buttonNumber] = false;
			roomGO ["Button" + buttonColor + buttonNumber].GetComponent<SpriteRenderer> ().sprite = GameManager.atlasSprite2.GetSprite ("DetailRackQuest_Button" + buttonColor);
		}

	}


	//色の状態によってオブジェクト（背景・ボタン画像）を切り替える
	private void ChangeColor(string color){

		// Any value other than Green or Yellow falls through to red.
		if (color == "Green") {
			roomGO["Red"].SetActive(false);
			roomGO["Green"].SetActive(true);
			roomGO["Yellow"].SetActive(false);
		} else if (color == "Yellow") {
			roomGO["Red"].SetActive(false);
			roomGO["Green"].SetActive(false);
			roomGO["Yellow"].SetActive(true);
		} else {
			roomGO["Red"].SetActive(true);
			roomGO["Green"].SetActive(false);
			roomGO["Yellow"].SetActive(false);
		}


		// Clearing answer here means each new stage starts with no buttons pressed.
		answer = new bool[9];

		for (int i = 1; i <= answer.Length - 1; i++) {

			roomGO["Button" + color + i].GetComponent<SpriteRenderer>().sprite = 	GameManager.atlasSprite2.GetSprite("DetailRackQuest_Button" + color);

		}
		isEqual = true;
	}

	//赤の正解判定
	private void AnswerCheckRed(){

		// Compares all nine slots. Slot 0 is never pressed and matches the false at index 0 of
		// each pattern. For example, red passes only with buttons 1, 3 and 7 pressed and all
		// others up.
		for (int i = 0; i <= answer.Length - 1; i++) {
			if (!correctAnswerRed[i].Equals (answer[i])) {
				isEqual = false;
				break;
			}
		}

		if (!isEqual) {
			gameManager.ShowTapText ("QuestFailure");
			// Reset reapplies red and resets isEqual, so the next try starts clean.
			Reset ();
			return;
		} else {
			// isEqual is still true after a pass, ready for the green check.
			buttonColor = "Green";
			ChangeColor (buttonColor);
		}

	}


	//緑の正解判定
	private void AnswerCheckGreen(){

		for (int i = 0; i <= answer.Length - 1; i++) {
			if (!correctAnswerGreen[i].Equals (answer[i])) {
				isEqual = false;
				break;
			}
		}

		if (!isEqual) {
			gameManager.ShowTapText ("QuestFailure");
			Reset ();
			return;
		} else {
			buttonColor = "Yellow";
			ChangeColor (buttonColor);
		}

	}

	//黄色の正解判定
	private void AnswerCheckYellow(){

		for (int i = 0; i <= answer.Length - 1; i++) {
			if (!correctAnswerYellow[i].Equals (answer[i])) {
				isEqual = false;
				break;
			}
		}

		if (!isEqual) {
			gameManager.ShowTapText ("QuestFailure");
			Reset ();
			return;
		} else {
			// Room5Controller swaps Rack1 for Rack2 once RackQuestClear is set.
			UserData.SetFlag ("RackQuestClear",true);
			UserData.SetFlag("RackOpen",true);
			gameManager.ShowTapText ("QuestClear");
			ChangeImagesByFlag ();
		}

	}





}
