/*
 * When the player enters the trigger, or when TriggerStart is called directly, turns on every
 * object in Activation and turns off every object in Deactivation.
 */
using UnityEngine;

public class ObjectsSceneController : MonoBehaviour
{
    public GameObject[] Activation;
    public GameObject[] Deactivation;
    public void TriggerStart()
    {
        if (Activation != null)
        {
            for (int i = 0; i < Activation.Length; i++)
            {
                Activation[i].SetActive(true);
            }
        }
        // Deactivation runs last, so an object listed in both arrays ends up inactive.
        if (Deactivation != null)
        {
            for (int i = 0; i < Deactivation.Length; i++)
            {
                Deactivation[i].SetActive(false);
            }
        }
    }
    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.tag == "Player")
        {
            TriggerStart();
        }
    }
}
