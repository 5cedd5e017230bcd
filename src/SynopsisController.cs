/*
 * Popup showing the story so far. For Japanese it sets the Japanese synopsis text. For any other
 * language it loads the overseas atlas, swaps in the overseas picture and sets an English
 * synopsis.
 */
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using UnityEngine.EventSystems;


public class SynopsisController : LayoutController
{

	static Dictionary<string, GameObject> popupGO = new Dictionary<string, GameObject>();


	AtlasSprite atlasSprite;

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

		if (Initializer.language != "Japanese")
		{
			// Loaded before SetImageOverseas, which reads the atlas.
			atlasSprite = new AtlasSprite("Images/Overseas/Other2_Texture_Overseas");
			SetImageOverseas();
			descriptionText.text = "A white cat that was misunderstood by the pirates and caught.\n\nThe white cat escaped safely from the pirate ship," +
					"With Mr.Mouse you met there If I were wandering the sea to go home on a boat.";
		}
		else
		{
			descriptionText.text = "海賊たちに勘違いをされ捕まってしまった白ねこ。 \n\n海賊船から無事に脱出したが、そこで出会ったねずみくんと一緒にボートで帰ろうと海を彷徨っていたら・・。";
		}
		yield return null;
	}

	void SetImageOverseas()
	{
		popupGO["Image"].GetComponent<Image>().sprite = atlasSprite.GetSprite("PreviousImage");
		// Resizes after the sprite swap so the image takes the overseas sprite's own size.
		popupGO["Image"].GetComponent<Image>().SetNativeSize();
	}
}
