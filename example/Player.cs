// Plays the game from text commands, one a line, doing the engine's part: it runs the frames,
// turns each command into the click, tap, drag or key press a player would make, and prints what
// is on screen.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Player
{
    /// <summary>
    /// The length of one frame, in seconds.
    /// </summary>
    public const float Step = 0.02f;

    readonly TextWriter output;
    int soundsShown;

    public Player(TextWriter output)
    {
        this.output = output;
    }

    /// <summary>
    /// Starts at the named scene, as Unity's editor plays any scene, and runs its first frame.
    /// </summary>
    public void Load(string scene)
    {
        Scenes.Install();
        SceneManager.LoadScene(scene);
        Engine.Frame(0);
        Engine.Frame(Step);
    }

    public void Do(string line)
    {
        var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0)
        {
            return;
        }
        if (words[0] == "show" && words.Length == 1)
        {
            output.Write(Screen());
        }
        else if (words[0] == "click" && words.Length == 2)
        {
            Click(words[1]);
            Engine.Frame(Step);
        }
        else if (words[0] == "tap" && (words.Length == 3 || words.Length == 2 && words[1] == "soundBtn"))
        {
            Tap(words[1], words.Length == 3 ? words[2] : null);
            Engine.Frame(Step);
        }
        else if (words[0] == "drag" && words.Length == 2 && float.TryParse(words[1], out float dy))
        {
            Input.activeTouches.Add(new Touch { phase = TouchPhase.Moved, deltaPosition = new Vector2(0, dy) });
            Engine.Frame(Step);
            Input.activeTouches.Clear();
        }
        else if (words[0] == "key" && words.Length == 2 && Enum.TryParse(words[1], out KeyCode key))
        {
            Input.heldKeys.Add(key);
            Engine.Frame(Step);
            Input.heldKeys.Remove(key);
        }
        else if (words[0] == "wait" && words.Length == 2 && float.TryParse(words[1], out float seconds))
        {
            for (int i = 0; i < Math.Round(seconds / Step) && !Application.quitRequested; i++)
            {
                Engine.Frame(Step);
            }
        }
        else
        {
            output.WriteLine("not understood: " + line.Trim() + " (commands: click Method, tap category n, tap soundBtn, drag dy, key Escape, wait s, show)");
        }
    }

    /// <summary>
    /// A button: calls that public method of the scene's script that has it. Like a tap, it runs
    /// the frame it happens in.
    /// </summary>
    void Click(string method)
    {
        foreach (var script in Engine.Behaviours.ToList())
        {
            var handler = script.GetType().GetMethod(method, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly, Type.EmptyTypes);
            if (handler != null)
            {
                ((Action)Delegate.CreateDelegate(typeof(Action), script, handler))();
                return;
            }
        }
        output.WriteLine("no button here calls " + method);
    }

    /// <summary>
    /// A tap flips a toggle, as a click does, if it is on screen: a wardrobe item, or with no
    /// item the Menu's soundBtn.
    /// </summary>
    void Tap(string category, string item)
    {
        var panel = Engine.Behaviours.Select(s => s.GetType().GetField(category + "Panel")?.GetValue(s) as GameObject)
            .FirstOrDefault(p => p && p.transform.childCount > 0);
        var target = item == null ? Engine.Behaviours.OfType<Control>().FirstOrDefault(c => c.soundBtn)?.soundBtn.transform
            : panel ? panel.transform.GetChild(0).Cast<Transform>().FirstOrDefault(t => t.gameObject.name == item) : null;
        var toggle = target ? target.GetComponent<Toggle>() : null;
        string name = item == null ? category : category + " " + item;
        if (!toggle)
        {
            output.WriteLine("no item " + name + " here");
        }
        else if (!target.gameObject.activeInHierarchy)
        {
            output.WriteLine("item " + name + " is not on screen");
        }
        else
        {
            toggle.isOn = !toggle.isOn;
        }
    }

    /// <summary>
    /// What is on screen: the scenes, each active object with its sprite or text, and what the
    /// player would hear or see beyond the game.
    /// </summary>
    public string Screen()
    {
        var screen = new StringBuilder();
        var scenes = Enumerable.Range(0, SceneManager.sceneCount).Select(i => SceneManager.GetSceneAt(i).name);
        screen.AppendLine("scene: " + string.Join(" + ", scenes));
        foreach (var root in Engine.Objects.Where(o => o.transform.parent == null))
        {
            Describe(root, 1, screen);
        }
        foreach (var camera in Engine.Behaviours.OfType<cameraMV>())
        {
            screen.AppendLine("camera y: " + camera.transform.position.y.ToString("0.00"));
        }
        var sounds = AudioSource.played.Skip(soundsShown).ToList();
        soundsShown = AudioSource.played.Count;
        screen.AppendLine("volume: " + AudioListener.volume + ", sounds: " + (sounds.Count > 0 ? string.Join(" ", sounds) : "none"));
        screen.AppendLine("banner: " + (ads.ad.bannerShown ? "shown" : "hidden") + ", interstitials: " + ads.ad.interstitialsShown);
        foreach (var url in Application.openedURLs)
        {
            screen.AppendLine("opened URL: " + url);
        }
        if (Application.quitRequested)
        {
            screen.AppendLine("quit");
        }
        return screen.ToString();
    }

    static void Describe(GameObject obj, int depth, StringBuilder screen)
    {
        if (!obj.activeSelf)
        {
            return;
        }
        string indent = new string(' ', depth * 2);
        var text = obj.GetComponent<TextMeshProUGUI>();
        var sprite = obj.GetComponent<SpriteRenderer>();
        if (obj.GetComponent<ToggleGroup>())
        {
            var items = obj.transform.Cast<Transform>().Where(t => t.gameObject.activeSelf)
                .Select(t => t.gameObject.name + (t.GetComponent<Toggle>().isOn ? "*" : ""));
            screen.AppendLine(indent + "items (* on): " + string.Join(" ", items));
            return;
        }
        if (text)
        {
            if (text.text.Length > 0)
            {
                screen.AppendLine(indent + obj.name + ": \"" + text.text + "\"");
            }
            return;
        }
        var toggle = obj.GetComponent<Toggle>();
        string state = toggle ? (toggle.isOn ? " (on)" : " (off)") : "";
        screen.AppendLine(indent + obj.name + state + (sprite && sprite.sprite ? " [" + sprite.sprite.name + "]" : ""));
        foreach (Transform child in obj.transform)
        {
            Describe(child.gameObject, depth + 1, screen);
        }
    }
}
