// Stand-in for the Unity player loop: scenes and prefabs registered by the host, the component
// lifecycle (Awake, OnEnable, Start, Update, OnDisable, OnApplicationPause), Invoke, coroutines,
// tweens, animation events, end-of-frame Destroy and scene loads, and the host's taps.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.EventSystems;

namespace UnityEngine
{
    public static class EngineHost
    {
        public const float FrameSeconds = 0.05f;

        internal static readonly List<GameObject> roots = new List<GameObject>();
        internal static readonly List<GameObject> kept = new List<GameObject>();
        internal static bool buildingPrefab;
        static int building;

        static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        static readonly Dictionary<string, Func<GameObject>> prefabBuilders = new Dictionary<string, Func<GameObject>>();
        static readonly Dictionary<string, GameObject> prefabs = new Dictionary<string, GameObject>();
        static readonly List<Coroutine> coroutines = new List<Coroutine>();
        static readonly List<KeyValuePair<float, Action>> timers = new List<KeyValuePair<float, Action>>();
        static readonly List<Func<bool>> animations = new List<Func<bool>>();
        static readonly List<Object> pendingDestroy = new List<Object>();
        static readonly Dictionary<string, MethodInfo> methodCache = new Dictionary<string, MethodInfo>();
        static string pendingScene;

        public static string SceneName { get; private set; }
        public static bool Online = true;
        static int frameCount;
        public static float Time { get; private set; }

        /// <summary>The root objects of the loaded scene, then those kept by DontDestroyOnLoad.</summary>
        public static IEnumerable<GameObject> Roots { get { return roots.Concat(kept).ToArray(); } }

        public static void RegisterScene(string name, Action build) { scenes[name] = build; }

        public static void RegisterPrefab(string path, Func<GameObject> build) { prefabBuilders[path] = build; }

        /// <summary>Forgets every object, coroutine, timer and scene state: a new process.</summary>
        public static void Reset()
        {
            roots.Clear(); kept.Clear(); coroutines.Clear(); timers.Clear(); animations.Clear();
            pendingDestroy.Clear(); prefabs.Clear();
            pendingScene = null; SceneName = null; Online = true; frameCount = 0; Time = 0f;
            UnityEngine.Time.timeScale = 1f;
        }

        /// <summary>Loads the first scene and runs its first frame.</summary>
        public static void Start(string sceneName)
        {
            pendingScene = sceneName;
            Frame();
        }

        public static void RunSeconds(float seconds)
        {
            for (float t = 0f; t < seconds - 0.0001f; t += FrameSeconds) Frame();
        }

        public static void Frame()
        {
            frameCount++;
            // Time grows by a fixed 0.05 s per frame whatever Time.timeScale holds, unlike Unity,
            // where Time.time is scaled time and stops at a scale of zero; the timers below
            // therefore ignore timeScale too.
            Time += FrameSeconds;
            if (pendingScene != null) LoadPendingScene();

            List<Behaviour> behaviours = AllBehaviours();
            foreach (Behaviour b in behaviours)
            {
                if (!b.onEnabled || b.started || b.destroyed) continue;
                b.started = true;
                Call(b, "Start");
            }
            foreach (Behaviour b in behaviours)
                if (b.onEnabled && b.started && !b.destroyed) Call(b, "Update");

            foreach (KeyValuePair<float, Action> timer in timers.ToArray())
            {
                if (timer.Key > Time + 0.0001f) continue;
                timers.Remove(timer);
                timer.Value();
            }
            foreach (Coroutine c in coroutines.ToArray())
                if (c.resumeFrame <= frameCount && coroutines.Contains(c)) Step(c);
            foreach (Func<bool> animation in animations.ToArray())
                if (!animation()) animations.Remove(animation);

            foreach (Object o in pendingDestroy.ToArray()) DestroyNow(o);
            pendingDestroy.Clear();
        }

        public static void Pause(bool paused)
        {
            foreach (Behaviour b in AllBehaviours())
                if (b.onEnabled) Call(b, "OnApplicationPause", paused);
        }

        /// <summary>The topmost active object of that name: the last one in drawing order.</summary>
        public static GameObject FindTopmost(string name)
        {
            return AllObjects().LastOrDefault(go => go.name == name && go.activeInHierarchy);
        }

        /// <summary>A finger's tap: PointerDown, PointerUp, PointerClick, then the button's action.</summary>
        public static bool Tap(string name)
        {
            GameObject go = FindTopmost(name);
            if (go == null) return false;
            PointerEventData data = new PointerEventData();
            foreach (EventTriggerType type in new[] { EventTriggerType.PointerDown, EventTriggerType.PointerUp, EventTriggerType.PointerClick })
                foreach (EventTrigger trigger in go.components.OfType<EventTrigger>().ToArray())
                    if (trigger.triggers != null)
                        foreach (EventTrigger.Entry entry in trigger.triggers.ToArray())
                            if (entry.eventID == type) entry.callback.Invoke(data);
            UI.Button button = go.GetComponent<UI.Button>();
            if (button != null && button.isActiveAndEnabled) button.Click();
            RunSeconds(0.5f);
            return true;
        }

        public static IEnumerable<GameObject> AllObjects()
        {
            List<GameObject> all = new List<GameObject>();
            foreach (GameObject root in Roots) Collect(root.transform, all);
            return all;
        }

        static void Collect(Transform t, List<GameObject> all)
        {
            all.Add(t.gameObject);
            foreach (Transform child in t.children.ToArray()) Collect(child, all);
        }

        static List<Behaviour> AllBehaviours()
        {
            return AllObjects().SelectMany(go => go.components.OfType<Behaviour>()).ToList();
        }

        internal static void LoadScene(string name) { pendingScene = name; }

        static void LoadPendingScene()
        {
            string name = pendingScene;
            pendingScene = null;
            foreach (GameObject go in roots.ToArray()) DestroyNow(go);
            roots.Clear();
            Action build;
            if (!scenes.TryGetValue(name, out build)) throw new InvalidOperationException("No scene named " + name);
            SceneName = name;
            Console.WriteLine("[scene] " + name);
            building++;
            try { build(); } finally { building--; }
            foreach (GameObject go in roots.ToArray()) Refresh(go);
        }

        internal static GameObject LoadPrefab(string path)
        {
            GameObject template;
            if (prefabs.TryGetValue(path, out template)) return template;
            Func<GameObject> build;
            if (!prefabBuilders.TryGetValue(path, out build)) return null;
            buildingPrefab = true;
            try { template = build(); } finally { buildingPrefab = false; }
            prefabs[path] = template;
            return template;
        }

        internal static GameObject Instantiate(GameObject original)
        {
            Dictionary<Object, Object> map = new Dictionary<Object, Object>();
            GameObject copy;
            building++;
            try
            {
                copy = CopyTree(original, null, map);
                foreach (KeyValuePair<Object, Object> pair in map.ToArray())
                    if (pair.Key is Component) CopyFields((Component)pair.Key, (Component)pair.Value, map);
            }
            finally { building--; }
            copy.name = original.name + "(Clone)";
            Refresh(copy);
            return copy;
        }

        static GameObject CopyTree(GameObject source, Transform parent, Dictionary<Object, Object> map)
        {
            GameObject copy = new GameObject(source.name);
            copy.tag = source.tag;
            copy.SetActive(source.activeSelf);
            map[source] = copy;
            map[source.transform] = copy.transform;
            copy.transform.localPosition = source.transform.localPosition;
            copy.transform.localScale = source.transform.localScale;
            copy.transform.localEulerAngles = source.transform.localEulerAngles;
            if (parent != null) copy.transform.SetParent(parent, false);
            foreach (Component c in source.components)
            {
                if (c is Transform) continue;
                Component clone = (Component)Activator.CreateInstance(c.GetType(), true);
                clone.gameObject = copy;
                copy.components.Add(clone);
                map[c] = clone;
            }
            foreach (Transform child in source.transform.children) CopyTree(child.gameObject, copy.transform, map);
            return copy;
        }

        /// <summary>Copies the public fields, pointing references inside the template at their copies.</summary>
        static void CopyFields(Component source, Component target, Dictionary<Object, Object> map)
        {
            // Only public writable fields are copied, so a private [SerializeField] field keeps
            // its default in the clone, whereas Unity's Instantiate copies serialized private
            // fields as well.
            for (Type t = source.GetType(); t != typeof(Behaviour) && t != typeof(MonoBehaviour) && t != typeof(Component); t = t.BaseType)
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly))
                {
                    if (f.IsInitOnly) continue;
                    object value = f.GetValue(source);
                    Object mapped;
                    if (value is Object && map.TryGetValue((Object)value, out mapped)) value = mapped;
                    f.SetValue(target, value);
                }
        }

        internal static void Destroy(Object obj)
        {
            if (obj == null) return;
            if (pendingScene != null || building > 0) { DestroyNow(obj); return; }
            if (!pendingDestroy.Contains(obj)) pendingDestroy.Add(obj);
        }

        static void DestroyNow(Object obj)
        {
            if ((object)obj == null || obj.destroyed) return;
            GameObject go = obj as GameObject;
            if (go == null)
            {
                Component c = (Component)obj;
                // Destroying a component or a tree sends OnDisable but never OnDestroy, which
                // Unity also sends to each destroyed MonoBehaviour.
                if (c is Behaviour b && b.onEnabled) { b.onEnabled = false; Call(b, "OnDisable"); }
                c.gameObject.components.Remove(c);
                c.destroyed = true;
                return;
            }
            List<GameObject> tree = new List<GameObject>();
            Collect(go.transform, tree);
            foreach (GameObject g in tree)
                foreach (Behaviour b in g.components.OfType<Behaviour>())
                    if (b.onEnabled) { b.onEnabled = false; Call(b, "OnDisable"); }
            if (go.transform.parent != null) go.transform.parent.children.Remove(go.transform);
            roots.Remove(go);
            kept.Remove(go);
            foreach (GameObject g in tree)
            {
                g.destroyed = true;
                foreach (Component c in g.components) c.destroyed = true;
            }
            coroutines.RemoveAll(c => c.owner.destroyed);
        }

        internal static void DontDestroyOnLoad(Object obj)
        {
            GameObject go = obj as GameObject ?? ((Component)obj).gameObject;
            if (roots.Remove(go)) kept.Add(go);
        }

        /// <summary>Brings every component under go in line with its activation: Awake, OnEnable, OnDisable.</summary>
        internal static void Refresh(GameObject go)
        {
            if (building > 0 || go.isAsset || go.destroyed) return;
            bool active = go.activeInHierarchy;
            foreach (Component c in go.components.ToArray())
            {
                Behaviour b = c as Behaviour;
                if (b == null || b.destroyed) continue;
                if (active && !b.awoken) { b.awoken = true; Call(b, "Awake"); }
                bool on = active && b.enabled;
                if (on && !b.onEnabled) { b.onEnabled = true; Call(b, "OnEnable"); }
                else if (!on && b.onEnabled)
                {
                    b.onEnabled = false;
                    Call(b, "OnDisable");
                }
                if (!active) coroutines.RemoveAll(r => r.owner == b);
            }
            foreach (Transform child in go.transform.children.ToArray()) Refresh(child.gameObject);
        }

        static MethodInfo FindMethod(Type type, string name, int parameterCount)
        {
            string key = type.FullName + "." + name + "/" + parameterCount;
            MethodInfo m;
            if (methodCache.TryGetValue(key, out m)) return m;
            for (Type t = type; t != null && m == null; t = t.BaseType)
                m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .FirstOrDefault(x => x.Name == name && x.GetParameters().Length == parameterCount);
            methodCache[key] = m;
            return m;
        }

        /// <summary>Calls the target's method of that name, of any visibility; false when it has none.</summary>
        internal static bool Call(object target, string method, params object[] args)
        {
            MethodInfo m = FindMethod(target.GetType(), method, args.Length);
            if (m == null) return false;
            try { m.Invoke(target, args.Length == 0 ? null : args); }
            catch (TargetInvocationException e) { throw new Exception(target.GetType().Name + "." + method + ": " + e.InnerException.Message, e.InnerException); }
            return true;
        }

        internal static void AddInvoke(MonoBehaviour owner, string methodName, float delay)
        {
            AddTimer(delay, () =>
            {
                if (!owner.destroyed && !Call(owner, methodName))
                    Debug.Log("Invoke: no method " + methodName + " on " + owner.GetType().Name);
            });
        }

        /// <summary>Runs action once, delay seconds from now, in the frame's timer phase.</summary>
        static void AddTimer(float delay, Action action)
        {
            timers.Add(new KeyValuePair<float, Action>(Time + delay, action));
        }

        /// <summary>Adds a per-frame step to the tween and animation phase; it runs while it returns true.</summary>
        internal static void AddAnimation(Func<bool> step) { animations.Add(step); }

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            Coroutine c = new Coroutine(owner, routine);
            coroutines.Add(c);
            Step(c);
            return c;
        }

        static void Step(Coroutine c)
        {
            while (c.stack.Count > 0)
            {
                IEnumerator top = c.stack.Peek();
                bool more;
                try { more = top.MoveNext(); }
                catch (Exception e) { coroutines.Remove(c); throw new Exception(c.owner.GetType().Name + " coroutine: " + e.Message, e); }
                if (!more) { c.stack.Pop(); continue; }
                // Any value that is not an IEnumerator only delays the routine to the next frame,
                // so a yield instruction that is not an IEnumerator does not wait out its time as
                // Unity's WaitForSeconds does.
                if (top.Current is IEnumerator nested) { c.stack.Push(nested); continue; }
                c.resumeFrame = frameCount + 1;
                return;
            }
            coroutines.Remove(c);
        }
    }
}
