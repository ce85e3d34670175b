/*
 * When the object starts, it raises the Sentences dialogue through EventsController.
 */
using UnityEngine;

public class StartCutsceneDialogue : MonoBehaviour
{
    public Dialogue Sentences;

    public void Start()
    {
        EventsController.current.DialogueTake(Sentences);
    }
}
