/*
 * When the player enters, optionally plays a sound, starts the information text and deactivates
 * itself, so it fires once per activation.
 */
using UnityEngine;

public class TriggerInformation : MonoBehaviour
{
    public Information SomeText;
    public AudioSource Source;
    public AudioClip Clip;
    public bool CanSound;
    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.tag == "Player")
        {
            if (CanSound == true)
            {
                Source.clip = Clip;
                Source.Play();
            }
            EventsController.current.InformationTake(SomeText);
            gameObject.SetActive(false);
        }
    }
}
