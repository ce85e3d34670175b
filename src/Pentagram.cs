/*
 * StartTeleport runs CameraTeleport only while the static CanTeleport is true. The coroutine
 * clears the flag, triggers the screen effect and room music, shows Sister, and after 0.5 s
 * schedules the flag to be re-enabled, calls ChangePlayer and plays the cutscene.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.Playables;

public class Pentagram : MonoBehaviour
{
	/// <summary>
	/// Static, so one flag guards every Pentagram; further calls within about 0.9 s (0.5 + 0.4) are
	/// ignored.
	/// </summary>
	public static bool CanTeleport;
	public AudioClip RoomAudioClip;
	public GameObject Sister;
	public PlayableDirector ChiosCutscene;
    // Start is called before the first frame update
    void Start()
    {
        CanTeleport = true; 
    }
    IEnumerator CameraTeleport()
	{
		CanTeleport = false;
		EventsController.current.ScreenEffectChange();

		EventsController.current.RoomMusicChanged(RoomAudioClip);
		Sister.SetActive(true);
		yield return new WaitForSeconds(0.5f);

		StartCoroutine(TeleportReady());
		EventsController.current.ChangePlayer();
		ChiosCutscene.Play();
	}
	IEnumerator TeleportReady()
	{
		yield return new WaitForSeconds(0.4f);
		CanTeleport = true;

	}
	public void StartTeleport()
	{
		if (CanTeleport == true)
			StartCoroutine(CameraTeleport());
	}
}
