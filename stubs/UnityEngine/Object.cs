// Stand-in for the Unity engine's Object, GameObject, Component, Behaviour and MonoBehaviour:
// plain objects in one in-memory scene, driven by EngineHost.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;

        public virtual string name { get; set; }

        public static implicit operator bool(Object obj)
        {
            return !ReferenceEquals(obj, null) && !obj.destroyed;
        }

        public static void Destroy(Object obj)
        {
            // The object is removed at once. Unity destroys it only at the end of the current
            // frame.
            if (obj) obj.Remove();
        }

        public static void Destroy(Object obj, float t)
        {
            EngineHost.Later(t, null, () => Destroy(obj));
        }

        public static GameObject Instantiate(GameObject original)
        {
            // Components are copied member by member, so arrays and lists stay shared with the
            // original, and Awake waits for the next Frame. Unity copies serialized fields, remaps
            // references inside the copied hierarchy, and runs Awake on an active clone during
            // Instantiate.
            return original.Copy(null);
        }

        internal virtual void Remove()
        {
            destroyed = true;
        }

        public override string ToString()
        {
            return name;
        }
    }

    public class GameObject : Object
    {
        internal static readonly List<GameObject> all = new List<GameObject>();
        internal readonly List<Component> components = new List<Component>();
        bool active = true;
        public string tag = "Untagged";

        public GameObject(string name)
        {
            this.name = name;
            transform = Attach(new Transform());
            all.Add(this);
        }

        public Transform transform { get; }
        public GameObject gameObject => this;
        public bool activeSelf => active;
        public bool activeInHierarchy => active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public void SetActive(bool value)
        {
            // No OnEnable or OnDisable is called here, unlike Unity.
            active = value;
        }

        public T GetComponent<T>() where T : Component
        {
            return GetComponents<T>().FirstOrDefault();
        }

        public T[] GetComponents<T>() where T : Component
        {
            return components.OfType<T>().ToArray();
        }

        public T AddComponent<T>() where T : Component, new()
        {
            return Attach(new T());
        }

        public Component AddComponent(Type componentType)
        {
            return Attach((Component)Activator.CreateInstance(componentType));
        }

        /// <summary>Calls the method of that name on every component of this object, private ones too.</summary>
        public void SendMessage(string methodName, object value = null)
        {
            foreach (Component c in components.ToArray())
            {
                MethodInfo m = c.GetType().GetMethod(methodName, EngineHost.Methods);
                // A name that no component has is skipped silently. Unity's default SendMessage
                // logs an error when there is no receiver.
                if (m == null || !c) continue;
                ParameterInfo[] ps = m.GetParameters();
                m.Invoke(c, BindingFlags.DoNotWrapExceptions, null, ps.Length == 0 ? null : new[] { Convert.ChangeType(value, ps[0].ParameterType) }, null);
            }
        }

        public static GameObject Find(string name)
        {
            return all.FirstOrDefault(o => o.name == name && o.activeInHierarchy);
        }

        internal T Attach<T>(T c) where T : Component
        {
            c.gameObject = this;
            components.Add(c);
            return c;
        }

        internal GameObject Copy(Transform parent)
        {
            GameObject copy = new GameObject(parent == null ? name + "(Clone)" : name) { tag = tag, active = active };
            copy.transform.position = transform.position;
            copy.transform.localScale = transform.localScale;
            copy.transform.eulerAngles = transform.eulerAngles;
            copy.transform.SetParent(parent);
            foreach (Component c in components)
            {
                if (!(c is Transform)) copy.Attach(c.Clone());
            }
            foreach (Transform child in transform)
            {
                child.gameObject.Copy(copy.transform);
            }
            return copy;
        }

        internal override void Remove()
        {
            base.Remove();
            all.Remove(this);
            foreach (Component c in components.ToArray()) c.Remove();
            foreach (Transform child in transform) child.gameObject.Remove();
            transform.SetParent(null);
        }
    }

    public class Component : Object
    {
        internal bool awoken, started;

        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;

        public override string name
        {
            get => gameObject.name;
            set => gameObject.name = value;
        }

        public string tag
        {
            get => gameObject.tag;
            set => gameObject.tag = value;
        }

        public T GetComponent<T>() where T : Component
        {
            return gameObject.GetComponent<T>();
        }

        /// <summary>This object's components first, then each child's in turn.</summary>
        public T[] GetComponentsInChildren<T>() where T : Component
        {
            List<T> found = new List<T>(gameObject.GetComponents<T>());
            foreach (Transform child in transform)
            {
                found.AddRange(child.GetComponentsInChildren<T>());
            }
            return found.ToArray();
        }

        internal Component Clone()
        {
            Component c = (Component)MemberwiseClone();
            c.awoken = c.started = false;
            return c;
        }

        internal override void Remove()
        {
            base.Remove();
            gameObject.components.Remove(this);
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        public void Invoke(string methodName, float time)
        {
            EngineHost.Later(time, this, () => Call(methodName));
        }

        public void StartCoroutine(IEnumerator routine)
        {
            EngineHost.StartRoutine(this, routine);
        }

        internal void Call(string methodName)
        {
            MethodInfo m = GetType().GetMethod(methodName, EngineHost.Methods, Type.EmptyTypes);
            if (m != null) m.Invoke(this, BindingFlags.DoNotWrapExceptions, null, null, null);
        }
    }
}
