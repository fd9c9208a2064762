// Stand-in for UnityEngine platform services (Unity engine): in-memory PlayerPrefs, Application, Screen, SystemInfo, Input (no keys pressed), Debug (to stderr), Android bridge (does nothing).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        /// <summary>
        /// The values live only in memory for this process, where Unity saves them to disk.
        /// </summary>
        static readonly Dictionary<string, object> s_values = new Dictionary<string, object>();
        public static int GetInt(string key) { return GetInt(key, 0); }
        public static int GetInt(string key, int defaultValue) { return s_values.TryGetValue(key, out object v) && v is int i ? i : defaultValue; }
        public static void SetInt(string key, int value) { s_values[key] = value; }
        public static string GetString(string key) { return GetString(key, ""); }
        public static string GetString(string key, string defaultValue) { return s_values.TryGetValue(key, out object v) && v is string s ? s : defaultValue; }
        public static void SetString(string key, string value) { s_values[key] = value; }
        public static bool HasKey(string key) { return s_values.ContainsKey(key); }
        public static void DeleteKey(string key) { s_values.Remove(key); }
        public static void DeleteAll() { s_values.Clear(); }
    }

    public enum SystemLanguage { Chinese = 6, Dutch = 9, English = 10, French = 14, Korean = 23, Portuguese = 28, Russian = 30, Spanish = 34 }

    public static class Application
    {
        /// <summary>
        /// This defaults to English and can be set, where Unity reads it from the device and it is
        /// read-only.
        /// </summary>
        public static SystemLanguage systemLanguage { get; set; } = SystemLanguage.English;
        public static event Action quitting;
        internal static void RaiseQuitting() { quitting?.Invoke(); }
    }

    public static class Screen
    {
        /// <summary>
        /// The size is a fixed 720 by 1280 that can be set, where Unity reports the real display
        /// and the value is read-only.
        /// </summary>
        public static int width { get; set; } = 720;
        public static int height { get; set; } = 1280;
    }

    public static class SystemInfo
    {
        /// <summary>
        /// A new GUID is made on each run, where Unity keeps the value stable for a device.
        /// </summary>
        public static string deviceUniqueIdentifier { get; } = Guid.NewGuid().ToString();
    }

    public enum TouchScreenKeyboardType { Default = 0, NumberPad = 4 }

    public static class Input
    {
        public static bool GetKeyDown(string name) { return false; }
    }

    public static class Handheld
    {
        public static void Vibrate() { }
    }

    public static class Debug
    {
        public static void Log(object message) { Console.Error.WriteLine(message); }
        public static void LogError(object message) { Console.Error.WriteLine("Error: " + message); }
        public static void LogException(Exception exception) { Console.Error.WriteLine("Exception: " + exception); }
    }

    public class AndroidJavaObject
    {
        public AndroidJavaObject(string className, params object[] args) { }
        public T GetStatic<T>(string fieldName) { return default(T); }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className) { }
    }
}
