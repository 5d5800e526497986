/*
 * A homing bolt flies from its spawn point toward a target object at 250 units per second and
 * damages it on arrival. InitializeProjectile must run first, because it aims and rotates the
 * sprite. After that, each Update re-aims through SetNewMovingDVector before stepping, so the bolt
 * follows a moving target. Once it is within 10 units, it deals its damage and removes itself from
 * the level's projectile list.
 */
using SFML.Graphics;
using SFML.System;

public class Lightning:GameObject
{
    public Sprite lightningSprite;


    private const int LIGHTNING_TILING_X = 1;
    private const int LIGHTNING_TILING_Y = 1;
    private int[] frameCountPerAnimations;

    public GameObject target;
    public Vector2f movingDirectionVector;
    public Vector2f SpriteDirectionVector;
    public float rotationAngle;

    public int    speed;
    public int    damage;
    
    /// <summary>
    /// Speed is fixed here at 250, and the damage value comes from the caller, the tower's
    /// towerDamage.
    /// </summary>
    public override void InitializeProjectile(Vector2f Position,LevelBlueprint Level,GameObject Target, RenderWindow Window,int Damage)
    {   
        target = Target;
        level  = Level;
        speed  = 250;
        damage = Damage;
        Vector2f directionVector = Utils.Instance.DirectionBetweenPoints(Position, target.GetPosition());

        rotationAngle = Utils.Instance.Angle(directionVector);
        Texture tempTexture =  new Texture("./Assets/Projectiles/Blitz.png");
        lightningSprite = new Sprite(tempTexture);
        //Overlay Splite
        lightningSprite.TextureRect = new IntRect(0,0,(int)(tempTexture.Size.X/LIGHTNING_TILING_X),(int)(tempTexture.Size.Y / LIGHTNING_TILING_Y));
        // The origin is at the right edge, halfway down. Position and the rotation pivot therefore
        // refer to that end of the image.
        lightningSprite.Origin = new Vector2f(lightningSprite.TextureRect.Width,lightningSprite.TextureRect.Height / 2);
        lightningSprite.Position = Position;
        lightningSprite.Rotation = rotationAngle;
    }

    public override void Update(float deltaTime)
    {
        // With a null target the bolt neither moves nor deals damage.
        if(target!= null)
        {
            // The 10-unit distance counts as a hit, so the bolt is never placed exactly on the
            // target.
            if (Utils.Instance.Distance(lightningSprite.Position, target.GetPosition()) > 10f)
            {
                // Update the position based on movement speed and direction
                float movementIncrement =speed* deltaTime ;

                SetNewMovingDVector();
                // The step is speed times deltaTime. For example, 250 × 0.016 = 4 units, which
                // scales this frame's direction vector.
                Vector2f newMovementVector = movingDirectionVector * movementIncrement;

                lightningSprite.Position += newMovementVector;
            }
            else
            {
                target.GetDamage(damage);
                // Damage is applied before removal, so the target is hit exactly once by this
                // bolt.
                level.projectile.Remove(this);           
            }
        }
            
    }

    public override void Draw(RenderWindow window)
    {
        window.Draw(lightningSprite);
    }

    public override void SetNewMovingDVector()
    {
        // Set the direction vector towards the taret
        movingDirectionVector = Utils.Instance.DirectionBetweenPoints(lightningSprite.Position, target.GetPosition());

        // Calculate and set the rotation angle for the lightning sprite
        rotationAngle = Utils.Instance.Angle(movingDirectionVector);
        lightningSprite.Rotation = rotationAngle;
    }
}
