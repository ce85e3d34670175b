/*
 * When the Player enters the trigger, clears every UI panel and skip button, blocks pausing,
 * raises the Items choice and freezes scaled time.
 */
using UnityEngine;

public class DeathSceneStart : MonoBehaviour
{
    public Choice Items;

    private void OnTriggerEnter2D(Collider2D collision)
    {
        if(collision.tag == "Player")
        {
            FindObjectOfType<BasicTextManager>().DeactivateAllUI();

            // These lines need ItemManager, InformationManager and DialogueManager in the scene.
            FindObjectOfType<ItemManager>().Skip.SetActive(false);
            FindObjectOfType<InformationManager>().Skip.SetActive(false);
            FindObjectOfType<DialogueManager>().Skip.SetActive(false);

            EventsController.current.ValueControll(false);
            EventsController.current.ChoiceTake(Items);

            // Setting timeScale to 0 stops scaled time. ChoiceManager.ButtonYes sets it back to 1
            // when the choice's Activation has entries.
            Time.timeScale = 0f;
        }
    }
}
