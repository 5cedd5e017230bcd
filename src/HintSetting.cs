/*
 * Holds the hint text for seventeen numbered puzzle steps in two languages and returns one step's
 * text on request. Two static dictionaries share the keys 1 to 17: hintSetting holds Japanese text
 * and hintSetting_Overseas holds English text, and each entry is a HintSettingBase with three
 * strings. GetHintData reads the shared Initializer.language string, picks one dictionary, and
 * copies the three strings for the requested ID into a new object. The tables are built once, when
 * the class is first used, and nothing in this class changes them afterwards.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A caller needs an instance of this component to call GetHintData, because that method is not
/// static. The tables are static, so every instance reads the same data.
/// </summary>
public class HintSetting : MonoBehaviour
{
	/// <summary>
	/// Japanese hint text, keyed by hint ID. In each entry the text gets more specific from
	/// hintFirst to hintSecond, and answer states the solution. The dictionary is private and
	/// static, so it is built once and only GetHintData reads it. Any ID added here must also be
	/// added to hintSetting_Overseas under the same number, or a request for that ID will throw
	/// when English is in use.
	/// </summary>
	private static Dictionary<int, HintSettingBase> hintSetting = new Dictionary<int, HintSettingBase> () {
		{ 1, new HintSettingBase () {
			hintFirst = "シャッターを開けましょう",
			hintSecond = "シャッターにボタンがついています。形と色に注目しましょう",
			answer = "答えは「下上下下上上」です"
		} },
		{ 2, new HintSettingBase () {
			hintFirst = "猫の置物の謎を解きましょう",
			hintSecond = "TICKETの猫の置物ですが、目の形が変わります。" +
				"全部で4か所が変わります",
			answer = "目の前のポールの切れ込みが答えです。「左右下下」に切れ目がくるようにしましょう"
		} },
		{ 3, new HintSettingBase () {
			hintFirst = "ガチャガチャをやりましょう",
			hintSecond = "ガチャガチャをやるには何が必要ですか？",
			answer = "コインを使用しましょう。出てきたアイテムはCafeの猫に使いましょう"
		} },
		{ 4, new HintSettingBase () {
			hintFirst = "ポスター裏の謎を解きましょう",
			hintSecond = "ポスター裏の謎を解くには2か所の暗号が必要です。" +
				"1つはポスター、1つはTICKETのポールにあります",
			answer = "TICKETのポール、左から2つ目の頭の部分をタップすると暗号がでてきます。答えは「3456」です"
		} },
		{ 5, new HintSettingBase () {
			hintFirst = "髪飾りの女の子の悩みを聞きましょう",
			hintSecond = "女の子が耳飾りを無くしたようです。小さい物なので狭い所にでもはいったのでしょうか？",
			answer = "ヒマワリの絵画から「モップ」を入手し、花の飾ってある棚の下を調べましょう"
		} },
		{ 6, new HintSettingBase () {
			hintFirst = "ドライバーを入手しましょう",
			hintSecond = "Cafeのドライバーはチェーンで止められています。これを切る物がclosetに隠されています。" +
				"探してみましょう",
			answer = "棚にたてかけられた額を拡大した時の「棚の柱部分」をよく見てみましょう"
		} },
		{ 7, new HintSettingBase () {
			hintFirst = "ドライバーをどこかで使いましょう",
			hintSecond = "ドライバーが使える場所がどこかにありましたよね？",
			answer = "SHOPの本棚の木の板です"
		} },
		{ 8, new HintSettingBase () {
			hintFirst = "花瓶がある棚の謎を解きましょう",
			hintSecond = "花瓶がある棚の謎ですが、中央のボタンの色に注目しましょう。" +
				"暗号はclosetの絵画にあります",
			answer = "花の絵画の猫の手をタップすると新しい花がでてきます。" +
			"答えは下記の図の場所を押しましょう。赤色の場所を押して中央ボタンを押すと緑色の謎に変わります。"
		} },
		{ 9, new HintSettingBase () {
			hintFirst = "closetの箱の謎を解きましょう",
			hintSecond = "closetの棚の上にある箱は、絵画の説明を見て答える謎です。" +
				"解くにはどこかにある暗号も見つける必要があります",
			answer = "SHOPの本棚のノートに暗号がありました。答えは「1973」です"
		} },
		{ 10, new HintSettingBase () {
			hintFirst = "防犯レーザー前の台座の謎を解きましょう",
			hintSecond = "ここの謎を解くには2つのアイテムが必要です。" +
				"まずは台座の上部に「カードキー」を使いましょう。" +
				"それと、ドライバーを使って取れる物が増えているので探しましょう",
			answer = "モニャイ像の右後ろの絵画のネームプレートが取れます。台座のボタン部分に「ガラスの板」を使いましょう。" +
				"答えは「H」に重なる部分のボタンを全て押します"
		} },
		{ 11, new HintSettingBase () {
			hintFirst = "SHOPの本棚の謎を解きましょう",
			hintSecond = "ツタンニャーメンからもらった「暗視スコープ」は暗い所が見えます。" +
				"展示された石像で暗い所ってありませんでしたか？",
			answer = "モニャイ像の左の鼻に使いましょう。Zの位置のコップを見て" +
			"「青・黄・青・黄」が答えです"
		} },
		{ 12, new HintSettingBase () {
			hintFirst = "頭の石像の悩みをききましょう",
			hintSecond = "隣の石像も悩みがありそうですね",
			answer = "ボンドを体に使ってから頭をタップしましょう"
		} },
		{ 13, new HintSettingBase () {
			hintFirst = "頭の石像をどかしたら何かでてきました",
			hintSecond = "全部の色に注目です。これだけの色がそろっている物は？",
			answer = "月夜の猫の集まりの絵画です。答えは「青：4、緑：3、黒：1、黄：3、赤：4」です"
		} },
		{ 14, new HintSettingBase () {
			hintFirst = "棚に並んだ壺の配置を正しくしましょう",
			hintSecond = "この謎には2つの暗号が必要です。" +
				"1つは、モニャイ像の右の鼻にモップを使い、手にいれる「紙切れ」。" +
				"もう一つは「溶解液」をどこかに使いましょう",
			answer = "closetの壁のよごれに「溶解液」を使います。答えは下記です"
		} },
		{ 15, new HintSettingBase () {
			hintFirst = "考える猫の悩みを聞きましょう",
			hintSecond = "悩んでいるようです。糖分が不足していますね",
			answer = "キャンディーをあげましょう"
		} },
		{ 16, new HintSettingBase () {
			hintFirst = "扉横のパネルの電源をいれましょう",
			hintSecond = "フタのビスは「六角レンチ」でとりましょう。どうやら配線がつながっていないようです",
			answer = "closetにあるリンゴの絵の前に「木炭」があります。これを配線に使いましょう"
		} },
		{ 17, new HintSettingBase () {
			hintFirst = "扉横のパネルの謎を解きましょう",
			hintSecond = "アルファベットを選ぶ問題です。パネルに描かれたイラストの場所を探しましょう。" +
				"例えば、星はモニャイ像です。",
			answer = "モニャイ像の左の鼻の中。ヒマワリのイラストが描かれたカードキー。花瓶が置かれた棚の扉。" +
				"頭だけの台座の謎に暗号はあります。答えは「ZHOT」です。"
		} }
	};

	/// <summary>
	/// The English hints, with the same IDs as hintSetting.
	/// </summary>
	private static Dictionary<int, HintSettingBase> hintSetting_Overseas = new Dictionary<int, HintSettingBase> () {
		{ 1, new HintSettingBase () {
			hintFirst = "Open the shutter.",
			hintSecond = "The shutter has buttons on it. Look at their shapes and colors.",
			answer = "The answer is \"Down, Up, Down, Down, Up, Up\"."
		} },
		{ 2, new HintSettingBase () {
			hintFirst = "Solve the puzzle of the cat figurine.",
			hintSecond = "The eyes of the cat figurine in TICKET change shape. " +
				"Four places change in all.",
			answer = "The notches in the pole in front of it are the answer. Turn the slits to \"Left, Right, Down, Down\"."
		} },
		{ 3, new HintSettingBase () {
			hintFirst = "Play the capsule toy machine.",
			hintSecond = "What do you need to play the capsule toy machine?",
			answer = "Use the Coin. Give the item that comes out to the cat in Cafe."
		} },
		{ 4, new HintSettingBase () {
			hintFirst = "Solve the puzzle behind the poster.",
			hintSecond = "The puzzle behind the poster needs codes from two places. " +
				"One is on the poster, the other on a pole in TICKET.",
			answer = "Tap the top of the second pole from the left in TICKET and a code appears. The answer is \"3456\"."
		} },
		{ 5, new HintSettingBase () {
			hintFirst = "Hear out the girl with the hair ornament.",
			hintSecond = "The girl seems to have lost her earring. It is small, so did it slip into a narrow gap?",
			answer = "Get the \"Mop\" from the sunflower painting, and search under the shelf with the flowers on it."
		} },
		{ 6, new HintSettingBase () {
			hintFirst = "Get the Screwdriver.",
			hintSecond = "The Screwdriver in Cafe is held by a chain. Something to cut it is hidden in closet. " +
				"Look for it.",
			answer = "Zoom in on the frame leaning against the shelf, and look closely at the shelf's post."
		} },
		{ 7, new HintSettingBase () {
			hintFirst = "Use the Screwdriver somewhere.",
			hintSecond = "Wasn't there a place where a Screwdriver could be used?",
			answer = "The wooden board of the bookshelf in SHOP."
		} },
		{ 8, new HintSettingBase () {
			hintFirst = "Solve the puzzle of the shelf with the vase.",
			hintSecond = "For the puzzle of the shelf with the vase, look at the color of the center button. " +
				"The code is in a painting in closet.",
			answer = "Tap the cat's paw in the flower painting and new flowers appear. " +
			"Press the places shown in the figure below. Press the red places and then the center button, and the puzzle turns to the green one."
		} },
		{ 9, new HintSettingBase () {
			hintFirst = "Solve the puzzle of the box in closet.",
			hintSecond = "The box on the shelf in closet is answered from the paintings' descriptions. " +
				"To solve it you also need a code that is somewhere else.",
			answer = "The code was in the notebook on the bookshelf in SHOP. The answer is \"1973\"."
		} },
		{ 10, new HintSettingBase () {
			hintFirst = "Solve the puzzle of the pedestal in front of the security lasers.",
			hintSecond = "This puzzle needs two items. " +
				"First, use the \"Card Key\" on top of the pedestal. " +
				"Also, the Screwdriver can now take off more things, so look for them.",
			answer = "The name plate of the painting behind the Monyai statue, to its right, comes off. Use the \"Glass Plate\" on the pedestal's buttons. " +
				"The answer: press every button under the \"H\"."
		} },
		{ 11, new HintSettingBase () {
			hintFirst = "Solve the puzzle of the bookshelf in SHOP.",
			hintSecond = "The \"Night Vision Scope\" from Tutan-nyamen sees in the dark. " +
				"Was there a dark place on one of the stone statues on show?",
			answer = "Use it on the Monyai statue's left nostril. Look at the cups at the Z position: " +
			"the answer is \"Blue, Yellow, Blue, Yellow\"."
		} },
		{ 12, new HintSettingBase () {
			hintFirst = "Hear out the stone head.",
			hintSecond = "The statue next to it seems troubled too.",
			answer = "Use the Plaster Glue on the body, then tap the head."
		} },
		{ 13, new HintSettingBase () {
			hintFirst = "Something appeared when the stone head moved away.",
			hintSecond = "Look at all the colors. What has every one of these colors?",
			answer = "The painting of cats gathering on a moonlit night. The answer is \"Blue: 4, Green: 3, Black: 1, Yellow: 3, Red: 4\"."
		} },
		{ 14, new HintSettingBase () {
			hintFirst = "Put the pots on the shelf in the right places.",
			hintSecond = "This puzzle needs two codes. " +
				"One is the \"Scrap of Paper\" you get by using the Mop on the Monyai statue's right nostril. " +
				"For the other, use the \"Solvent\" somewhere.",
			answer = "Use the \"Solvent\" on the stain on the wall in closet. The answer is below."
		} },
		{ 15, new HintSettingBase () {
			hintFirst = "Hear out the thinking cat.",
			hintSecond = "It seems troubled. It is short of sugar.",
			answer = "Give it the Candy."
		} },
		{ 16, new HintSettingBase () {
			hintFirst = "Turn on the power of the panel beside the door.",
			hintSecond = "Take out the lid's screws with the \"Hex Wrench\". The wires don't seem to be connected.",
			answer = "The \"Charcoal\" is in front of the apple painting in closet. Use it on the wires."
		} },
		{ 17, new HintSettingBase () {
			hintFirst = "Solve the puzzle of the panel beside the door.",
			hintSecond = "It asks you to choose letters. Find the places of the pictures drawn on the panel. " +
				"For example, the star is the Monyai statue.",
			answer = "Inside the Monyai statue's left nostril, the Card Key with a sunflower drawn on it, the door of the shelf with the vase, " +
				"and the puzzle of the pedestal with only a head hold the codes. The answer is \"ZHOT\"."
		} }
	};

	/// <summary>
	/// Returns a new HintSettingBase filled with the three strings for hintID in the current
	/// language. The strings are copied into a fresh object, so a caller that edits the result
	/// leaves the shared tables unchanged. For an ID outside the stored keys 1 to 17, such as 0 or
	/// 18, the dictionary indexer throws KeyNotFoundException, and there is no fallback entry.
	/// </summary>
	public HintSettingBase GetHintData (int hintID)
	{
		// A fresh object is created on every call, so two callers never share a returned instance.
		var _hintData = new HintSettingBase ();
		// The test is an exact, case-sensitive string comparison. Only the value "Japanese"
		// selects the Japanese table; any other value, including "japanese" or null, selects the
		// English table.
		if (Initializer.language == "Japanese") {
			// Each field uses its own indexer lookup, so a missing ID throws on this first line,
			// before any field is set.
			_hintData.hintFirst = hintSetting [hintID].hintFirst;
			_hintData.hintSecond = hintSetting [hintID].hintSecond;
			_hintData.answer = hintSetting [hintID].answer;
		} else {
			// The English branch reads only hintSetting_Overseas, so the keys of that table alone
			// decide which hint IDs work outside Japanese play.
			_hintData.hintFirst = hintSetting_Overseas [hintID].hintFirst;
			_hintData.hintSecond = hintSetting_Overseas [hintID].hintSecond;
			_hintData.answer = hintSetting_Overseas [hintID].answer;
		}
		// The result always has all three fields from a single entry. A missing ID throws rather
		// than returning a partly filled object.
		return _hintData;
	}
}
