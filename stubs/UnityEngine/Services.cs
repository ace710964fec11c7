// Stand-in for the engine's time, log, input, saved settings, UI text and scene manager (see the
// README): own code, only the members the scripts call, with the engine's meaning.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class Time
    {
        // One frame is one fixed step.
        public static float deltaTime => 0.02f;
    }

    public static class Debug
    {
        public static void Log(object message) => Console.Error.WriteLine(message);
    }

    public enum KeyCode { Z }

    // Keys by the engine's names ("w", "space", "up"), as the host holds them in a frame.
    public static class Input
    {
        internal static HashSet<string> held = new HashSet<string>(), heldBefore = new HashSet<string>();

        public static bool GetKey(string name) => held.Contains(name);
        public static bool GetKeyDown(string name) => held.Contains(name) && !heldBefore.Contains(name);
        public static bool GetKeyDown(KeyCode key) => GetKeyDown(key.ToString().ToLowerInvariant());
        public static bool GetKeyUp(string name) => !held.Contains(name) && heldBefore.Contains(name);

        // As the engine's default input settings map the two axes, without smoothing.
        public static float GetAxis(string axisName) => axisName == "Horizontal"
            ? Axis("left", "a", "right", "d")
            : Axis("down", "s", "up", "w");

        static float Axis(string negative, string altNegative, string positive, string altPositive) =>
            (GetKey(positive) || GetKey(altPositive) ? 1 : 0) - (GetKey(negative) || GetKey(altNegative) ? 1 : 0);
    }

    // Kept in a small file in the working directory, a "key=value" line each, so that the values
    // outlive the program.
    public static class PlayerPrefs
    {
        const string path = "PlayerPrefs.txt";

        static Dictionary<string, string> Read() => File.Exists(path)
            ? File.ReadAllLines(path).Select(line => line.Split('=', 2)).ToDictionary(pair => pair[0], pair => pair[1])
            : new Dictionary<string, string>();

        public static int GetInt(string key, int defaultValue) => Read().TryGetValue(key, out string value) ? int.Parse(value) : defaultValue;

        public static void SetInt(string key, int value)
        {
            Dictionary<string, string> values = Read();
            values[key] = value.ToString();
            File.WriteAllLines(path, values.Select(pair => pair.Key + "=" + pair.Value));
        }
    }
}

namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text = "";
    }
}

namespace UnityEngine.SceneManagement
{
    // The game has one scene, at build index 0.
    public struct Scene
    {
        public int buildIndex => 0;
    }

    public static class SceneManager
    {
        public static Scene GetActiveScene() => new Scene();

        // As under the engine, the scene loads again at the end of the frame.
        public static void LoadScene(int sceneBuildIndex) => EngineHost.loadPending = true;
    }
}
