// Engine stand-in (not the real engine): objects, components, the transform hierarchy and
// behaviours, written from what the game scripts call. The frame loop is in Engine.cs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        string objectName = "";
        internal bool destroyed;

        public virtual string name { get { return objectName; } set { objectName = value; } }

        public static implicit operator bool(Object o) { return !ReferenceEquals(o, null) && !o.destroyed; }

        public static void Destroy(Object obj) { Destroy(obj, 0f); }
        public static void Destroy(Object obj, float t) { if (!ReferenceEquals(obj, null)) EngineHost.Destroy(obj, t); }

        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            if (original is Material)
            {
                Material m = ((Material)original).Copy();
                m.name = original.name + "(Clone)";
                return m;
            }
            // Only materials, game objects and components are handled here; any other Object type
            // fails the cast, whereas Unity can instantiate any Object.
            GameObject source = original is GameObject ? (GameObject)original : ((Component)original).gameObject;
            GameObject copy = Cloner.CloneHierarchy(source);
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            EngineHost.Awaken(copy);
            if (original is GameObject) return copy;
            return copy.GetComponent(original.GetType());
        }

        public static Object[] FindObjectsOfType(Type type)
        {
            System.Array found = EngineHost.FindObjectsOfType(type);
            System.Array typed = System.Array.CreateInstance(type, found.Length);
            System.Array.Copy(found, typed, found.Length);
            return (Object[])typed;
        }

        public static T[] FindObjectsOfType<T>() where T : Object
        {
            return EngineHost.FindObjectsOfType(typeof(T)).Cast<T>().ToArray();
        }

        public override string ToString() { return name; }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        bool activeSelfFlag = true;
        public Transform transform { get; private set; }

        public GameObject() : this("New Game Object") { }
        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform();
            Attach(transform);
            EngineHost.Register(this);
        }

        internal void Attach(Component c)
        {
            c.owner = this;
            components.Add(c);
        }

        public bool activeSelf { get { return activeSelfFlag; } }
        public bool activeInHierarchy
        {
            get { return activeSelfFlag && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }
        /// <summary>The older name for SetActive.</summary>
        public bool active { get { return activeInHierarchy; } set { SetActive(value); } }

        public void SetActive(bool value)
        {
            if (activeSelfFlag == value) return;
            // No OnEnable or OnDisable message is sent when the active state changes, unlike
            // Unity.
            activeSelfFlag = value;
            // Deactivating an object stops the coroutines of the behaviours on it and under it.
            if (!value) EngineHost.StopCoroutinesUnder(this);
            else EngineHost.Awaken(this);
        }

        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
        public Component AddComponent(Type type)
        {
            Component c = (Component)Activator.CreateInstance(type, true);
            Attach(c);
            EngineHost.Awaken(this);
            return c;
        }

        public T GetComponent<T>() where T : class { return GetComponent(typeof(T)) as T; }
        public Component GetComponent(Type type) { return components.FirstOrDefault(c => type.IsInstanceOfType(c) && !c.destroyed); }
        public Component GetComponent(string type) { return components.FirstOrDefault(c => !c.destroyed && c.GetType().Name == type); }
        public Component[] GetComponents(Type type) { return components.Where(c => type.IsInstanceOfType(c) && !c.destroyed).ToArray(); }
    }

    public class Component : Object
    {
        internal GameObject owner;
        public GameObject gameObject { get { return owner; } }
        public Transform transform { get { return owner == null ? null : owner.transform; } }
        public override string name { get { return owner == null ? base.name : owner.name; } set { if (owner != null) owner.name = value; else base.name = value; } }

        public T GetComponent<T>() where T : class { return owner.GetComponent<T>(); }
        public Component GetComponent(Type type) { return owner.GetComponent(type); }
        public Component GetComponent(string type) { return owner.GetComponent(type); }

        public Component[] GetComponentsInChildren(Type type)
        {
            List<Component> found = new List<Component>();
            Collect(transform, type, found);
            return found.ToArray();
        }

        static void Collect(Transform t, Type type, List<Component> found)
        {
            if (!t.gameObject.activeInHierarchy) return;
            found.AddRange(t.gameObject.components.Where(c => type.IsInstanceOfType(c) && !c.destroyed));
            foreach (Transform child in t.children.ToArray()) Collect(child, type, found);
        }

        /// <summary>Calls the named method on every behaviour of this object and of its children.</summary>
        public void BroadcastMessage(string methodName)
        {
            // A method name that no behaviour defines passes silently here, whereas Unity's
            // BroadcastMessage by default logs an error when it finds no receiver.
            foreach (Component c in GetComponentsInChildren(typeof(MonoBehaviour)))
                EngineHost.SendMessage((MonoBehaviour)c, methodName);
        }
    }

    public class Behaviour : Component
    {
        bool enabledFlag = true;
        /// <summary>
        /// Setting this only flips the flag; Unity also sends OnEnable or OnDisable when it
        /// changes.
        /// </summary>
        public virtual bool enabled { get { return enabledFlag; } set { enabledFlag = value; } }
        public bool isActiveAndEnabled { get { return enabledFlag && owner != null && owner.activeInHierarchy; } }
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;

        public Coroutine StartCoroutine(IEnumerator routine) { return EngineHost.StartCoroutine(this, routine); }
        public Coroutine StartCoroutine_Auto(IEnumerator routine) { return StartCoroutine(routine); }
        public Coroutine StartCoroutine(string methodName)
        {
            MethodInfo m = EngineHost.FindMethod(GetType(), methodName, 0);
            if (m == null) throw new MissingMethodException(GetType().Name, methodName);
            return StartCoroutine((IEnumerator)m.Invoke(this, null));
        }

        public static void print(object message) { Debug.Log(message); }
    }

    public class Transform : Component, IEnumerable
    {
        Vector3 localPositionValue;
        Quaternion localRotationValue = Quaternion.identity;
        Vector3 localScaleValue = Vector3.one;
        Transform parentTransform;
        internal readonly List<Transform> children = new List<Transform>();

        public Transform parent
        {
            get { return parentTransform; }
            set { SetParent(value, true); }
        }

        public void SetParent(Transform newParent, bool worldPositionStays)
        {
            Vector3 world = position;
            if (parentTransform != null) parentTransform.children.Remove(this);
            parentTransform = newParent;
            if (newParent != null) newParent.children.Add(this);
            // Only the world position is restored; Unity's SetParent with worldPositionStays also
            // keeps the world rotation and scale.
            if (worldPositionStays) position = world;
        }

        public IEnumerator GetEnumerator() { return children.ToList().GetEnumerator(); }

        public Vector3 localPosition { get { return localPositionValue; } set { localPositionValue = value; } }
        public Quaternion localRotation { get { return localRotationValue; } set { localRotationValue = value; } }
        public Vector3 localScale { get { return localScaleValue; } set { localScaleValue = value; } }

        /// <summary>
        /// Private in this stub, while Unity's Transform exposes lossyScale publicly.
        /// </summary>
        Vector3 lossyScale { get { return parentTransform == null ? localScaleValue : Vector3.Scale(parentTransform.lossyScale, localScaleValue); } }

        public Vector3 position
        {
            get
            {
                if (parentTransform == null) return localPositionValue;
                return parentTransform.position + parentTransform.rotation * Vector3.Scale(parentTransform.lossyScale, localPositionValue);
            }
            set
            {
                if (parentTransform == null) { localPositionValue = value; return; }
                Vector3 d = value - parentTransform.position;
                Quaternion r = parentTransform.rotation;
                Vector3 local = new Quaternion(-r.x, -r.y, -r.z, r.w) * d;
                Vector3 s = parentTransform.lossyScale;
                localPositionValue = new Vector3(s.x == 0 ? 0 : local.x / s.x, s.y == 0 ? 0 : local.y / s.y, s.z == 0 ? 0 : local.z / s.z);
            }
        }

        public Quaternion rotation
        {
            get { return parentTransform == null ? localRotationValue : parentTransform.rotation * localRotationValue; }
            set
            {
                if (parentTransform == null) { localRotationValue = value; return; }
                Quaternion p = parentTransform.rotation;
                localRotationValue = new Quaternion(-p.x, -p.y, -p.z, p.w) * value;
            }
        }

        public void Rotate(Vector3 eulerAngles) { Rotate(eulerAngles.x, eulerAngles.y, eulerAngles.z); }
        public void Rotate(float x, float y, float z) { localRotationValue = localRotationValue * Quaternion.Euler(x, y, z); }

        /// <summary>The child with this name (a path with '/' goes down several levels).</summary>
        public Transform Find(string path)
        {
            Transform t = this;
            foreach (string part in path.Split('/'))
            {
                t = t.children.FirstOrDefault(c => c.name == part && !c.destroyed);
                if (t == null) return null;
            }
            return t;
        }
    }

    public class YieldInstruction { }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public sealed class Coroutine : YieldInstruction
    {
        internal readonly MonoBehaviour owner;
        internal readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
        internal object waitingOn;
        internal float resumeAt;
        internal bool done;
        internal Coroutine(MonoBehaviour owner, IEnumerator routine) { this.owner = owner; stack.Push(routine); }
    }

    public class AsyncOperation : YieldInstruction
    {
        public bool isDone { get; internal set; }
        /// <summary>
        /// Progress is only 0 or 1 here, while Unity reports values in between while a load runs.
        /// </summary>
        public float progress { get { return isDone ? 1 : 0; } }
    }

    /// <summary>Instantiate's deep copy: every object under the source is copied, and the copies'
    /// references into the copied hierarchy point at the copies.</summary>
    static class Cloner
    {
        public static GameObject CloneHierarchy(GameObject source)
        {
            Dictionary<Object, Object> map = new Dictionary<Object, Object>();
            List<Component[]> pairs = new List<Component[]>();
            GameObject copy = CopyObjects(source, null, map, pairs);
            copy.name = source.name + "(Clone)";
            foreach (Component[] pair in pairs) CopyFields(pair[0], pair[1], map);
            return copy;
        }

        static GameObject CopyObjects(GameObject source, Transform parent, Dictionary<Object, Object> map, List<Component[]> pairs)
        {
            GameObject copy = new GameObject(source.name);
            map[source] = copy;
            map[source.transform] = copy.transform;
            copy.transform.SetParent(parent, false);
            copy.transform.localPosition = source.transform.localPosition;
            copy.transform.localRotation = source.transform.localRotation;
            copy.transform.localScale = source.transform.localScale;
            copy.SetActive(source.activeSelf);
            foreach (Component c in source.components)
            {
                if (c is Transform || c.destroyed) continue;
                Component cc = (Component)Activator.CreateInstance(c.GetType(), true);
                copy.Attach(cc);
                map[c] = cc;
                pairs.Add(new[] { c, cc });
            }
            foreach (Transform child in source.transform.children.ToArray())
                if (!child.destroyed) CopyObjects(child.gameObject, copy.transform, map, pairs);
            return copy;
        }

        static void CopyFields(Component from, Component to, Dictionary<Object, Object> map)
        {
            for (Type t = from.GetType(); t != typeof(Component) && t != null; t = t.BaseType)
            {
                bool engineType = t.Namespace == "UnityEngine" || t.Namespace == "UnityEngine.UI";
                // For scripts only public fields are copied, so private fields marked
                // SerializeField keep their defaults in the clone, though Unity's Instantiate
                // copies them.
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    // Scripts keep what the engine would save (their public fields); engine parts copy their state.
                    if (!engineType && (!f.IsPublic || f.IsInitOnly || f.IsDefined(typeof(NonSerializedAttribute)))) continue;
                    if (f.Name == "awoken" || f.Name == "started") continue;
                    // Apart from one-dimensional arrays, every value is copied as the same
                    // reference, so a public List or other class object is shared between original
                    // and clone, whereas Unity duplicates serializable ones and does not copy
                    // unserializable types.
                    f.SetValue(to, Remap(f.GetValue(from), map));
                }
            }
        }

        static object Remap(object value, Dictionary<Object, Object> map)
        {
            Object o = value as Object;
            if (!ReferenceEquals(o, null)) { Object mapped; return map.TryGetValue(o, out mapped) ? mapped : o; }
            System.Array a = value as System.Array;
            if (a != null && a.Rank == 1)
            {
                System.Array copy = (System.Array)a.Clone();
                for (int i = 0; i < copy.Length; i++) copy.SetValue(Remap(copy.GetValue(i), map), i);
                return copy;
            }
            return value;
        }
    }
}
