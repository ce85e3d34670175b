/*
 * Badge menu for the first episode: it shows one school's panel in place of the school list, goes
 * back to that list, or hands control back to MainEpisodeController, with a click sound each time.
 */
using UnityEngine;

public class FirstEpisodeScript : MonoBehaviour
{
    public GameObject BadgesMenu;

    public GameObject Kisaragi;
    public GameObject Tamabe;
    public GameObject Hitachiota;
    public GameObject Mushiroda;

    public AudioSource Source;
    public AudioClip Click;

    public GameObject MainEpisodeController;

    public void OpenKisaragi()
    {
        BadgesMenu.SetActive(false);
        Kisaragi.SetActive(true);
        Source.PlayOneShot(Click);
    }
    public void OpenTamabe()
    {
        BadgesMenu.SetActive(false);
        Tamabe.SetActive(true);
        Source.PlayOneShot(Click);
    }

    public void OpenHitachiota()
    {
        BadgesMenu.SetActive(false);
        Hitachiota.SetActive(true);
        Source.PlayOneShot(Click);
    }
    public void OpenMushiroda()
    {
        BadgesMenu.SetActive(false);
        Mushiroda.SetActive(true);
        Source.PlayOneShot(Click);
    }

    /// <summary>
    /// Hides all four school panels instead of tracking which one is open, so it works whichever
    /// panel was shown.
    /// </summary>
    public void BackToSchoolList()
    {
        Kisaragi.SetActive(false);
        Tamabe.SetActive(false);
        Hitachiota.SetActive(false);
        Mushiroda.SetActive(false);

        BadgesMenu.SetActive(true);
        Source.PlayOneShot(Click);
    } 
    
    public void BackToMain()
    {
        Source.PlayOneShot(Click);
        MainEpisodeController.SetActive(true);
        gameObject.SetActive(false);
    }   
}
