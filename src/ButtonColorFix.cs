/*
 * On every frame, sets the button's normal color to SelectedColor while the EventSystem has this
 * button selected, and to NormalColor otherwise.
 */
using UnityEngine.UI;
using UnityEngine;
using UnityEngine.EventSystems;
public class ButtonColorFix : MonoBehaviour
{
    public Color SelectedColor;
    public Color NormalColor;

    void Update()
    {
        // ColorBlock is a struct, so the edited copy has to be assigned back to colors for the
        // change to take effect.
        ColorBlock cb = gameObject.GetComponent<Button>().colors;

        if (EventSystem.current.currentSelectedGameObject == gameObject)
        {
            cb.normalColor = SelectedColor;
            gameObject.GetComponent<Button>().colors = cb;
        }
        else
        {
            cb.normalColor = NormalColor;
            gameObject.GetComponent<Button>().colors = cb;
        }
    }
}
