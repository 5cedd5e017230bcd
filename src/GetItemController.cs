/*
 * Popup showing an item just obtained. Activation reads gameManager.popItemNumber and fills the
 * image and name from ItemSetting, and for items marked isSynthesis it adds a click trigger on the
 * image. Clicking while the selected item equals synthesisNumber closes the popup, removes both
 * items, grants completionNumber, saves an ItemSynthesis flag and makes completionNumber the next
 * popItemNumber.
 */
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using UnityEngine.EventSystems;

public class GetItemController : LayoutController
{
	GameManager gameManager;

	static Dictionary<string, GameObject> popupGO = new Dictionary<string, GameObject>();

	Room1Controller roomController;

	ItemSettingBase itemData;
	ItemSetting itemSetting;

	Image itemImage;

	TextMeshProUGUI itemName;

	TextMeshProUGUI itemText;

	int count;

	public void View(int _itemNumber)
	{
	}


	public void Hide()
	{
		// Hides the shared TextArea and clears showPopup before the popup is destroyed.
		gameManager.GO["TextArea"].SetActive(false);
		UserData.showPopup = false;

		Destroy(gameObject);
	}

	public override IEnumerator OnActiveLayout()
	{
		ObjectController.GetAllGameObject(gameObject);
		popupGO = ObjectController.ObjectGO;

		gameManager = GameObject.Find("GameManager").GetComponent<GameManager>();
		itemSetting = GameObject.Find("ItemSetting").GetComponent<ItemSetting>();

		itemImage = popupGO["Item"].GetComponent<Image>();
		itemName = popupGO["ItemName"].GetComponent<TextMeshProUGUI>();

		ChangeImage(gameManager.popItemNumber);

		yield return null;
	}

	void ChangeImage(int _itemNumber)
	{
		itemData = itemSetting.GetItemData(_itemNumber);
		// Sprite name is ItemGet_ plus the number, so item 12 uses ItemGet_12; SetNativeSize then
		// resizes the image to that sprite.
		itemImage.sprite = GameManager.iconAtlasSprite.GetSprite("ItemGet_" + _itemNumber);
		itemImage.SetNativeSize();

		itemName.text = itemData.itemName;

		if (itemData.isSynthesis)
		{
			AddClickEvent();
		}
	}

	void AddClickEvent()
	{
		// A fresh EventTrigger with a single PointerClick entry, added only for items that can be
		// synthesized.
		EventTrigger trigger = popupGO["Item"].AddComponent<EventTrigger>();
		trigger.triggers = new List<EventTrigger.Entry>();
		EventTrigger.Entry entry = new EventTrigger.Entry();
		entry.eventID = EventTriggerType.PointerClick;
		entry.callback.AddListener((x) =>
		{
			OnClickEvent();
		});
		trigger.triggers.Add(entry);

	}

	void OnClickEvent()
	{
		ItemSynthesis();
	}

	void ItemSynthesis()
	{
		// With any other item selected, the click leaves the popup open and does nothing.
		if (UserData.selectedItem != itemData.synthesisNumber)
		{
			return;
		}

		//ポップアップを閉じる
		Hide();

		gameManager.LostItem(itemData.itemNumber);
		gameManager.LostItem(itemData.synthesisNumber);
		gameManager.GetItem(itemData.completionNumber, true);

		// For example, completion item 25 sets ItemSynthesis25Get; 25 also gets its own tap text
		// below.
		UserData.SetFlag("ItemSynthesis" + itemData.completionNumber + "Get", true);

		gameManager.popItemNumber = itemData.completionNumber;

		if (itemData.completionNumber == 25)
		{
			gameManager.ShowTapText("SynthesisItemIronKey");
		}
	}


}
