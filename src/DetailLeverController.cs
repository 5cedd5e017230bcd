/*
 * Close-up view of the lever with only a close button. Activation marks UserData.isDetail, gathers
 * and hides objects through ObjectController, clears the arrows and wires ButtonBatsu to
 * HideDetail with a sound. ChangeImagesByFlag is an empty hook called at the end of activation.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using DG.Tweening;

public class DetailLeverController : LayoutController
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

		ChangeImagesByFlag();

		yield return null;
	}


	/// <summary>
	/// イベントフラグに紐づいて変更する画像
	/// </summary>
	void ChangeImagesByFlag()
	{
	}

}
