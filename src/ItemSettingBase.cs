/*
 * Plain record for one item's name, text, image names and combination numbers, filled by
 * ItemSetting.GetItemData.
 */
using UnityEngine.UI;

public class ItemSettingBase
{
	public int itemNumber;	
	public string itemName;	
	public string itemText;
	public string itemImage;
	public string itemGetImage;
	public string face;
	public bool isSynthesis;			// 組み合わせがあるか
	public int synthesisNumber;		// 組み合わせるアイテム
	public int completionNumber;		// 完成されるアイテム



}
