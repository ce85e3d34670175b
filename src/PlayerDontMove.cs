/*
 * While enabled, freezes the current player, blocks pausing and hides the joystick on every frame.
 * Disabling the component undoes all three.
 */
using UnityEngine;

public class PlayerDontMove: MonoBehaviour
{
    [Header("Joystick Hud")]
    public GameObject Joystick;

    /// <summary>
    /// This repeats every frame, so any other script that unfreezes the player is overridden until
    /// the component is disabled.
    /// </summary>
    void Update()
    {
        FindObjectOfType<PlayersManager>().PlayerMove(true);
        EventsController.current.ValueControll(false);
        Joystick.SetActive(false);
    }

    private void OnDisable()
    {
        FindObjectOfType<PlayersManager>().PlayerMove(false);
        EventsController.current.ValueControll(true);
        Joystick.SetActive(true);
    }
}
