/*
 * Sprite button that calls UpgradeTower on its GameObject when a left click lands inside the
 * sprite's bounds. Initialize must run first, since Update and Draw both use the sprite it
 * creates.
 */
using SFML.Graphics;
using SFML.System;
using SFML.Window;

public class LevelUpButton : Button
{
    public GameObject tower;
    public Sprite buttonSprite;
    private bool isClickable = true;

    
    public void Initialize(GameObject Tower , Texture buttonTexture, Vector2f spritePosition)
    {
        tower = Tower;
        buttonSprite = new Sprite(buttonTexture);
        buttonSprite.Position = spritePosition;
        // The texture rectangle spans the whole texture: a 64×32 texture gives IntRect(0, 0, 64,
        // 32).
        buttonSprite.TextureRect = new IntRect(0, 0, (int)buttonTexture.Size.X, (int)buttonTexture.Size.Y);
    }


    public override void Update(float deltaTime, RenderWindow window)
    {
        bool mouseIsPressed = InputManager.Instance.GetMouseButtonPressed(Mouse.Button.Left);
        bool mouseIsUp = InputManager.Instance.GetMouseButtonUp(Mouse.Button.Left);

        if(mouseIsPressed && mouseIsUp)
        {
            // Pixel position relative to the window. It is compared with world-space bounds
            // without mapping through the view, so the two match only while the view maps world
            // units one to one onto pixels.
            Vector2i mousePos = Mouse.GetPosition(window);

            FloatRect spriteBoundaries = buttonSprite.GetGlobalBounds();
            int spriteLeft= (int)spriteBoundaries.Left;
            int spriteTop = (int)spriteBoundaries.Top;
            int spriteWidth = (int)spriteBoundaries.Width;
            int spriteHeight = (int)spriteBoundaries.Height;
            IntRect spriteBoundariesInt = new IntRect(spriteLeft, spriteTop, spriteWidth, spriteHeight);

            if (PhysicsManager.Instance.CheckCollisionsAABBwithPoint(spriteBoundariesInt, mousePos) == true && isClickable == true)
            {
                tower.UpgradeTower();
                isClickable =false;
            }
        }
        else
            isClickable = true;

    }

    public override void Draw(RenderWindow window)
    {
        // Only the sprite's own Position is used; the transform of the Transformable base is not
        // applied.
        window.Draw(buttonSprite);
    }
}
