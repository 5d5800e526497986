using System.Reflection;
using System.Runtime.InteropServices;
using SFML.Graphics;
using SFML.System;
using SFML.Window;
using Xunit;

// One window at a time: CSFML and its GL contexts are not shared across parallel tests.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// A real Game, set up as Run sets it up, whose frames the tests step by hand.
/// </summary>
public abstract class GameTest : IDisposable
{
    protected const float Frame60 = 1f / 60f;
    protected readonly Game game = new Game();

    protected GameTest()
    {
        Call("Initialize");
    }

    public void Dispose()
    {
        game.window.Close();
    }

    /// <summary>One frame of Game.Update: the current scene, then the tear-down of the old one.</summary>
    protected void Frame(float deltaTime = Frame60)
    {
        Call("Update", deltaTime);
    }

    private void Call(string method, params object[] args)
    {
        typeof(Game).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(game, args);
    }

    /// <summary>Picks level one, two or three on the start menu, as its button does.</summary>
    protected void PickLevel(int index)
    {
        Startmenu menu = (Startmenu)game.startmenu;
        if (index == 0) menu.LoadLevelOne();
        if (index == 1) menu.LoadLevelTwo();
        if (index == 2) menu.LoadLevelThree();
    }

    /// <summary>Opens a level from the start menu and leaves its story.</summary>
    protected LevelBlueprint Play(int index)
    {
        PickLevel(index);
        Frame();
        LevelBlueprint level = game.levels[index];
        level.indexOfStorryText = 4;
        level.Update(Frame60);
        return level;
    }

    protected static string State(LevelBlueprint level)
    {
        return level.GetType().GetField("currentStateOfTheScene").GetValue(level).ToString();
    }

    /// <summary>Steps frames until done holds, for at most the given game seconds.</summary>
    protected static void RunUntil(Func<bool> done, Action<float> frame, float seconds)
    {
        for (float t = 0; t < seconds && !done(); t += Frame60)
        {
            frame(Frame60);
        }
        Assert.True(done(), "not reached in " + seconds + " s");
    }

    /// <summary>
    /// A held left click at a window point: the pointer is moved there and the window raises the
    /// press, release and press the game needs (it ignores the first click), then the frame runs
    /// and the button is released.
    /// </summary>
    protected void Click(int x, int y, Action frame)
    {
        IntPtr handle = (IntPtr)typeof(RenderWindow).GetField("handle", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(game.window);
        sfMouse_setPositionRenderWindow(new Vector2i { X = x, Y = y }, handle);
        Raise("MouseButtonPressed");
        Raise("MouseButtonReleased");
        Raise("MouseButtonPressed");
        frame();
        Raise("MouseButtonReleased");
    }

    private void Raise(string name)
    {
        var handler = (EventHandler<MouseButtonEventArgs>)typeof(RenderWindow).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(game.window);
        handler(game.window, new MouseButtonEventArgs { Button = Mouse.Button.Left });
    }

    [DllImport("csfml-graphics")] private static extern void sfMouse_setPositionRenderWindow(Vector2i position, IntPtr window);
}
