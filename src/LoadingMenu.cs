/*
 * Save-loading menu that selects FirstEpisodeButton each time it appears and returns to Backmenu
 * with a click sound.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class LoadingMenu : MonoBehaviour
{
    int id;

    public GameObject FirstEpisodeButton;

    public GameObject Backmenu;

    public AudioSource Source;
    public AudioClip Click;
    void Start()
    {     
        // Clearing the selection first makes the EventSystem treat FirstEpisodeButton as a new
        // selection, even if it was already selected.
        EventSystem.current.SetSelectedGameObject(null);
        EventSystem.current.SetSelectedGameObject(FirstEpisodeButton);
    }

    /// <summary>
    /// Repeats the selection on every activation, because Start runs only the first time.
    /// </summary>
    private void OnEnable()
    {
        EventSystem.current.SetSelectedGameObject(null);
        EventSystem.current.SetSelectedGameObject(FirstEpisodeButton);
    }

    public void ReturnBack()
    {
        Source.PlayOneShot(Click);
        Backmenu.SetActive(true);
        gameObject.SetActive(false);
    }

    public void LoadindLastsave(int i)
    {
    }
}
