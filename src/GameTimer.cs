/*
 * Counts play time in seconds, minutes and hours and writes it to Timer on every frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class GameTimer : MonoBehaviour
{
    public Text Timer;

    private float InGameSecond;

    [HideInInspector]
    public int Seconds;
    [HideInInspector]
    public int Minutes;
    [HideInInspector]
    public int Hours;

    void Update()
    {
        // Unscaled time keeps the clock running while Time.timeScale is 0.
        InGameSecond += 1f * Time.unscaledDeltaTime;

        if(InGameSecond >= 1)
        {
            Seconds++;

            InGameSecond = 0;
        }

        if(Seconds > 59)
        {
            Minutes++;

            Seconds = 0;
        }

        if(Minutes > 59)
        {
            Hours++;

            Minutes = 0;
        }

        // Example: 1 hour, 5 minutes and 9 seconds displays as "Game time: 01: 05: 09".
        Timer.text = "Game time: " + Hours.ToString("00") + ": " + Minutes.ToString("00") + ": " + Seconds.ToString("00");
    }
}
