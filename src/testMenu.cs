/*
 * TestRoom loads the scene at build index 0 synchronously.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class testMenu : MonoBehaviour
{
    public int id;
    public void TestRoom()
    {
        SceneManager.LoadScene(0);
    }



}
