// Stands in for Unity: the player loop. The start registers the scenes' builders and runs the frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        static readonly HashSet<(Collider2D, Collider2D)> touching = new HashSet<(Collider2D, Collider2D)>();
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
        internal static string nextScene;

        public static string scene { get; private set; }

        // The live objects of the scene, in creation order.
        public static IEnumerable<GameObject> Objects => objects.Where(o => !o.destroyed);

        public static void AddScene(string name, Action build)
        {
            scenes[name] = build;
        }

        // Drops every object, the held keys and a pending scene load.
        public static void Reset()
        {
            objects.Clear();
            behaviours.Clear();
            touching.Clear();
            nextScene = null;
            scene = null;
            Input.ReleaseAll();
        }

        // Physics, Update, coroutines, removals and a scene load; then Start for what is new.
        public static void Frame()
        {
            Physics();
            foreach (MonoBehaviour m in behaviours.ToArray())
            {
                if (m.started && !m.gameObject.destroyed)
                {
                    Send(m, "Update");
                }
            }
            foreach (MonoBehaviour m in behaviours.ToArray())
            {
                if (!m.gameObject.destroyed)
                {
                    // Each coroutine advances once per frame whatever it yielded, so a yield meant
                    // to wait for some time waits just one frame here, unlike Unity, which honours
                    // each yield instruction.
                    m.coroutines.RemoveAll(c => !c.MoveNext());
                }
            }
            if (nextScene != null)
            {
                foreach (GameObject o in objects)
                {
                    o.destroyed |= !o.kept;
                }
            }
            objects.RemoveAll(o => o.destroyed);
            behaviours.RemoveAll(m => m.gameObject.destroyed);
            touching.RemoveWhere(p => p.Item1.gameObject.destroyed || p.Item2.gameObject.destroyed);
            if (nextScene != null)
            {
                scene = nextScene;
                nextScene = null;
                scenes[scene]();
            }
            foreach (MonoBehaviour m in behaviours.ToArray())
            {
                if (!m.started && !m.gameObject.destroyed)
                {
                    m.started = true;
                    Send(m, "Start");
                }
            }
        }

        // Moves the rigidbodies, then sends OnTriggerEnter2D where two circles start to overlap.
        static void Physics()
        {
            List<Collider2D> colliders = new List<Collider2D>();
            foreach (GameObject o in objects)
            {
                Rigidbody2D rb = o.GetComponent<Rigidbody2D>();
                if (rb != null)
                {
                    // The body moves by velocity / 60 once per Frame call, unlike Unity, which
                    // steps physics on a fixed timestep apart from the frame rate.
                    o.transform.position = new Vector3(o.transform.position.x + rb.velocity.x / 60, o.transform.position.y + rb.velocity.y / 60, o.transform.position.z);
                }
                Collider2D c = o.GetComponent<Collider2D>();
                if (c != null)
                {
                    colliders.Add(c);
                }
            }
            for (int i = 0; i < colliders.Count; i++)
            {
                Collider2D a = colliders[i];
                if (a.GetComponent<Rigidbody2D>() == null)
                {
                    continue;
                }
                for (int j = 0; j < colliders.Count; j++)
                {
                    Collider2D b = colliders[j];
                    if (j == i || (j < i && b.GetComponent<Rigidbody2D>() != null) || a.gameObject.destroyed || b.gameObject.destroyed)
                    {
                        continue;
                    }
                    float dx = a.transform.position.x - b.transform.position.x;
                    float dy = a.transform.position.y - b.transform.position.y;
                    float r = a.radius + b.radius;
                    if (dx * dx + dy * dy >= r * r)
                    {
                        touching.Remove((a, b));
                    }
                    else if (touching.Add((a, b)))
                    {
                        // Every new overlap sends OnTriggerEnter2D to both objects, with no
                        // isTrigger check and never OnCollisionEnter2D; Unity sends collision
                        // messages instead when neither collider is a trigger.
                        Trigger(a, b);
                        Trigger(b, a);
                    }
                }
            }
        }

        static void Trigger(Collider2D self, Collider2D other)
        {
            foreach (Component c in self.gameObject.components.ToArray())
            {
                if (c is MonoBehaviour m && !self.gameObject.destroyed)
                {
                    Send(m, "OnTriggerEnter2D", other);
                }
            }
        }

        internal static void Awaken(MonoBehaviour m)
        {
            m.started = false;
            m.coroutines = new List<IEnumerator>();
            behaviours.Add(m);
            Send(m, "Awake");
        }

        internal static MethodInfo Method(Type type, string name)
        {
            if (!methods.TryGetValue((type, name), out MethodInfo method))
            {
                method = type.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                methods[(type, name)] = method;
            }
            return method;
        }

        static void Send(MonoBehaviour m, string message, params object[] args)
        {
            MethodInfo method = Method(m.GetType(), message);
            if (method != null)
            {
                method.Invoke(m, args.Length == 0 ? null : args);
            }
        }
    }
}
