/*
 * Serializable data for one information text: its pages, and whether a cutscene with the given ID
 * follows.
 */
using UnityEngine;

[System.Serializable]
public class Information
{
    public bool IsCutscene;
    public int ID;
    [TextArea(3, 10)]
    public string[] Info;
}
