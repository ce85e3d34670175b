/*
 * Raises ScreenEffectHit each time the object is enabled, and ImageEffect answers with its Hit
 * animation.
 */
using UnityEngine;

public class HitScreenCutscenes : MonoBehaviour
{
    private void OnEnable()
    {
        EventsController.current.ScreenEffectHit();
    }
}
