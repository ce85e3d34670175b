/*
 * A joystick that calls Reverse whenever it is disabled.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class FixedJoystick : Joystick
{
    private void OnDisable()
    {
        Reverse();
    }
}
