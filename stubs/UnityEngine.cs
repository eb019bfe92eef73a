// Stand-in for the Unity engine (UnityEngine, UnityEngine.SceneManagement, UnityEngine.UI): only
// what the game's scripts call, and the frame loop that stubs/Player drives. Nothing is drawn and
// no sound is heard; objects keep their state so that the player can print it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text.Json;

[assembly: InternalsVisibleTo("Player")]
[assembly: InternalsVisibleTo("Assembly-CSharp")]

namespace UnityEngine
{
    public class Object
    {
        string objName;
        internal bool destroyed;

        public virtual string name { get { return objName; } set { objName = value; } }

        static bool Gone(Object o) { return ReferenceEquals(o, null) || o.destroyed; }

        // As in Unity, a destroyed object compares equal to null.
        public static bool operator ==(Object a, Object b) { return Gone(a) ? Gone(b) : !Gone(b) && ReferenceEquals(a, b); }
        public static bool operator !=(Object a, Object b) { return !(a == b); }
        public override bool Equals(object o) { return ReferenceEquals(this, o); }
        public override int GetHashCode() { return base.GetHashCode(); }

        internal virtual Object Copy() { return (Object)MemberwiseClone(); }

        static GameObject Of(Object o) { return o as GameObject ?? ((Component)o).gameObject; }

        public static void DontDestroyOnLoad(Object target) { Of(target).kept = true; }

        /// <summary>
        /// Unlike Unity, no OnDestroy is sent: a GameObject's tree gets only OnDisable, and a lone
        /// component is removed with no message at all.
        /// </summary>
        public static void DestroyImmediate(Object obj)
        {
            if (obj is GameObject g)
                g.Destroy();
            else
            {
                obj.destroyed = true;
                ((Component)obj).gameObject.components.Remove((Component)obj);
            }
        }

        /// <summary>
        /// Only components are searched, so asking for GameObject finds nothing here, while Unity
        /// returns GameObjects for that type.
        /// </summary>
        public static Object[] FindObjectsOfType(Type type)
        {
            return GameObject.all.Where(g => g.activeInHierarchy).SelectMany(g => g.components).Where(type.IsInstanceOfType).ToArray();
        }

        public static Object FindObjectOfType(Type type) { return FindObjectsOfType(type).FirstOrDefault(); }
    }

    public class Component : Object
    {
        internal bool awoken, started;
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }
        public string tag { get { return gameObject.tag; } }
        public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
        public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
    }

    public class Transform : Component
    {
        Transform parentTransform;
        internal List<Transform> children = new List<Transform>();
        public Vector3 localPosition;
        public Vector3 localScale = new Vector3(1, 1, 1);

        public Transform parent
        {
            get { return parentTransform; }
            // Setting parent leaves localPosition and localScale as they are; Unity's parent
            // setter keeps the world position instead, changing the local values under a moved or
            // scaled parent.
            set
            {
                parentTransform?.children.Remove(this);
                parentTransform = value;
                value?.children.Add(this);
            }
        }
    }

    public class MonoBehaviour : Component
    {
        public void Invoke(string methodName, float time) { Engine.invokes.Add((Engine.time + time, this, methodName)); }
        public void CancelInvoke() { Engine.invokes.RemoveAll(i => i.target == this); }

        /// <summary>
        /// Whatever the routine yields is ignored and it advances once per frame, so a yielded
        /// WaitForSeconds(1) pauses it one frame here, not Unity's 10 frames of 0.1 s; it also
        /// keeps running when its object is deactivated, where Unity stops it.
        /// </summary>
        public void StartCoroutine(IEnumerator routine)
        {
            if (routine.MoveNext())
                Engine.coroutines.Add((this, routine));
        }
    }

    public class GameObject : Object
    {
        internal static List<GameObject> all = new List<GameObject>();
        internal List<Component> components = new List<Component>();
        internal bool kept;
        public string tag = "Untagged";
        public bool activeSelf { get; internal set; } = true;
        public Transform transform { get; }
        public GameObject gameObject { get { return this; } }

        public GameObject(string name = "New Game Object")
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            components.Add(transform);
            all.Add(this);
        }

        public bool activeInHierarchy { get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

        public Component AddComponent(Type componentType)
        {
            Component c = (Component)Activator.CreateInstance(componentType);
            c.gameObject = this;
            components.Add(c);
            if (activeInHierarchy && !Engine.loading)
                Engine.Wake(c);
            return c;
        }

        public T GetComponent<T>() where T : Component { return components.OfType<T>().FirstOrDefault(); }

        internal IEnumerable<GameObject> Tree() { return transform.children.SelectMany(t => t.gameObject.Tree()).Prepend(this); }

        public void SetActive(bool value)
        {
            GameObject[] tree = Tree().ToArray();
            bool[] was = tree.Select(g => g.activeInHierarchy).ToArray();
            activeSelf = value;
            for (int i = 0; i < tree.Length && !Engine.loading; i++)
            {
                if (tree[i].activeInHierarchy != was[i])
                    tree[i].Message(tree[i].activeInHierarchy ? null : "OnDisable");
            }
        }

        // Calls the message on each component; a null message wakes them (Awake once, then OnEnable).
        internal void Message(string message, object value = null)
        {
            foreach (Component c in components.ToArray())
            {
                if (message == null)
                    Engine.Wake(c);
                else
                    Engine.Send(c, message, value);
            }
        }

        /// <summary>
        /// A component with no matching method is skipped silently; Unity's default SendMessage
        /// logs an error when no component receives the message.
        /// </summary>
        public void SendMessage(string methodName, object value = null) { Message(methodName, value); }

        internal void Destroy()
        {
            foreach (GameObject g in Tree().ToArray())
            {
                if (g.activeInHierarchy)
                    g.Message("OnDisable");
                g.destroyed = true;
                g.components.ForEach(c => c.destroyed = true);
                all.Remove(g);
            }
            transform.parent = null;
        }
    }

    public class Animator : Component
    {
        internal Dictionary<string, object> values = new Dictionary<string, object>();
        /// <summary>
        /// Any parameter name is accepted and kept, and no state or clip ever plays; Unity's
        /// Animator knows only its controller's parameters and warns on others.
        /// </summary>
        public void SetBool(string name, bool value) { values[name] = value; }
        public void SetInteger(string name, int value) { values[name] = value; }
        public bool GetBool(string name) { return values.TryGetValue(name, out object v) && (bool)v; }
        public int GetInteger(string name) { return values.TryGetValue(name, out object v) ? (int)v : 0; }

        internal override Object Copy()
        {
            Animator copy = (Animator)base.Copy();
            copy.values = new Dictionary<string, object>(values);
            return copy;
        }
    }

    public class AudioClip : Object { }

    // No sound device here: it records what plays.
    public class AudioSource : Component
    {
        public AudioClip clip;
        internal AudioClip playing;
        internal List<string> shots = new List<string>();
        /// <summary>
        /// playing is cleared only by Stop, as these clips have no length; Unity's source stops by
        /// itself at the end of a non-looping clip.
        /// </summary>
        public void Play() { playing = clip; }
        public void Stop() { playing = null; }
        public void PlayOneShot(AudioClip clip) { shots.Add(clip.name); }
    }

    public class Collider : Component { }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
    }

    public static class Time
    {
        /// <summary>
        /// Every frame counts as exactly 0.1 s whatever the real time; Unity's deltaTime is the
        /// measured length of the last frame.
        /// </summary>
        public static float deltaTime { get { return Engine.Step; } }
    }

    public static class Random
    {
        static System.Random random = new System.Random();

        // min <= r < max; with min > max a value between them, as Unity gives, without throwing.
        public static int Range(int min, int max)
        {
            return min < max ? random.Next(min, max) : min == max ? min : random.Next(max + 1, min + 1);
        }
    }

    public enum KeyCode { Escape = 27 }

    public static class Input
    {
        internal static bool back;
        /// <summary>
        /// Only Escape can ever read as down; every other key gives false.
        /// </summary>
        public static bool GetKeyDown(KeyCode key) { return key == KeyCode.Escape && back; }
    }

    // Kept in PlayerPrefs.json in the working folder, so a second run there continues the game.
    public static class PlayerPrefs
    {
        static Dictionary<string, string> prefs;
        static string file = Path.GetFullPath("PlayerPrefs.json");

        static Dictionary<string, string> Prefs
        {
            get { return prefs ??= File.Exists(file) ? JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(file)) : new Dictionary<string, string>(); }
        }

        public static bool HasKey(string key) { return Prefs.ContainsKey(key); }
        public static string GetString(string key) { return Prefs.TryGetValue(key, out string value) ? value : ""; }
        public static void SetString(string key, string value) { Prefs[key] = value; }
        /// <summary>
        /// Nothing but Save writes the file, so values set after the last Save are lost when the
        /// run ends, while Unity also saves PlayerPrefs when the app quits.
        /// </summary>
        public static void Save() { File.WriteAllText(file, JsonSerializer.Serialize(Prefs)); }
    }

    public static class JsonUtility
    {
        static JsonSerializerOptions options = new JsonSerializerOptions { IncludeFields = true };

        /// <summary>
        /// System.Text.Json also writes public properties and takes a bare array, list or
        /// dictionary as the root, where Unity's JsonUtility uses fields only and needs a class or
        /// struct.
        /// </summary>
        public static string ToJson(object obj) { return JsonSerializer.Serialize(obj, obj.GetType(), options); }

        public static T FromJson<T>(string json)
        {
            // Unity's FromJson throws ArgumentException on bad JSON, so the parse error is
            // rethrown as one.
            try { return JsonSerializer.Deserialize<T>(json, options); }
            catch (JsonException e) { throw new ArgumentException(e.Message, e); }
        }
    }

    public enum SystemLanguage { English, Korean }

    public static class Application
    {
        // The folder the game runs from stands in for the APK.
        public static string dataPath { get { return AppContext.BaseDirectory.TrimEnd('/', '\\'); } }

        public static SystemLanguage systemLanguage
        {
            // Only Korean or English come out; every other UI culture reads as English, while
            // Unity reports many languages.
            get { return CultureInfo.CurrentUICulture.TwoLetterISOLanguageName == "ko" ? SystemLanguage.Korean : SystemLanguage.English; }
        }

        public static void Quit()
        {
            Console.WriteLine("the app closes");
            Engine.quit = true;
        }

        public static void OpenURL(string url) { Console.WriteLine("open url: " + url); }
    }

    public class WWW
    {
        public string text { get; }

        // jar:file://A!/B is the file B in folder A.
        public WWW(string url)
        {
            string[] parts = url.Substring("jar:file://".Length).Split('!');
            text = File.ReadAllText(parts[0] + parts[1]);
        }
    }

    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine(message); }
        public static void LogError(object message) { Console.WriteLine("Error: " + message); }
    }

    // The frame loop of the Unity player, driven by stubs/Player.
    public static class Engine
    {
        public const float Step = 0.1f;
        internal static double time;
        internal static bool loading, quit;
        internal static int sceneToLoad = -1;
        internal static Action<int> build;
        internal static List<(double due, MonoBehaviour target, string method)> invokes = new List<(double, MonoBehaviour, string)>();
        internal static List<(MonoBehaviour owner, IEnumerator routine)> coroutines = new List<(MonoBehaviour, IEnumerator)>();
        static List<Action> nextFrame = new List<Action>();

        // What a full-screen ad reports comes at the start of the next frame, before any Update.
        internal static void Later(Action result) { nextFrame.Add(result); }

        internal static void Send(Component c, string message, object value = null)
        {
            MethodInfo m = c.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (m == null || c.destroyed)
                return;
            try
            {
                m.Invoke(c, m.GetParameters().Length == 0 ? null : new[] { value });
            }
            catch (TargetInvocationException e)
            {
                Console.WriteLine(e.InnerException);
            }
        }

        internal static void Wake(Component c)
        {
            if (!c.awoken)
            {
                c.awoken = true;
                Send(c, "Awake");
            }
            Send(c, "OnEnable");
        }

        static Component[] Active() { return GameObject.all.Where(g => g.activeInHierarchy).SelectMany(g => g.components).ToArray(); }

        internal static void Load(int scene)
        {
            foreach (GameObject g in GameObject.all.Where(g => g.transform.parent == null && !g.kept).ToArray())
                g.Destroy();
            int first = GameObject.all.Count;
            loading = true;
            build(scene);
            loading = false;
            foreach (GameObject g in GameObject.all.Skip(first).ToArray())
            {
                if (g.activeInHierarchy)
                    g.Message(null);
            }
        }

        // One frame: ad results, Start, Update, the input (NGUI's events), due Invokes, coroutines,
        // then the scene that LoadScene asked for.
        internal static void Frame(Action input)
        {
            time += Step;
            Action[] results = nextFrame.ToArray();
            nextFrame.Clear();
            Array.ForEach(results, r => r());
            foreach (Component c in Active().Where(c => !c.started))
            {
                c.started = true;
                Send(c, "Start");
            }
            foreach (Component c in Active().Where(c => c.started))
            {
                if (c.gameObject.activeInHierarchy)
                    Send(c, "Update");
            }
            input?.Invoke();
            Input.back = false;
            foreach (var call in invokes.Where(i => i.due <= time + 0.001).OrderBy(i => i.due).ToArray())
            {
                invokes.Remove(call);
                Send(call.target, call.method);
            }
            foreach (var co in coroutines.ToArray())
            {
                if (co.owner.destroyed || !co.routine.MoveNext())
                    coroutines.Remove(co);
            }
            if (sceneToLoad >= 0)
            {
                int scene = sceneToLoad;
                sceneToLoad = -1;
                Load(scene);
            }
        }

        // The app closes: OnDisable everywhere.
        internal static void Close()
        {
            // Only OnDisable is sent; Unity also sends OnApplicationQuit and OnDestroy when the
            // app closes.
            foreach (GameObject g in GameObject.all.Where(g => g.activeInHierarchy).ToArray())
                g.Message("OnDisable");
        }

        // A copy of the prefab under parent, references inside it pointing into the copy.
        internal static GameObject Instantiate(GameObject prefab, GameObject parent)
        {
            var map = new Dictionary<Object, Object>();
            GameObject copy = CopyTree(prefab, parent, map);
            foreach (Component c in map.Values.OfType<Component>())
            {
                for (Type t = c.GetType(); t != typeof(Component); t = t.BaseType)
                {
                    foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    {
                        if (f.GetValue(c) is Object o && map.TryGetValue(o, out Object mapped))
                            f.SetValue(c, mapped);
                    }
                }
            }
            // The root of the copy is always made active, even from an inactive original such as
            // the album's Card; Unity's Instantiate keeps the original's active state.
            copy.SetActive(true);
            return copy;
        }

        static GameObject CopyTree(GameObject original, GameObject parent, Dictionary<Object, Object> map)
        {
            GameObject copy = new GameObject(original.name) { tag = original.tag, activeSelf = map.Count > 0 && original.activeSelf };
            copy.transform.parent = parent.transform;
            copy.transform.localPosition = original.transform.localPosition;
            copy.transform.localScale = original.transform.localScale;
            map[original] = copy;
            map[original.transform] = copy.transform;
            foreach (Component c in original.components.Skip(1))
            {
                // MemberwiseClone shares every list or other non-Unity reference field between
                // original and copy (Animator copies its values itself); Unity's Instantiate gives
                // the copy its own serialized lists.
                Component k = (Component)c.Copy();
                k.gameObject = copy;
                k.awoken = k.started = false;
                copy.components.Add(k);
                map[c] = k;
            }
            foreach (Transform child in original.transform.children.ToArray())
                CopyTree(child.gameObject, copy, map);
            return copy;
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        // The scene is built at the end of the frame.
        public static void LoadScene(int sceneBuildIndex) { Engine.sceneToLoad = sceneBuildIndex; }
    }
}

namespace UnityEngine.UI
{
    // Imported by GM and RewardPopMgr, which use nothing from it.
    internal static class Nothing { }
}
