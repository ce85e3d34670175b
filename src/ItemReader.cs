/*
 * DialogueRead raises the item-take event with SomeObject, then deactivates this GameObject.
 */
using UnityEngine;

public class ItemReader : TextPrinter
{
	public Item SomeObject;
	
	public override void DialogueRead()
    {
		EventsController.current.ItemTake(SomeObject);
		this.gameObject.SetActive(false);
	}
}
