// Stand-in for the Unity engine: a plain in-memory scene with only the members this project calls.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        /// <summary>
        /// Removes only a GameObject, and at once; Unity waits until the frame ends and also
        /// destroys components.
        /// </summary>
        public static void Destroy(Object o) => GameObject.scene.Remove(o as GameObject);
        /// <summary>
        /// Only a null check here; Unity also treats destroyed objects as false.
        /// </summary>
        public static implicit operator bool(Object o) => (object)o != null;
    }

    public class GameObject : Object
    {
        internal static List<GameObject> scene = new List<GameObject>();
        List<Component> components = new List<Component>();
        public string tag;
        public Transform transform;
        public GameObject(string name) { this.name = name; scene.Add(this); transform = AddComponent<Transform>(); }
        public static GameObject Find(string name) => scene.Find(o => o.name == name);
        public T AddComponent<T>() where T : Component, new() { T c = new T { gameObject = this }; components.Add(c); return c; }
        public T GetComponent<T>() where T : Component => components.Find(c => c is T) as T;
    }

    public class Component : Object
    {
        public GameObject gameObject;
        public string tag => gameObject.tag;
        public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
    }

    public class Transform : Component
    {
        List<Transform> children = new List<Transform>();
        public int childCount => children.Count;
        public Transform GetChild(int i) => children[i];
        /// <summary>
        /// The old parent keeps this child here, unlike Unity, which detaches it.
        /// </summary>
        public void SetParent(Transform parent) => parent.children.Add(this);
    }

    public class Sprite : Object { }
    public class Behaviour : Component { public bool enabled = true; }
    public class MonoBehaviour : Behaviour { }
    public class Canvas : Behaviour { }

    public class AudioSource : Behaviour
    {
        public bool mute, isPlaying;
        public void Play() => isPlaying = true;
        public void Stop() => isPlaying = false;
    }

    public static class AudioListener { public static bool pause; }
    public static class Time { public static float timeScale = 1; }

    public static class PlayerPrefs
    {
        /// <summary>
        /// Held in memory only; Unity keeps PlayerPrefs between sessions.
        /// </summary>
        static Dictionary<string, int> ints = new Dictionary<string, int>();
        public static int GetInt(string key) => ints.GetValueOrDefault(key);
        public static void SetInt(string key, int value) => ints[key] = value;
    }

    public enum SystemLanguage { English, Russian }

    public static class Application
    {
        public static SystemLanguage systemLanguage =>
            (Environment.GetEnvironmentVariable("LANG") ?? "").StartsWith("ru") ? SystemLanguage.Russian : SystemLanguage.English;
        public static void LoadLevel(string name) => Console.WriteLine("LoadLevel " + name);
        public static void OpenURL(string url) => Console.WriteLine("OpenURL " + url);
    }

    public static class Social
    {
        public static SocialPlatforms.ISocialPlatform Active;
        public static SocialPlatforms.ILocalUser localUser => Active.localUser;
        public static void ReportScore(long score, string board, Action<bool> callback) => Active.ReportScore(score, board, callback);
    }
}

namespace UnityEngine.SocialPlatforms
{
    public interface ISocialPlatform { ILocalUser localUser { get; } void ReportScore(long score, string board, Action<bool> callback); }
    public interface ILocalUser { bool authenticated { get; } void Authenticate(Action<bool> callback); }
}

namespace UnityEngine.UI
{
    public class Image : Behaviour { public Sprite sprite; }
    public class Text : Behaviour { }
}
