/*
 * When the Player enters the trigger, changes the screen effect, sends the player to ExitPoint,
 * switches the room music, blackens the screen and plays the cutscene.
 */
using UnityEngine;
using UnityEngine.Playables;

public class ToTittleCutscene : MonoBehaviour
{
    public Transform ExitPoint;

    public AudioClip RoomAudioClip;

    public PlayableDirector CurrentCutsceneDirector;

    private void OnTriggerEnter2D(Collider2D collision)
    {
        if(collision.tag == "Player")
        {
            EventsController.current.ScreenEffectChange();

            // The angle 0 asks for a right-facing player, which is the mapping in
            // PlayersManager.LookDirection.
            EventsController.current.PlayerTeleported(ExitPoint.position.x, ExitPoint.position.y, 0);

            EventsController.current.RoomMusicChanged(RoomAudioClip);

            EventsController.current.ScreenEffectBlack();

            CurrentCutsceneDirector.Play();
        }
    }
}
