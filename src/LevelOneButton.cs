/*
 * Shows a sprite button that asks its scene to load level one when the left mouse button is
 * released over it. Initialize must run before Update or Draw, because both read the sprite and
 * scene it sets. Update tests the click each frame, and a flag blocks a second load until a frame
 * passes without the click condition.
 */
using SFML.Graphics;
using SFML.System;
using SFML.Window;

public class LevelOneButton:Button
{
   
    public Scene scene;
   
    public Sprite buttonSprite;

    public void Initialize(Scene Scene, Texture buttonTexture,Vector2f spritePosition)
    {
       scene = Scene;
       buttonSprite = new Sprite(buttonTexture);
       buttonSprite.Position = spritePosition;
       // The rect covers the whole texture, so the hit area used in Update is the full image.
       buttonSprite.TextureRect = new IntRect(0,0,(int)buttonTexture.Size.X,(int)buttonTexture.Size.Y);
    }

    /// <summary>
    /// After a load this stays false while the click condition keeps holding, so one click triggers
    /// LoadLevelOne once. Only the else branch sets it back.
    /// </summary>
    private bool isClickable = true;

    public override void Update(float deltaTime, RenderWindow window)
    {
        bool isClicked = InputManager.Instance.GetMouseButtonPressed(Mouse.Button.Left);
        bool isUp = InputManager.Instance.GetMouseButtonUp(Mouse.Button.Left);
        
        if(isClicked && isUp)
        {
            Vector2i mousePosition = Mouse.GetPosition(window);
            
            FloatRect spriteBounds = buttonSprite.GetGlobalBounds();
            // Bounds are cut to whole pixels, so a left edge of 100.7 becomes 100.
            int LeftIntRect = (int)spriteBounds.Left;
            int TopIntRect = (int)spriteBounds.Top;
            int widthIntRect = (int)spriteBounds.Width;
            int heightIntRect = (int)spriteBounds.Height;
            IntRect IntRectButton = new IntRect(LeftIntRect,TopIntRect,widthIntRect,heightIntRect);
            if(PhysicsManager.Instance.CheckCollisionsAABBwithPoint(IntRectButton,mousePosition) && isClickable)
            {
                scene.LoadLevelOne();
                isClickable = false;
            }   
        }
        else
        {
            isClickable = true;
        }
    }

    public override void Draw(RenderWindow window){
        window.Draw(buttonSprite);
    }

}
