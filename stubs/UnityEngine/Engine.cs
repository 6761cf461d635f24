// Engine stand-in (not the real engine): the frame loop, messages by name, coroutines, time,
// level loading, PlayerPrefs and the other static services the game scripts call.
// The start program (host/) drives it through EngineHost.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>What the engine does between the scripts: the start program builds scenes and runs frames through it.</summary>
    public static class EngineHost
    {
        static readonly List<GameObject> objects = new List<GameObject>();
        static readonly List<Coroutine> coroutines = new List<Coroutine>();
        static readonly List<KeyValuePair<float, Object>> pendingDestroys = new List<KeyValuePair<float, Object>>();
        static readonly Dictionary<Tuple<Type, string, int>, MethodInfo> methodCache = new Dictionary<Tuple<Type, string, int>, MethodInfo>();
        static string pendingLevel;
        static AsyncOperation pendingLevelOperation;
        static int buildDepth;

        /// <summary>The scenes this build holds, by level name: each builds its objects.</summary>
        public static readonly Dictionary<string, Action> Scenes = new Dictionary<string, Action>();
        /// <summary>What the engine reports as it happens (a clip starts, a level is asked for).</summary>
        public static event Action<string> Reported;
        /// <summary>The level loaded last.</summary>

        public static void Report(string what) { if (Reported != null) Reported(what); }

        /// <summary>Forgets every object, coroutine and setting of a run (one host or test at a time).</summary>
        public static void Reset()
        {
            objects.Clear(); coroutines.Clear(); pendingDestroys.Clear();
            pendingLevel = null; pendingLevelOperation = null; buildDepth = 0;
            Reported = null;
            Time.Reset();
            Input.Reset();
            Physics.Reset();
            PlayerPrefs.Load();
        }

        /// <summary>Builds a scene: objects made inside wake only when the whole scene stands.</summary>
        public static void Build(Action build)
        {
            buildDepth++;
            try { build(); }
            finally { buildDepth--; }
            if (buildDepth == 0) foreach (GameObject go in objects.ToArray()) Awaken(go);
        }

        public static void LoadLevel(string level)
        {
            Action build;
            if (!Scenes.TryGetValue(level, out build))
            {
                Report("level \"" + level + "\" asked for (not in this build)");
                return;
            }
            foreach (GameObject go in objects.ToArray()) if (go.transform.parent == null) DestroyNow(go);
            objects.Clear();
            coroutines.Clear();
            pendingDestroys.Clear();
            Report("level \"" + level + "\" loaded");
            Build(build);
        }

        internal static AsyncOperation LoadLevelAsync(string level)
        {
            AsyncOperation op = new AsyncOperation();
            pendingLevel = level;
            pendingLevelOperation = op;
            return op;
        }

        internal static void Register(GameObject go) { objects.Add(go); }

        internal static IEnumerable<GameObject> AllObjects { get { return objects.Where(o => !o.destroyed); } }

        /// <summary>Every live object of the scene, for the start program to show and drive.</summary>
        public static GameObject[] Objects { get { return AllObjects.ToArray(); } }

        internal static System.Array FindObjectsOfType(Type type)
        {
            return AllObjects.Where(o => o.activeInHierarchy).SelectMany(o => o.components)
                .Where(c => type.IsInstanceOfType(c) && !c.destroyed).ToArray();
        }

        /// <summary>Runs Awake on the behaviours of an active object and its children that have not had it.</summary>
        internal static void Awaken(GameObject go)
        {
            if (buildDepth > 0 || !go.activeInHierarchy) return;
            foreach (Component c in go.components.ToArray())
            {
                MonoBehaviour mb = c as MonoBehaviour;
                if (mb == null || mb.awoken) continue;
                mb.awoken = true;
                // Unity follows Awake with OnEnable for enabled behaviours; no OnEnable is sent
                // here.
                SendMessage(mb, "Awake");
            }
            foreach (Transform child in go.transform.children.ToArray()) Awaken(child.gameObject);
        }

        internal static MethodInfo FindMethod(Type type, string name, int parameters)
        {
            var key = Tuple.Create(type, name, parameters);
            MethodInfo m;
            if (methodCache.TryGetValue(key, out m)) return m;
            for (Type t = type; t != null && m == null; t = t.BaseType)
                m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                     .FirstOrDefault(x => x.Name == name && x.GetParameters().Length == parameters);
            methodCache[key] = m;
            return m;
        }

        /// <summary>Calls a message method by name, private or public; one that returns IEnumerator runs as a coroutine.</summary>
        public static void SendMessage(MonoBehaviour target, string name, params object[] args)
        {
            MethodInfo m = FindMethod(target.GetType(), name, args.Length);
            // A missing method is ignored silently here apart from the one-parameter case, whereas
            // Unity's SendMessage by default logs an error when there is no receiver.
            if (m == null)
            {
                // A method that takes arguments the sender does not give is an engine error, not a call.
                if (args.Length == 0 && FindMethod(target.GetType(), name, 1) != null)
                    Debug.Log("Failed to call function " + name + " of class " + target.GetType().Name + ": the function requires 1 parameter");
                return;
            }
            object result;
            // As in the engine, a script's exception is logged and the frame goes on.
            try { result = m.Invoke(target, args); }
            catch (TargetInvocationException e) { Debug.LogException(e.InnerException); return; }
            IEnumerator routine = result as IEnumerator;
            if (routine != null) target.StartCoroutine(routine);
        }

        static bool Runs(MonoBehaviour mb) { return !mb.destroyed && mb.enabled && mb.owner != null && mb.owner.activeInHierarchy; }

        static IEnumerable<MonoBehaviour> Behaviours()
        {
            return objects.ToArray().Where(o => !o.destroyed).SelectMany(o => o.components.ToArray()).OfType<MonoBehaviour>();
        }

        /// <summary>One frame: Start for new behaviours, the physics step, Update, coroutines, LateUpdate, OnGUI.</summary>
        public static void Step(float dt)
        {
            Time.Advance(dt);
            foreach (GameObject go in objects.ToArray()) Awaken(go);
            foreach (MonoBehaviour mb in Behaviours())
                if (!mb.started && mb.awoken && Runs(mb)) { mb.started = true; SendMessage(mb, "Start"); }
            // Physics advances once per frame by the frame's delta, and no FixedUpdate message is
            // sent, unlike Unity's fixed-step loop with FixedUpdate.
            if (Time.deltaTime > 0) Physics.Step(Time.deltaTime);
            Input.BeginFrame();
            foreach (MonoBehaviour mb in Behaviours()) if (mb.started && Runs(mb)) SendMessage(mb, "Update");
            RunCoroutines();
            foreach (MonoBehaviour mb in Behaviours()) if (mb.started && Runs(mb)) SendMessage(mb, "LateUpdate");
            GUI.BeginFrame();
            // OnGUI is called once per frame here; Unity calls it once per GUI event, often
            // several times a frame.
            foreach (MonoBehaviour mb in Behaviours()) if (mb.started && Runs(mb)) SendMessage(mb, "OnGUI");
            GUI.EndFrame();
            DestroyDue();
            if (pendingLevel != null)
            {
                string level = pendingLevel; AsyncOperation op = pendingLevelOperation;
                pendingLevel = null; pendingLevelOperation = null;
                LoadLevel(level);
                op.isDone = true;
            }
        }

        // ---- coroutines

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            Coroutine co = new Coroutine(owner, routine);
            if (owner.owner == null || !owner.owner.activeInHierarchy)
            {
                Debug.Log("Coroutine couldn't be started because the game object '" + owner.name + "' is inactive!");
                co.done = true;
                return co;
            }
            coroutines.Add(co);
            Advance(co);
            return co;
        }

        internal static void StopCoroutinesUnder(GameObject go)
        {
            foreach (Coroutine co in coroutines)
                if (co.owner.owner != null && IsUnder(co.owner.owner, go)) co.done = true;
        }

        static bool IsUnder(GameObject go, GameObject root)
        {
            for (Transform t = go.transform; t != null; t = t.parent) if (t.gameObject == root) return true;
            return false;
        }

        static bool Ready(Coroutine co)
        {
            object w = co.waitingOn;
            if (w == null) return true;
            if (w is WaitForSeconds) return Time.time >= co.resumeAt - 1e-4f;
            if (w is Coroutine) return ((Coroutine)w).done;
            if (w is AsyncOperation) return ((AsyncOperation)w).isDone;
            if (w is WWW) return ((WWW)w).isDone;
            return true;
        }

        static void RunCoroutines()
        {
            foreach (Coroutine co in coroutines.ToArray())
            {
                if (co.done) continue;
                if (co.owner.destroyed || co.owner.owner == null || !co.owner.owner.activeInHierarchy) { co.done = true; continue; }
                if (Ready(co)) Advance(co);
            }
            coroutines.RemoveAll(c => c.done);
        }

        static void Advance(Coroutine co)
        {
            while (co.stack.Count > 0)
            {
                IEnumerator top = co.stack.Peek();
                bool more;
                try { more = top.MoveNext(); }
                catch (Exception e)
                {
                    co.done = true;
                    Debug.LogException(e);
                    return;
                }
                if (!more) { co.stack.Pop(); continue; }
                object y = top.Current;
                if (y is IEnumerator && !(y is WWW)) { co.stack.Push((IEnumerator)y); continue; }
                co.waitingOn = y;
                if (y is WaitForSeconds) co.resumeAt = Time.time + ((WaitForSeconds)y).seconds;
                return;
            }
            co.done = true;
        }

        // ---- destroying

        internal static void Destroy(Object obj, float delay)
        {
            pendingDestroys.Add(new KeyValuePair<float, Object>(Time.time + delay, obj));
        }

        static void DestroyDue()
        {
            foreach (var p in pendingDestroys.ToArray())
                if (p.Key <= Time.time) { pendingDestroys.Remove(p); DestroyNow(p.Value); }
            objects.RemoveAll(o => o.destroyed);
        }

        static void DestroyNow(Object obj)
        {
            if (obj.destroyed) return;
            // No OnDisable or OnDestroy message is sent to destroyed behaviours, unlike Unity.
            obj.destroyed = true;
            GameObject go = obj as GameObject;
            if (go != null)
            {
                foreach (Component c in go.components) c.destroyed = true;
                foreach (Transform child in go.transform.children.ToArray()) DestroyNow(child.gameObject);
                if (go.transform.parent != null) go.transform.parent.children.Remove(go.transform);
                return;
            }
            Component comp = obj as Component;
            if (comp != null && comp.owner != null) comp.owner.components.Remove(comp);
            AudioSource src = obj as AudioSource;
            if (src != null) src.Stop();
        }
    }

    public static class Time
    {
        // Kept in double so that many small frames add up without drift.
        static double scaledTime, realTime;
        public static float time { get { return (float)scaledTime; } }
        public static float deltaTime { get; private set; }
        /// <summary>
        /// Real time here advances only by the step sizes the host passes, not by the wall clock as
        /// in Unity.
        /// </summary>
        public static float realtimeSinceStartup { get { return (float)realTime; } }
        public static float timeScale = 1f;
        internal static float fixedDeltaTimeForForce = 0.02f;

        internal static void Reset() { scaledTime = 0; realTime = 0; deltaTime = 0; timeScale = 1; }
        internal static void Advance(float dt)
        {
            realTime += dt;
            deltaTime = dt * timeScale;
            scaledTime += (double)dt * timeScale;
        }
    }

    public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }

    public static class Application
    {
        /// <summary>The stand-in has a network when the host says so (it has, unless told otherwise).</summary>
        public static NetworkReachability internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
        public static AsyncOperation LoadLevelAsync(string name) { return EngineHost.LoadLevelAsync(name); }
        public static void LoadLevel(string name) { EngineHost.LoadLevelAsync(name); }
    }

    public enum ScreenOrientation { Unknown, Portrait, PortraitUpsideDown, LandscapeLeft, LandscapeRight, AutoRotation }

    public static class Screen
    {
        /// <summary>
        /// Fixed sizes that change only through SetResolution, rather than the real screen size
        /// Unity reports.
        /// </summary>
        public static int width { get; private set; } = 640;
        public static int height { get; private set; } = 960;
        public static bool autorotateToPortrait, autorotateToPortraitUpsideDown, autorotateToLandscapeLeft, autorotateToLandscapeRight;
        public static ScreenOrientation orientation = ScreenOrientation.Portrait;
        /// <summary>
        /// The fullscreen argument is ignored here, while Unity applies it as well.
        /// </summary>
        public static void SetResolution(int w, int h, bool fullscreen) { width = w; height = h; }
    }

    public static class SystemInfo
    {
        /// <summary>One id per machine and user, as a device keeps its own.</summary>
        public static string deviceUniqueIdentifier
        {
            get
            {
                // Built from an MD5 hash of the machine and user names, not from the device
                // hardware as in Unity.
                using (var md5 = System.Security.Cryptography.MD5.Create())
                    return BitConverter.ToString(md5.ComputeHash(System.Text.Encoding.UTF8.GetBytes(Environment.MachineName + "/" + Environment.UserName))).Replace("-", "").ToLowerInvariant();
            }
        }
    }

    public static class Debug
    {
        /// <summary>The log goes to standard error, apart from what the screen shows.</summary>
        public static void Log(object message) { Console.Error.WriteLine(message); }
        public static void LogException(Exception e)
        {
            Console.Error.WriteLine(e);
            string where = e.StackTrace == null ? "" : e.StackTrace.Split('\n')[0].Trim();
            EngineHost.Report("error: " + e.GetType().Name + ": " + e.Message + " " + where);
        }
    }

    /// <summary>Saved settings, kept in the file that the environment variable PLAYERPREFS_FILE names
    /// (playerprefs.txt in the working folder without it), written on every change.</summary>
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, object> values = new Dictionary<string, object>();
        static string file;

        static string FilePath { get { return Environment.GetEnvironmentVariable("PLAYERPREFS_FILE") ?? "playerprefs.txt"; } }

        internal static void Load()
        {
            values.Clear();
            file = FilePath;
            if (!File.Exists(file)) return;
            foreach (string line in File.ReadAllLines(file))
            {
                string[] p = line.Split('\t');
                if (p.Length != 3) continue;
                string key = Uri.UnescapeDataString(p[1]), v = Uri.UnescapeDataString(p[2]);
                if (p[0] == "f") values[key] = float.Parse(v, CultureInfo.InvariantCulture);
                else if (p[0] == "i") values[key] = int.Parse(v, CultureInfo.InvariantCulture);
                else values[key] = v;
            }
        }

        public static void Save()
        {
            if (file == null) Load();
            File.WriteAllLines(file, values.Select(kv =>
                (kv.Value is float ? "f" : kv.Value is int ? "i" : "s") + "\t" + Uri.EscapeDataString(kv.Key) + "\t" +
                Uri.EscapeDataString(Convert.ToString(kv.Value, CultureInfo.InvariantCulture))));
        }

        static T Get<T>(string key, T fallback)
        {
            if (file == null) Load();
            object v;
            return values.TryGetValue(key, out v) && v is T ? (T)v : fallback;
        }
        /// <summary>
        /// Every change is written to the file at once, whereas Unity writes PlayerPrefs to disk
        /// only on Save or when the application quits.
        /// </summary>
        static void Set(string key, object value) { if (file == null) Load(); values[key] = value; Save(); }

        public static float GetFloat(string key, float defaultValue) { return Get(key, defaultValue); }
        public static float GetFloat(string key) { return Get(key, 0f); }
        public static void SetFloat(string key, float value) { Set(key, value); }
        public static int GetInt(string key, int defaultValue) { return Get(key, defaultValue); }
        public static void SetInt(string key, int value) { Set(key, value); }
        public static string GetString(string key, string defaultValue) { return Get(key, defaultValue); }
        public static string GetString(string key) { return Get(key, ""); }
        public static void SetString(string key, string value) { Set(key, value); }
        public static bool HasKey(string key) { if (file == null) Load(); return values.ContainsKey(key); }
        public static void DeleteKey(string key) { if (file == null) Load(); values.Remove(key); Save(); }
    }
}
