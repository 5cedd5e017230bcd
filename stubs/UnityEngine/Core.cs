// Stand-in for the Unity engine's value types and services that the game calls: Vector3, Color,
// Sprite, SpriteRenderer, Animator, AudioSource/AudioClip, Time, Debug, Application, PlayerPrefs
// (real storage, written through to a file) and Resources (host-registered prefabs, blank art).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

        public static Vector3 one { get { return new Vector3(1f, 1f, 1f); } }

        public static Vector3 Lerp(Vector3 a, Vector3 b, float t)
        {
            // t is not clamped here, unlike Unity's Vector3.Lerp, which clamps it to 0..1.
            return new Vector3(a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t, a.z + (b.z - a.z) * t);
        }
    }

    public struct Color
    {
        public float r, g, b, a;

        public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }

        public static Color white { get { return new Color(1f, 1f, 1f, 1f); } }
    }

    /// <summary>Blank art: only its name.</summary>
    public class Sprite : Object
    {
        public Sprite(string name) { this.name = name; }
    }

    public class SpriteRenderer : Component
    {
        public Sprite sprite;
        public Color color = Color.white;
    }

    public class AudioClip : Object
    {
        public AudioClip(string name) { this.name = name; }
    }

    /// <summary>Prints what would be heard while it is not muted.</summary>
    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public bool loop;
        public bool mute;
        public float volume = 1f;
        public bool isPlaying { get; private set; }

        public void Play()
        {
            isPlaying = true;
            if (!mute && clip != null) Console.WriteLine("[sound] " + name + " plays " + clip.name + (loop ? " (loop)" : ""));
        }

        public void Stop()
        {
            if (isPlaying && !mute && clip != null) Console.WriteLine("[sound] " + name + " stops " + clip.name);
            isPlaying = false;
        }

        public void PlayOneShot(AudioClip oneShot, float volumeScale)
        {
            if (!mute && oneShot != null) Console.WriteLine("[sound] " + name + " plays " + oneShot.name);
        }
    }

    /// <summary>Plays the clip given for a trigger, sending its animation events to the object at their times.</summary>
    public class Animator : Behaviour
    {
        public Dictionary<string, KeyValuePair<float, string>[]> clips = new Dictionary<string, KeyValuePair<float, string>[]>();
        public KeyValuePair<float, string>[] defaultClip;

        public void SetTrigger(string trigger)
        {
            KeyValuePair<float, string>[] clip;
            if (clips.TryGetValue(trigger, out clip)) Play(clip);
        }

        void OnEnable()
        {
            if (defaultClip != null) Play(defaultClip);
        }

        void Play(KeyValuePair<float, string>[] clip)
        {
            float start = EngineHost.Time;
            int next = 0;
            EngineHost.AddAnimation(() =>
            {
                if (!isActiveAndEnabled || destroyed) return false;
                while (next < clip.Length && EngineHost.Time - start >= clip[next].Key - 0.0001f)
                    gameObject.SendMessage(clip[next++].Value);
                return next < clip.Length;
            });
        }
    }

    public static class Time
    {
        public static float timeScale = 1f;
        public static float time { get { return EngineHost.Time; } }
    }

    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine("[log] " + message); }
    }

    public enum SystemLanguage { English = 10, Japanese = 22, Unknown = 42 }

    public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }

    public static class Application
    {
        public static SystemLanguage systemLanguage
        {
            get
            {
                // Only Japanese and English are told apart here, and every other culture gives
                // Unknown, whereas Unity reports the device's actual language.
                string language = CultureInfo.CurrentUICulture.TwoLetterISOLanguageName;
                if (language == "ja") return SystemLanguage.Japanese;
                return language == "en" ? SystemLanguage.English : SystemLanguage.Unknown;
            }
        }

        public static NetworkReachability internetReachability
        {
            get { return EngineHost.Online ? NetworkReachability.ReachableViaLocalAreaNetwork : NetworkReachability.NotReachable; }
        }

        public static void OpenURL(string url) { Console.WriteLine("[url] " + url); }
    }

    /// <summary>Saved ints, written through to a file so that a saved game survives a restart.</summary>
    public static class PlayerPrefs
    {
        static Dictionary<string, int> values;
        static string path = "PlayerPrefs.txt";

        /// <summary>The file the preferences live in; setting it reads that file.</summary>
        public static string FilePath
        {
            get { return path; }
            set { path = value; values = null; }
        }

        public static int GetInt(string key) { return GetInt(key, 0); }

        public static int GetInt(string key, int defaultValue)
        {
            int value;
            return Values.TryGetValue(key, out value) ? value : defaultValue;
        }

        public static void SetInt(string key, int value)
        {
            Values[key] = value;
            // Each SetInt rewrites the file at once, whereas Unity keeps preferences in memory
            // until PlayerPrefs.Save or quitting.
            Save();
        }

        public static void DeleteAll()
        {
            Values.Clear();
            Save();
        }

        /// <summary>Every saved key and value, in key order.</summary>
        public static IEnumerable<KeyValuePair<string, int>> All { get { return Values.OrderBy(p => p.Key, StringComparer.Ordinal); } }

        static Dictionary<string, int> Values
        {
            get
            {
                if (values != null) return values;
                values = new Dictionary<string, int>();
                if (File.Exists(path))
                    foreach (string line in File.ReadAllLines(path))
                    {
                        int tab = line.LastIndexOf('\t');
                        if (tab > 0) values[line.Substring(0, tab)] = int.Parse(line.Substring(tab + 1), CultureInfo.InvariantCulture);
                    }
                return values;
            }
        }

        static void Save()
        {
            File.WriteAllLines(path, values.Select(p => p.Key + "\t" + p.Value.ToString(CultureInfo.InvariantCulture)));
        }
    }

    public static class Resources
    {
        /// <summary>The prefab template the host registered under path, else null.</summary>
        public static Object Load(string path) { return EngineHost.LoadPrefab(path); }

        public static T Load<T>(string path) where T : Object
        {
            string name = path.Substring(path.LastIndexOf('/') + 1);
            // These never return null: any path gives a blank Sprite, AudioClip or SpriteAtlas.
            // Unity's Resources.Load returns null for a path with no asset.
            if (typeof(T) == typeof(Sprite)) return (T)(Object)new Sprite(name);
            if (typeof(T) == typeof(AudioClip)) return (T)(Object)new AudioClip(name);
            if (typeof(T) == typeof(U2D.SpriteAtlas)) return (T)(Object)new U2D.SpriteAtlas(name);
            return Load(path) as T;
        }
    }
}

namespace UnityEngine.U2D
{
    /// <summary>Blank art: a sprite of any name asked for.</summary>
    public class SpriteAtlas : Object
    {
        public SpriteAtlas(string name) { this.name = name; }
        public Sprite GetSprite(string spriteName) { return new Sprite(spriteName); }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        /// <summary>Carried out at the start of the next frame.</summary>
        public static void LoadScene(string sceneName) { EngineHost.LoadScene(sceneName); }

        public static Scene GetActiveScene() { return new Scene(); }
    }

    public struct Scene
    {
        public string name { get { return EngineHost.SceneName; } }

        /// <summary>The loaded scene's root objects, inactive ones included.</summary>
        public GameObject[] GetRootGameObjects() { return EngineHost.roots.ToArray(); }
    }
}

namespace UnityEngine.Analytics
{
    public static class Analytics
    {
        public static void CustomEvent(string customEventName) { CustomEvent(customEventName, null); }

        public static void CustomEvent(string customEventName, IDictionary<string, object> eventData)
        {
            string data = eventData == null ? "" : " " + string.Join(", ", eventData.Select(p => p.Key + "=" + p.Value));
            Console.WriteLine("[analytics] " + customEventName + data);
        }
    }
}
