using SFML.Graphics;
using SFML.System;


/// <summary>
/// Abstrakte Klasse zum vererben der gemeinsamen Dinge aller Gameobjecte.
/// </summary>
public abstract class GameObject :Transformable
{
    /// <summary>
    /// Levelblaupause in der alles aufgerufen ist.
    /// </summary>
    public LevelBlueprint level;


    /// <summary>
    /// holt sich die verlaufene zeit
    /// </summary>
    public float gameTime;


    /// <summary>
    /// Position des Gameobjektes.
    /// </summary>
    public Vector2f position;

    /// <summary>
    /// Zurückgelegte Strecke des Gameobjektes.
    /// </summary>
    public float distanceTravled;

    /// <summary>
    /// Nächsten Waypoint, zu dem gegangen werden soll.
    /// </summary>
    public Vector2f wayPointToWalkTo;

    /// <summary>
    /// Funktion zum Aktualisieren des Gameobjects.
    /// </summary>
    /// <param name="deltaTime">Die Zeit zwischen vorherigem und aktuellem Frame.</param>
    public abstract void Update(float deltaTime);

    /// <summary>
    /// Funktion zum Zeichnen des GameObjekts
    /// </summary>
    /// <param name="window">Das Fenster.</param>
    public abstract void Draw(RenderWindow window);


    /// <summary>
    /// Funktion zum Initialisieren des Towers.
    /// </summary>
    /// <param name="position">Position des Towers.</param>
    /// <param name="Level">Levelblaupause, in der dieser Tower aufgerufen wird.</param>
    /// <param name="Sprite">Tower sein Sprite.</param>
    /// <param name="Window">Das Fenster.</param>
    public virtual void InitializeTower(Vector2f position, LevelBlueprint Level, Sprite Sprite,RenderWindow Window)
    {   
    }


    /// <summary>
    /// Funktion zum Initialisieren des Gegners.
    /// </summary>
    /// <param name="position">Position des Gegners.</param>
    /// <param name="Level">Levelblaupause, in der dieser Gegner aufgerufen wird.</param>
    /// <param name="Window">Das Fenster.</param>
    public virtual void InitializeEnemy(Vector2f position, LevelBlueprint Level,RenderWindow Window)
    {
        
    }

    /// <summary>
    /// Funktion zum Initialisieren der Projektile.
    /// </summary>
    /// <param name="position">Position des Projektil.</param>
    /// <param name="Level">Levelblaupause, in der diese Projektile aufgerufen wird.</param>
    /// <param name="Target">Gegner, auf den des Projektil losfliegt</param>
    /// <param name="Window">Das Fenster.</param>
    /// <param name="Damage">Schaden zum verrechnen am Gegner, wenn das Projektil ankommt.</param>
    public virtual void InitializeProjectile(Vector2f position, LevelBlueprint Level, GameObject Target, RenderWindow Window, int Damage)
    {
        
    }

    /// <summary>
    /// Funktion zum Spawnen des Fundaments des Towers.
    /// </summary>
    /// <param name="foundationSprite">Das Fundament Sprite.</param>
    /// <param name="foundationPosition">Position des Fundaments.</param>
    public virtual void SpawnTowerFoundation(Sprite foundationSprite, Vector2f foundationPosition)
    {
        
    }

    /// <summary>
    /// Funktion zum Bekommen des nächsten Ziel des Towers.
    /// </summary>
    public virtual void GetNewTarget()
    {
        
    }


    /// <summary>
    /// Funktion zum überprüfen ob der Gegner noch am Leben ist.
    /// </summary>
    public virtual void TargetStillAlive()
    {
        
    }

    /// <summary>
    /// Funktion zum schiessen auf einen Gegner.
    /// </summary>
    public virtual void Shoot()
    {
        
    }

    /// <summary>
    /// Funktion zum Spawnen des Archers towers.
    /// </summary>
    public virtual void SpawnArcherTower()
    {
        
    }

    /// <summary>
    /// Funktion zum Spawnen des Mageturms.
    /// </summary>
    public virtual void SpawnMageTower()
    {
        
    }

    /// <summary>
    /// Funktion zum Spawnen des Morterturms.
    /// </summary>
    public virtual void SpawnMorterTower()
    {
        
    }

    /// <summary>
    /// Funktion zum Upgraden eines Tower.
    /// </summary>
    public virtual void UpgradeTower()
    {
        
    }

    /// <summary>
    /// Funktion zum Laden des Tower Kaufmenüs .
    /// </summary>
    /// <param name="position">Position des Menü</param>
    public virtual void LoadTowerSelectMenu(Vector2f position)
    {
        
    }

    /// <summary>
    /// Funktion zum Laden des Tower Upgrademenüs .
    /// </summary>
    /// <param name="position">Position des Menü</param>
    public virtual void LoadTowerUpgradeMenu(Vector2f position)
    {
        
    }

    /// <summary>
    /// Funktion zum Entfernen des Tower Kaufmenüs .
    /// </summary>
    public virtual void UnloadTowerMenu()
    {
        
    }

    /// <summary>
    /// Überprüfen, ob der Platz zum kaufen eines Towers gedrückt wurde.
    /// </summary>
    /// <returns>Boolean ob der Tower gedrückt wurde oder nicht </returns>
    public virtual bool CheckIfClicked()
    {
        // By default nothing counts as clicked; only subclasses that override this report a click.
        return false;
    }


    /// <summary>
    /// Überprüfen ob der Gegner seinen Wegpunkt erreicht hat.
    /// </summary>
    public virtual void CheckIfWaypointReached()
    {
        
    }

    /// <summary>
    /// Funktion, um den nächsten Wegpunkt zu erhalten.
    /// </summary>
    public virtual void GetNextWaypoint()
    {
        
    }

    /// <summary>
    /// Funktion, um das Gameobjekt zu zerstören.
    /// </summary>
    public virtual void Die()
    {
        
    }

    /// <summary>
    /// Die Position des Gameobjects.
    /// </summary>
    /// <returns>Die aktuelle Position des GameObjects.</returns>
    public virtual Vector2f GetPosition()
    {
        // This default returns the Transformable position; the enemies override it with their
        // sprite position, which the base Position does not track.
        return Position;
    }

    /// <summary>
    /// Der Gegner soll Schaden bekommen.
    /// </summary>
    /// <param name="damage">Der Schaden der abgezogen werden soll.</param>
    public virtual void GetDamage(int damage)
    {
        
    }

    /// <summary>
    /// Norniert den nächsten Richtungsvektor für die Gegner, um den nächsten Wegpunkt zu erreichen.
    /// </summary>
    /// <returns>Der neue Richtungsvektor.</returns>
    public virtual Vector2f UpdateTheDirectionVector()
    {
        // This default returns the zero vector; callers get no direction unless a subclass
        // overrides it.
        return new Vector2f();
    }
   
    /// <summary>
    /// Der Projektil soll Schaden anrichten.
    /// </summary>
    public virtual void DealDamage()
    {
        
    }

    /// <summary>
    /// Funktion, um den Movingvector von Projektilen zu setzen.
    /// </summary>
    public virtual void SetNewMovingDVector()
    {
        
    }

}
