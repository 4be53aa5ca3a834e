// Stand-in for the game engine's runtime services (UnityEngine): time, log, screen, application,
// PlayerPrefs kept in a file, the input that the host sets each frame, and layer names.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class Time
    {
        public static float time { get; internal set; }
        public static float deltaTime { get; internal set; }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }

    /// <summary>
    /// The host sets the screen's size in pixels.
    /// </summary>
    public static class Screen
    {
        public static int width, height;
    }

    public static class Application
    {
        public static void Quit()
        {
            EngineLoop.Quit();
        }
    }

    /// <summary>
    /// Whole numbers by key, kept in PlayerPrefs.txt in the working folder, so they outlive the
    /// program.
    /// </summary>
    public static class PlayerPrefs
    {
        const string FILE = "PlayerPrefs.txt";

        public static bool HasKey(string key)
        {
            return Load().ContainsKey(key);
        }

        public static int GetInt(string key, int defaultValue = 0)
        {
            int value;
            return Load().TryGetValue(key, out value) ? value : defaultValue;
        }

        public static void SetInt(string key, int value)
        {
            Dictionary<string, int> prefs = Load();
            prefs[key] = value;
            File.WriteAllLines(FILE, prefs.Select(p => p.Key + "=" + p.Value));
        }

        public static void DeleteAll()
        {
            File.Delete(FILE);
        }

        static Dictionary<string, int> Load()
        {
            if (!File.Exists(FILE))
                return new Dictionary<string, int>();
            return File.ReadAllLines(FILE).Select(p => p.Split('=')).ToDictionary(p => p[0], p => int.Parse(p[1]));
        }
    }

    public enum KeyCode
    {
        Escape = 27
    }

    /// <summary>
    /// The host sets the pointer and the keys before a frame; a press, a release and a key are
    /// seen only in the frame they happen.
    /// </summary>
    public static class Input
    {
        static bool held, wasHeld;
        static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>();

        public static Vector3 mousePosition { get; private set; }

        public static bool GetMouseButton(int button)
        {
            return button == 0 && held;
        }

        public static bool GetMouseButtonDown(int button)
        {
            return button == 0 && held && !wasHeld;
        }

        public static bool GetMouseButtonUp(int button)
        {
            return button == 0 && !held && wasHeld;
        }

        public static bool GetKeyDown(KeyCode key)
        {
            return keysDown.Contains(key);
        }

        public static void SetPointer(bool pressed, Vector3 position)
        {
            held = pressed;
            mousePosition = position;
        }

        public static void PressKey(KeyCode key)
        {
            keysDown.Add(key);
        }

        internal static void EndFrame()
        {
            wasHeld = held;
            keysDown.Clear();
        }
    }

    /// <summary>
    /// The project's layer names by number, which the host sets as the project settings would.
    /// </summary>
    public static class LayerMask
    {
        public static readonly string[] layers = new string[32];

        public static int NameToLayer(string layerName)
        {
            return Array.IndexOf(layers, layerName);
        }
    }
}
