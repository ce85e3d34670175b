/*
 * Forwards its Information through InformationTake when DialogueRead is called, which reaches
 * InformationManager.
 */
using UnityEngine;

public class InformationReader : TextPrinter
{
    public Information SomeText;
    public override void DialogueRead()
    {
        EventsController.current.InformationTake(SomeText);
    }
}
