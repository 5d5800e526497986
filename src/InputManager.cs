/*
 * Tracks whether each key and mouse button in a fixed set is held, and keeps one-frame flags for
 * the moment each one went down or up. Initialize hooks the window's key and mouse events. Their
 * handlers change those flags whenever SFML dispatches the window's events, and Update then clears
 * the one-frame flags. Read GetKeyDown, GetMouseButtonDown or GetMouseButtonUp after events are
 * dispatched and before Update runs, because a flag set by an event stays true only until the next
 * Update. The one shared instance is reached through Instance.
 */
using System.Collections.Generic;
using SFML.Graphics;
using SFML.System;
using SFML.Window;

public class InputManager{
    /// <summary>
    /// Created lazily on first access to Instance; the private constructor means no other instance
    /// can be made.
    /// </summary>
    private static InputManager? instance;
    public static InputManager Instance 
    {
        get
        {
            if (instance == null)
            {
                instance = new InputManager();

            }
            return instance;
        }
    }

    /// <summary>
    /// Held state for each tracked key. Initialize fills its key set, which is copied to the two
    /// per-frame key maps and gates both key handlers.
    /// </summary>
    Dictionary<Keyboard.Key, bool> isKeyPressed= new Dictionary<Keyboard.Key, bool>();
    Dictionary<Keyboard.Key, bool> keysUpThisFrame = new Dictionary<Keyboard.Key, bool>();
    Dictionary<Keyboard.Key, bool> keysDownThisFrame = new Dictionary<Keyboard.Key, bool>();


    /// <summary>
    /// Mouse buttons use the same three maps: held, released this frame and pressed this frame.
    /// </summary>
    Dictionary<Mouse.Button, bool> isMouseButtonPressed = new Dictionary<Mouse.Button, bool>();
    Dictionary<Mouse.Button, bool> mouseButtonsUpThisFrame = new Dictionary<Mouse.Button, bool>();
    Dictionary<Mouse.Button, bool> mouseButtonsDownThisFrame = new Dictionary<Mouse.Button, bool>();



    private InputManager(){}

    /// <summary>
    /// Must run before any getter, because the maps start empty and a lookup before this throws
    /// KeyNotFoundException. Calling it twice subscribes the handlers twice, but the held-state
    /// check then stops the second call from changing anything.
    /// </summary>
    public void Initialize(RenderWindow window)
    {
        window.KeyPressed += OnKeyPressed;
        window.KeyReleased += OnKeyReleased;

        window.MouseButtonPressed += OnMouseButtonPressed;
        window.MouseButtonReleased += OnMouseButtonReleased;

        // Only these seven keys are tracked. Events for any other key are ignored, and querying
        // one throws KeyNotFoundException.
        isKeyPressed[Keyboard.Key.Space] = false;
        isKeyPressed[Keyboard.Key.A] = false;
        isKeyPressed[Keyboard.Key.W] = false;
        isKeyPressed[Keyboard.Key.S] = false;
        isKeyPressed[Keyboard.Key.D] = false;
        isKeyPressed[Keyboard.Key.Num1] = false;
        isKeyPressed[Keyboard.Key.Num2] = false;



        // Gives both per-frame key maps the same keys as isKeyPressed, so GetKeyDown works for
        // exactly the tracked keys.
        foreach (Keyboard.Key key in isKeyPressed.Keys)
        {
            keysUpThisFrame[key] = false;
            keysDownThisFrame[key] = false;

        }

        


        
        // Left and Right are the only tracked mouse buttons.
        isMouseButtonPressed[Mouse.Button.Left] = false;
        isMouseButtonPressed[Mouse.Button.Right] = false;

        foreach (Mouse.Button button in isMouseButtonPressed.Keys)
        {
            mouseButtonsUpThisFrame[button] = false;
            mouseButtonsDownThisFrame[button] = false;

        }
    }

    /// <summary>
    /// Sets every one-frame flag back to false, so each down or up flag is seen for one frame only;
    /// the held-state maps are not touched.
    /// </summary>
    public void Update(float deltaTime)
    {
        foreach(KeyValuePair<Keyboard.Key, bool> key in keysUpThisFrame)
        {
            if(key.Value == true)
            {
                keysUpThisFrame[key.Key] = false;
            }
        }
        
        foreach(KeyValuePair<Keyboard.Key, bool> key in keysDownThisFrame)
        {
            if(key.Value == true)
            {
                keysDownThisFrame[key.Key] = false;
            }
        }

        foreach(KeyValuePair<Mouse.Button, bool> button in mouseButtonsUpThisFrame)
        {
            if(button.Value == true)
            {
                mouseButtonsUpThisFrame[button.Key] = false;
            }
        }
        
        foreach(KeyValuePair<Mouse.Button, bool> button in mouseButtonsDownThisFrame)
        {
            if(button.Value == true)
            {
                mouseButtonsDownThisFrame[button.Key] = false;
            }
        }
       
    }


    /// <summary>
    /// Records a release only for a tracked key currently marked held, then clears its held state;
    /// a release for any other key is dropped.
    /// </summary>
    private void OnKeyReleased(object? sender, KeyEventArgs e)
    {
        if(isKeyPressed.ContainsKey(e.Code) && isKeyPressed[e.Code] == true)
        {
            keysUpThisFrame[e.Code] = true;
            isKeyPressed[e.Code] = false;
        }
    }
    /// <summary>
    /// The held check turns a key held down into a single down flag: further KeyPressed events
    /// while it stays down find it already held and do nothing.
    /// </summary>
    private void OnKeyPressed(object? sender, KeyEventArgs e)
    {
        if(isKeyPressed.ContainsKey(e.Code) && isKeyPressed[e.Code] == false)
        {
            keysDownThisFrame[e.Code] = true;
            isKeyPressed[e.Code] = true;
        }
    }

    /// <summary>
    /// The released flag and the held state change together, so after a release
    /// GetMouseButtonPressed is false while GetMouseButtonUp is true until Update.
    /// </summary>
    private void OnMouseButtonReleased(object? sender, MouseButtonEventArgs e)
    {
        if(isMouseButtonPressed.ContainsKey(e.Button) && isMouseButtonPressed[e.Button] == true)
        {
            mouseButtonsUpThisFrame[e.Button] = true;
            isMouseButtonPressed[e.Button] = false;
        }
    }
    /// <summary>
    /// Sets the down flag only when the button goes from not held to held.
    /// </summary>
    private void OnMouseButtonPressed(object? sender, MouseButtonEventArgs e)
    {
        if(isMouseButtonPressed.ContainsKey(e.Button) && isMouseButtonPressed[e.Button] == false)
        {
            mouseButtonsDownThisFrame[e.Button] = true;
            isMouseButtonPressed[e.Button] = true;
        }
    }




    /// <summary>
    /// Throws KeyNotFoundException for any key that Initialize did not add.
    /// </summary>
    public bool GetKeyPressed(Keyboard.Key key)
    {
      return isKeyPressed[key];
    }

    /// <summary>
    /// Returns the first held key found while going through the map, or Keyboard.Key.Unknown when
    /// none is held; with several keys down, only one is reported.
    /// </summary>
    public Keyboard.Key PressedKey()
    {
        foreach(KeyValuePair<Keyboard.Key, bool> key in isKeyPressed)
        {
            if(key.Value == true)
            {
                return key.Key;
            }
            
        }
        return Keyboard.Key.Unknown;
    }

    /// <summary>
    /// True only between the event that pressed the key and the next Update.
    /// </summary>
    public bool GetKeyDown(Keyboard.Key key)
    {
        return keysDownThisFrame[key];
    }

    public bool GetMouseButtonPressed(Mouse.Button button)
    {
        return isMouseButtonPressed[button];
    }

     /// <summary>
     /// Mouse.Button.ButtonCount is returned as the result for no button held, since it is not a
     /// real button.
     /// </summary>
     public Mouse.Button PressedMouseButton()
    {
        foreach(KeyValuePair<Mouse.Button, bool> button in isMouseButtonPressed)
        {
            if(button.Value == true)
            {
                return button.Key;
            }
            
        }
        return Mouse.Button.ButtonCount;
    }

     public bool GetMouseButtonDown(Mouse.Button button)
    {
        return mouseButtonsDownThisFrame[button];
    }

    /// <summary>
    /// Set by the release handler and cleared by Update, so it reports a release for one frame.
    /// </summary>
    public bool GetMouseButtonUp(Mouse.Button button)
    {
        return mouseButtonsUpThisFrame[button];
    }
}
