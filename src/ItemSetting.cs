/*
 * Describes the nineteen collectible items in two languages and returns one item's record on
 * request. itemSetting holds Japanese names and itemSetting_Overseas holds English names under the
 * same keys 1 to 19. In both tables the key equals the entry's itemNumber, and the image names
 * follow the patterns Item_N and ItemGet_N. Also in both tables, itemText and face are empty,
 * isSynthesis is false, and both combination numbers are -1. For any given key, only itemName
 * differs between the two tables. GetItemData reads Initializer.language, picks a table, and
 * copies one entry field by field into a new ItemSettingBase, so callers get a detached copy.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Unlike HintSetting, this class keeps its tables in public instance fields. Each component
/// instance therefore builds its own pair of dictionaries, and other code holding the component can
/// read or change them directly.
/// </summary>
public class ItemSetting : MonoBehaviour
{

	/// <summary>
	/// Japanese item table, keyed by item ID. No entry combines with another: isSynthesis is false
	/// and synthesisNumber and completionNumber are -1 in every entry, and -1 matches no item ID in
	/// either table. GetItemData also reads itemImage and itemGetImage from this table when English
	/// is in use, so an ID must exist here even for English play.
	/// </summary>
	public Dictionary<int, ItemSettingBase> itemSetting = new Dictionary<int, ItemSettingBase> () {
		{1, new ItemSettingBase(){
				itemNumber = 1,
				itemName = "コイン",
				itemText = System.String.Empty,
				itemImage = "Item_1",
				itemGetImage = "ItemGet_1",
				face = System.String.Empty,
				isSynthesis = false,
				synthesisNumber = -1,
				completionNumber = -1
			}
		},
		{2, new ItemSettingBase(){
				itemNumber = 2,
				itemName = "フィギュア",
				itemText = System.String.Empty,
				itemImage = "Item_2",
				itemGetImage = "ItemGet_2",
				face = System.String.Empty,
				isSynthesis = false,
				synthesisNumber = -1,
				completionNumber = -1
			}
		},
		{3, new ItemSettingBase(){
				itemNumber = 3,
				itemName = "モップ",
				itemText = System.String.Empty,
				itemImage = "Item_3",
				itemGetImage = "ItemGet_3",
				face = System.String.Empty,
				isSynthesis = false,
				synthesisNumber = -1,
				completionNumber = -1
			}
		},
		{4, new ItemSettingBase(){
				itemNumber = 4,
				itemName = "真珠の耳飾り",
				itemText = System.String.Empty,
				itemImage = "Item_4",
				itemGetImage = "ItemGet_4",
				face = System.String.Empty,
				isSynthesis = false,
				synthesisNumber = -1,
				completionNumber = -1
			}
		},
		{5, new ItemSettingBase(){
				itemNumber = 5,
				itemName = "カギ",
				itemText = System.String.Empty,
				itemImage = "Item_5",
				itemGetImage = "ItemGet_5",
				face = System.String.Empty,
				isSynthesis = false,
				synthesisNumber = -1,
				completionNumber = -1
			}
		},
		{6, new ItemSettingBase(){
				itemNumber = 6,
				itemName = "ペンチ",
				itemText = System.String.Empty,
				itemImage = "Item_6",
				itemGetImage = "ItemGet_6",
				face = System.String.Empty,
				isSynthesis = false,
				synthesisNumber = -1,
				completionNumber = -1
			}
		},
		{7, new ItemSettingBase(){
				itemNumber = 7,
				itemName = "木炭",
				itemText = System.String.Empty,
				itemImage = "Item_7",
				itemGetImage = "ItemGet_7",
				face = System.String.Empty,
				isSynthesis = false,
				synthesisNumber = -1,
				completionNumber = -1
			}
		},
		{8, new ItemSettingBase(){
				itemNumber = 8,
				itemName = "ドライバー",
				itemText = System.String.Empty,
				itemImage = "Item_8",
				itemGetImage = "ItemGet_8",
				face = System.String.Empty,
				isSynthesis = false,
				synthesisNumber = -1,
				completionNumber = -1
			}
		},
		{9, new ItemSettingBase(){
				itemNumber = 9,
				itemName = "マンガ",
				itemText = System.String.Empty,
				itemImage = "Item_9",
				itemGetImage = "ItemGet_9",
				face = System.String.Empty,
				isSynthesis = false,
				synthesisNumber = -1,
				completionNumber = -1
			}
		},
		{10, new ItemSettingBase(){
				itemNumber = 10,
				itemName = "音声案内機",
				itemText = System.String.Empty,
				itemImage = "Item_10",
				itemGetImage = "ItemGet_10",
				face = System.String.Empty,
				isSynthesis = false,
				synthesisNumber = -1,
				completionNumber = -1
			}
		},
		{11, new ItemSettingBase(){
				itemNumber = 11,
				itemName = "ジャーキー",
				itemText = System.String.Empty,
				itemImage = "Item_11",
				itemGetImage = "ItemGet_11",
				face = System.String.Empty,
				isSynthesis = false,
				synthesisNumber = -1,
				completionNumber = -1
			}
		},
		{12, new ItemSettingBase(){
				itemNumber = 12,
				itemName = "カードキー",
				itemText = System.String.Empty,
				itemImage = "Item_12",
				itemGetImage = "ItemGet_12",
				face = System.String.Empty,
				isSynthesis = false,
				synthesisNumber = -1,
				completionNumber = -1
			}
		},
		{13, new ItemSettingBase(){
				itemNumber = 13,
				itemName = "紙きれ",
				itemText = System.String.Empty,
				itemImage = "Item_13",
				itemGetImage = "ItemGet_13",
				face = System.String.Empty,
				isSynthesis = false,
				synthesisNumber = -1,
				completionNumber = -1
			}
		},
		{14, new ItemSettingBase(){
				itemNumber = 14,
				itemName = "ガラスの板",
				itemText = System.String.Empty,
				itemImage = "Item_14",
				itemGetImage = "ItemGet_14",
				face = System.String.Empty,
				isSynthesis = false,
				synthesisNumber = -1,
				completionNumber = -1
			}
		},
		{15, new ItemSettingBase(){
				itemNumber = 15,
				itemName = "暗視スコープ",
				itemText = System.String.Empty,
				itemImage = "Item_15",
				itemGetImage = "ItemGet_15",
				face = System.String.Empty,
				isSynthesis = false,
				synthesisNumber = -1,
				completionNumber = -1
			}
		},
		{16, new ItemSettingBase(){
				itemNumber = 16,
				itemName = "石膏ボンド",
				itemText = System.String.Empty,
				itemImage = "Item_16",
				itemGetImage = "ItemGet_16",
				face = System.String.Empty,
				isSynthesis = false,
				synthesisNumber = -1,
				completionNumber = -1
			}
		},
		{17, new ItemSettingBase(){
				itemNumber = 17,
				itemName = "溶解液",
				itemText = System.String.Empty,
				itemImage = "Item_17",
				itemGetImage = "ItemGet_17",
				face = System.String.Empty,
				isSynthesis = false,
				synthesisNumber = -1,
				completionNumber = -1
			}
		},
		{18, new ItemSettingBase(){
				itemNumber = 18,
				itemName = "キャンディー",
				itemText = System.String.Empty,
				itemImage = "Item_18",
				itemGetImage = "ItemGet_18",
				face = System.String.Empty,
				isSynthesis = false,
				synthesisNumber = -1,
				completionNumber = -1
			}
		},
		{19, new ItemSettingBase(){
				itemNumber = 19,
				itemName = "六角レンチ",
				itemText = System.String.Empty,
				itemImage = "Item_19",
				itemGetImage = "ItemGet_19",
				face = System.String.Empty,
				isSynthesis = false,
				synthesisNumber = -1,
				completionNumber = -1
			}
		},

	};


	/// <summary>
	/// The English entries, with the same IDs and fields as itemSetting.
	/// </summary>
	public Dictionary<int, ItemSettingBase> itemSetting_Overseas = new Dictionary<int, ItemSettingBase> () {
		{1, new ItemSettingBase(){
				itemNumber = 1,
				itemName = "Coin",
				itemText = System.String.Empty,
				itemImage = "Item_1",
				itemGetImage = "ItemGet_1",
				face = System.String.Empty,
				isSynthesis = false,
				synthesisNumber = -1,
				completionNumber = -1
			}
		},
		{2, new ItemSettingBase(){
				itemNumber = 2,
				itemName = "Figure",
				itemText = System.String.Empty,
				itemImage = "Item_2",
				itemGetImage = "ItemGet_2",
				face = System.String.Empty,
				isSynthesis = false,
				synthesisNumber = -1,
				completionNumber = -1
			}
		},
		{3, new ItemSettingBase(){
				itemNumber = 3,
				itemName = "Mop",
				itemText = System.String.Empty,
				itemImage = "Item_3",
				itemGetImage = "ItemGet_3",
				face = System.String.Empty,
				isSynthesis = false,
				synthesisNumber = -1,
				completionNumber = -1
			}
		},
		{4, new ItemSettingBase(){
				itemNumber = 4,
				itemName = "Pearl Earring",
				itemText = System.String.Empty,
				itemImage = "Item_4",
				itemGetImage = "ItemGet_4",
				face = System.String.Empty,
				isSynthesis = false,
				synthesisNumber = -1,
				completionNumber = -1
			}
		},
		{5, new ItemSettingBase(){
				itemNumber = 5,
				itemName = "Key",
				itemText = System.String.Empty,
				itemImage = "Item_5",
				itemGetImage = "ItemGet_5",
				face = System.String.Empty,
				isSynthesis = false,
				synthesisNumber = -1,
				completionNumber = -1
			}
		},
		{6, new ItemSettingBase(){
				itemNumber = 6,
				itemName = "Pliers",
				itemText = System.String.Empty,
				itemImage = "Item_6",
				itemGetImage = "ItemGet_6",
				face = System.String.Empty,
				isSynthesis = false,
				synthesisNumber = -1,
				completionNumber = -1
			}
		},
		{7, new ItemSettingBase(){
				itemNumber = 7,
				itemName = "Charcoal",
				itemText = System.String.Empty,
				itemImage = "Item_7",
				itemGetImage = "ItemGet_7",
				face = System.String.Empty,
				isSynthesis = false,
				synthesisNumber = -1,
				completionNumber = -1
			}
		},
		{8, new ItemSettingBase(){
				itemNumber = 8,
				itemName = "Screwdriver",
				itemText = System.String.Empty,
				itemImage = "Item_8",
				itemGetImage = "ItemGet_8",
				face = System.String.Empty,
				isSynthesis = false,
				synthesisNumber = -1,
				completionNumber = -1
			}
		},
		{9, new ItemSettingBase(){
				itemNumber = 9,
				itemName = "Manga",
				itemText = System.String.Empty,
				itemImage = "Item_9",
				itemGetImage = "ItemGet_9",
				face = System.String.Empty,
				isSynthesis = false,
				synthesisNumber = -1,
				completionNumber = -1
			}
		},
		{10, new ItemSettingBase(){
				itemNumber = 10,
				itemName = "Audio Guide",
				itemText = System.String.Empty,
				itemImage = "Item_10",
				itemGetImage = "ItemGet_10",
				face = System.String.Empty,
				isSynthesis = false,
				synthesisNumber = -1,
				completionNumber = -1
			}
		},
		{11, new ItemSettingBase(){
				itemNumber = 11,
				itemName = "Jerky",
				itemText = System.String.Empty,
				itemImage = "Item_11",
				itemGetImage = "ItemGet_11",
				face = System.String.Empty,
				isSynthesis = false,
				synthesisNumber = -1,
				completionNumber = -1
			}
		},
		{12, new ItemSettingBase(){
				itemNumber = 12,
				itemName = "Card Key",
				itemText = System.String.Empty,
				itemImage = "Item_12",
				itemGetImage = "ItemGet_12",
				face = System.String.Empty,
				isSynthesis = false,
				synthesisNumber = -1,
				completionNumber = -1
			}
		},
		{13, new ItemSettingBase(){
				itemNumber = 13,
				itemName = "Scrap of Paper",
				itemText = System.String.Empty,
				itemImage = "Item_13",
				itemGetImage = "ItemGet_13",
				face = System.String.Empty,
				isSynthesis = false,
				synthesisNumber = -1,
				completionNumber = -1
			}
		},
		{14, new ItemSettingBase(){
				itemNumber = 14,
				itemName = "Glass Plate",
				itemText = System.String.Empty,
				itemImage = "Item_14",
				itemGetImage = "ItemGet_14",
				face = System.String.Empty,
				isSynthesis = false,
				synthesisNumber = -1,
				completionNumber = -1
			}
		},
		{15, new ItemSettingBase(){
				itemNumber = 15,
				itemName = "Night Vision Scope",
				itemText = System.String.Empty,
				itemImage = "Item_15",
				itemGetImage = "ItemGet_15",
				face = System.String.Empty,
				isSynthesis = false,
				synthesisNumber = -1,
				completionNumber = -1
			}
		},
		{16, new ItemSettingBase(){
				itemNumber = 16,
				itemName = "Plaster Glue",
				itemText = System.String.Empty,
				itemImage = "Item_16",
				itemGetImage = "ItemGet_16",
				face = System.String.Empty,
				isSynthesis = false,
				synthesisNumber = -1,
				completionNumber = -1
			}
		},
		{17, new ItemSettingBase(){
				itemNumber = 17,
				itemName = "Solvent",
				itemText = System.String.Empty,
				itemImage = "Item_17",
				itemGetImage = "ItemGet_17",
				face = System.String.Empty,
				isSynthesis = false,
				synthesisNumber = -1,
				completionNumber = -1
			}
		},
		{18, new ItemSettingBase(){
				itemNumber = 18,
				itemName = "Candy",
				itemText = System.String.Empty,
				itemImage = "Item_18",
				itemGetImage = "ItemGet_18",
				face = System.String.Empty,
				isSynthesis = false,
				synthesisNumber = -1,
				completionNumber = -1
			}
		},
		{19, new ItemSettingBase(){
				itemNumber = 19,
				itemName = "Hex Wrench",
				itemText = System.String.Empty,
				itemImage = "Item_19",
				itemGetImage = "ItemGet_19",
				face = System.String.Empty,
				isSynthesis = false,
				synthesisNumber = -1,
				completionNumber = -1
			}
		},

	};


	/// <summary>
	/// Returns a new ItemSettingBase holding one item's nine fields for itemID in the current
	/// language. For example, GetItemData(8) gives itemNumber 8, itemImage "Item_8" and
	/// itemGetImage "ItemGet_8". Its itemName is "Screwdriver" when English is in use. An ID
	/// outside 1 to 19 makes the dictionary indexer throw KeyNotFoundException on the first field
	/// read, before any field of the result is set.
	/// </summary>
	public ItemSettingBase GetItemData(int itemID){
		// A fresh object is created on every call, so changes a caller makes to it never reach the
		// tables.
		var _itemData = new ItemSettingBase();
		// This is the same exact, case-sensitive test as in HintSetting. Only "Japanese" picks the
		// Japanese table; every other value, null included, goes to the English branch.
		if (Initializer.language == "Japanese") {
			// Each field is copied by its own lookup. When a field is added to ItemSettingBase, it
			// must be copied in both branches, or callers will see that field's default value.
			_itemData.itemNumber = itemSetting [itemID].itemNumber;
			_itemData.itemName = itemSetting [itemID].itemName;
			_itemData.itemText = itemSetting [itemID].itemText;
			_itemData.itemImage = itemSetting [itemID].itemImage;
			_itemData.itemGetImage = itemSetting [itemID].itemGetImage;
			_itemData.face = itemSetting [itemID].face;
			_itemData.isSynthesis = itemSetting [itemID].isSynthesis;
			_itemData.synthesisNumber = itemSetting [itemID].synthesisNumber;
			_itemData.completionNumber = itemSetting [itemID].completionNumber;
		} else {
			// In the English branch, names, text and combination settings come from
			// itemSetting_Overseas.
			_itemData.itemNumber = itemSetting_Overseas [itemID].itemNumber;
			_itemData.itemName = itemSetting_Overseas [itemID].itemName;
			_itemData.itemText = itemSetting_Overseas [itemID].itemText;
			// The two image names are read from itemSetting, not itemSetting_Overseas, so the
			// English table's image fields are never read and the ID must also exist in
			// itemSetting. Because both tables hold identical image names for every key, the
			// returned values are the same either way.
			_itemData.itemImage = itemSetting [itemID].itemImage;
			_itemData.itemGetImage = itemSetting [itemID].itemGetImage;
			_itemData.face = itemSetting_Overseas [itemID].face;
			_itemData.isSynthesis = itemSetting_Overseas [itemID].isSynthesis;
			_itemData.synthesisNumber = itemSetting_Overseas [itemID].synthesisNumber;
			_itemData.completionNumber = itemSetting_Overseas [itemID].completionNumber;
		}
		// The returned record is a detached copy. With the current data, its isSynthesis is always
		// false and its two combination numbers are always -1.
		return _itemData;
	}

}
