// Stand-in for the Unity engine: Application, PlayerPrefs (kept in a file), Debug, SystemInfo, Screen, SerializeField.
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace UnityEngine
{
    public static class Application
    {
        static string data, streaming, persistent;

        /// <summary>The Assets folder: the first one found going up from the program's folder. Settable in the stand-in.</summary>
        public static string dataPath
        {
            get
            {
                if (data == null)
                {
                    for (var dir = new DirectoryInfo(AppContext.BaseDirectory); dir != null; dir = dir.Parent)
                    {
                        if (Directory.Exists(Path.Combine(dir.FullName, "Assets")))
                        {
                            data = Path.Combine(dir.FullName, "Assets");
                            break;
                        }
                    }
                    data = data ?? Path.Combine(AppContext.BaseDirectory, "Assets");
                }
                return data;
            }
            set { data = value; }
        }

        public static string streamingAssetsPath
        {
            get { return streaming ?? dataPath + "/StreamingAssets"; }
            // Unity gives this property no setter; here a set value replaces the default built
            // from dataPath.
            set { streaming = value; }
        }

        /// <summary>Defaults to a folder "save" beside Assets, made when asked for. Settable in the stand-in.</summary>
        public static string persistentDataPath
        {
            get
            {
                string path = persistent ?? Path.Combine(Path.GetDirectoryName(dataPath), "save");
                Directory.CreateDirectory(path);
                return path;
            }
            set { persistent = value; }
        }

        public static string version
        {
            // Fixed here, where Unity returns the version set in the project's player settings.
            get { return "1.0"; }
        }

        public static void Quit()
        {
            // Unity closes the running player; this only sets Driver.QuitRequested and returns.
            Driver.QuitRequested = true;
        }

        public static void OpenURL(string url)
        {
            // Unity opens the URL in the system browser; this only prints it.
            Console.WriteLine("[OpenURL] " + url);
        }
    }

    /// <summary>Kept in PlayerPrefs.txt in persistentDataPath, read when first used there, written on every change.</summary>
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, object> values = new Dictionary<string, object>();
        static string loadedFrom;

        static string File
        {
            get { return Path.Combine(Application.persistentDataPath, "PlayerPrefs.txt"); }
        }

        static Dictionary<string, object> Values()
        {
            string file = File;
            if (loadedFrom != file)
            {
                loadedFrom = file;
                values.Clear();
                if (System.IO.File.Exists(file))
                {
                    foreach (string line in System.IO.File.ReadAllLines(file))
                    {
                        string[] p = line.Split('\t');
                        if (p.Length == 3)
                        {
                            string v = Uri.UnescapeDataString(p[2]);
                            values[Uri.UnescapeDataString(p[1])] = p[0] == "i" ? int.Parse(v) : p[0] == "f" ? float.Parse(v, System.Globalization.CultureInfo.InvariantCulture) : (object)v;
                        }
                    }
                }
            }
            return values;
        }

        static void Set(string key, object value)
        {
            lock (values)
            {
                Values()[key] = value;
                // Each change rewrites the whole file at once, where Unity keeps changes in memory
                // until Save or quit.
                Save();
            }
        }

        static T Get<T>(string key, T defaultValue)
        {
            lock (values)
            {
                return Values().TryGetValue(key, out object v) && v is T t ? t : defaultValue;
            }
        }

        public static void SetInt(string key, int value) { Set(key, value); }
        public static void SetFloat(string key, float value) { Set(key, value); }
        public static void SetString(string key, string value) { Set(key, value); }
        public static int GetInt(string key, int defaultValue = 0) { return Get(key, defaultValue); }
        public static float GetFloat(string key, float defaultValue = 0f) { return Get(key, defaultValue); }
        public static string GetString(string key, string defaultValue = "") { return Get(key, defaultValue); }

        public static bool HasKey(string key)
        {
            lock (values)
            {
                return Values().ContainsKey(key);
            }
        }

        public static void DeleteKey(string key)
        {
            lock (values)
            {
                if (Values().Remove(key))
                {
                    Save();
                }
            }
        }

        public static void Save()
        {
            lock (values)
            {
                var lines = new List<string>();
                foreach (KeyValuePair<string, object> kv in Values())
                {
                    string type = kv.Value is int ? "i" : kv.Value is float ? "f" : "s";
                    string v = kv.Value is float f ? f.ToString("R", System.Globalization.CultureInfo.InvariantCulture) : kv.Value.ToString();
                    lines.Add(type + "\t" + Uri.EscapeDataString(kv.Key) + "\t" + Uri.EscapeDataString(v));
                }
                System.IO.File.WriteAllLines(File, lines);
            }
        }
    }

    /// <summary>Writes to standard error.</summary>
    public static class Debug
    {
        static void Write(string kind, object message)
        {
            Console.Error.WriteLine("[" + kind + "] " + message);
        }

        public static void Log(object message) { Write("Log", message); }
        public static void LogWarning(object message) { Write("Warning", message); }
        public static void LogError(object message) { Write("Error", message); }
        public static void LogException(Exception exception) { Write("Exception", exception); }
    }

    public static class SystemInfo
    {
        /// <summary>A hash of the machine and user names, the same on every run.</summary>
        public static string deviceUniqueIdentifier
        {
            get
            {
                byte[] hash = SHA1.HashData(Encoding.UTF8.GetBytes(Environment.MachineName + "/" + Environment.UserName));
                return Convert.ToHexString(hash).ToLowerInvariant();
            }
        }
    }

    public static class Screen
    {
        public static int width
        {
            // Fixed at 1080 by 1920 here, where Unity reports the current screen or window size in
            // pixels.
            get { return 1080; }
        }

        public static int height
        {
            get { return 1920; }
        }
    }

    public sealed class SerializeField : Attribute
    {
    }
}
