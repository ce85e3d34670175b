/*
 * Runs a dialogue received through the onDialogueTake event. StartDialogue copies its phrases,
 * speaker names and two portrait sprite lists into four parallel queues. Each DisplayNextSentence
 * call takes one entry from every queue and types the phrase out one character per frame. When the
 * phrase queue runs dry, EndDialogue closes the text UI and, for cutscene dialogues, raises
 * CutscenePlay with the stored ID.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class DialogueManager : MonoBehaviour
{
    public BasicTextManager Manager;
    public GameObject Skip;
    /// <summary>
    /// Copied from the current Dialogue so that EndDialogue, which runs later, knows whether to
    /// start a cutscene and which one.
    /// </summary>
    private bool CurrentIsCutscene;
    private int ID;
    public Queue<string> Names = new Queue<string>();
    public Queue<string> Phrase = new Queue<string>();
    public Queue<Sprite> VisualMain = new Queue<Sprite>();
    public Queue<Sprite> VisualSecond = new Queue<Sprite>();
    void Start()
    {
        if (Phrase == null)
        {
            Phrase = new Queue<string>();
        }
        if (Names == null)
        {
            Names = new Queue<string>();
        }
        if (VisualMain == null)
        {
            VisualMain = new Queue<Sprite>();
        }
        if (VisualSecond == null)
        {
            VisualSecond = new Queue<Sprite>();
        }
        EventsController.current.onDialogueTake += StartDialogue;
    }

    public void StartDialogue(Dialogue Sentences)
    {
        CurrentIsCutscene = Sentences.IsCutscene;
        ID = Sentences.ID;
        Manager.TextAreaActive(true);
        Manager.DialogueAreaActive(true);
        Skip.SetActive(true);
        Manager.StopPlayer(true);
        // Clearing first drops lines left over from a dialogue that was cut short, so they cannot
        // mix with the new one.
        Phrase.Clear();
        Names.Clear();
        VisualMain.Clear();
        VisualSecond.Clear();
        foreach (Sprite Icons in Sentences.VisualMain)
        {
            VisualMain.Enqueue(Icons);
        }
        foreach (Sprite Icons in Sentences.VisualSecond)
        {
            VisualSecond.Enqueue(Icons);
        }
        foreach (string Sentence in Sentences.Phrase)
        {
            Phrase.Enqueue(Sentence);
        }
        foreach (string Name in Sentences.Names)
        {
            Names.Enqueue(Name);
        }
        DisplayNextSentence();
    }
    public void DisplayNextSentence()
    {
        // Only the phrase count decides the end, so names and both sprite lists need at least as
        // many entries as phrases; Queue.Dequeue throws InvalidOperationException on an empty
        // queue.
        if (Phrase.Count == 0)
        {
            EndDialogue();
            return;
        }
        Sprite IconMain = VisualMain.Dequeue();
        Sprite IconSecond = VisualSecond.Dequeue();
        string Sentence = Phrase.Dequeue();
        string SpeakerName = Names.Dequeue();
        // Stops the previous line's typing so that two coroutines never append to the same text
        // area.
        StopAllCoroutines();
        Manager.AvatarMain.sprite = IconMain;
        Manager.AvatarSecond.sprite = IconSecond;
        StartCoroutine(TypeSentence(Sentence));
        Manager.DialogueNameArea.text = SpeakerName;
        Manager.PointDialogueBoxAudio();
    }
    /// <summary>
    /// Adds one character per frame, so a 12-character line finishes after 12 frames; the text is
    /// reset to empty first.
    /// </summary>
    IEnumerator TypeSentence(string sentence)
    {
        Manager.TextArea.text = "";
        foreach (char letter in sentence.ToCharArray())
        {
            Manager.TextArea.text += letter;
            yield return null;
        }
    }

    public void EndDialogue()
    {
        Manager.TextAreaActive(false);
        Manager.DialogueAreaActive(false);
        Skip.SetActive(false);
        Manager.StopPlayer(false);
        Manager.EndDialogueBoxAudio();
        if (CurrentIsCutscene == true)
        {
            EventsController.current.CutscenePlay(ID);
        }
    }
}
