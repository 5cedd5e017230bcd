/*
 * Tutorial popup: a click goes straight to Finish, which saves TutorialFinish, clears
 * UserData.showPopup and destroys the popup.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class Tutorial1Controller : LayoutController
{
	static Dictionary<string, GameObject> popupGO = new Dictionary<string, GameObject>();

	public void Hide()
	{
		UserData.showPopup = false;
		Destroy(gameObject);
	}

	public override IEnumerator OnActiveLayout()
	{
		ObjectController.GetAllGameObject(gameObject);
		popupGO = ObjectController.ObjectGO;
		yield return null;
	}

	public void OnClickTutorial()
	{
		Finish();
	}

	/// <summary>
	/// Switches from the Tutorial1 page to the Tutorial2 page; OnClickTutorial calls Finish
	/// instead.
	/// </summary>
	void Next()
	{
		popupGO["Tutorial1"].SetActive(false);
		popupGO["Tutorial2"].SetActive(true);
	}


	void Finish()
	{
		UserData.SetFlag("TutorialFinish", true);
		Hide();
	}
}
