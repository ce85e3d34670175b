/*
 * On onScreenRoom, blanks the text, waits 0.4 scaled seconds, then shows the name and fires the
 * SetName trigger.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class RoomNameArea : MonoBehaviour
{
    public Text Name;
    void Start()
    {
        EventsController.current.onScreenRoom += ShowName;
    }
    IEnumerator SleepTime(string name)
    {
        Name.text = "";
        yield return new WaitForSeconds(0.4f);
        Name.text = name;
        gameObject.GetComponent<Animator>().SetTrigger("SetName");
    }
    public void ShowName(string name)
    {
        StartCoroutine(SleepTime(name));
    }
}
