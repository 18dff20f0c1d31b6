// Stand-in for the Unity engine (UnityEngine.Time, Application, Screen, ScreenOrientation, SleepTimeout, Debug) on an Android phone.
using System;
using System.IO;

namespace UnityEngine
{
    // Follows the host's frame loop: a fixed step of 1/60 s a frame, so runs repeat.
    public static class Time
    {
        internal static double s_Time;
        internal static double s_Unscaled;

        public static float deltaTime { get; private set; }

        public static float unscaledDeltaTime { get; private set; }

        /// <summary>
        /// Fixed at 1/60 s and read-only here, unlike Unity, where it defaults to 0.02 s and can be
        /// set.
        /// </summary>
        public static float fixedDeltaTime
        {
            get { return 1f / 60f; }
        }

        public static float timeScale { get; set; } = 1f;

        public static int frameCount { get; private set; }

        public static float time
        {
            get { return (float)s_Time; }
        }

        public static float unscaledTime
        {
            get { return (float)s_Unscaled; }
        }

        // The frame clock, unscaled (not the wall clock), so that runs repeat.
        public static float realtimeSinceStartup
        {
            get { return (float)s_Unscaled; }
        }

        internal static void Advance()
        {
            unscaledDeltaTime = fixedDeltaTime;
            deltaTime = unscaledDeltaTime * timeScale;
            s_Unscaled += unscaledDeltaTime;
            s_Time += deltaTime;
            frameCount++;
        }
    }

    public static class Application
    {
        private static string s_PersistentDataPath;

        // Set by Quit; the host stops its loop when it sees it.
        public static bool HasQuit;

        public static string identifier
        {
            // A fixed value here, as is version, while Unity reads both from the player settings.
            get { return "com.bribevex.ball"; }
        }

        public static string version
        {
            get { return "1.0.0"; }
        }

        public static bool isMobilePlatform
        {
            get { return true; }
        }

        public static bool isPlaying
        {
            get { return true; }
        }

        /// <summary>
        /// Only stored: Advance always steps a fixed 1/60 s, so setting this changes no timing,
        /// unlike Unity, where it sets the frame rate the player aims for.
        /// </summary>
        public static int targetFrameRate { get; set; } = -1;

        // $UNITY_PERSISTENT_DATA_PATH, else ~/.local/share/BallGame; created on first use.
        public static string persistentDataPath
        {
            get
            {
                if (s_PersistentDataPath is null)
                {
                    string path = Environment.GetEnvironmentVariable("UNITY_PERSISTENT_DATA_PATH");
                    if (string.IsNullOrEmpty(path))
                    {
                        path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".local", "share", "BallGame");
                    }
                    Directory.CreateDirectory(path);
                    s_PersistentDataPath = path;
                }
                return s_PersistentDataPath;
            }
        }

        // The Assets folder that holds Resources.
        public static string dataPath
        {
            get { return Path.GetDirectoryName(Resources.Root.TrimEnd(Path.DirectorySeparatorChar)); }
        }

        public static string streamingAssetsPath
        {
            get { return Path.Combine(dataPath, "StreamingAssets"); }
        }

        public static void OpenURL(string url)
        {
            // Only prints the link, unlike Unity, which opens it on the device.
            Console.Out.WriteLine("[OpenURL] " + url);
        }

        public static void Quit()
        {
            HasQuit = true;
        }
    }

    public enum ScreenOrientation
    {
        Portrait = 1,
        LandscapeLeft = 3
    }

    public static class SleepTimeout
    {
        public const int NeverSleep = -1;
        public const int SystemSetting = -2;
    }

    // A 720 x 1280 portrait phone screen.
    public static class Screen
    {
        /// <summary>
        /// Stays 720 x 1280 even when orientation is set to LandscapeLeft, unlike Unity, where
        /// width and height follow the current orientation.
        /// </summary>
        public static int width
        {
            get { return 720; }
        }

        public static int height
        {
            get { return 1280; }
        }

        public static ScreenOrientation orientation { get; set; } = ScreenOrientation.Portrait;

        public static int sleepTimeout { get; set; } = SleepTimeout.SystemSetting;
    }

    // Writes to standard output with the level in front.
    public static class Debug
    {
        public static bool isDebugBuild
        {
            get { return false; }
        }

        public static void Log(object message)
        {
            Console.Out.WriteLine("[Log] " + (message ?? "Null"));
        }

        public static void LogWarning(object message)
        {
            Console.Out.WriteLine("[Warning] " + (message ?? "Null"));
        }

        public static void LogError(object message)
        {
            Console.Out.WriteLine("[Error] " + (message ?? "Null"));
        }

        public static void LogException(Exception exception)
        {
            Console.Out.WriteLine("[Exception] " + exception);
        }
    }
}
