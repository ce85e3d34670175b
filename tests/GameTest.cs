using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.Playables;
using UnityEngine.UI;

/// <summary>Starts the game as the start does, in a folder of its own, and drives it with the start's commands.</summary>
public abstract class GameTest : IDisposable
{
    protected readonly string Folder = Directory.CreateTempSubdirectory().FullName;

    protected GameTest()
    {
        Application.persistentDataPath = Folder;
        Host.Open();
    }

    public void Dispose() => Directory.Delete(Folder, true);

    protected string SaveFile(int slot) => Path.Combine(Folder, "ElraZo/FirstEpisode/Save/save" + slot + ".satoko");

    /// <summary>Runs the start's commands; a script that throws fails the test.</summary>
    protected static string Do(params string[] commands)
    {
        string said = string.Join("\n", commands.Select(Host.Do).Where(s => s.Length > 0));
        Xunit.Assert.DoesNotContain("error:", said);
        return said;
    }

    protected static GameObject Find(string name) => Engine.Objects.First(o => o.name == name);

    protected static T Get<T>(string name) => Find(name).GetComponent<T>();

    protected static bool Active(string name) => Find(name).activeInHierarchy;

    protected static string Text(string name) => Get<Text>(name).text;

    protected static float Speed(string director) => (float)Get<PlayableDirector>(director).playableGraph.GetRootPlayable(0).GetSpeed();

    protected static Vector3 Position(string name) => Find(name).transform.position;

    protected static void Episode() => Do("click Start", "click Episode1", "click NewGame", "wait 0.04");

    /// <summary>Puts the player somewhere, turns them with the joystick for a frame and presses Use.</summary>
    protected static string UseFacing(float x, float y, int dx = 0, int dy = 1)
    {
        Place(x, y);
        return Do($"joy {dx} {dy}", "wait 0.03", "joy 0 0", "click Use");
    }

    protected static void Place(float x, float y) => Find("Brother").transform.position = new Vector3(x, y, 0);

    protected static Inventory Bag => Get<Inventory>("Inventory");
}
