/*
 * Sprite button that starts level three through either a Scene or a LevelBlueprint, whichever its
 * initializer stored. Update reads the left-button state from the shared InputManager, turns the
 * sprite's global bounds into an integer rectangle and asks PhysicsManager whether the mouse
 * position lies inside it. A hit calls LoadLevelThree on the stored target.
 */
using SFML.Graphics;
using SFML.System;
using SFML.Window;

public class LevelThreeButton : Button
{
    public Scene scene;
    public LevelBlueprint level;
    private bool isClickable = true;

    /// <summary>
    /// Initialize sets only scene and leaves this false; InitializeLevel sets only level and sets
    /// this true. Update branches on it to call the reference that was assigned.
    /// </summary>
    private bool clickedInLevel;
    public Sprite buttonSprite;

    public void Initialize(Scene Scene, Texture buttonTexture, Vector2f spritePosition)
    {
        scene = Scene;
        buttonSprite = new Sprite(buttonTexture);
        buttonSprite.Position = spritePosition;
        buttonSprite.TextureRect = new IntRect(0, 0, (int)buttonTexture.Size.X, (int)buttonTexture.Size.Y);
    }

    public void InitializeLevel(LevelBlueprint Level, Texture buttonTexture, Vector2f spritePosition)
    {
        level = Level;
        clickedInLevel = true;
        buttonSprite = new Sprite(buttonTexture);
        buttonSprite.Position = spritePosition;
        buttonSprite.TextureRect = new IntRect(0, 0, (int)buttonTexture.Size.X, (int)buttonTexture.Size.Y);
    }

    public override void Update(float deltaTime, RenderWindow window)
    {
        bool mouseIsPressed = InputManager.Instance.GetMouseButtonPressed(Mouse.Button.Left);
        bool mouseIsUp = InputManager.Instance.GetMouseButtonUp(Mouse.Button.Left);

        // Both InputManager flags must be true: the left button held now, and a release recorded
        // since InputManager.Update last ran.
        if(mouseIsPressed && mouseIsUp)
        {
            Vector2i mousePos = Mouse.GetPosition(window);

            FloatRect spriteBoundaries = buttonSprite.GetGlobalBounds();
            // The casts truncate toward zero, so Left 12.7 and Width 99.9 become 12 and 99.
            int spriteLeft= (int)spriteBoundaries.Left;
            int spriteTop = (int)spriteBoundaries.Top;
            int spriteWidth = (int)spriteBoundaries.Width;
            int spriteHeight = (int)spriteBoundaries.Height;
            IntRect spriteBoundariesInt = new IntRect(spriteLeft, spriteTop, spriteWidth, spriteHeight);

            if (PhysicsManager.Instance.CheckCollisionsAABBwithPoint(spriteBoundariesInt, mousePos))
            {
                if (clickedInLevel == false)
                    scene.LoadLevelThree();
                else if (clickedInLevel == true)
                    level.LoadLevelThree();

                isClickable = false;
            }
        }
        else
            isClickable = true;

    }

    public override void Draw(RenderWindow window)
    {
        window.Draw(buttonSprite);
    }
}
