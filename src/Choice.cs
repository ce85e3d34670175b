/*
 * Serializable data for one yes/no prompt, read by ChoiceManager.
 */
using UnityEngine;

[System.Serializable]
public class Choice
{
    public GameObject[] Activation;
    public GameObject[] Deactivation;

    /// <summary>
    /// ButtonNo activates this object only when it is set.
    /// </summary>
    public GameObject LoadingMenu;

    public string Notification;
}
