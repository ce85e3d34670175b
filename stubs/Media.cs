// Stand-in for the Unity engine: sprites, sound, the animator and the camera keep what they are told, for
// the start to show. Art and sound are blank placeholders with names.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Sprite : Object { }

    public class AudioClip : Object { }

    public class Camera : Behaviour { }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public float volume = 1f;
        public bool isPlaying { get; private set; }

        public void Play()
        {
            isPlaying = true;
            Engine.Heard.Add("music: " + clip?.name + " on " + name);
        }

        public void PlayOneShot(AudioClip clip) => Engine.Heard.Add("sound: " + clip?.name);
    }

    public class Animator : Behaviour
    {
        public readonly Dictionary<string, float> Floats = new Dictionary<string, float>();
        public readonly Dictionary<string, bool> Bools = new Dictionary<string, bool>();
        /// <summary>How many times each trigger was set.</summary>
        public readonly Dictionary<string, int> Triggers = new Dictionary<string, int>();
        /// <summary>The state last crossfaded to.</summary>
        public string State;

        public void SetFloat(string name, float value) => Floats[name] = value;
        public float GetFloat(string name) => Floats.TryGetValue(name, out var v) ? v : 0f;
        public void SetBool(string name, bool value) => Bools[name] = value;
        public bool GetBool(string name) => Bools.TryGetValue(name, out var v) && v;
        public void SetTrigger(string name) => Triggers[name] = Triggers.GetValueOrDefault(name) + 1;
        public void CrossFade(string stateName, float normalizedTransitionDuration) => State = stateName;
    }
}
