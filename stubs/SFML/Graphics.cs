// Stand-in for SFML.Net's SFML.Graphics over CSFML 2.5 (Debian's libcsfml-dev), written from the
// members that src/ calls. Sprites and texts keep their values in managed fields and are drawn
// through one native sfSprite and one native sfText; textures and fonts are loaded once per file,
// so the game's habit of building them every frame does not grow native memory.
using System.Runtime.InteropServices;
using SFML.System;
using SFML.Window;

namespace SFML.Graphics
{
    public struct Color
    {
        public byte R;
        public byte G;
        public byte B;
        public byte A;

        public Color(byte red, byte green, byte blue)
        {
            R = red;
            G = green;
            B = blue;
            A = 255;
        }

        public static readonly Color Blue = new Color(0, 0, 255);
        public static readonly Color Red = new Color(255, 0, 0);
    }

    public struct FloatRect
    {
        public float Left;
        public float Top;
        public float Width;
        public float Height;

        public FloatRect(float left, float top, float width, float height)
        {
            Left = left;
            Top = top;
            Width = width;
            Height = height;
        }

        public bool Intersects(FloatRect rect)
        {
            FloatRect self = this;
            return sfFloatRect_intersects(ref self, ref rect, out _);
        }

        [DllImport("csfml-graphics")] private static extern bool sfFloatRect_intersects(ref FloatRect rect1, ref FloatRect rect2, out FloatRect intersection);
    }

    public struct IntRect
    {
        public int Left;
        public int Top;
        public int Width;
        public int Height;

        public IntRect(int left, int top, int width, int height)
        {
            Left = left;
            Top = top;
            Width = width;
            Height = height;
        }

        /// <summary>True for a point inside; the right and bottom edges lie outside.</summary>
        public bool Contains(int x, int y)
        {
            IntRect self = this;
            return sfIntRect_contains(ref self, x, y);
        }

        [DllImport("csfml-graphics")] private static extern bool sfIntRect_contains(ref IntRect rect, int x, int y);
    }

    public class Transformable
    {
        public Vector2f Position { get; set; }
        public Vector2f Origin { get; set; }
        public float Rotation { get; set; }
    }

    /// <summary>Native textures or fonts, loaded once per file and kept for the whole run.</summary>
    internal static class NativeFiles
    {
        /// <summary>Throws when the file cannot be loaded.</summary>
        internal static IntPtr Load(Dictionary<string, IntPtr> loaded, string filename, Func<string, IntPtr> create)
        {
            string path = Path.GetFullPath(filename);
            if (!loaded.TryGetValue(path, out IntPtr handle))
            {
                handle = create(path);
                if (handle == IntPtr.Zero)
                {
                    throw new IOException("Failed to load " + filename);
                }
                loaded[path] = handle;
            }
            return handle;
        }
    }

    public class Texture
    {
        private static readonly Dictionary<string, IntPtr> loaded = new Dictionary<string, IntPtr>();
        internal readonly IntPtr handle;

        public Texture(string filename)
        {
            // Every Texture made from one file shares a single native texture that is never freed,
            // while SFML.Net loads a new one for each constructor call and frees it on Dispose. A
            // failed load throws IOException here, where SFML.Net throws its
            // LoadingFailedException.
            handle = NativeFiles.Load(loaded, filename, path => sfTexture_createFromFile(path, IntPtr.Zero));
        }

        public Vector2u Size => sfTexture_getSize(handle);

        [DllImport("csfml-graphics")] private static extern IntPtr sfTexture_createFromFile([MarshalAs(UnmanagedType.LPUTF8Str)] string filename, IntPtr area);
        [DllImport("csfml-graphics")] private static extern Vector2u sfTexture_getSize(IntPtr texture);
    }

    public class Font
    {
        private static readonly Dictionary<string, IntPtr> loaded = new Dictionary<string, IntPtr>();
        internal readonly IntPtr handle;

        public Font(string filename)
        {
            // Fonts are cached per file the same way, unlike SFML.Net, which creates a native font
            // for each constructor call.
            handle = NativeFiles.Load(loaded, filename, sfFont_createFromFile);
        }

        [DllImport("csfml-graphics")] private static extern IntPtr sfFont_createFromFile([MarshalAs(UnmanagedType.LPUTF8Str)] string filename);
    }

    public class Sprite : Transformable
    {
        /// <summary>
        /// All Sprite objects share this one native sfSprite, where SFML.Net gives each its own.
        /// Native() copies the texture, rectangle, origin, position and rotation into it before
        /// each draw or GetGlobalBounds, so scale and colour stay at CSFML's defaults.
        /// </summary>
        private static IntPtr native;
        private readonly Texture texture;

        public IntRect TextureRect { get; set; }

        public Sprite(Texture texture)
        {
            this.texture = texture;
            Vector2u size = texture.Size;
            TextureRect = new IntRect(0, 0, (int)size.X, (int)size.Y);
        }

        /// <summary>The bounds after origin, rotation and position, as CSFML computes them.</summary>
        public FloatRect GetGlobalBounds() => sfSprite_getGlobalBounds(Native());

        /// <summary>Loads this sprite's values into the shared native sprite.</summary>
        internal IntPtr Native()
        {
            if (native == IntPtr.Zero)
            {
                native = sfSprite_create();
            }
            sfSprite_setTexture(native, texture.handle, false);
            sfSprite_setTextureRect(native, TextureRect);
            sfSprite_setOrigin(native, Origin);
            sfSprite_setPosition(native, Position);
            sfSprite_setRotation(native, Rotation);
            return native;
        }

        [DllImport("csfml-graphics")] private static extern IntPtr sfSprite_create();
        [DllImport("csfml-graphics")] private static extern void sfSprite_setTexture(IntPtr sprite, IntPtr texture, bool resetRect);
        [DllImport("csfml-graphics")] private static extern void sfSprite_setTextureRect(IntPtr sprite, IntRect rectangle);
        [DllImport("csfml-graphics")] private static extern void sfSprite_setOrigin(IntPtr sprite, Vector2f origin);
        [DllImport("csfml-graphics")] private static extern void sfSprite_setPosition(IntPtr sprite, Vector2f position);
        [DllImport("csfml-graphics")] private static extern void sfSprite_setRotation(IntPtr sprite, float angle);
        [DllImport("csfml-graphics")] private static extern FloatRect sfSprite_getGlobalBounds(IntPtr sprite);
    }

    public class Text : Transformable
    {
        /// <summary>
        /// As with sprites, every Text shares this one native sfText, reloaded with font, string,
        /// size, origin, position and rotation on each draw, whereas SFML.Net gives each Text its
        /// own.
        /// </summary>
        private static IntPtr native;
        private readonly string text;
        private readonly Font font;
        private readonly uint characterSize;

        public Text(string str, Font font, uint characterSize)
        {
            text = str;
            this.font = font;
            this.characterSize = characterSize;
        }

        /// <summary>Loads this text's values into the shared native text.</summary>
        internal IntPtr Native()
        {
            if (native == IntPtr.Zero)
            {
                native = sfText_create();
            }
            sfText_setFont(native, font.handle);
            sfText_setString(native, text);
            sfText_setCharacterSize(native, characterSize);
            sfText_setOrigin(native, Origin);
            sfText_setPosition(native, Position);
            sfText_setRotation(native, Rotation);
            return native;
        }

        [DllImport("csfml-graphics")] private static extern IntPtr sfText_create();
        [DllImport("csfml-graphics")] private static extern void sfText_setFont(IntPtr text, IntPtr font);
        [DllImport("csfml-graphics")] private static extern void sfText_setString(IntPtr text, [MarshalAs(UnmanagedType.LPUTF8Str)] string str);
        [DllImport("csfml-graphics")] private static extern void sfText_setCharacterSize(IntPtr text, uint size);
        [DllImport("csfml-graphics")] private static extern void sfText_setOrigin(IntPtr text, Vector2f origin);
        [DllImport("csfml-graphics")] private static extern void sfText_setPosition(IntPtr text, Vector2f position);
        [DllImport("csfml-graphics")] private static extern void sfText_setRotation(IntPtr text, float angle);
    }

    public class View
    {
        internal readonly IntPtr handle;

        public View(Vector2f center, Vector2f size)
        {
            handle = sfView_create();
            sfView_setCenter(handle, center);
            sfView_setSize(handle, size);
        }

        public View(FloatRect viewRect)
        {
            handle = sfView_createFromRect(viewRect);
        }

        [DllImport("csfml-graphics")] private static extern IntPtr sfView_create();
        [DllImport("csfml-graphics")] private static extern IntPtr sfView_createFromRect(FloatRect rectangle);
        [DllImport("csfml-graphics")] private static extern void sfView_setCenter(IntPtr view, Vector2f center);
        [DllImport("csfml-graphics")] private static extern void sfView_setSize(IntPtr view, Vector2f size);
    }

    public class RenderWindow
    {
        internal readonly IntPtr handle;

        public event EventHandler Closed;
        public event EventHandler<SizeEventArgs> Resized;
        public event EventHandler<KeyEventArgs> KeyPressed;
        public event EventHandler<KeyEventArgs> KeyReleased;
        public event EventHandler<MouseButtonEventArgs> MouseButtonPressed;
        public event EventHandler<MouseButtonEventArgs> MouseButtonReleased;

        /// <summary>Opens a window with a title bar, a resizable border and a close button.</summary>
        public RenderWindow(VideoMode mode, string title)
        {
            handle = sfRenderWindow_create(mode, title, 7, IntPtr.Zero);
        }

        public bool IsOpen => sfRenderWindow_isOpen(handle);

        public Vector2u Size => sfRenderWindow_getSize(handle);

        public void SetView(View view) => sfRenderWindow_setView(handle, view.handle);

        public void Close() => sfRenderWindow_close(handle);

        public void Clear(Color color) => sfRenderWindow_clear(handle, color);

        public void Draw(Sprite sprite) => sfRenderWindow_drawSprite(handle, sprite.Native(), IntPtr.Zero);

        public void Draw(Text text) => sfRenderWindow_drawText(handle, text.Native(), IntPtr.Zero);

        public void Display() => sfRenderWindow_display(handle);

        /// <summary>Raises an event for each pending window event of the kinds the game listens to.</summary>
        public void DispatchEvents()
        {
            // Events of any other type are polled and dropped, while SFML.Net raises one for each
            // kind. Key events here carry only the code, and mouse button events only the button,
            // without SFML.Net's modifier flags or pointer coordinates.
            while (sfRenderWindow_pollEvent(handle, out Event e))
            {
                switch (e.Type)
                {
                    case 0:
                        Closed?.Invoke(this, EventArgs.Empty);
                        break;
                    case 1:
                        Resized?.Invoke(this, new SizeEventArgs { Width = (uint)e.A, Height = (uint)e.B });
                        break;
                    case 5:
                        KeyPressed?.Invoke(this, new KeyEventArgs { Code = (Keyboard.Key)e.A });
                        break;
                    case 6:
                        KeyReleased?.Invoke(this, new KeyEventArgs { Code = (Keyboard.Key)e.A });
                        break;
                    case 9:
                        MouseButtonPressed?.Invoke(this, new MouseButtonEventArgs { Button = (Mouse.Button)e.A });
                        break;
                    case 10:
                        MouseButtonReleased?.Invoke(this, new MouseButtonEventArgs { Button = (Mouse.Button)e.A });
                        break;
                }
            }
        }

        /// <summary>sfEvent: the type, then the first two 4-byte fields of its data (key code or
        /// mouse button, or width and height).</summary>
        [StructLayout(LayoutKind.Sequential, Size = 24)]
        private struct Event
        {
            public int Type;
            public int A;
            public int B;
        }

        [DllImport("csfml-graphics")] private static extern IntPtr sfRenderWindow_create(VideoMode mode, [MarshalAs(UnmanagedType.LPUTF8Str)] string title, uint style, IntPtr settings);
        [DllImport("csfml-graphics")] private static extern bool sfRenderWindow_isOpen(IntPtr window);
        [DllImport("csfml-graphics")] private static extern bool sfRenderWindow_pollEvent(IntPtr window, out Event e);
        [DllImport("csfml-graphics")] private static extern Vector2u sfRenderWindow_getSize(IntPtr window);
        [DllImport("csfml-graphics")] private static extern void sfRenderWindow_setView(IntPtr window, IntPtr view);
        [DllImport("csfml-graphics")] private static extern void sfRenderWindow_close(IntPtr window);
        [DllImport("csfml-graphics")] private static extern void sfRenderWindow_clear(IntPtr window, Color color);
        [DllImport("csfml-graphics")] private static extern void sfRenderWindow_drawSprite(IntPtr window, IntPtr sprite, IntPtr states);
        [DllImport("csfml-graphics")] private static extern void sfRenderWindow_drawText(IntPtr window, IntPtr text, IntPtr states);
        [DllImport("csfml-graphics")] private static extern void sfRenderWindow_display(IntPtr window);
    }
}
