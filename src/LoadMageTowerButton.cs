/*
 * Sprite button that makes a TowerBase spawn a mage tower on a left click inside its bounds.
 * Initialize sets it up and also records a separate towerPosition. Update does the hit test and
 * Draw renders the sprite.
 */
using SFML.Graphics;
using SFML.System;
using SFML.Window;

public class LoadMageTowerButton : Button
{
    public TowerBase towerBase;
    public Sprite buttonSprite;
    private bool isClickable = true;

    public Vector2f towerPosition;

    public void Initialize(TowerBase TowerBase, Texture buttonTexture, Vector2f spritePosition, Vector2f TowerPosition)
    {
        towerBase = TowerBase;
        towerPosition = TowerPosition;
        buttonSprite = new Sprite(buttonTexture);
        buttonSprite.Position = spritePosition;
        buttonSprite.TextureRect = new IntRect(0, 0, (int)buttonTexture.Size.X, (int)buttonTexture.Size.Y);
    }


    public override void Update(float deltaTime, RenderWindow window)
    {
        // InputManager.Instance.Initialize must already have run, or these lookups throw
        // KeyNotFoundException for the left button.
        bool mouseIsPressed = InputManager.Instance.GetMouseButtonPressed(Mouse.Button.Left);
        bool mouseIsUp = InputManager.Instance.GetMouseButtonUp(Mouse.Button.Left);

        if(mouseIsPressed && mouseIsUp)
        {
            Vector2i mousePos = Mouse.GetPosition(window);

            FloatRect spriteBoundaries = buttonSprite.GetGlobalBounds();
            int spriteLeft= (int)spriteBoundaries.Left;
            // Bounds are truncated to whole pixels: Top 40.5 and Height 31.9 become 40 and 31.
            int spriteTop = (int)spriteBoundaries.Top;
            int spriteWidth = (int)spriteBoundaries.Width;
            int spriteHeight = (int)spriteBoundaries.Height;
            IntRect spriteBoundariesInt = new IntRect(spriteLeft, spriteTop, spriteWidth, spriteHeight);

            if (PhysicsManager.Instance.CheckCollisionsAABBwithPoint(spriteBoundariesInt, mousePos) == true && isClickable == true)
            {
                // SpawnMageTower runs once per hit; isClickable then stays false until an Update
                // where the click condition is false.
                towerBase.SpawnMageTower();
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
