/*
 * Hides the loading menu and episode start panels and shows the loading bar. Loader calls it just
 * before loading a save.
 */
using UnityEngine;

public class LoadingBar : MonoBehaviour
{
    public GameObject LoadingBarObject;
    public GameObject LoadingMenu1;
    public GameObject StartEpisode1;

    public void StartLoadinBar()
    {
        LoadingMenu1.SetActive(false);
        StartEpisode1.SetActive(false);
        LoadingBarObject.SetActive(true);
    }
}
