using UnityEngine;

public class ChangeGroup : MonoBehaviour
{
    public int Group;
    public GameObject PauseMenuObject;

    // Start is called before the first frame update
    void Start()
    {
        // Runs once at start; later changes to Group are not pushed to the pause menu.
        PauseMenuObject.GetComponent<PauseMenu>().GroupNumber = Group;
    }
}
