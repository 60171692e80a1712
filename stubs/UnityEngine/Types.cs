// Stand-in for the Unity engine, which is not part of this project: only what the game's scripts call.
namespace UnityEngine
{
    public struct Vector2
    {
        public float x, y;

        public Vector2(float _x, float _y)
        {
            x = _x;
            y = _y;
        }
    }

    public struct Vector3
    {
        public float x, y, z;

        public static Vector3 zero { get { return new Vector3(); } }
    }

    public struct Quaternion
    {
        public float x, y, z, w;

        public static Quaternion identity { get { return new Quaternion { w = 1f }; } }
    }

    public static class Mathf
    {
        public static float Max(float _a, float _b)
        {
            return System.Math.Max(_a, _b);
        }
    }

    /// <summary>
    /// Writes to the console.
    /// </summary>
    public static class Debug
    {
        public static void Log(object _message)
        {
            System.Console.WriteLine(_message);
        }
    }

    public static class Screen
    {
        public static int width { get; private set; } = 720;
        public static int height { get; private set; } = 1280;

        /// <summary>
        /// Width and height change at once and _fullscreen is ignored, while Unity applies a new
        /// resolution when the current frame ends.
        /// </summary>
        public static void SetResolution(int _width, int _height, bool _fullscreen)
        {
            width = _width;
            height = _height;
        }
    }

    public static class Time
    {
        public static float deltaTime { get; internal set; }
        public static float time { get; internal set; }
    }

    public class WaitForSeconds
    {
        internal float seconds;

        public WaitForSeconds(float _seconds)
        {
            seconds = _seconds;
        }
    }
}
