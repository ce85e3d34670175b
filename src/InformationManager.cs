/*
 * Shows an information text page by page. StartIteration queues the pages, each
 * DisplayNextSentence call types the next page one character per frame, and EndDialogue hides the
 * UI and starts the cutscene when the text is flagged as one.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class InformationManager : MonoBehaviour
{
    public BasicTextManager Manager;
    public GameObject Skip;
    public Queue<string> Info = new Queue<string>();
    /// <summary>
    /// Stored so that EndDialogue can decide later whether to raise CutscenePlay.
    /// </summary>
    private bool CurrentIsCutscene;
    private int ID;
    void Start()
    {
        if (Info == null)
        {
            Info = new Queue<string>();
        }
        EventsController.current.onInformationTake += StartIteration;
    }
    public void StartIteration(Information SomeText)
    {
        CurrentIsCutscene = SomeText.IsCutscene;
        ID = SomeText.ID;
        Manager.TextAreaActive(true);
        Skip.SetActive(true);
        Manager.StopPlayer(true);
        // Cleared so that pages from an interrupted text do not carry over; an empty Info array
        // ends the box at once.
        Info.Clear();
        foreach (string Sentence in SomeText.Info)
        {
            Info.Enqueue(Sentence);
        }
        DisplayNextSentence();
    }
    public void DisplayNextSentence()
    {
        if (Info.Count == 0)
        {
            EndDialogue();
            return;
        }
        string Sentence = Info.Dequeue();
        // Stops the previous typing coroutine so that only one writes to the text area.
        StopAllCoroutines();
        StartCoroutine(TypeSentence(Sentence));
        Manager.TurnThePage();
    }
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
        Skip.SetActive(false);
        Manager.StopPlayer(false);
        Manager.CloseTextBoxAudio();
        if (CurrentIsCutscene == true)
        {
            EventsController.current.CutscenePlay(ID);
        }
    }
}
