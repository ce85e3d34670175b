/*
 * Loads one of five save slots. Load picks the slot file, shows the loading bar and loads the Name
 * scene asynchronously, then asks the new scene's SaveLoadManager to load that slot.
 * DontDestroyOnLoad keeps this object alive through the scene change, and it destroys itself half
 * a second after handing over.
 */
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;

public class Loader : MonoBehaviour
{
    public string Name;
    public GameObject LoadingBarObject;

    string FilePath;
    string Path1;
    string Path2;
    string Path3;
    string Path4;
    string Path5;
    string DirectoryPath;
    void Start()
    {
        DirectoryPath = Application.persistentDataPath + "/ElraZo/FirstEpisode/Save/";
        Path1 = DirectoryPath + "save1.satoko";
        Path2 = DirectoryPath + "save2.satoko";
        Path3 = DirectoryPath + "save3.satoko";
        Path4 = DirectoryPath + "save4.satoko";
        Path5 = DirectoryPath + "save5.satoko";

        // Without this, the object would be destroyed with the old scene before the coroutine
        // could call LoadGame.
        DontDestroyOnLoad(gameObject);
    }

    public void Load(int i)
    {
        // Slots 0 to 4 map to save1 to save5. Any other i keeps the previous FilePath, and with
        // none set File.Exists receives null and returns false.
        switch (i)
        {
            case 0:
                FilePath = Path1;
                break;
            case 1:
                FilePath = Path2;
                break;
            case 2:
                FilePath = Path3;
                break;
            case 3:
                FilePath = Path4;
                break;
            case 4:
                FilePath = Path5;
                break;
        }
        // A missing save file ends the call, with no loading bar and no scene load.
        if (!File.Exists(FilePath)) return;

        LoadingBarObject.GetComponent<LoadingBar>().StartLoadinBar();
        StartCoroutine(LoadYourAsyncScene(i));
    }

    IEnumerator LoadYourAsyncScene(int j)
    {
        AsyncOperation asyncLoad = SceneManager.LoadSceneAsync(Name);
        while (!asyncLoad.isDone)
        {
            yield return null;
        }

        // Runs after the new scene is loaded, so FindObjectOfType finds that scene's
        // SaveLoadManager. j is the same 0–4 slot index that was passed to Load.
        if (asyncLoad.isDone)
        {
            FindObjectOfType<SaveLoadManager>().LoadGame(j);
            Destroy(gameObject, 0.5f);
        }
    }
}
