/*
 * Acts as a scene-wide event hub. Scripts reach the instance through the static current field,
 * subscribe to the on... events in their Start and raise them through the matching methods. Every
 * raise method checks for subscribers first, so raising an event that nobody listens to does
 * nothing.
 */
using UnityEngine;

public class EventsController : MonoBehaviour
{
    /// <summary>
    /// Set by the latest Awake; other scripts subscribe from Start, which Unity runs after Awake
    /// for objects in the loaded scene, so current is assigned by then.
    /// </summary>
    public static EventsController current;
    void Awake()
    {
        current = this;
    }

    public event System.Action onScreenEffectChange;
    public void ScreenEffectChange()
    {
        if (onScreenEffectChange != null)
        {
            onScreenEffectChange();
        }
    }

    public event System.Action onScreenEffectBlack;
    public void ScreenEffectBlack()
    {
        if (onScreenEffectBlack != null)
        {
            onScreenEffectBlack();
        }
    }

    public event System.Action onScreenEffectHit;
    public void ScreenEffectHit()
    {
        if (onScreenEffectHit != null)
        {
            onScreenEffectHit();
        }
    }


    public event System.Action onRoomChangedSound;
    public void RoomChangedSound()
    {
        if (onRoomChangedSound != null)
        {
            onRoomChangedSound();
        }
    }

    /// <summary>
    /// x and y are world coordinates; CatchThePlayer passes ExitPoint's position with angle 0.
    /// </summary>
    public event System.Action<float, float, int> onPlayerTeleported;
    public void PlayerTeleported(float x, float y, int angle)
    {
        if (onPlayerTeleported != null)
        {
            onPlayerTeleported(x, y, angle);
        }
    }


    /// <summary>
    /// TriggerDialogue sends 0, 90, 180 or 270 here for right, up, left or down.
    /// </summary>
    public event System.Action<int> onPlayerDirection;
    public void PlayerDirection(int angle)
    {
        if (onPlayerDirection != null)
        {
            onPlayerDirection(angle);
        }
    }

    public event System.Action<AudioClip> onRoomMusicChanged;
    public void RoomMusicChanged(AudioClip Clip)
    {
        if (onRoomMusicChanged != null)
        {
            onRoomMusicChanged(Clip);
        }
    }

    public event System.Action<Item> onItemTake;
    public void ItemTake(Item item)
    {
        if (onItemTake != null)
        {
            onItemTake(item);
        }
    }

    public event System.Action<Dialogue> onDialogueTake;
    public void DialogueTake(Dialogue dialogue)
    {
        if (onDialogueTake != null)
        {
            onDialogueTake(dialogue);
        }
    }

    public event System.Action<Information> onInformationTake;
    public void InformationTake(Information information)
    {
        if (onInformationTake != null)
        {
            onInformationTake(information);
        }
    }

    public event System.Action<Choice> onChoiceTake;
    public void ChoiceTake(Choice choice)
    {
        if (onChoiceTake != null)
        {
            onChoiceTake(choice);
        }
    }

    /// <summary>
    /// Raised by DialogueManager and InformationManager, carrying the text's ID, when a text marked
    /// as a cutscene ends.
    /// </summary>
    public event System.Action<int> onCutscenePlay;
    public void CutscenePlay(int id)
    {
        if (onCutscenePlay != null)
        {
            onCutscenePlay(id);
        }
    }

    /// <summary>
    /// PauseMenu.Resume raises this with false.
    /// </summary>
    public event System.Action<bool> onPauseOpen;
    public void PauseOpen(bool active)
    {
        if (onPauseOpen != null)
        {
            onPauseOpen(active);
        }
    }

    /// <summary>
    /// LoadingDeath raises this with false when its screen opens, and SavePointCloseMenu with true
    /// when the save menu closes.
    /// </summary>
    public event System.Action<bool> onValueControll;
    public void ValueControll(bool active)
    {
        if (onValueControll != null)
        {
            onValueControll(active);
        }
    }

    public event System.Action onChangePlayer;
    public void ChangePlayer()
    {
        if (onChangePlayer != null)
        {
            onChangePlayer();
        }
    }

    public event System.Action<int> onInvAdd;
    public void InvAdd(int id)
    {
        if (onInvAdd != null)
        {
            onInvAdd(id);
        }
    }

    public event System.Action<int> onInvRemove;
    public void InvRemove(int id)
    {
        if (onInvRemove != null)
        {
            onInvRemove(id);
        }
    }

    /// <summary>
    /// RoomNameArea shows the passed name after a short delay.
    /// </summary>
    public event System.Action<string> onScreenRoom;
    public void ScreenRoom(string name)
    {
        if (onScreenRoom != null)
        {
            onScreenRoom(name);
        }
    }

    /// <summary>
    /// name is one of the four school strings, id is the badge slot and value is the held flag, as
    /// AddBadgesToInventory reads them.
    /// </summary>
    public event System.Action<string, int, bool> onBadgeAdd;
    public void BadgeAdd(string name, int id, bool value)
    {
        if (onBadgeAdd != null)
        {
            onBadgeAdd(name, id, value);
        }
    }

}
