/*
 * On every frame, locks and hides the cursor and restores the last selected UI object whenever the
 * selection becomes null.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class HideCursor : MonoBehaviour
{
    private GameObject LastSelectedButton;

    void Start()
    {
        // An empty GameObject gives the first null selection something to fall back to.
        LastSelectedButton = new GameObject();
    }

    void Update()
    {
        Cursor.lockState = CursorLockMode.Locked;

        Cursor.visible = false;

        if(EventSystem.current.currentSelectedGameObject == null)
        {
            EventSystem.current.SetSelectedGameObject(LastSelectedButton);
        }
        else
        {
            LastSelectedButton = EventSystem.current.currentSelectedGameObject;
        }

    }

}
