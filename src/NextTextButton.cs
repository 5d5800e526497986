/*
 * Sprite button that moves the story text of a LevelBlueprint forward by raising its
 * indexOfStorryText on each accepted left click inside the sprite. A click first needs the
 * InputManager flags, then a hit in PhysicsManager's rectangle-and-point test.
 */
using SFML.Graphics;
using SFML.System;
using SFML.Window;

public class NextTextButton : Button
{
    public LevelBlueprint scene;
    public Sprite buttonSprite;
    private bool isClickable = true;

    public void Initialize(LevelBlueprint Scene, Texture buttonTexture, Vector2f spritePosition)
    {
        scene = Scene;
        buttonSprite = new Sprite(buttonTexture);
        buttonSprite.Position = spritePosition;
        // Covers the full texture, so the clickable area is the texture's size times the sprite's
        // scale.
        buttonSprite.TextureRect = new IntRect(0, 0, (int)buttonTexture.Size.X, (int)buttonTexture.Size.Y);
    }


    public override void Update(float deltaTime, RenderWindow window)
    {
        bool mouseIsPressed = InputManager.Instance.GetMouseButtonPressed(Mouse.Button.Left);
        bool mouseIsUp = InputManager.Instance.GetMouseButtonUp(Mouse.Button.Left);

        if(mouseIsPressed && mouseIsUp)
        {
            // Read only after the flags pass, in pixels relative to the window.
            Vector2i mousePos = Mouse.GetPosition(window);

            FloatRect spriteBoundaries = buttonSprite.GetGlobalBounds();
            int spriteLeft= (int)spriteBoundaries.Left;
            int spriteTop = (int)spriteBoundaries.Top;
            int spriteWidth = (int)spriteBoundaries.Width;
            int spriteHeight = (int)spriteBoundaries.Height;
            IntRect spriteBoundariesInt = new IntRect(spriteLeft, spriteTop, spriteWidth, spriteHeight);

            if (PhysicsManager.Instance.CheckCollisionsAABBwithPoint(spriteBoundariesInt, mousePos) == true && isClickable == true)
            {
                // Each accepted click adds one, so index 2 becomes 3; this code does no range
                // check.
                scene.indexOfStorryText++;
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
