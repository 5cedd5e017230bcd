/*
 * Popup asking for a store rating. For non-Japanese players it loads the overseas UI atlas and
 * swaps the main image and three button sprites. Review opens the URL from URL.GetStoreURL and
 * closes, and Not Show saves the opt-out that LogoAnimationController checks, then closes.
 */
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using UnityEngine.EventSystems;


public class ReviewController : LayoutController
{

	static Dictionary<string, GameObject> popupGO = new Dictionary<string, GameObject>();


	AtlasSprite atlasSprite;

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
			descriptionText.text = "Please give me a rating";
			// The atlas is only created on this branch, so SetImageOverseas can run only after it.
			atlasSprite = new AtlasSprite("Images/Overseas/GameUI_Texture_OverSeas");
			SetImageOverseas();
		}
		else
		{
			descriptionText.text = "今後も楽しいアプリを\n提供していく為、\nアプリの評価をお願いします";
		}
		yield return null;
	}

	void SetImageOverseas()
	{
		popupGO["Image"].GetComponent<Image>().sprite = atlasSprite.GetSprite("ReviewImage");
		popupGO["ButtonReview"].GetComponent<Image>().sprite = atlasSprite.GetSprite("ButtonEvaluation");
		popupGO["ButtonLater"].GetComponent<Image>().sprite = atlasSprite.GetSprite("ButtonLater");
		popupGO["ButtonNotShow"].GetComponent<Image>().sprite = atlasSprite.GetSprite("ButtonNotShow");
	}

	public void OnClickButtonReview()
	{
		Application.OpenURL(URL.GetStoreURL());
		Hide();
	}

	public void OnClickButtonNotShow()
	{
		// Saving the opt-out makes LogoAnimationController skip the review popup from then on.
		UserData.SetGetNoReviewPopup(true);
		Hide();
	}
}
