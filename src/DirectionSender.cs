/*
 * Turns the chosen Direction into an angle in degrees once, at Start, and passes it to
 * EventsController.current.PlayerDirection.
 */
using UnityEngine;


public class DirectionSender : MonoBehaviour
{
    public enum PlayerAngle
    {
        Up,
        Right,
        Left,
        Down
    }

    public PlayerAngle Direction;

    int Angle;

    /// <summary>
    /// Angles go Right 0, Up 90, Left 180 and Down 270.
    /// </summary>
    void Start()
    {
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

        // EventsController.current must already be set when this Start runs.
        EventsController.current.PlayerDirection(Angle);
    }

   
}
