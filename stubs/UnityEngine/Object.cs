// Stands in for Unity: scene objects, their components and the messages that the engine sends them.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            GameObject copy = new GameObject(original.name);
            copy.tag = original.tag;
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            copy.transform.localScale = original.transform.localScale;
            foreach (Component c in original.components)
            {
                if (c is Transform)
                {
                    continue;
                }
                // Every field is copied shallowly, so list or array fields are shared with the
                // original, while Unity copies serialized fields by value.
                Component k = (Component)c.MemberwiseClone();
                k.gameObject = copy;
                copy.components.Add(k);
            }
            foreach (Component c in copy.components.ToArray())
            {
                if (c is MonoBehaviour m)
                {
                    Engine.Awaken(m);
                }
            }
            return copy;
        }

        public static void Destroy(GameObject obj)
        {
            // This only sets a flag, and Engine.Frame drops the object at the end of that frame;
            // unlike Unity, a single component can't be destroyed on its own.
            obj.destroyed = true;
        }

        public static void DontDestroyOnLoad(GameObject target)
        {
            target.kept = true;
        }
    }

    public class GameObject : Object
    {
        public string name;
        public string tag = "Untagged";
        public readonly Transform transform;
        internal readonly List<Component> components = new List<Component>();
        internal readonly bool prefab;
        internal bool destroyed;
        internal bool kept;

        // A prefab is a template outside the scene: it gets no messages.
        public GameObject(string name, bool prefab = false)
        {
            this.name = name;
            this.prefab = prefab;
            transform = AddComponent<Transform>();
            if (!prefab)
            {
                Engine.objects.Add(this);
            }
        }

        public T GetComponent<T>() where T : Component
        {
            foreach (Component c in components)
            {
                if (c is T t)
                {
                    return t;
                }
            }
            return null;
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T c = new T();
            c.gameObject = this;
            components.Add(c);
            if (c is MonoBehaviour m && !prefab)
            {
                Engine.Awaken(m);
            }
            return c;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform => gameObject.transform;

        public string tag => gameObject.tag;

        public T GetComponent<T>() where T : Component
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class MonoBehaviour : Component
    {
        internal bool started;
        internal List<IEnumerator> coroutines;

        public void StartCoroutine(string methodName)
        {
            IEnumerator routine = (IEnumerator)Engine.Method(GetType(), methodName).Invoke(this, null);
            if (routine.MoveNext())
            {
                coroutines.Add(routine);
            }
        }
    }

    public class WaitForEndOfFrame
    {
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Quaternion rotation = Quaternion.identity;
        public Vector3 localScale = new Vector3(1, 1, 1);

        // Moves along the object's own axes: v is turned by the rotation about z.
        public void Translate(Vector3 v)
        {
            float a = rotation.eulerAngles.z * Mathf.PI / 180;
            position = new Vector3(position.x + v.x * Mathf.Cos(a) - v.y * Mathf.Sin(a),
                position.y + v.x * Mathf.Sin(a) + v.y * Mathf.Cos(a), position.z + v.z);
        }

        public void Rotate(float x, float y, float z)
        {
            Vector3 e = rotation.eulerAngles;
            rotation.eulerAngles = new Vector3(e.x + x, e.y + y, e.z + z);
        }
    }

    public class Rigidbody2D : Component
    {
        // Units a second: the engine moves the object by velocity / 60 each frame.
        public Vector2 velocity;

        public Vector2 position => transform.position;
    }

    // A circle whose radius the scene sets.
    public class Collider2D : Component
    {
        public float radius;
    }

    public class ParticleSystem : Component
    {
        public int playCount;

        public void Play()
        {
            // This only counts the call; unlike Unity, no particles are emitted.
            playCount++;
        }
    }
}
