/*
 * Switches this object's AudioSource to the clip sent with onRoomMusicChanged and plays it from
 * the start.
 */
using UnityEngine;

public class RoomMusicManager : MonoBehaviour
{
    void Start()
    {
        EventsController.current.onRoomMusicChanged += MusicChange;
    }
    private void MusicChange(AudioClip Clip)
    {
        gameObject.GetComponent<AudioSource>().clip = Clip;
        gameObject.GetComponent<AudioSource>().Play();
    }
}
