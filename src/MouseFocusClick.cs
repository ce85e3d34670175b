/*
 * Adds an Update that runs each frame and does nothing.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class MouseFocusClick : MonoBehaviour
{

    void Update()
    {

    }
}
