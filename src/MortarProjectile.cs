/*
 * An area-damage shell flies along a quadratic Bezier arc from its launch point to where its
 * target stood at launch, then plays an explosion strip. Update runs in two phases keyed on
 * progress. Below 1, the shell moves along the curve, with progress advancing by step length
 * divided by the straight start-to-end distance. At 1, frameTime steps through the sprite sheet,
 * and on frame 4 the shell damages every enemy in the level within 120 units and removes itself
 * from the level's projectile list.
 */
using System;
using System.Collections.Generic;
using SFML.Graphics;
using SFML.System;

public class MortarProjectile:GameObject
{
    public Sprite mortarProjectileSprite;


    private const int MORTAR_PROJECTILE_TILING_X = 5;
    private const int MORTAR_PROJECTILE_TILING_Y = 1;
    private int[] frameCountPerAnimations;
    private MortarProjectileAnimations currentAnimation;
    private float frameTime;
    
    public GameObject target;
    public Vector2f movingDirectionVector;
    public Vector2f SpriteDirectionVector;

    public int    speed;
    public int    damage;
    /// <summary>
    /// These three points are fixed at launch, so the shell lands where the target was, not where
    /// it is now.
    /// </summary>
    public Vector2f startPosition;
    public Vector2f midellPosition;
    public Vector2f endPosition;
    private float progress;

    public override void InitializeProjectile(Vector2f Position,LevelBlueprint Level,GameObject Target, RenderWindow Window, int Damage)
    {   
        target = Target;
        level  = Level;
        speed  = 250;
        progress = 0;
        damage = Damage;
        startPosition = Position;
        // In SFML, y grows downward, so this control point lies 150 units above the target and
        // lifts the arc.
        midellPosition = target.GetPosition()+new Vector2f(0f,-150f);
        endPosition = target.GetPosition();
        Texture tempTexture =  new Texture("./Assets/Projectiles/Mortar_Projectile.png");
        mortarProjectileSprite = new Sprite(tempTexture);
        //Overlay Splite
        mortarProjectileSprite.TextureRect = new IntRect(0,0,(int)(tempTexture.Size.X/MORTAR_PROJECTILE_TILING_X),(int)(tempTexture.Size.Y / MORTAR_PROJECTILE_TILING_Y));
        mortarProjectileSprite.Origin = new Vector2f(mortarProjectileSprite.TextureRect.Width/2,mortarProjectileSprite.TextureRect.Height/2);
        mortarProjectileSprite.Position = Position;
        
        // The table holds a count of 1 and a count of 5. It is indexed by the int value of the
        // current animation.
        frameCountPerAnimations = new int[2];
        frameCountPerAnimations[0] = 1;
        frameCountPerAnimations[1] = MORTAR_PROJECTILE_TILING_X;
    }

    public override void Update(float deltaTime)
    {   
        if(progress < 1f)
        {

            float targetDistance = Utils.Instance.Distance(startPosition,endPosition);
            float movementIncrement = deltaTime * speed;
            // The shell advances a fraction of the whole path per frame. With a distance of 500,
            // speed 250 and deltaTime 0.02, the gain is 5/500 = 0.01, so the flight takes 100
            // frames, or 2 s.
            progress += movementIncrement/targetDistance;
            
            
            // The clamp ends the flight exactly on endPosition and switches Update to the
            // explosion phase on the next call.
            progress = Math.Min(progress, 1f);

            Vector2f newPosition = CalculateQuadraticBezierPoint(startPosition, midellPosition, endPosition, progress);
            mortarProjectileSprite.Position = newPosition;
            return;
        }
        if(progress >= 1f)
        {
            currentAnimation = MortarProjectileAnimations.explode;
            // Multiplying by 10 gives ten frames per second. With a 5-frame cycle, frame 4 is
            // reached 0.4 s after landing.
            frameTime += deltaTime*10f;
            int currentFrame =(int)(frameTime % frameCountPerAnimations[(int)currentAnimation]);
            int newXPos = currentFrame * mortarProjectileSprite.TextureRect.Width;
            mortarProjectileSprite.TextureRect = new IntRect(newXPos,0, mortarProjectileSprite.TextureRect.Width, mortarProjectileSprite.TextureRect.Height);
            
            // Damage and removal happen on the update where the frame index equals 4.
            if(currentFrame == 4)
            {
                //Do explode damage
                List<GameObject> enemiesInRange = new List<GameObject>();
                foreach(GameObject enemy in level.enemies)
                {
                    if(Utils.Instance.Distance(mortarProjectileSprite.Position, enemy.GetPosition()) <= 120f)
                    {
                        enemiesInRange.Add(enemy);
                    }
                }
                foreach(GameObject enemy in enemiesInRange)
                {
                    enemy.GetDamage(damage);
                }
                level.projectile.Remove(this);
            }

        }        
              
    }

    public override void Draw(RenderWindow window)
    {
        window.Draw(mortarProjectileSprite);
    }


    private Vector2f CalculateQuadraticBezierPoint(Vector2f p0, Vector2f p1, Vector2f p2, float t)
    {
        // The formula is B(t) = u²·p0 + 2ut·p1 + t²·p2. At t = 0.5 this is 0.25·p0 + 0.5·p1 +
        // 0.25·p2. For a level start and end with p1 150 above them, the midpoint sits 75 above.
        float u = 1 - t;
        float tt = t * t;

        // Quadratic Bezier formula
        return (u * u) * p0 + 2 * u * t * p1 + tt * p2;
    }



}
