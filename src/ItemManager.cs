/*
 * Shows an item's description when an item-take event arrives. StartIteration hides the message,
 * opens the text and item panels, shows Skip, calls StopPlayer(true) and queues every page of
 * Item.Info. DisplayNextSentence takes one page at a time and types it one letter per frame. Once
 * the queue is empty, EndDialogue closes the panels and calls StopPlayer(false).
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ItemManager : MonoBehaviour
{
	public BasicTextManager Manager;
	public Queue<string> Info;
	public GameObject Skip;
    void Start()
    {
		Info = new Queue<string>();
		EventsController.current.onItemTake += StartIteration;
    }
	public void StartIteration(Item SomeObject)
	{
        Manager.Message.SetActive(false);
		Manager.TextAreaActive(true);
		Manager.ItemAreaActive(true);
		Skip.SetActive(true);
		Manager.StopPlayer(true);
		Manager.ItemNameArea.text = SomeObject.InfoName;
		Manager.IconItemArea.sprite = SomeObject.IconSprite;

		Info.Clear();

		foreach(string s in SomeObject.Info)
		{
			Info.Enqueue(s);
		}
		DisplayNextSentence();

    }
	public void DisplayNextSentence()
	{
		if(Info.Count == 0)
		{
			EndDialogue();
			return;
		}
		string SentensInfo = Info.Dequeue();
		// Stops the previous typing coroutine, so two pages never write into TextArea at the same
		// time.
		StopAllCoroutines();

		Manager.TakeItemBoxAudio();
		StartCoroutine(TypeSentence(SentensInfo));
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
		Manager.ItemAreaActive(false);
		Skip.SetActive(false);
		Manager.StopPlayer(false);
	}
}
