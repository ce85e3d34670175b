/*
 * Add raises the inventory-add event and passes this component's id.
 */
using UnityEngine;

public class ItemAddToInventory : MonoBehaviour
{
    public int id;
    public void Add()
    {
        EventsController.current.InvAdd(id);
    }
}
