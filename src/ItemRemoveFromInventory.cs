/*
 * On each enable, raises inventory-remove for id, then deactivates itself after 0.2 scaled
 * seconds.
 */
using System.Collections;
using UnityEngine;

public class ItemRemoveFromInventory : MonoBehaviour
{
    public int id;
    IEnumerator SleepTime()
	{
        yield return new WaitForSeconds(0.2f);
        this.gameObject.SetActive(false);
    }
	
        private void OnEnable()
		{
			EventsController.current.InvRemove(id);
			StartCoroutine(SleepTime());
		}
}
