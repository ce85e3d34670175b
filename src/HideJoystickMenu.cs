/*
 * Both lifecycle methods are empty, so this component does nothing at runtime.
 */
using UnityEngine;

public class HideJoystickMenu : MonoBehaviour
{
    void Start()
    {

    }
    void Update()
    {
    }
}
