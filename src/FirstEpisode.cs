/*
 * Episode panel that loads the scene named Name asynchronously, or swaps itself for the episode
 * list or the loading screen with a click sound.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class FirstEpisode : MonoBehaviour
{
    public string Name;

    public GameObject ChooseEpisodes;
    public GameObject LoadingScreen;

    public AudioSource Source;
    public AudioClip Click;

    /// <summary>
    /// Unlike the other buttons here, this plays no click.
    /// </summary>
    public void StartGame()
    {
        StartCoroutine(LoadYourAsyncScene());
    }
    public void ReturnBack()
    {
        Source.PlayOneShot(Click);
        ChooseEpisodes.SetActive(true);
        gameObject.SetActive(false);
    }

    public void Loadind()
    {
        Source.PlayOneShot(Click);
        LoadingScreen.SetActive(true);
        gameObject.SetActive(false);
    }


    /// <summary>
    /// Yields once per frame until loading finishes and does nothing afterwards.
    /// </summary>
    IEnumerator LoadYourAsyncScene()
    {
        AsyncOperation asyncLoad = SceneManager.LoadSceneAsync(Name);
        while (!asyncLoad.isDone)
        {
            yield return null;
        }
    }
}
