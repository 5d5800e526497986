using SFML.Graphics;
using SFML.System;



/// <summary>
/// Klasse für den zweiten Endboss.
/// </summary>
public class EndebossTwo : GameObject
{
    /// <summary>
    /// Das Fenster.
    /// </summary>
    private RenderWindow window;

    /// <summary>
    /// Der Endboss sein Sprite.
    /// </summary>
    public Sprite enemySprite;

    /// <summary>
    /// Die Animation-Zeit.
    /// </summary>
    private float animationTime;

    /// <summary>
    /// Anzahl der Sprites zum Tiling in X-Richtung.
    /// </summary>
    private const int ENEMY_TILING_X = 20;

    /// <summary>
    /// Anzahl der Sprites zum Tiling in Y-Richtung.
    /// </summary>
    private const int ENEMY_TILING_Y = 2;

    /// <summary>
    /// Anzahl der Bilder pro Animation.
    /// </summary>
    private int[] frameCountPerAnimation;

    /// <summary>
    /// Index des nächsten Wegpunkts.
    /// </summary>
    public int indexOfNextWaypoint;

    /// <summary>
    /// Position des nächsten Wegpunkts.
    /// </summary>
    public Vector2f wayPointToWalkTo;

    /// <summary>
    /// Richtungsvektor für die Bewegung.
    /// </summary>
    public Vector2f movingVector;

    /// <summary>
    /// Ursprüngliche Position des Endbosses.
    /// </summary>
    public Vector2f originalPosition;

    /// <summary>
    /// Richtungsvektor für das Sprite.
    /// </summary>
    public Vector2f offsetVector;

    /// <summary>
    /// Anzahl Leben des Endbosses.
    /// </summary>
    public int hp;

    /// <summary>
    /// Die Geschwindigkeit des Endbosses.
    /// </summary>
    public int speed;

    /// <summary>
    /// Anzahl Schaden den der Endboss verwurschelt.
    /// </summary>
    public int damage;

    /// <summary>
    /// Die aktuelle Animation für die Steuerung.
    /// </summary>
    public AnimationsOfEnemysNormal currentAnimation = AnimationsOfEnemysNormal.MoveLeft;

    /// <summary>
    /// Funktion zum initialisieren des Endbossen.
    /// </summary>
    /// <param name="Position">Position, an der der Endboss erstellt werden soll.</param>
    /// <param name="Level">Levelblaupause, die diesen Endboss enthält..</param>
    /// <param name="Window">Das Fenster.</param>
    public override void InitializeEnemy(Vector2f Position, LevelBlueprint Level, RenderWindow Window)
    {
        // Level must already hold at least two waypoints, because the first target is index 1.
        this.level = Level;
        this.window = Window;

        this.hp = 100;
        this.speed = 50;
        this.damage = 80;

        distanceTravled = 0;
        this.position = Position;

        indexOfNextWaypoint = 1;
        // Index 0 is taken as the spawn point, so the boss heads straight for the second waypoint.
        this.wayPointToWalkTo = this.level.wayPoints[indexOfNextWaypoint];
        this.movingVector = Utils.Instance.DirectionBetweenPoints(position, this.wayPointToWalkTo);

        this.frameCountPerAnimation = new int[2];
        // Both rows cycle through 19 of the 20 columns.
        frameCountPerAnimation[(int)AnimationsOfEnemysNormal.MoveRight] = ENEMY_TILING_X - 1;
        frameCountPerAnimation[(int)AnimationsOfEnemysNormal.MoveLeft] = ENEMY_TILING_X - 1;

        Random random = new Random();
        float rndPointX = 0;
        // The vertical offset lies between minus 30 and minus 20 and is only added to the sprite,
        // so bosses drawn on one path do not all overlap.
        float rndPointY = (float)(random.NextDouble() * 10 - 30);
        this.offsetVector = new Vector2f(rndPointX, rndPointY);
        // Movement and waypoint checks use this unshifted position, not the drawn sprite.
        this.originalPosition = Position;


        Texture enemyTexture = new("./Assets/Enemies/Boss2/Boss2.png");
        this.enemySprite = new Sprite(enemyTexture);
        // One frame is one twentieth of the sheet width and half its height.
        this.enemySprite.TextureRect = new IntRect(0, 0, (int)(enemyTexture.Size.X / ENEMY_TILING_X), (int)(enemyTexture.Size.Y / ENEMY_TILING_Y));
        this.enemySprite.Origin = new Vector2f(enemySprite.TextureRect.Width / 2, enemySprite.TextureRect.Height / 2);
        this.enemySprite.Position = position + offsetVector;
    }

    /// <summary>
    /// Funktion zum Aktualisieren des Endbossen.
    /// </summary>
    /// <param name="deltaTime">Die Zeit zwischen vorherigem und aktuellem Frame.</param>
    public override void Update(float deltaTime)
    {
        // A defeated boss pays 2 gold and leaves the list before it can move again this frame.
        if (hp <= 0)
        {
            level.AddGold(2);
            Die();
            return;
        }

        CheckIfWaypointReached();

        float actMoveDistance = speed * deltaTime;

        this.distanceTravled += actMoveDistance;

        Vector2f movingVectorWorld = this.movingVector * actMoveDistance;

        // Ten frames per second; after 2.5 seconds animationTime is 25, and 25 mod 19 gives column
        // 6.
        this.animationTime += deltaTime * 10;
        int animationLine = 0;

        // Moving right uses the top row, moving left the second row, whose top edge is one frame
        // height down.
        if (movingVectorWorld.X >= 0)
        {
            currentAnimation = AnimationsOfEnemysNormal.MoveRight;
        }

        else if (movingVectorWorld.X < 0)
        {
            currentAnimation = AnimationsOfEnemysNormal.MoveLeft;
            animationLine = this.enemySprite.TextureRect.Height;
        }

        int actFrame = (int)(this.animationTime % this.frameCountPerAnimation[(int)this.currentAnimation]) * this.enemySprite.TextureRect.Width;


        this.enemySprite.TextureRect = new IntRect(actFrame, animationLine, this.enemySprite.TextureRect.Width, this.enemySprite.TextureRect.Height);



        this.enemySprite.Position += movingVectorWorld;
        // Both positions move by the same step so the drawn offset stays fixed.
        this.originalPosition += movingVectorWorld;
    }

    /// <summary>
    /// Funktion zum Zeichnen des Endbossen.
    /// </summary>
    /// <param name="window">Das Fenster.</param>
    public override void Draw(RenderWindow window)
    {
        window.Draw(this.enemySprite);
    }

    /// <summary>
    /// Funktion zum überprüfen ob der Endboss seinen Wegpunkt erreicht hat.
    /// </summary>
    public override void CheckIfWaypointReached()
    {
        // A waypoint counts as reached within 2 units; at speed 50 and 60 frames a second a step
        // is about 0.83, so the check is not skipped over.
        if (Utils.Instance.Distance(this.originalPosition, this.wayPointToWalkTo) <= 2)
        {
            indexOfNextWaypoint++;
            if (indexOfNextWaypoint < this.level.wayPoints.Count)
            {
                GetNextWaypoint();
            }
            else
            {
                // Passing the last waypoint costs the level 80 life and removes the boss.
                this.level.hp -= damage;

                Die();
            }
        }
    }

    /// <summary>
    /// Funktion, um den nächsten Wegpunkt zu erhalten.
    /// </summary>
    public override void GetNextWaypoint()
    {
        if (indexOfNextWaypoint < this.level.wayPoints.Count)
        {
            this.wayPointToWalkTo = this.level.wayPoints[this.indexOfNextWaypoint];
            this.movingVector = Utils.Instance.DirectionBetweenPoints(this.originalPosition, this.wayPointToWalkTo);
        }
        else if (indexOfNextWaypoint >= this.level.wayPoints.Count)
        {
            this.level.hp -= damage;

            Die();
        }

    }

    /// <summary>
    /// Der Boss soll Schaden bekommen.
    /// </summary>
    /// <param name="damage">Der Schaden der abgezogen werden soll.</param>
    public override void GetDamage(int damage)
    {
        // Health may go below zero; Update treats anything at or under zero as defeated.
        hp -= damage;
    }

    /// <summary>
    /// Der Endboss wird aus der Gegners List entfernt.
    /// </summary>
    public override void Die()
    {
        // Removes this boss from the level's enemy list.
        this.level.enemies.Remove(this);
    }

    /// <summary>
    /// Die aktuelle Position des Endbosse.
    /// </summary>
    /// <returns>Position des Bosses.</returns>
    public override Vector2f GetPosition()
    {
        // Returns the drawn position including the offset, so arrows aim at the sprite, not the
        // path.
        return this.enemySprite.Position;
    }
}
