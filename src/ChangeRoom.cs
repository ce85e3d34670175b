/*
 * When the object starts, it saves all badges and then loads the scene whose build index is id.
 */
using UnityEngine.SceneManagement;
using UnityEngine;

public class ChangeRoom : MonoBehaviour
{
    public int id;
    public GameObject Badges;

    void Start()
    {
        // Badges are saved before LoadScene, while the current scene's BadgesInventory still
        // exists.
        Badges.GetComponent<BadgesInventory>().SaveAllBasges();

        SceneManager.LoadScene(id);
    }
}
