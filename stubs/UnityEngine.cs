// Stand-in for UnityEngine, the Unity engine (not rebuilt): only the members that the game code
// and the example call, doing plain work on .NET so the game runs outside Unity.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }

    public struct Vector2
    {
        public float x;
        public float y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }
    }

    public struct Resolution
    {
        public int width;
        public int height;
    }

    public class QualitySettings
    {
        public static int vSyncCount;
    }

    public enum RuntimePlatform
    {
        WindowsPlayer,
        OSXPlayer,
        LinuxPlayer,
        Android,
        IPhonePlayer
    }

    public class Application
    {
        /// <summary>
        /// Both are writable fields here, so tests can point saves at a temp folder; in Unity
        /// persistentDataPath and platform are read-only.
        /// </summary>
        public static string persistentDataPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Game");
        public static RuntimePlatform platform = RuntimePlatform.WindowsPlayer;
    }

    /// <summary>
    /// A key-to-int store; Save writes it to a file under Application.persistentDataPath, read back
    /// on first use.
    /// </summary>
    public class PlayerPrefs
    {
        static Dictionary<string, int> prefs;

        static string getFile()
        {
            return Path.Combine(Application.persistentDataPath, "PlayerPrefs.txt");
        }

        static Dictionary<string, int> load()
        {
            if (prefs == null)
            {
                prefs = new Dictionary<string, int>();
                if (File.Exists(getFile()))
                {
                    foreach (string line in File.ReadAllLines(getFile()))
                    {
                        string[] pair = line.Split('=');
                        prefs[pair[0]] = int.Parse(pair[1]);
                    }
                }
            }
            return prefs;
        }

        public static bool HasKey(string key)
        {
            return load().ContainsKey(key);
        }

        public static int GetInt(string key)
        {
            int value;
            load().TryGetValue(key, out value);
            return value;
        }

        public static void SetInt(string key, int value)
        {
            load()[key] = value;
        }

        /// <summary>
        /// Only Save writes the file in this stub; Unity also writes PlayerPrefs when the
        /// application quits.
        /// </summary>
        public static void Save()
        {
            Directory.CreateDirectory(Application.persistentDataPath);
            File.WriteAllLines(getFile(), load().Select(pair => pair.Key + "=" + pair.Value));
        }
    }

    /// <summary>
    /// The display, a device stand-in: its modes in ascending order, and the current mode, which
    /// starts at the largest.
    /// </summary>
    public class Screen
    {
        /// <summary>
        /// A fixed list here, with width and height as writable fields; in Unity resolutions lists
        /// the monitor's modes, and Screen.width and height are read-only.
        /// </summary>
        public static Resolution[] resolutions =
        {
            new Resolution { width = 1024, height = 768 },
            new Resolution { width = 1280, height = 720 },
            new Resolution { width = 1920, height = 1080 }
        };

        public static int width = 1920;
        public static int height = 1080;
        public static bool fullScreen = true;

        public static void SetResolution(int width, int height, bool fullscreen)
        {
            Screen.width = width;
            Screen.height = height;
            Screen.fullScreen = fullscreen;
        }
    }

    public class Random
    {
        static int currentSeed = Environment.TickCount;
        static System.Random generator = new System.Random(currentSeed);

        public static int seed
        {
            get { return currentSeed; }
            set
            {
                currentSeed = value;
                generator = new System.Random(value);
            }
        }

        /// <summary>
        /// max is exclusive.
        /// </summary>
        public static int Range(int min, int max)
        {
            return generator.Next(min, max);
        }

        public static float Range(float min, float max)
        {
            return min + value * (max - min);
        }

        public static float value
        {
            get { return (float)generator.NextDouble(); }
        }
    }

    public class Mathf
    {
        public static int FloorToInt(float f)
        {
            return (int)Math.Floor(f);
        }
    }
}
