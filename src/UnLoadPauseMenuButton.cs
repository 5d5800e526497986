/*
 * Sprite button that closes the pause menu by calling UIUnLoadPauseMenu on its LevelBlueprint. A
 * click needs the InputManager left-button flags, then a hit on the sprite's integer bounds in
 * PhysicsManager's point test.
 */
using SFML.Graphics;
using SFML.System;
using SFML.Window;

public class UnLoadPauseMenuButton : Button
{
    public LevelBlueprint scene;
    public Sprite buttonSprite;
    private bool isClickable = true;

    public void Initialize(LevelBlueprint Scene, Texture buttonTexture, Vector2f spritePosition)
    {
        scene = Scene;
        buttonSprite = new Sprite(buttonTexture);
        buttonSprite.Position = spritePosition;
        // Full-texture rectangle, so the hit area is the whole image at the sprite's position.
        buttonSprite.TextureRect = new IntRect(0, 0, (int)buttonTexture.Size.X, (int)buttonTexture.Size.Y);
    }


    public override void Update(float deltaTime, RenderWindow window)
    {
        bool mouseIsPressed = InputManager.Instance.GetMouseButtonPressed(Mouse.Button.Left);
        bool mouseIsUp = InputManager.Instance.GetMouseButtonUp(Mouse.Button.Left);

        if(mouseIsPressed && mouseIsUp)
        {
            // Pixel coordinates relative to the window, not mapped through any view.
            Vector2i mousePos = Mouse.GetPosition(window);

            FloatRect spriteBoundaries = buttonSprite.GetGlobalBounds();
            int spriteLeft= (int)spriteBoundaries.Left;
            int spriteTop = (int)spriteBoundaries.Top;
            int spriteWidth = (int)spriteBoundaries.Width;
            int spriteHeight = (int)spriteBoundaries.Height;
            IntRect spriteBoundariesInt = new IntRect(spriteLeft, spriteTop, spriteWidth, spriteHeight);

            if (PhysicsManager.Instance.CheckCollisionsAABBwithPoint(spriteBoundariesInt, mousePos) == true && isClickable == true)
            {
                scene.UIUnLoadPauseMenu();
                // Prevents a second call while the click condition is still true on the next
                // Update.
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
