/*
 * Holds the shared state and hooks of a playable level. It is a Scene subclass that keeps gold,
 * hp, wave counters, object lists and HUD text in public fields, which level code and the objects
 * it creates read and write directly. Every concrete level must implement the two abstract gold
 * methods. The other hooks, including pause and wave loading, do nothing unless a level overrides
 * them.
 */
using SFML.Graphics;
using SFML.System;
using System.Collections.Generic;

public abstract class LevelBlueprint : Scene
{
	public int gold, hp;

    public List<GameObject> gameObjects = new List<GameObject>();

    public  List<GameObject> towers = new List<GameObject>();
    public List<GameObject> enemies = new List<GameObject>();
    /// <summary>
    /// Enemies queued for the current wave but not yet on the field; LevelTwo moves them into
    /// enemies one at a time.
    /// </summary>
    public List<GameObject> enemiesThisWave = new List<GameObject>();

    public List<GameObject> projectile = new List<GameObject>();
    public List<Sprite> gameOverlays = new List<Sprite>();
    public List<Button> gameButtons = new List<Button>();
    /// <summary>
    /// Path points that enemies follow, in list order.
    /// </summary>
    public List<Vector2f> wayPoints = new List<Vector2f>();

    public List<Vector2f> positionOfTowers = new List<Vector2f>();

    public int wave;
    public bool readyForNextWave;
    public float timeBetweenEnemies;
    public float gameTime;
    public Sprite mapSprite;
    public Texture mapTexture;
    public bool drawText;
    public bool isInPauseMenu;
    public bool isInGameState;
    public int indexOfStorryText;
    public Text GoldText;
    public Text HealthText;
    public Font font;

	
	public abstract void AddGold(int amountOfAddetGold);
    public abstract void SubtractGold(int amountOfSubtractedGold);

    public virtual void Initialize(RenderWindow window, Game game) {
    }
	
	 public virtual void Update(float deltaTime) {
	 }
	 public virtual void Draw(RenderWindow window) {
	 }
	 public virtual void DeInitialize() {
	 }
	 public virtual void LoadStartmenu() {
	 }
	 public virtual void LoadLevelOne() {
	 }
	 public virtual void LoadLevelTwo() {
	 }
	 public virtual void LoadLevelThree() {
	 }
	
	//pause menu
	public virtual void UILoadPauseMenu() { }
    public virtual void UIUnLoadPauseMenu() { }
	
	//New Wave
	public virtual void LoadNextWave() { }

}
