/*
 * Runs the first level as a three-state scene: a story sequence of text images, the tower-defence
 * game, and an end screen with a star rating. Initialize sets starting values and the path, then
 * calls LoadStorryState. Each frame Update advances the state machine and calls LoadGameState,
 * LoadNextWave and LoadEndState when their conditions are met, while Draw renders whatever lists
 * the current state has filled. Overlays, buttons, enemies, towers and projectiles live in lists
 * shared with the base class, and each Load method swaps in fresh overlay and button lists. Scene
 * changes go through the Game reference by setting its flags and current scene.
 */
using System;
using SFML.Graphics;
using SFML.System;
using System.Collections.Generic;
using System.Linq;


public class LevelOne : LevelBlueprint
{
    private Game game;//the ref to the game class
    /// <summary>
    /// The pause-menu buttons and overlay are kept apart from gameButtons and gameOverlays so that
    /// pausing can show them without discarding the game's own UI; UILoadPauseMenu fills both.
    /// </summary>
    List<Button> buttonsForPauseMenu = new();
    List<Sprite> overlayForPauseMenu = new();
    private RenderWindow window;//the window to render to
    /// <summary>
    /// Update switches on this value; the code here only ever moves the scene forward, from story
    /// to game to end.
    /// </summary>
    public enum allStatesOfTheScene{storryState,gameState,endState}//sets the diffrent states of the scene
    public allStatesOfTheScene currentStateOfTheScene;//current state of the scene
    /// <summary>
    /// Guards UILoadPauseMenu so the pause overlay and buttons are built once per Initialize rather
    /// than added again on every pause.
    /// </summary>
    public bool pauseMenuIsLoaded;
    /// <summary>
    /// Must run before Update or Draw, because it sets game and window and fills wayPoints and
    /// positionOfTowers, which LoadGameState and the enemies use; it ends in the story state via
    /// LoadStorryState.
    /// </summary>
    public override void Initialize(RenderWindow Window, Game Game)
    {
        game = Game;
        window = Window;
        wave = 0;
        readyForNextWave = false;
        drawText = false;
        font = new Font("./Assets/fonts/arial.ttf");
        // These texts are built before hp and gold are assigned, so they show the earlier values;
        // drawText stays false until LoadGameState, and Update rebuilds both on every unpaused
        // game-state frame, so the older text is never drawn.
        GoldText = new Text("Gold: " + gold.ToString(), font, 20);
        GoldText.Position = new Vector2f(61, 967);
        HealthText = new Text("HP :" + hp.ToString(), font, 20);
        HealthText.Position = new Vector2f(61, 1007);
        hp = 100;
        gold = 20;
        gameTime = 0;
        indexOfStorryText = 0;
        isInPauseMenu = false;
        pauseMenuIsLoaded = false;
        currentStateOfTheScene = allStatesOfTheScene.storryState;
        // Five tower slots; LoadGameState places one empty TowerBase at each position.
        positionOfTowers = new List<Vector2f>{new(868, 374), new(1275, 374), new(938, 713), new(938, 1015), new(1511, 1015)};
        // Path points in walking order; the first lies left of the screen edge at y 148, the same
        // height at which LoadNextWave spawns enemies at (0, 148), and the last is at y 1092, past
        // the bottom bar placed at y 935.
        wayPoints = new List<Vector2f>
        {   new(-98, 148),new(162, 148),new(264, 98),new(393, 148),
            new(1296, 148),new(1416, 223),new(1448, 325),new(1409, 436),
            new(1313, 496),new(760, 496),new(642, 547) ,new(601, 666),
            new(653, 794),new(768, 842),new(1043, 842),new(1146, 896), new(1183, 991), new(1183, 1092)};
        LoadStorryState();
    }

    /// <summary>
    /// Resets shared lists so the level can be initialized again from scratch. pauseMenuIsLoaded is
    /// not reset here; Initialize resets it, so the next pause builds the overlay and buttons anew.
    /// </summary>
    public override void DeInitialize()
    {
        wave = 0;
        gameObjects.Clear();
        gameOverlays.Clear();
        gameButtons.Clear();
        enemiesThisWave.Clear();
        enemies.Clear();
        towers.Clear();
        projectile.Clear();
        wayPoints.Clear();
        buttonsForPauseMenu.Clear();
        overlayForPauseMenu.Clear();
    }
    public override void Update(float deltaTime)
    {
        switch(currentStateOfTheScene)
        {
            case allStatesOfTheScene.storryState://state when the scene is loadded with the story text and buttons
                // indexOfStorryText is only read here. Values 1 to 3 replace the last overlay,
                // which LoadStorryState adds as the text box, with the next text image, and any
                // value above 3 leaves the story. Replacing by index relies on the text box
                // staying last in gameOverlays.
                if(indexOfStorryText == 1)
                {
                    Sprite sprite = new Sprite(new Texture("./Assets/UI_Elements/Overlay_In_Game/Level_One_Text/Text_Two.png"));
                    sprite.Position = new Vector2f(569, 250);
                    gameOverlays[gameOverlays.Count() - 1] = sprite;
                }else if(indexOfStorryText == 2)
                {
                    Sprite sprite = new Sprite(new Texture("./Assets/UI_Elements/Overlay_In_Game/Level_One_Text/Text_Three.png"));
                    sprite.Position = new Vector2f(569, 250);
                    gameOverlays[gameOverlays.Count() - 1] = sprite;
                }else if(indexOfStorryText == 3)
                {
                    Sprite sprite = new Sprite(new Texture("./Assets/UI_Elements/Overlay_In_Game/Level_One_Text/Text_Four.png"));
                    sprite.Position = new Vector2f(569, 250);
                    gameOverlays[gameOverlays.Count() - 1] = sprite;
                }else if(indexOfStorryText > 3)
                {
                    // LoadGameState replaces gameOverlays and gameButtons, so the story overlays
                    // and the next-text button are dropped before the state changes.
                    LoadGameState();
                    isInGameState = true;
                    currentStateOfTheScene = allStatesOfTheScene.gameState;
                }

                foreach (Button button in gameButtons)//updates buttons
                {
                    button.Update(deltaTime,window);
                }
                break;
            case allStatesOfTheScene.gameState://state when the user is playing the game on the scene. gameobjects only get updated inthis state

                if(!isInPauseMenu)//if not in pause menu this will run
                {   
                    // The HUD text is rebuilt every frame, so changes to gold and hp appear on
                    // screen within one frame.
                    GoldText = new Text("Gold: " + gold.ToString(), font, 20);
                    GoldText.Position = new Vector2f(61, 967);
                    HealthText = new Text("HP :" + hp.ToString(), font, 20);
                    HealthText.Position = new Vector2f(61, 1007);
                    // Both timers advance only while unpaused, so pausing also freezes enemy
                    // release.
                    gameTime += deltaTime;
                    timeBetweenEnemies += deltaTime;
                    // A new wave loads only when the queue is empty, readyForNextWave is set and
                    // fewer than 8 waves have been loaded. LoadNextWave reads wave before it is
                    // incremented here, so the first load uses case 0 and leaves wave at 1.
                    if(enemiesThisWave.Count() == 0 && readyForNextWave && wave < 8)
                    {
                        LoadNextWave();
                        timeBetweenEnemies = 0;
                        wave++;
                    }else if(timeBetweenEnemies > 2 && readyForNextWave && wave <= 8 && enemiesThisWave.Count() != 0)
                    {
                        enemies.Add(enemiesThisWave[enemiesThisWave.Count() - 1]);
                        enemiesThisWave.RemoveAt(enemiesThisWave.Count() - 1);
                        timeBetweenEnemies = 0;
                    }
                    // gameObjects is rebuilt each frame. Towers and enemies are sorted by y so
                    // that lower objects draw over higher ones, and projectiles are appended after
                    // the sort so they always draw on top. Draw uses this list, so only objects in
                    // towers, enemies or projectile are updated and drawn.
                    List<GameObject> tempGameObjects = new();
                    tempGameObjects.AddRange(towers);
                    tempGameObjects.AddRange(enemies);
                    tempGameObjects.Sort((GameObject obj1, GameObject obj2) => obj1.position.Y.CompareTo(obj2.position.Y));
                    tempGameObjects.AddRange(projectile);
                    gameObjects = tempGameObjects;
                    foreach (GameObject gameObject in gameObjects)//updates gameobjects
                    {
                        gameObject.Update(deltaTime);
                    }
                    foreach (Button button in gameButtons)//updates buttons
                    {
                        button.Update(deltaTime,window);
                    }
                }else
                {
                    // While paused only the pause buttons react; game objects, timers and the HUD
                    // text stay as they were.
                    foreach (Button button in buttonsForPauseMenu)//updates buttons
                    {
                        button.Update(deltaTime,window);
                    }
                }
                // These end checks run even while paused. hp at or below 0 ends the level, and
                // LoadEndState then picks the failed overlay.
                if(hp <= 0)
                {
                    LoadEndState();
                    isInGameState = false;
                    currentStateOfTheScene = allStatesOfTheScene.endState;
                }
                // wave becomes 7 as soon as the case-6 batch is loaded, so once that batch has
                // left the queue and no enemy remains, the level ends.
                if(wave >= 7 && enemiesThisWave.Count() == 0 && enemies.Count() == 0)
                {
                    LoadEndState();
                    isInGameState = false;
                    currentStateOfTheScene = allStatesOfTheScene.endState;
                }
                break;
            case allStatesOfTheScene.endState://the end of the scene is where the user has died or comlpleted the game
            // Only the end-screen buttons are updated; remaining game objects are still drawn but
            // no longer move.
            foreach (Button button in gameButtons)//updates buttons
            {
                button.Update(deltaTime,window);
            }
                break;
        }
    }
    public override void Draw(RenderWindow window)//draw gameobjects depending on the state of the level
    {
        // Draws back to front: map, game objects, then either the normal UI or the pause UI, then
        // the HUD text on top. Game objects stay visible behind the pause overlay.
        window.Clear(Color.Red);
        window.Draw(mapSprite);//draws map to buffer
        foreach (GameObject gameObject in gameObjects)//draws gameobjects to buffer
        {
            gameObject.Draw(window);
        }
        if(!isInPauseMenu)
        {
            foreach (Sprite sprite in gameOverlays)//draws overlays to buffer
            {
                window.Draw(sprite);
            }
            foreach (Button button in gameButtons)//draws buttons to buffer
            {
                button.Draw(window);
            }
        }else
        {
            foreach (Sprite sprite in overlayForPauseMenu)//draws overlays to buffer
            {
                window.Draw(sprite);
            }
            foreach (Button button in buttonsForPauseMenu)//draws buttons to buffer
            {
                button.Draw(window);
            }
        }
        if(drawText)
        {
            window.Draw(HealthText);
            window.Draw(GoldText);
        }
        window.Display();//draws buffer
    }
    public void LoadStorryState()
    {
        // The story state uses the map, the bottom bar, a text background and the first text
        // image, with one button. The text image must be added last, because Update swaps the last
        // overlay for the later texts.
        mapTexture = new Texture("./Assets/Maps/LevelOne/LevelOneStorryState.png");//creates a new texture with the spcicifed path 
        mapSprite = new Sprite(mapTexture);//creates a new sprite with the path
        mapSprite.Position = new Vector2f(0, 0);//changes possition of map to 0
        //creates new overlays buttons and adds them to lists
        Sprite bottomBar = new Sprite(new Texture("./Assets/UI_Elements/Overlay_In_Game/BottomBar.png"));
        bottomBar.Position = new Vector2f(0, 935);
        gameOverlays.Add(bottomBar);
        Sprite backgroundForText = new Sprite(new Texture("./Assets/UI_Elements/Overlay_In_Game/Backround_for_Text.png"));
        backgroundForText.Position = new Vector2f(505, 172);
        gameOverlays.Add(backgroundForText);
        Sprite textBox = new Sprite(new Texture("./Assets/UI_Elements/Overlay_In_Game/Level_One_Text/Text_One.png"));
        textBox.Position = new Vector2f(569, 250);
        gameOverlays.Add(textBox);
        NextTextButton nextTextButton = new NextTextButton();
        nextTextButton.Initialize(this, new Texture("./Assets/UI_Elements/Buttons/InGame/NextLevel.png"), new Vector2f(878,825));
        gameButtons.Add(nextTextButton);
    }
    /// <summary>
    /// Assigns new lists instead of clearing the old ones, so the story overlays and button are
    /// dropped in one step. gameObjects starts empty and is filled on the next Update.
    /// </summary>
    public void LoadGameState()
    {
        mapTexture = new Texture("./Assets/Maps/LevelOne/LevelOne.png");//path of map
        mapSprite =  new Sprite(mapTexture);//creates a sprite to use
        drawText = true;
        //creates new overlays buttons and adds them to lists
        List<GameObject> tempListGameObjects = new List<GameObject>();
        List<Sprite> tempListSprites = new List<Sprite>();
        List<Button> tempListButton = new List<Button>();
        Sprite bottomBar = new Sprite(new Texture("./Assets/UI_Elements/Overlay_In_Game/BottomBar.png"));
        bottomBar.Position = new Vector2f(0, 935);
        tempListSprites.Add(bottomBar);
        LoadPauseMenuButton pauseButton = new LoadPauseMenuButton();
        pauseButton.Initialize(this,new Texture("./Assets/UI_Elements/Buttons/InGame/Pause.png"), new Vector2f(1674,57));
        tempListButton.Add(pauseButton);
        NextWaveButton waveButton = new NextWaveButton();
        waveButton.Initialize(this, new Texture("./Assets/UI_Elements/Buttons/InGame/NextW.png"), new Vector2f(1703,938));
        tempListButton.Add(waveButton);
        gameObjects = tempListGameObjects;
        gameOverlays = tempListSprites;
        gameButtons = tempListButton;
        // towers is appended to, not replaced, so it relies on DeInitialize having cleared it
        // after any earlier run.
        foreach (Vector2f pos in positionOfTowers)//loads in all towers
        {
            TowerBase tower = new TowerBase();
            tower.InitializeTower(pos,this,new Sprite(new Texture("./Assets/Towers/Empty/dot.png")),window);
            towers.Add(tower);
        }
    }
    public void LoadEndState()
    {
        // Leaves the pause menu and hides the HUD so that the end overlay and its buttons are the
        // ones drawn and updated.
        isInPauseMenu = false;
        drawText = false;
        mapTexture = new Texture("./Assets/Maps/LevelOne/LevelOneStorryState.png");//path of map
        mapSprite =  new Sprite(mapTexture);//creates a sprite to use
        mapSprite.Position = new Vector2f(0, 0);//changes possition of map to 0
        //creates new overlays buttons and adds them to lists
        List<Sprite> tempListSprites = new List<Sprite>();
        List<Button> tempListButton = new List<Button>();
        // The rating comes from the remaining hp: 100 or more gives three stars, 51 to 99 and 1 to
        // 50 both give the two-star image, and 0 or below gives the failed image. For example, hp
        // 75 matches the second case.
        switch(hp)
        {
            case var n when n >= 100:
                Sprite spriteThreeStar = new Sprite(new Texture("./Assets/UI_Elements/Overlay_End_Of_Level/ThreeStar.png"));
                spriteThreeStar.Position = new Vector2f(640, 139);
                tempListSprites.Add(spriteThreeStar);
                break;
            case var n when n < 100 && n > 50:
                Sprite spriteTwoStar = new Sprite(new Texture("./Assets/UI_Elements/Overlay_End_Of_Level/TwoStar.png"));
                spriteTwoStar.Position = new Vector2f(640, 139);
                tempListSprites.Add(spriteTwoStar);
                break;
            case var n when n <= 50 && n > 0:
                Sprite spriteTwoStar1 = new Sprite(new Texture("./Assets/UI_Elements/Overlay_End_Of_Level/TwoStar.png"));
                spriteTwoStar1.Position = new Vector2f(640, 139);
                tempListSprites.Add(spriteTwoStar1);
                break;
            default:
                Sprite failed = new Sprite(new Texture("./Assets/UI_Elements/Overlay_End_Of_Level/Failed.png"));
                failed.Position = new Vector2f(640, 139);
                tempListSprites.Add(failed);
                break;
        }
        // Both end buttons are offered whatever the rating, including after a failed run.
        StartmenuButton buttonEndMenu = new StartmenuButton();
        buttonEndMenu.Initialize(this,new Texture("./Assets/UI_Elements/Buttons/InGame/Home.png"), new Vector2f(749,856));
        tempListButton.Add(buttonEndMenu);
        LevelTwoButton buttonLevel2 = new LevelTwoButton();
        buttonLevel2.InitializeLevel(this, new Texture("./Assets/UI_Elements/Buttons/InGame/NextLevel.png"), new Vector2f(1009,856));
        tempListButton.Add(buttonLevel2);
        gameOverlays = tempListSprites;
        gameButtons = tempListButton;
    }
    /// <summary>
    /// The gold change takes effect at once; the HUD shows the new value on the next unpaused
    /// game-state Update.
    /// </summary>
    public override void AddGold(int amountOfAddetGold)//adds gold
    {
        gold += amountOfAddetGold;
    }
    public override void SubtractGold(int amountOfSubtractedGold)//subs gold
    {
        gold -= amountOfSubtractedGold;
    }
    /// <summary>
    /// Hands this level to Game as oldLevel with the swap flag raised, and initializes the second
    /// level with the same window before currentScene switches, so it is ready by the time it
    /// becomes current.
    /// </summary>
    public override void LoadLevelTwo()
    {
        game.oldLevel = this;//refrance of the level to use 
        game.swapFromLevelToLevel = true;//lets the game class know to swap
        game.levels[1].Initialize(window,game);//calls the initliaze function
        game.currentScene = Game.allScenes.LevelTwo;//sets the current scene to a new scene values
    }
    /// <summary>
    /// Works like LoadLevelTwo but targets the start menu, which is initialized before currentScene
    /// changes.
    /// </summary>
    public override void LoadStartmenu()
    {
        game.oldLevel = this;//refrance of the level to use 
        game.swapFromLevelToStart = true;//lets the game class know to swap
        game.startmenu.Initialize(window, game);//calls the initliaze function
        game.currentScene = Game.allScenes.Startmenu;//sets the current scene to a new scene values
    }

    /// <summary>
    /// Builds the pause overlay and its resume and home buttons only on the first call after
    /// Initialize, then sets isInPauseMenu so that Update and Draw switch to the pause lists.
    /// </summary>
    public override void UILoadPauseMenu()
    {
        if(!pauseMenuIsLoaded)
        {
            Sprite overlayPause = new Sprite(new Texture("./Assets/UI_Elements/Overlay_In_Game/PauseMenu.png"));//overlay texture
            overlayPause.Position = new Vector2f(640, 139);//position
            overlayForPauseMenu.Add(overlayPause);//adds texture to list
            UnLoadPauseMenuButton resumeButton = new UnLoadPauseMenuButton();//button class
            resumeButton.Initialize(this,new Texture("./Assets/UI_Elements/Buttons/InGame/Resume.png"), new Vector2f(1009,856));//texture & position
            buttonsForPauseMenu.Add(resumeButton);//buttons added to list
            StartmenuButton homeButton = new StartmenuButton();//button class
            homeButton.Initialize(this,new Texture("./Assets/UI_Elements/Buttons/InGame/Home.png"), new Vector2f(749,856));//texture & position
            buttonsForPauseMenu.Add(homeButton);//buttons added to list
            pauseMenuIsLoaded = true;
        }
        isInPauseMenu = true;
    }
    /// <summary>
    /// Only the flag is cleared; the pause lists are kept for the next pause.
    /// </summary>
    public override void UIUnLoadPauseMenu()//unloads pause menu
    {
        isInPauseMenu = false;
    }
    /// <summary>
    /// Fills enemiesThisWave for the current wave index, and Update later moves them into enemies;
    /// every enemy starts at (0, 148). Counts: case 0 gives 4 skeletons; case 1 gives 2 × (3
    /// skeletons + soldier) = 8; case 2 gives 2 × (3 + soldier + mage) = 10; case 3 gives 3 × (4 +
    /// soldier + mage) = 18; cases 4 to 7 give 4 × (4 + soldier + mage) = 24.
    /// </summary>
    public override void LoadNextWave()
    {
        switch(wave)
        {
            case 0:
                for (int i = 0; i < 4; i++)
                {
                    Skelleton enemy = new Skelleton();
                    enemy.InitializeEnemy(new Vector2f(0,148),this, window);
                    enemiesThisWave.Add(enemy);
                }
                readyForNextWave = false;
                break;
            case 1:
                for (int i = 0; i < 2; i++)
                {
                    for (int j = 0; j < 3; j++)
                    {
                        Skelleton enemy = new Skelleton();
                        enemy.InitializeEnemy(new Vector2f(0,148),this, window);
                        enemiesThisWave.Add(enemy);
                    }
                    Soldier enemySoldier = new Soldier();
                    enemySoldier.InitializeEnemy(new Vector2f(0,148),this, window);
                    enemiesThisWave.Add(enemySoldier);
                }
                readyForNextWave = false;
                break;
            case 2:
                for (int i = 0; i < 2; i++)
                {
                    for (int j = 0; j < 3; j++)
                    {
                        Skelleton enemy = new Skelleton();
                        enemy.InitializeEnemy(new Vector2f(0,148),this, window);
                        enemiesThisWave.Add(enemy);
                    }
                    Soldier enemySoldier = new Soldier();
                    enemySoldier.InitializeEnemy(new Vector2f(0,148),this, window);
                    enemiesThisWave.Add(enemySoldier);
                    Mage enemyMage = new Mage();
                    enemyMage.InitializeEnemy(new Vector2f(0,148),this, window);
                    enemiesThisWave.Add(enemyMage);
                }
                readyForNextWave = false;
                break;
            case 3:
                for (int i = 0; i < 3; i++)
                {
                    for (int j = 0; j < 4; j++)
                    {
                        Skelleton enemy = new Skelleton();
                        enemy.InitializeEnemy(new Vector2f(0,148),this, window);
                        enemiesThisWave.Add(enemy);
                    }
                    Soldier enemySoldier = new Soldier();
                    enemySoldier.InitializeEnemy(new Vector2f(0,148),this, window);
                    enemiesThisWave.Add(enemySoldier);
                    Mage enemyMage = new Mage();
                    enemyMage.InitializeEnemy(new Vector2f(0,148),this, window);
                    enemiesThisWave.Add(enemyMage);
                }
                readyForNextWave = false;
                break;
            case 4:
                for (int i = 0; i < 4; i++)
                {
                    for (int j = 0; j < 4; j++)
                    {
                        Skelleton enemy = new Skelleton();
                        enemy.InitializeEnemy(new Vector2f(0,148),this, window);
                        enemiesThisWave.Add(enemy);
                    }
                    Soldier enemySoldier = new Soldier();
                    enemySoldier.InitializeEnemy(new Vector2f(0,148),this, window);
                    enemiesThisWave.Add(enemySoldier);
                    Mage enemyMage = new Mage();
                    enemyMage.InitializeEnemy(new Vector2f(0,148),this, window);
                    enemiesThisWave.Add(enemyMage);
                }
                readyForNextWave = false;
                break;
            case 5:
                for (int i = 0; i < 4; i++)
                {
                    for (int j = 0; j < 4; j++)
                    {
                        Skelleton enemy = new Skelleton();
                        enemy.InitializeEnemy(new Vector2f(0,148),this, window);
                        enemiesThisWave.Add(enemy);
                    }
                    Soldier enemySoldier = new Soldier();
                    enemySoldier.InitializeEnemy(new Vector2f(0,148),this, window);
                    enemiesThisWave.Add(enemySoldier);
                    Mage enemyMage = new Mage();
                    enemyMage.InitializeEnemy(new Vector2f(0,148),this, window);
                    enemiesThisWave.Add(enemyMage);
                
                }
                readyForNextWave = false;
                break;
            case 6:
                for (int i = 0; i < 4; i++)
                {
                    for (int j = 0; j < 4; j++)
                    {
                        Skelleton enemy = new Skelleton();
                        enemy.InitializeEnemy(new Vector2f(0,148),this, window);
                        enemiesThisWave.Add(enemy);
                    }
                    Soldier enemySoldier = new Soldier();
                    enemySoldier.InitializeEnemy(new Vector2f(0,148),this, window);
                    enemiesThisWave.Add(enemySoldier);
                    Mage enemyMage = new Mage();
                    enemyMage.InitializeEnemy(new Vector2f(0,148),this, window);
                    enemiesThisWave.Add(enemyMage);
                }
                readyForNextWave = false;
                break;
            case 7:
                for (int i = 0; i < 4; i++)
                {
                    for (int j = 0; j < 4; j++)
                    {
                        Skelleton enemy = new Skelleton();
                        enemy.InitializeEnemy(new Vector2f(0,148),this, window);
                        enemiesThisWave.Add(enemy);
                    }
                    Soldier enemySoldier = new Soldier();
                    enemySoldier.InitializeEnemy(new Vector2f(0,148),this, window);
                    enemiesThisWave.Add(enemySoldier);
                    Mage enemyMage = new Mage();
                    enemyMage.InitializeEnemy(new Vector2f(0,148),this, window);
                    enemiesThisWave.Add(enemyMage);
                }
                readyForNextWave = false;
                break;
            // This case queues 16 skeletons and, unlike the other cases, leaves readyForNextWave
            // unchanged.
            case 8:
                for (int i = 0; i < 4; i++)
                {
                    for (int j = 0; j < 4; j++)
                    {
                        Skelleton enemy = new Skelleton();
                        enemy.InitializeEnemy(new Vector2f(0,148),this, window);
                        enemiesThisWave.Add(enemy);
                    }
                }
                break;
            default:
                break;
        }
    }
}
