/*
 * Gives an overridable DialogueRead that does nothing by default.
 */
using UnityEngine;

public class TextPrinter : MonoBehaviour
{
   private bool CanAction;



    public virtual void DialogueRead()
    {
        
    }


}
