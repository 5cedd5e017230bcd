/*
 * Popup offering a hint for watching a rewarded video. OnClickShow closes it, stops all sound
 * effects, fades the BGM out over half a second and starts the IronSource rewarded video through
 * AdController.
 */
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using UnityEngine.EventSystems;

public class ShowMovieController : LayoutController {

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

		if (Initializer.language != "Japanese")
		{
			descriptionText.text = "Read the video and read the tips";

		}
		else
		{
			descriptionText.text = "動画を視聴して\nヒントを見ますか？";
		}
		yield return null;
	}

	public void OnClickShow()
	{
		Hide();
		// Sound is stopped before the video starts so game audio does not play over it.
		Sound.StopAllSE();//サウンド停止
		Sound.StopBGM(sec: .5f);
		AdController.ShowMovieAd();
	}


}
