/*
 * Lets a keyboard key or a joystick key click this Button. Presses are ignored for 0.2 seconds
 * after each enable.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class SelfKeyForButton : MonoBehaviour
{
    public KeyCode NewKey;
    public KeyCode JoyKey;

    private Button SelfButton;
    private bool CanPush = false;

    void Start()
    {
        SelfButton = GetComponent<Button>();
    }

    private void OnEnable()
    {
        // The timer restarts every time the object is enabled, not only on the first enable.
        StartCoroutine(WaitTimer());
    }

    private IEnumerator WaitTimer()
    {
        CanPush = false;

        // WaitForSeconds uses scaled time, so while Time.timeScale is 0 CanPush stays false.
        yield return new WaitForSeconds(0.2f);

        CanPush = true;
    }

    void Update()
    {
        // Setting Normal every frame resets the Animator after each Pressed trigger.
        SelfButton.GetComponent<Animator>().SetTrigger("Normal");

        if (CanPush == true)
        {
            if (Input.GetKeyDown(NewKey) || Input.GetKeyDown(JoyKey))
            {
                SelfButton.GetComponent<Animator>().SetTrigger("Pressed");
                // Invoking onClick runs the same listeners as a mouse or touch click.
                SelfButton.onClick.Invoke();
            }
        }
    }
}
