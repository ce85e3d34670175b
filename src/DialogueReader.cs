/*
 * Forwards its Dialogue through DialogueTake when DialogueRead is called, which reaches
 * DialogueManager.StartDialogue.
 */
using UnityEngine;

public class DialogueReader : TextPrinter
{
    public Dialogue Sentences;

    public override void DialogueRead()
    {
        EventsController.current.DialogueTake(Sentences);
    }
}
