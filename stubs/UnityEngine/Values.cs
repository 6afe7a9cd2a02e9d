// A stand-in of Unity's API (values, time, chance, log, application), not Unity: only the members
// that the game's scripts, the example and the tests call.
using System;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);

        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
    }

    public struct Quaternion
    {
        /// <summary>
        /// Unity's identity is the rotation (0,0,0,1); in this stub it is only the default value of
        /// a struct that holds no components.
        /// </summary>
        public static Quaternion identity => new Quaternion();
    }

    public struct Color
    {
        public float r, g, b, a;

        public Color(float r, float g, float b, float a = 1f)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }

        public static Color white => new Color(1f, 1f, 1f);
        public static Color red => new Color(1f, 0f, 0f);
        public static Color green => new Color(0f, 1f, 0f);
        public static Color blue => new Color(0f, 0f, 1f);
        public static Color cyan => new Color(0f, 1f, 1f);
        public static Color yellow => new Color(1f, 0.92f, 0.016f);
    }

    public static class Random
    {
        static System.Random generator = new System.Random();

        /// <summary>Makes the draws that follow repeatable.</summary>
        public static void InitState(int seed)
        {
            generator = new System.Random(seed);
        }

        /// <summary>The maximum is excluded.</summary>
        public static int Range(int minInclusive, int maxExclusive)
        {
            return maxExclusive > minInclusive ? generator.Next(minInclusive, maxExclusive) : minInclusive;
        }
    }

    public static class Time
    {
        /// <summary>The fixed step inside FixedUpdate, the frame's length elsewhere.</summary>
        public static float deltaTime { get; internal set; }
    }

    public enum LogType
    {
        Error,
        Assert,
        Warning,
        Log,
        Exception
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Write(message == null ? "Null" : message.ToString(), "", LogType.Log);
        }

        public static void LogException(Exception exception)
        {
            Write(exception.GetType().Name + ": " + exception.Message, exception.StackTrace, LogType.Exception);
        }

        /// <summary>
        /// Unity prints to its own console and log file; this stub writes to standard error, adding
        /// the stack trace for exceptions, and then raises logMessageReceived straight away.
        /// </summary>
        static void Write(string condition, string stackTrace, LogType type)
        {
            Console.Error.WriteLine(type == LogType.Exception ? condition + "\n" + stackTrace : condition);
            Application.Received(condition, stackTrace, type);
        }
    }

    public static class Application
    {
        public delegate void LogCallback(string condition, string stackTrace, LogType type);

        public static event LogCallback logMessageReceived;

        public static event Action quitting;

        /// <summary>
        /// In a built player, Unity's Quit ends the application; this stub only raises quitting,
        /// and the process keeps running.
        /// </summary>
        public static void Quit()
        {
            quitting?.Invoke();
        }

        internal static void Received(string condition, string stackTrace, LogType type)
        {
            logMessageReceived?.Invoke(condition, stackTrace, type);
        }
    }
}
