/*
 * When the player already has the item numbered ItemNumber, raises the choice prompt; otherwise
 * raises the plain information text instead.
 */
using UnityEngine;

public class ChoiceReader : MonoBehaviour
{
    public Inventory InventoryManager;

    public Choice Items;

    public Information SomeText;

    public int ItemNumber;

    public void OpenChoiceMenu()
    {
        if (InventoryManager.Bag.Contains(ItemNumber))
            EventsController.current.ChoiceTake(Items);
        else
            EventsController.current.InformationTake(SomeText);
    }
}
