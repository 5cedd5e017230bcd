/*
 * Confirmation popup for saved progress: OnActiveLayout writes its message in Japanese or English
 * from Initializer.language. Yes erases all saved data and loads MangaScene, while No only
 * destroys the popup.
 */
using System.Collections;
using System.Collections.Generic;
using TMPro;
using UnityEngine;

public class ContinueController : LayoutController
{
	static Dictionary<string, GameObject> popupGO = new Dictionary<string, GameObject>();

	public void Hide()
	{
		Destroy(gameObject);
	}

	public override IEnumerator OnActiveLayout()
	{
		ObjectController.GetAllGameObject(gameObject);
		popupGO = ObjectController.ObjectGO;

		TextMeshProUGUI descriptionText = popupGO["Text"].GetComponent<TextMeshProUGUI>();

		if (Initializer.language != "Japanese")
		{
			descriptionText.text = "May I erase the data in the middle of the game?";

		}
		else
		{
			descriptionText.text = "途中までの保存データがあります。\n最初から始める場合保存データは\n削除されます。\n" + "よろしいですか？";
		}
		yield return null;
	}

	public void OnClickButtonYes()
	{
		// The popup is destroyed first, then DeleteAll clears every PlayerPrefs key, not only game
		// progress, before the scene change.
		Hide();
		PlayerPrefs.DeleteAll();
		LayoutController.ChangeScene("MangaScene");
	}

	public void OnClickButtonNo()
	{
		Hide();
	}
}
