using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>What the editor does when a scene is built: objects, components, fields, listeners, placeholders.</summary>
static class Make
{
    public static GameObject Obj(string name, GameObject parent = null, bool active = true)
    {
        var go = new GameObject(name);
        if (parent != null) go.transform.parent = parent.transform;
        go.SetActive(active);
        return go;
    }

    public static GameObject Hidden(this GameObject go)
    {
        go.SetActive(false);
        return go;
    }

    public static GameObject At(this GameObject go, float x, float y)
    {
        go.transform.position = new Vector3(x, y, 0);
        return go;
    }

    public static T Add<T>(this GameObject go, Action<T> set = null) where T : Component
    {
        var component = go.AddComponent<T>();
        set?.Invoke(component);
        return component;
    }

    public static Text Txt(string name, GameObject parent, string text = "", bool active = true) => Obj(name, parent, active).Add<Text>(t => t.text = text);

    public static Image Img(string name, GameObject parent) => Obj(name, parent).Add<Image>();

    /// <summary>A button with its label, which is its name until a script writes another.</summary>
    public static Button Btn(string name, GameObject parent, params Action[] onClick)
    {
        var button = Obj(name, parent).Add<Button>();
        button.gameObject.Add<Text>(t => t.text = name);
        foreach (var call in onClick) button.onClick.AddListener(call);
        return button;
    }

    /// <summary>A box on the "Iterable" layer with the tag that the Use button reads.</summary>
    public static GameObject Thing(string name, string tag, float x, float y)
    {
        var go = Obj(name).At(x, y);
        go.tag = tag;
        go.layer = LayerMask.NameToLayer("Iterable");
        go.Add<Collider2D>();
        return go;
    }

    /// <summary>A trigger box that the player walks into.</summary>
    public static GameObject Zone(string name, float x, float y)
    {
        var go = Obj(name).At(x, y);
        go.Add<Collider2D>(c => c.isTrigger = true);
        return go;
    }

    public static Sprite Art(string name) => new Sprite { name = name };

    public static AudioClip Sound(string name) => new AudioClip { name = name };
}
