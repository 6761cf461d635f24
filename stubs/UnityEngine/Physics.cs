// Engine stand-in (not the real engine): rigidbodies moved by gravity and velocity, and trigger
// messages (OnTriggerEnter/Stay/Exit) between overlapping colliders, as the scripts rely on them.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Rigidbody : Component
    {
        Vector3 moving;
        bool kinematic;
        // A kinematic body carries no velocity: turning it on stops the body, and a velocity set
        // while it is on is dropped.
        public Vector3 velocity { get { return moving; } set { if (!kinematic) moving = value; } }
        public bool isKinematic { get { return kinematic; } set { kinematic = value; if (value) moving = Vector3.zero; } }
        public bool useGravity = true;
        public void AddForce(Vector3 force) { velocity = velocity + force * Time.fixedDeltaTimeForForce; }
    }

    /// <summary>A box around the transform's position: size in the object's own units.</summary>
    public class Collider : Component
    {
        public bool isTrigger;
        public bool enabled = true;
        public Vector3 size = Vector3.one;

        internal Vector3 Min { get { Vector3 c = transform.position, h = Vector3.Scale(size, Abs(transform.localScale)) / 2; return c - h; } }
        internal Vector3 Max { get { Vector3 c = transform.position, h = Vector3.Scale(size, Abs(transform.localScale)) / 2; return c + h; } }
        static Vector3 Abs(Vector3 v) { return new Vector3(Math.Abs(v.x), Math.Abs(v.y), Math.Abs(v.z)); }
    }

    public class BoxCollider : Collider { }

    public static class Physics
    {
        public static Vector3 gravity = new Vector3(0, -9.81f, 0);
        static readonly HashSet<Tuple<Collider, Collider>> ignored = new HashSet<Tuple<Collider, Collider>>();
        static HashSet<Tuple<Collider, Collider>> touching = new HashSet<Tuple<Collider, Collider>>();

        internal static void Reset() { ignored.Clear(); touching.Clear(); }

        public static void IgnoreCollision(Collider a, Collider b)
        {
            if (a == null || b == null) return;
            ignored.Add(Tuple.Create(a, b));
            ignored.Add(Tuple.Create(b, a));
        }

        internal static void Step(float dt)
        {
            Time.fixedDeltaTimeForForce = dt;
            foreach (Rigidbody rb in EngineHost.FindObjectsOfType(typeof(Rigidbody)))
            {
                if (rb.isKinematic) continue;
                if (rb.useGravity) rb.velocity = rb.velocity + gravity * dt;
                rb.transform.position = rb.transform.position + rb.velocity * dt;
            }
            Collider[] all = EngineHost.FindObjectsOfType(typeof(Collider)).Cast<Collider>().Where(c => c.enabled).ToArray();
            // Each collider's box and whether it has a rigidbody, worked out once a step.
            Vector3[] min = all.Select(c => c.Min).ToArray(), max = all.Select(c => c.Max).ToArray();
            bool[] body = all.Select(c => c.GetComponent<Rigidbody>() != null).ToArray();
            var now = new HashSet<Tuple<Collider, Collider>>();
            for (int i = 0; i < all.Length; i++)
                for (int j = i + 1; j < all.Length; j++)
                {
                    Collider a = all[i], b = all[j];
                    // Triggers only fire where one side has a rigidbody, as in the engine.
                    if (!(body[i] || body[j]) || !(a.isTrigger || b.isTrigger) || a.gameObject == b.gameObject) continue;
                    if (min[i].x <= max[j].x && max[i].x >= min[j].x && min[i].y <= max[j].y && max[i].y >= min[j].y && min[i].z <= max[j].z && max[i].z >= min[j].z
                        && !ignored.Contains(Tuple.Create(a, b)))
                        now.Add(Tuple.Create(a, b));
                }
            foreach (var p in now) Send(p, touching.Contains(p) ? "OnTriggerStay" : "OnTriggerEnter");
            foreach (var p in touching) if (!now.Contains(p) && p.Item1 && p.Item2) Send(p, "OnTriggerExit");
            touching = now;
        }

        static void Send(Tuple<Collider, Collider> p, string message)
        {
            foreach (MonoBehaviour mb in p.Item1.gameObject.components.OfType<MonoBehaviour>().ToArray())
                if (mb.isActiveAndEnabled && !p.Item2.destroyed) EngineHost.SendMessage(mb, message, p.Item2);
            foreach (MonoBehaviour mb in p.Item2.gameObject.components.OfType<MonoBehaviour>().ToArray())
                if (mb.isActiveAndEnabled && !p.Item1.destroyed) EngineHost.SendMessage(mb, message, p.Item1);
        }
    }
}
