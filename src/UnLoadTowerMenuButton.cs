/*
 * Sprite button that calls UnloadTowerMenu on its GameObject when a left click lands inside it.
 * Initialize must supply the GameObject and texture before Update or Draw runs.
 */
using SFML.Graphics;
using SFML.System;
using SFML.Window;

public class UnLoadTowerMenuButton : Button
{
    /// <summary>
    /// Not checked for null here; Update calls UnloadTowerMenu on it after a hit.
    /// </summary>
    public GameObject tower;
    public Sprite buttonSprite;
    private bool isClickable = true;

    public void Initialize(GameObject Tower, Texture buttonTexture, Vector2f spritePosition)
    {
        tower = Tower;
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
            // Integer bounds come from truncation: a sprite at Left 20.9 with Width 48.0 gives a
            // rectangle starting at 20 and 48 wide.
            int spriteLeft= (int)spriteBoundaries.Left;
            int spriteTop = (int)spriteBoundaries.Top;
            int spriteWidth = (int)spriteBoundaries.Width;
            int spriteHeight = (int)spriteBoundaries.Height;
            IntRect spriteBoundariesInt = new IntRect(spriteLeft, spriteTop, spriteWidth, spriteHeight);

            if (PhysicsManager.Instance.CheckCollisionsAABBwithPoint(spriteBoundariesInt, mousePos) == true && isClickable == true)
            {
                tower.UnloadTowerMenu();
                // The else branch sets this back to true once the left-button flags are no longer
                // both true.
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
