/*
 * Turns the three screen-effect events into the Animator triggers LocationChange, Black and Hit on
 * this object.
 */
using UnityEngine;

public class ImageEffect : MonoBehaviour
{
    private void Start()
    {
        // The object needs an Animator with these trigger names; GetComponent looks it up again on
        // each call.
        EventsController.current.onScreenEffectChange += ChangeEffect;
        EventsController.current.onScreenEffectBlack += Void;
        EventsController.current.onScreenEffectHit += HitScreen;
    }
    public void ChangeEffect()
    {
        gameObject.GetComponent<Animator>().SetTrigger("LocationChange");
    }
    public void Void()
    {
        gameObject.GetComponent<Animator>().SetTrigger("Black");
    }
    public void HitScreen()
    {
        gameObject.GetComponent<Animator>().SetTrigger("Hit");
    }
}
