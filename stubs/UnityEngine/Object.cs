// Stand-in for the Unity engine's object model (Object, GameObject, Component, Behaviour,
// MonoBehaviour, Transform): names, tags, a parent/child tree, activation, components, Find,
// SendMessage, Instantiate, Destroy, Invoke and coroutines. The lifecycle itself runs in EngineHost.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        internal bool destroyed;

        public static bool operator ==(Object a, Object b)
        {
            bool aNull = (object)a == null || a.destroyed;
            bool bNull = (object)b == null || b.destroyed;
            if (aNull || bNull) return aNull && bNull;
            return ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b) { return !(a == b); }
        public override bool Equals(object other) { return ReferenceEquals(this, other); }
        public override int GetHashCode() { return base.GetHashCode(); }

        public static Object Instantiate(Object original)
        {
            if (original is GameObject go) return EngineHost.Instantiate(go);
            // Only GameObjects can be cloned here; Unity's Instantiate also takes a component and
            // returns the matching component of the clone.
            throw new ArgumentException("Instantiate takes a GameObject template here");
        }

        public static void Destroy(Object obj) { EngineHost.Destroy(obj); }

        public static void DontDestroyOnLoad(Object obj) { EngineHost.DontDestroyOnLoad(obj); }
    }

    public class GameObject : Object
    {
        /// <summary>
        /// tag is a plain field taking any string, whereas Unity throws when a tag not defined in
        /// the project is assigned.
        /// </summary>
        public string tag = "Untagged";
        public readonly Transform transform;
        internal readonly List<Component> components = new List<Component>();
        internal bool isAsset;
        bool active = true;

        public GameObject(string name)
        {
            this.name = name;
            isAsset = EngineHost.buildingPrefab;
            transform = new Transform();
            transform.gameObject = this;
            components.Add(transform);
            if (!isAsset) EngineHost.roots.Add(this);
        }

        public GameObject gameObject { get { return this; } }
        public bool activeSelf { get { return active; } }

        public bool activeInHierarchy
        {
            get
            {
                if (!active || destroyed) return false;
                Transform parent = transform.parent;
                return parent == null ? !isAsset : parent.gameObject.activeInHierarchy;
            }
        }

        public void SetActive(bool value)
        {
            if (active == value) return;
            active = value;
            EngineHost.Refresh(this);
        }

        public T GetComponent<T>() where T : class
        {
            foreach (Component c in components)
                if (c is T t) return t;
            return null;
        }

        public T AddComponent<T>() where T : Component, new() { return (T)AddComponent(typeof(T)); }

        public Component AddComponent(Type type)
        {
            Component c = (Component)Activator.CreateInstance(type);
            c.gameObject = this;
            components.Add(c);
            EngineHost.Refresh(this);
            return c;
        }

        public static GameObject Find(string name)
        {
            foreach (GameObject go in EngineHost.AllObjects())
                if (go.name == name && go.activeInHierarchy) return go;
            return null;
        }

        public void SendMessage(string methodName)
        {
            bool received = false;
            foreach (Component c in components.ToArray())
                received |= EngineHost.Call(c, methodName);
            if (!received) Debug.Log("SendMessage " + methodName + " has no receiver on " + name);
        }
    }

    public class Component : Object
    {
        GameObject owner;

        public GameObject gameObject
        {
            get { return owner; }
            internal set { owner = value; name = value.name; }
        }

        public Transform transform { get { return gameObject.transform; } }
        public T GetComponent<T>() where T : class { return gameObject.GetComponent<T>(); }
    }

    public class Behaviour : Component
    {
        bool isEnabled = true;
        internal bool awoken, onEnabled, started;

        public bool enabled
        {
            get { return isEnabled; }
            set { if (isEnabled == value) return; isEnabled = value; EngineHost.Refresh(gameObject); }
        }

        public bool isActiveAndEnabled { get { return isEnabled && gameObject.activeInHierarchy; } }
    }

    public class MonoBehaviour : Behaviour
    {
        public void Invoke(string methodName, float time) { EngineHost.AddInvoke(this, methodName, time); }

        public Coroutine StartCoroutine(IEnumerator routine) { return EngineHost.StartCoroutine(this, routine); }
    }

    public class Transform : Component, IEnumerable
    {
        internal readonly List<Transform> children = new List<Transform>();
        Transform parentTransform;
        public Vector3 localPosition;
        public Vector3 localScale = Vector3.one;
        public Vector3 localEulerAngles;

        public Transform parent { get { return parentTransform; } }

        public IEnumerator GetEnumerator() { return children.ToArray().GetEnumerator(); }

        /// <summary>
        /// worldPositionStays is ignored: local position, scale and angles stay as they are,
        /// whereas Unity with true recomputes them to keep the world placement.
        /// </summary>
        public void SetParent(Transform newParent, bool worldPositionStays)
        {
            GameObject go = gameObject;
            if (parentTransform != null) parentTransform.children.Remove(this);
            else EngineHost.roots.Remove(go);
            parentTransform = newParent;
            if (newParent != null) newParent.children.Add(this);
            else if (!go.isAsset) EngineHost.roots.Add(go);
            EngineHost.Refresh(go);
        }
    }

    public sealed class Coroutine
    {
        internal readonly MonoBehaviour owner;
        internal readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
        internal int resumeFrame;

        internal Coroutine(MonoBehaviour owner, IEnumerator routine)
        {
            this.owner = owner;
            stack.Push(routine);
        }
    }
}
