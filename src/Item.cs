/*
 * Holds the serializable data for one pickup: a display name, an icon and pages of text.
 */
using UnityEngine;

[System.Serializable]
public class Item
{
    public string InfoName;
    public Sprite IconSprite;
    [TextArea(3, 10)]
    public string[] Info;
}
