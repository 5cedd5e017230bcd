/*
 * When the logo animation ends, play counts that are multiples of 3 lead to the review popup,
 * unless the player opted out, in which case nothing shows. Every other count shows the i-mobile
 * full-screen ad.
 */
using UnityEngine;

public class LogoAnimationController : MonoBehaviour
{

	TitleManager titleManager;

	void Start()
	{
		titleManager = GameObject.Find("TitleManager").GetComponent<TitleManager>();
	}

	void EndAnimation()
	{
		/*** I-mobile広告の表示 ***/
		if (UserData.GetPlayCount() % 3 == 0)
		{
			ShowReviewPopup();
		}
		else
		{
			ShowCompanyAd();
		}
	}


	/// <summary>
	/// 企業広告を表示する
	/// </summary>
	void ShowCompanyAd()
	{
		AdController.ShowCompanyAd();
	}

	void ShowReviewPopup()
	{
		if (UserData.IsGetNoReviewPopup())
		{
			return;
		}
		titleManager.OpenPopupReview();
	}
}
