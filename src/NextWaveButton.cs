/*
 * Sprite button that moves a LevelBlueprint's story index forward and raises its readyForNextWave
 * flag when clicked. Update checks the left-button flags and the PhysicsManager bounds test; Draw
 * renders the sprite.
 */
using SFML.Graphics;
using SFML.System;
using SFML.Window;

public class NextWaveButton : Button
{
    /// <summary>
    /// Set by Initialize; Update writes two of its fields directly.
    /// </summary>
    public LevelBlueprint scene;
    public Sprite buttonSprite;
    private bool isClickable = true;

    public void Initialize(LevelBlueprint Scene, Texture buttonTexture, Vector2f spritePosition)
    {
        scene = Scene;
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


            // On a hit the index goes up by one and readyForNextWave becomes true; nothing here
            // sets that flag back to false.
            if (PhysicsManager.Instance.CheckCollisionsAABBwithPoint(spriteBoundariesInt, mousePos) == true && isClickable == true)
            {
                scene.indexOfStorryText++;
                scene.readyForNextWave =true;
                // Returns at once, leaving isClickable as it was.
                return;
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
