// Stand-in for the Unity engine's values and services (see Engine.cs): vectors, rotations, colours,
// time, input, scene loading and the application.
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

        public static Vector3 one => new Vector3(1, 1, 1);

        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);

        public static Vector3 Lerp(Vector3 a, Vector3 b, float t) => a + (b - a) * t;

        public static float Distance(Vector3 a, Vector3 b) =>
            (float)Math.Sqrt((a.x - b.x) * (a.x - b.x) + (a.y - b.y) * (a.y - b.y) + (a.z - b.z) * (a.z - b.z));

        public override string ToString() => string.Format(Engine.Numbers, "({0:0.##}, {1:0.##}, {2:0.##})", x, y, z);
    }

    /// <summary>Rotations as Unity keeps them: z, then x, then y, in degrees.</summary>
    public struct Quaternion
    {
        public float x, y, z, w;

        public static Quaternion identity => new Quaternion { w = 1 };

        public static Quaternion Euler(float x, float y, float z)
        {
            double h = Math.PI / 360;
            double cx = Math.Cos(x * h), sx = Math.Sin(x * h), cy = Math.Cos(y * h), sy = Math.Sin(y * h), cz = Math.Cos(z * h), sz = Math.Sin(z * h);
            return new Quaternion
            {
                x = (float)(cz * cy * sx + cx * sy * sz),
                y = (float)(cz * cx * sy - cy * sx * sz),
                z = (float)(cy * cx * sz - cz * sy * sx),
                w = (float)(cy * cx * cz + sy * sx * sz),
            };
        }

        public Vector3 eulerAngles => new Vector3(
            Degrees(Math.Asin(Math.Max(-1, Math.Min(1, 2 * (w * x - y * z))))),
            Degrees(Math.Atan2(2 * (w * y + x * z), 1 - 2 * (x * x + y * y))),
            Degrees(Math.Atan2(2 * (w * z + x * y), 1 - 2 * (x * x + z * z))));

        static float Degrees(double radians) => (float)((radians * 180 / Math.PI + 360) % 360);
    }

    public struct Color
    {
        public float r, g, b, a;

        public Color(float r, float g, float b, float a = 1)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }

        public static Color white => new Color(1, 1, 1);

        /// <summary>
        /// This stub prints the colour as 0 to 255 bytes through Color32, unlike Unity, which
        /// prints a Color as four fractions.
        /// </summary>
        public override string ToString() => ((Color32)this).ToString();
    }

    public struct Color32
    {
        public byte r, g, b, a;

        public Color32(byte r, byte g, byte b, byte a)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }

        public static implicit operator Color(Color32 c) => new Color(c.r / 255f, c.g / 255f, c.b / 255f, c.a / 255f);

        /// <summary>
        /// This stub does not clamp channels to 0..1 before scaling, as Unity does, so a channel
        /// outside that range does not become 0 or 255.
        /// </summary>
        public static implicit operator Color32(Color c) =>
            new Color32((byte)Math.Round(c.r * 255), (byte)Math.Round(c.g * 255), (byte)Math.Round(c.b * 255), (byte)Math.Round(c.a * 255));

        public override string ToString() => $"RGBA({r}, {g}, {b}, {a})";
    }

    public class Sprite : Object { }

    public class WaitForSeconds
    {
        public readonly float seconds;

        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }

    public static class Time
    {
        /// <summary>
        /// This stub fixes it at one thirtieth of a second, unlike Unity, where it is the measured
        /// length of the last frame.
        /// </summary>
        public static float deltaTime => 1f / Engine.FramesPerSecond;
        public static float time => Engine.frame * deltaTime;
    }

    public static class Random
    {
        static readonly System.Random dice = new System.Random();

        public static int Range(int min, int max) => dice.Next(min, max);
    }

    public enum KeyCode { Escape }

    public static class Input
    {
        /// <summary>The key that is down this frame, if any; the player presses it.</summary>
        public static KeyCode? key;

        public static Vector3 mousePosition { get; set; }

        public static bool GetKeyDown(KeyCode code) => key == code;
    }

    public class Camera : Behaviour
    {
        public static Camera main { get; } = new Camera();

        /// <summary>Screen points are world points here.</summary>
        public Vector3 ScreenToWorldPoint(Vector3 position) => position;
    }

    public static class Application
    {
        public static void LoadLevel(int index) => SceneManagement.SceneManager.LoadScene(index);

        public static void OpenURL(string url) => Engine.Say($"opened {url}");
    }
}

namespace UnityEngine.SceneManagement
{
    /// <summary>A load takes effect at the end of the frame.</summary>
    public static class SceneManager
    {
        public static void LoadScene(int sceneBuildIndex) => Engine.Request(sceneBuildIndex);

        /// <summary>
        /// In this stub an unknown name gives index -1, and the load on the next frame throws,
        /// unlike Unity, which logs an error and loads nothing.
        /// </summary>
        public static void LoadScene(string sceneName) => Engine.Request(Array.IndexOf(Scenes.Names, sceneName));
    }
}
