// Stand-in for the Unity engine (UnityEngine, UnityEngine.UI, UnityEngine.SceneManagement): only the
// members that the scripts in src/ use, and a frame loop (Host) that the host program drives.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        /// <summary>Copies a GameObject and its behaviours into the scene at the given place.</summary>
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            var source = (GameObject)(Object)original;
            var copy = new GameObject(source.name);
            copy.transform.position = position;
            foreach (var component in source.components.Where(c => !(c is Transform)))
            {
                var clone = (Component)component.MemberwiseClone();
                clone.gameObject = copy;
                copy.components.Add(clone);
            }
            return (T)(Object)copy;
        }

        public static void Destroy(Object obj)
        {
            Host.objects.Remove((GameObject)obj);
        }
    }

    public class GameObject : Object
    {
        public bool activeSelf = true;
        public Transform transform;
        internal List<Component> components = new List<Component>();

        /// <summary>A new object joins the scene, as in Unity.</summary>
        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Host.objects.Add(this);
        }

        public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public void SetActive(bool value) => activeSelf = value;

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        /// <summary>Calls the named method, private or not, on every component of the object.</summary>
        public void SendMessage(string methodName)
        {
            foreach (var component in components.ToList())
            {
                Host.Call(component, methodName);
            }
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Vector3 localScale = new Vector3(1, 1, 1);
        public Transform parent;
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
        internal bool started;
    }

    public class MonoBehaviour : Behaviour
    {
        public void StartCoroutine(IEnumerator routine) => Host.Run(routine);

        public void StartCoroutine(string methodName) => Host.Run((IEnumerator)Host.Call(this, methodName));

        public static void print(object message) => Debug.Log(message);
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 Lerp(Vector3 a, Vector3 b, float t)
        {
            t = Math.Clamp(t, 0, 1);
            return new Vector3(a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t, a.z + (b.z - a.z) * t);
        }

        /// <summary>Equal when closer than 1e-5, as in Unity.</summary>
        public static bool operator ==(Vector3 a, Vector3 b)
        {
            float dx = a.x - b.x, dy = a.y - b.y, dz = a.z - b.z;
            return dx * dx + dy * dy + dz * dz < 1e-10f;
        }

        public static bool operator !=(Vector3 a, Vector3 b) => !(a == b);

        public override bool Equals(object other) => other is Vector3 v && this == v;

        public override int GetHashCode() => 0;
    }

    public struct Quaternion
    {
        public static Quaternion identity;
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();

        /// <summary>An int from min up to, not including, max.</summary>
        public static int Range(int min, int max) => random.Next(min, max);
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public static class Input
    {
        public static bool GetButtonDown(string buttonName) => buttonName == Host.button;
    }

    public class WaitForSeconds
    {
        public WaitForSeconds(float seconds) { }
    }

    /// <summary>A web request (a real HTTP GET) that is finished once made.</summary>
    public class WWW
    {
        public string text;
        public string error;

        public WWW(string url)
        {
            try
            {
                using var client = new HttpClient();
                text = client.GetStringAsync(url).Result;
            }
            catch (Exception e)
            {
                error = e.GetBaseException().Message;
            }
        }

        public static string EscapeURL(string s) => Uri.EscapeDataString(s);
    }

    /// <summary>
    /// Not in Unity: the engine's frame loop and scenes, which the host program drives. The host
    /// registers a builder for each scene, puts an object under the mouse and presses a button.
    /// </summary>
    public static class Host
    {
        public static List<GameObject> objects = new List<GameObject>();
        public static Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        public static string scene;
        public static GameObject mouseOver;
        public static string button;
        internal static string sceneToLoad;
        static List<IEnumerator> waiting = new List<IEnumerator>();

        /// <summary>True while a coroutine waits or a scene is still to load.</summary>
        public static bool busy => waiting.Count > 0 || sceneToLoad != null;

        /// <summary>
        /// One frame: Start, OnMouseOver, Update, waiting coroutines, then a scene load. The mouse
        /// and the button are released at its end.
        /// </summary>
        public static void Frame()
        {
            var behaviours = objects.SelectMany(o => o.components).OfType<Behaviour>().ToList();
            foreach (var behaviour in behaviours)
            {
                if (!behaviour.started && Live(behaviour))
                {
                    behaviour.started = true;
                    Call(behaviour, "Start");
                }
            }
            if (mouseOver != null && mouseOver.activeInHierarchy)
            {
                foreach (var behaviour in mouseOver.components.OfType<Behaviour>().Where(Live).ToList())
                {
                    if (behaviour is UI.Button button && Input.GetButtonDown("Fire1"))
                    {
                        button.onClick.Invoke();
                    }
                    Call(behaviour, "OnMouseOver");
                }
            }
            foreach (var behaviour in behaviours)
            {
                if (behaviour.started && Live(behaviour))
                {
                    Call(behaviour, "Update");
                }
            }
            var resumed = waiting;
            waiting = new List<IEnumerator>();
            resumed.ForEach(Run);
            if (sceneToLoad != null)
            {
                objects.Clear();
                waiting.Clear();
                scene = sceneToLoad;
                sceneToLoad = null;
                scenes[scene]();
            }
            mouseOver = null;
            button = null;
        }

        static bool Live(Behaviour behaviour) => behaviour.enabled && behaviour.gameObject.activeInHierarchy;

        /// <summary>Runs a coroutine up to its next yield; it goes on in the next frame.</summary>
        internal static void Run(IEnumerator routine)
        {
            if (routine.MoveNext())
            {
                waiting.Add(routine);
            }
        }

        internal static object Call(object target, string method) =>
            target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes)?.Invoke(target, null);
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        /// <summary>The scene is built at the end of the frame.</summary>
        public static void LoadScene(string sceneName) => Host.sceneToLoad = sceneName;
    }
}

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text = "";
    }

    public class Button : Behaviour
    {
        public ButtonClickedEvent onClick = new ButtonClickedEvent();

        public class ButtonClickedEvent
        {
            Action calls;

            public void AddListener(Action call) => calls += call;

            public void Invoke() => calls?.Invoke();
        }
    }
}
