/*
 * Builds the title menu scene: the event system, three audio sources and their sound prefs, then a
 * set of panels under one canvas. Each panel gets a menu script, and its buttons' listeners call
 * that script. Album and Slots are shared with EpisodeScene, which builds its pause-menu badge
 * pages and its save, load and death-load slots with them. MenuBtn adds the selected look on top
 * of Make.Btn, and BackBtn adds a key binding on top of MenuBtn.
 */
using System;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using static Make;

/// <summary>Build index 0: the title menu, as the editor would lay it out.</summary>
static class TitleScene
{
    /// <summary>
    /// Thirteen names in album order. Album assigns sprites to the BadgesInventory fields in this
    /// order and tags badge n with Students[n]. Its loop of 3, 3, 4 and 3 badges per school uses
    /// all thirteen.
    /// </summary>
    public static readonly string[] Students =
    {
        "Mochida Satoshi", "Shinozaki Ayumi", "Nakashima Naomi", "Makushima Takero", "Ota Rika", "Ota Sato", "Takano Akira",
        "Kashida Mami", "Urusaki Nano", "Tsudeshi Tanaka", "Mimada Inami", "Tanagashi Irika", "Tamada Sensei"
    };

    public static void Build()
    {
        var events = Obj("EventSystem").Add<EventSystem>();
        events.gameObject.Add<HideCursor>();
        var music = Obj("Music").Add<AudioSource>(s => s.clip = Sound("TitleMusic"));
        var source = Obj("Sounds").Add<AudioSource>();
        var hud = Obj("HUDSounds").Add<AudioSource>();
        // Music, sounds and HUD sounds are three separate sources here, each handed to the prefs.
        var prefs = Obj("Audio").Add<SoundSettingPrefs>(p => { p.Background = music; p.Sounds = source; p.HUDSounds = hud; });
        var click = Sound("Click");
        var canvas = Obj("Canvas");

        // Only MainMenu is built active; the episode list, the episode panel, the loading screens,
        // the badge lists, the album and the options start hidden.
        var main = Obj("MainMenu", canvas);
        var episodes = Obj("EpisodeList", canvas, false);
        var first = Obj("FirstEpisodePanel", canvas, false);
        var loading = Obj("LoadingScreen", canvas, false);
        Txt("LoadingText", loading, "Loading...");
        var loadMenu = Obj("LoadMenu", canvas, false);
        var loadingBar = Obj("LoadingBarScreen", canvas, false);
        Txt("LoadingBarText", loadingBar, "Loading the save...");
        var badgeEpisodes = Obj("BadgeEpisodes", canvas, false);
        var album = Obj("Album", canvas, false);
        var options = Obj("Options", canvas, false);

        var menu = main.Add<MenuButtons>(m => { m.StartMenu = episodes; m.BadgesMenu = badgeEpisodes; m.OptionsMenu = options; m.Source = source; m.Click = click; });
        // The Start button is the EventSystem's first selected object.
        events.SetSelectedGameObject(MenuBtn("Start", main, menu.OpenStart).gameObject);
        MenuBtn("Badges", main, menu.OpenBadges);
        MenuBtn("OptionsButton", main, menu.OpenOptions);
        MenuBtn("Quit", main, menu.Quit);

        var choose = episodes.Add<ChooseEpisode>(c => { c.FirstEpisodeCanvas = first; c.MainMenu = main; c.Source = source; c.Click = click; });
        MenuBtn("Episode1", episodes, choose.OpenFirstEpisode);
        BackBtn("EpisodeListBack", episodes, choose.ReturnToMenu);

        var episode = first.Add<FirstEpisode>(f => { f.Name = EpisodeScene.Name; f.ChooseEpisodes = episodes; f.LoadingScreen = loading; f.Source = source; f.Click = click; });
        // New Game calls StartGame and then Loadind, in that order.
        MenuBtn("NewGame", first, episode.StartGame, episode.Loadind);
        // Load Game is wired with three lambdas rather than a script method: play the click, show
        // the load menu, hide the episode panel.
        MenuBtn("LoadGame", first, () => source.PlayOneShot(click), () => loadMenu.SetActive(true), () => first.SetActive(false));
        BackBtn("FirstEpisodeBack", first, episode.ReturnBack);

        var bar = Obj("LoadingBar").Add<LoadingBar>(b => { b.LoadingBarObject = loadingBar; b.LoadingMenu1 = loadMenu; b.StartEpisode1 = first; });
        var loader = Obj("Loader").Add<Loader>(l => { l.Name = EpisodeScene.Name; l.LoadingBarObject = bar.gameObject; });
        // The five slots call loader.Load with 0 to 4, and Slot1 is kept as the load menu's first
        // button.
        var firstSlot = Slots(loadMenu, "Slot", loader.Load);
        var back = loadMenu.Add<LoadingMenu>(l => { l.FirstEpisodeButton = firstSlot; l.Backmenu = first; l.Source = source; l.Click = click; });
        BackBtn("LoadMenuBack", loadMenu, back.ReturnBack);

        var list = badgeEpisodes.Add<Episodes>(e => { e.MainMenu = main; e.FirstEpisode = album; e.Source = source; e.Click = click; });
        MenuBtn("BadgesEpisode1", badgeEpisodes, list.OpenFirstEpisodeMenu);
        BackBtn("BadgeEpisodesBack", badgeEpisodes, list.ReturnToMain);

        var script = album.Add<FirstEpisodeScript>(f => { f.Source = source; f.Click = click; f.MainEpisodeController = badgeEpisodes; });
        var schools = script.BadgesMenu = Obj("SchoolList", album);
        // The title album uses its own new BadgesInventory on a BadgeFlags object, and the four
        // pages come back in school order.
        var pages = Album(album, schools, Obj("BadgeFlags").Add<BadgesInventory>(), new Action[] { script.OpenKisaragi, script.OpenTamabe, script.OpenHitachiota, script.OpenMushiroda }, script.BackToSchoolList);
        (script.Kisaragi, script.Tamabe, script.Hitachiota, script.Mushiroda) = (pages[0], pages[1], pages[2], pages[3]);
        // The album's own back button sits on the school list, while each school page gets its
        // back button from Album.
        BackBtn("AlbumBack", schools, script.BackToMain);

        var gui = options.Add<SoundSettingsGUI>();
        gui.Bgm = Obj("BgmSlider", options).Add<Slider>(s => s.onValueChanged.AddListener(gui.ChangeBgmValue));
        gui.Snd = Obj("SndSlider", options).Add<Slider>(s => s.onValueChanged.AddListener(gui.ChangeSndValue));
        // Options starts its focus on the music slider.
        var opt = options.Add<Options>(o => { o.FirstButton = gui.Bgm.gameObject; o.Source = source; o.Click = click; o.MainMenu = main; });
        // OptionsBack calls ReturnToMenu before UpdateVolume.
        BackBtn("OptionsBack", options, opt.ReturnToMenu, prefs.UpdateVolume);
    }

    /// <summary>
    /// The pages of a badge album: for each school a button that opens its page, with a name tag and a
    /// description button for each badge, and the description panel of the BadgesInventory.
    /// </summary>
    public static GameObject[] Album(GameObject album, GameObject schools, BadgesInventory badges, Action[] open, Action backToList)
    {
        // The description panel is built inactive inside the album, and its icon, text and close
        // button are stored on the BadgesInventory.
        var description = badges.DescriptionBlock = Obj("Description", album, false);
        badges.DescriptionIcon = Img("DescriptionIcon", description);
        badges.Description = Txt("DescriptionText", description);
        BackBtn("DescriptionClose", description, badges.CloseDescription);
        // Sprite names drop the spaces, so Mochida Satoshi gives MochidaSatoshi.
        var art = Array.ConvertAll(Students, student => Art(student.Replace(" ", "")));
        (badges.MochidaSatoshi, badges.ShinozakiAyumi, badges.NakashimaNaomi, badges.MakushimaTakero, badges.OtaRika, badges.OtaSato, badges.TakanoAkira)
            = (art[0], art[1], art[2], art[3], art[4], art[5], art[6]);
        (badges.KashidaMami, badges.UrusakiNano, badges.TsudeshiTanaka, badges.MimadaInami, badges.TanagashiIrika, badges.TamadaSensei)
            = (art[7], art[8], art[9], art[10], art[11], art[12]);
        var pages = new GameObject[4];
        int badge = 0;
        // School 2 has four badges and the others three, so badge runs from 0 to 12 across all
        // schools. School 0 gets 0 to 2, school 1 gets 3 to 5, school 2 gets 6 to 9 and school 3
        // gets 10 to 12, while id restarts at 0 on each page.
        for (int s = 0; s < 4; s++)
        {
            // The enum member's name is used to name the school's button, page and back button.
            var school = (NametagText.SchoolList)s;
            MenuBtn(school + "School", schools, open[s]);
            var page = pages[s] = Obj(school + "Page", album, false);
            for (int id = 0; id < (s == 2 ? 4 : 3); id++, badge++)
            {
                // These are copies for the closures: badge is declared outside the loop and ends
                // at 13, so a lambda that captured it directly would see that final value.
                int shown = badge, index = id;
                var tag = MenuBtn("Badge" + badge, page, () => badges.OpenDeathDesription(shown)).gameObject;
                tag.Add<NametagText>(n => { n.Name = Students[shown]; n.id = index; n.BadgesManager = badges.gameObject; n.CurrentSchool = school; n.SelfText = tag.GetComponent<Text>(); });
                // Btn labelled the tag with Badge and its number; the label is overwritten with
                // ??? after NametagText is added.
                tag.GetComponent<Text>().text = "???";
            }
            BackBtn(school + "Back", page, backToList);
        }
        return pages;
    }

    /// <summary>Five slot buttons with their SavingName labels; returns the first.</summary>
    public static GameObject Slots(GameObject menu, string name, Action<int> press)
    {
        var labels = new Text[5];
        for (int i = 0; i < 5; i++)
        {
            // A per-iteration copy, so each lambda keeps its own slot; button names count from 1,
            // so Load3 calls press(2).
            int slot = i;
            labels[i] = MenuBtn(name + (i + 1), menu, () => press(slot)).GetComponent<Text>();
        }
        // The SavingName on the menu object gets the five labels in slot order.
        menu.Add<SavingName>(s => (s.Slot1, s.Slot2, s.Slot3, s.Slot4, s.Slot5) = (labels[0], labels[1], labels[2], labels[3], labels[4]));
        return labels[0].gameObject;
    }

    /// <summary>A menu button that shows its selected look.</summary>
    public static Button MenuBtn(string name, GameObject parent, params Action[] onClick)
    {
        var button = Btn(name, parent, onClick);
        button.gameObject.Add<Animator>();
        button.gameObject.Add<ButtonAnimatorFix>();
        // The selected color is (1, 0.8, 0.2), and the normal color is white.
        button.gameObject.Add<ButtonColorFix>(c => { c.SelectedColor = new Color(1, 0.8f, 0.2f); c.NormalColor = new Color(1, 1, 1); });
        return button;
    }

    /// <summary>A back button that Escape, or the gamepad's B, also presses.</summary>
    public static Button BackBtn(string name, GameObject parent, params Action[] onClick)
    {
        var button = MenuBtn(name, parent, onClick);
        // SelfKeyForButton is given KeyCode.Escape and JoystickButton1 for this button.
        button.gameObject.Add<SelfKeyForButton>(k => { k.NewKey = KeyCode.Escape; k.JoyKey = KeyCode.JoystickButton1; });
        return button;
    }
}
