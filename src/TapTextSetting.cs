/*
 * Holds two string-keyed tables of TapTextSettingBase entries, one Japanese and one used for every
 * other language, and hands out copies of single entries. The constructor fills both tables with
 * fixed data. GetTapTextData then picks a table by comparing Initializer.language with "Japanese",
 * copies the stored entry field by field into a new object, and stamps the requested key on it as
 * id. The two tables carry the same keys, room numbers, se names and continuation flags and differ
 * only in text, so a key added to or removed from one must be mirrored in the other.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Derives from MonoBehaviour but defines no Unity message methods. All data is built in the
/// constructor and all reads go through GetTapTextData, so the tables do not depend on Awake or
/// Start having run.
/// </summary>
public class TapTextSetting : MonoBehaviour
{
    /// <summary>
    /// Japanese table keyed by text ID. As a public field it can be changed by other code, and
    /// GetTapTextData reads this live dictionary on every call, so such edits show up in the next
    /// lookup rather than being hidden behind a cached copy.
    /// </summary>
    public Dictionary<string, TapTextSettingBase> tapTextSetting;

    /// <summary>
    /// Table for every language value other than exactly "Japanese", which includes null and
    /// differently cased spellings. A key that is present in tapTextSetting but missing here fails
    /// only for players outside the Japanese setting, so the gap does not surface when testing in
    /// Japanese.
    /// </summary>
    public Dictionary<string, TapTextSettingBase> tapTextSetting_Overseas;
    
    /// <summary>
    /// Builds both tables once per instance. Dictionary.Add throws ArgumentException when the key
    /// is already present, so a repeated ID in either table makes the constructor throw instead of
    /// silently keeping one of the two texts. Assigning through the indexer is what replaces an
    /// existing entry.
    /// </summary>
    public TapTextSetting()
    {
        // The object initializers set roomNumber, text, iconImage, se and continuation but never
        // id, so id stays null in the stored entries; only the copy returned by GetTapTextData
        // receives an id. Every entry in both tables sets iconImage to string.Empty.
        this.tapTextSetting = new Dictionary<string, TapTextSettingBase>();
        // 共通
        this.tapTextSetting.Add("QuestClear",new TapTextSettingBase{roomNumber = 0,text = "正解にゃ",iconImage= string.Empty, se ="answer", continuation = false});
        // roomNumber 0 is used only by the two entries that open each table; all others use 1 to
        // 10. Lookups never filter by roomNumber, so the value is plain data passed through to the
        // caller.
        this.tapTextSetting.Add("QuestFailure",new TapTextSettingBase{roomNumber = 0,text = "ハズレにゃ",iconImage= string.Empty, se ="hazure", continuation = false});
        // 部屋1
        this.tapTextSetting.Add("UseItemFigureBefore",new TapTextSettingBase{roomNumber = 1,text = "わたしって何でこんなにかっこいいのだろうか",iconImage= string.Empty, se = string.Empty, continuation = false});
        // continuation = true marks the first part of a message whose next part is stored under
        // the same key plus Continuation1, in the same room, with continuation false. All nine
        // true entries in each table follow that pattern. This class only copies the flag and
        // never fetches the Continuation1 key itself, so getting the second part takes a separate
        // GetTapTextData call with its own ID.
        this.tapTextSetting.Add("UseItemFigure",new TapTextSettingBase{roomNumber = 1,text = "これは、かっこいい！お礼にいいことを教えてあげよう",iconImage= string.Empty, se = string.Empty, continuation = true});
        // Continuation1 entries always close the pair with continuation false; no key in either
        // table uses a higher suffix such as Continuation2.
        this.tapTextSetting.Add("UseItemFigureContinuation1",new TapTextSettingBase{roomNumber = 1,text = "後ろにあるポスターを調べてみにゃさい",iconImage= string.Empty, se = string.Empty, continuation = false});
        // Same text as the Continuation1 entry above, under a different key. Dictionaries require
        // only unique keys, so repeated text is accepted and each key can later be edited on its
        // own.
        this.tapTextSetting.Add("UseItemFigureAfter",new TapTextSettingBase{roomNumber = 1,text = "後ろにあるポスターを調べてみにゃさい",iconImage= string.Empty, se = string.Empty, continuation = false});
        // se is stored as a short name such as "switch" or "item_get", or string.Empty when an
        // entry has none. This class never checks the name against anything, so a misspelling here
        // passes through GetTapTextData unchanged.
        this.tapTextSetting.Add("OnClickSwitch",new TapTextSettingBase{roomNumber = 1,text = "電気がついた",iconImage= string.Empty, se = "switch", continuation = false});
        // roomNumber belongs to the entry, not to the item named in the key: this pliers entry is
        // filed under room 1 while GetItemPliers sits in room 7. Related keys can carry different
        // room numbers without affecting any lookup.
        this.tapTextSetting.Add("UseItemPliersBefore",new TapTextSettingBase{roomNumber = 1,text = "クサリでつながっていて取れない",iconImage= string.Empty, se = string.Empty, continuation = false});
        // Every key starting with GetItem uses se "item_get" and continuation false, except
        // GetItemScopeAfter, whose se is string.Empty. The overseas table matches this entry for
        // entry.
        this.tapTextSetting.Add("GetItemDriver",new TapTextSettingBase{roomNumber = 1,text = "ドライバーを手に入れた",iconImage= string.Empty, se = "item_get", continuation = false});
        // 部屋2
        this.tapTextSetting.Add("GetItemCoin",new TapTextSettingBase{roomNumber = 2,text = "コインを手に入れた",iconImage= string.Empty, se = "item_get", continuation = false});
        // This Before entry is room 2, while OnClickSwitch itself is room 1. As with the pliers, a
        // Before key and its counterpart may differ in room.
        this.tapTextSetting.Add("OnClickSwitchBefore",new TapTextSettingBase{roomNumber = 2,text = "真っ暗で先が見えない",iconImage= string.Empty, se = string.Empty, continuation = false});
        // 部屋3
        this.tapTextSetting.Add("GetItemFigure",new TapTextSettingBase{roomNumber = 3,text = "フィギュアを手に入れた",iconImage= string.Empty, se = "item_get", continuation = false});
        // Keys use the default string comparer of Dictionary, which is ordinal and case-sensitive,
        // so IDs must match exactly in spelling and case. For example, "GetItemGlue" and
        // "getItemGlue" would be two unrelated keys.
        this.tapTextSetting.Add("GetItemGlue",new TapTextSettingBase{roomNumber = 3,text = "石膏ボンドを手に入れた",iconImage= string.Empty, se = "item_get", continuation = false});
        this.tapTextSetting.Add("GetItemManga",new TapTextSettingBase{roomNumber = 3,text = "マンガを手に入れた",iconImage= string.Empty, se = "item_get", continuation = false});
        // 部屋4
        this.tapTextSetting.Add("UseItemRoomKeyBefore",new TapTextSettingBase{roomNumber = 4,text = "カギがかかっているようだ",iconImage= string.Empty, se = string.Empty, continuation = false});
        // UseItemRoomKey and UseItemCardKeyDoor in room 6 share se "key_open" and the same text.
        // Their Before keys share one text with EscapeDoorQuestClearBefore, so changing that
        // wording means editing each key separately.
        this.tapTextSetting.Add("UseItemRoomKey",new TapTextSettingBase{roomNumber = 4,text = "カギが開いた",iconImage= string.Empty, se = "key_open", continuation = false});
        // VoiceMachine entries usually come as a two-part message: continuation is true here, and
        // the Continuation1 key below finishes it.
        this.tapTextSetting.Add("UseItemVoiceMachineSonOfMan",new TapTextSettingBase{roomNumber = 4,text = "1964年ルネ・マグリキャットが描いた絵。",iconImage= string.Empty, se = string.Empty, continuation = true});
        this.tapTextSetting.Add("UseItemVoiceMachineSonOfManContinuation1",new TapTextSettingBase{roomNumber = 4,text = "友達の顔がミカンに見えたそうです。",iconImage= string.Empty, se = string.Empty, continuation = false});
        // Spelled Unselected here but UnSelected in the room 5 jerky key. Because comparison is
        // case-sensitive, callers must pass each spelling exactly as it appears in the table.
        this.tapTextSetting.Add("UnselectedVoiceMachineMonaLisa",new TapTextSettingBase{roomNumber = 4,text = "ひまにゃ～",iconImage= string.Empty, se = string.Empty, continuation = false});
        // UseItemMangaBefore, UseItemManga, UseItemMangaContinuation1 and UseItemMangaAfter share
        // a prefix but are four independent entries. Nothing here links them, and choosing which
        // one to request is left to the caller.
        this.tapTextSetting.Add("UseItemMangaBefore",new TapTextSettingBase{roomNumber = 4,text = "ひまにゃ！何か面白い事ないかにゃ？",iconImage= string.Empty, se = string.Empty, continuation = false});
        this.tapTextSetting.Add("UseItemManga",new TapTextSettingBase{roomNumber = 4,text = "やっぱり外の世界には面白い物があるにゃ！これはお礼にゃ！",iconImage= string.Empty, se = string.Empty, continuation = true});
        // A second part can carry its own se, as here, while its first part has string.Empty; each
        // entry's se is set independently of its pair.
        this.tapTextSetting.Add("UseItemMangaContinuation1",new TapTextSettingBase{roomNumber = 4,text = "音声案内機をもらった",iconImage= string.Empty, se = "item_get", continuation = false});
        this.tapTextSetting.Add("UseItemMangaAfter",new TapTextSettingBase{roomNumber = 4,text = "超おもしろいにゃ～",iconImage= string.Empty, se = string.Empty, continuation = false});
        // 部屋5
        this.tapTextSetting.Add("GetItemMop",new TapTextSettingBase{roomNumber = 5,text = "モップを手に入れた",iconImage= string.Empty, se = "item_get", continuation = false});
        this.tapTextSetting.Add("UseItemVoiceMachineHimawari",new TapTextSettingBase{roomNumber = 5,text = "ニャッホが描いた絵。",iconImage= string.Empty, se = string.Empty, continuation = true});
        this.tapTextSetting.Add("UseItemVoiceMachineHimawariContinuation1",new TapTextSettingBase{roomNumber = 5,text = "全部で7点あるそうです。",iconImage= string.Empty, se = string.Empty, continuation = false});
        // No UseItemMopEarring key exists in either table. Before keys are not required to have a
        // counterpart, and nothing checks that one exists.
        this.tapTextSetting.Add("UseItemMopEarringBefore",new TapTextSettingBase{roomNumber = 5,text = "狭くて手が入らない",iconImage= string.Empty, se = string.Empty, continuation = false});
        this.tapTextSetting.Add("GetItemEarring",new TapTextSettingBase{roomNumber = 5,text = "真珠の耳飾りを手に入れた",iconImage= string.Empty, se = "item_get", continuation = false});
        this.tapTextSetting.Add("GetItemJerky",new TapTextSettingBase{roomNumber = 5,text = "ジャーキーを手に入れた",iconImage= string.Empty, se = "item_get", continuation = false});
        // The order of Add calls within a room group has no effect, because lookups go by key.
        // Callers should not rely on the enumeration order of a Dictionary.
        this.tapTextSetting.Add("UnSelectedJerky",new TapTextSettingBase{roomNumber = 5,text = "怪しい猫がいたので捕まえたにゃ！",iconImage= string.Empty, se = string.Empty, continuation = false});
        this.tapTextSetting.Add("UseItemJerkyBefore",new TapTextSettingBase{roomNumber = 5,text = "今晩の肉にするにゃ～！！",iconImage= string.Empty, se = string.Empty, continuation = false});
        this.tapTextSetting.Add("UseItemJerkyAfter",new TapTextSettingBase{roomNumber = 5,text = "うまいにゃ～",iconImage= string.Empty, se = string.Empty, continuation = false});
        this.tapTextSetting.Add("UseItemVoiceMachineTribeCat",new TapTextSettingBase{roomNumber = 5,text = "スコティッシュ・フォールドが描いた絵。",iconImage= string.Empty, se = string.Empty, continuation = true});
        this.tapTextSetting.Add("UseItemVoiceMachineTribeCatContinuation1",new TapTextSettingBase{roomNumber = 5,text = "3匹のネコは魚より肉派だったそうです。",iconImage= string.Empty, se = string.Empty, continuation = false});
        this.tapTextSetting.Add("UseItemVoiceMachineFootprints",new TapTextSettingBase{roomNumber = 5,text = "マンチカンが描いた絵。",iconImage= string.Empty, se = string.Empty, continuation = true});
        this.tapTextSetting.Add("UseItemVoiceMachineFootprintsContinuation1",new TapTextSettingBase{roomNumber = 5,text = "猫の集会を肉球のみで表現しました。",iconImage= string.Empty, se = string.Empty, continuation = false});
        // 部屋6
        this.tapTextSetting.Add("UseItemEarringBefore",new TapTextSettingBase{roomNumber = 6,text = "大切なイヤリングを無くしちゃった・・・",iconImage= string.Empty, se = string.Empty, continuation = false});
        // UseItemEarringBefore, UseItemEarring with its Continuation1, and UseItemEarringAfter
        // form the same four-key set as the manga entries in room 4. The part that hands over an
        // item is the Continuation1 entry, and it carries se "item_get".
        this.tapTextSetting.Add("UseItemEarring",new TapTextSettingBase{roomNumber = 6,text = "ありがとにゃ！お礼にこれをあげるにゃ！",iconImage= string.Empty, se = string.Empty, continuation = true});
        this.tapTextSetting.Add("UseItemEarringContinuation1",new TapTextSettingBase{roomNumber = 6,text = "カギをもらった",iconImage= string.Empty, se = "item_get", continuation = false});
        this.tapTextSetting.Add("UseItemEarringAfter",new TapTextSettingBase{roomNumber = 6,text = "たすかったにゃ～",iconImage= string.Empty, se = string.Empty, continuation = false});
        this.tapTextSetting.Add("PotteryQuestClearBefore",new TapTextSettingBase{roomNumber = 6,text = "開かないようだ",iconImage= string.Empty, se = string.Empty, continuation = false});
        this.tapTextSetting.Add("GetItemCandy",new TapTextSettingBase{roomNumber = 6,text = "キャンディーを手に入れた",iconImage= string.Empty, se = "item_get", continuation = false});
        this.tapTextSetting.Add("UseItemCardKeyDoorBefore",new TapTextSettingBase{roomNumber = 6,text = "カギがかかっているようだ",iconImage= string.Empty, se = string.Empty, continuation = false});
        this.tapTextSetting.Add("UseItemCardKeyDoor",new TapTextSettingBase{roomNumber = 6,text = "カギが開いた",iconImage= string.Empty, se = "key_open", continuation = false});
        // 部屋7
        this.tapTextSetting.Add("BoosCatBefore",new TapTextSettingBase{roomNumber = 7,text = "高くて手が届かない",iconImage= string.Empty, se = string.Empty, continuation = false});
        this.tapTextSetting.Add("GetItemPliers",new TapTextSettingBase{roomNumber = 7,text = "ペンチを手に入れた",iconImage= string.Empty, se = "item_get", continuation = false});
        this.tapTextSetting.Add("UseItemVoiceMachineFlower",new TapTextSettingBase{roomNumber = 7,text = "ピニャソが描いた絵。",iconImage= string.Empty, se = string.Empty, continuation = true});
        this.tapTextSetting.Add("UseItemVoiceMachineFlowerContinuation1",new TapTextSettingBase{roomNumber = 7,text = "両方とも右手なので、実は2匹の猫がいたそうです。",iconImage= string.Empty, se = string.Empty, continuation = false});
        this.tapTextSetting.Add("GetItemCardKey",new TapTextSettingBase{roomNumber = 7,text = "カードキーを手に入れた",iconImage= string.Empty, se = "item_get", continuation = false});
        this.tapTextSetting.Add("GetItemCharcoal",new TapTextSettingBase{roomNumber = 7,text = "木炭を手に入れた",iconImage= string.Empty, se = "item_get", continuation = false});
        this.tapTextSetting.Add("BoosCatSit",new TapTextSettingBase{roomNumber = 7,text = "ワタシに乗りにゃさい",iconImage= string.Empty, se = string.Empty, continuation = false});
        // 部屋8
        this.tapTextSetting.Add("UseItemGlueBeforeHead",new TapTextSettingBase{roomNumber = 8,text = "体がある生活にあこがれています",iconImage= string.Empty, se = string.Empty, continuation = false});
        this.tapTextSetting.Add("OnClickHeadAfter",new TapTextSettingBase{roomNumber = 8,text = "ついに完全体になったにゃ～",iconImage= string.Empty, se = string.Empty, continuation = false});
        this.tapTextSetting.Add("GetItemSolution",new TapTextSettingBase{roomNumber = 8,text = "溶解液を手に入れた",iconImage= string.Empty, se = "item_get", continuation = false});
        this.tapTextSetting.Add("UseItemCandyBefore",new TapTextSettingBase{roomNumber = 8,text = "糖分がたりなくて、大事な事が思い出せません",iconImage= string.Empty, se = string.Empty, continuation = false});
        // UseItemCandy is the only continuation = true entry with a non-empty se ("shakin"); every
        // other first part of a two-part message uses string.Empty. Its Continuation1 part uses
        // "item_get".
        this.tapTextSetting.Add("UseItemCandy",new TapTextSettingBase{roomNumber = 8,text = "思い出しました！これが役にたつので、持っていきにゃさい",iconImage= string.Empty, se = "shakin", continuation = true});
        this.tapTextSetting.Add("UseItemCandyContinuation1",new TapTextSettingBase{roomNumber = 8,text = "六角レンチをもらった",iconImage= string.Empty, se = "item_get", continuation = false});
        this.tapTextSetting.Add("UseItemCandyAfter",new TapTextSettingBase{roomNumber = 8,text = "さっきの食べ物、すごくおいしかったにゃ～",iconImage= string.Empty, se = string.Empty, continuation = false});
        // 部屋9
        this.tapTextSetting.Add("OnClickMoaiFirstTime",new TapTextSettingBase{roomNumber = 9,text = "鼻がムズムズするにゃ。何か詰まってる感じがするにゃ",iconImage= string.Empty, se = string.Empty, continuation = false});
        this.tapTextSetting.Add("UseItemMopPaperBefore",new TapTextSettingBase{roomNumber = 9,text = "何かありそうだが、手が届かない",iconImage= string.Empty, se = string.Empty, continuation = false});
        this.tapTextSetting.Add("GetItemPaper",new TapTextSettingBase{roomNumber = 9,text = "紙切れを手に入れた",iconImage= string.Empty, se = "item_get", continuation = false});
        // City and House share identical text and have continuation false. Unlike the other
        // VoiceMachine keys they have no Continuation1 entry, so requesting
        // UseItemVoiceMachineCityContinuation1 would throw KeyNotFoundException.
        this.tapTextSetting.Add("UseItemVoiceMachineCity",new TapTextSettingBase{roomNumber = 9,text = "特に説明は無いようだ",iconImage= string.Empty, se = string.Empty, continuation = false});
        this.tapTextSetting.Add("UseItemVoiceMachineHouse",new TapTextSettingBase{roomNumber = 9,text = "特に説明は無いようだ",iconImage= string.Empty, se = string.Empty, continuation = false});
        this.tapTextSetting.Add("GetItemGlass",new TapTextSettingBase{roomNumber = 9,text = "ガラスの板を手に入れた",iconImage= string.Empty, se = "item_get", continuation = false});
        // 部屋10
        this.tapTextSetting.Add("OnClickLaser",new TapTextSettingBase{roomNumber = 10,text = "防犯レーザーが邪魔をして進めない",iconImage= string.Empty, se = string.Empty, continuation = false});
        // se "mono_in" is shared by this entry and UseItemGlass. ReturnItemGlass reverses
        // UseItemGlass in wording but uses "item_get", so se names are chosen per entry, not per
        // item.
        this.tapTextSetting.Add("UseItemCardKeyOperationBoard",new TapTextSettingBase{roomNumber = 10,text = "ボタンがでてきた",iconImage= string.Empty, se = "mono_in", continuation = false});
        this.tapTextSetting.Add("UseItemGlass",new TapTextSettingBase{roomNumber = 10,text = "ガラスの板をはめた",iconImage= string.Empty, se = "mono_in", continuation = false});
        this.tapTextSetting.Add("ReturnItemGlass",new TapTextSettingBase{roomNumber = 10,text = "ガラスの板を外した",iconImage= string.Empty, se = "item_get", continuation = false});
        // GetItemScope and GetItemScopeAfter are both room 10; only the first uses "item_get".
        this.tapTextSetting.Add("GetItemScope",new TapTextSettingBase{roomNumber = 10,text = "これをもっていきにゃさい",iconImage= string.Empty, se = "item_get", continuation = false});
        this.tapTextSetting.Add("GetItemScopeAfter",new TapTextSettingBase{roomNumber = 10,text = "私ができる事はもうないにゃ～",iconImage= string.Empty, se = string.Empty, continuation = false});
        // "force_in" appears only on this entry in each table.
        this.tapTextSetting.Add("UseItemCharcoal",new TapTextSettingBase{roomNumber = 10,text = "電気がとおったようだ",iconImage= string.Empty, se = "force_in", continuation = false});
        // EscapeDoorQuestClear reuses se "answer" from the room 0 QuestClear entry, so one se name
        // can belong to entries in different rooms.
        this.tapTextSetting.Add("EscapeDoorQuestClear",new TapTextSettingBase{roomNumber = 10,text = "扉のロックが外れたにゃ！",iconImage= string.Empty, se = "answer", continuation = false});
        this.tapTextSetting.Add("EscapeDoorQuestClearBefore",new TapTextSettingBase{roomNumber = 10,text = "カギがかかっているようだ",iconImage= string.Empty, se = string.Empty, continuation = false});
        // 白猫
        this.tapTextSetting.Add("OnClickWhiteCatR1",new TapTextSettingBase{roomNumber = 1,text = "す、すみませんが出口しらにゃいですか？",iconImage= string.Empty, se = string.Empty, continuation = false});
        // The white cat keys end in R plus a number, and roomNumber equals that number: R1 gives
        // 1, R3 gives 3, R10 gives 10. They are added after room 10, but Add order has no effect
        // on the stored data, so grouping them here does not change their rooms.
        this.tapTextSetting.Add("OnClickWhiteCatR3",new TapTextSettingBase{roomNumber = 3,text = "けっこう簡単にでれそうにゃ～",iconImage= string.Empty, se = string.Empty, continuation = false});
        this.tapTextSetting.Add("OnClickWhiteCatR4",new TapTextSettingBase{roomNumber = 4,text = "マジ無理にゃ～、やっぱり出れないにゃ～",iconImage= string.Empty, se = string.Empty, continuation = false});
        this.tapTextSetting.Add("OnClickWhiteCatR9",new TapTextSettingBase{roomNumber = 9,text = "（扉、壊してくれにゃいかな・・・）",iconImage= string.Empty, se = string.Empty, continuation = false});
        this.tapTextSetting.Add("OnClickWhiteCatR10",new TapTextSettingBase{roomNumber = 10,text = "美術館の物たち、あんまり手伝ってくれてない気がするにゃ～",iconImage= string.Empty, se = string.Empty, continuation = false});

        // 海外版
        this.tapTextSetting_Overseas = new Dictionary<string, TapTextSettingBase>();
        // 共通
        this.tapTextSetting_Overseas.Add("QuestClear",new TapTextSettingBase{roomNumber = 0,text = "Correct!",iconImage= string.Empty, se ="answer", continuation = false});
        // From here the overseas table repeats the Japanese one entry for entry: same keys,
        // roomNumber, iconImage, se and continuation, with only the text translated.
        // GetTapTextData throws KeyNotFoundException when the selected table lacks the key, so
        // each ID added above needs a twin here, and the reverse also holds.
        this.tapTextSetting_Overseas.Add("QuestFailure",new TapTextSettingBase{roomNumber = 0,text = "Miss!!",iconImage= string.Empty, se ="hazure", continuation = false});
        // 部屋1
        this.tapTextSetting_Overseas.Add("UseItemFigureBefore",new TapTextSettingBase{roomNumber = 1,text = "Why am I so very cool, I wonder?",iconImage= string.Empty, se = string.Empty, continuation = false});
        this.tapTextSetting_Overseas.Add("UseItemFigure",new TapTextSettingBase{roomNumber = 1,text = "Now this is cool! As thanks, I'll tell you something good.",iconImage= string.Empty, se = string.Empty, continuation = true});
        this.tapTextSetting_Overseas.Add("UseItemFigureContinuation1",new TapTextSettingBase{roomNumber = 1,text = "Go and check the poster behind me, meow.",iconImage= string.Empty, se = string.Empty, continuation = false});
        // Repeats the Continuation1 text just as the Japanese table does, so the two tables stay
        // aligned even in repeated wording.
        this.tapTextSetting_Overseas.Add("UseItemFigureAfter",new TapTextSettingBase{roomNumber = 1,text = "Go and check the poster behind me, meow.",iconImage= string.Empty, se = string.Empty, continuation = false});
        this.tapTextSetting_Overseas.Add("OnClickSwitch",new TapTextSettingBase{roomNumber = 1,text = "The lights came on.",iconImage= string.Empty, se = "switch", continuation = false});
        this.tapTextSetting_Overseas.Add("UseItemPliersBefore",new TapTextSettingBase{roomNumber = 1,text = "It's held by a chain and won't come off.",iconImage= string.Empty, se = string.Empty, continuation = false});
        this.tapTextSetting_Overseas.Add("GetItemDriver",new TapTextSettingBase{roomNumber = 1,text = "Got the Screwdriver.",iconImage= string.Empty, se = "item_get", continuation = false});
        // 部屋2
        this.tapTextSetting_Overseas.Add("GetItemCoin",new TapTextSettingBase{roomNumber = 2,text = "Got the Coin.",iconImage= string.Empty, se = "item_get", continuation = false});
        this.tapTextSetting_Overseas.Add("OnClickSwitchBefore",new TapTextSettingBase{roomNumber = 2,text = "It's pitch dark. I can't see ahead.",iconImage= string.Empty, se = string.Empty, continuation = false});
        // 部屋3
        this.tapTextSetting_Overseas.Add("GetItemFigure",new TapTextSettingBase{roomNumber = 3,text = "Got the Figure.",iconImage= string.Empty, se = "item_get", continuation = false});
        this.tapTextSetting_Overseas.Add("GetItemGlue",new TapTextSettingBase{roomNumber = 3,text = "Got the Plaster Glue.",iconImage= string.Empty, se = "item_get", continuation = false});
        this.tapTextSetting_Overseas.Add("GetItemManga",new TapTextSettingBase{roomNumber = 3,text = "Got the Manga.",iconImage= string.Empty, se = "item_get", continuation = false});
        // 部屋4
        this.tapTextSetting_Overseas.Add("UseItemRoomKeyBefore",new TapTextSettingBase{roomNumber = 4,text = "It seems to be locked.",iconImage= string.Empty, se = string.Empty, continuation = false});
        this.tapTextSetting_Overseas.Add("UseItemRoomKey",new TapTextSettingBase{roomNumber = 4,text = "It's unlocked.",iconImage= string.Empty, se = "key_open", continuation = false});
        // Non-ASCII characters such as é are ordinary UTF-16 content in a C# string literal and
        // need no escaping; they are copied through unchanged.
        this.tapTextSetting_Overseas.Add("UseItemVoiceMachineSonOfMan",new TapTextSettingBase{roomNumber = 4,text = "A painting by René Magricat, 1964.",iconImage= string.Empty, se = string.Empty, continuation = true});
        this.tapTextSetting_Overseas.Add("UseItemVoiceMachineSonOfManContinuation1",new TapTextSettingBase{roomNumber = 4,text = "They say his friend's face looked like a mandarin orange to him.",iconImage= string.Empty, se = string.Empty, continuation = false});
        this.tapTextSetting_Overseas.Add("UnselectedVoiceMachineMonaLisa",new TapTextSettingBase{roomNumber = 4,text = "So bored, meow~",iconImage= string.Empty, se = string.Empty, continuation = false});
        this.tapTextSetting_Overseas.Add("UseItemMangaBefore",new TapTextSettingBase{roomNumber = 4,text = "I'm bored, meow! Isn't there anything fun, meow?",iconImage= string.Empty, se = string.Empty, continuation = false});
        this.tapTextSetting_Overseas.Add("UseItemManga",new TapTextSettingBase{roomNumber = 4,text = "The outside world really does have fun things, meow! This is my thanks, meow!",iconImage= string.Empty, se = string.Empty, continuation = true});
        this.tapTextSetting_Overseas.Add("UseItemMangaContinuation1",new TapTextSettingBase{roomNumber = 4,text = "Received the Audio Guide.",iconImage= string.Empty, se = "item_get", continuation = false});
        this.tapTextSetting_Overseas.Add("UseItemMangaAfter",new TapTextSettingBase{roomNumber = 4,text = "Super fun, meow~",iconImage= string.Empty, se = string.Empty, continuation = false});
        // 部屋5
        this.tapTextSetting_Overseas.Add("GetItemMop",new TapTextSettingBase{roomNumber = 5,text = "Got the Mop.",iconImage= string.Empty, se = "item_get", continuation = false});
        this.tapTextSetting_Overseas.Add("UseItemVoiceMachineHimawari",new TapTextSettingBase{roomNumber = 5,text = "A painting by Nyan Gogh.",iconImage= string.Empty, se = string.Empty, continuation = true});
        this.tapTextSetting_Overseas.Add("UseItemVoiceMachineHimawariContinuation1",new TapTextSettingBase{roomNumber = 5,text = "They say there are seven of them in all.",iconImage= string.Empty, se = string.Empty, continuation = false});
        this.tapTextSetting_Overseas.Add("UseItemMopEarringBefore",new TapTextSettingBase{roomNumber = 5,text = "It's too narrow to get a hand in.",iconImage= string.Empty, se = string.Empty, continuation = false});
        this.tapTextSetting_Overseas.Add("GetItemEarring",new TapTextSettingBase{roomNumber = 5,text = "Got the Pearl Earring.",iconImage= string.Empty, se = "item_get", continuation = false});
        this.tapTextSetting_Overseas.Add("GetItemJerky",new TapTextSettingBase{roomNumber = 5,text = "Got the Jerky.",iconImage= string.Empty, se = "item_get", continuation = false});
        this.tapTextSetting_Overseas.Add("UnSelectedJerky",new TapTextSettingBase{roomNumber = 5,text = "There was a suspicious cat, so we caught it, meow!",iconImage= string.Empty, se = string.Empty, continuation = false});
        this.tapTextSetting_Overseas.Add("UseItemJerkyBefore",new TapTextSettingBase{roomNumber = 5,text = "It'll be tonight's meat, meow~!!",iconImage= string.Empty, se = string.Empty, continuation = false});
        this.tapTextSetting_Overseas.Add("UseItemJerkyAfter",new TapTextSettingBase{roomNumber = 5,text = "Yummy, meow~",iconImage= string.Empty, se = string.Empty, continuation = false});
        this.tapTextSetting_Overseas.Add("UseItemVoiceMachineTribeCat",new TapTextSettingBase{roomNumber = 5,text = "A painting by a Scottish Fold.",iconImage= string.Empty, se = string.Empty, continuation = true});
        this.tapTextSetting_Overseas.Add("UseItemVoiceMachineTribeCatContinuation1",new TapTextSettingBase{roomNumber = 5,text = "They say the three cats liked meat better than fish.",iconImage= string.Empty, se = string.Empty, continuation = false});
        this.tapTextSetting_Overseas.Add("UseItemVoiceMachineFootprints",new TapTextSettingBase{roomNumber = 5,text = "A painting by a Munchkin.",iconImage= string.Empty, se = string.Empty, continuation = true});
        this.tapTextSetting_Overseas.Add("UseItemVoiceMachineFootprintsContinuation1",new TapTextSettingBase{roomNumber = 5,text = "A cat meeting shown with paw pads alone.",iconImage= string.Empty, se = string.Empty, continuation = false});
        // 部屋6
        this.tapTextSetting_Overseas.Add("UseItemEarringBefore",new TapTextSettingBase{roomNumber = 6,text = "I lost my precious earring...",iconImage= string.Empty, se = string.Empty, continuation = false});
        this.tapTextSetting_Overseas.Add("UseItemEarring",new TapTextSettingBase{roomNumber = 6,text = "Thank you, meow! Take this as my thanks, meow!",iconImage= string.Empty, se = string.Empty, continuation = true});
        this.tapTextSetting_Overseas.Add("UseItemEarringContinuation1",new TapTextSettingBase{roomNumber = 6,text = "Received the Key.",iconImage= string.Empty, se = "item_get", continuation = false});
        this.tapTextSetting_Overseas.Add("UseItemEarringAfter",new TapTextSettingBase{roomNumber = 6,text = "You saved me, meow~",iconImage= string.Empty, se = string.Empty, continuation = false});
        this.tapTextSetting_Overseas.Add("PotteryQuestClearBefore",new TapTextSettingBase{roomNumber = 6,text = "It won't open.",iconImage= string.Empty, se = string.Empty, continuation = false});
        this.tapTextSetting_Overseas.Add("GetItemCandy",new TapTextSettingBase{roomNumber = 6,text = "Got the Candy.",iconImage= string.Empty, se = "item_get", continuation = false});
        this.tapTextSetting_Overseas.Add("UseItemCardKeyDoorBefore",new TapTextSettingBase{roomNumber = 6,text = "It seems to be locked.",iconImage= string.Empty, se = string.Empty, continuation = false});
        this.tapTextSetting_Overseas.Add("UseItemCardKeyDoor",new TapTextSettingBase{roomNumber = 6,text = "It's unlocked.",iconImage= string.Empty, se = "key_open", continuation = false});
        // 部屋7
        this.tapTextSetting_Overseas.Add("BoosCatBefore",new TapTextSettingBase{roomNumber = 7,text = "It's too high to reach.",iconImage= string.Empty, se = string.Empty, continuation = false});
        this.tapTextSetting_Overseas.Add("GetItemPliers",new TapTextSettingBase{roomNumber = 7,text = "Got the Pliers.",iconImage= string.Empty, se = "item_get", continuation = false});
        this.tapTextSetting_Overseas.Add("UseItemVoiceMachineFlower",new TapTextSettingBase{roomNumber = 7,text = "A painting by Pinyasso.",iconImage= string.Empty, se = string.Empty, continuation = true});
        this.tapTextSetting_Overseas.Add("UseItemVoiceMachineFlowerContinuation1",new TapTextSettingBase{roomNumber = 7,text = "Both are right hands, so they say there were really two cats.",iconImage= string.Empty, se = string.Empty, continuation = false});
        this.tapTextSetting_Overseas.Add("GetItemCardKey",new TapTextSettingBase{roomNumber = 7,text = "Got the Card Key.",iconImage= string.Empty, se = "item_get", continuation = false});
        this.tapTextSetting_Overseas.Add("GetItemCharcoal",new TapTextSettingBase{roomNumber = 7,text = "Got the Charcoal.",iconImage= string.Empty, se = "item_get", continuation = false});
        this.tapTextSetting_Overseas.Add("BoosCatSit",new TapTextSettingBase{roomNumber = 7,text = "Climb on me, meow.",iconImage= string.Empty, se = string.Empty, continuation = false});
        // 部屋8
        this.tapTextSetting_Overseas.Add("UseItemGlueBeforeHead",new TapTextSettingBase{roomNumber = 8,text = "I long for a life with a body.",iconImage= string.Empty, se = string.Empty, continuation = false});
        this.tapTextSetting_Overseas.Add("OnClickHeadAfter",new TapTextSettingBase{roomNumber = 8,text = "At last I'm complete, meow~",iconImage= string.Empty, se = string.Empty, continuation = false});
        this.tapTextSetting_Overseas.Add("GetItemSolution",new TapTextSettingBase{roomNumber = 8,text = "Got the Solvent.",iconImage= string.Empty, se = "item_get", continuation = false});
        this.tapTextSetting_Overseas.Add("UseItemCandyBefore",new TapTextSettingBase{roomNumber = 8,text = "I'm short of sugar and can't remember something important.",iconImage= string.Empty, se = string.Empty, continuation = false});
        // Keeps se "shakin" as in the Japanese table; only the text differs between the two
        // versions of each entry.
        this.tapTextSetting_Overseas.Add("UseItemCandy",new TapTextSettingBase{roomNumber = 8,text = "I remember now! This will help you, so take it with you, meow.",iconImage= string.Empty, se = "shakin", continuation = true});
        this.tapTextSetting_Overseas.Add("UseItemCandyContinuation1",new TapTextSettingBase{roomNumber = 8,text = "Received the Hex Wrench.",iconImage= string.Empty, se = "item_get", continuation = false});
        this.tapTextSetting_Overseas.Add("UseItemCandyAfter",new TapTextSettingBase{roomNumber = 8,text = "That food just now was so tasty, meow~",iconImage= string.Empty, se = string.Empty, continuation = false});
        // 部屋9
        this.tapTextSetting_Overseas.Add("OnClickMoaiFirstTime",new TapTextSettingBase{roomNumber = 9,text = "My nose is itchy, meow. It feels like something is stuck in it, meow.",iconImage= string.Empty, se = string.Empty, continuation = false});
        this.tapTextSetting_Overseas.Add("UseItemMopPaperBefore",new TapTextSettingBase{roomNumber = 9,text = "Something seems to be there, but I can't reach it.",iconImage= string.Empty, se = string.Empty, continuation = false});
        this.tapTextSetting_Overseas.Add("GetItemPaper",new TapTextSettingBase{roomNumber = 9,text = "Got the Scrap of Paper.",iconImage= string.Empty, se = "item_get", continuation = false});
        this.tapTextSetting_Overseas.Add("UseItemVoiceMachineCity",new TapTextSettingBase{roomNumber = 9,text = "There seems to be no description.",iconImage= string.Empty, se = string.Empty, continuation = false});
        // Identical text to UseItemVoiceMachineCity, matching the Japanese pair.
        this.tapTextSetting_Overseas.Add("UseItemVoiceMachineHouse",new TapTextSettingBase{roomNumber = 9,text = "There seems to be no description.",iconImage= string.Empty, se = string.Empty, continuation = false});
        this.tapTextSetting_Overseas.Add("GetItemGlass",new TapTextSettingBase{roomNumber = 9,text = "Got the Glass Plate.",iconImage= string.Empty, se = "item_get", continuation = false});
        // 部屋10
        this.tapTextSetting_Overseas.Add("OnClickLaser",new TapTextSettingBase{roomNumber = 10,text = "The security lasers are in the way. I can't go on.",iconImage= string.Empty, se = string.Empty, continuation = false});
        this.tapTextSetting_Overseas.Add("UseItemCardKeyOperationBoard",new TapTextSettingBase{roomNumber = 10,text = "Buttons came out.",iconImage= string.Empty, se = "mono_in", continuation = false});
        this.tapTextSetting_Overseas.Add("UseItemGlass",new TapTextSettingBase{roomNumber = 10,text = "Fitted the Glass Plate.",iconImage= string.Empty, se = "mono_in", continuation = false});
        this.tapTextSetting_Overseas.Add("ReturnItemGlass",new TapTextSettingBase{roomNumber = 10,text = "Took out the Glass Plate.",iconImage= string.Empty, se = "item_get", continuation = false});
        this.tapTextSetting_Overseas.Add("GetItemScope",new TapTextSettingBase{roomNumber = 10,text = "Take this with you, meow.",iconImage= string.Empty, se = "item_get", continuation = false});
        this.tapTextSetting_Overseas.Add("GetItemScopeAfter",new TapTextSettingBase{roomNumber = 10,text = "There's nothing more I can do, meow~",iconImage= string.Empty, se = string.Empty, continuation = false});
        this.tapTextSetting_Overseas.Add("UseItemCharcoal",new TapTextSettingBase{roomNumber = 10,text = "The power seems to be on.",iconImage= string.Empty, se = "force_in", continuation = false});
        this.tapTextSetting_Overseas.Add("EscapeDoorQuestClear",new TapTextSettingBase{roomNumber = 10,text = "The door's lock came off, meow!",iconImage= string.Empty, se = "answer", continuation = false});
        this.tapTextSetting_Overseas.Add("EscapeDoorQuestClearBefore",new TapTextSettingBase{roomNumber = 10,text = "It seems to be locked.",iconImage= string.Empty, se = string.Empty, continuation = false});
        // 白猫
        this.tapTextSetting_Overseas.Add("OnClickWhiteCatR1",new TapTextSettingBase{roomNumber = 1,text = "Ex-excuse me, but do you know the way out, meow?",iconImage= string.Empty, se = string.Empty, continuation = false});
        this.tapTextSetting_Overseas.Add("OnClickWhiteCatR3",new TapTextSettingBase{roomNumber = 3,text = "Looks like we can get out quite easily, meow~",iconImage= string.Empty, se = string.Empty, continuation = false});
        this.tapTextSetting_Overseas.Add("OnClickWhiteCatR4",new TapTextSettingBase{roomNumber = 4,text = "No way, meow~ We really can't get out, meow~",iconImage= string.Empty, se = string.Empty, continuation = false});
        this.tapTextSetting_Overseas.Add("OnClickWhiteCatR9",new TapTextSettingBase{roomNumber = 9,text = "(Won't someone break the door for me, meow...)",iconImage= string.Empty, se = string.Empty, continuation = false});
        // Last overseas entry. The constructor ends here with both tables filled, and no step
        // compares their key sets.
        this.tapTextSetting_Overseas.Add("OnClickWhiteCatR10",new TapTextSettingBase{roomNumber = 10,text = "I feel like the museum's things aren't helping us much, meow~",iconImage= string.Empty, se = string.Empty, continuation = false});
    }

    /// <summary>
    /// Returns a fresh TapTextSettingBase built from the stored entry, so callers can change the
    /// result without touching the table. Example: with Initializer.language "Japanese",
    /// GetTapTextData("GetItemCoin") gives id "GetItemCoin", roomNumber 2, se "item_get",
    /// continuation false and the Japanese text. With any other language the text is "Got the
    /// Coin." and every other field is the same.
    /// </summary>
    public TapTextSettingBase GetTapTextData(string textID)
    {
        // A new instance on each call. Every field is copied, and the string values are shared
        // references, which is harmless because .NET strings are immutable.
        TapTextSettingBase tapTextSettingBase = new TapTextSettingBase();
        // id comes from the argument rather than the table, whose entries leave id null.
        tapTextSettingBase.id = textID;
        // String == is an ordinal, case-sensitive comparison: only the exact value "Japanese"
        // selects the Japanese table, and null, "japanese" or anything else falls to the overseas
        // table. Initializer.language is read on every call, so a language change takes effect on
        // the next lookup.
        if (Initializer.language == "Japanese")
        {
            // Each field is read with its own indexer lookup. An unknown textID throws
            // KeyNotFoundException here, at the first of the five lookups, and a null textID
            // throws ArgumentNullException, so nothing is returned in either case. There is no
            // fallback to the other table.
            tapTextSettingBase.roomNumber = this.tapTextSetting[textID].roomNumber;
            tapTextSettingBase.text = this.tapTextSetting[textID].text;
            tapTextSettingBase.iconImage = this.tapTextSetting[textID].iconImage;
            tapTextSettingBase.se = this.tapTextSetting[textID].se;
            // The flag is copied as stored; the method never follows it to a Continuation1 key.
            tapTextSettingBase.continuation = this.tapTextSetting[textID].continuation;
        }
        else
        {
            // The same field-by-field copy from the overseas table; the two branches differ only
            // in which dictionary they index.
            tapTextSettingBase.roomNumber = this.tapTextSetting_Overseas[textID].roomNumber;
            tapTextSettingBase.text = this.tapTextSetting_Overseas[textID].text;
            tapTextSettingBase.iconImage = this.tapTextSetting_Overseas[textID].iconImage;
            tapTextSettingBase.se = this.tapTextSetting_Overseas[textID].se;
            tapTextSettingBase.continuation = this.tapTextSetting_Overseas[textID].continuation;
        }

        // The caller gets roomNumber, text, iconImage, se and continuation exactly as stored, plus
        // the id set from the argument.
        return tapTextSettingBase;

    }

}
