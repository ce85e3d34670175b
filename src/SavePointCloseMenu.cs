/*
 * Closes the save menu, restores time and control, and then keeps CanUse false for 0.7 seconds.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class SavePointCloseMenu : MonoBehaviour
{
    public GameObject SaveMenu;
    public bool CanUse = true;
    IEnumerator SleepTime()
    {
        CanUse = false;
        yield return new WaitForSeconds(0.7f);
        CanUse = true;
    }
    public void CloseMenu()
    {
        // timeScale is restored before the coroutine starts, because WaitForSeconds counts scaled
        // time and would not advance at 0.
        Time.timeScale = 1f;
        SaveMenu.SetActive(false);
        EventsController.current.ValueControll(true);
        StartCoroutine(SleepTime());
    }
}
