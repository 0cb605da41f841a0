// Stand-in for the Unity engine: time, input, sound volume, saved preferences, scene loading and
// logging, all in memory for one run. Unity is not on this machine; see README.md.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Time
    {
        public static float time;
        public static float deltaTime;
        public static float timeScale = 1;
    }

    public enum KeyCode
    {
        Escape
    }

    public static class Input
    {
        internal static readonly HashSet<KeyCode> pressed = new HashSet<KeyCode>();
        internal static readonly HashSet<KeyCode> down = new HashSet<KeyCode>();

        /// <summary>The host presses a key; GetKeyDown sees it during the next frame only.</summary>
        public static void Press(KeyCode key)
        {
            pressed.Add(key);
        }

        public static bool GetKeyDown(KeyCode key) => down.Contains(key);
    }

    public static class AudioListener
    {
        public static float volume = 1;
    }

    public static class PlayerPrefs
    {
        public static readonly SortedDictionary<string, int> saved = new SortedDictionary<string, int>();

        public static int GetInt(string key) => saved.TryGetValue(key, out int value) ? value : 0;

        public static void SetInt(string key, int value)
        {
            saved[key] = value;
        }

        public static void DeleteAll()
        {
            saved.Clear();
        }
    }

    public static class Application
    {
        /// <summary>The build list: scene names by build index.</summary>
        public static readonly List<string> scenes = new List<string>();
        public static int loadedLevel = -1;
        public static string loadedLevelName = "";
        public static bool quit;

        public static void LoadLevel(string name) => Load(scenes.IndexOf(name), name);

        public static void LoadLevel(int index) => Load(index, index.ToString());

        /// <summary>Takes effect at the end of the frame.</summary>
        static void Load(int index, string level)
        {
            if (index < 0 || index >= scenes.Count)
            {
                Debug.LogError("Level " + level + " is not in the build list");
                return;
            }
            Engine.pendingLevel = index;
        }

        /// <summary>Nothing is opened: the address is printed.</summary>
        public static void OpenURL(string url)
        {
            Console.WriteLine("Application.OpenURL " + url);
        }

        public static void Quit()
        {
            quit = true;
            Console.WriteLine("Application.Quit");
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }

        public static void LogError(object message)
        {
            Console.WriteLine("Error: " + message);
        }

        /// <summary>There is no renderer, so nothing is drawn.</summary>
        public static void DrawRay(Vector3 start, Vector3 dir, Color color)
        {
        }
    }
}
