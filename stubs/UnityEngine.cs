// Stand-in for the Unity engine (UnityEngine), which can't be had outside the editor and player:
// only the members the scripts call, behaving as Unity does where the scripts rest on it.
// EngineLoop.RunFrame is the stand-in's own: the example and the tests call it to play a frame.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.Json;

namespace UnityEngine
{
    public class Object
    {
        internal static readonly List<GameObject> live = new List<GameObject>();

        public string name { get; set; }

        public static void Destroy(Object obj)
        {
            GameObject go = (GameObject) obj;
            go.destroyed = true;
            live.Remove(go);
            foreach (GameObject child in live.Where(other => other.transform.parent == go.transform).ToList())
                Destroy(child);
        }

        public static void DontDestroyOnLoad(Object target)
        {
            ((GameObject) target).keptOnLoad = true;
        }

        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            GameObject clone = new GameObject(original.name + "(Clone)");
            clone.transform.position = position;
            clone.transform.rotation = rotation;
            foreach (Component component in original.components.Where(c => !(c is Transform)))
                if (clone.GetComponent(component.GetType()) == null)
                    clone.AddComponent(component.GetType());
            clone.SetActive(original.activeSelf);
            return clone;
        }

        public static T FindObjectOfType<T>() where T : Object
        {
            return live.Where(go => go.activeSelf).SelectMany(go => go.components).OfType<T>().FirstOrDefault();
        }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool destroyed;
        internal bool keptOnLoad;

        public GameObject(string name)
        {
            this.name = name;
            activeSelf = true;
            transform = (Transform) AddComponent(typeof(Transform));
            live.Add(this);
        }

        public bool activeSelf { get; private set; }

        public Transform transform { get; }

        public static GameObject Find(string name)
        {
            return live.FirstOrDefault(go => go.activeSelf && go.name == name);
        }

        public void SetActive(bool value)
        {
            activeSelf = value;
        }

        public T AddComponent<T>() where T : Component
        {
            return (T) AddComponent(typeof(T));
        }

        internal Component AddComponent(Type type)
        {
            foreach (RequireComponent required in type.GetCustomAttributes(typeof(RequireComponent), true))
                if (GetComponent(required.requiredComponent) == null)
                    AddComponent(required.requiredComponent);
            Component component = (Component) Activator.CreateInstance(type);
            component.gameObject = this;
            components.Add(component);
            if (component is MonoBehaviour behaviour)
            {
                behaviour.Call("Awake");
                EngineLoop.pendingStarts.Add(behaviour);
            }
            return component;
        }

        internal Component GetComponent(Type type)
        {
            return components.FirstOrDefault(type.IsInstanceOfType);
        }

        public void SendMessage(string methodName, object value)
        {
            foreach (Component component in components.ToList())
            {
                MethodInfo method = component.GetType().GetMethod(methodName,
                    BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                method?.Invoke(component, method.GetParameters().Length == 0 ? null : new[] { value });
            }
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform => gameObject.transform;
    }

    public class Transform : Component
    {
        public Transform parent { get; set; }

        public Transform root => parent == null ? this : parent.root;

        public Vector3 position { get; set; }

        public Quaternion rotation { get; set; } = Quaternion.identity;
    }

    public class MonoBehaviour : Component
    {
        public void StartCoroutine(IEnumerator routine)
        {
            if (routine.MoveNext())
                EngineLoop.coroutines.Add((this, routine));
        }

        /// <summary>
        /// Calls a message method such as Awake or Start, private ones too, the most derived first.
        /// </summary>
        internal void Call(string methodName)
        {
            for (Type type = GetType(); type != typeof(MonoBehaviour); type = type.BaseType)
            {
                MethodInfo method = type.GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public
                    | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
                if (method != null)
                {
                    method.Invoke(this, null);
                    return;
                }
            }
        }
    }

    /// <summary>
    /// The stand-in's own frame: pending Starts run, then the coroutines step.
    /// </summary>
    public static class EngineLoop
    {
        internal static readonly List<MonoBehaviour> pendingStarts = new List<MonoBehaviour>();
        internal static readonly List<(MonoBehaviour owner, IEnumerator routine)> coroutines =
            new List<(MonoBehaviour owner, IEnumerator routine)>();

        public static void RunFrame()
        {
            var running = coroutines.ToList();
            var starting = pendingStarts.ToList();
            pendingStarts.Clear();
            foreach (MonoBehaviour behaviour in starting.Where(b => !b.gameObject.destroyed))
                behaviour.Call("Start");
            foreach (var coroutine in running)
            {
                if (coroutine.owner.gameObject.destroyed)
                    coroutines.Remove(coroutine);
                else if (coroutine.routine.Current is WaitForSecondsRealtime wait && wait.keepWaiting)
                    continue;
                else if (!coroutine.routine.MoveNext())
                    coroutines.Remove(coroutine);
            }
        }
    }

    public class WaitForSecondsRealtime
    {
        private readonly long endTimestamp;

        public WaitForSecondsRealtime(float time)
        {
            endTimestamp = Stopwatch.GetTimestamp() + (long) (time * Stopwatch.Frequency);
        }

        public bool keepWaiting => Stopwatch.GetTimestamp() < endTimestamp;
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
    }

    public struct Quaternion
    {
        public float x, y, z, w;

        public static Quaternion identity => new Quaternion { w = 1 };
    }

    public static class Debug
    {
#if DEBUG
        public static bool isDebugBuild => true;
#else
        public static bool isDebugBuild => false;
#endif

        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }

    public static class Mathf
    {
        public static float Sqrt(float f) => (float) Math.Sqrt(f);

        public static float Pow(float f, float p) => (float) Math.Pow(f, p);
    }

    /// <summary>
    /// The device's screen; the example and the tests set it.
    /// </summary>
    public static class Screen
    {
        public static float dpi { get; set; }
        public static int width { get; set; }
        public static int height { get; set; }
    }

    public static class Application
    {
        public static string streamingAssetsPath => Path.Combine(AppContext.BaseDirectory, "StreamingAssets");
    }

    public static class PlayerPrefs
    {
        private static readonly Dictionary<string, string> values = new Dictionary<string, string>();

        public static string GetString(string key)
        {
            return values.TryGetValue(key, out string value) ? value : string.Empty;
        }

        public static void SetString(string key, string value)
        {
            values[key] = value;
        }
    }

    public static class JsonUtility
    {
        public static T FromJson<T>(string json)
        {
            return JsonSerializer.Deserialize<T>(json, new JsonSerializerOptions { IncludeFields = true });
        }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true, Inherited = true)]
    public class RequireComponent : Attribute
    {
        public readonly Type requiredComponent;

        public RequireComponent(Type requiredComponent)
        {
            this.requiredComponent = requiredComponent;
        }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class HeaderAttribute : Attribute
    {
        public HeaderAttribute(string header)
        {
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public int buildIndex { get; internal set; }
    }

    public static class SceneManager
    {
        private static Scene activeScene;

        public static event Action<Scene, Scene> activeSceneChanged;

        /// <summary>
        /// Destroys the root objects not kept with DontDestroyOnLoad, then makes the new scene active.
        /// </summary>
        public static void LoadScene(int sceneBuildIndex)
        {
            foreach (GameObject root in Object.live.Where(go => go.transform.parent == null && !go.keptOnLoad).ToList())
                Object.Destroy(root);
            Scene oldScene = activeScene;
            activeScene = new Scene { buildIndex = sceneBuildIndex };
            activeSceneChanged?.Invoke(oldScene, activeScene);
        }
    }
}

namespace UnityEngine.Purchasing
{
}
