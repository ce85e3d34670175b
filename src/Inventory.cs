/*
 * Runs a six-slot bag of item ids, where -1 marks an empty slot. EventsController add and remove
 * events change Bag. InventoryUpdate writes the slot names, and the SlotNInfo methods show one
 * slot's icon and description. ItemsIcons, ItemsNames and ItemsDescroptions are indexed by item
 * id.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

public class Inventory : MonoBehaviour
{
    public Text Desription;

    public Text Slot1;
    public Text Slot2;
    public Text Slot3;
    public Text Slot4;
    public Text Slot5;
    public Text Slot6;

    /// <summary>
    /// Bag always starts with six entries. The slot methods read indexes 0 to 5, and AddItem
    /// removes index 5.
    /// </summary>
    public List<int> Bag = new List<int>(){-1, -1, -1, -1, -1, -1}; 

    public Image ItemIcon;
    public Sprite NoneSprite;

    [Header("Sprites and Desriptions")]
    public Sprite[] ItemsIcons;
    public string[] ItemsNames;
    [TextArea(3, 10)]
    public string[] ItemsDescroptions;

    void Start()
    {
        EventsController.current.onInvAdd += AddItem;
        EventsController.current.onInvRemove += RemoveItem;
    }

    private void ItemsCollection(int i)
    {
        // Only ids -1 to 3 are handled. For any other id the icon and description keep whatever
        // they showed before.
        switch(i)
        {
            case -1:
                ItemIcon.sprite = NoneSprite;
                Desription.text = "The bag compartment is empty.";
                break;
            case 0:
                ItemIcon.sprite = ItemsIcons[0];
                Desription.text = ItemsDescroptions[0];
                break;
            case 1:
                ItemIcon.sprite = ItemsIcons[1];
                Desription.text = ItemsDescroptions[1];
                break;
            case 2:
                ItemIcon.sprite = ItemsIcons[2];
                Desription.text = ItemsDescroptions[2];
                break;
            case 3:
                ItemIcon.sprite = ItemsIcons[3];
                Desription.text = ItemsDescroptions[3];
                break;
        }
    }

    /// <summary>
    /// Maps ids -1 to 3 to slot labels and returns null for any other id.
    /// </summary>
    private string Names(int i)
    {
        if (i == -1)
            return "Empty";

        if (i == 0)
            return ItemsNames[0];

        if (i == 1)
            return ItemsNames[1];

        if (i == 2)
            return ItemsNames[2];

        if (i == 3)
            return ItemsNames[3];

        return null;
    }

    public void Slot1Info()
    {
        ItemsCollection(Bag[0]);
    }

    public void Slot2Info()
    {
        ItemsCollection(Bag[1]);
    }
    public void Slot3Info()
    {
        ItemsCollection(Bag[2]);
    }
    public void Slot4Info()
    {
        ItemsCollection(Bag[3]);
    }
    public void Slot5Info()
    {
        ItemsCollection(Bag[4]);
    }
    public void Slot6Info()
    {
        ItemsCollection(Bag[5]);
    }

    /// <summary>
    /// Removes the first slot holding id and appends -1, so the later items shift up. Example:
    /// {2,0,-1,-1,-1,-1} with id 2 becomes {0,-1,-1,-1,-1,-1}.
    /// </summary>
    public void RemoveItem(int id)
    {
        Bag.Remove(id);

        Bag.Add(-1);
    }
    /// <summary>
    /// Dropping the last slot and inserting at the front keeps six entries. Example:
    /// {0,-1,-1,-1,-1,-1} plus 3 gives {3,0,-1,-1,-1,-1}. When all six slots are full, the oldest
    /// item in slot six is lost.
    /// </summary>
    public void AddItem(int id)
    {
        Bag.RemoveAt(5);

        Bag.Insert(0, id);
    }

    public void InventoryUpdate()
    {
        // Resets the detail view so that no earlier slot's contents stay on screen.
        ItemIcon.sprite = NoneSprite;
        Desription.text = "Select the compartment to view the contents.";

        Slot1.text = Names(Bag[0]);
        Slot2.text = Names(Bag[1]);
        Slot3.text = Names(Bag[2]);
        Slot4.text = Names(Bag[3]);
        Slot5.text = Names(Bag[4]);
        Slot6.text = Names(Bag[5]);
    }
}
