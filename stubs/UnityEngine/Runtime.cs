// Stand-in for the Unity engine (UnityEngine): time, screen, input, GUI, log, saved values and
// level loading, as the game's scripts call them. The start (example/) drives them through Engine.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class Time
    {
        /// <summary>Game time: it stands still while timeScale is 0.</summary>
        public static float time => (float)Engine.now;
        public static float deltaTime { get; internal set; }
        public static float timeScale { get; set; } = 1f;
    }

    public static class Screen
    {
        public static int width => 480;
        public static int height => 800;
    }

    public enum KeyCode { Escape = 27 }

    public static class Input
    {
        internal static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
        internal static readonly HashSet<string> held = new HashSet<string>();
        internal static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>();
        internal static int mouseFrame;

        /// <summary>Pixels, y up.</summary>
        public static Vector3 mousePosition { get; internal set; }

        public static float GetAxis(string axisName) => axes.TryGetValue(axisName, out float value) ? value : 0f;
        public static bool GetButton(string buttonName) => held.Contains(buttonName);
        public static bool GetKeyDown(KeyCode key) => keysDown.Contains(key);
        public static bool GetKey(KeyCode key) => keysDown.Contains(key) || held.Contains(key.ToString());
        public static bool GetMouseButton(int button) => button == 0 && held.Contains("mouse");
        public static bool GetMouseButtonDown(int button) => GetMouseButton(button) && mouseFrame == Engine.frame;
    }

    public enum ScaleMode { StretchToFill }

    /// <summary>One thing that OnGUI drew: a texture, a button or a label.</summary>
    public sealed class Drawn
    {
        public string Kind, Name, Text;
        public Rect Rect;

        public override string ToString() => $"{Kind} {Name} {Rect}" + (string.IsNullOrEmpty(Text) ? "" : $" \"{Text.Trim()}\"");
    }

    /// <summary>Records what is drawn; a Button returns true when the frame's click falls in it first.</summary>
    public static class GUI
    {
        public static bool Button(Rect position, string text, GUIStyle style)
        {
            Engine.Record("button", position, style?.name, text);
            return Engine.TakeClick(position);
        }

        public static void Label(Rect position, string text, GUIStyle style) => Engine.Record("label", position, style?.name, text);
        public static void DrawTexture(Rect position, Texture image) => Engine.Record("texture", position, image?.name, null);
        public static void DrawTexture(Rect position, Texture image, ScaleMode scaleMode, bool alphaBlend) => DrawTexture(position, image);
    }

    public static class Debug
    {
        internal static string last;

        /// <summary>Writes to standard output, but not the same message twice in a row.</summary>
        public static void Log(object message)
        {
            string text = message?.ToString() ?? "Null";
            if (text == last) return;
            last = text;
            Console.WriteLine(text);
        }
    }

    /// <summary>Kept in the file Engine.PrefsPath names, so values last from one run to the next.</summary>
    public static class PlayerPrefs
    {
        static Dictionary<string, int> values;
        static string loadedFrom;

        static Dictionary<string, int> Values
        {
            get
            {
                if (loadedFrom == Engine.PrefsPath) return values;
                loadedFrom = Engine.PrefsPath;
                values = File.Exists(loadedFrom)
                    ? File.ReadAllLines(loadedFrom).Select(line => line.Split('=')).ToDictionary(p => p[0], p => int.Parse(p[1]))
                    : new Dictionary<string, int>();
                return values;
            }
        }

        public static int GetInt(string key) => Values.TryGetValue(key, out int value) ? value : 0;
        public static bool HasKey(string key) => Values.ContainsKey(key);

        public static void SetInt(string key, int value)
        {
            if (Values.TryGetValue(key, out int old) && old == value) return;
            values[key] = value;
            File.WriteAllLines(loadedFrom, values.Select(p => p.Key + "=" + p.Value));
        }
    }

    public static class Application
    {
        public static string loadedLevelName => Engine.loadedLevel;

        /// <summary>At the end of the frame the scene goes and the start's builder for this name makes the new one.</summary>
        public static void LoadLevel(string name) => Engine.pendingLevel = name;

        /// <summary>Ends the start's run.</summary>
        public static void Quit() => Engine.QuitRequested = true;
    }
}

namespace UnityEngine.SocialPlatforms { }
