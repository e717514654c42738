// Builds each scene in code when the engine stand-in loads it, as Unity would load it from its
// scene file: the objects, the scripts on them, their public fields and their start states. Art
// and sounds are blank placeholders named after the field and index that hold them.
using System;
using System.Linq;
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Scenes
{
    /// <summary>
    /// The board that shows each text field, by field name.
    /// </summary>
    static readonly (string text, string board)[] TextBoards =
    {
        ("coinText", "coinBd"), ("gemText", "coinBd"), ("levelText", "levelTag"), ("vsgirlText", "levelTag"),
        ("NotEText", "coinShop"), ("gnameText", "vsBar"), ("vgnameText", "vsBar"), ("lvbText", "lvBar"),
        ("lvgnameText", "lvBar"), ("vgncText", "chatBd"), ("chatText", "chatBd"),
        ("comfortableText", "comforBd"), ("realityText", "realityBd"), ("styleText", "styleBd"), ("totalText", "totalBd"),
        ("vcomfortableText", "vcomforBd"), ("vrealityText", "vrealityBd"), ("vstyleText", "vstyleBd"),
        ("vtotalText", "vtotalBd"), ("rewardText", "compBd")
    };

    /// <summary>
    /// Wardrobe categories: one item per row of the category's Check*Points table, the item that
    /// is on to begin with, and whether the category may have every item off.
    /// </summary>
    static readonly (string name, string sprites, int items, int first, bool optional)[] Wardrobe =
    {
        ("hair", "Hairs", 47, 0, false), ("shirt", "Shirts", 56, 1, false), ("pan", "Pans", 61, 1, false),
        ("dress", "Dresses", 19, 0, false), ("coat", "Coats", 36, 0, true), ("shoe", "Shoes", 47, 0, false),
        ("ear", "Ears", 51, 0, true), ("hat", "Hats", 32, 0, true), ("neck", "Necks", 45, 0, true),
        ("bag", "Bags", 37, 0, true), ("glass", "Glasses", 20, 0, true), ("sock", "Socks", 19, 0, true)
    };

    static readonly string[] LevelShown = { "street", "mGirl", "VGirl", "lvBar", "Bedrum" };
    static readonly string[] LevelHidden = { "Sidebar", "showBtn", "exitBtn", "chatBd", "winBtn", "loseBtn", "ExitBd" };
    static readonly string[] ScoreBoards =
    {
        "comforBd", "realityBd", "styleBd", "totalBd", "vcomforBd", "vrealityBd", "vstyleBd", "vtotalBd", "compBd", "failBd"
    };

    static bool installed;

    /// <summary>
    /// Builds each scene from now on as it loads.
    /// </summary>
    public static void Install()
    {
        if (!installed)
        {
            SceneManager.sceneLoaded += (scene, mode) => Build(scene.name);
            installed = true;
        }
    }

    public static bool Exists(string name)
    {
        return name == "Menu" || name == "Intro" || name == "Map" || name == "Shop" || name == "FGModeWin"
            || Numbered(name, "FGMode", 40) || Numbered(name, "DTMode", 5);
    }

    static bool Numbered(string name, string prefix, int last)
    {
        return name.StartsWith(prefix) && int.TryParse(name.Substring(prefix.Length), out int n)
            && n >= 1 && n <= last && name == prefix + n;
    }

    /// <summary>
    /// Shop and FGModeWin stay empty: their content is not part of this code.
    /// </summary>
    static void Build(string scene)
    {
        if (scene == "Menu")
        {
            var control = AddControl(new string[0], new[] { "startBtn", "setBd", "remvAdBd", "ExitBd" });
            control.soundBtn = Make("soundBtn", null, true).AddComponent<Toggle>();
            control.soundBtn.onValueChanged.AddListener(on => control.MuteSound());
        }
        else if (scene == "Intro")
        {
            AddControl(new string[0], new[] { "chatBd", "chatBtn", "goBtn" });
        }
        else if (scene == "Map")
        {
            var control = AddControl(new[] { "coinBd", "mainBar", "fcoinBtn", "boyBtn", "exitBtn" }, new[] { "coinShop", "ExitBd" });
            var camera = Make("Main Camera", null, true).AddComponent<cameraMV>();
            camera.transform.position = new Vector3(0, 0, -10);
            camera.minCamPos = new Vector3(0, 0, -10);
            camera.maxCamPos = new Vector3(0, 30, -10);
            camera.LevelEF = Make("LevelEF", null, true);
            camera.LevelEF.transform.position = new Vector3(0, 12, 0);
            camera.coinShop = control.coinShop;
            camera.ExitSTBd = control.ExitBd;
            camera.fcoinBd = Make("fcoinBd", null, false);
        }
        else if (Numbered(scene, "FGMode", 40))
        {
            var control = AddControl(LevelShown.Concat(new[] { "mainBar", "levelTag" }).ToArray(),
                LevelHidden.Concat(new[] { "dressupBtn", "coinBd", "shopBtn", "vsBar", "coinShop" }).ToArray());
            control.levelTag.transform.SetParent(control.coinBd.transform);
            var girl = Dress<FGirl>(control);
            foreach (var board in ScoreBoards)
            {
                Set(girl, board, Make(board, null, false));
            }
            AddTexts(girl);
        }
        else if (Numbered(scene, "DTMode", 5))
        {
            Dress<DGirl>(AddControl(LevelShown, LevelHidden.Concat(new[] { "dtdressBtn" }).ToArray()));
        }
    }

    /// <summary>
    /// Control on its own object, with its sound, its clips and an object for each named field.
    /// </summary>
    static Control AddControl(string[] shown, string[] hidden)
    {
        var control = Make("Control", null, true).AddComponent<Control>();
        control.gameObject.AddComponent<AudioSource>();
        foreach (var field in typeof(Control).GetFields().Where(f => f.FieldType == typeof(AudioClip)))
        {
            field.SetValue(control, new AudioClip { name = field.Name });
        }
        foreach (var name in shown.Concat(hidden))
        {
            Set(control, name, Make(name, null, shown.Contains(name)));
        }
        AddTexts(control);
        return control;
    }

    /// <summary>
    /// A text object inside the board of each text field whose board the scene has.
    /// </summary>
    static void AddTexts(MonoBehaviour script)
    {
        foreach (var (text, board) in TextBoards)
        {
            var field = script.GetType().GetField(text);
            var holder = script.GetType().GetField(board)?.GetValue(script) as GameObject;
            if (field != null && holder)
            {
                field.SetValue(script, Make(text, holder, true).AddComponent<TextMeshProUGUI>());
            }
        }
    }

    /// <summary>
    /// The wardrobe script on mGirl, with its panels in the Sidebar and the body parts on mGirl.
    /// </summary>
    static T Dress<T>(Control control) where T : MonoBehaviour, new()
    {
        var girl = control.mGirl.AddComponent<T>();
        Set(girl, "mainPanel", Make("mainPanel", control.Sidebar, true));
        Set(girl, "mBackBtn", Make("mBackBtn", control.Sidebar, false));
        foreach (var (name, sprites, items, first, optional) in Wardrobe)
        {
            string part = char.ToUpper(name[0]) + name.Substring(1);
            var handler = (Action)Delegate.CreateDelegate(typeof(Action), girl, part + "On");
            var panel = Make(name + "Panel", control.Sidebar, false);
            var list = Make("Items", panel, true);
            var group = list.AddComponent<ToggleGroup>();
            group.allowSwitchOff = optional;
            for (int i = 0; i < items; i++)
            {
                var toggle = Make(i.ToString(), list, true).AddComponent<Toggle>();
                toggle.isOn = i == first;
                toggle.group = group;
                toggle.onValueChanged.AddListener(on => handler());
            }
            Set(girl, name + "Panel", panel);
            var art = Placeholders(sprites, items);
            Set(girl, sprites, art);
            var body = Make(part, control.mGirl, name != "dress");
            body.AddComponent<SpriteRenderer>().sprite = art[first];
            if (girl.GetType().GetField(part) != null)
            {
                Set(girl, part, body);
            }
        }
        Set(girl, "Girls", Placeholders("Girls", 41));
        control.VGirl.AddComponent<SpriteRenderer>();
        control.VGirl.transform.position = new Vector3(-12f, -0.77f, 66f);
        Set(girl, "vsGirl", control.VGirl);
        return girl;
    }

    static Sprite[] Placeholders(string array, int count)
    {
        return Enumerable.Range(0, count).Select(i => new Sprite { name = array + " " + i }).ToArray();
    }

    static GameObject Make(string name, GameObject parent, bool active)
    {
        var obj = new GameObject(name);
        if (parent)
        {
            obj.transform.SetParent(parent.transform);
        }
        obj.SetActive(active);
        return obj;
    }

    static void Set(object script, string field, object value)
    {
        script.GetType().GetField(field).SetValue(script, value);
    }
}
