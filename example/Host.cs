// The host's commands: starts the game as a new process would, and carries out what a person does
// (tap, wait, pause, resume, offline, online) and sees (show).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public static class Host
{
    /// <summary>A new process: the engine, the stand-ins and the game's statics at their start values, TitleScene loaded.</summary>
    public static void Start(string prefsFile = "PlayerPrefs.txt")
    {
        EngineHost.Reset();
        IronSource.Reset();
        IMobileSdkAdsUnityPlugin.Reset();
        Initializer.isInitialized = false;
        AdController.watchMovie = false;
        UserData.selectedItem = 0;
        UserData.nowRoomNumber = 0;
        UserData.isDetail = UserData.isDetail2 = UserData.showPopup = UserData.isAnimation = false;
        PlayerPrefs.FilePath = prefsFile;
        Scenes.Register();
        EngineHost.Start("TitleScene");
    }

    /// <summary>Carries out one command line; false when it is not understood.</summary>
    public static bool Run(string line)
    {
        string[] words = line.Trim().Split(new[] { ' ' }, 2, StringSplitOptions.RemoveEmptyEntries);
        string argument = words.Length > 1 ? words[1].Trim() : "";
        switch (words.Length == 0 ? "" : words[0])
        {
            case "tap":
                if (!EngineHost.Tap(argument)) Console.WriteLine("nothing named " + argument + " is on screen");
                return true;
            case "wait":
                EngineHost.RunSeconds(float.Parse(argument, CultureInfo.InvariantCulture));
                return true;
            case "pause": EngineHost.Pause(true); return true;
            case "resume": EngineHost.Pause(false); return true;
            case "offline": EngineHost.Online = false; return true;
            case "online": EngineHost.Online = true; return true;
            case "show": Console.Write(Show()); return true;
            default: return false;
        }
    }

    /// <summary>The scene, its active objects with their sprite or text (layouts named), the bag, the banners, the saved preferences.</summary>
    public static string Show()
    {
        StringBuilder text = new StringBuilder("scene: " + EngineHost.SceneName + "\n");
        foreach (GameObject root in EngineHost.Roots) Describe(root, 1, text);
        IEnumerable<int> bag = Enumerable.Range(1, 8).Select(UserData.GetItemNumber).Where(n => n != 0);
        text.Append("bag: " + string.Join(", ", bag) + (UserData.selectedItem != 0 ? "  (selected " + UserData.selectedItem + ")" : "") + "\n");
        if (AdController.bannerView != null)
            text.Append("banners: " + string.Join(", ", new[] { AdController.topBannerView, AdController.bannerView, AdController.rectangleBannerView })
                + ", company banner: " + (IMobileSdkAdsUnityPlugin.AnyInlineVisible ? "shown" : "hidden") + "\n");
        text.Append("saved: " + string.Join(", ", PlayerPrefs.All.Select(p => p.Key + "=" + p.Value)) + "\n");
        return text.ToString();
    }

    static void Describe(GameObject go, int depth, StringBuilder text)
    {
        if (!go.activeInHierarchy) return;
        text.Append(new string(' ', depth * 2) + go.name);
        LayoutController layout = go.GetComponent<LayoutController>();
        if (layout != null) text.Append(" [" + layout.GetType().Name + "]");
        TextMeshProUGUI label = go.GetComponent<TextMeshProUGUI>();
        Image image = go.GetComponent<Image>();
        SpriteRenderer sprite = go.GetComponent<SpriteRenderer>();
        if (label != null && label.text != "") text.Append(" \"" + label.text.Replace("\n", " ") + "\"");
        else if (image != null && image.sprite != null) text.Append(" <" + image.sprite.name + ">");
        else if (sprite != null && sprite.sprite != null) text.Append(" <" + sprite.sprite.name + ">");
        text.Append("\n");
        foreach (Transform child in go.transform) Describe(child.gameObject, depth + 1, text);
    }
}
