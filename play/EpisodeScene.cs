/*
 * Builds the first episode's scene in one pass. It creates game objects, adds components through
 * Make and fills their fields, the way an editor-saved scene would hold them. The shared pieces
 * come first: the event controller, the audio sources, the canvas, the players, the joystick and
 * the BasicTextManager. Every later reader, zone and menu is handed references to them, so an
 * object must exist before anything that points at it. The hall, corridor, monster room and yard
 * are placed by world coordinates. Links such as item ids, cutscene ids and inventory indexes are
 * plain numbers that must match between the pieces that share them.
 */
using System;
using System.Collections.Generic;
using Pathfinding;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.Playables;
using UnityEngine.UI;
using static Make;

/// <summary>
/// Build index 1: the first episode, as the editor would lay it out. The README's map shows where each
/// object stands: the hall along y = 0, the corridor and the monster room along y = 20, the yard at y = 40.
/// </summary>
static class EpisodeScene
{
    /// <summary>The name under which FirstEpisode and Loader load the scene.</summary>
    public const string Name = "FirstEpisode";

    /// <summary>
    /// Runs top to bottom once, and later steps read fields set by earlier ones, such as
    /// players.Sister before the Pentagram or the text manager before the readers. Where a target
    /// is built later, as the pause menu is for openDoor's ChangeGroup, the field is filled in once
    /// that target exists.
    /// </summary>
    public static void Build()
    {
        Obj("Events").Add<EventsController>();
        Obj("EventSystem").Add<EventSystem>();
        // The music source starts on the hall clip, where both players begin; the teleports, the
        // catch and the yard passage carry the clips for the other rooms.
        var music = Obj("Music").Add<AudioSource>(s => s.clip = Sound("HallMusic"));
        music.gameObject.Add<RoomMusicManager>();
        // This one effects source is shared by the text manager, the save point, the trigger
        // zones, the monster and the pause menu.
        var effects = Obj("Effects").Add<AudioSource>();
        var canvas = Obj("Canvas");

        // The players, the HUD and the camera.
        var players = Obj("Players").Add<PlayersManager>();
        var joystick = Obj("Joystick", canvas).Add<FixedJoystick>();
        // The background sits at (150, 150) and is 200 wide, so Host's joy command presses at
        // anchoredPosition + (x, y) * 100. For example, joy 1 0 presses at (250, 150), while joy 0
        // 0 lands on the centre and releases.
        joystick.background = Obj("JoystickBackground", joystick.gameObject).Add<RectTransform>(r => { r.anchoredPosition = new Vector2(150, 150); r.sizeDelta = new Vector2(200, 200); });
        players.variableJoystick = joystick;
        // The Brother is both the stored Brother and the current player, and starts active with
        // movement enabled; both players share the one joystick.
        players.Brother = players.CurrentPlayer = Player("Brother", 0, 0, joystick, true);
        // The Sister stands 15 units to the right, built inactive and with her PlayerMovement
        // disabled.
        players.Sister = Player("Sister", 15, 0, joystick, false);
        Btn("Use", canvas, players.ButtonUsePress);
        Btn("Pause", canvas, players.ButtonPausePress);
        Obj("Camera").Add<Camera>().gameObject.Add<CameraFollow>().Players = players.gameObject;
        Obj("StartFacing").Add<DirectionSender>().Direction = DirectionSender.PlayerAngle.Down;

        // The text boxes.
        var text = Obj("TextManager").Add<BasicTextManager>(m =>
        {
            // Only the hint message is created visible; the text box, item name and speaker name
            // areas are built inactive.
            m.Message = Txt("Message", canvas, "Walk with the joystick; Use looks at what you face.").gameObject;
            m.TextArea = Txt("TextBox", canvas, "", false);
            m.ItemNameArea = Txt("ItemName", canvas, "", false);
            m.DialogueNameArea = Txt("SpeakerName", canvas, "", false);
            m.IconItemArea = Img("ItemPicture", canvas);
            var avatars = Obj("Avatars", canvas, false);
            m.AvatarMain = Img("AvatarMain", avatars);
            m.AvatarSecond = Img("AvatarSecond", avatars);
            (m.ObjectTextArea, m.ObjectItemNameArea, m.ObjectDialogueNameArea, m.ObjectIconItemArea, m.ObjectAvatarsArea)
                = (m.TextArea.gameObject, m.ItemNameArea.gameObject, m.DialogueNameArea.gameObject, m.IconItemArea.gameObject, avatars);
            // Img creates its object active, so the item picture is switched off here to match the
            // other areas, which start inactive.
            m.ObjectIconItemArea.Hidden();
            m.Joystick = joystick.gameObject;
            m.Source = effects;
            (m.TurnPage, m.ClosePage, m.PointDialogue, m.EndDialogue, m.TakeItem, m.Steps, m.Question, m.Yes, m.No) = (Sound("TurnPage"), Sound("ClosePage"),
                Sound("PointDialogue"), Sound("EndDialogue"), Sound("TakeItem"), Sound("Steps"), Sound("Question"), Sound("Yes"), Sound("No"));
        });
        // The dialogue, information, item and choice managers all get the same BasicTextManager,
        // so they draw into the same boxes.
        var dialogues = Obj("Dialogues").Add<DialogueManager>(d => d.Manager = text);
        // Btn makes the skip button active, and Hidden switches it off right after; the listener
        // stays bound to DisplayNextSentence.
        dialogues.Skip = Btn("DialogueSkip", canvas, dialogues.DisplayNextSentence).gameObject.Hidden();
        var information = Obj("Information").Add<InformationManager>(i => i.Manager = text);
        information.Skip = Btn("InfoSkip", canvas, information.DisplayNextSentence).gameObject.Hidden();
        var items = Obj("Items").Add<ItemManager>(i => i.Manager = text);
        items.Skip = Btn("ItemSkip", canvas, items.DisplayNextSentence).gameObject.Hidden();
        var choices = Obj("Choices").Add<ChoiceManager>(c => c.Manager = text);
        // The Yes and No buttons are children of this inactive panel, so they are not active in
        // the hierarchy, and Host's click cannot find them, until the panel is shown.
        choices.Choosen = Obj("ChoicePanel", canvas, false);
        choices.TextNotificationArea = Txt("ChoiceText", choices.Choosen);
        Btn("Yes", choices.Choosen, choices.ButtonYes);
        Btn("No", choices.Choosen, choices.ButtonNo);

        // The bag and the badges.
        var inventory = Obj("Inventory").Add<Inventory>(i =>
        {
            // An item's id is its index in this list: Key is 0 and Note is 1. ItemAddToInventory,
            // ItemRemoveFromInventory and the door's ItemNumber use these numbers, so reordering
            // the list changes which item each id means.
            i.ItemsNames = new[] { "Key", "Note", "Doll", "Candle" };
            // Each icon is a sprite named after its item, so Key gets a sprite named Key.
            i.ItemsIcons = Array.ConvertAll(i.ItemsNames, Art);
            i.ItemsDescroptions = new[] { "A rusty key with a paper tag.", "A torn page with a list of names.", "A small cloth doll.", "A half-burnt candle." };
            i.NoneSprite = Art("Empty");
        });
        var badges = Obj("BadgeFlags").Add<BadgesInventory>();
        badges.gameObject.Add<AddBadgesToInventory>().Badges = badges.gameObject;

        // The hall: what the Use button reads, along y = 1, facing up from y = 0.
        var key = Thing("Key", "Item", 2, 1);
        key.Add<ItemReader>().SomeObject = new Item { InfoName = "Key", IconSprite = Art("Key"), Info = new[] { "A rusty key.", "The tag says: storeroom." } };
        // Id 0 is Key in the Inventory's name list.
        key.Add<ItemAddToInventory>().id = 0;
        Thing("Poster", "Information", 4, 1).Add<InformationReader>().SomeText = Info(false, 0, "A school notice.", "The rest is torn away.");
        Thing("Radio", "Speaker", 6, 1).Add<DialogueReader>().Sentences = Talk(false, 0, ("Radio", "...static..."), ("Brother", "Who left this on?"));
        var girl = Thing("Girl", "NPC", 8, 1);
        girl.Add<Animator>();
        girl.Add<LookAtPlayer>().StartY = -1;
        girl.Add<DialogueReader>().Sentences = Talk(false, 0, ("Girl", "You shouldn't be here."), ("Brother", "Neither should you."));
        var door = Thing("Door", "ChoiceMember", 10, 1);
        // The opened door is a separate inactive object standing on the locked door's own spot.
        var openDoor = Obj("OpenDoor", null, false).At(10, 1);
        // UseKey holds ItemRemoveFromInventory for id 0, the Key, and is listed with openDoor
        // under the door choice's Activation.
        var useKey = Obj("UseKey", null, false);
        useKey.Add<ItemRemoveFromInventory>().id = 0;
        door.Add<ChoiceReader>(c =>
        {
            c.InventoryManager = inventory;
            // 0 is the Key's index in the Inventory.
            c.ItemNumber = 0;
            // The choice lists openDoor and UseKey under Activation and the locked door under
            // Deactivation; SomeText holds the locked-door message.
            c.Items = new Choice { Activation = new[] { openDoor, useKey }, Deactivation = new[] { door }, Notification = "Open the door with the key?" };
            c.SomeText = Info(false, 0, "The door is locked.");
        });
        var body = Thing("Body", "Corpse", 12, 1);
        body.Add<ItemReader>().SomeObject = new Item { InfoName = "Student ID", IconSprite = Art("StudentId"), Info = new[] { "A body in a school uniform.", "The ID reads: Mochida Satoshi." } };
        // The pause album opens Kisaragi first, and its badge 0 tag is built from Students[0], the
        // same name this ID shows.
        body.Add<AddBadges>(b => { b.CurrentSchool = AddBadges.SchoolList.Kisaragi; b.id = 0; });
        var sisterCutscene = Obj("SisterCutscene").Add<PlayableDirector>();
        // The Pentagram is handed the Sister and the sister cutscene director, so both are built
        // before it.
        Thing("Pentagram", "Pentagram", 14, 1).Add<Pentagram>(p => { p.RoomAudioClip = Sound("RitualMusic"); p.Sister = players.Sister; p.ChiosCutscene = sisterCutscene; });
        var cabinet = Thing("Cabinet", "Executable", 16, 1);
        var openCabinet = Obj("OpenCabinet", null, false).At(16, 1);
        // The cabinet carries an ObjectsSceneController listing the inactive open cabinet, and an
        // item reader whose Note goes in at inventory index 1.
        cabinet.Add<ObjectsSceneController>(o => o.Activation = new[] { openCabinet });
        cabinet.Add<ItemReader>().SomeObject = new Item { InfoName = "Note", IconSprite = Art("Note"), Info = new[] { "A page is stuck in the drawer." } };
        cabinet.Add<ItemAddToInventory>().id = 1;
        // Group 1 is set here; PauseMenuObject can only be filled in after the pause menu is built
        // further down.
        openDoor.Add<ChangeGroup>().Group = 1;
        // RandomStartFrame sits on the same object as the candles' Animator.
        Obj("Candles").At(0, 3).Add<Animator>().gameObject.Add<RandomStartFrame>();

        // The pause menu, the play time, saving and loading.
        var pause = PauseMenu(canvas, players, music, effects, inventory, badges);
        // This completes the ChangeGroup added to openDoor in the hall section.
        openDoor.GetComponent<ChangeGroup>().PauseMenuObject = pause.gameObject;
        text.PauseMenu = pause.gameObject;
        // The timer text is a child of the pause menu's main page.
        var timer = Obj("Clock").Add<GameTimer>(t => t.Timer = Txt("Timer", pause.BasicMenu));
        var saves = Obj("SaveLoad").Add<SaveLoadManager>(s =>
        {
            // InGameObjects are the two players, and InStateObjects are the hall objects whose
            // active state the choice and the controllers switch. The loop below gives each of
            // them an ObjectActive; it runs once, while the SaveLoadManager is being added.
            s.InGameObjects = new List<GameObject> { players.Brother, players.Sister };
            s.InStateObjects = new List<GameObject> { key, body, door, openDoor, cabinet, openCabinet };
            foreach (var o in s.InStateObjects) o.Add<ObjectActive>();
            (s.Source, s.Inv_, s.Time_, s.Pause_, s.Joystick, s.BasicMenu) = (music, inventory, timer, pause, joystick.gameObject, pause.BasicMenu);
        });
        // The pause load page already holds its back button; Slots adds five Load buttons that
        // pass slot index 0 to 4 to LoadGame.
        TitleScene.Slots(pause.LoadManager, "Load", saves.LoadGame);
        var saveMenu = Obj("SaveMenu", canvas, false);
        // The save menu is built inactive, with five Save buttons that call SaveGame with 0 to 4.
        TitleScene.Slots(saveMenu, "Save", saves.SaveGame);
        var fix = Obj("SavePointFix").Add<SavePointCloseMenu>(f => f.SaveMenu = saveMenu);
        var point = Thing("Notebook", "SavePoint", 18, 1).Add<SaveMenuOpen>(p =>
        {
            (p.Source, p.OpenSound, p.CloseSound, p.SaveMenu, p.SavePointFixObject, p.PoinName, p.Joystick)
                = (effects, Sound("SaveOpen"), Sound("SaveClose"), saveMenu, fix.gameObject, "Hall", joystick.gameObject);
        });
        // The close button's listeners run in the order given: SavePointCloseMenu first, then
        // SaveMenuOpen.
        Btn("SaveClose", saveMenu, fix.CloseMenu, point.CloseMenu);

        // The rooms: teleports both ways, the room name, the screen effect.
        Obj("RoomName", canvas).Add<Animator>().gameObject.Add<RoomNameArea>(r => r.Name = r.gameObject.Add<Text>());
        Obj("ScreenEffect", canvas).Add<Animator>().gameObject.Add<ImageEffect>();
        // Leaving the hall at x = -3 puts the player at (0, 20), the corridor's start, facing
        // right, with the corridor clip.
        Zone("HallExit", -3, 0).Add<Teleport>(t => { t.ExitPoint = Obj("CorridorEntry").At(0, 20).transform; t.Direction = Teleport.PlayerAngle.Right; t.NextRoomName = "Corridor"; t.RoomAudioClip = Sound("CorridorMusic"); });
        // The way back lands at (-1.5, 0), to the right of the HallExit zone at x = -3.
        Zone("CorridorExit", -3, 20).Add<Teleport>(t => { t.ExitPoint = Obj("HallEntry").At(-1.5f, 0).transform; t.Direction = Teleport.PlayerAngle.Right; t.NextRoomName = "Hall"; t.RoomAudioClip = Sound("HallMusic"); });

        // The corridor: a text zone, a cutscene zone that freezes the player for its lead-in, a dialogue zone.
        Zone("ColdAir", 2, 20).Add<TriggerInformation>(t => { t.SomeText = Info(false, 0, "A cold draught comes from the end of the corridor."); t.Source = effects; t.Clip = Sound("Wind"); t.CanSound = true; });
        var corridorCutscene = Obj("CorridorCutscene").Add<PlayableDirector>();
        // TimeManager id 1 matches the cutscene id given to the CutsceneNote text and the Whisper
        // dialogue, both built with cutscene true and id 1.
        corridorCutscene.gameObject.Add<TimeManager>(t => { t.Director = corridorCutscene; t.id = 1; });
        var cutsceneZone = Zone("CutsceneZone", 4, 20);
        cutsceneZone.Add<TriggerCutsceneStart>().CurrentCutsceneDirector = corridorCutscene;
        // Freeze is an inactive child of the cutscene zone and holds PlayerDontMove with the
        // joystick.
        var freeze = Obj("Freeze", cutsceneZone, false);
        freeze.Add<PlayerDontMove>().Joystick = joystick.gameObject;
        var hit = Obj("HitEffect", null, false);
        hit.Add<HitScreenCutscenes>();
        var note = Obj("CutsceneNote", null, false);
        note.Add<StartCutscneInfo>().SomeText = Info(true, 1, "Something moved in the dark.");
        // Flicker overlaps CutsceneZone at (4, 20) and lists the hit effect, the freeze and the
        // note for activation.
        Zone("Flicker", 4, 20).Add<ObjectsSceneController>().Activation = new[] { hit, freeze, note };
        Zone("Whisper", 6, 20).Add<TriggerDialogue>(t => { t.Sentences = Talk(true, 1, ("Voice", "Come closer..."), ("Brother", "Who's there?")); t.Direction = TriggerDialogue.PlayerAngle.Up; });

        // The monster room: the monster shows at its door, hides at the way out, and catches the player.
        var monster = Obj("Monster", null, false).At(20, 20);
        monster.Add<Animator>();
        // The path target is the Brother's transform, fixed here, not the current player.
        monster.Add<AIDestinationSetter>().target = players.Brother.transform;
        var path = monster.Add<AIPath>(a => a.maxSpeed = 2);
        // EnemySpriteDirection reads the AIPath and AIDestinationSetter added just above, so those
        // must be added first.
        monster.Add<EnemySpriteDirection>(e => { e.PathAI = path; e.Setter = monster.GetComponent<AIDestinationSetter>(); e.WaitPlayer = true; });
        monster.Add<SmallUnityBugFix>();
        monster.Add<ExtreameSoundPlayer>(x => { x.Source = effects; x.Clip = Sound("Roar"); });
        monster.Add<Collider2D>(c => c.isTrigger = true);
        var catchPlayer = Obj("Catch", null, false);
        // The catch sends the player to (0, 20), the same spot as the corridor entry, with the
        // corridor clip.
        catchPlayer.Add<CatchThePlayer>(c => { c.ExitPoint = Obj("CatchPoint").At(0, 20).transform; c.RoomAudioClip = Sound("CorridorMusic"); c.CurrentCutsceneDirector = Obj("CatchCutscene").Add<PlayableDirector>(); });
        var deathMenu = Obj("DeathLoadMenu", canvas, false);
        // The death menu gets its own five load slots, and the first one is handed to LoadingDeath
        // as FirstButton.
        var firstLoad = TitleScene.Slots(deathMenu, "DeathLoad", saves.LoadGame);
        deathMenu.Add<LoadingDeath>(l => { l.FirstButton = firstLoad; l.Joystick = joystick.gameObject; });
        // The same Catch object is listed under both Activation and Deactivation, with the death
        // menu as LoadingMenu.
        monster.Add<DeathSceneStart>().Items = new Choice { Activation = new[] { catchPlayer }, Deactivation = new[] { catchPlayer }, Notification = "It caught you. Try again?", LoadingMenu = deathMenu };
        // The two zones are two units apart: Left at x = 9, and Enter at x = 11 by the door.
        Zone("MonsterLeft", 9, 20).Add<MonsterTrigger>(m => { m.Monster = monster; m.MonsterState = MonsterTrigger.MonsterRoomState.Left; });
        Zone("MonsterDoor", 11, 20).Add<MonsterTrigger>(m => { m.Monster = monster; m.MonsterState = MonsterTrigger.MonsterRoomState.Enter; });

        // The yard, reached through the title cutscene up the corridor's side passage.
        var titleCutscene = Obj("TitleCutscene").Add<PlayableDirector>();
        // Id 3 matches the yard welcome dialogue, which is built with cutscene true and id 3.
        titleCutscene.gameObject.Add<TimeManager>(t => { t.Director = titleCutscene; t.id = 3; });
        // The passage at (0, 23) is three units up from the corridor entry and leads to (0, 40)
        // with the yard clip.
        Zone("YardPassage", 0, 23).Add<ToTittleCutscene>(t => { t.ExitPoint = Obj("YardEntry").At(0, 40).transform; t.RoomAudioClip = Sound("YardMusic"); t.CurrentCutsceneDirector = titleCutscene; });
        var welcome = Obj("YardTalk", null, false);
        welcome.Add<StartCutsceneDialogue>().Sentences = Talk(true, 3, ("Sister", "Brother! Over here!"));
        // YardArrival stands on the yard entry point itself and lists the welcome dialogue for
        // activation.
        Zone("YardArrival", 0, 40).Add<ObjectsSceneController>().Activation = new[] { welcome };
        var debug = Obj("TestMenu", canvas, false);
        // debug.Add<testMenu>() is evaluated before Btn, so the ToTitle listener is bound to that
        // new component.
        Btn("ToTitle", debug, debug.Add<testMenu>().TestRoom);
        Zone("DebugZone", 3, 40).Add<ObjectsSceneController>().Activation = new[] { debug };
        var end = Obj("EpisodeEnd", null, false);
        // ChangeRoom with id 0 and the badge flags sits on the inactive end object, which EndZone
        // at (-3, 40) lists.
        end.Add<ChangeRoom>(c => { c.id = 0; c.Badges = badges.gameObject; });
        Zone("EndZone", -3, 40).Add<ObjectsSceneController>().Activation = new[] { end };
        Obj("Lamp").At(0, 43).Add<LightRandomPosition>(l => { l.Min = -2; l.Max = -1; l.SleepTime = 0.5f; });
    }

    /// <summary>
    /// Builds a player on the Player tag with a 0.6 by 0.6 collider. The active flag sets both
    /// whether the object starts active and whether PlayerMovement is enabled, so the Sister has
    /// both off.
    /// </summary>
    static GameObject Player(string name, float x, float y, FixedJoystick joystick, bool active)
    {
        var player = Obj(name, null, active).At(x, y);
        player.tag = "Player";
        player.Add<Rigidbody2D>();
        player.Add<Collider2D>(c => c.size = new Vector2(0.6f, 0.6f));
        player.Add<Animator>();
        var movement = player.Add<PlayerMovement>(m => { m.Speed = 3; m.variableJoystick = joystick; m.enabled = active; });
        // ObjectPosition is handed this player's own PlayerMovement.
        player.Add<ObjectPosition>().PlayerScript = movement;
        return player;
    }

    /// <summary>The pause menu with its groups, main page, options, load, backpack and badges pages.</summary>
    static PauseMenu PauseMenu(GameObject canvas, PlayersManager players, AudioSource music, AudioSource effects, Inventory inventory, BadgesInventory badges)
    {
        // The whole menu starts inactive; within it, only the groups and the main page are built
        // active.
        var menu = Obj("PauseMenu", canvas, false);
        var pause = menu.Add<PauseMenu>(p => { p.Source = effects; p.OpenSound = Sound("PauseOpen"); p.Click = Sound("Click"); p.IconsManager = players.gameObject; });
        pause.GroupsManager = Obj("Groups", menu);
        pause.JunGroup1 = Txt("JunGroup1", pause.GroupsManager, "Brother").gameObject;
        pause.JunGroup2 = Txt("JunGroup2", pause.GroupsManager, "Brother, behind the door").gameObject;
        pause.ChioGroup1 = Txt("ChioGroup1", pause.GroupsManager, "Sister").gameObject;
        var main = pause.BasicMenu = Obj("PauseMain", menu);
        Btn("Resume", main, pause.Resume);
        Btn("PauseOptions", main, pause.OpenOptions);
        Btn("PauseLoad", main, pause.LoadMenu);
        // The Backpack button calls BackpackMenu and then InventoryUpdate, in that order.
        Btn("Backpack", main, pause.BackpackMenu, inventory.InventoryUpdate);
        Btn("PauseBadges", main, pause.OpenBadgesMenu);
        Btn("ReturnMenu", main, pause.ReturnMenu);
        Btn("Leave", main, pause.LeftGame);

        // The options page is built inactive and has its own sliders, bound to this page's
        // SoundSettingsGUI.
        var options = pause.OptionsManager = Obj("PauseOptionsPage", menu, false);
        var gui = options.Add<SoundSettingsGUI>();
        gui.Bgm = Obj("PauseBgm", options).Add<Slider>(s => s.onValueChanged.AddListener(gui.ChangeBgmValue));
        gui.Snd = Obj("PauseSnd", options).Add<Slider>(s => s.onValueChanged.AddListener(gui.ChangeSndValue));
        // The effects source serves as both Sounds and HUDSounds here.
        var prefs = Obj("Audio").Add<SoundSettingPrefs>(p => { p.Background = music; p.Sounds = effects; p.HUDSounds = effects; });
        // Back calls SaveOptions first and UpdateVolume second.
        Btn("PauseOptionsBack", options, pause.SaveOptions, prefs.UpdateVolume);

        // The load page gets its slot buttons later, from Build through TitleScene.Slots.
        pause.LoadManager = Obj("PauseLoadPage", menu, false);
        Btn("PauseLoadBack", pause.LoadManager, pause.ReturnBack);

        var bag = pause.BackManager = Obj("BackpackPage", menu, false);
        var slots = new Text[6];
        var infos = new Action[] { inventory.Slot1Info, inventory.Slot2Info, inventory.Slot3Info, inventory.Slot4Info, inventory.Slot5Info, inventory.Slot6Info };
        // Each slot label is the Text that Btn puts on the button's own object, so
        // GetComponent<Text> returns it. Slot i is bound to the matching info method, so BagSlot3
        // calls Slot3Info.
        for (int i = 0; i < 6; i++) slots[i] = Btn("BagSlot" + (i + 1), bag, infos[i]).GetComponent<Text>();
        (inventory.Slot1, inventory.Slot2, inventory.Slot3, inventory.Slot4, inventory.Slot5, inventory.Slot6) = (slots[0], slots[1], slots[2], slots[3], slots[4], slots[5]);
        inventory.ItemIcon = Img("BagIcon", bag);
        inventory.Desription = Txt("BagDescription", bag);
        Btn("BackpackBack", bag, pause.ReturnBackMenu);

        var schools = pause.BadgesManager = Obj("BadgesPage", menu, false);
        // Album builds the description panel and the school pages under the pause menu and fills
        // this scene's BadgesInventory. The four pages come back in school order, and the
        // description panel is read back from badges.DescriptionBlock, which Album sets.
        var pages = TitleScene.Album(menu, schools, badges, new Action[] { pause.OpenKisaragi, pause.OpenTamabe, pause.OpenHitachiota, pause.OpenMushiroda }, pause.BackSchool);
        (pause.KisaragiMenu, pause.TamabeMenu, pause.HitachiotaMenu, pause.MushirodaMenu, pause.DescriptionMenu) = (pages[0], pages[1], pages[2], pages[3], badges.DescriptionBlock);
        Btn("BadgesBack", schools, pause.ReturnBackMenu);
        return pause;
    }

    /// <summary>
    /// For example, Info(false, 0, "A school notice.", "The rest is torn away.") gives a
    /// non-cutscene Information with ID 0 and two pages.
    /// </summary>
    static Information Info(bool cutscene, int id, params string[] pages) => new Information { IsCutscene = cutscene, ID = id, Info = pages };

    /// <summary>
    /// Splits each (name, phrase) pair into parallel arrays of equal length. For the radio, Names
    /// is Radio, Brother and VisualMain holds sprites named Radio and Brother, while VisualSecond
    /// holds a Brother sprite on every line.
    /// </summary>
    static Dialogue Talk(bool cutscene, int id, params (string name, string phrase)[] lines) => new Dialogue
    {
        IsCutscene = cutscene,
        ID = id,
        Names = Array.ConvertAll(lines, l => l.name),
        Phrase = Array.ConvertAll(lines, l => l.phrase),
        VisualMain = Array.ConvertAll(lines, l => Art(l.name)),
        VisualSecond = Array.ConvertAll(lines, l => Art("Brother")),
    };
}
