/*
 * Menu panel that opens the first episode's menu or returns to the main menu, playing a click and
 * hiding itself after showing the target.
 */
using UnityEngine;

public class Episodes : MonoBehaviour
{
    public GameObject MainMenu;
    public GameObject FirstEpisode;

    public AudioSource Source;
    public AudioClip Click;

    public void OpenFirstEpisodeMenu()
    {
        Source.PlayOneShot(Click);
        FirstEpisode.SetActive(true);
        gameObject.SetActive(false);
    } 
    
    public void ReturnToMain()
    {
        Source.PlayOneShot(Click);
        MainMenu.SetActive(true);
        gameObject.SetActive(false);
    }
}
