/*
 * Runs the shared UI: the text box, the item and dialogue panels, the pause menu, the on-screen
 * joystick and one-shot sound effects. Start hooks three EventsController events. Room changes
 * play footsteps, pause requests open the menu, and value-control calls set the NowIsPause gate
 * that decides whether the menu may open. ChoiceManager and other scripts call its panel, sound
 * and StopPlayer methods and switch its Joystick directly.
 */
using UnityEngine.UI;
using UnityEngine;
using System.Collections.Generic;

public class BasicTextManager : MonoBehaviour
{
    public Queue<string> Info;
    public Queue<string> Names;
    public Queue<Sprite> CharactersSprite;

    public GameObject Message;

    public GameObject ObjectTextArea;
    public GameObject ObjectItemNameArea;
    public GameObject ObjectDialogueNameArea;
    public GameObject ObjectIconItemArea;
    public GameObject ObjectAvatarsArea;

    public Text TextArea;
    public Text ItemNameArea;
    public Text DialogueNameArea;

    public Image IconItemArea;
    public Image AvatarMain;
    public Image AvatarSecond;

    [Header("Joystick Hud")]
    public GameObject Joystick;

    [Space]
    [Header("Sounds")]

    public AudioSource Source;
    public AudioClip TurnPage;
    public AudioClip ClosePage;
    public AudioClip PointDialogue;
    public AudioClip EndDialogue;
    public AudioClip TakeItem;
    public AudioClip Steps;
    public AudioClip Question;
    public AudioClip Yes;
    public AudioClip No;

    [Space]
    [Header("Pause Menu")]
    public GameObject PauseMenu;
    /// <summary>
    /// Gate for PauseMenuDialogue: while false, pause requests do nothing. The onValueControll
    /// event sets it, and TextAreaActive clears it while the text box is shown.
    /// </summary>
    bool NowIsPause = true;

    void Start()
    {
        // EventsController.current must already be assigned when Start runs, because each
        // subscription reads it.
        EventsController.current.onRoomChangedSound += NextRoomSteps;
        EventsController.current.onPauseOpen += PauseMenuDialogue;
        EventsController.current.onValueControll += PauseValueControll;
    }

    public void PauseValueControll(bool active)
    {
        NowIsPause = active;
    }

    public void PauseMenuDialogue(bool active)
    {
        // The menu and the joystick take opposite states, so opening pause hides the joystick and
        // closing pause shows it again.
        if (NowIsPause == true)
        {
            PauseMenu.SetActive(active);
            Joystick.SetActive(!active);
        }
    }

    public void TextAreaActive(bool Active)
    {
        ObjectTextArea.SetActive(Active);
        // Showing the text area shuts the pause gate and hides the joystick; hiding it reopens the
        // gate and shows the joystick.
        PauseValueControll(!Active);
        Joystick.SetActive(!Active);
    }
    public void ItemAreaActive(bool Active)
    {
        ObjectItemNameArea.SetActive(Active);
        ObjectIconItemArea.SetActive(Active);
    }
    public void DialogueAreaActive(bool Active)
    {
        ObjectDialogueNameArea.SetActive(Active);
        ObjectAvatarsArea.SetActive(Active);
    }

    public void StopPlayer(bool Stop)
    {
        // Finds the PlayersManager on every call. True sets Await on the current player, which
        // stops PlayerMovement from moving it.
        FindObjectOfType<PlayersManager>().PlayerMove(Stop);
    }


    public void DeactivateAllUI()
    {
        // NowIsPause is left unchanged here, so this hides every panel and the joystick without
        // closing the pause gate.
        ObjectTextArea.SetActive(false);
        Joystick.SetActive(false);
        DialogueAreaActive(false);
        ItemAreaActive(false);
    }

    //Sounds library

    public void TurnThePage()
    {
        // PlayOneShot lets clips overlap on the single Source rather than cutting off a clip that
        // is already playing.
        Source.PlayOneShot(TurnPage);
    }

    public void CloseTextBoxAudio()
    {
        Source.PlayOneShot(ClosePage);
    }

    public void PointDialogueBoxAudio()
    {
        Source.PlayOneShot(PointDialogue);
    }
    public void EndDialogueBoxAudio()
    {
        Source.PlayOneShot(EndDialogue);
    }

    public void TakeItemBoxAudio()
    {
        Source.PlayOneShot(TakeItem);
    }
    public void NextRoomSteps()
    {
        Source.PlayOneShot(Steps);
    }

    public void QuestionBoxAudio()
    {
        Source.PlayOneShot(Question);
    }
    public void YesBoxAudio()
    {
        Source.PlayOneShot(Yes);
    }
    public void NoBoxAudio()
    {
        Source.PlayOneShot(No);
    }
}
