using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Collects a layout's objects by name. Each call makes a new dictionary, because the layouts keep
/// the reference they were given.
/// </summary>
public static class ObjectController
{
    public static Dictionary<string, GameObject> ObjectGO = new Dictionary<string, GameObject>();

    /// <summary>
    /// 子孫のゲームオブジェクトを全て取得（非表示のものも含む）
    /// </summary>
    public static void GetAllGameObject(GameObject root)
    {
        ObjectGO = new Dictionary<string, GameObject>();
        AddChildren(root.transform);
    }

    static void AddChildren(Transform parent)
    {
        foreach (Transform child in parent)
        {
            ObjectGO[child.name] = child.gameObject;
            AddChildren(child);
        }
    }

    /// <summary>
    /// "Hide"タグの付いたオブジェクトを非表示にする（レイアウトの初期状態）
    /// </summary>
    public static void HideDictionary()
    {
        foreach (GameObject go in ObjectGO.Values)
        {
            if (go.tag == "Hide")
            {
                go.SetActive(false);
            }
        }
    }
}
