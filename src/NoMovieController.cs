/*
 * Popup saying no video is available right now. Activation writes the message in English or
 * Japanese from Initializer.language, and Hide destroys it.
 */
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using UnityEngine.EventSystems;


public class NoMovieController : LayoutController
{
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
			descriptionText.text = "Please see again later";

		}
		else
		{
			descriptionText.text = "ただいま見れる動画はありません\n時間をおいてから\n再度お試しください";
		}
		yield return null;
	}


}
