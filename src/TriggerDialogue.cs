/*
 * When the player enters this trigger, optionally plays a sound, turns the player to the set
 * direction, starts the dialogue and then deactivates itself, so it fires once per activation.
 */
using UnityEngine;

public class TriggerDialogue : MonoBehaviour
{
    public enum PlayerAngle { Up, Right, Left, Down}

    public Dialogue Sentences;
    public AudioSource Source;
    public AudioClip Clip;
    public bool CanSound;
    public PlayerAngle Direction;
    private int Angle;
    private void Start()
    {
        // Angles are degrees counterclockwise from right, as sent through PlayerDirection: Right
        // 0, Up 90, Left 180, Down 270.
        switch (Direction)
        {
            case PlayerAngle.Up:
                Angle = 90;
                break;
            case PlayerAngle.Right:
                Angle = 0;
                break;
            case PlayerAngle.Left:
                Angle = 180;
                break;
            case PlayerAngle.Down:
                Angle = 270;
                break;
        }
    }
    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.tag == "Player")
        {
            if (CanSound == true)
            {
                Source.clip = Clip;
                Source.Play();
            }
            EventsController.current.PlayerDirection(Angle);
            EventsController.current.DialogueTake(Sentences);
            gameObject.SetActive(false);
        }
    }
}
