/*
 * Game owns the window and runs the main loop. Each frame it dispatches window events, then
 * updates and draws the scene chosen by currentScene: the start menu or one of three levels,
 * looked up by index in levels. Scene changes arrive through the public swap flags and oldScene or
 * oldLevel. Game only reads and clears these flags after the frame's update, calling DeInitialize
 * on the old scene. Initialize must run before the loop, because levels is empty until then.
 */
using SFML.Graphics;
using SFML.Window;

public class Game
{
    // Fenster
    public RenderWindow window;

    private float gameTime;

    public Scene startmenu = new Startmenu();

    /// <summary>
    /// Starts as Startmenu, the first enum member, so the menu runs until another scene is set.
    /// </summary>
    public allScenes currentScene;

    /// <summary>
    /// The switch cases tie LevelOne, LevelTwo and LevelThree to levels[0], levels[1] and
    /// levels[2].
    /// </summary>
    public enum allScenes
    {
        Startmenu,
        LevelOne,
        LevelTwo,
        LevelThree

    }

    /// <summary>
    /// Initialize fills this list in level order; Update and Draw rely on that order.
    /// </summary>
    public List<LevelBlueprint> levels = new List<LevelBlueprint>();

    public bool swapFromStartToLevel;
    public bool swapFromLevelToLevel;
    public bool swapFromLevelToStart;

    public Scene oldScene;
    public LevelBlueprint oldLevel;

    public Game()
    {
        VideoMode mode = new VideoMode(1920, 1080);
        string title = "MMP1 Jane Doe, Example Academy";
        window = new RenderWindow(mode, title);
        window.Closed += OnWindowClose;
        window.Resized += OnWindowResized;
    }

    private void Initialize()
    {
        // The view is centered at half the window size and spans the whole window, so world units
        // match pixels; 1920x1080 gives a center of (960, 540).
        View view = new View(new SFML.System.Vector2f(window.Size.X / 2, window.Size.Y / 2), (SFML.System.Vector2f)window.Size);
        window.SetView(view);

        InputManager.Instance.Initialize(window);

        startmenu.Initialize(window, this);

        LevelOne level1 = new LevelOne();
        levels.Add(level1);

        LevelTwo level2 = new LevelTwo();
        levels.Add(level2);

        LevelThree level3 = new LevelThree();
        levels.Add(level3);
    }

    public void Run()
    {
        Initialize();
        SFML.System.Clock clock = new SFML.System.Clock();
        while (window.IsOpen)
        {
            // Restart returns the time since the last restart, so deltaTime is the length of the
            // previous frame.
            float deltaTime = clock.Restart().AsSeconds();
            HandleEvents();
            Update(deltaTime);
            Draw();
        }
    }

    private void Update(float deltaTime)
    {
        gameTime += deltaTime;

        switch (currentScene)
        {
            case allScenes.Startmenu:
            {
                startmenu.Update(deltaTime);
                break;
            }

            case allScenes.LevelOne:
            {
                levels[0].Update(deltaTime);
                break;
            }

            case allScenes.LevelTwo:
            {
                levels[1].Update(deltaTime);
                break;
            }
            case allScenes.LevelThree:
            {
                levels[2].Update(deltaTime);
                break;
            }


            default:
                startmenu.Update(deltaTime);
                break;
        }

        // This runs after this frame's scene update. Whoever sets a flag must also set oldScene or
        // oldLevel, or DeInitialize is called on null.
        if (swapFromStartToLevel)
        {
            oldScene.DeInitialize();
            swapFromStartToLevel = false;
        }
        if (swapFromLevelToLevel)
        {
            oldLevel.DeInitialize();
            swapFromLevelToLevel = false;
        }
        if (swapFromLevelToStart)
        {
            oldLevel.DeInitialize();
            swapFromLevelToStart = false;
        }
    }

    private void Draw()
    {
        switch (currentScene)
        {
            case allScenes.Startmenu:
            {
                startmenu.Draw(window);
                break;
            }

            case allScenes.LevelOne:
            {
                levels[0].Draw(window);
                break;
            }

            case allScenes.LevelTwo:
            {
                levels[1].Draw(window);
                break;
            }
            case allScenes.LevelThree:
            {
                levels[2].Draw(window);
                break;
            }

            default:
                startmenu.Draw(window);
                break;
        }
    }

    private void OnWindowResized(object? sender, SizeEventArgs e)
    {
        // The view is rebuilt at the new size with its top-left at (0, 0), so content keeps a 1:1
        // scale instead of stretching.
        window.SetView(new View(new FloatRect(0, 0, e.Width, e.Height)));
    }

    private void OnWindowClose(object? sender, System.EventArgs e)
    {
        window.Close();
    }

    private void HandleEvents()
    {
        // This raises the Closed and Resized handlers that the constructor registered.
        window.DispatchEvents();
    }

   
}
