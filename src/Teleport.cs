/*
 * Moves the player to ExitPoint when the trigger is entered. Start turns Direction into degrees:
 * Right 0, Up 90, Left 180, Down 270. On entry, the trigger raises the screen effect, teleport,
 * music and room-name events, and plays the room-change sound. It also calls ValueControll(false)
 * for 1.4 seconds.
 */
using System.Collections;
using UnityEngine;

public class Teleport : MonoBehaviour
{
	public Transform ExitPoint;
	public AudioClip RoomAudioClip;
	public enum PlayerAngle
	{
		Up,
		Right,
		Left,
		Down
	}
	private int Angle;
	public PlayerAngle Direction;
	public string NextRoomName;
	private void Start()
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
	}
	/// <summary>
	/// WaitForSeconds counts scaled time, so with timeScale at 0 the ValueControll(true) call waits
	/// until time resumes.
	/// </summary>
	IEnumerator PauseSleepTime()
	{
		EventsController.current.ValueControll(false);
		yield return new WaitForSeconds (1.4f);
		EventsController.current.ValueControll(true);
    }
    /// <summary>
    /// Fires once when the player enters the trigger.
    /// </summary>
    private void OnTriggerEnter2D(Collider2D collision)
	{

		if (collision.tag == "Player")
		{
			EventsController.current.ScreenEffectChange();
			EventsController.current.PlayerTeleported(ExitPoint.position.x, ExitPoint.position.y, Angle);
			EventsController.current.RoomMusicChanged(RoomAudioClip);
			EventsController.current.ScreenRoom(NextRoomName);
			StartCoroutine(PauseSleepTime());
            EventsController.current.RoomChangedSound();
        }
	}
}
