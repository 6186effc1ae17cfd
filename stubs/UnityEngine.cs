// Stand-in for the Unity engine (UnityEngine and UnityEngine.SceneManagement), which is not served
// here: only the members that the game's scripts and the example call, plus the player loop that a
// host (the example, a test) runs once a frame in Unity's place.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.Encodings.Web;
using System.Text.Json;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;

        public virtual string name { get; set; }

        internal virtual bool alive => !destroyed;

        public static void Destroy(Object obj) => obj.destroyed = true;

        // As in Unity, a destroyed object tests false.
        public static implicit operator bool(Object obj) => obj is not null && obj.alive;
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            PlayerLoop.objects.Add(this);
        }

        public bool activeSelf { get; private set; } = true;

        public GameObject gameObject => this;

        public void SetActive(bool value) => activeSelf = value;

        public T AddComponent<T>() where T : Component, new() => (T)AddComponent(new T());

        internal Component AddComponent(Component component)
        {
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public override string name { get => gameObject.name; set => gameObject.name = value; }

        internal override bool alive => !destroyed && gameObject.alive;

        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class MonoBehaviour : Component
    {
        internal bool started;

        // The first step runs at once; each `yield return null` waits for the next frame.
        public void StartCoroutine(IEnumerator routine)
        {
            if (routine.MoveNext())
            {
                PlayerLoop.coroutines.Add((this, routine));
            }
        }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class SerializeFieldAttribute : Attribute
    {
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public static class Time
    {
        public static float deltaTime { get; internal set; }
    }

    public static class Mathf
    {
        public static float Lerp(float a, float b, float t) => a + (b - a) * Math.Clamp(t, 0f, 1f);
    }

    public static class Input
    {
        // What the host typed for the current frame; empty again after it.
        public static string inputString { get; internal set; } = "";
    }

    public class CanvasGroup : Component
    {
        public float alpha = 1f;
    }

    public class AudioClip : Object
    {
    }

    // A device: it plays nothing, but remembers each clip that it played.
    public class AudioSource : Component
    {
        public AudioClip clip;
        public readonly List<AudioClip> played = new List<AudioClip>();

        public bool isPlaying { get; private set; }

        public void Play()
        {
            isPlaying = true;
            played.Add(clip);
        }

        public void PlayOneShot(AudioClip clip) => played.Add(clip);
    }

    public static class Application
    {
        static string dataPath = Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "unity3d", "Assembly-CSharp");

        public static event Action quitting;

        // A folder on this machine, created when missing; a test may point it at its own.
        public static string persistentDataPath
        {
            get { Directory.CreateDirectory(dataPath); return dataPath; }
            set => dataPath = value;
        }

        public static void Quit() => quitting?.Invoke();
    }

    public static class JsonUtility
    {
        static JsonSerializerOptions Options(bool prettyPrint) => new JsonSerializerOptions
        {
            IncludeFields = true,
            WriteIndented = prettyPrint,
            Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping,
        };

        public static string ToJson(object obj, bool prettyPrint) => JsonSerializer.Serialize(obj, obj.GetType(), Options(prettyPrint));

        // A key missing from the text loads as the field's default.
        public static T FromJson<T>(string json) => JsonSerializer.Deserialize<T>(json, Options(false));
    }

    // What the Unity player does each frame, called by the host once a frame.
    public static class PlayerLoop
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<(MonoBehaviour owner, IEnumerator routine)> coroutines = new List<(MonoBehaviour, IEnumerator)>();
        internal static readonly List<(double due, Action continuation)> delays = new List<(double, Action)>();
        internal static double time;

        public static void RunFrame(float deltaTime, string typed = "")
        {
            Time.deltaTime = deltaTime;
            time += deltaTime;
            Input.inputString = typed;
            var waiting = coroutines.ToList();
            var behaviours = objects.SelectMany(o => o.components).OfType<MonoBehaviour>().ToList();
            foreach (var behaviour in behaviours.Where(b => !b.started))
            {
                if (Runs(behaviour))
                {
                    behaviour.started = true;
                    Call(behaviour, "Start");
                }
            }
            foreach (var behaviour in behaviours.Where(b => b.started))
            {
                if (Runs(behaviour))
                {
                    Call(behaviour, "Update");
                }
            }
            foreach (var coroutine in waiting)
            {
                if (!coroutine.owner || !coroutine.routine.MoveNext())
                {
                    coroutines.Remove(coroutine);
                }
            }
            foreach (var delay in delays.Where(d => d.due <= time).OrderBy(d => d.due).ToList())
            {
                delays.Remove(delay);
                delay.continuation();
            }
            Input.inputString = "";
            SceneManagement.SceneManager.LoadPending();
        }

        // Starts the player afresh: no objects, coroutines, delays or pending load are left.
        public static void Reset()
        {
            DestroyAll();
            delays.Clear();
            SceneManagement.SceneManager.Reset();
        }

        internal static void DestroyAll()
        {
            objects.ForEach(o => o.destroyed = true);
            objects.Clear();
            coroutines.Clear();
        }

        static bool Runs(MonoBehaviour behaviour) => behaviour && behaviour.gameObject.activeSelf;

        // Unity finds Start and Update by name, private ones of base classes too.
        static void Call(MonoBehaviour behaviour, string method)
        {
            for (var type = behaviour.GetType(); type != null; type = type.BaseType)
            {
                var found = type.GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
                if (found != null)
                {
                    found.Invoke(behaviour, BindingFlags.DoNotWrapExceptions, null, null, null);
                    return;
                }
            }
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name { get; internal set; }
    }

    public static class SceneManager
    {
        internal static string pending;
        static Scene active;

        // Carried out at the end of the frame; the host then builds the new scene's objects.
        public static void LoadScene(string sceneName) => pending = sceneName;

        public static Scene GetActiveScene() => active;

        internal static void Reset()
        {
            pending = null;
            active = default;
        }

        internal static void LoadPending()
        {
            if (pending == null)
            {
                return;
            }
            PlayerLoop.DestroyAll();
            active.name = pending;
            pending = null;
            Console.WriteLine($"Loaded scene \"{active.name}\"");
        }
    }
}
