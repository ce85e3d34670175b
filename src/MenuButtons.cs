/*
 * Main menu buttons. Start, Badges and Options each play a click, show their panel and hide the
 * main menu, while Quit exits the application.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class MenuButtons : MonoBehaviour
{


    public GameObject BadgesMenu;
    public GameObject OptionsMenu;
    public GameObject StartMenu;

    public AudioSource Source;
    public AudioClip Click;


    public void OpenStart()
    {
        Source.PlayOneShot(Click);
        StartMenu.SetActive(true);
        gameObject.SetActive(false);
    }

    public void OpenBadges()
    {
        Source.PlayOneShot(Click);
        BadgesMenu.SetActive(true);
        gameObject.SetActive(false);
    }

    public void OpenOptions()
    {
        Source.PlayOneShot(Click);
        OptionsMenu.SetActive(true);
        gameObject.SetActive(false);
    }

    /// <summary>
    /// No click is played here, and Application.Quit does nothing inside the Unity editor.
    /// </summary>
    public void Quit()
    {
        Application.Quit();
    }
}
