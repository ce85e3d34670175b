/*
 * Checks the title as the game opens it: panels and back buttons, a new game, the volume sliders,
 * the badge album, save-slot labels, keyboard selection and quitting. No episode starts here, so
 * each test begins on the main menu in a fresh folder.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

public class TitleTests : GameTest
{
    [Fact]
    public void PanelsOpenAndGoBackEachWithItsClick()
    {
        foreach (var (open, panel, back) in new[] { ("Start", "EpisodeList", "EpisodeListBack"), ("Badges", "BadgeEpisodes", "BadgeEpisodesBack"), ("OptionsButton", "Options", "OptionsBack") })
        {
            // Each opening and back click plays Click and swaps the panel with MainMenu.
            Assert.Equal("sound: Click", Do("click " + open));
            Assert.True(Active(panel) && !Active("MainMenu"));
            Assert.Equal("sound: Click", Do("click " + back));
            Assert.True(Active("MainMenu") && !Active(panel));
        }
        Do("click Start", "click Episode1", "click LoadGame");
        // Opening the load menu selects Slot1 for the keyboard.
        Assert.Same(Find("Slot1"), EventSystem.current.currentSelectedGameObject);
        Assert.Equal("sound: Click\nsound: Click", Do("click LoadMenuBack", "click FirstEpisodeBack"));
        Assert.True(Active("EpisodeList") && !Active("FirstEpisodePanel") && !Active("LoadMenu"));
        Do("click EpisodeListBack", "click Badges", "click BadgesEpisode1");
        Assert.Equal("sound: Click", Do("click AlbumBack"));
        Assert.True(Active("BadgeEpisodes") && !Active("Album"));
    }

    [Fact]
    public void StartShowsTheLoadingScreenThenOpensTheEpisode()
    {
        Do("click Start", "click Episode1", "click NewGame");
        Assert.True(Active("LoadingScreen") && !Active("FirstEpisodePanel"));
        Assert.Equal("scene opened: FirstEpisode", Do("wait 0.03"));
        Assert.True(Active("Brother"));
    }

    [Fact]
    public void SlidersStoreVolumesThatTheSourcesTakeWhenOptionsClose()
    {
        Assert.Equal(1f, PlayerPrefs.GetFloat("bgm"));
        Do("click OptionsButton", "slide BgmSlider 0.25", "slide SndSlider 0.5");
        // The preference changes at once, but the sources take it only when Options closes; the
        // sound slider sets both Sounds and HUDSounds.
        Assert.Equal(0.25f, PlayerPrefs.GetFloat("bgm"));
        Assert.Equal(1f, Get<AudioSource>("Music").volume);
        Do("click OptionsBack");
        Assert.Equal(new[] { 0.25f, 0.5f, 0.5f }, new[] { "Music", "Sounds", "HUDSounds" }.Select(n => Get<AudioSource>(n).volume));
        // After a restart, the volumes and the slider come back from the stored values.
        Host.Open();
        Assert.Equal(new[] { 0.25f, 0.5f, 0.5f }, new[] { "Music", "Sounds", "HUDSounds" }.Select(n => Get<AudioSource>(n).volume));
        Do("click OptionsButton");
        Assert.Equal(0.5f, Get<Slider>("SndSlider").value);
    }

    [Fact]
    public void TheAlbumShowsOnlyCollectedBadges()
    {
        // With TamabeSchool[1] saved, a restart shows Ota Rika as Badge4, the second of Tamabe's
        // Badge3 to Badge5.
        Assert.True(File.Exists(Path.Combine(Folder, "ElraZo/FirstEpisode/badges1.satoko")));
        var badges = Get<BadgesInventory>("BadgeFlags");
        badges.TamabeSchool[1] = true;
        badges.SaveAllBasges();
        Host.Open();
        Do("click Badges", "click BadgesEpisode1", "click TamabeSchool");
        Assert.Equal(new[] { "???", "Ota Rika", "???" }, new[] { 3, 4, 5 }.Select(i => Text("Badge" + i)));
        // An uncollected badge opens no description.
        Do("click Badge3");
        Assert.False(Active("Description"));
        Do("click Badge4");
        Assert.True(Active("Description"));
        Assert.Equal("OtaRika", Get<Image>("DescriptionIcon").sprite.name);
        Assert.StartsWith("Ota Rika. Student, Tamabe", Text("DescriptionText"));
        Do("click DescriptionClose", "click TamabeBack");
        Assert.True(!Active("Description") && !Active("TamabePage") && Active("SchoolList"));
    }

    [Fact]
    public void SlotLabelsShowEmptyWithoutAFile()
    {
        // Slot 2 has both its file and its label and shows the label; slot 3 has a label but no
        // file and reads Empty, as do the rest.
        Directory.CreateDirectory(Path.GetDirectoryName(SaveFile(2)));
        File.WriteAllText(SaveFile(2), "{}");
        PlayerPrefs.SetString("E1S2", "Hall 00: 01: 02");
        PlayerPrefs.SetString("E1S3", "Stale 00: 00: 01");
        Do("click Start", "click Episode1", "click LoadGame", "wait 0.03");
        Assert.Equal(new[] { "Empty", "Hall 00: 01: 02", "Empty", "Empty", "Empty" }, Enumerable.Range(1, 5).Select(i => Text("Slot" + i)));
    }

    [Fact]
    public void KeysClickTheirButtonsAndTheSelectionShows()
    {
        // After one step the cursor is locked and hidden, and Start is selected and tinted 1, 0.8,
        // 0.2 while Quit stays white.
        Do("wait 0.03");
        Assert.Equal(CursorLockMode.Locked, Cursor.lockState);
        Assert.False(Cursor.visible);
        Assert.Equal("Selected", Get<Animator>("Start").State);
        Assert.Equal(new Color(1, 0.8f, 0.2f), Get<Button>("Start").colors.normalColor);
        Assert.Equal(new Color(1, 1, 1), Get<Button>("Quit").colors.normalColor);
        // Escape in the same step as opening Options leaves it open; 0.2 s later, Escape goes back
        // with a Click.
        Do("click OptionsButton", "key Escape");
        Assert.True(Active("Options"));
        Do("wait 0.2");
        Assert.Equal("sound: Click", Do("key Escape"));
        Assert.True(Active("MainMenu") && !Active("Options"));
        // Clearing the selection gets Start selected again a step later.
        EventSystem.current.SetSelectedGameObject(null);
        Do("wait 0.03");
        Assert.Same(Find("Start"), EventSystem.current.currentSelectedGameObject);
    }

    [Fact]
    public void QuitEndsTheGame()
    {
        Assert.Equal("quit", Do("click Quit"));
        Assert.True(Engine.Quitting);
    }
}
