/*
 * Popup saying the inventory is full. Activation writes the message in English or Japanese from
 * Initializer.language, and Hide destroys it.
 */
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using UnityEngine.EventSystems;

public class ItemMaxController : LayoutController {


	static Dictionary<string, GameObject> popupGO = new Dictionary<string, GameObject>();

	public void View()
	{
	}

	public void Hide()
	{
		Destroy(gameObject);
	}

	public override IEnumerator OnActiveLayout()
	{
		ObjectController.GetAllGameObject(gameObject);
		popupGO = ObjectController.ObjectGO;

		TextMeshProUGUI descriptionText = popupGO["Text"].GetComponent<TextMeshProUGUI>();

		// Any language value other than exactly "Japanese" gets the English text.
		if (Initializer.language != "Japanese")
		{
			descriptionText.text = "Items are full and can not be obtained";

		}
		else
		{
			descriptionText.text = "アイテムがいっぱいで\n入手できません";
		}
		yield return null;
	}

}
