// Each test plays the game as a run does: the example's own scene building, frames from the
// engine stand-in, and the player's clicks and taps, from its own PlayerPrefs file and clean
// statics. The stand-in's state is global, so the tests run one at a time.
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class PlayTest : IDisposable
{
    readonly string prefs = Path.Combine(Path.GetTempPath(), "prefs-" + Guid.NewGuid() + ".txt");
    readonly StringWriter output = new StringWriter();
    protected readonly Player player;

    protected PlayTest()
    {
        Engine.Reset();
        PlayerPrefs.path = prefs;
        ads.ad = new ads();
        Control.instance = null;
        Control.noads = 0;
        Control.coin = 100000;
        Control.gem = 10;
        foreach (var field in typeof(Control).GetFields().Where(f => f.IsStatic && f.FieldType == typeof(int[])))
        {
            field.SetValue(null, null);
        }
        typeof(Control).GetField("mute", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).SetValue(null, false);
        player = new Player(output);
    }

    /// <summary>
    /// Runs the commands and gives the screen's lines, trimmed.
    /// </summary>
    protected string[] Play(params string[] commands)
    {
        foreach (var command in commands)
        {
            player.Do(command);
        }
        return player.Screen().Split('\n').Select(l => l.Trim()).ToArray();
    }

    protected string[] Start(string scene, params string[] commands)
    {
        player.Load(scene);
        return Play(commands);
    }

    /// <summary>
    /// The best outfit among the items that every player has.
    /// </summary>
    protected static readonly string[] BestFreeOutfit =
    {
        "hair 1", "shirt 2", "pan 2", "coat 2", "shoe 1", "ear 1", "neck 1", "bag 2", "hat 1"
    };

    /// <summary>
    /// Starts the level and plays its intro into the dressing room.
    /// </summary>
    protected string[] DressingRoom(string level, params string[] commands)
    {
        Start(level, "wait 2.2", "click LetsDressUp", "wait 3.1");
        return Play(commands);
    }

    /// <summary>
    /// The screen's line that starts with the prefix, or null.
    /// </summary>
    protected static string Line(string[] screen, string prefix)
    {
        return screen.FirstOrDefault(l => l.StartsWith(prefix));
    }

    /// <summary>
    /// Opens the wardrobe panel of a category, such as "hair", through its button.
    /// </summary>
    protected string[] OpenPanel(string category)
    {
        return Play("click " + char.ToUpper(category[0]) + category.Substring(1) + "PanelOn");
    }

    /// <summary>
    /// Puts items on in the wardrobe, each "category n" through its panel, as a player does.
    /// </summary>
    protected string[] Wear(params string[] items)
    {
        foreach (var item in items)
        {
            OpenPanel(item.Split(' ')[0]);
            Play("tap " + item, "click BackMainPanel");
        }
        return Play();
    }

    /// <summary>
    /// What the game printed beside the screen, such as a refused tap.
    /// </summary>
    protected string Output
    {
        get { return output.ToString(); }
    }

    /// <summary>
    /// Reads the saved values again from the file, as a restart would.
    /// </summary>
    protected static void Restart()
    {
        PlayerPrefs.path = PlayerPrefs.path;
    }

    protected static void SaveInt(string key, int value)
    {
        PlayerPrefs.SetInt(key, value);
        PlayerPrefs.Save();
    }

    protected static void SaveList(string key, params int[] values)
    {
        PlayerPrefsX.SetIntArray(key, values);
        PlayerPrefs.Save();
    }

    public void Dispose()
    {
        File.Delete(prefs);
    }
}
