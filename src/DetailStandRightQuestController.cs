/*
 * Runs the right stand's panel puzzle: five buttons each cycle a count from 0 to 3, shown as that
 * many lit panels, and ButtonOK compares the counts with correctAnswer. Counts live in answer and
 * are saved through UserData after each tap, so SetImage restores them on the next activation. A
 * wrong check shows QuestFailure and clears everything through Reset; a right one saves
 * StandRightQuestClear, shows QuestClear and removes the VoiceMachine item.
 */
using System.Collections;
using System.Collections.Generic;
using System;
using UnityEngine;

public class DetailStandRightQuestController : LayoutController {
	private GameManager gameManager;
	private static Dictionary<string, GameObject> roomGO = new Dictionary<string, GameObject>();
	/// <summary>
	/// Index 0 is never set by a button and stays 0, which matches correctAnswer[0]; indexes 1 to 5
	/// belong to Button1 to Button5.
	/// </summary>
	private int[] answer = new int[6];
	private int[] correctAnswer = {0, 3, 2, 0, 2, 3};
	private bool isEqual = true;
	
	public override IEnumerator OnActiveLayout() {
		// 変数の初期化
		UserData.isDetail = true;

		// オブジェクトの初期化
		ObjectController.GetAllGameObject(this.gameObject);
		roomGO = ObjectController.ObjectGO;
		ObjectController.HideDictionary();
		
		// 外部スクリプトの取得
		gameManager = GameObject.Find("GameManager").GetComponent<GameManager>();
		
		// Directionの排除
		gameManager.SetArrow(string.Empty);
		
		// ボタンの初期化
		ClickEvent.SetOnClickEvent(roomGO["ButtonBatsu"], () => {
			gameManager.HideDetail();
			Sound.PlaySE("pyoko");
		});

		for (int i=1; i<=5; i++) {
			// A C# for loop shares one variable i across iterations, so each lambda needs its own
			// copy to pass its button number instead of the final value of i.
			int i_Copy = i; // これを書かないと動かないから書いた
			ClickEvent.SetOnClickEvent(roomGO["Button" + i_Copy], () => {
				OnClickPanel(i_Copy);
			}, true);
		}

		ClickEvent.SetOnClickEvent(roomGO["ButtonOK"], () => {
			AnswerCheck();
		});

		SetImage();

		ChangeImagesByFlag();

		yield return null;
	}

	private void ChangeImagesByFlag() {
		if (UserData.GetFlag("StandRightQuestClear")) {
			roomGO["ButtonOK"].SetActive(false);
		}
	}

	private void Reset() {
		answer = new int[6];
		for (int i=1; i<=answer.Length-1; i++) {
			UserData.SetStandRightQuestAnswer(i, 0);
			for (int j=1; j<=3; j++) {
				roomGO["Panel" + i + "_" + j].SetActive(false);
			}
		}

		isEqual = true;
	}

	private void HidePanel(int buttonNumber) {
		for (int i=1; i<=3; i++) {
			roomGO["Panel" + buttonNumber + "_" + i].SetActive(false);
		}
	}

	private void SetImage() {
		for (int i=1; i<=answer.Length-1; i++) {
			answer[i] = UserData.GetStandRightQuestAnswer(i);
			for (int j=1; j<=answer[i]; j++) {
				roomGO["Panel" + i + "_" + j].SetActive(true);
			}
		}
	}
	
	private void OnClickPanel(int panelNumber) {
		if (UserData.GetFlag("StandRightQuestClear")) {
			return;
		}
		
		Sound.PlaySE("pyoko");
		// Example: three taps on Button2 light Panel2_1, Panel2_2 and Panel2_3; the fourth tap
		// resets the count to 0 and hides all three.
		if (answer[panelNumber] < 3) {
			answer[panelNumber]++;
			roomGO["Panel" + panelNumber + "_" + answer[panelNumber]].SetActive(true);
		} else {
			answer[panelNumber] = 0;
			HidePanel(panelNumber);
		}

		UserData.SetStandRightQuestAnswer(panelNumber, answer[panelNumber]);
	}

	private void AnswerCheck() {
		if (UserData.GetFlag("StandRightQuestClear")) {
			gameManager.HideDetail();
			return;
		}

		for (int i=0; i<=answer.Length-1; i++) {
			if (!correctAnswer[i].Equals(answer[i])) {
				isEqual = false;
				break;
			}
		}

		AnswerJudge();
	}

	private void AnswerJudge() {
		if (!isEqual) {
			gameManager.ShowTapText("QuestFailure");
			Reset();
		} else {
			UserData.SetFlag("StandRightQuestClear", true);
			gameManager.ShowTapText("QuestClear");

			gameManager.LostItem((int)ItemData.ItemID.VoiceMachine);
		}
	}
}
