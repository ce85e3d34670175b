/*
 * When the object starts, it raises the SomeText information through EventsController.
 */
using UnityEngine;

public class StartCutscneInfo : MonoBehaviour
{
    public Information SomeText;

    public void Start()
    {
        EventsController.current.InformationTake(SomeText);
    }
}
