using System;
using System.Globalization;
using System.IO;
using System.Linq;
using TMPro;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts the game as a new process on a Japanese device, with an empty saved-data file,
/// and catches what the game prints.
/// </summary>
public abstract class GameTest : IDisposable
{
    readonly string prefsFile = Path.GetTempFileName();
    readonly TextWriter console = Console.Out;
    protected readonly StringWriter output = new StringWriter();

    protected GameTest() : this("ja-JP") { }

    protected GameTest(string culture)
    {
        CultureInfo.CurrentUICulture = new CultureInfo(culture);
        Console.SetOut(output);
        Host.Start(prefsFile);
        Wait(0.5f);
    }

    public void Dispose()
    {
        Console.SetOut(console);
        File.Delete(prefsFile);
    }

    /// <summary>Taps each object in turn, as a person would; each must be on screen.</summary>
    protected static void Tap(params string[] names)
    {
        foreach (string name in names) Assert.True(EngineHost.Tap(name), name + " is not on screen");
    }

    protected static void Wait(float seconds) { EngineHost.RunSeconds(seconds); }

    /// <summary>Runs example commands, one a line.</summary>
    protected static void Play(string commands)
    {
        foreach (string line in commands.Split('\n').Where(l => l.Trim().Length > 0))
            Assert.True(Host.Run(line), line);
    }

    protected static bool OnScreen(string name) { return EngineHost.FindTopmost(name) != null; }

    /// <summary>The text shown by the object of that name.</summary>
    protected static string TextOf(string name) { return EngineHost.FindTopmost(name).GetComponent<TextMeshProUGUI>().text; }

    protected static string SpriteOf(string name)
    {
        GameObject go = EngineHost.FindTopmost(name);
        Sprite sprite = go.GetComponent<SpriteRenderer>().sprite ?? go.GetComponent<UnityEngine.UI.Image>().sprite;
        return sprite == null ? null : sprite.name;
    }

    protected static bool Flag(string key) { return UserData.GetFlag(key); }

    /// <summary>Saved progress, as an earlier play left it.</summary>
    protected static void Saved(params string[] flags)
    {
        foreach (string flag in flags) UserData.SetFlag(flag);
    }

    /// <summary>Title, then the continue button: the game scene with the saved progress, tutorial done.</summary>
    protected static void ContinueGame(params string[] flags)
    {
        Saved(flags);
        Saved("GameStart", "TutorialFinish");
        Tap("ButtonContinue");
        Wait(0.5f);
    }

    /// <summary>The bag slot that holds the item, tapped to select it.</summary>
    protected static void Select(int item)
    {
        int slot = Enumerable.Range(1, 8).First(i => UserData.GetItemNumber(i) == item);
        Tap("Item" + slot);
    }

    protected static int[] Bag { get { return Enumerable.Range(1, 8).Select(UserData.GetItemNumber).Where(n => n != 0).ToArray(); } }

    protected static void GiveItems(params int[] items)
    {
        for (int i = 0; i < items.Length; i++) UserData.SetItemNumber(i + 1, items[i]);
    }
}
