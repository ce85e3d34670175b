/*
 * Tracks which of two characters is controlled and handles interaction. Start caps the frame rate
 * at 30, subscribes to the teleport, facing and switch events, and limits raycasts to the
 * "Iterable" layer. Update turns full joystick pushes into a ray direction, length and Side.
 * ButtonUsePress casts that ray and sends the hit object's tag to the matching reader component.
 * PlayerMove and every tag branch go through CurrentPlayer's PlayerMovement, so CurrentPlayer must
 * have one.
 */
using System.Collections.Generic;
using System.Collections;
using UnityEngine;

public class PlayersManager : MonoBehaviour
{
    public GameObject Brother;
    public GameObject Sister;
    public GameObject CurrentPlayer;
    RaycastHit2D Hit;
    Vector2 RayDirection;
    LayerMask Mask;
    /// <summary>
    /// Starts at 0.3 from Start; after that, Update sets 0.5 sideways, 0.9 up and 0.7 down.
    /// </summary>
    public float RayLength;
    int Side;

    public FixedJoystick variableJoystick;

    void Start()
    {
        Application.targetFrameRate = 30;

        EventsController.current.onPlayerTeleported += Teleported;
        EventsController.current.onPlayerDirection += LookDirection;
        EventsController.current.onChangePlayer += ChangePlayer;

        RayLength = 0.3f;

        Mask = LayerMask.GetMask("Iterable");
    }

    public void ChangePlayer()
    {
        // Turns on movement for the newly current character only and clears the other's Walk flag
        // so it stops animating. If CurrentPlayer is neither character, control passes to Brother.
        if (CurrentPlayer == Brother)
        {
            CurrentPlayer = Sister;
            Sister.GetComponent<PlayerMovement>().enabled = true;
            Brother.GetComponent<PlayerMovement>().enabled = false;

            Brother.GetComponent<Animator>().SetBool("Walk", false);
        }
        else
        {
            CurrentPlayer = Brother;
            Sister.GetComponent<PlayerMovement>().enabled = false;
            Brother.GetComponent<PlayerMovement>().enabled = true;

            Sister.GetComponent<Animator>().SetBool("Walk", false);
        }
    }

    public void PlayerMove(bool value)
    {
        CurrentPlayer.GetComponent<PlayerMovement>().Await = value;
    }

    private void LookDirection(int angle)
    {
        // Angle 0 faces right, 180 left, 90 up and 270 down. Any other angle leaves the facing as
        // it was.
        switch (angle)
        {
            case 0:
                CurrentPlayer.GetComponent<PlayerMovement>().XAxisAnimation(1);
                CurrentPlayer.GetComponent<PlayerMovement>().YAxisAnimation(0);
                break;
            case 180:
                CurrentPlayer.GetComponent<PlayerMovement>().XAxisAnimation(-1);
                CurrentPlayer.GetComponent<PlayerMovement>().YAxisAnimation(0);
                break;
            case 90:
                CurrentPlayer.GetComponent<PlayerMovement>().YAxisAnimation(1);
                CurrentPlayer.GetComponent<PlayerMovement>().XAxisAnimation(0);
                break;
            case 270:
                CurrentPlayer.GetComponent<PlayerMovement>().YAxisAnimation(-1);
                CurrentPlayer.GetComponent<PlayerMovement>().XAxisAnimation(0);
                break;
        }
    }

    IEnumerator SleepTime(float x, float y, int angle)
    {
        // Freezes input and turns physics off, so the move below is not resolved against
        // colliders. Both are restored afterwards.
        PlayerMove(true);
        CurrentPlayer.GetComponent<PlayerMovement>().Rigid.simulated = false;
        // WaitForSeconds counts scaled time, so the move waits while Time.timeScale is 0.
        yield return new WaitForSeconds(0.4f);
        LookDirection(angle);
        CurrentPlayer.transform.position = new Vector2(x, y);

        CurrentPlayer.GetComponent<PlayerMovement>().Rigid.simulated = true;
        PlayerMove(false);
    }

    private void Teleported(float x, float y, int angle)
    {
        StartCoroutine(SleepTime(x, y, angle));
    }

    public void ButtonPausePress()
    {
        EventsController.current.PauseOpen(true);
    }

    public void ButtonUsePress()
    {
        // The ray starts 0.23 units below the player's position and only hits colliders on the
        // "Iterable" layer.
        Hit = Physics2D.Raycast(new Vector2(CurrentPlayer.transform.position.x, CurrentPlayer.transform.position.y - 0.23f),
               RayDirection, RayLength, Mask);

        if (Hit.collider != null)
        {
            // Each tag branch checks Await, so interaction is ignored while the player is frozen.
            // Every branch calls components that objects with that tag must carry.
            if (Hit.collider.tag == "Corpse" && CurrentPlayer.GetComponent<PlayerMovement>().Await == false)
            {
                Hit.collider.GetComponent<ItemReader>().DialogueRead();

                Hit.collider.GetComponent<AddBadges>().OpenBadge();
            }

            if (Hit.collider.tag == "Item" && CurrentPlayer.GetComponent<PlayerMovement>().Await == false)
            {
                Hit.collider.GetComponent<ItemReader>().DialogueRead();

                Hit.collider.GetComponent<ItemAddToInventory>().Add();
            }

            if (Hit.collider.tag == "Information" && CurrentPlayer.GetComponent<PlayerMovement>().Await == false)
            {
                Hit.collider.GetComponent<InformationReader>().DialogueRead();
            }

            if (Hit.collider.tag == "Speaker" && CurrentPlayer.GetComponent<PlayerMovement>().Await == false)
            {
                Hit.collider.GetComponent<DialogueReader>().DialogueRead();
            }

            if (Hit.collider.tag == "ChoiceMember" && CurrentPlayer.GetComponent<PlayerMovement>().Await == false)
            {
                Hit.collider.GetComponent<ChoiceReader>().OpenChoiceMenu();
            }

            if (Hit.collider.tag == "NPC" && CurrentPlayer.GetComponent<PlayerMovement>().Await == false)
            {
                // Side is the way the player faces: 0 left, 1 down, 2 right, 3 up. LookAtPlayer turns
                // the NPC the opposite way, toward the player.
                Hit.collider.GetComponent<LookAtPlayer>().LookAtSide(Side);

                Hit.collider.GetComponent<DialogueReader>().DialogueRead();
            }

            if (Hit.collider.tag == "Pentagram" && CurrentPlayer.GetComponent<PlayerMovement>().Await == false)
            {
                Hit.collider.GetComponent<Pentagram>().StartTeleport();
            }

            // An "Executable" object starts its scene trigger first, then reads its text and adds
            // its item.
            if (Hit.collider.tag == "Executable" && CurrentPlayer.GetComponent<PlayerMovement>().Await == false)
            {
                Hit.collider.GetComponent<ObjectsSceneController>().TriggerStart();

                Hit.collider.GetComponent<ItemReader>().DialogueRead();

                Hit.collider.GetComponent<ItemAddToInventory>().Add();
            }

            if (Hit.collider.tag == "SavePoint" && CurrentPlayer.GetComponent<PlayerMovement>().Await == false)
            {
                Hit.collider.GetComponent<SaveMenuOpen>().OpenMenu();
            }
        }
    }


    void Update()
    {
        // RayDirection and Side change only on a full push of exactly 1 or -1 and otherwise keep
        // their last value. Before the first full push, RayDirection is the zero vector.
        if (variableJoystick.Horizontal == 1)
        {
            RayDirection = Vector2.right;
            RayLength = 0.5f;
            Side = 2;
        }
        else if (variableJoystick.Horizontal == -1)
        {
            RayDirection = -Vector2.right;
            RayLength = 0.5f;
            Side = 0;
        }

        // The vertical check runs after the horizontal one, so on a full diagonal push the
        // vertical direction wins.
        if (variableJoystick.Vertical == 1)
        {

            RayDirection = Vector2.up;
            RayLength = 0.9f;
            Side = 3;
        }
        else if (variableJoystick.Vertical == -1)
        {
            RayDirection = -Vector2.up;
            RayLength = 0.7f;
            Side = 1;
        }
    }
}
