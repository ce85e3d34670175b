// Stand-in for the Unity engine: objects, components, scripts and coroutines.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        public virtual string name { get; set; }

        /// <summary>Destroys a GameObject at the end of the frame in which the delay, in scaled time, runs out.</summary>
        public static void Destroy(Object obj, float t = 0f)
        {
            if (obj is GameObject go) Engine.Doom(go, t);
        }

        public static void DontDestroyOnLoad(Object target)
        {
            if (target is GameObject go) go.dontDestroy = true;
        }

        public static T FindObjectOfType<T>() where T : Object
        {
            return Engine.Objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components).OfType<T>().FirstOrDefault();
        }
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        public int layer;
        public bool activeSelf { get; private set; } = true;
        public Transform transform { get; private set; }
        internal readonly List<Component> components = new List<Component>();
        internal bool dontDestroy, destroyed;

        /// <summary>Joins the open scene; scripts added while a scene is built wake when it opens.</summary>
        public GameObject(string name = "New Game Object", params Type[] components)
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            this.components.Add(transform);
            Engine.Objects.Add(this);
            foreach (var type in components) AddComponent(type);
        }

        public bool activeInHierarchy => !destroyed && activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public static GameObject Find(string name) => Engine.Objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy);

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        public Component AddComponent(Type type)
        {
            var component = (Component)Activator.CreateInstance(type);
            component.gameObject = this;
            if (component is Transform replacement)
            {
                replacement.position = transform.position;
                replacement.parent = transform.parent;
                transform.parent = null;
                components[0] = transform = replacement;
                return replacement;
            }
            components.Add(component);
            if (component is MonoBehaviour mb && !Engine.Building && activeInHierarchy) Engine.Wake(mb);
            return component;
        }

        public void SetActive(bool value)
        {
            if (activeSelf == value) return;
            bool was = activeInHierarchy;
            activeSelf = value;
            if (Engine.Building || was == activeInHierarchy) return;
            Walk(this, value);
        }

        static void Walk(GameObject go, bool waking)
        {
            if (waking) Engine.Wake(go);
            else Engine.Sleep(go);
            foreach (var child in go.transform.children.ToList())
                if (child.gameObject.activeSelf) Walk(child.gameObject, waking);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public string tag => gameObject.tag;
        public override string name { get => gameObject.name; set => gameObject.name = value; }
        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class Transform : Component
    {
        public Vector3 position;
        internal readonly List<Transform> children = new List<Transform>();
        Transform parentTransform;

        public Transform parent
        {
            get => parentTransform;
            set
            {
                parentTransform?.children.Remove(this);
                parentTransform = value;
                value?.children.Add(this);
            }
        }

        public Transform root => parent == null ? this : parent.root;
    }

    public class RectTransform : Transform
    {
        public Vector2 anchoredPosition;
        public Vector2 sizeDelta;
    }

    public class Behaviour : Component
    {
        bool isEnabled = true;

        public bool enabled
        {
            get => isEnabled;
            set
            {
                isEnabled = value;
                if (this is MonoBehaviour mb && !Engine.Building)
                {
                    if (value) Engine.Enable(mb);
                    else Engine.Disable(mb);
                }
            }
        }
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, live, started;
        readonly List<(IEnumerator routine, int frame, float until)> routines = new List<(IEnumerator, int, float)>();

        /// <summary>Runs the routine at once up to its first yield; an inactive object starts none, as in Unity.</summary>
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            if (!gameObject.activeInHierarchy)
            {
                Engine.Report(new InvalidOperationException("Coroutine couldn't be started because the game object '" + name + "' is inactive!"));
                return null;
            }
            Advance(routine);
            return new Coroutine();
        }

        public void StopAllCoroutines() => routines.Clear();

        void Advance(IEnumerator routine)
        {
            bool more;
            try { more = routine.MoveNext(); }
            catch (Exception e) { Engine.Report(e); more = false; }
            if (!more || !gameObject.activeInHierarchy) return;
            float wait = routine.Current is WaitForSeconds w ? w.seconds : 0;
            routines.Add((routine, Engine.Frame + 1, Time.time + wait));
        }

        /// <summary>Goes on with each routine whose frame has come and whose wait in scaled time is over.</summary>
        internal void Resume()
        {
            foreach (var r in routines.ToList())
            {
                if (!routines.Contains(r) || r.frame > Engine.Frame || r.until > Time.time + 1e-5f) continue;
                routines.Remove(r);
                Advance(r.routine);
            }
        }
    }

    public class YieldInstruction { }

    public class Coroutine : YieldInstruction { }

    public class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public class AsyncOperation : YieldInstruction
    {
        public bool isDone { get; internal set; }
    }
}
