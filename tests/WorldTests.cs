/*
 * Checks the episode's world: teleports between rooms, cutscene zones, the monster's show, chase
 * and catch, and the flickering lamp and candles. Each test starts a new game and uses Place to
 * set off what waits at a spot.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using Xunit;

public class WorldTests : GameTest
{
    public WorldTests() => Episode();

    [Fact]
    public void ATeleportMovesThePlayerToTheNextRoom()
    {
        Assert.Equal(-1f, Get<Animator>("Brother").GetFloat("MoveY"));
        Place(-2.5f, 0);
        Assert.Equal("music: CorridorMusic on Music\nsound: Steps", Do("wait 0.03"));
        Assert.Equal(1, Get<Animator>("ScreenEffect").Triggers["LocationChange"]);
        // The move is delayed. At 0.33 s the Brother is still at -2.5 and Pause does nothing; at
        // 0.43 s he stands at 0, 20 facing right, with Corridor named. Pause stays blocked at 1.23
        // s and opens at 1.43 s.
        Assert.Equal("", Do("wait 0.3", "click Pause"));
        Assert.Equal(("", -2.5f), (Text("RoomName"), Position("Brother").x));
        Do("wait 0.1");
        Assert.Equal(("Corridor", 1, new Vector3(0, 20, 0), 1f), (Text("RoomName"), Get<Animator>("RoomName").Triggers["SetName"], Position("Brother"), Get<Animator>("Brother").GetFloat("MoveX")));
        Assert.Equal("", Do("wait 0.8", "click Pause"));
        Assert.Equal("sound: PauseOpen", Do("wait 0.2", "click Pause"));
        Do("click Resume");
        // The corridor's teleport at -2.5, 20 leads back to the hall at -1.5, 0.
        Place(-2.5f, 20);
        Do("wait 0.5");
        Assert.Equal(("Hall", new Vector3(-1.5f, 0, 0)), (Text("RoomName"), Position("Brother")));
    }

    [Fact]
    public void CutscenesFreezeThePlayerPlayAndWaitForTheirDialogue()
    {
        Place(4, 20);
        Do("wait 0.03");
        Assert.Equal(1, Get<Animator>("ScreenEffect").Triggers["Hit"]);
        Assert.True(Get<PlayerMovement>("Brother").Await);
        // After the page closes, the Brother is still held and Pause plays nothing. The joystick
        // is off screen until CorridorCutscene runs, which removes the zone and frees him.
        Assert.Equal("sound: ClosePage", Do("click InfoSkip", "wait 0.03", "click Pause"));
        Assert.True(Get<PlayerMovement>("Brother").Await);
        Assert.Equal("no joystick on the screen\ncutscene: CorridorCutscene", Do("joy 1 0", "wait 0.5"));
        Assert.False(Active("CutsceneZone") || Get<PlayerMovement>("Brother").Await);
        Assert.True(Active("Joystick"));
        Assert.Equal(1f, Speed("CorridorCutscene"));

        Place(0, 23);
        // The yard zone at 0, 23 fires Black and holds TitleCutscene at speed 0; the Brother
        // reaches 0, 40 within 0.4 s.
        Assert.Equal("music: YardMusic on Music\ncutscene: TitleCutscene", Do("wait 0.03"));
        Assert.Equal((1, 0f), (Get<Animator>("ScreenEffect").Triggers["Black"], Speed("TitleCutscene")));
        Do("wait 0.4");
        Assert.Equal(new Vector3(0, 40, 0), Position("Brother"));
        Place(3, 40);
        Do("wait 0.03");
        Assert.Equal("scene opened: Title", Do("click ToTitle", "wait 0.03"));
    }

    [Fact]
    public void TheMonsterShowsChasesAndCatchesThePlayer()
    {
        Place(11, 20);
        Do("wait 0.03");
        Assert.True(Active("Monster"));
        // A rat with a body and a collider placed on the monster catches nothing.
        new GameObject("Rat", typeof(Rigidbody2D), typeof(Collider2D)).transform.position = Position("Monster");
        Do("wait 0.03");
        Assert.Equal((1f, false), (Time.timeScale, Active("ChoicePanel")));
        Place(10.9f, 25);
        float x = Position("Monster").x;
        // At 10.9, 25 the monster stays put; at 12.5, 20 it moves 0.85 to 1.05 left in 0.5 s,
        // which is 1.7 to 2.1 units a second.
        Do("wait 0.5");
        Assert.Equal(x, Position("Monster").x);
        Place(12.5f, 20);
        Do("wait 0.5");
        Assert.InRange(Position("Monster").x, x - 1.05f, x - 0.85f);
        Assert.Equal(-1f, Get<Animator>("Monster").GetFloat("MoveX"));
        Place(9, 20);
        // Leaving to 9, 20 hides the monster and returns it to x 20.
        Do("wait 0.03");
        Assert.Equal((false, 20f), (Active("Monster"), Position("Monster").x));
        Place(11, 20);
        Do("wait 0.03");
        Place(12.5f, 20);
        Assert.Equal("sound: Question", Do("wait 3.5"));
        Assert.Equal(("It caught you. Try again?", 0f), (Text("ChoiceText"), Time.timeScale));
        Assert.False(Active("Joystick") || Active("TextBox"));
        for (int i = 0; i < 2; i++)
        {
            Assert.Equal("music: CorridorMusic on Music\ncutscene: CatchCutscene\nsound: Yes", Do("click Yes"));
            Assert.Equal(1f, Time.timeScale);
            Do("wait 0.4");
            Assert.Equal(new Vector3(0, 20, 0), Position("Brother"));
            // Standing on the monster gets the Brother caught again, so the next Yes has a choice
            // to answer.
            Place(Position("Monster").x, 20);
            Do("wait 0.03");
        }
        Do("click No");
        Assert.True(Active("DeathLoadMenu") && !Active("Joystick"));
        Assert.Same(Find("DeathLoad1"), EventSystem.current.currentSelectedGameObject);
        Assert.Equal("", Do("click Pause"));
    }

    [Fact]
    public void TheLightFlickersAndTheMonsterRoarsOnEachShow()
    {
        float z = Position("Lamp").z;
        Assert.InRange(z, -2f, -1f);
        Do("wait 0.6");
        Assert.InRange(Position("Lamp").z, -2f, -1f);
        Assert.NotEqual(z, Position("Lamp").z);
        Assert.InRange(Get<Animator>("Candles").GetFloat("StartFrame"), 0f, 1f);
        Assert.True(Get<Animator>("Candles").Floats.ContainsKey("StartFrame"));
        Place(11, 20);
        // The monster roars on every show, not only the first.
        Assert.Equal("sound: Roar", Do("wait 0.03"));
        Place(9, 20);
        Do("wait 0.03");
        Place(11, 20);
        Assert.Equal("sound: Roar", Do("wait 0.03"));
    }
}
