/*
 * When the Player enters the trigger, blocks pausing and changes the screen effect. Half a second
 * later it plays the cutscene and then deactivates its own object.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Playables;

public class TriggerCutsceneStart : MonoBehaviour
{
    public PlayableDirector CurrentCutsceneDirector;

    private IEnumerator SleepTime()
    {
        EventsController.current.ValueControll(false);

        EventsController.current.ScreenEffectChange();

        // WaitForSeconds counts scaled time, so the delay lasts longer or does not end when
        // Time.timeScale is below 1.
        yield return new WaitForSeconds(0.5f);

        CurrentCutsceneDirector.Play();

        // Deactivating the object afterwards keeps the cutscene from starting a second time.
        gameObject.SetActive(false);
    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.tag == "Player")
        {
            StartCoroutine(SleepTime());
        }
    }
}
