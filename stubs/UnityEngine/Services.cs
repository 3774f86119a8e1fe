// Stand-in for the Unity engine, which can't be had here: time, saved records, assets, input, screen,
// scene loading and the console, all holding what the scripts and the host give them.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Time
    {
        public static float deltaTime;
        public static float time;
        public static float timeScale = 1;
    }

    // Records are kept in memory for the run.
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, float> records = new Dictionary<string, float>();
        public static float GetFloat(string key) => records.TryGetValue(key, out var v) ? v : 0;
        public static void SetFloat(string key, float value) => records[key] = value;
        public static void DeleteAll() => records.Clear();
    }

    public static class Resources
    {
        // An asset the host did not register is missing art: a blank placeholder object.
        public static Object Load(string path, Type type)
        {
            if (!Host.assets.TryGetValue(path, out var asset))
                Host.assets[path] = asset = Host.Asset(new GameObject(path.Substring(path.LastIndexOf('/') + 1)));
            return asset;
        }
    }

    public enum KeyCode { None, Escape, RightArrow, LeftArrow }

    // The host sets what is held; what was held the frame before tells what went down.
    public static class Input
    {
        public static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();
        internal static HashSet<KeyCode> keysBefore = new HashSet<KeyCode>();
        public static bool mouse;
        internal static bool mouseBefore;
        public static Vector3 mousePosition;
        public static Vector3 acceleration;

        public static bool GetKey(KeyCode key) => keys.Contains(key);
        public static bool GetKeyDown(KeyCode key) => keys.Contains(key) && !keysBefore.Contains(key);
        public static bool GetMouseButton(int button) => button == 0 && mouse;
        public static bool GetMouseButtonDown(int button) => button == 0 && mouse && !mouseBefore;
    }

    public static class Screen
    {
        public static int width = 800;
    }

    public class AsyncOperation
    {
        public bool isDone;
    }

    public static class Application
    {
        public static void LoadLevel(string name) => Host.pending = name;

        public static AsyncOperation LoadLevelAsync(string name)
        {
            Host.pending = name;
            return Host.loading = new AsyncOperation();
        }

        public static void Quit() => Host.quit = true;
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public static class AudioListener
    {
        public static bool pause;
    }
}
