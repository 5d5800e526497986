using SFML.Graphics;
using SFML.System;



/// <summary>
/// Klasse für Arrows, schiessen vom Archertower.
/// </summary>
public class Arrow : GameObject
{
    /// <summary>
    /// Das Sprite für den Pfeil.
    /// </summary>
    public Sprite arrowSprite;

    /// <summary>
    /// Anzahl der Sprite zum Tiling in X-Richtung.
    /// </summary>
    private const int ARROW_TILING_X = 1;

    /// <summary>
    /// Anzahl der Sprite zum Tiling in Y-Richtung.
    /// </summary>
    private const int ARROW_TILING_Y = 1;

    /// <summary>
    /// Anzahl der Bilder pro Animation.
    /// </summary>
    private int[] frameCountPerAnimations;

    /// <summary>
    /// Gameobject das Target.
    /// </summary>
    public GameObject target;

    /// <summary>
    /// Richtungsvektor zu dem Ziel.
    /// </summary>
    public Vector2f movingDirectionVector;

    /// <summary>
    /// Richtungsvektor zum drehen des Sprites.
    /// </summary>
    public Vector2f SpriteDirectionVector;

    /// <summary>
    /// Winkel, zu dem der Winkel gedreht wird.
    /// </summary>
    public float rotationAngle;

    /// <summary>
    /// Schnelligkeit des Pfeils.
    /// </summary>
    public int speed;

    /// <summary>
    /// Schaden des Projektils.
    /// </summary>
    public int damage;

    /// <summary>
    /// Init des Pfeils.
    /// </summary>
    /// <param name="Position">Position wo der Pfeil spawnen soll.</param>
    /// <param name="Level">Levelblaupause wo der Pfeil spawnen soll.</param>
    /// <param name="Target">Das Ziel zu dem der Pfeil fliegen soll.</param>
    /// <param name="Window">Fenster wo der Pfeil gerendert wird.</param>
    /// <param name="Damage">Schaden des Projektils.</param>
    public override void InitializeProjectile(Vector2f Position,LevelBlueprint Level,GameObject Target,RenderWindow Window, int Damage)
    {
        // Target must not be null here, because its position is read at once to set the first
        // rotation.
        target = Target;
        this.level = Level;
        speed = 200;
        damage= Damage;
        SFML.System.Vector2f directionVector = Utils.Instance.DirectionBetweenPoints(Position, target.GetPosition());
        rotationAngle = Utils.Instance.Angle(directionVector);

        Texture arrowTexture = new("./Assets/Projectiles/Arrow.png");

        this.arrowSprite = new Sprite(arrowTexture);
        this.arrowSprite.TextureRect = new IntRect(0, 0, (int)(arrowTexture.Size.X / ARROW_TILING_X), (int)(arrowTexture.Size.Y / ARROW_TILING_Y));
        // The origin sits at the right edge, half height, so the arrow turns around its tip and
        // its position is where the tip is.
        this.arrowSprite.Origin = new Vector2f(this.arrowSprite.TextureRect.Width, this.arrowSprite.TextureRect.Height / 2);
        this.arrowSprite.Position = Position;
        this.arrowSprite.Rotation = rotationAngle;

    }

    /// <summary>
    /// Funktion zum Aktualisieren des Pfeils.
    /// </summary>
    /// <param name="deltaTime">Zeit zwischen zwischen dem letzten und aktuellem Frame.</param>
    public override void Update(float deltaTime)
    {
        // With no target the arrow neither moves nor is removed.
        if (target != null)
        {
            // Within 10 units counts as a hit; at speed 200 and 60 frames a second a step is about
            // 3.3, so the arrow cannot pass that zone in one frame.
            if (Utils.Instance.Distance(this.arrowSprite.Position, target.GetPosition()) > 10)
            {
                float actMoveDistance = speed * deltaTime;

                // The direction is taken again every frame, so the arrow follows a moving target.
                SetNewMovingDVector();

                Vector2f movingVectorWorld = this.movingDirectionVector * actMoveDistance;

                this.arrowSprite.Position += movingVectorWorld;
            }
            else
            {
                // Damage is dealt once and the arrow leaves the level's projectile list in the
                // same frame.
                target.GetDamage(damage);
                this.level.projectile.Remove(this);
            }
        }

    }

    /// <summary>
    /// Funktion zum Zeichnen des Projektils.
    /// </summary>
    /// <param name="window">Fenster wo der Pfeil rendert werden soll.</param>
    public override void Draw(RenderWindow window)
    {
       window.Draw(this.arrowSprite);
    }

    /// <summary>
    /// Funktion um die Richtung zu bestimmen anhand target und Projektilposition.
    /// </summary>
    public override void SetNewMovingDVector()
    {
        // Direction and rotation both point from the arrow to the target's current drawn position.
        this.movingDirectionVector = Utils.Instance.DirectionBetweenPoints(this.arrowSprite.Position, target.GetPosition());

        this.rotationAngle = Utils.Instance.Angle(this.movingDirectionVector);
        this.arrowSprite.Rotation = this.rotationAngle;
    }
}
