// Stand-in for UnityEngine: only the members this project calls, and the smallest frame loop
// that calls Unity's messages by name. Transforms hold a position and a parent; no rotation, scale,
// physics or rendering.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;

        public static implicit operator bool(Object obj)
        {
            return obj != null && !obj.destroyed;
        }

        /// <summary>
        /// Destroy takes effect at once here, while Unity waits until the end of the frame; child
        /// objects are not destroyed themselves but stop counting as live through IsLive.
        /// </summary>
        public static void Destroy(Object obj)
        {
            obj.destroyed = true;
            GameObject go = obj as GameObject;
            if (go == null) return;
            GameObject.all.Remove(go);
            foreach (Component c in go.components) c.destroyed = true;
            go.transform.destroyed = true;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform { get { return gameObject.transform; } }

        public T GetComponent<T>() where T : Component
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class Behaviour : Component
    {
        /// <summary>
        /// Setting enabled sends no OnEnable or OnDisable, unlike Unity.
        /// </summary>
        public bool enabled { get; set; } = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        internal void Send(string message)
        {
            MethodInfo method = GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (method != null) method.Invoke(this, null);
        }
    }

    /// <summary>Enabled as a Behaviour is; it gets no messages.</summary>
    public class Collider : Behaviour { }

    public class Rigidbody : Component
    {
        public float mass = 1f;
    }

    public class GameObject : Object
    {
        internal static readonly List<GameObject> all = new List<GameObject>();
        internal readonly List<Component> components = new List<Component>();

        public GameObject()
        {
            transform = new Transform { gameObject = this };
            all.Add(this);
        }

        public Transform transform { get; private set; }

        public bool activeSelf { get; private set; } = true;

        /// <summary>Active and not destroyed, and so is every parent.</summary>
        internal bool IsLive
        {
            get { return !destroyed && activeSelf && (transform.parent == null || transform.parent.gameObject.IsLive); }
        }

        public void SetActive(bool value)
        {
            // Only the flag is set; Unity also sends OnEnable and OnDisable.
            activeSelf = value;
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            MonoBehaviour behaviour = component as MonoBehaviour;
            // Awake is sent even to an inactive object and no OnEnable follows; Unity defers Awake
            // on an inactive object until it is activated.
            if (behaviour != null) behaviour.Send("Awake");
            return component;
        }

        public T GetComponent<T>() where T : Component
        {
            return components.OfType<T>().FirstOrDefault();
        }
    }

    public class Transform : Component
    {
        public Vector3 localPosition;
        public Vector3 localEulerAngles;

        public Transform parent { get; private set; }

        public Vector3 position
        {
            get { return parent == null ? localPosition : parent.position + localPosition; }
            set { localPosition = parent == null ? value : value - parent.position; }
        }

        /// <summary>Keeps the world position, as Unity does by default.</summary>
        public void SetParent(Transform newParent)
        {
            Vector3 world = position;
            parent = newParent;
            position = world;
        }

        public Vector3 InverseTransformPoint(Vector3 point)
        {
            // Only the position is subtracted; Unity also undoes rotation and scale.
            return point - position;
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

        public static Vector3 zero { get { return new Vector3(0f, 0f, 0f); } }

        public static Vector3 up { get { return new Vector3(0f, 1f, 0f); } }

        public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }

        public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }

        public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }

        public static float Distance(Vector3 a, Vector3 b)
        {
            Vector3 d = a - b;
            return (float)Math.Sqrt(d.x * d.x + d.y * d.y + d.z * d.z);
        }
    }

    public static class Mathf
    {
        public static float Clamp(float value, float min, float max)
        {
            return value < min ? min : value > max ? max : value;
        }
    }

    public static class Time
    {
        public static float deltaTime { get; internal set; }
    }

    /// <summary>
    /// The frame loop: each frame runs Start once before the first Update, then Update, on the
    /// enabled behaviours of live objects, in the order they were added.
    /// </summary>
    public static class Frame
    {
        public static void Run(float deltaTime)
        {
            Time.deltaTime = deltaTime;
            foreach (GameObject go in GameObject.all.ToArray())
                foreach (Component component in go.components.ToArray())
                {
                    MonoBehaviour b = component as MonoBehaviour;
                    if (!(b && b.enabled && go.IsLive)) continue;
                    if (!b.started)
                    {
                        b.started = true;
                        b.Send("Start");
                    }
                    if (b && b.enabled && go.IsLive) b.Send("Update");
                }
        }

        /// <summary>Destroys every object, as loading a new scene does.</summary>
        public static void Clear()
        {
            foreach (GameObject go in GameObject.all.ToArray()) Object.Destroy(go);
        }
    }
}
