using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.Playables;
using UnityEngine.UI;

/// <summary>
/// The start: does the engine's part for the game's scripts. It builds the two scenes of the build from
/// code, opens the title and turns typed commands into clicks, slider moves, key presses, joystick drags
/// and frames.
/// </summary>
public static class Host
{
    static void Main(string[] args)
    {
        if (args.Length > 0) Application.persistentDataPath = Path.GetFullPath(args[0]);
        Print(Open());
        string line;
        while (!Engine.Quitting && (line = Console.ReadLine()) != null) Print(Do(line));
    }

    static void Print(string text)
    {
        if (text.Length > 0) Console.WriteLine(text);
    }

    /// <summary>Registers the scenes of the build and opens the title.</summary>
    public static string Open()
    {
        Engine.Reset();
        Engine.AddScene(0, "Title", TitleScene.Build);
        Engine.AddScene(1, EpisodeScene.Name, EpisodeScene.Build);
        Engine.Open(0);
        return Noticed();
    }

    /// <summary>Runs one command and tells what the player would notice at once.</summary>
    public static string Do(string line)
    {
        var words = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
        string name = words.Length > 1 ? words[1] : "";
        switch (words.FirstOrDefault())
        {
            case "click":
                var button = Active<Button>().FirstOrDefault(b => b.name == name);
                if (button == null) return "no active button " + name;
                button.onClick.Invoke();
                break;
            case "slide":
                var slider = Active<Slider>().FirstOrDefault(s => s.name == name);
                if (slider == null || words.Length < 3) return "no active slider " + name;
                slider.value = Number(words[2]);
                break;
            case "key":
                if (!Enum.TryParse(name, out KeyCode key)) return "no key " + name;
                Engine.PressKey(key);
                Engine.Run(Engine.FrameTime);
                break;
            case "joy":
                var stick = Active<Joystick>().FirstOrDefault();
                if (stick == null || words.Length < 3) return "no joystick on the screen";
                var pointer = new PointerEventData(EventSystem.current);
                pointer.position = stick.background.anchoredPosition + new Vector2(Number(words[1]), Number(words[2])) * stick.background.sizeDelta / 2;
                if (pointer.position == stick.background.anchoredPosition) stick.OnPointerUp(pointer);
                else stick.OnPointerDown(pointer);
                break;
            case "wait":
                Engine.Run(Number(name));
                break;
            case "look":
                return words.Length > 1 ? Look(GameObject.Find(name), name) : Look();
            default:
                return "commands: click NAME, slide NAME VALUE, key NAME, joy X Y, wait SECONDS, look, look NAME";
        }
        return Noticed();
    }

    static float Number(string text) => float.Parse(text, CultureInfo.InvariantCulture);

    static System.Collections.Generic.IEnumerable<T> Active<T>() where T : Behaviour
        => Engine.Objects.Where(o => o.activeInHierarchy).Select(o => o.GetComponent<T>()).Where(c => c != null).ToList();

    /// <summary>Sounds and music started, scenes opened, cutscenes played, errors and quitting, since the last command.</summary>
    static string Noticed()
    {
        var text = string.Join("\n", Engine.Heard.Concat(Engine.Errors.Select(e => "error: " + e.Message)));
        Engine.Heard.Clear();
        Engine.Errors.Clear();
        return text;
    }

    /// <summary>The screen: each active Text, each active Image's sprite and the selected button.</summary>
    static string Look()
    {
        var screen = new StringBuilder();
        foreach (var text in Active<Text>()) screen.AppendLine(text.name + ": " + text.text);
        foreach (var image in Active<Image>()) screen.AppendLine(image.name + ": [" + image.sprite?.name + "]");
        screen.Append("selected: " + EventSystem.current?.currentSelectedGameObject?.name);
        return screen.ToString();
    }

    /// <summary>One object: whether it is active, where it stands, and what the stand-in keeps of its parts.</summary>
    static string Look(GameObject go, string name)
    {
        go = go ?? Engine.Objects.FirstOrDefault(o => o.name == name);
        if (go == null) return "no object " + name;
        var info = new StringBuilder(go.name + (go.activeInHierarchy ? " active" : " inactive") + " at " + go.transform.position);
        if (go.GetComponent<Animator>() is Animator a)
            info.Append("\nanimator: " + string.Join(" ", a.Floats.Select(f => f.Key + "=" + f.Value.ToString("0.##", CultureInfo.InvariantCulture))
                .Concat(a.Bools.Select(b => b.Key + "=" + b.Value)).Concat(a.Triggers.Select(t => t.Key + " x" + t.Value))) + (a.State == null ? "" : " state=" + a.State));
        if (go.GetComponent<AudioSource>() is AudioSource s)
            info.Append("\naudio: " + s.clip?.name + " volume " + s.volume.ToString("0.##", CultureInfo.InvariantCulture) + (s.isPlaying ? " playing" : ""));
        if (go.GetComponent<Button>() is Button b)
            info.Append("\nbutton: " + b.colors.normalColor);
        if (go.GetComponent<PlayableDirector>() is PlayableDirector d)
            info.Append("\ndirector: " + d.state + " at speed " + d.playableGraph.GetRootPlayable(0).GetSpeed());
        return info.ToString();
    }
}
