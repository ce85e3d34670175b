/*
 * Options panel whose only action returns to MainMenu with a click sound and hides itself.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class Options : MonoBehaviour
{
    public GameObject FirstButton;

    public AudioSource Source;
    public AudioClip Click;

    public GameObject MainMenu;

    public void ReturnToMenu()
    {
        Source.PlayOneShot(Click);
        MainMenu.SetActive(true);
        gameObject.SetActive(false);
    }
}
