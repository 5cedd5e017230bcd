/*
 * Keeps game state in two places: static fields hold in-memory state for the running session, and
 * static methods read and write persistent values through Unity's PlayerPrefs. Each method builds
 * its key from a fixed prefix plus a number or name; for example, SetItemNumber(3, 12) stores 12
 * under "Item3". A key that was never written reads back as 0 or false. The private GetBool and
 * SetBool helpers store booleans as the ints 1 and 0.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class UserData : MonoBehaviour {

	/// <summary>
	/// These static fields are not saved to PlayerPrefs, so their values last only while the game
	/// runs.
	/// </summary>
	public static int selectedItem;

	public static int nowRoomNumber = 0;

	public static bool isDetail;
	public static bool isDetail2;
	public static bool showPopup;
	public static bool isAnimation;

	#region Get/Set
	//フラグ取得
	public static bool GetFlag (string progress) {
		// Prefixing String.Empty leaves the key equal to progress, so flags share one key space
		// with every other key here. A flag named "PlayCount", for example, would collide with the
		// play count.
		return GetBool (System.String.Empty + progress);
	}

	//フラグ設定
	public static void SetFlag (string progress, bool flag = true) {
		SetBool (System.String.Empty + progress, flag);
	}

	//Intを取得
	public static int GetInt (string name) {
		return PlayerPrefs.GetInt (name, 0);
	}
	//Intを設定
	public static void SetInt (string name, int number) {
		PlayerPrefs.SetInt (name, number);
	}

	//所持アイテムの数を取得
	public static int GetItemNumber(int itemBagNumber) {
		return PlayerPrefs.GetInt ("Item" + itemBagNumber);
	}
	//所持アイテムの数を設定
	public static void SetItemNumber(int itemBagNumber, int itemNumber) {
		PlayerPrefs.SetInt ("Item" + itemBagNumber, itemNumber);
	}



	//プレイ回数取得
	public static int GetPlayCount() {
		return PlayerPrefs.GetInt ("PlayCount");
	}
	//プレイ回数設定
	public static void SetPlayCount() {
		// This is a read-then-write increment: a stored 4 becomes 5, and a missing key counts as
		// 0, so the first call stores 1.
		PlayerPrefs.SetInt ("PlayCount", UserData.GetPlayCount() + 1);
	}

	#region レビュー要求ポップアップ抑制フラグ

	/// <summary>
	/// レビュー要求ポップアップ抑制フラグを取得 true:取得済み / false:未取得
	/// </summary>
	public static bool IsGetNoReviewPopup()
    {
		return GetBool("GetNoReviewPopup");
    }

	/// <summary>
	/// レビュー要求ポップアップ抑制フラグを設定　true:ポップアップを出さない　false:ポップアップを出す
	/// </summary>
	public static void SetGetNoReviewPopup(bool flag = true)
    {
		SetBool("GetNoReviewPopup", flag);
    }

	#endregion


	
	//ポスターのQuestionのNo0〜No2の解答数
	public static int GetPosterQuestAnswer(int number) {
		// The number is not range-checked. Each distinct number simply creates its own key, such
		// as "PosterQuestNumber2".
		return PlayerPrefs.GetInt ("PosterQuestNumber" + number);
	}
	public static void SetPosterQuestAnswer(int number, int count) {
		PlayerPrefs.SetInt ("PosterQuestNumber" + number, count);
	}
	//女神像のQuestionのNo0〜No2の解答数
	public static int GetStatueQuestAnswer(int number) {
		return PlayerPrefs.GetInt ("StatueQuestNumber" + number);
	}
	public static void SetStatueQuestAnswer(int number, int count) {
		PlayerPrefs.SetInt ("StatueQuestNumber" + number, count);
	}
	//本棚のQuestionのNo0〜No2の解答数
	public static int GetBookShelfQuestAnswer(int number) {
		return PlayerPrefs.GetInt ("BookShelfQuestNumber" + number);
	}
	public static void SetBookShelfQuestAnswer(int number, int count) {
		PlayerPrefs.SetInt ("BookShelfQuestNumber" + number, count);
	}
	//壺のQuestionのNo0〜No2の解答数
	public static int GetPotteryQuestAnswer(int number) {
		return PlayerPrefs.GetInt ("PotteryQuestNumber" + number);
	}
	public static void SetPotteryQuestAnswer(int number, int count) {
		PlayerPrefs.SetInt ("PotteryQuestNumber" + number, count);
	}
	//箱のQuestionのNo0〜No2の解答数
	public static int GetBoxQuestAnswer(int number) {
		return PlayerPrefs.GetInt ("BoxQuestNumber" + number);
	}
	public static void SetBoxQuestAnswer(int number, int count) {
		PlayerPrefs.SetInt ("BoxQuestNumber" + number, count);
	}
	//台座のQuestionのNo0〜No2の解答数
	public static int GetStandRightQuestAnswer(int number) {
		return PlayerPrefs.GetInt ("StandRightQuestNumber" + number);
	}
	public static void SetStandRightQuestAnswer(int number, int count) {
		PlayerPrefs.SetInt ("StandRightQuestNumber" + number, count);
	}
	//クイズ計器のQuestionのNo0〜No2の解答数
	public static bool GetOperationBoardQuestAnswer(int number) {
		// Unlike the neighbouring methods, this puzzle stores a boolean per number rather than a
		// count.
		return GetBool ("OperationBoardQuestAnswer" + number);
	}
	public static void SetOperationBoardQuestAnswer(int number, bool flag) {
		SetBool ("OperationBoardQuestAnswer" + number, flag);
	}
	//脱出の扉のQuestionのNo0〜No2の解答数
	public static int GetEscapeDoorQuestAnswer(int number) {
		return PlayerPrefs.GetInt ("EscapeDoorQuestNumber" + number);
	}
	public static void SetEscapeDoorQuestAnswer(int number, int count) {
		PlayerPrefs.SetInt ("EscapeDoorQuestNumber" + number, count);
	}

	private static bool GetBool(string key, bool defaultValue = false)
	{
		var result = PlayerPrefs.GetInt(key, defaultValue ? 1 : 0);
		// Only a stored 1 reads as true; any other stored int, such as 2, reads as false.
		return result == 1;
	}

	private static void SetBool(string key, bool value){
		PlayerPrefs.SetInt (key, value ? 1 : 0);
	}
	#endregion
}
