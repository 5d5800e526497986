// Stand-in for SFML.Net's SFML.System over CSFML 2.5 (Debian's libcsfml-dev), written from the
// members that src/ calls; the clock is CSFML's own sfClock.
using System.Runtime.InteropServices;

namespace SFML.System
{
    public struct Vector2f
    {
        public float X;
        public float Y;

        public Vector2f(float x, float y)
        {
            X = x;
            Y = y;
        }

        public static Vector2f operator +(Vector2f a, Vector2f b) => new Vector2f(a.X + b.X, a.Y + b.Y);
        public static Vector2f operator *(Vector2f v, float f) => new Vector2f(v.X * f, v.Y * f);
        public static Vector2f operator *(float f, Vector2f v) => v * f;
        public static explicit operator Vector2f(Vector2u v) => new Vector2f(v.X, v.Y);
    }

    public struct Vector2i
    {
        public int X;
        public int Y;
    }

    public struct Vector2u
    {
        public uint X;
        public uint Y;
    }

    /// <summary>sfTime: a span in microseconds.</summary>
    public struct Time
    {
        private long microseconds;

        public float AsSeconds() => microseconds / 1000000f;
    }

    public class Clock
    {
        private readonly IntPtr handle = sfClock_create();

        /// <summary>Returns the time since the last restart and starts counting again.</summary>
        public Time Restart() => sfClock_restart(handle);

        [DllImport("csfml-system")] private static extern IntPtr sfClock_create();
        [DllImport("csfml-system")] private static extern Time sfClock_restart(IntPtr clock);
    }
}
