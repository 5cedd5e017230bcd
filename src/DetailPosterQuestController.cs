/*
 * Four-digit code puzzle behind the poster door. Each click on panels 1 to 4 steps that panel's
 * digit from 0 to 9 and back; the digit is saved through UserData.SetPosterQuestAnswer and shown
 * as a sprite. SetImage restores the saved digits on opening. OK compares answer with
 * correctAnswer: a mismatch shows QuestFailure and resets every digit to 0, and a match sets
 * PosterQuestClear, after which panels ignore clicks and OK switches to the Poster detail.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using DG.Tweening;

public class DetailPosterQuestController : LayoutController
{
	static Dictionary<string, GameObject> roomGO = new Dictionary<string, GameObject>();
	GameManager gameManager;

	/// <summary>
	/// Index 0 is never set by a panel and stays 0, which matches correctAnswer[0]; indexes 1 to 4
	/// hold the panel digits.
	/// </summary>
	int[] answer = new int[5];
	/// <summary>
	/// Panels 1 to 4 must therefore show 3, 4, 5 and 6.
	/// </summary>
	int[] correctAnswer = new int[] { 0, 3, 4, 5, 6 };

	/// <summary>
	/// Starts true and only AnswerCheck sets it false; Reset makes it true again after a failure so
	/// the next attempt starts clean.
	/// </summary>
	bool isEqual = true;

	public override IEnumerator OnActiveLayout()
	{
		UserData.isDetail = true;
		ObjectController.GetAllGameObject(gameObject);
		roomGO = ObjectController.ObjectGO;

		//オブジェクト非表示
		ObjectController.HideDictionary();

		gameManager = GameObject.Find("GameManager").GetComponent<GameManager>();
		gameManager.SetArrow(string.Empty);


		//戻るボタン
		ClickEvent.SetOnClickEvent(roomGO["ButtonBatsu"], () =>
		{
			gameManager.HideDetail();
			Sound.PlaySE("pyoko", 1);
		});

		for (int i = 1; i <= 4; i++)
		{
			// Copies i so each handler keeps its own panel number instead of sharing the loop
			// variable, which would be 5 after the loop.
			int i_Copy = i;
			ClickEvent.SetOnClickEvent(roomGO["Panel" + i_Copy], () =>
			{
				OnClickPanel(i_Copy);
			}, repeat: true);
		}
		ClickEvent.SetOnClickEvent(roomGO["ButtonOK"], () =>
		{
			if (!UserData.GetFlag("PosterQuestClear"))
			{
				AnswerCheck();
			}
			else
			{
				gameManager.HideDetail();
				gameManager.ShowDetail("Poster");
			}
		});

		SetImage();
		ChangeImagesByFlag();


		yield return null;
	}


	/// <summary>
	/// イベントフラグに紐づいて変更する画像
	/// </summary>
	void ChangeImagesByFlag()
	{
	}

	/// <summary>
	/// 数字をリセット
	/// </summary>
	void Reset()
	{
		// The new array zeroes all five slots, then the saved digits of panels 1 to 4 are set to 0
		// and their sprites show Number0.
		answer = new int[5];
		for (int i = 1; i <= answer.Length - 1; i++)
		{
			UserData.SetPosterQuestAnswer(i, 0);
			roomGO["Panel" + i].GetComponent<SpriteRenderer>().sprite = GameManager.atlasSprite1.GetSprite("DetailPosterQuest_Number" + answer[i]);
		}
		isEqual = true;
	}

	/// <summary>
	/// 保存データから数字を取得
	/// </summary>
	void SetImage()
	{
		for (int i = 1; i <= answer.Length - 1; i++)
		{
			answer[i] = UserData.GetPosterQuestAnswer(i);
			roomGO["Panel" + i].GetComponent<SpriteRenderer>().sprite = GameManager.atlasSprite1.GetSprite("DetailPosterQuest_Number" + answer[i]);
		}
	}

	void OnClickPanel(int panelNumber)
	{
		if (UserData.GetFlag("PosterQuestClear"))
		{
			return;
		}

		Sound.PlaySE("pyoko", 1);
		// Wraps around: a 4 becomes 5, and a 9 becomes 0.
		if (answer[panelNumber] < 9)
		{
			answer[panelNumber]++;
		}
		else
		{
			answer[panelNumber] = 0;
		}
		UserData.SetPosterQuestAnswer(panelNumber, answer[panelNumber]);
		roomGO["Panel" + panelNumber].GetComponent<SpriteRenderer>().sprite = GameManager.atlasSprite1.GetSprite("DetailPosterQuest_Number" + answer[panelNumber]);
	}

	/// <summary>
	/// クエスト終了操作
	/// </summary>
	void AnswerCheck()
	{
		if (UserData.GetFlag("PosterQuestClear"))
		{
			return;
		}
		// For example {0,3,4,5,7} stops at index 4 with isEqual false, while {0,3,4,5,6} passes
		// all five.
		for (int i = 0; i <= answer.Length - 1; i++)
		{
			if (!correctAnswer[i].Equals(answer[i]))
			{
				isEqual = false;
				break;
			}
		}
		AnswerJudge();
	}

	/// <summary>
	///クエスト終了判定
	/// </summary>
	void AnswerJudge()
	{
		if (!isEqual)
		{
			gameManager.ShowTapText("QuestFailure");
			Reset();
		}
		else
		{
			UserData.SetFlag("PosterQuestClear", true);
			gameManager.ShowTapText("QuestClear");
		}
	}

}
