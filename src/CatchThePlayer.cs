/*
 * Each time this object is enabled, it starts the screen transition, moves the player to ExitPoint
 * facing angle 0, swaps the room music, blacks the screen and then plays the assigned cutscene.
 */
using UnityEngine;
using UnityEngine.Playables;

public class CatchThePlayer : MonoBehaviour
{
    public Transform ExitPoint;
    public AudioClip RoomAudioClip;
    public PlayableDirector CurrentCutsceneDirector;

    private void OnEnable()
    {
        EventsController.current.ScreenEffectChange();
        EventsController.current.PlayerTeleported(ExitPoint.position.x, ExitPoint.position.y, 0);
        EventsController.current.RoomMusicChanged(RoomAudioClip);
        EventsController.current.ScreenEffectBlack();
        CurrentCutsceneDirector.Play();
    }
}
