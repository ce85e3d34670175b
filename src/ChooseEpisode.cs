/*
 * Switches from the episode-choice panel to either the first-episode canvas or the main menu with
 * a click sound. The target is shown before this panel hides itself.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class ChooseEpisode : MonoBehaviour
{
    public GameObject FirstEpisodeCanvas;
    public GameObject MainMenu;

    public AudioSource Source;
    public AudioClip Click;

    public void OpenFirstEpisode()
    {
        Source.PlayOneShot(Click);
        FirstEpisodeCanvas.SetActive(true);
        gameObject.SetActive(false);
    }
    public void ReturnToMenu()
    {
        Source.PlayOneShot(Click);
        MainMenu.SetActive(true); 
        gameObject.SetActive(false);
    }
}
