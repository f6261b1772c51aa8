// Stand-in for the Unity engine, not the engine: input, time, screen, saved settings and the console,
// as the player on a device gives them to src/; the host feeds the input.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public enum TouchPhase
    {
        Began,
    }

    public enum KeyCode
    {
        Escape,
    }

    public struct Touch
    {
        public TouchPhase phase;
        public Vector2 position;
    }

    public class Gyroscope
    {
        public bool enabled;
    }

    /// <summary>
    /// The first touch and the back key last one frame; the tilt stays as the host sets it.
    /// </summary>
    public static class Input
    {
        public static Vector3 acceleration;
        public static readonly Gyroscope gyro = new Gyroscope();
        internal static Touch? touch;
        internal static bool escape;

        public static int touchCount { get { return touch == null ? 0 : 1; } }

        public static Touch GetTouch(int index)
        {
            return touch.Value;
        }

        public static bool GetKeyDown(KeyCode key)
        {
            return escape;
        }

        /// <summary>
        /// A touch that begins at the screen pixel in the next frame.
        /// </summary>
        public static void Tap(float x, float y)
        {
            touch = new Touch { phase = TouchPhase.Began, position = new Vector2(x, y) };
        }

        /// <summary>
        /// The back key pressed in the next frame.
        /// </summary>
        public static void Back()
        {
            escape = true;
        }
    }

    /// <summary>
    /// Every frame lasts fixedDeltaTime, scaled by timeScale.
    /// </summary>
    public static class Time
    {
        public static float timeScale = 1;
        public static float fixedDeltaTime = 0.02f;

        public static float deltaTime { get { return fixedDeltaTime * timeScale; } }
    }

    public struct Resolution
    {
        public int width, height;
    }

    public static class Screen
    {
        public static int width = 1080;
        public static int height = 1920;

        public static Resolution currentResolution { get { return new Resolution { width = width, height = height }; } }
    }

    /// <summary>
    /// Kept in PlayerPrefs.txt beside the program that runs, so they outlive it and each program has its own.
    /// </summary>
    public static class PlayerPrefs
    {
        private static readonly string file = Path.Combine(AppContext.BaseDirectory, "PlayerPrefs.txt");
        private static Dictionary<string, string> values;

        private static Dictionary<string, string> Values
        {
            get
            {
                if (values == null)
                    values = File.Exists(file) ? File.ReadAllLines(file).Select(l => l.Split('\t')).ToDictionary(p => p[0], p => p[1]) : new Dictionary<string, string>();
                return values;
            }
        }

        public static bool HasKey(string key)
        {
            return Values.ContainsKey(key);
        }

        public static string GetString(string key)
        {
            return Values.TryGetValue(key, out var value) ? value : "";
        }

        public static int GetInt(string key)
        {
            return int.TryParse(GetString(key), out var value) ? value : 0;
        }

        public static void SetString(string key, string value)
        {
            Values[key] = value;
            File.WriteAllLines(file, Values.Select(p => p.Key + "\t" + p.Value));
        }

        public static void SetInt(string key, int value)
        {
            SetString(key, value.ToString());
        }

        public static void DeleteAll()
        {
            Values.Clear();
            File.Delete(file);
        }
    }

    public static class Application
    {
        public static void Quit()
        {
            Player.quit = true;
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine("log: " + message);
        }
    }

    public class WaitForSeconds
    {
        public WaitForSeconds(float seconds)
        {
        }
    }
}
