/*
 * Runs the game scene. Start gathers every scene root by name and the GameUI objects, wires the
 * arrows, eight item slots, text area and hint button, draws the bag, and opens the saved room or
 * room 1 on a new game. It also shows the tutorial popup until TutorialFinish is set. Progress
 * lives in UserData: current room, selected item and bag slots 1 to 8, where 0 means empty. Only
 * one room is active at a time, and at most one detail object exists, shown in place of the room.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using TMPro;

/// <summary>
/// GameScene の進行管理: 部屋の切り替え、矢印、詳細画面、タップテキスト、アイテムバッグ。
/// </summary>
public class GameManager : MonoBehaviour
{
	// 詳細画面・アイコンのアトラス（部屋が開く前に Awake で読み込む）
	public static AtlasSprite atlasSprite1;
	public static AtlasSprite atlasSprite2;
	public static AtlasSprite atlasSprite3;
	public static AtlasSprite atlasSprite4;
	public static AtlasSprite iconAtlasSprite;

	/// <summary> GameUI 以下のオブジェクト </summary>
	public Dictionary<string, GameObject> GO = new Dictionary<string, GameObject>();

	/// <summary> アイテム取得ポップアップに表示するアイテム </summary>
	public int popItemNumber;

	/// <summary>
	/// Slots are numbered 1 to 8; 0 serves both as "no slot" and as the empty item number.
	/// </summary>
	const int ItemBagMax = 8;

	// 戻る矢印の行き先（扉の向こうの部屋 → 扉のある部屋）
	static readonly Dictionary<int, int> backRoom = new Dictionary<int, int>() { { 5, 2 }, { 7, 4 }, { 9, 6 } };

	// 続きのテキストで貰えるアイテム（data: 取得フラグ）
	static readonly Dictionary<string, EventData> giftEvents = new Dictionary<string, EventData>() {
		{ "UseItemEarringContinuation1", new EventData { data = "GetItemRoomKey", getItemNumber = (int)ItemData.ItemID.RoomKey } },
		{ "UseItemMangaContinuation1", new EventData { data = "GetItemVoiceMachine", getItemNumber = (int)ItemData.ItemID.VoiceMachine } },
		{ "UseItemCandyContinuation1", new EventData { data = "GetItemWrench", getItemNumber = (int)ItemData.ItemID.Wrench } },
	};

	ItemSetting itemSetting;
	TapTextSetting tapTextSetting;
	TapTextSettingBase tapText;		// 表示中のテキスト
	GameObject detailArea;
	GameObject detail;				// 開いている詳細画面
	GameObject currentRoom;
	Dictionary<string, GameObject> rooms = new Dictionary<string, GameObject>();

	void Awake()
	{
		atlasSprite1 = new AtlasSprite("Images/Game_Texture1");
		atlasSprite2 = new AtlasSprite("Images/Game_Texture2");
		atlasSprite3 = new AtlasSprite("Images/Game_Texture3");
		atlasSprite4 = new AtlasSprite("Images/Game_Texture4");
		iconAtlasSprite = new AtlasSprite("Images/Item_Texture");
	}

	void Start()
	{
		// 新しいゲーム（データ削除後）は部屋1から
		if (!UserData.GetFlag("GameStart"))
		{
			// 0 means no room yet, and the ChangeRoom call below then opens room 1.
			UserData.nowRoomNumber = 0;
		}
		UserData.SetFlag("GameStart", true);
		// 前のシーンで途中になったアニメーションは、もう終わらない
		UserData.isAnimation = false;

		itemSetting = GameObject.Find("ItemSetting").GetComponent<ItemSetting>();
		tapTextSetting = GameObject.Find("TapTextSetting").GetComponent<TapTextSetting>();
		detailArea = GameObject.Find("DetailArea");

		// 部屋は非アクティブなのでルートから集める
		foreach (GameObject root in SceneManager.GetActiveScene().GetRootGameObjects())
		{
			rooms[root.name] = root;
		}

		ObjectController.GetAllGameObject(GameObject.Find("GameUI"));
		GO = ObjectController.ObjectGO;

		// The lambdas read nowRoomNumber at click time, so from room 3 the left arrow opens room
		// 2.
		ClickEvent.SetOnClickEvent(GO["ArrowLeft"], () => OnClickArrow(UserData.nowRoomNumber - 1));
		ClickEvent.SetOnClickEvent(GO["ArrowRight"], () => OnClickArrow(UserData.nowRoomNumber + 1));
		ClickEvent.SetOnClickEvent(GO["ArrowBack"], () => OnClickArrow(backRoom[UserData.nowRoomNumber]));
		for (int i = 1; i <= ItemBagMax; i++)
		{
			// A copy per pass is needed: the lambdas would otherwise share i, which is 9 once the
			// loop ends.
			int slot = i;
			ClickEvent.SetOnClickEvent(GO["Item" + slot], () => OnClickItem(slot));
		}
		ClickEvent.SetOnClickEvent(GO["TextArea"], OnClickTextArea);
		ClickEvent.SetOnClickEvent(GO["ButtonHint"], () =>
		{
			Sound.PlaySE("pyoko");
			LayoutController.ChangeScene("HintScene");
		});

		GO["TextArea"].SetActive(false);
		SetArrow("N");

		// 選択中のアイテムがバッグに無ければ選択解除
		if (FindSlot(UserData.selectedItem) == 0)
		{
			UserData.selectedItem = 0;
		}
		DrawItemBag();

		ChangeRoom(UserData.nowRoomNumber == 0 ? 1 : UserData.nowRoomNumber);

		if (!UserData.GetFlag("TutorialFinish"))
		{
			UserData.showPopup = true;
			OpenPopup("Prefabs/Popup/Popup_Tutorial1");
		}

		AdController.HideCompanyBanner();
		AdController.ShowBottomBanner();
		AdController.HideRectangleBanner();
	}

	#region 部屋・矢印・詳細画面

	public void ChangeRoom(int roomNumber)
	{
		// Any open detail is closed first, so switching rooms never leaves a detail over the new
		// room.
		CloseDetail();
		if (currentRoom != null)
		{
			currentRoom.SetActive(false);
		}
		// nowRoomNumber は呼び出し側が先に書き換えることがあるので、開いている部屋は currentRoom で持つ
		UserData.nowRoomNumber = roomNumber;
		currentRoom = rooms["Room" + roomNumber];
		currentRoom.SetActive(true);
	}

	/// <summary>
	/// L:左 R:右 LR:左右 A:左右と戻る B:戻るのみ N/"":なし
	/// </summary>
	public void SetArrow(string arrow)
	{
		// E.g. "A" shows all three arrows and "LR" only left and right; any other string hides
		// them all.
		GO["ArrowLeft"].SetActive(arrow == "L" || arrow == "LR" || arrow == "A");
		GO["ArrowRight"].SetActive(arrow == "R" || arrow == "LR" || arrow == "A");
		GO["ArrowBack"].SetActive(arrow == "A" || arrow == "B");
	}

	void OnClickArrow(int roomNumber)
	{
		Sound.PlaySE("pyoko");
		ChangeRoom(roomNumber);
	}

	public void ShowDetail(string detailName)
	{
		CloseDetail();
		currentRoom.SetActive(false);
		// A fresh copy of the registered prefab is made each time and placed under DetailArea with
		// its local transform kept. The room stays hidden until HideDetail or ChangeRoom.
		detail = Instantiate(Resources.Load("Prefabs/Detail/Detail" + detailName)) as GameObject;
		detail.transform.SetParent(detailArea.transform, false);
	}

	public void HideDetail()
	{
		CloseDetail();
		// 部屋が再表示され、フラグから描き直す
		currentRoom.SetActive(true);
	}

	void CloseDetail()
	{
		if (detail == null)
		{
			return;
		}
		// Destroy takes effect at the end of the frame, so the object is deactivated first to
		// vanish at once. Clearing the field makes a second call do nothing.
		detail.SetActive(false);
		Destroy(detail);
		detail = null;
	}

	#endregion

	#region タップテキスト

	public void ShowTapText(string id)
	{
		tapText = tapTextSetting.GetTapTextData(id);
		GO["TextArea"].SetActive(true);
		GO["TapText"].GetComponent<TextMeshProUGUI>().text = tapText.text;
		if (!string.IsNullOrEmpty(tapText.se))
		{
			Sound.PlaySE(tapText.se);
		}

		// お礼のアイテムを貰う
		EventData gift;
		if (giftEvents.TryGetValue(id, out gift) && !UserData.GetFlag(gift.data))
		{
			// VoiceMachine is handed to Room4Controller.GetItemVoiceMachine, and its flag is not
			// set here. The other gifts go into the bag with the popup, and their flag is set
			// afterwards.
			if (gift.getItemNumber == (int)ItemData.ItemID.VoiceMachine)
			{
				rooms["Room4"].GetComponent<Room4Controller>().GetItemVoiceMachine();
			}
			else
			{
				GetItem(gift.getItemNumber, true);
				UserData.SetFlag(gift.data, true);
			}
		}
	}

	void OnClickTextArea()
	{
		if (tapText != null && tapText.continuation)
		{
			// The next tap shows id+"Continuation1": "UseItemCandy" leads to
			// "UseItemCandyContinuation1", the giftEvents key for the wrench.
			ShowTapText(tapText.id + "Continuation1");
			return;
		}
		tapText = null;
		GO["TextArea"].SetActive(false);
	}

	#endregion

	#region アイテムバッグ

	public void GetItem(int itemNumber, bool show)
	{
		// The item goes in the first empty slot: with slots 1 and 2 filled it goes to 3. With all
		// 8 filled, only the ItemMax popup opens and the item is not stored.
		int slot = FindSlot(0);
		if (slot == 0)
		{
			OpenPopup("Prefabs/Popup/Popup_ItemMax");
			return;
		}
		UserData.SetItemNumber(slot, itemNumber);
		DrawItemBag();

		if (show)
		{
			popItemNumber = itemNumber;
			UserData.showPopup = true;
			OpenPopup("Prefabs/Popup/Popup_GetItem");
		}
	}

	/// <summary>
	/// 選択中のアイテムを使う。keep が true ならバッグに残す。
	/// </summary>
	public void UseItem(bool keep)
	{
		if (!keep)
		{
			// Only the first slot holding the selected item is emptied; the selection is cleared
			// whether the item is kept or not.
			int slot = FindSlot(UserData.selectedItem);
			if (slot != 0)
			{
				UserData.SetItemNumber(slot, 0);
			}
		}
		UserData.selectedItem = 0;
		DrawItemBag();
	}

	public void LostItem(int itemNumber)
	{
		// Unlike UseItem, this clears every slot holding the item and drops the selection if it
		// was that item.
		for (int i = 1; i <= ItemBagMax; i++)
		{
			if (UserData.GetItemNumber(i) == itemNumber)
			{
				UserData.SetItemNumber(i, 0);
			}
		}
		if (UserData.selectedItem == itemNumber)
		{
			UserData.selectedItem = 0;
		}
		DrawItemBag();
	}

	void OnClickItem(int slot)
	{
		int itemNumber = UserData.GetItemNumber(slot);
		if (itemNumber == 0)
		{
			return;
		}
		// 選択中をもう一度タップすると選択解除
		UserData.selectedItem = UserData.selectedItem == itemNumber ? 0 : itemNumber;
		DrawItemBag();
	}

	/// <summary> そのアイテムが入っている最初のスロット（1〜8）、無ければ 0 </summary>
	int FindSlot(int itemNumber)
	{
		for (int i = 1; i <= ItemBagMax; i++)
		{
			if (UserData.GetItemNumber(i) == itemNumber)
			{
				return i;
			}
		}
		return 0;
	}

	void DrawItemBag()
	{
		for (int i = 1; i <= ItemBagMax; i++)
		{
			int itemNumber = UserData.GetItemNumber(i);
			GO["Item" + i].GetComponent<Image>().sprite = itemNumber == 0 ? null
				: iconAtlasSprite.GetSprite(itemSetting.GetItemData(itemNumber).itemImage);
			// Only the selected item's slot is marked. The itemNumber != 0 test keeps empty slots
			// unmarked when nothing is selected (selectedItem 0).
			GO["Select" + i].SetActive(itemNumber != 0 && itemNumber == UserData.selectedItem);
		}
	}

	#endregion

	void OpenPopup(string path)
	{
		GameObject popup = Instantiate(Resources.Load(path)) as GameObject;
		popup.transform.SetParent(GO["Popup"].transform, false);
	}
}
