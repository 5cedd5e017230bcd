/*
 * Close-up of the poster wall. Clicking the closed door opens the PosterQuest detail, and once
 * PosterQuestClear is set the door and poster switch to their open and second images. Clicking the
 * poster with UseItemFigure set swaps it without setting a flag, so on reopening only
 * PosterQuestClear brings back Poster2. The switch sets OnClickSwitch, which ChangeImagesByFlag
 * shows as the ON image.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using DG.Tweening;

public class DetailPosterController : LayoutController
{
	static Dictionary<string, GameObject> roomGO = new Dictionary<string, GameObject>();
	GameManager gameManager;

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

		//クリックイベント
		ClickEvent.SetOnClickEvent(roomGO["DoorClose"], () =>
		{
			// DoorClose is deactivated once the quest is cleared, so this only opens the quest
			// before then.
			gameManager.ShowDetail("PosterQuest");
		});
		ClickEvent.SetOnClickEvent(roomGO["Poster1"], () =>
		{
			OnClickPoster();
		});
		ClickEvent.SetOnClickEvent(roomGO["SwitchOFF"], () =>
		{
			OnClickSwitch();
		});

		ChangeImagesByFlag();


		yield return null;
	}


	/// <summary>
	/// イベントフラグに紐づいて変更する画像
	/// </summary>
	void ChangeImagesByFlag()
	{

		//クエスト完了
		if (UserData.GetFlag("PosterQuestClear"))
		{
			// Clearing the quest swaps both the door and the poster together.
			roomGO["DoorClose"].SetActive(false);
			roomGO["DoorOpen"].SetActive(true);
			roomGO["Poster1"].SetActive(false);
			roomGO["Poster2"].SetActive(true);
		}

		if (UserData.GetFlag("OnClickSwitch"))
		{
			roomGO["SwitchOFF"].SetActive(false);
			roomGO["SwitchON"].SetActive(true);
		}
	}


	/// <summary>
	/// ポスタークリック
	/// </summary>
	void OnClickPoster()
	{
		// Without UseItemFigure the click does nothing.
		if (!UserData.GetFlag("UseItemFigure"))
		{
			return;
		}

		roomGO["Poster1"].SetActive(false);
		roomGO["Poster2"].SetActive(true);
	}

	/// <summary>
	/// スイッチクリック
	/// </summary>
	void OnClickSwitch()
	{
		// The flag is set first so that ChangeImagesByFlag below shows the ON image;
		// GameOverAnimationController sets it back to false.
		UserData.SetFlag("OnClickSwitch", true);
		gameManager.ShowTapText("OnClickSwitch");
		ChangeImagesByFlag();
	}

}
