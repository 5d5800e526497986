/*
 * Sprite button that starts level two by calling LoadLevelTwo on a Scene or on a LevelBlueprint,
 * depending on which initializer ran. Each Update checks the left-button flags from the shared
 * InputManager. It then uses PhysicsManager to test the mouse position against the sprite's
 * bounds, truncated to integers.
 */
using SFML.Graphics;
using SFML.System;
using SFML.Window;

public class LevelTwoButton : Button
{
    public Scene scene;
    public LevelBlueprint level;
    public Sprite buttonSprite;
    private bool isClickable =true;

    /// <summary>
    /// Tells the two setup paths apart: false after Initialize (scene set, level null) and true
    /// after InitializeLevel (level set, scene null).
    /// </summary>
    private bool clickedInLevel;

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

        if(mouseIsPressed && mouseIsUp)
        {
            Vector2i mousePos = Mouse.GetPosition(window);

            FloatRect spriteBoundaries = buttonSprite.GetGlobalBounds();
            int spriteLeft= (int)spriteBoundaries.Left;
            int spriteTop = (int)spriteBoundaries.Top;
            int spriteWidth = (int)spriteBoundaries.Width;
            int spriteHeight = (int)spriteBoundaries.Height;
            IntRect spriteBoundariesInt = new IntRect(spriteLeft, spriteTop, spriteWidth, spriteHeight);

            // isClickable must also be true. A hit clears it, and the else branch sets it back
            // whenever the two button flags are not both true. It therefore stops the load
            // repeating only across back-to-back Updates where the condition stays true.
            if (PhysicsManager.Instance.CheckCollisionsAABBwithPoint(spriteBoundariesInt, mousePos) && isClickable == true)
            {
                if (clickedInLevel == false)
                    scene.LoadLevelTwo();
                else if (clickedInLevel == true)
                    level.LoadLevelTwo();
                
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
