/*
 * Covers the pause menu, the save notebook, loading in the episode and from the title, and the
 * play timer. Each test starts a new game. Saves go under the test's own folder, and each slot's
 * label goes to PlayerPrefs under a key such as E1S3, as the room and then hours: minutes: seconds
 * played.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class PauseSaveTests : GameTest
{
    public PauseSaveTests() => Episode();

    /// <summary>Saves in slot 1 at the notebook after some play time, then closes the save menu.</summary>
    static void SaveAtTheNotebook()
    {
        // Two seconds of play make the saved time 00: 00: 02; the notebook stands at 18, 0.
        Do("wait 2");
        UseFacing(18, 0);
        Do("click Save1", "click SaveClose");
    }

    [Fact]
    public void LoadingFromTheTitleOpensTheEpisodeRestored()
    {
        SaveAtTheNotebook();
        // Host.Open returns to the title over the same folder, so slot 1's file remains; the empty
        // Slot2 keeps the menu open.
        Host.Open();
        Do("click Start", "click Episode1", "click LoadGame", "click Slot2");
        Assert.True(Active("LoadMenu"));
        var loader = Engine.Objects.Last(o => o.name == "Loader");
        Do("click Slot1");
        Assert.True(Active("LoadingBarScreen") && !Active("LoadMenu"));
        // The episode opens one step after the click and the saved room's music plays a step
        // later, with the Brother at x 18; the newest Loader is gone 0.6 s on.
        Assert.Equal("scene opened: FirstEpisode", Do("wait 0.03"));
        Assert.Equal("music: HallMusic on Music", Do("wait 0.03"));
        Assert.Equal(18f, Position("Brother").x, 1);
        Do("wait 0.6");
        Assert.DoesNotContain(loader, Engine.Objects);
    }

    [Fact]
    public void TheBackpackListsTheBagAndDescribesASlot()
    {
        UseFacing(2, 0);
        Do("click ItemSkip", "click ItemSkip", "click Pause", "click Backpack");
        Assert.Equal(new[] { "Key", "Empty", "Empty", "Empty", "Empty", "Empty" }, Enumerable.Range(1, 6).Select(i => Text("BagSlot" + i)));
        Assert.Equal("Select the compartment to view the contents.", Text("BagDescription"));
        Do("click BagSlot1");
        Assert.Equal(("Key", "A rusty key with a paper tag."), (Get<UnityEngine.UI.Image>("BagIcon").sprite.name, Text("BagDescription")));
        Do("click BagSlot2");
        Assert.Equal(("Empty", "The bag compartment is empty."), (Get<UnityEngine.UI.Image>("BagIcon").sprite.name, Text("BagDescription")));
        Do("click BackpackBack", "click Resume");
        UseFacing(10, 0);
        // Yes at the door uses the key up, which empties the first slot.
        Do("click Yes");
        Assert.Equal(-1, Bag.Bag[0]);
        Do("wait 0.3");
        Assert.False(Active("UseKey"));
    }

    [Fact]
    public void ThePauseMenuStopsTimeAndSwitchesItsPages()
    {
        Assert.Equal("sound: PauseOpen", Do("click Pause"));
        // Pausing sets timeScale to 0, and a fresh game shows JunGroup1 only.
        Assert.Equal(0f, Time.timeScale);
        Assert.True(Active("JunGroup1") && !Active("JunGroup2") && !Active("ChioGroup1"));
        foreach (var (open, page, back) in new[] { ("PauseOptions", "PauseOptionsPage", "PauseOptionsBack"), ("PauseLoad", "PauseLoadPage", "PauseLoadBack"), ("Backpack", "BackpackPage", "BackpackBack"), ("PauseBadges", "BadgesPage", "BadgesBack") })
        {
            Do("click " + open);
            Assert.True(Active(page) && !Active("PauseMain") && !Active("Groups"));
            Do("click " + back);
            Assert.True(Active("PauseMain") && Active("Groups") && !Active(page));
        }
        // Badge10 is Mushiroda's and not yet collected, so it opens no description.
        Do("click PauseBadges", "click MushirodaSchool", "click Badge10");
        Assert.True(Active("MushirodaPage") && !Active("Description"));
        Do("click MushirodaBack");
        Assert.True(Active("BadgesPage") && !Active("MushirodaPage"));
        Do("click BadgesBack", "click Resume");
        Assert.Equal(1f, Time.timeScale);
        Assert.False(Active("PauseMenu"));
        UseFacing(4, 0);
        // Pause does nothing while an information page is open.
        Assert.Equal("", Do("click Pause"));
        Do("click InfoSkip", "click InfoSkip");
        // With Door swapped for OpenDoor by hand, the next pause shows JunGroup2.
        Find("Door").SetActive(false);
        Find("OpenDoor").SetActive(true);
        Do("wait 0.03", "click Pause");
        Assert.True(Active("JunGroup2") && !Active("JunGroup1"));
        // ReturnMenu restores timeScale 1 before the title opens a step later.
        Do("click ReturnMenu");
        Assert.Equal(1f, Time.timeScale);
        Assert.Equal("scene opened: Title", Do("wait 0.03"));
        Episode();
        Assert.Equal("sound: PauseOpen\nquit", Do("click Pause", "click Leave"));
    }

    [Fact]
    public void SavingWritesTheSlotAndItsLabel()
    {
        Do("wait 2");
        Assert.Equal("sound: SaveOpen", UseFacing(18, 0));
        Assert.Equal((0f, "Hall"), (Time.timeScale, PlayerPrefs.GetString("Location")));
        Do("click Save3");
        Assert.True(File.Exists(SaveFile(3)));
        Assert.Equal("Hall 00: 00: 02", PlayerPrefs.GetString("E1S3"));
        string saved = File.ReadAllText(SaveFile(3));
        // A Use 0.5 s after closing does nothing; one 1.8 s after closing opens the notebook
        // again.
        Assert.Equal("sound: SaveClose", Do("click SaveClose"));
        Assert.Equal(1f, Time.timeScale);
        Assert.Equal("", Do("wait 0.5", "click Use"));
        Assert.Equal("sound: SaveOpen", Do("wait 1.3", "click Use"));
        // With no music clip, saving throws, and the slot file and its label keep what the first
        // save wrote.
        Get<AudioSource>("Music").clip = null;
        Assert.Throws<System.NullReferenceException>(() => Host.Do("click Save3"));
        Assert.Equal(saved, File.ReadAllText(SaveFile(3)));
        Do("wait 0.03");
        Assert.Equal("Hall 00: 00: 02", Text("Save3"));
        Do("click SaveClose", "click Pause", "click PauseLoad", "wait 0.03");
        Assert.Equal(new[] { "Empty", "Empty", "Hall 00: 00: 02" }, new[] { Text("Load1"), Text("Load2"), Text("Load3") });
    }

    [Fact]
    public void LoadingInTheGameRestoresTheSavedState()
    {
        SaveAtTheNotebook();
        // After the save, everything that loading must undo is changed: position, the key taken,
        // OpenDoor shown, the pause group, the music clip and two more seconds of play.
        Do("joy -1 0", "wait 1", "joy 0 0");
        UseFacing(2, 0);
        Do("click ItemSkip", "click ItemSkip");
        Find("OpenDoor").SetActive(true);
        Get<PauseMenu>("PauseMenu").GroupNumber = 1;
        Get<AudioSource>("Music").clip = new AudioClip { name = "CorridorMusic" };
        // Load2 is empty, so the key stays taken.
        Do("wait 2", "click Pause", "click PauseLoad", "click Load2");
        Assert.False(Active("Key"));
        Assert.Equal("music: HallMusic on Music", Do("click Load1"));
        // Position and facing must match within 0.1 by Tolerance; the clock reads the saved 2
        // seconds, and time runs again.
        Assert.Equal((18f, 1f), (Position("Brother").x, Get<Animator>("Brother").GetFloat("MoveY")), new Tolerance());
        Assert.True(Active("Key") && !Active("OpenDoor"));
        Assert.Equal(-1, Bag.Bag[0]);
        Assert.Equal((0, 2, 1f), (Get<PauseMenu>("PauseMenu").GroupNumber, Get<GameTimer>("Clock").Seconds, Time.timeScale));
    }

    [Fact]
    public void PlayTimeRunsInUnscaledTime()
    {
        // The timer counts while the pause holds timeScale at 0: 2.1 s show as 00: 00: 02.
        Do("click Pause", "wait 2.1");
        Assert.Equal("Game time: 00: 00: 02", Text("Timer"));
        var timer = Get<GameTimer>("Clock");
        (timer.Minutes, timer.Seconds) = (59, 59);
        Do("wait 1");
        Assert.Equal("Game time: 01: 00: 00", Text("Timer"));
    }

    class Tolerance : System.Collections.Generic.IEqualityComparer<(float, float)>
    {
        public bool Equals((float, float) a, (float, float) b) => System.Math.Abs(a.Item1 - b.Item1) < 0.1f && System.Math.Abs(a.Item2 - b.Item2) < 0.1f;
        public int GetHashCode((float, float) a) => 0;
    }
}
