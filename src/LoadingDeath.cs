/*
 * When shown, selects FirstButton for controller navigation and raises ValueControll(false); on
 * each enable it also hides the joystick.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class LoadingDeath : MonoBehaviour
{
    public GameObject FirstButton;
    public GameObject Joystick;
    
    void Start()
    {
        // Clearing first forces FirstButton to be selected again even when it was already the
        // selected object.
        EventSystem.current.SetSelectedGameObject(null);
        EventSystem.current.SetSelectedGameObject(FirstButton);
        EventsController.current.ValueControll(false);
    }

    private void OnEnable()
    {
        EventSystem.current.SetSelectedGameObject(null);
        EventSystem.current.SetSelectedGameObject(FirstButton);
        EventsController.current.ValueControll(false);
        Joystick.SetActive(false);
    }
}
