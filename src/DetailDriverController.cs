/*
 * Close-up view of the driver. Activation gathers the child objects, clears the arrows and wires
 * the close, chain and driver clicks. Using item 6 on the chain sets UseItemPliers and slides the
 * driver out, and only after that can the driver be taken, which grants it and sets GetItemDriver.
 * ChangeImagesByFlag replays both flags, so a reopened view matches saved progress.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using DG.Tweening;

public class DetailDriverController : LayoutController
{
	/// <summary>
	/// Static, so it points at whichever object map was gathered last; it is reassigned on each
	/// activation.
	/// </summary>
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
		ClickEvent.SetOnClickEvent(roomGO["Chain"], () =>
		{
			UseItemPliers();
		});
		ClickEvent.SetOnClickEvent(roomGO["Driver"], () =>
		{
			GetItemDriver();
		});

		ChangeImagesByFlag();


		yield return null;
	}


	/// <summary>
	/// イベントフラグに紐づいて変更する画像
	/// </summary>
	void ChangeImagesByFlag()
	{

		//ペンチ使用
		if (UserData.GetFlag("UseItemPliers"))
		{
			// Same position the tween in UseItemPliers ends at, so a reopened view shows the moved
			// driver without animating.
			roomGO["Driver"].transform.localPosition = new Vector3(-20, 0, -6);
		}

		if (UserData.GetFlag("GetItemDriver"))
		{
			roomGO["Driver"].SetActive(false);
		}

	}



	/// <summary>
	/// ペンチ使用後
	/// ドライバーが出現するようにする
	/// </summary>
	void UseItemPliers()
	{
		// Any selected item other than 6 is ignored without feedback.
		if (UserData.selectedItem != 6)
		{
			return;
		}
		gameManager.UseItem(false);
		UserData.SetFlag("UseItemPliers", true);
		roomGO["Driver"].transform.DOLocalMove(new Vector3(-20, 0, -6), 0.5f);
		Sound.PlaySE("penchi");
		ChangeImagesByFlag();
	}

	/// <summary>
	/// ドライバーを入手
	/// </summary>
	public void GetItemDriver()
	{
		// Before the pliers have been used, tapping the driver only shows a hint text.
		if (!UserData.GetFlag("UseItemPliers"))
		{
			gameManager.ShowTapText("UseItemPliersBefore");
			return;
		}
		gameManager.GetItem((int)ItemData.ItemID.Driver, true);
		UserData.SetFlag("GetItemDriver", true);
		gameManager.ShowTapText("GetItemDriver");
		ChangeImagesByFlag();
	}

}
