using UnityEngine;

[System.Serializable]
public class Dialogue
{
    public bool IsCutscene;
    public int ID;

    /// <summary>
    /// Each array holds one entry per phrase, so it needs at least as many entries as Phrase.
    /// </summary>
    public Sprite[] VisualMain;
    public Sprite[] VisualSecond;

    public string[] Names;

    [TextArea(3, 10)]
    public string[] Phrase;
}
