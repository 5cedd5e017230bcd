// The scenes and prefabs of the Unity project, which are not in this repository, written as object
// lists: the host builds them when the game loads a scene or a prefab. "-Name" starts inactive and
// is tagged "Hide"; "A > B" and "A > (B, C)" give children; "Name1..4" stands for Name1 to Name4.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
    /// <summary>
    /// One object list per room: entry n-1 becomes the root Room n in GameScene. So "-Driver2" in
    /// the first list is an inactive child of Room1, tagged Hide.
    /// </summary>
    static readonly string[] rooms =
    {
        "Poster, Driver1, -Driver2, CupRight, Statue, WhiteCat",
        "Door1, -Door2, Poster, Paul1..4, Statue, Statue1, -Statue2",
        "Board, Book, BookCollider, BookShelfBoard1, -BookShelfBoard2, BookShelfQuest1, -BookShelfQuest2..3, Fence, FenceQuest, GachaRed, GachaRed1, -GachaRed2, -Manga, Note, -WhiteCat",
        "-BossCat, Door, MonaLisaCatPicture, -MonaLisaCatSit1..2, PictureLeft, PictureRight, WhiteCat",
        "-BossCat, Flower, Mop, PictureCenter, PictureLeft, PictureRight, Rack1, -Rack2, -Still, TribeCat, TribeCatPicture1, -TribeCatPicture2",
        "Box1, -Box2..3, Door, DoorKnob1, -DoorKnob2, GirlCat1, -GirlCat2, WallRack",
        "-BossCat1..2, Box, Canvas, Canvas1, -Canvas2, Dirt1, -Dirt2, PictureFrame",
        "StandCenter, StandLeft, StandRight, StandRightDoorClose, -StandRightDoorOpen1..2, StandRightQuest, StatueThinkingCat1, -StatueThinkingCat2, StatueVenus, StatueVenus1, -StatueVenus2, StatueVenusHead1",
        "Moai, PictureLeft, PictureRight, PlateRight1, -PlateRight2..3, WhiteCat",
        "DoorClose, -DoorOpen, EscapeDooeQuest, EscapeDooeQuest1, -EscapeDooeQuest2, Laser, Mask, OperationBoard, OperationBoard1, -OperationBoard2..3, -WhiteCat",
    };

    /// <summary>
    /// Each key k is registered as the prefab "Prefabs/Detail/Detail"+k and built from its value by
    /// Detail. An empty value still gets ButtonBatsu there, so "Shelf" yields DetailShelf with that
    /// one child.
    /// </summary>
    static readonly Dictionary<string, string> details = new Dictionary<string, string>
    {
        { "Poster", "DoorClose, -DoorOpen > (SwitchOFF, -SwitchON), Poster1, -Poster2" },
        { "PosterQuest", "Panel1..4, ButtonOK" },
        { "BookShelfQuest", "Panel1..4, ButtonOK" },
        { "Driver", "Chain, Driver" },
        { "PaulRight", "Paul, -Belt" },
        { "StatueQuest", "Eye1..4, Slide1, -Slide2 > Coin" },
        { "FenceQuest", "Button1..2" },
        { "BookShelf", "Screw, -Board, -Manga" },
        { "Gacha", "InputPort1, -InputPort2, Dial, -Capsule" },
        { "Note", "ButtonRight, CloseBase, -OpenBase > (Page1, -Page2)" },
        { "PictureSonOfMan", "Picture" },
        { "Footprints", "Picture" },
        { "PictureMonaLisa", "Cat" },
        { "Himawari", "Mop, Picture" },
        { "TribeCat", "Cat1, -Cat2" },
        { "Rack", "Shine, DoorClose, -DoorOpen > (Jerky, Quest1, -Quest2)" },
        { "RackUnder", "Shine" },
        { "RackQuest", "Red > (ButtonRed1..8, CenterButtonRed), -Green > (ButtonGreen1..8, CenterButtonGreen), -Yellow > (ButtonYellow1..8, CenterButtonYellow)" },
        { "PotteryQuest", "Pottery1..8" },
        { "DoorKnob", "Lanp1, -Lanp2, -CardKey" },
        { "PictureFrame", "Dirt, Dirt1, -Dirt2, FrameLeft, FrameRight1, -FrameRight2, FrameCenter1, -FrameCenter2, Pliers" },
        { "WallDirt", "Dirt1, -Dirt2, -Memo" },
        { "PictureFlower", "Hand, Hand1, -Hand2..4, Picture" },
        { "Canvas", "Charcoal" },
        { "BoxQuest", "CloseBase, -OpenBase > CardKey, Panel1..4, ButtonOK" },
        { "StandRight", "NameTag, -OpenBase > Solution" },
        { "StandRightQuest", "Button1..5, ButtonOK, -Panel1_1..3, -Panel2_1..3, -Panel3_1..3, -Panel4_1..3, -Panel5_1..3" },
        { "StatueVenus", "Body, -Glue, -Head" },
        { "PictureHouse", "Plate1, -Plate2..3" },
        { "Moai", "Paper, Hint" },
        { "OperationBoard", "CardReader1, -CardReader2, -Protrusion, -Glass" },
        { "OperationBoardQuest", "Button1..9" },
        { "EscapeDooeQuest", "Bolt, CloseDoor, Code1, -Code2, -Panel > (Panel1..4)" },
        { "Shelf", "" }, { "Counter", "" }, { "PaulLeft", "" }, { "PaulDown", "" },
        { "StandLeft", "" }, { "StandCenter", "" }, { "PictureCity", "" }, { "Lever", "" },
    };

    /// <summary>
    /// Only registers builders: each method or lambda runs later, every time that scene or prefab
    /// is loaded, so every load gets new objects.
    /// </summary>
    public static void Register()
    {
        EngineHost.RegisterScene("TitleScene", TitleScene);
        EngineHost.RegisterScene("MangaScene", MangaScene);
        EngineHost.RegisterScene("GameScene", GameScene);
        EngineHost.RegisterScene("HintScene", HintScene);
        // The Ending object's Animator has no trigger. Its default clip sends SetSoundFinish 2
        // seconds after the Animator is enabled.
        EngineHost.RegisterScene("ClearScene", () => Animated(Tree("Ending", "").AddComponent<EndAnimationController>(), null, At(2f, "SetSoundFinish")));

        // BlackOut is made with new GameObject rather than Make, so it has no SpriteRenderer,
        // Image or text component.
        EngineHost.RegisterPrefab("Prefabs/BlackOut", () => new GameObject("BlackOut"));
        // Each "Child=Method" pair wires the popup's descendant Child to Method on the popup's
        // controller, as in ButtonYes calling OnClickButtonYes on ContinueController.
        Popup<ContinueController>("Continue", "Text, ButtonYes, ButtonNo", "ButtonYes=OnClickButtonYes", "ButtonNo=OnClickButtonNo");
        Popup<ReviewController>("Review", "Text, Image, ButtonReview, ButtonLater, ButtonNotShow",
            "ButtonReview=OnClickButtonReview", "ButtonLater=Hide", "ButtonNotShow=OnClickButtonNotShow");
        Popup<ShowMovieController>("ShowMovie", "Text, ButtonShow, ButtonBatsu", "ButtonShow=OnClickShow", "ButtonBatsu=Hide");
        Popup<NoMovieController>("NoMovie", "Text, ButtonBatsu", "ButtonBatsu=Hide");
        Popup<ItemMaxController>("ItemMax", "Text, ButtonBatsu", "ButtonBatsu=Hide");
        Popup<SynopsisController>("Synopsis", "Text, Image, ButtonBatsu", "ButtonBatsu=Hide");
        Popup<Tutorial1Controller>("Tutorial1", "Tutorial1, -Tutorial2", "Tutorial1=OnClickTutorial");
        Popup<GetItemController>("GetItem", "Item, ItemName, ButtonBatsu", "ButtonBatsu=Hide");

        foreach (KeyValuePair<string, string> detail in details)
        {
            // The lambda keeps this pass's key and list, so DetailPoster is built from the Poster
            // list although it runs long after the loop ends.
            string name = detail.Key;
            EngineHost.RegisterPrefab("Prefabs/Detail/Detail" + name, () => Detail(name, detail.Value));
        }
    }

    static void TitleScene()
    {
        new GameObject("Initializer").AddComponent<Initializer>();
        TitleManager title = new GameObject("TitleManager").AddComponent<TitleManager>();
        // The Logo Animator plays its default clip, sending EndAnimation after 2 seconds.
        Animated(Tree("Logo", "").AddComponent<LogoAnimationController>(), null, At(2f, "EndAnimation"));
        foreach (string button in new[] { "ButtonStart=OnClickStart", "ButtonContinue=OnClickContinue", "ButtonOtherApp=OnClickOtherApp",
            "Banner=OnClickBanner", "ButtonPrivacyPolicy=OnClickPrivacyPolicy", "SoundSwitch=SoundSwitchChange" })
        {
            // The text before "=" names the button object and the text after it names the
            // TitleManager method. Only SoundSwitch gets SoundON and SoundOFF children, and every
            // button also gets a ButtonAction with scale 100.
            GameObject go = Tree(button.Split('=')[0], button.StartsWith("Sound") ? "SoundON, SoundOFF" : "");
            Wire(go, title, button.Split('=')[1]);
            ButtonAction action = go.AddComponent<ButtonAction>();
            action.scale = 100f;
        }
        // SoundON and SoundOFF exist only as children of SoundSwitch, which is built in the loop
        // above, so these lookups must come after it.
        title.soundON = GameObject.Find("SoundON");
        title.soundOFF = GameObject.Find("SoundOFF");
        title.popup = Tree("Popup", "");
    }

    static void MangaScene()
    {
        MangaSceneManager manga = new GameObject("MangaSceneManager").AddComponent<MangaSceneManager>();
        Tree("CanvasManga", "Opening, Ending, ButtonNext, -ButtonReturn");
        Wire(Tree("ButtonSynopsis", ""), manga, "OpenPopupSynopsis");
        manga.popup = Tree("Popup", "");
    }

    static void GameScene()
    {
        // The three managers are made before the rooms. All ten rooms start inactive through the
        // leading "-", so none shows until one is activated.
        new GameObject("GameManager").AddComponent<GameManager>();
        new GameObject("ItemSetting").AddComponent<ItemSetting>();
        new GameObject("TapTextSetting").AddComponent<TapTextSetting>();
        for (int n = 1; n <= 10; n++)
        {
            GameObject room = Tree("-Room" + n, rooms[n - 1]);
            // Room n also gets the component whose type is named "Room"+n+"Controller" in
            // GameManager's assembly, e.g. Room10Controller for the tenth list.
            room.AddComponent(typeof(GameManager).Assembly.GetType("Room" + n + "Controller"));
        }
        // Room5's list holds the hidden "-BossCat", found here by name. Its "Move" trigger sends
        // StartAnimation at once and EndAnimation 1.5 seconds later, and Room8's StatueVenusHead1
        // gets the same timings.
        Animated(Find("Room5", "BossCat").AddComponent<BossCatR5AnimationController>(), "Move", At(0f, "StartAnimation"), At(1.5f, "EndAnimation"));
        Animated(Find("Room8", "StatueVenusHead1").AddComponent<StatueHeadAnimationController>(), "Move", At(0f, "StartAnimation"), At(1.5f, "EndAnimation"));
        Tree("DetailArea", "");
        // The Range expands to "Item1 > -Select1, Item2 > -Select2, ..." up to 8, giving each item
        // slot its own hidden selection marker.
        Tree("GameUI", "ArrowLeft, ArrowRight, ArrowBack, " + string.Join(", ", Enumerable.Range(1, 8).Select(i => "Item" + i + " > -Select" + i))
            + ", ButtonHint, TextArea > TapText, Popup");
    }

    static void HintScene()
    {
        HintManager hint = new GameObject("HintManager").AddComponent<HintManager>();
        new GameObject("HintSetting").AddComponent<HintSetting>();
        // The pages HintFirst, HintSecond and Answer each have their own ButtonMenu, and KeyHint
        // and KeyAnswer sit inside their buttons.
        GameObject canvas = Tree("Canvas", "HintMenu > (ButtonHintFirst, ButtonHintSecond > KeyHint, ButtonAnswer > KeyAnswer), "
            + "-HintFirst > (TextFirst, ButtonMenu), -HintSecond > (TextSecond, ButtonMenu), "
            + "-Answer > (TextAnswer, -ImageAnswer8, -ImageAnswer14, ButtonMenu), ButtonBack, ButtonTutorial");
        foreach (string button in new[] { "ButtonHintFirst=ShowHintFirst", "ButtonHintSecond=ShowHintSecond", "ButtonAnswer=ShowAnswer",
            "ButtonBack=OnClickButtonBack", "ButtonTutorial=OpenPopupTutorial" })
            Wire(Find(canvas, button.Split('=')[0]), hint, button.Split('=')[1]);
        // ButtonMenu appears three times, so a Find on the whole canvas would return only the
        // first. Searching each direct child wires all three; HintMenu, ButtonBack and
        // ButtonTutorial have none and are skipped.
        foreach (Transform page in canvas.transform)
            if (Find(page.gameObject, "ButtonMenu") != null) Wire(Find(page.gameObject, "ButtonMenu"), hint, "ShowHintMenu");
        hint.popup = Tree("Popup", "");
    }

    static void Popup<T>(string name, string children, params string[] buttons) where T : Component, new()
    {
        // The prefab is built anew at each load in this order: the root Popup_name with its
        // children, then the controller T, then every "Child=Method" wiring, with Find resolving
        // Child among the root's descendants.
        EngineHost.RegisterPrefab("Prefabs/Popup/Popup_" + name, () =>
        {
            GameObject popup = Tree("Popup_" + name, children);
            T controller = popup.AddComponent<T>();
            foreach (string button in buttons) Wire(Find(popup, button.Split('=')[0]), controller, button.Split('=')[1]);
            return popup;
        });
    }

    static GameObject Detail(string name, string children)
    {
        // ButtonBatsu is always the last child. For "Picture" the list becomes "Picture,
        // ButtonBatsu", and for an empty value it is just "ButtonBatsu".
        GameObject detail = Tree("Detail" + name, children + (children.Length > 0 ? ", " : "") + "ButtonBatsu");
        // The controller type is "Detail"+name+"Controller", except that the key EscapeDooeQuest
        // takes DetailEscapeDoorQuestController.
        detail.AddComponent(typeof(GameManager).Assembly.GetType("Detail" + (name == "EscapeDooeQuest" ? "EscapeDoorQuest" : name) + "Controller"));
        // In FenceQuest, Button1 and Button2 get a ButtonAction with actionType 1, and their own
        // number as button.
        if (name == "FenceQuest")
            for (int i = 1; i <= 2; i++)
            {
                ButtonAction action = Find(detail, "Button" + i).AddComponent<ButtonAction>();
                action.actionType = 1;
                action.button = i;
            }
        // Moai's Hint keeps a white colour but with alpha 0, so its sprite starts fully
        // transparent.
        if (name == "Moai") Find(detail, "Hint").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 0f);
        return detail;
    }

    /// <summary>The Button's onClick as the scene sets it: a method of the target component.</summary>
    static void Wire(GameObject go, Component target, string method)
    {
        Button button = go.AddComponent<Button>();
        button.target = target;
        button.methodName = method;
    }

    /// <summary>
    /// Pairs a time in seconds from the clip's start with the method name the Animator sends to the
    /// object once that time is reached.
    /// </summary>
    static KeyValuePair<float, string> At(float time, string method) { return new KeyValuePair<float, string>(time, method); }

    /// <summary>An Animator on the component's object: the clip of a trigger, or the default clip when trigger is null.</summary>
    static void Animated(Component receiver, string trigger, params KeyValuePair<float, string>[] events)
    {
        // The Animator goes on the receiver's own object, so each event reaches the receiver's
        // method, e.g. EndAnimation on LogoAnimationController.
        Animator animator = receiver.gameObject.AddComponent<Animator>();
        if (trigger == null) animator.defaultClip = events;
        else animator.clips[trigger] = events;
    }

    /// <summary>
    /// Picks the root by name with First, which throws if no root has that name, then searches
    /// beneath that root.
    /// </summary>
    static GameObject Find(string root, string name) { return Find(EngineHost.Roots.First(go => go.name == root), name); }

    /// <summary>
    /// Depth-first in child order: a child's own name is checked before its subtree, so the
    /// earliest match in that order wins. The root itself is never matched, and null means no
    /// descendant has the name.
    /// </summary>
    static GameObject Find(GameObject root, string name)
    {
        foreach (Transform child in root.transform)
        {
            if (child.name == name) return child.gameObject;
            GameObject found = Find(child.gameObject, name);
            if (found != null) return found;
        }
        return null;
    }

    /// <summary>Builds an object and its children from an object list.</summary>
    static GameObject Tree(string root, string children)
    {
        GameObject go = Make(root, null);
        // Tokens are names (with an optional leading "-" and "..N" tail) and the signs , > ( ),
        // while spaces fall away. "-DoorOpen > (SwitchOFF, -SwitchON)" gives -DoorOpen, >, (,
        // SwitchOFF, comma, -SwitchON, ). An empty list gives no tokens and a lone root.
        List<string> tokens = Regex.Matches(children, @"-?\w+(\.\.\d+)?|[,>()]").Cast<Match>().Select(m => m.Value).ToList();
        int position = 0;
        while (position < tokens.Count) ParseItem(tokens, ref position, go);
        return go;
    }

    static void ParseItem(List<string> tokens, ref int position, GameObject parent)
    {
        if (tokens[position] == ",") { position++; return; }
        // A range token makes all its objects under parent, so "Paul1..4" gives four siblings.
        List<GameObject> made = Expand(tokens[position++]).Select(name => Make(name, parent)).ToList();
        if (position >= tokens.Count || tokens[position] != ">") return;
        position++;
        // Only the last object made gets the children: "Item1 > -Select1" puts Select1 under
        // Item1. A single child may itself continue, as in "-Slide2 > Coin".
        if (tokens[position] != "(") { ParseItem(tokens, ref position, made.Last()); return; }
        position++;
        while (tokens[position] != ")") ParseItem(tokens, ref position, made.Last());
        position++;
    }

    static IEnumerable<string> Expand(string token)
    {
        // The lazy prefix lets the start number take every digit before "..". "-Box2..3" splits
        // into "-Box", 2 and 3 and gives "-Box2" and "-Box3", both still hidden; "Panel1_1..3"
        // gives Panel1_1 to Panel1_3.
        Match range = Regex.Match(token, @"^(-?\w*?)(\d+)\.\.(\d+)$");
        if (!range.Success) return new[] { token };
        int from = int.Parse(range.Groups[2].Value);
        return Enumerable.Range(from, int.Parse(range.Groups[3].Value) - from + 1).Select(i => range.Groups[1].Value + i);
    }

    static GameObject Make(string name, GameObject parent)
    {
        // The "-" is only a marker: the object's name drops it, and a hidden object is tagged Hide
        // and made inactive.
        bool hidden = name.StartsWith("-");
        GameObject go = new GameObject(name.TrimStart('-'));
        if (hidden) { go.tag = "Hide"; go.SetActive(false); }
        if (parent != null) go.transform.SetParent(parent.transform, false);
        // Every object gets a SpriteRenderer, an Image and a TextMeshProUGUI, so GetComponent
        // finds any of them. GameManager's item slots and tap text and Detail's Moai hint rely on
        // this.
        go.AddComponent<SpriteRenderer>();
        go.AddComponent<Image>();
        go.AddComponent<TextMeshProUGUI>();
        return go;
    }
}
