/*
 * Handles the yes/no prompt raised through the onChoiceTake event. StartIteration copies the
 * Choice fields into private state, freezes the player, hides the joystick, closes the pause gate
 * and shows the prompt. ButtonYes and ButtonNo then read that stored state, close the prompt and
 * undo the freeze. The stored fields persist until the next prompt replaces them.
 */
using UnityEngine;
using UnityEngine.UI;

public class ChoiceManager: MonoBehaviour
{
    public BasicTextManager Manager;
    public GameObject Choosen;
    public Text TextNotificationArea;

    string Notification;
    GameObject[] Activation;
    GameObject[] Deactivation;
    GameObject LoadingMenu;


    public void Start()
    {
        EventsController.current.onChoiceTake += StartIteration;
    }

    public void StartIteration(Choice Items)
    {
        Manager.StopPlayer(true);

        Manager.QuestionBoxAudio();

        Manager.Joystick.SetActive(false);

        Notification = Items.Notification;
        Activation = Items.Activation;
        Deactivation = Items.Deactivation;

        LoadingMenu = Items.LoadingMenu;

        // False blocks the pause menu while the prompt is open; both buttons pass true to reopen
        // it.
        EventsController.current.ValueControll(false);

        TextNotificationArea.text = Notification;

        Choosen.SetActive(true);
    }

    public void ButtonYes()
    {
        if (Activation != null)
        {
            for (int i = 0; i < Activation.Length; i++)
            {
                Activation[i].SetActive(true);
                // This runs once for each Activation entry and restores normal time, which
                // DeathSceneStart sets to 0. With an empty or null Activation it is not reached.
                Time.timeScale = 1f;
            }
        }
        // Null arrays are skipped, so a Choice can list only activations or only deactivations.
        if (Deactivation != null)
        {
            for (int i = 0; i < Deactivation.Length; i++)
            {
                Deactivation[i].SetActive(false);
            }
        }

        Choosen.SetActive(false);

        Manager.StopPlayer(false);

        Manager.YesBoxAudio();

        EventsController.current.ValueControll(true);

        Manager.Joystick.SetActive(true);
    }

    public void ButtonNo()
    {
        Choosen.SetActive(false);

        Manager.StopPlayer(false);

        Manager.Joystick.SetActive(true);

        Manager.NoBoxAudio();

        EventsController.current.ValueControll(true);

        // LoadingMenu appears only after No, and only when the Choice supplied one.
        if (LoadingMenu != null)
        {
            LoadingMenu.SetActive(true);
        }
    }


}
