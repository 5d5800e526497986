/*
 * Runs one level of a tower-and-enemy game as a three-phase state machine: story pages, then
 * wave-based play, then an end screen. Initialize resets counters, sets the tower slots and the
 * enemy waypoint path, and calls LoadStorryState. Each frame, Update acts on
 * currentStateOfTheScene, and the Load methods swap the shared gameOverlays and gameButtons lists
 * when the phase changes. During play, LoadNextWave fills enemiesThisWave, and Update moves those
 * enemies into enemies one at a time. Draw renders the map, then game objects, then either the
 * normal UI or the pause menu. DeInitialize empties the shared lists so the level can be
 * initialized again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SFML.Graphics;
using SFML.System;

public class LevelThree : LevelBlueprint
{
    private Game game;
    private RenderWindow window;
    /// <summary>
    /// Chooses which branch of Update runs. The only moves in this file are storryState to
    /// gameState to endState.
    /// </summary>
    public allStatesOfTheScene currentStateOfTheScene;

    //Relics for the pausemenu
   private List<Sprite> overlayForPauseMenu = new List<Sprite>();
    /// <summary>
    /// Filled once by UILoadPauseMenu. Draw and Update use it instead of gameButtons while
    /// isInPauseMenu is set.
    /// </summary>
    private List<Button> buttonsForPauseMenu = new List<Button>();
    /// <summary>
    /// Keeps UILoadPauseMenu from adding the pause sprites and buttons a second time. Initialize
    /// resets it, so the lists that DeInitialize clears are rebuilt on the first pause after
    /// re-initializing.
    /// </summary>
    public bool pauseMenuIsLoaded;


    public override void Initialize(RenderWindow Window, Game Game)
    {
        this.game = Game;
        this.window = Window;

        //Logikstuff (Gold, HP, Wave,...)
        wave = 0;
        readyForNextWave = false;
        drawText = false;
        font = new Font("./Assets/fonts/arial.ttf");
        // These texts use gold and hp as they stand before the assignments below. They are only
        // drawn once LoadGameState sets drawText, and Update rebuilds them every game-state frame.
        GoldText = new Text("Gold: " + gold, font, 20);
        GoldText.Position = new Vector2f(61, 967);
        HealthText = new Text("HP :" + hp, font, 20);
        HealthText.Position = new Vector2f(61, 1007);
        hp = 100;
        gold = 20;
        gameTime = 0;

        // Selects the story page. Update shows pages for 1 to 3 and leaves the story phase once
        // the value passes 3.
        indexOfStorryText = 0;

        isInPauseMenu = false;
        pauseMenuIsLoaded = false;

        //Sets the beginning State 
        currentStateOfTheScene = allStatesOfTheScene.storryState;


        //P  The position the towerscan be set from
        positionOfTowers = new List<Vector2f>()
        {
            new Vector2f(1375,389),
            new Vector2f(1375,680),
            new Vector2f(1641,944),
            new Vector2f(903,427),
            new Vector2f(379,453),
            new Vector2f(494,786)
        };

        //Waypoints for the enemies
        wayPoints = new List<Vector2f>()
        {
            new Vector2f(1448, 39),
            new Vector2f(1442, 682),
            new Vector2f(1391, 771),
            new Vector2f(1288, 823),
            new Vector2f(1198, 799),
            new Vector2f(1128, 735),
            new Vector2f(1110, 630),
            new Vector2f(1103, 364),
            new Vector2f(1081, 302),
            new Vector2f(1041, 258),
            new Vector2f(973, 229),
            new Vector2f(668, 224),
            new Vector2f(594, 243),
            new Vector2f(564, 270),
            new Vector2f(526, 327),
            new Vector2f(511, 403),
            new Vector2f(486, 471),
            new Vector2f(444, 532),
            new Vector2f(379, 562),
            new Vector2f(306, 571),
            new Vector2f(236, 600),
            new Vector2f(187, 663),
            new Vector2f(169, 739),
            new Vector2f(195, 825),
            new Vector2f(250, 880),
            new Vector2f(334, 902),
            new Vector2f(413, 925),
            new Vector2f(468, 965),
            new Vector2f(500, 1026),
            new Vector2f(502, 1079)
        };

        // LoadStorryState appends to gameOverlays and gameButtons rather than replacing them, so
        // it relies on DeInitialize having emptied them.
        LoadStorryState();
    }

    /// <summary>
    /// This empties the shared lists so that another Initialize starts clean. positionOfTowers and
    /// gameTime are not cleared.
    /// </summary>
    public override void DeInitialize()
    {
        //sets "Spielstadt"
        wave = 0;
        this.gameObjects.Clear();
        this.gameOverlays.Clear();
        this.gameButtons.Clear();
        this.enemiesThisWave.Clear();
        this.enemies.Clear();
        this.towers.Clear();
        this.projectile.Clear();
        this.wayPoints.Clear();
        // The pause lists are cleared here, but pauseMenuIsLoaded is only reset in Initialize.
        this.buttonsForPauseMenu.Clear();
        this.overlayForPauseMenu.Clear();
    }

    public override void Update(float deltaTime)
    {
        switch (currentStateOfTheScene)
        {
            case allStatesOfTheScene.storryState:
                // This check runs on every storyState Update while the index stays at 1, so the
                // page texture is loaded and the sprite replaced on each such frame.
                if (indexOfStorryText == 1)
                {
                    Sprite textBox = new Sprite(new Texture(@"./Assets/UI_Elements/Overlay_In_Game/Level_Three_Text/2.png"));
                    textBox.Position = new Vector2f(569,250);
                    
                    // Replaces the last overlay, which LoadStorryState adds last as the text box.
                    // Adding another overlay after it would make this swap out the wrong sprite.
                    gameOverlays[gameOverlays.Count()-1] = textBox;
                    
                }
                else if (indexOfStorryText == 2)
                {
                    Sprite textBox = new Sprite(new Texture(@"./Assets/UI_Elements/Overlay_In_Game/Level_Three_Text/3.png"));
                    textBox.Position = new Vector2f(569,250);
                    
                    gameOverlays[gameOverlays.Count()-1] = textBox;
                    
                }
                else if (indexOfStorryText == 3)
                {
                    Sprite textBox = new Sprite(new Texture(@"./Assets/UI_Elements/Overlay_In_Game/Level_Three_Text/4.png"));
                    textBox.Position = new Vector2f(569,250);
                    
                    gameOverlays[gameOverlays.Count()-1] = textBox;
                    
                }
                else if (indexOfStorryText > 3)
                {
                    // LoadGameState assigns new overlay and button lists, so the story background,
                    // text box and NextTextButton are dropped.
                    LoadGameState();
                    isInGameState = true;
                    this.currentStateOfTheScene = allStatesOfTheScene.gameState;
                }
                
                // Runs after any LoadGameState above, so on the transition frame this loops over
                // the new game-state buttons.
                foreach (var button in gameButtons)
                {
                    button.Update(deltaTime, window);
                }

                break;

            case allStatesOfTheScene.gameState:
                // While paused, gameTime, the spawn timer and all game objects stay frozen, and
                // only the pause menu buttons get updates.
                if(!isInPauseMenu){
                    gameTime += deltaTime;
                    // Rebuilt each frame so the bar shows the current gold and hp.
                    GoldText = new Text("Gold: " + gold, font, 20);
                    GoldText.Position = new Vector2f(61, 967);
                    HealthText = new Text("HP :" + hp, font, 20);
                    HealthText.Position = new Vector2f(61, 1007);
                    timeBetweenEnemies += deltaTime;

                    //Next Wave
                    if (enemiesThisWave.Count() == 0 && readyForNextWave && wave < 8)
                    {
                        LoadNextWave();
                        // Resetting the timer makes the first enemy of the new wave wait until the
                        // timer passes 2 again.
                        timeBetweenEnemies = 0;
                        wave++;
                    }
                    //Adding enemies to level if the time passed since last enemy spawned
                    else if (timeBetweenEnemies > 2 && readyForNextWave && wave <= 8 && enemiesThisWave.Count() != 0)
                    {
                        // Takes the enemy from the end of the list, so enemies spawn in reverse
                        // order of creation. In wave case 7 the boss is added first, so it spawns
                        // last.
                        enemies.Add(enemiesThisWave[enemiesThisWave.Count() - 1]);
                        enemiesThisWave.RemoveAt(enemiesThisWave.Count() - 1);
                        timeBetweenEnemies = 0;
                    }


                    //Sorts gameObjects according to the Y-Axis
                    List<GameObject> gameObjectsToSort = new List<GameObject>();
                    // Towers and enemies are sorted by Y, so objects lower on screen (greater Y)
                    // come later and Draw paints them over the ones above. List.Sort does not keep
                    // equal-Y objects in a fixed order.
                    gameObjectsToSort.AddRange(towers);
                    gameObjectsToSort.AddRange(enemies);
                    Comparison<GameObject> compareY = delegate (GameObject obj1, GameObject obj2)
                    {
                        return obj1.position.Y.CompareTo(obj2.position.Y);
                    };
                    gameObjectsToSort.Sort(compareY);
                    // Projectiles are appended after the sort, so they are always drawn on top of
                    // towers and enemies.
                    gameObjectsToSort.AddRange(projectile);


                    //Handles gameObject updates
                    gameObjects = gameObjectsToSort;
                    // gameObjects is a fresh list each frame. Any change an object makes to
                    // towers, enemies or projectile during its Update does not disturb this loop;
                    // it shows up on the next frame.
                    foreach (var gameObject in gameObjects)
                    {
                        gameObject.Update(deltaTime);
                    }

                    //Handles Button Updates
                    foreach (var button in gameButtons)
                    {
                        button.Update(deltaTime, window);
                    }
                }
                else  
                {       
                    //handles buttons if the pause menu is open
                    foreach(var button in buttonsForPauseMenu){
                        button.Update(deltaTime,window);
                    }
                }

                //Checks if the player lost the level
                if (hp <= 0)
                {
                    LoadEndState();
                    isInGameState = false;
                    this.currentStateOfTheScene = allStatesOfTheScene.endState;
                }

                //Checks if the player won the level 
                if (wave >= 8 && enemiesThisWave.Count() == 0 && enemies.Count() == 0)
                {
                    LoadEndState();
                    isInGameState = false;
                    this.currentStateOfTheScene = allStatesOfTheScene.endState;
                    return;
                }

                break;

            // In the end phase only the buttons are updated. gameObjects still holds the last
            // game-state list, so Draw shows those objects frozen under the result overlay.
            case allStatesOfTheScene.endState:
                foreach (var button in gameButtons)
                {
                    button.Update(deltaTime, window);
                }
                break;
        }
    }

    public override void Draw(RenderWindow window)
    {
        window.Clear(Color.Red);
        window.Draw(mapSprite);

        // Game objects are drawn before any overlay, so the bottom bar, story boxes and menus
        // cover them.
        foreach (var gameObject in gameObjects)
        {
            gameObject.Draw(window);
        }

        if (!isInPauseMenu){
            foreach (var sprite in gameOverlays)
            {
                window.Draw(sprite);
            }

            foreach (var button in this.gameButtons)
            {
                button.Draw(window);
            }
        } else {
            foreach (var sprite in overlayForPauseMenu)
            {
                window.Draw(sprite);
            }

            foreach (var button in this.buttonsForPauseMenu)
            {
                button.Draw(window);
            }
        }

        // The gold and hp texts are drawn after the menus, so they stay visible even over the
        // pause menu.
        if(drawText){
            window.Draw(HealthText);
            window.Draw(GoldText);
        }
        

        window.Display();
    }

    /// <summary>
    /// Builds the story phase by appending the bottom bar, text background and first page. The page
    /// sprite must stay the last overlay, because Update replaces gameOverlays' last entry to turn
    /// pages.
    /// </summary>
    public void LoadStorryState()
    {
        mapTexture = new Texture(@"./Assets/Maps/LevelThree/LevelThreeStorryState.png");
            mapSprite = new Sprite(mapTexture);
            mapSprite.Position = new Vector2f(0, 0);

            Sprite BackgroundOfBottomBar = new Sprite(new Texture(@"./Assets/UI_Elements/Overlay_In_Game/BottomBar.png"));
            BackgroundOfBottomBar.Position = new Vector2f(0,935);
            gameOverlays.Add(BackgroundOfBottomBar);

            Sprite BackgroundForText = new Sprite(new Texture(@"./Assets/UI_Elements/Overlay_In_Game/Backround_for_Text.png"));
            BackgroundForText.Position = new Vector2f(505,172);
            gameOverlays.Add(BackgroundForText);

            Sprite textBox = new Sprite(new Texture(@"./Assets/UI_Elements/Overlay_In_Game/Level_Three_Text/1.png"));
            textBox.Position = new Vector2f(569,250);
            gameOverlays.Add(textBox);

            NextTextButton nextTextButton = new NextTextButton();
            nextTextButton.Initialize(this,new Texture(@"./Assets/UI_Elements/Buttons/InGame/NextLevel.png"),new Vector2f(878,825));
            gameButtons.Add(nextTextButton);
    }
    
    /// <summary>
    /// Replaces the overlay and button lists with a bottom bar, a pause button and a next-wave
    /// button, then places one empty TowerBase at each entry of positionOfTowers. With the six
    /// positions set in Initialize, that makes six towers.
    /// </summary>
    public void LoadGameState()
    {
        mapTexture = new Texture(@"./Assets/Maps/LevelThree/LevelThree.png");
        mapSprite = new Sprite(mapTexture);
        this.drawText = true;

        List<GameObject> gameObjectList = new List<GameObject>();
        List<Sprite> gameOverlayList = new List<Sprite>();
        List<Button> gameButtonList = new List<Button>();

        Sprite BackgroundOfBottomBar = new Sprite(new Texture(@"./Assets/UI_Elements/Overlay_In_Game/BottomBar.png"));
        BackgroundOfBottomBar.Position = new Vector2f(0, 935);
        gameOverlayList.Add(BackgroundOfBottomBar);

        LoadPauseMenuButton pauseButton = new LoadPauseMenuButton();
        pauseButton.Initialize(this, new Texture(@"./Assets/UI_Elements/Buttons/InGame/Pause.png"), new Vector2f(1674, 57));
        gameButtonList.Add(pauseButton);

        NextWaveButton nextWaveButton = new NextWaveButton();
        nextWaveButton.Initialize(this, new Texture(@"./Assets/UI_Elements/Buttons/InGame/NextW.png"), new Vector2f(1703, 938));
        gameButtonList.Add(nextWaveButton);


        // This empty list only lasts until the next game-state Update, which rebuilds gameObjects
        // from towers, enemies and projectiles.
        this.gameObjects = gameObjectList;
        this.gameOverlays = gameOverlayList;
        this.gameButtons = gameButtonList;

        foreach (var positionOfTower in positionOfTowers)
        {
            TowerBase myTower = new TowerBase();
            myTower.InitializeTower(positionOfTower, this, new Sprite(new Texture(@"./Assets/Towers/Empty/dotThree.png")), window);
            // Towers are appended, not replaced, so towers must be empty beforehand. DeInitialize
            // is what clears it.
            towers.Add(myTower);
        }
    }

    /// <summary>
    /// Replaces the overlays and buttons with a result screen and a home button. Clearing
    /// isInPauseMenu makes Draw show these instead of the pause menu, and drawText is turned off to
    /// hide the stats.
    /// </summary>
    public void LoadEndState()
    {
        isInPauseMenu = false;
        this.drawText = false;
        mapTexture = new Texture(@"./Assets/Maps/LevelThree/LevelThree.png");
        mapSprite = new Sprite(mapTexture);
        mapSprite.Position = new Vector2f(0, 0);
        List<Sprite> gameOverlayList = new List<Sprite>();
        List<Button> gameButtonList = new List<Button>();

        // The result sprite depends on hp. At 100 or more it is ThreeStar. From 51 to 99 it is
        // TwoStar. From 1 to 50 it is also TwoStar. At 0 or below it is Failed. For example, hp 75
        // and hp 30 both get TwoStar.
        if (hp > 50 && hp >= 100)
        {
            Sprite overlayWinScreenThreeStare = new Sprite(new Texture(@"./Assets/UI_Elements/Overlay_End_Of_Level/ThreeStar.png"));
            overlayWinScreenThreeStare.Position = new Vector2f(640, 139);
            gameOverlayList.Add(overlayWinScreenThreeStare);
        }
        else if (hp > 50 && hp < 100)
        {
            Sprite overlayWinScreenTwoStare = new Sprite(new Texture(@"./Assets/UI_Elements/Overlay_End_Of_Level/TwoStar.png"));
            overlayWinScreenTwoStare.Position = new Vector2f(640, 139);
            gameOverlayList.Add(overlayWinScreenTwoStare);
        }
        else if (hp > 0 && hp <= 50)
        {
            Sprite overlayWinScreenTwoStare = new Sprite(new Texture(@"./Assets/UI_Elements/Overlay_End_Of_Level/TwoStar.png"));
            overlayWinScreenTwoStare.Position = new Vector2f(640, 139);
            gameOverlayList.Add(overlayWinScreenTwoStare);
        }
        else
        {
            Sprite overlayLooseScreen = new Sprite(new Texture(@"./Assets/UI_Elements/Overlay_End_Of_Level/Failed.png"));
            overlayLooseScreen.Position = new Vector2f(640, 139);
            gameOverlayList.Add(overlayLooseScreen);
        }

        StartmenuButton to_Start = new StartmenuButton();
        to_Start.Initialize(this, new Texture(@"./Assets/UI_Elements/Buttons/InGame/Home.png"), new Vector2f(895, 856));
        gameButtonList.Add(to_Start);

        // gameObjects is left as it is, so the last frame's towers and enemies stay drawn under
        // this overlay.
        gameOverlays = gameOverlayList;
        this.gameButtons = gameButtonList;
    }

    public override void AddGold(int amountOfAddetGold)
    {
        // The sum is stored without any range check, and a negative argument lowers gold.
        this.gold = this.gold + amountOfAddetGold;
    }

    public override void SubtractGold(int amountOfSubtractedGold)
    {
        // Stored without a lower bound, so gold can go below zero if a caller subtracts more than
        // is held.
        this.gold = this.gold - amountOfSubtractedGold;
    }

    public override void LoadLevelTwo()
    {
        // Hands control to the Game object. It records this level and sets the swap flag,
        // initializes levels[1] with the same window, and only then changes currentScene.
        this.game.oldLevel = this;
        this.game.swapFromLevelToLevel = true;
        this.game.levels[1].Initialize(this.window, game);
        this.game.currentScene = Game.allScenes.LevelTwo;
    }

    public override void LoadStartmenu()
    {
        // Same hand-off as LoadLevelTwo, but it initializes the start menu and switches to it.
        this.game.oldLevel = this;
        this.game.swapFromLevelToStart = true;
        this.game.startmenu.Initialize(this.window, game);
        this.game.currentScene = Game.allScenes.Startmenu;
    }

    public override void UILoadPauseMenu()
    {
        // The overlay and the resume and home buttons are built only on the first call. Later
        // calls just set isInPauseMenu again.
        if(!pauseMenuIsLoaded){
            Sprite pauseMenuOverlay = new Sprite(new Texture(@"./Assets/UI_Elements/Overlay_In_Game/PauseMenu.png"));
            pauseMenuOverlay.Position = new Vector2f(640, 139);
            overlayForPauseMenu.Add(pauseMenuOverlay);

           UnLoadPauseMenuButton resumeButton = new UnLoadPauseMenuButton();
            resumeButton.Initialize(this, new Texture(@"./Assets/UI_Elements/Buttons/InGame/Resume.png"), new Vector2f(1009, 856));
            buttonsForPauseMenu.Add(resumeButton);

            StartmenuButton homeButton = new StartmenuButton();
            homeButton.Initialize(this, new Texture(@"./Assets/UI_Elements/Buttons/InGame/Home.png"), new Vector2f(749, 856));
            buttonsForPauseMenu.Add(homeButton);

            pauseMenuIsLoaded = true;
        }      
        isInPauseMenu = true;
    }

    public override void UIUnLoadPauseMenu()
    {
        // Only the flag changes. The pause sprites and buttons stay in their lists for the next
        // pause.
        isInPauseMenu = false;
    }

    public override void LoadNextWave()
    {
        // Runs with the wave value before Update increments it. Case 0 queues 4 skeletons. Case 1
        // queues 2 × (3 skeletons + 1 soldier) = 8. Case 2 queues 2 × 5 = 10. Case 3 queues 3 × 6
        // = 18. Cases 4 to 6 queue 4 × 6 = 24 each.
        switch (wave)
        {
            case 0:
                for (int i = 0; i < 4; i++)
                {
                    Skelleton skelleton = new Skelleton();
                    // Every enemy starts at (1448, 0), directly above the first waypoint (1448,
                    // 39).
                    skelleton.InitializeEnemy(new Vector2f(1448, 0), this, window);
                    enemiesThisWave.Add(skelleton);
                }
                this.readyForNextWave = false;
                break;
            case 1:
                for (int i = 0; i < 2; i++)
                {
                    for (int j = 0; j < 3; j++)
                    {
                        Skelleton skelleton = new Skelleton();
                        skelleton.InitializeEnemy(new Vector2f(1448, 0), this, window);
                        enemiesThisWave.Add(skelleton);
                    }
                    Soldier soldier = new Soldier();
                    soldier.InitializeEnemy(new Vector2f(1448, 0), this, window);
                    enemiesThisWave.Add(soldier);
                }
                this.readyForNextWave = false;
                break;
            case 2:
                for (int i = 0; i < 2; i++)
                {
                    for (int j = 0; j < 3; j++)
                    {
                        Skelleton skelleton = new Skelleton();
                        skelleton.InitializeEnemy(new Vector2f(1448, 0), this, window);
                        enemiesThisWave.Add(skelleton);
                    }
                    Soldier soldier = new Soldier();
                    soldier.InitializeEnemy(new Vector2f(1448, 0), this, window);
                    enemiesThisWave.Add(soldier);
                    Mage mage = new Mage();
                    mage.InitializeEnemy(new Vector2f(1448, 0), this, window);
                    enemiesThisWave.Add(mage);
                }
                this.readyForNextWave = false;
                break;

            case 3:
                for (int i = 0; i < 3; i++)
                {
                    for (int j = 0; j < 4; j++)
                    {
                        Skelleton skelleton = new Skelleton();
                        skelleton.InitializeEnemy(new Vector2f(1448, 0), this, window);
                        enemiesThisWave.Add(skelleton);
                    }
                    Soldier soldier = new Soldier();
                    soldier.InitializeEnemy(new Vector2f(1448, 0), this, window);
                    enemiesThisWave.Add(soldier);
                    Mage mage = new Mage();
                    mage.InitializeEnemy(new Vector2f(1448, 0), this, window);
                    enemiesThisWave.Add(mage);
                }
                this.readyForNextWave = false;
                break;

            case 4:
                for (int i = 0; i < 4; i++)
                {
                    for (int j = 0; j < 4; j++)
                    {
                        Skelleton skelleton = new Skelleton();
                        skelleton.InitializeEnemy(new Vector2f(1448, 0), this, window);
                        enemiesThisWave.Add(skelleton);
                    }
                    Soldier soldier = new Soldier();
                    soldier.InitializeEnemy(new Vector2f(1448, 0), this, window);
                    enemiesThisWave.Add(soldier);
                    Mage mage = new Mage();
                    mage.InitializeEnemy(new Vector2f(1448, 0), this, window);
                    enemiesThisWave.Add(mage);

                }
                this.readyForNextWave = false;
                break;

            case 5:
                for (int i = 0; i < 4; i++)
                {
                    for (int j = 0; j < 4; j++)
                    {
                        Skelleton skelleton = new Skelleton();
                        skelleton.InitializeEnemy(new Vector2f(1448, 0), this, window);
                        enemiesThisWave.Add(skelleton);
                    }
                    Soldier soldier = new Soldier();
                    soldier.InitializeEnemy(new Vector2f(1448, 0), this, window);
                    enemiesThisWave.Add(soldier);
                    Mage mage = new Mage();
                    mage.InitializeEnemy(new Vector2f(1448, 0), this, window);
                    enemiesThisWave.Add(mage);
                }
                this.readyForNextWave = false;
                break;

            case 6:
                for (int i = 0; i < 4; i++)
                {
                    for (int j = 0; j < 4; j++)
                    {
                        Skelleton skelleton = new Skelleton();
                        skelleton.InitializeEnemy(new Vector2f(1448, 0), this, window);
                        enemiesThisWave.Add(skelleton);
                    }
                    Soldier soldier = new Soldier();
                    soldier.InitializeEnemy(new Vector2f(1448, 0), this, window);
                    enemiesThisWave.Add(soldier);
                    Mage mage = new Mage();
                    mage.InitializeEnemy(new Vector2f(1448, 0), this, window);
                    enemiesThisWave.Add(mage);
                }
                this.readyForNextWave = false;
                break;

            case 7:
                // Added before the 24 regular enemies, so with Update taking from the end of the
                // list the boss is the last of these 25 to spawn.
                EndebossTwo endeboss = new EndebossTwo();
                endeboss.InitializeEnemy(new Vector2f(1448, 0), this, window);
                enemiesThisWave.Add(endeboss);
                this.readyForNextWave = false;
                
                for (int i = 0; i < 4; i++)
                {
                    for (int j = 0; j < 4; j++)
                    {
                        Skelleton skelleton = new Skelleton();
                        skelleton.InitializeEnemy(new Vector2f(1448, 0), this, window);
                        enemiesThisWave.Add(skelleton);
                    }
                    Soldier soldier = new Soldier();
                    soldier.InitializeEnemy(new Vector2f(1448, 0), this, window);
                    enemiesThisWave.Add(soldier);
                    Mage mage = new Mage();
                    mage.InitializeEnemy(new Vector2f(1448, 0), this, window);
                    enemiesThisWave.Add(mage);

                }
                this.readyForNextWave = false;
                break;

            case 8:
                // Queues 4 × 4 = 16 skeletons and leaves readyForNextWave unchanged.
                for (int i = 0; i < 4; i++)
                {
                    for (int j = 0; j < 4; j++)
                    {
                        Skelleton skelleton = new Skelleton();
                        skelleton.InitializeEnemy(new Vector2f(1448, 0), this, window);
                        enemiesThisWave.Add(skelleton);
                    }
                }
                break;


            default:
                break;
        }
    }

    /// <summary>
    /// Each value selects one branch of Update's switch, and Initialize always starts at
    /// storryState.
    /// </summary>
    public enum allStatesOfTheScene : int
        {
        storryState,
        gameState,
        endState
    }

}
