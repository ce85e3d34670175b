// Stand-in for the Unity engine: time, input, the cursor, the application, saved settings, JSON and resources.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;

namespace UnityEngine
{
    public static class Time
    {
        public static float timeScale = 1f;
        public static float deltaTime { get; internal set; }
        public static float unscaledDeltaTime { get; internal set; }
        public static float fixedDeltaTime = 0.02f;
        /// <summary>Scaled game time since the start.</summary>
        public static float time { get; internal set; }
    }

    public enum KeyCode { None, Escape, JoystickButton1 }

    public static class Input
    {
        public static bool GetKeyDown(KeyCode key) => Engine.Pressed.Contains(key);
    }

    public enum CursorLockMode { None, Locked }

    public static class Cursor
    {
        public static CursorLockMode lockState;
        public static bool visible = true;
    }

    public static class Application
    {
        /// <summary>A folder under the user's home unless the start sets another.</summary>
        public static string persistentDataPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".adventure-game");
        public static int targetFrameRate = -1;

        public static void Quit()
        {
            Engine.Quitting = true;
            Engine.Heard.Add("quit");
        }
    }

    /// <summary>Kept in a file in Application.persistentDataPath, so the values outlive a restart.</summary>
    public static class PlayerPrefs
    {
        static Dictionary<string, object> prefs;
        static string loadedFrom;

        static string FilePath => Path.Combine(Application.persistentDataPath, "prefs.json");

        static Dictionary<string, object> Prefs
        {
            get
            {
                if (loadedFrom == FilePath) return prefs;
                loadedFrom = FilePath;
                prefs = !File.Exists(FilePath) ? new Dictionary<string, object>()
                    : JsonSerializer.Deserialize<Dictionary<string, JsonElement>>(File.ReadAllText(FilePath))
                        .ToDictionary(p => p.Key, p => p.Value.ValueKind == JsonValueKind.String ? (object)p.Value.GetString() : p.Value.GetSingle());
                return prefs;
            }
        }

        public static bool HasKey(string key) => Prefs.ContainsKey(key);
        public static string GetString(string key) => Prefs.TryGetValue(key, out var v) && v is string s ? s : "";
        public static float GetFloat(string key) => Prefs.TryGetValue(key, out var v) && v is float f ? f : 0f;
        public static void SetString(string key, string value) => Set(key, value);
        public static void SetFloat(string key, float value) => Set(key, value);

        static void Set(string key, object value)
        {
            Prefs[key] = value;
            Directory.CreateDirectory(Application.persistentDataPath);
            File.WriteAllText(FilePath, JsonSerializer.Serialize(prefs));
        }
    }

    /// <summary>Public fields, as Unity's JsonUtility writes them.</summary>
    public static class JsonUtility
    {
        static readonly JsonSerializerOptions options = new JsonSerializerOptions { IncludeFields = true };
        public static string ToJson(object obj) => JsonSerializer.Serialize(obj, obj.GetType(), options);
        public static T FromJson<T>(string json) => JsonSerializer.Deserialize<T>(json, options);
    }

    /// <summary>Art and sound are blank placeholders that carry their names.</summary>
    public static class Resources
    {
        public static T Load<T>(string path) where T : Object, new() => new T { name = path };
    }
}
