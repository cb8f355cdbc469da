// Stand-in for the Unity engine (UnityEngine.dll), which no registry serves: time, input, saved values,
// levels, the screen, logging and random numbers. The host plays the device: it holds and presses keys.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    /// <summary>Game time, all scaled by timeScale; the loop advances it a frame at a time.</summary>
    public static class Time
    {
        internal static double now, sinceLevelLoad;

        public static float time { get { return (float)now; } }
        public static float deltaTime { get; internal set; }
        public static float timeSinceLevelLoad { get { return (float)sinceLevelLoad; } }
        public static float timeScale { get; set; } = 1;
    }

    public enum KeyCode
    {
        Tab, Escape, Space, LeftShift, RightShift, LeftArrow, RightArrow, Alpha1, A, D, E, F, L, O, R, S, W, Z
    }

    public static class Input
    {
        static readonly HashSet<KeyCode> held = new HashSet<KeyCode>();
        static readonly HashSet<KeyCode> pressed = new HashSet<KeyCode>();
        static readonly HashSet<string> buttons = new HashSet<string>();
        static readonly Dictionary<string, float> axes = new Dictionary<string, float>();

        public static bool GetKey(KeyCode key)
        {
            return held.Contains(key) || pressed.Contains(key);
        }

        public static bool GetKey(string name)
        {
            return GetKey(KeyNamed(name));
        }

        public static bool GetKeyDown(KeyCode key)
        {
            return pressed.Contains(key);
        }

        public static bool GetKeyDown(string name)
        {
            return GetKeyDown(KeyNamed(name));
        }

        public static float GetAxis(string axisName)
        {
            return axes.TryGetValue(axisName, out float value) ? value : 0;
        }

        public static bool GetButtonDown(string buttonName)
        {
            return buttons.Contains(buttonName);
        }

        /// <summary>For the host: the key stays down until released.</summary>
        public static void Hold(KeyCode key)
        {
            held.Add(key);
        }

        public static void Release(KeyCode key)
        {
            held.Remove(key);
        }

        /// <summary>For the host: the key goes down for the next frame only.</summary>
        public static void Press(KeyCode key)
        {
            pressed.Add(key);
        }

        public static void PressButton(string buttonName)
        {
            buttons.Add(buttonName);
        }

        /// <summary>For the host: the axis keeps this value (-1 to 1) until set again.</summary>
        public static void SetAxis(string axisName, float value)
        {
            axes[axisName] = value;
        }

        static KeyCode KeyNamed(string name)
        {
            return (KeyCode)Enum.Parse(typeof(KeyCode), name.All(char.IsDigit) ? "Alpha" + name : name, true);
        }

        internal static void EndFrame()
        {
            pressed.Clear();
            buttons.Clear();
        }

        internal static void Reset()
        {
            EndFrame();
            held.Clear();
            axes.Clear();
        }
    }

    /// <summary>Saved integers, kept in a plain text file in the working directory so they outlive the run.</summary>
    public static class PlayerPrefs
    {
        const string FileName = "PlayerPrefs.txt";
        static Dictionary<string, int> saved;

        static Dictionary<string, int> Values
        {
            get
            {
                if (saved is null)
                    saved = File.Exists(FileName)
                        ? File.ReadAllLines(FileName).Select(line => line.Split('\t')).ToDictionary(p => p[0], p => int.Parse(p[1]))
                        : new Dictionary<string, int>();
                return saved;
            }
        }

        public static int GetInt(string key)
        {
            return Values.TryGetValue(key, out int value) ? value : 0;
        }

        public static void SetInt(string key, int value)
        {
            Values[key] = value;
        }

        public static void Save()
        {
            File.WriteAllLines(FileName, Values.Select(p => p.Key + "\t" + p.Value));
        }

        public static void DeleteAll()
        {
            Values.Clear();
            Save();
        }
    }

    public static class Application
    {
        public static int loadedLevel { get; internal set; }

        /// <summary>Takes effect at the end of the frame; the host then builds that level.</summary>
        public static void LoadLevel(int index)
        {
            PlayerLoop.pendingLevel = index;
        }

        public static void Quit()
        {
            PlayerLoop.QuitRequested = true;
        }
    }

    public static class Screen
    {
        public static int width { get; private set; } = 800;
        public static int height { get; private set; } = 600;
        public static bool fullScreen { get; set; }

        public static void SetResolution(int width, int height, bool fullscreen)
        {
            Screen.width = width;
            Screen.height = height;
            fullScreen = fullscreen;
        }
    }

    public enum QualityLevel
    {
        Fastest, Fast, Simple, Good, Beautiful, Fantastic
    }

    public static class QualitySettings
    {
        public static QualityLevel currentLevel { get; set; } = QualityLevel.Good;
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
    }

    public static class Random
    {
        static readonly System.Random numbers = new System.Random();

        /// <summary>A whole number from min up to, but not including, max.</summary>
        public static int Range(int min, int max)
        {
            return numbers.Next(min, max);
        }
    }

    /// <summary>Yielded from a coroutine: it resumes once that much game time has passed.</summary>
    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }
}
