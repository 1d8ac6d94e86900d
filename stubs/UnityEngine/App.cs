// A plain stand-in for the engine (Unity), not the engine: input, time, saved settings, levels and
// the rest of the application calls, as far as the scripts in src/ and the example use them.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public enum KeyCode
    {
        Escape,
        Z
    }

    public static class Input
    {
        // Origin at the bottom-left of the screen.
        public static Vector3 mousePosition => EngineHost.MousePosition;

        public static bool GetMouseButton(int button) => button == 0 && EngineHost.MouseHeld;

        public static bool GetKey(KeyCode key) => EngineHost.KeysHeld.Contains(key);

        // Only in the frame the key went down.
        public static bool GetKeyDown(KeyCode key) => GetKey(key) && !EngineHost.keysBefore.Contains(key);
    }

    public static class Time
    {
        public static float time => (float)EngineHost.now;

        public static float timeScale
        {
            get => EngineHost.timeScale;
            set
            {
                if (EngineHost.timeScale == value)
                    return;
                EngineHost.timeScale = value;
                EngineHost.Say("timescale: " + value);
            }
        }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }

    // Kept in memory, read from the host's prefs file on first use, written to it on Save().
    public static class PlayerPrefs
    {
        static Dictionary<string, object> values;

        static Dictionary<string, object> Values => values ??= Read();

        public static string GetString(string key) => Values.TryGetValue(key, out var value) && value is string text ? text : "";

        public static int GetInt(string key) => Values.TryGetValue(key, out var value) && value is int number ? number : 0;

        public static void SetString(string key, string value) => Values[key] = value;

        public static void SetInt(string key, int value) => Values[key] = value;

        // One line a key: the key, "i" or "s", and the value, split by tabs.
        public static void Save()
        {
            if (EngineHost.PrefsPath != null)
                File.WriteAllLines(EngineHost.PrefsPath, Values.Select(p => p.Key + "\t" + (p.Value is int ? "i" : "s") + "\t" + p.Value));
        }

        internal static void Forget() => values = null;

        static Dictionary<string, object> Read()
        {
            var read = new Dictionary<string, object>();
            if (EngineHost.PrefsPath == null || !File.Exists(EngineHost.PrefsPath))
                return read;
            foreach (var parts in File.ReadAllLines(EngineHost.PrefsPath).Select(l => l.Split('\t')).Where(p => p.Length == 3))
                read[parts[0]] = parts[1] == "i" ? int.Parse(parts[2]) : parts[2];
            return read;
        }
    }

    public static class Application
    {
        public static int loadedLevel => EngineHost.LoadedLevel;

        // Recorded here; the host loads the level after the frame.
        public static void LoadLevel(int index)
        {
            EngineHost.LevelRequested = index;
            EngineHost.Say("load level: " + index);
        }
    }

    public enum AndroidActivityIndicatorStyle
    {
        Large
    }

    // The device's activity indicator: nothing a player sees here.
    public static class Handheld
    {
        public static void SetActivityIndicatorStyle(AndroidActivityIndicatorStyle style)
        {
        }

        public static void StartActivityIndicator()
        {
        }
    }

    public static class Debug
    {
        public static void DrawLine(Vector3 start, Vector3 end, Color color)
        {
        }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class RequireComponent : Attribute
    {
        public RequireComponent(Type requiredComponent)
        {
        }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class HideInInspector : Attribute
    {
    }
}
