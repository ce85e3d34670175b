/*
 * Plays the first episode through the start's commands: walking and the camera, the two joystick
 * kinds, item and information pages, dialogues, the locked door's choice, the corpse's badge,
 * Sister's arrival and the cabinet. Each test gets a new instance, so the constructor starts a new
 * game in a fresh folder. Place and UseFacing put the Brother at a spot before something fires
 * there, and the returned lines name the sounds, music and cutscenes played.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

public class EpisodeTests : GameTest
{
    public EpisodeTests() => Episode();

    [Fact]
    public void TheJoystickWalksThePlayerAndTheCameraFollows()
    {
        Do("joy 1 0", "wait 0.5");
        var brother = Get<Animator>("Brother");
        Assert.InRange(Position("Brother").x, 1.3f, 1.7f);
        Assert.True(brother.GetBool("Walk"));
        // MoveX and MoveY take the input as given: for the diagonal below, MoveY stays 1, not the
        // 0.71 of a normalized direction.
        Assert.Equal((1f, 0f), (brother.GetFloat("MoveX"), brother.GetFloat("MoveY")));
        // Vector3 equality here allows a distance under 1e-5, so the camera must sit on the
        // Brother.
        Assert.Equal(Position("Brother"), Position("Camera"));
        Do("joy 1 1", "wait 0.1");
        Assert.Equal(1f, brother.GetFloat("MoveY"));
        Do("joy 0 0", "wait 0.05");
        var stopped = Position("Brother");
        Do("wait 0.3");
        Assert.Equal(stopped, Position("Brother"));
        Assert.False(brother.GetBool("Walk"));
        // After PlayerMove(true), left input leaves the Brother where he stopped.
        Get<PlayersManager>("Players").PlayerMove(true);
        Do("joy -1 0", "wait 0.3");
        Assert.Equal(stopped, Position("Brother"));
    }

    [Fact]
    public void FloatingAndDynamicJoysticksMoveTheirBackground()
    {
        // Reset drops the constructor's episode, so this scene holds only the two joysticks, each
        // with a 200 by 200 Background child.
        Engine.Reset();
        Engine.AddScene(0, "Sticks", () =>
        {
            foreach (var type in new[] { typeof(FloatingJoystick), typeof(DynamicJoystick) })
            {
                var stick = (Joystick)new GameObject(type.Name).AddComponent(type);
                stick.background = new GameObject("Background", typeof(RectTransform)).GetComponent<RectTransform>();
                stick.background.transform.parent = stick.transform;
                stick.background.sizeDelta = new Vector2(200, 200);
            }
        });
        Engine.Open(0);
        foreach (var stick in new Joystick[] { Get<FloatingJoystick>("FloatingJoystick"), Get<DynamicJoystick>("DynamicJoystick") })
        {
            Assert.False(stick.background.gameObject.activeSelf);
            stick.OnPointerDown(new PointerEventData(null) { position = new Vector2(400, 300) });
            Assert.True(stick.background.gameObject.activeSelf);
            Assert.Equal(new Vector2(400, 300), stick.background.anchoredPosition);
            // The drag ends 300 px right of the 400, 300 centre, past the 100 px half-width, so
            // input clamps to 1, 0. The dynamic stick then drags its background to 600, 100 short
            // of the pointer, while the floating one stays at 400.
            stick.OnDrag(new PointerEventData(null) { position = new Vector2(700, 300) });
            Assert.Equal((1f, 0f), (stick.Horizontal, stick.Vertical));
            Assert.Equal(stick is DynamicJoystick ? new Vector2(600, 300) : new Vector2(400, 300), stick.background.anchoredPosition);
            stick.OnPointerUp(null);
            Assert.Equal(0f, stick.Horizontal);
            Assert.False(stick.background.gameObject.activeSelf);
        }
    }

    [Fact]
    public void UseOnAnItemShowsItsPagesAndPutsItInTheBag()
    {
        // UseFacing faces up by default. The Key at 2, 0 shows its name and picture and types its
        // page: A at once, A ru 0.1 s later.
        Assert.Equal("sound: TakeItem", UseFacing(2, 0));
        Assert.Equal(("Key", "Key", "A"), (Text("ItemName"), Get<Image>("ItemPicture").sprite.name, Text("TextBox")));
        Do("wait 0.1");
        Assert.Equal("A ru", Text("TextBox"));
        Assert.False(Active("Key") || Active("Joystick") || Active("Message"));
        Assert.Equal(new[] { 0, -1, -1, -1, -1, -1 }, Bag.Bag);
        // The skip comes while the first page is still typing and still moves on to the second.
        Do("click ItemSkip", "wait 1");
        Assert.Equal("The tag says: storeroom.", Text("TextBox"));
        Do("click ItemSkip");
        Assert.False(Active("TextBox") || Active("ItemName") || Active("ItemSkip"));
        Assert.True(Active("Joystick"));
        Assert.Equal("", UseFacing(0, 0));
    }

    [Fact]
    public void InformationPagesAndACutsceneBlockRaisesItsId()
    {
        Assert.Equal("sound: TurnPage", UseFacing(4, 0));
        Do("wait 1");
        Assert.Equal("A school notice.", Text("TextBox"));
        Assert.True(Get<PlayerMovement>("Brother").Await);
        Do("click InfoSkip", "wait 1");
        Assert.Equal("The rest is torn away.", Text("TextBox"));
        Assert.Equal("sound: ClosePage", Do("click InfoSkip"));
        Assert.False(Active("TextBox") || Get<PlayerMovement>("Brother").Await);
        // The zones at 2, 20 and 4, 20 start their pages without Use; ColdAir is inactive once the
        // wind has started.
        Place(2, 20);
        Assert.Equal("music: Wind on Effects\nsound: TurnPage", Do("wait 0.03"));
        Assert.False(Active("ColdAir"));
        Do("click InfoSkip");
        Place(4, 20);
        Do("wait 1");
        // The corridor cutscene holds at speed 0 while its page is open and resumes at 1 on the
        // skip.
        Assert.Equal(("Something moved in the dark.", 0f), (Text("TextBox"), Speed("CorridorCutscene")));
        Do("click InfoSkip");
        Assert.Equal(1f, Speed("CorridorCutscene"));
    }

    [Fact]
    public void DialoguesShowNamesAvatarsAndTheNpcTurnsToThePlayer()
    {
        // Using the Girl while facing right, 1, 0, turns her LookX and LookY to -1, 0, towards the
        // Brother.
        Assert.Equal("sound: PointDialogue", UseFacing(7.3f, 1.2f, 1, 0));
        Assert.Equal((-1f, 0f), (Get<Animator>("Girl").GetFloat("LookX"), Get<Animator>("Girl").GetFloat("LookY")));
        Do("wait 1");
        Assert.Equal(("Girl", "You shouldn't be here.", "Girl", "Brother"), (Text("SpeakerName"), Text("TextBox"), Get<Image>("AvatarMain").sprite.name, Get<Image>("AvatarSecond").sprite.name));
        Do("click DialogueSkip", "wait 1");
        Assert.Equal(("Brother", "Neither should you."), (Text("SpeakerName"), Text("TextBox")));
        Assert.Equal("sound: EndDialogue", Do("click DialogueSkip"));
        Assert.False(Active("TextBox") || Active("Avatars") || Active("SpeakerName"));
        // The zone at 6, 20 starts the Voice lines on its own and turns the Brother up, MoveY 1.
        Place(6, 20);
        Do("wait 0.03");
        Assert.Equal(("Voice", 1f), (Text("SpeakerName"), Get<Animator>("Brother").GetFloat("MoveY")));
        Assert.False(Active("Whisper"));
        Place(0, 40);
        Do("wait 0.03");
        Assert.Equal(("Sister", 0f), (Text("SpeakerName"), Speed("TitleCutscene")));
        Do("wait 1", "click DialogueSkip");
        Assert.Equal(1f, Speed("TitleCutscene"));
    }

    [Fact]
    public void TheChoiceNeedsItsItemAndYesSwitchesItsObjects()
    {
        // Without the key the door only shows its locked page; the Key is then taken at 2, 0 and
        // both its pages skipped.
        UseFacing(10, 0);
        Assert.False(Active("ChoicePanel"));
        Do("wait 1");
        Assert.Equal("The door is locked.", Text("TextBox"));
        Do("click InfoSkip");
        UseFacing(2, 0);
        Do("click ItemSkip", "click ItemSkip");
        Assert.Equal("sound: Question", UseFacing(10, 0));
        Assert.Equal("Open the door with the key?", Text("ChoiceText"));
        Assert.True(Get<PlayerMovement>("Brother").Await);
        Assert.Equal("sound: No", Do("click No"));
        Assert.False(Active("ChoicePanel") || Active("OpenDoor") || Get<PlayerMovement>("Brother").Await);
        UseFacing(10, 0);
        Assert.Equal("sound: Yes", Do("click Yes"));
        Assert.True(Active("OpenDoor") && !Active("Door") && !Active("ChoicePanel"));
    }

    [Fact]
    public void TheCorpseGivesItsBadgeAndChangeRoomKeepsItForTheAlbum()
    {
        UseFacing(12, 0);
        Assert.Equal("Student ID", Text("ItemName"));
        Assert.True(Get<BadgesInventory>("BadgeFlags").KisaragiSchool[0]);
        Assert.False(Active("Body"));
        Do("click ItemSkip", "click ItemSkip");
        // At -3, 40 the title opens. Badge0 still reads Mochida Satoshi in the album, so the flag
        // outlived the scene change, while Badge1 stays ???.
        Place(-3, 40);
        Assert.Equal("scene opened: Title", Do("wait 0.1"));
        Do("click Badges", "click BadgesEpisode1", "click KisaragiSchool");
        Assert.Equal(new[] { "Mochida Satoshi", "???" }, new[] { Text("Badge0"), Text("Badge1") });
    }

    [Fact]
    public void ThePentagramBringsSisterAndHandsHerControl()
    {
        // The pentagram brings Sister in at once but hands her control only with SisterCutscene
        // half a second later; a Use before that plays nothing.
        Assert.Equal("music: RitualMusic on Music", UseFacing(14, 0));
        Assert.True(Active("Sister"));
        Assert.Equal("", Do("click Use"));
        var players = Get<PlayersManager>("Players");
        Assert.Same(players.Brother, players.CurrentPlayer);
        Assert.Equal("cutscene: SisterCutscene", Do("wait 0.5"));
        Assert.Same(players.Sister, players.CurrentPlayer);
        Assert.False(Get<PlayerMovement>("Brother").enabled);
        // Sister walks past 15.5 while the Brother, his movement disabled, stays at 14 to one
        // decimal place.
        Do("joy 1 0", "wait 0.3");
        Assert.True(Position("Sister").x > 15.5f);
        Assert.Equal(14f, Position("Brother").x, 1);
    }

    [Fact]
    public void TheExecutableSwitchesItsObjectsShowsItsPagesAndAddsItsItem()
    {
        UseFacing(16, 0);
        Assert.True(Active("OpenCabinet") && !Active("Cabinet"));
        Assert.Equal("Note", Text("ItemName"));
        Assert.Equal(1, Bag.Bag[0]);
    }
}
