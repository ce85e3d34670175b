/*
 * Drives the pause screen. Enabling it freezes game time, plays the open sound and shows the group
 * panel for the active character. Its button methods switch between the main, options, loading,
 * backpack and badge submenus, each hiding the current panels before showing the next. Resume and
 * ReturnMenu set Time.timeScale back to 1.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class PauseMenu : MonoBehaviour
{
    /// <summary>
    /// When Brother is the current player, 0 shows JunGroup1 and 1 shows JunGroup2; other values
    /// leave the group panels unchanged.
    /// </summary>
    public int GroupNumber;
    public AudioSource Source;
    public AudioClip OpenSound;
    public AudioClip Click;
    [Header("PlayerManager")]
    public GameObject IconsManager;
    [Header("GroupsInformation")]
    public GameObject GroupsManager;
    [Header("Groups")]
    public GameObject JunGroup1;
    public GameObject JunGroup2;
    public GameObject ChioGroup1;
    [Header("Options")]
    public GameObject OptionsManager;
    [Header("Loading")]
    public GameObject LoadManager;
    [Header("Backpack")]
    public GameObject BackManager;
    public GameObject BasicMenu;
    [Header("Badges")]
    public GameObject BadgesManager;
    public GameObject DescriptionMenu;
    [Header("Kisaragi")]
    public GameObject KisaragiMenu;
    [Header("Tamabe")]
    public GameObject TamabeMenu;
    [Header("Hitachiota")]
    public GameObject HitachiotaMenu;
    [Header("Mushiroda")]
    public GameObject MushirodaMenu;
    private void Start()
    {
        // OnEnable runs before Start on the first activation, so both freeze time then; later
        // openings rely on OnEnable alone.
        Time.timeScale = 0f;
    }
    private void OnEnable()
    {
        UpdateFrame();
        Time.timeScale = 0;
        // Three independent checks compare CurrentPlayer with Brother and Sister on
        // PlayersManager; if it matches neither, the group panels keep their previous state.
        if (IconsManager.GetComponent<PlayersManager>().CurrentPlayer == IconsManager.GetComponent<PlayersManager>().Brother && GroupNumber == 0)
        {
            JunGroup1.SetActive(true);
            JunGroup2.SetActive(false);
            ChioGroup1.SetActive(false);
        }
        if (IconsManager.GetComponent<PlayersManager>().CurrentPlayer == IconsManager.GetComponent<PlayersManager>().Brother && GroupNumber == 1)
        {
            JunGroup1.SetActive(false);
            JunGroup2.SetActive(true);
            ChioGroup1.SetActive(false);
        }
        if (IconsManager.GetComponent<PlayersManager>().CurrentPlayer == IconsManager.GetComponent<PlayersManager>().Sister)
        {
            JunGroup1.SetActive(false);
            JunGroup2.SetActive(false);
            ChioGroup1.SetActive(true);
        }
    }
    public void Resume()
    {
        EventsController.current.PauseOpen(false);
        Time.timeScale = 1f;
        Source.PlayOneShot(Click);
    }
    public void LeftGame()
    {
        // Application.Quit has no effect in the Editor.
        Application.Quit();
    }

    public void ReturnMenu()
    {
        // Loads build index 0. Time.timeScale is static and keeps its value across scene loads, so
        // it is reset here, or the loaded scene would start frozen.
        SceneManager.LoadScene(0);
        Time.timeScale = 1f;
    }
    public void OpenOptions()
    {
        BasicMenu.SetActive(false);
        GroupsManager.SetActive(false);
        OptionsManager.SetActive(true);
        Source.PlayOneShot(Click);
    }
    public void LoadMenu()
    {
        BasicMenu.SetActive(false);
        GroupsManager.SetActive(false);
        LoadManager.SetActive(true);
        Source.PlayOneShot(Click);
    }
    /// <summary>
    /// ReturnBack, SaveOptions and ReturnBackMenu go back to the main menu and play OpenSound
    /// through UpdateFrame rather than the click sound.
    /// </summary>
    public void ReturnBack()
    {
        LoadManager.SetActive(false);
        GroupsManager.SetActive(true);
        BasicMenu.SetActive(true);
        UpdateFrame();
    }
    public void SaveOptions()
    {
        OptionsManager.SetActive(false);
        GroupsManager.SetActive(true);
        BasicMenu.SetActive(true);
        UpdateFrame();
    }
    public void ReturnBackMenu()
    {
        BackManager.SetActive(false);
        // Hides both the backpack and the badge list panels, so this one back action works from
        // either.
        BadgesManager.SetActive(false);
        BasicMenu.SetActive(true);
        GroupsManager.SetActive(true);
        UpdateFrame();
    }
    /// <summary>
    /// Closes the description and all four school panels, whichever is open, and returns to the
    /// badge list.
    /// </summary>
    public void BackSchool()
    {
        DescriptionMenu.SetActive(false);
        KisaragiMenu.SetActive(false);
        TamabeMenu.SetActive(false);
        HitachiotaMenu.SetActive(false);
        MushirodaMenu.SetActive(false);
        BadgesManager.SetActive(true);
        Source.PlayOneShot(Click);
    }
    public void OpenBadgesMenu()
    {
        BasicMenu.SetActive(false);
        GroupsManager.SetActive(false);
        BadgesManager.SetActive(true);
        Source.PlayOneShot(Click);
    }
    /// <summary>
    /// Each school opener replaces the badge list with that school's panel; BackSchool reverses it.
    /// </summary>
    public void OpenKisaragi()
    {
        BadgesManager.SetActive(false);
        KisaragiMenu.SetActive(true);
        Source.PlayOneShot(Click);
    }
    public void OpenTamabe()
    {
        BadgesManager.SetActive(false);
        TamabeMenu.SetActive(true);
        Source.PlayOneShot(Click);
    }
    public void OpenHitachiota()
    {
        BadgesManager.SetActive(false);
        HitachiotaMenu.SetActive(true);
        Source.PlayOneShot(Click);
    }
    public void OpenMushiroda()
    {
        BadgesManager.SetActive(false);
        MushirodaMenu.SetActive(true);
        Source.PlayOneShot(Click);
    }
    public void BackpackMenu()
    {
        BasicMenu.SetActive(false);
        GroupsManager.SetActive(false);
        BackManager.SetActive(true);
        Source.PlayOneShot(Click);
    }
    void UpdateFrame()
    {
        Source.PlayOneShot(OpenSound);
    }
    public void ClickSoundPlay()
    {
        Source.PlayOneShot(Click);
    }
}
