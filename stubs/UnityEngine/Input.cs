// Stands in for Unity: the keyboard, the clock and the frame settings.
using System.Collections.Generic;
using System.Diagnostics;

namespace UnityEngine
{
    public enum KeyCode
    {
        Z,
        X,
        C,
        Space,
        LeftShift,
        UpArrow,
        DownArrow,
        LeftArrow,
        RightArrow
    }

    public static class Input
    {
        static readonly HashSet<KeyCode> held = new HashSet<KeyCode>();

        public static bool GetKey(KeyCode key)
        {
            return held.Contains(key);
        }

        public static void Hold(KeyCode key)
        {
            held.Add(key);
        }

        public static void ReleaseAll()
        {
            held.Clear();
        }
    }

    public static class Time
    {
        static readonly Stopwatch clock = Stopwatch.StartNew();

        public static float realtimeSinceStartup => (float)clock.Elapsed.TotalSeconds;
    }

    public static class QualitySettings
    {
        /// <summary>
        /// Engine.Frame never reads this, so unlike Unity it sets no frame pacing.
        /// </summary>
        public static int vSyncCount;
    }

    public static class Application
    {
        public static int targetFrameRate;
    }
}
