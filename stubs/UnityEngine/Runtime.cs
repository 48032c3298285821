// Part of the engine stand-in (stands in for Time, Debug, PlayerPrefs, Application, Input, Camera, GUI and
// ScreenCapture): plain in-memory versions; the engine's side of each sits in EngineHost.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public static class Time
    {
        /// <summary>Fixed step of 0.02 s, for Update and FixedUpdate alike.</summary>
        public static float deltaTime
        {
            get { return EngineHost.DeltaTime; }
        }

        /// <summary>Seconds since EngineHost.Reset: the number of finished frames times deltaTime.</summary>
        public static float time
        {
            get { return (float)EngineHost.s_Time; }
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message ?? "Null");
        }

        public static void LogWarning(object message)
        {
            Console.WriteLine("Warning: " + (message ?? "Null"));
        }
    }

    /// <summary>Kept in memory; EngineHost.Reset clears it.</summary>
    public static class PlayerPrefs
    {
        internal static readonly Dictionary<string, object> s_Values = new Dictionary<string, object>();

        public static int GetInt(string key)
        {
            return GetInt(key, 0);
        }

        public static int GetInt(string key, int defaultValue)
        {
            object value;
            return s_Values.TryGetValue(key, out value) && value is int ? (int)value : defaultValue;
        }

        public static void SetInt(string key, int value)
        {
            s_Values[key] = value;
        }

        public static float GetFloat(string key)
        {
            return GetFloat(key, 0f);
        }

        public static float GetFloat(string key, float defaultValue)
        {
            object value;
            return s_Values.TryGetValue(key, out value) && value is float ? (float)value : defaultValue;
        }

        public static void SetFloat(string key, float value)
        {
            s_Values[key] = value;
        }

        /// <summary>"" for a missing key.</summary>
        public static string GetString(string key)
        {
            return GetString(key, "");
        }

        public static string GetString(string key, string defaultValue)
        {
            object value;
            return s_Values.TryGetValue(key, out value) && value is string ? (string)value : defaultValue;
        }

        public static void SetString(string key, string value)
        {
            s_Values[key] = value;
        }

        public static bool HasKey(string key)
        {
            return s_Values.ContainsKey(key);
        }

        public static void DeleteKey(string key)
        {
            s_Values.Remove(key);
        }

        public static void DeleteAll()
        {
            s_Values.Clear();
        }

        /// <summary>Values live in memory only, so there is nothing to write.</summary>
        public static void Save()
        {
        }
    }

    public static class Application
    {
        internal static RuntimePlatform s_Platform = RuntimePlatform.Android;

        /// <summary>Android unless EngineHost.SetPlatform gave another; EngineHost.Reset restores Android.</summary>
        public static RuntimePlatform platform
        {
            get { return s_Platform; }
        }

        /// <summary>The folder in env GAME_DATA_PATH, else "WelbeVelGame" under the temp folder; created if missing. No trailing separator.</summary>
        public static string persistentDataPath
        {
            get
            {
                string path = Environment.GetEnvironmentVariable("GAME_DATA_PATH");
                if (string.IsNullOrEmpty(path))
                {
                    path = Path.Combine(Path.GetTempPath(), "WelbeVelGame");
                }

                path = path.TrimEnd('/', '\\');
                Directory.CreateDirectory(path);
                return path;
            }
        }

        /// <summary>Keeps the current scene; records the name and runs the builder EngineHost.RegisterScene gave for it.</summary>
        public static void LoadLevelAdditive(string name)
        {
            EngineHost.LoadScene(name);
        }

        public static void OpenURL(string url)
        {
            EngineHost.OpenedUrls.Add(url);
            Debug.Log("Application.OpenURL: " + url);
        }

        public static void Quit()
        {
            EngineHost.QuitRequested = true;
            Debug.Log("Application.Quit");
        }
    }

    public enum RuntimePlatform
    {
        IPhonePlayer = 8,
        Android = 11,
    }

    public enum KeyCode
    {
        None = 0,
        Escape = 27,
    }

    public struct Touch
    {
        /// <summary>Movement since the last frame.</summary>
        public Vector2 deltaPosition { get; set; }
    }

    /// <summary>Input set by EngineHost.PressKeyUp, SetTouch and SetMousePosition.</summary>
    public static class Input
    {
        internal static readonly HashSet<KeyCode> s_KeysUp = new HashSet<KeyCode>();
        internal static Touch[] s_Touches = new Touch[0];
        internal static Vector3 s_MousePosition;

        /// <summary>True during the frame after EngineHost.PressKeyUp(key) only.</summary>
        public static bool GetKeyUp(KeyCode key)
        {
            return s_KeysUp.Contains(key);
        }

        public static int touchCount
        {
            get { return s_Touches.Length; }
        }

        public static Touch GetTouch(int index)
        {
            return s_Touches[index];
        }

        public static Vector3 mousePosition
        {
            get { return s_MousePosition; }
        }
    }

    public class Camera : Behaviour
    {
        internal static Camera s_Main;

        /// <summary>One camera, not part of any scene.</summary>
        public static Camera main
        {
            get { return s_Main ?? (s_Main = new Camera()); }
        }

        /// <summary>Screen and world coordinates are the same here.</summary>
        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            return position;
        }
    }

    public static class GUI
    {
        /// <summary>No controls exist, so no control has focus.</summary>
        public static string GetNameOfFocusedControl()
        {
            return "";
        }
    }

    public static class ScreenCapture
    {
        /// <summary>
        /// At the end of the frame writes a blank PNG at persistentDataPath + <paramref name="filename"/> (as on
        /// mobile, the name is relative to persistentDataPath), creating folders.
        /// </summary>
        public static void CaptureScreenshot(string filename, int superSize)
        {
            EngineHost.s_PendingScreenshots.Add(Application.persistentDataPath + filename);
        }
    }
}
