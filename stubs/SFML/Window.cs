// Stand-in for SFML.Net's SFML.Window over CSFML 2.5 (Debian's libcsfml-dev), written from the
// members that src/ calls. The enum values are CSFML's sfKeyCode and sfMouseButton.
using System.Runtime.InteropServices;
using SFML.Graphics;
using SFML.System;

namespace SFML.Window
{
    public struct VideoMode
    {
        public uint Width;
        public uint Height;
        public uint BitsPerPixel;

        public VideoMode(uint width, uint height)
        {
            Width = width;
            Height = height;
            BitsPerPixel = 32;
        }
    }

    public static class Keyboard
    {
        public enum Key
        {
            Unknown = -1,
            A = 0,
            D = 3,
            S = 18,
            W = 22,
            Num1 = 27,
            Num2 = 28,
            Space = 57
        }
    }

    public static class Mouse
    {
        public enum Button
        {
            Left,
            Right,
            Middle,
            XButton1,
            XButton2,
            ButtonCount
        }

        /// <summary>The pointer position relative to the window's top-left corner.</summary>
        public static Vector2i GetPosition(RenderWindow relativeTo) => sfMouse_getPositionRenderWindow(relativeTo.handle);

        [DllImport("csfml-graphics")] private static extern Vector2i sfMouse_getPositionRenderWindow(IntPtr window);
    }

    public class KeyEventArgs : EventArgs
    {
        public Keyboard.Key Code;
    }

    public class MouseButtonEventArgs : EventArgs
    {
        public Mouse.Button Button;
    }

    public class SizeEventArgs : EventArgs
    {
        public uint Width;
        public uint Height;
    }
}
