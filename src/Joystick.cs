using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// On-screen stick. A drag sets the input to the pointer's offset from the background's centre over
/// the background's radius, at most length 1; each axis reads -1, 0 or 1.
/// </summary>
public class Joystick : MonoBehaviour, IPointerDownHandler, IDragHandler, IPointerUpHandler
{
    public float Horizontal { get { return (float)System.Math.Round(input.x); } }
    public float Vertical { get { return (float)System.Math.Round(input.y); } }

    public RectTransform background;

    private Vector2 input = Vector2.zero;

    protected virtual void Start()
    {
    }

    public virtual void OnPointerDown(PointerEventData eventData)
    {
        OnDrag(eventData);
    }

    public virtual void OnDrag(PointerEventData eventData)
    {
        Vector2 radius = background.sizeDelta / 2;
        input = (eventData.position - background.anchoredPosition) / radius;
        HandleInput(input.magnitude, input.normalized, radius, null);
    }

    protected virtual void HandleInput(float magnitude, Vector2 normalised, Vector2 radius, Camera cam)
    {
        if (magnitude > 1)
            input = normalised;
    }

    public virtual void OnPointerUp(PointerEventData eventData)
    {
        Reverse();
    }

    /// <summary>
    /// Sets the input back to zero, so the player stops.
    /// </summary>
    public void Reverse()
    {
        input = Vector2.zero;
    }

    protected Vector2 ScreenPointToAnchoredPosition(Vector2 screenPosition)
    {
        return screenPosition;
    }
}
