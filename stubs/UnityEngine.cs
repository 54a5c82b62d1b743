// Stand-in for the Unity engine (namespace UnityEngine). It is not the engine: nothing is drawn,
// heard or simulated. It keeps the scene's objects and components, calls the scripts' messages
// (Awake, OnEnable, Start, Update), runs coroutines and delayed Destroys on game time, switches
// scenes from a build list that the host fills, and keeps PlayerPrefs in a plain text file. Only the
// members that the game's scripts call are here, plus Engine, the loop that a host drives.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        internal bool destroyed;

        // As in the engine, a destroyed object tests false although the reference is not null.
        public static implicit operator bool(Object o)
        {
            return o != null && !o.destroyed;
        }

        public static void Destroy(Object obj, float t = 0f)
        {
            Engine.Destroy((GameObject)obj, t);
        }
    }

    public sealed class GameObject : Object
    {
        public readonly Transform transform;
        public string tag = "Untagged";
        bool active = true;
        internal readonly List<Component> components = new List<Component>();

        // A RectTransform among the components becomes the object's transform, as for a UI object.
        public GameObject(string name, params Type[] components)
        {
            this.name = name;
            transform = (Transform)AddComponent(components.Contains(typeof(RectTransform)) ? typeof(RectTransform) : typeof(Transform));
            foreach (var type in components.Where(t => t != typeof(RectTransform)))
                AddComponent(type);
            Engine.objects.Add(this);
        }

        public bool activeSelf { get { return active; } }

        public bool activeInHierarchy
        {
            get { return active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        public void SetActive(bool value)
        {
            if (active == value)
                return;
            active = value;
            if (value && Engine.built)
                Engine.Wake(this);
        }

        public Component AddComponent(Type type)
        {
            var component = (Component)Activator.CreateInstance(type);
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }

        public T[] GetComponents<T>()
        {
            return components.OfType<T>().ToArray();
        }

        public void SendMessage(string methodName, object value)
        {
            foreach (var script in components.OfType<MonoBehaviour>().ToList())
                Engine.Call(script, methodName, value);
        }

        public static GameObject FindGameObjectWithTag(string tag)
        {
            return Engine.objects.FirstOrDefault(o => o.tag == tag && o.activeInHierarchy);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }
        public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
        public bool isActiveAndEnabled { get { return enabled && gameObject.activeInHierarchy; } }
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken;
        internal bool started;

        public void StartCoroutine(IEnumerator routine)
        {
            Engine.StartCoroutine(this, routine);
        }

        public void StartCoroutine(string methodName)
        {
            StartCoroutine((IEnumerator)Engine.Call(this, methodName));
        }

        public static void print(object message)
        {
            Debug.Log(message);
        }
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Vector3 localScale = new Vector3(1, 1, 1);
        Vector3 angles;
        Transform parentTransform;
        internal readonly List<Transform> children = new List<Transform>();

        public Quaternion rotation
        {
            get { return Quaternion.Euler(angles.x, angles.y, angles.z); }
            set { angles = value.eulerAngles; }
        }

        // Read back in 0-360, as the engine does.
        public Vector3 eulerAngles
        {
            get { return new Vector3(Wrap(angles.x), Wrap(angles.y), Wrap(angles.z)); }
            set { angles = value; }
        }

        static float Wrap(float angle)
        {
            angle %= 360;
            return angle < 0 ? angle + 360 : angle;
        }

        public void Rotate(Vector3 eulers)
        {
            angles = new Vector3(angles.x + eulers.x, angles.y + eulers.y, angles.z + eulers.z);
        }

        public Transform parent { get { return parentTransform; } set { SetParent(value); } }

        public void SetParent(Transform newParent)
        {
            if (parentTransform != null)
                parentTransform.children.Remove(this);
            parentTransform = newParent;
            if (newParent != null)
                newParent.children.Add(this);
        }

        public int childCount { get { return children.Count; } }

        public Transform GetChild(int index)
        {
            return children[index];
        }
    }

    public class RectTransform : Transform
    {
    }

    /// <summary>
    /// The engine's player loop, driven by the host: the build list, scene loads and frames.
    /// </summary>
    public static class Engine
    {
        class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator steps;
            public float wait;
        }

        class Doomed
        {
            public GameObject target;
            public float time;
        }

        internal static readonly List<GameObject> objects = new List<GameObject>();
        static readonly List<Routine> routines = new List<Routine>();
        static readonly List<Doomed> doomed = new List<Doomed>();
        static readonly List<KeyValuePair<string, Action>> buildList = new List<KeyValuePair<string, Action>>();
        static readonly Dictionary<KeyValuePair<Type, string>, MethodInfo> methods = new Dictionary<KeyValuePair<Type, string>, MethodInfo>();
        internal static bool built;
        internal static int? pendingScene;

        /// <summary>The objects of the loaded scene, in the order they were made.</summary>
        public static IReadOnlyList<GameObject> Objects { get { return objects; } }

        public static string SceneName(int index)
        {
            return buildList[index].Key;
        }

        /// <summary>Adds a scene to the build list: its name and what makes its objects.</summary>
        public static void AddScene(string name, Action build)
        {
            buildList.Add(new KeyValuePair<string, Action>(name, build));
        }

        public static int SceneIndex(string name)
        {
            return buildList.FindIndex(s => s.Key == name);
        }

        /// <summary>
        /// Drops the old scene's objects, builds the scene, then wakes its active objects (Awake,
        /// OnEnable) once the whole scene is there.
        /// </summary>
        public static void LoadScene(int index)
        {
            objects.Clear();
            routines.Clear();
            doomed.Clear();
            pendingScene = null;
            Application.loadedLevel = index;
            RenderSettings.skybox = null;
            built = false;
            buildList[index].Value();
            built = true;
            foreach (var root in objects.Where(o => o.transform.parent == null).ToList())
                Wake(root);
        }

        /// <summary>
        /// Runs one frame of the given length: Start for new scripts, then the input (a tap or a
        /// touch the host delivers), Update, coroutines, due Destroys and a pending scene switch.
        /// </summary>
        public static void Frame(float seconds, Action input = null)
        {
            Time.deltaTime = seconds * Time.timeScale;
            var running = routines.ToList();
            foreach (var script in Scripts().Where(s => !s.started))
            {
                script.started = true;
                Call(script, "Start");
            }
            if (input != null)
                input();
            foreach (var script in Scripts().Where(s => s.started))
                Call(script, "Update");
            foreach (var routine in running.Where(routines.Contains))
            {
                // The engine stops the coroutines of an object that is no longer active.
                if (!routine.owner.gameObject.activeInHierarchy || (routine.wait -= Time.deltaTime) <= 0 && !Step(routine))
                    routines.Remove(routine);
            }
            foreach (var item in doomed.ToList())
            {
                if ((item.time -= Time.deltaTime) > 0)
                    continue;
                doomed.Remove(item);
                item.target.transform.SetParent(null);
                Remove(item.target);
            }
            if (pendingScene != null)
                LoadScene(pendingScene.Value);
        }

        static List<MonoBehaviour> Scripts()
        {
            return objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<MonoBehaviour>()).Where(s => s.enabled).ToList();
        }

        internal static void Wake(GameObject target)
        {
            if (!target.activeInHierarchy)
                return;
            foreach (var script in target.components.OfType<MonoBehaviour>().ToList())
            {
                if (!script.awoken)
                {
                    script.awoken = true;
                    Call(script, "Awake");
                }
                if (script.enabled)
                    Call(script, "OnEnable");
            }
            foreach (var child in target.transform.children.ToList())
                Wake(child.gameObject);
        }

        /// <summary>Calls a script's method by name, private or public, as the engine's messages do.</summary>
        internal static object Call(object target, string name, params object[] args)
        {
            var key = new KeyValuePair<Type, string>(target.GetType(), name);
            MethodInfo method;
            if (!methods.TryGetValue(key, out method))
                methods[key] = method = key.Key.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            return method == null ? null : method.Invoke(target, BindingFlags.DoNotWrapExceptions, null, args, null);
        }

        internal static void StartCoroutine(MonoBehaviour owner, IEnumerator steps)
        {
            var routine = new Routine { owner = owner, steps = steps };
            if (Step(routine))
                routines.Add(routine);
        }

        // Runs a coroutine to its next yield; false once it has ended.
        static bool Step(Routine routine)
        {
            if (!routine.steps.MoveNext())
                return false;
            var seconds = routine.steps.Current as WaitForSeconds;
            routine.wait = seconds == null ? 0 : seconds.seconds;
            return true;
        }

        internal static void Destroy(GameObject target, float time)
        {
            doomed.Add(new Doomed { target = target, time = time });
        }

        static void Remove(GameObject target)
        {
            target.destroyed = true;
            foreach (var component in target.components)
                component.destroyed = true;
            objects.Remove(target);
            foreach (var child in target.transform.children)
                Remove(child.gameObject);
        }
    }

    public sealed class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public static class Time
    {
        public static float deltaTime { get; internal set; }
        public static float timeScale = 1;
    }

    public static class Application
    {
        public static int loadedLevel { get; internal set; }

        // The switch happens after the current frame, as in the engine.
        public static void LoadLevel(int index)
        {
            Engine.pendingScene = index;
        }

        public static void LoadLevel(string name)
        {
            LoadLevel(Engine.SceneIndex(name));
        }
    }

    /// <summary>
    /// Saved values, one "key=value" a line in the file named by PLAYERPREFS (else playerprefs.txt
    /// in the working folder): read at first use, written at each change.
    /// </summary>
    public static class PlayerPrefs
    {
        static Dictionary<string, string> values;

        /// <summary>The file the values are kept in, for a host that shows them.</summary>
        public static string FilePath { get { return Environment.GetEnvironmentVariable("PLAYERPREFS") ?? "playerprefs.txt"; } }

        static Dictionary<string, string> Values
        {
            get
            {
                if (values == null)
                {
                    values = new Dictionary<string, string>();
                    if (File.Exists(FilePath))
                        foreach (var line in File.ReadAllLines(FilePath).Where(l => l.Contains('=')))
                            values[line.Substring(0, line.IndexOf('='))] = line.Substring(line.IndexOf('=') + 1);
                }
                return values;
            }
        }

        public static int GetInt(string key)
        {
            int value;
            return int.TryParse(GetString(key), out value) ? value : 0;
        }

        public static void SetInt(string key, int value)
        {
            SetString(key, value.ToString());
        }

        public static string GetString(string key)
        {
            string value;
            return Values.TryGetValue(key, out value) ? value : "";
        }

        public static void SetString(string key, string value)
        {
            Values[key] = value;
            Save();
        }

        public static void DeleteAll()
        {
            Values.Clear();
            Save();
        }

        static void Save()
        {
            File.WriteAllLines(FilePath, values.Select(v => v.Key + "=" + v.Value));
        }
    }

    public struct Vector2
    {
        public float x, y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }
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

        public override string ToString()
        {
            return "(" + x + ", " + y + ", " + z + ")";
        }
    }

    // Keeps the Euler angles it was made from: there is no quaternion maths here.
    public struct Quaternion
    {
        public Vector3 eulerAngles;

        public static Quaternion Euler(float x, float y, float z)
        {
            return new Quaternion { eulerAngles = new Vector3(x, y, z) };
        }
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();

        // The upper bound is excluded.
        public static int Range(int min, int max)
        {
            return random.Next(min, max);
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.Error.WriteLine(message);
        }
    }

    public static class Mathf
    {
        public static float Floor(float f)
        {
            return (float)Math.Floor(f);
        }
    }

    public static class Screen
    {
        public static int width = 1080;
        public static int height = 1920;
    }

    public static class AudioListener
    {
        public static float volume = 1;
    }

    public class AudioSource : Behaviour
    {
    }

    public static class RenderSettings
    {
        public static Material skybox;
    }

    // Named blanks: there is no art.
    public class Material : Object
    {
    }

    public class Sprite : Object
    {
    }

    public struct Keyframe
    {
        public float time, value;

        public Keyframe(float time, float value)
        {
            this.time = time;
            this.value = value;
        }
    }

    /// <summary>Keyframes joined by straight lines, held flat before the first and after the last.</summary>
    public class AnimationCurve
    {
        readonly Keyframe[] keys;

        public AnimationCurve(params Keyframe[] keys)
        {
            this.keys = keys;
        }

        public float Evaluate(float time)
        {
            if (time <= keys[0].time)
                return keys[0].value;
            for (int i = 1; i < keys.Length; i++)
                if (time <= keys[i].time)
                    return keys[i - 1].value + (keys[i].value - keys[i - 1].value) * (time - keys[i - 1].time) / (keys[i].time - keys[i - 1].time);
            return keys[keys.Length - 1].value;
        }
    }

    public class Collision
    {
        public GameObject gameObject;
    }

    public enum TouchPhase
    {
        Began,
        Moved,
        Stationary,
        Ended,
        Canceled
    }

    public struct Touch
    {
        public TouchPhase phase;
        public Vector2 position;
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class AddComponentMenu : Attribute
    {
        public AddComponentMenu(string menuName)
        {
        }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class RequireComponent : Attribute
    {
        public RequireComponent(Type requiredComponent)
        {
        }
    }
}

namespace UnityEngine.SocialPlatforms
{
}
