using UnityEngine;

[System.Serializable]
public class Dialogue
{
    public bool IsCutscene;
    public int ID;

    /// <summary>
    /// Each array is presumably indexed per phrase and should match Phrase in length.
    /// </summary>
    public Sprite[] VisualMain;
    public Sprite[] VisualSecond;

    public string[] Names;

    [TextArea(3, 10)]
    public string[] Phrase;
}
