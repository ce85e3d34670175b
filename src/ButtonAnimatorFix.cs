/*
 * While this button is the EventSystem's selected object, Update forces its Animator into the
 * "Selected" state on every frame.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class ButtonAnimatorFix : MonoBehaviour
{
    void Update()
    {
        if (EventSystem.current.currentSelectedGameObject == gameObject)
        {
            gameObject.GetComponent<Animator>().CrossFade("Selected", 0);
        }
    }
}
