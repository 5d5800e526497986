/*
 * Runs the second level as a three-state machine: a story screen that pages through text images,
 * the playing field with towers, waves and HUD, and an end screen graded by the remaining hp.
 * Initialize resets the counters, sets the tower slots and the enemy path, and loads the story
 * state. Update then dispatches on currentStateOfTheScene each frame, switching to LoadGameState
 * once the story index passes 3 and to LoadEndState on defeat or after the last wave. Buttons made
 * here are given a reference to this level. Each Load method swaps in fresh overlay and button
 * lists, so the previous state's UI disappears.
 */
using SFML.Graphics;
using SFML.System;
using System.Collections.Generic;
using SFML.Window;
using System;
using System.Linq;
	public class LevelTwo : LevelBlueprint
	{
		/// <summary>
		/// Kept from Initialize so the Load methods can reach the level list, the start menu and
		/// the current scene.
		/// </summary>
		private Game game;
        RenderWindow window;
        public allStatesOfTheScene currentStateOfTheScene;
        /// <summary>
        /// Pause menu UI, built lazily by UILoadPauseMenu and kept apart from gameButtons so the
        /// game-state buttons stay intact while paused.
        /// </summary>
        private List<Button> buttonsForPauseMenu = new List<Button>();
        List<Sprite> overlayForPauseMenu = new List<Sprite>();
        /// <summary>
        /// Guards UILoadPauseMenu so the overlay and its two buttons are built once per Initialize
        /// rather than added again on every pause.
        /// </summary>
        public bool pauseMenuIsLoaded;

        public override void Initialize(RenderWindow Window, Game Game)
        {
            game = Game;
            window = Window;
            wave = 0;
            readyForNextWave = false;
            drawText = false;

            // The font is loaded on each Initialize and reused for every HUD text rebuilt in the
            // game state.
            font = new Font("./Assets/fonts/arial.ttf");
            // These texts are built before gold and hp get their start values, so they read
            // whatever values were left before. They are not drawn until LoadGameState sets
            // drawText, and by then the game state rebuilds both texts every frame.
            GoldText = new Text("Gold: " + gold.ToString(), font, 20);
            GoldText.Position = new Vector2f(61f, 967f);

            HealthText = new Text("HP :" + hp.ToString(), font, 20);
            HealthText.Position = new Vector2f(61f, 1007f);

            // Starting resources. An hp of 100 or more is the three-star threshold in
            // LoadEndState, so finishing with no hp lost gives three stars.
            hp = 100;
            gold = 20;
            gameTime = 0;
            indexOfStorryText = 0;
            isInPauseMenu = false;
            pauseMenuIsLoaded = false;
            currentStateOfTheScene = allStatesOfTheScene.storryState;

            // Screen positions of the six tower slots; LoadGameState places an empty TowerBase on
            // each. DeInitialize does not clear this list because it is reassigned here.
            positionOfTowers = new List<Vector2f>() {
                 new Vector2f(1819, 451),
                 new Vector2f(1417, 451),
                 new Vector2f(1037, 451),
                 new Vector2f(619, 451),
                 new Vector2f(913, 796),
                 new Vector2f(455, 894),
            };

            // Path points in the order they are listed. Enemies are spawned at (1920, 245), the
            // first point, and head for the second.
            wayPoints = new List<Vector2f>()
            {
                new Vector2f(1920, 245),
                new Vector2f(882, 237),
                new Vector2f(793, 274),
                new Vector2f(747, 333),
                new Vector2f(735, 412),
                new Vector2f(761, 497),
                new Vector2f(835, 568),
                new Vector2f(927, 582),
                new Vector2f(1006, 625),
                new Vector2f(1063, 720),
                new Vector2f(1059, 791),
                new Vector2f(1011, 879),
                new Vector2f(948, 915),
                new Vector2f(863, 929),
                new Vector2f(752, 927),
                new Vector2f(649, 930),
                new Vector2f(570, 941),
                new Vector2f(517, 978),
                new Vector2f(488, 1028),
                new Vector2f(478, 1079),
            };

            // Must run after the lists above are set, since it appends the story overlays that
            // Update later indexes from the end.
            LoadStorryState();
        }

        /// <summary>
        /// Empties the shared lists so a later Initialize starts with no leftover objects, overlays
        /// or buttons. The pause lists are emptied here while pauseMenuIsLoaded is only reset in
        /// Initialize, so Initialize must run before the pause menu is used again.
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
		
		public override void Update(float deltaTime) {

            // One state runs per frame; a transition made inside a branch takes effect from the
            // next frame's Update.
            switch (currentStateOfTheScene)
            {
                // indexOfStorryText is only read here and is changed elsewhere. Each value from 1
                // to 3 replaces the last overlay, which is the text sprite appended last in
                // LoadStorryState.
                case allStatesOfTheScene.storryState:

                    // This runs on every frame while the index stays at 1, loading the texture
                    // again and overwriting the same slot each time.
                    if (indexOfStorryText == 1)
                    {
                        Texture textureTwo = new Texture("./Assets/UI_Elements/Overlay_In_Game/Level_Two_Text/2.png");

                        Sprite textBox = new Sprite(textureTwo);
                        textBox.Position = new Vector2f(569, 250);

                        gameOverlays[gameOverlays.Count() - 1] = textBox;
                    }
                    else if (indexOfStorryText == 2)
                    {

                        Texture textureThree = new Texture("./Assets/UI_Elements/Overlay_In_Game/Level_Two_Text/3.png");

                        Sprite textBox = new Sprite(textureThree);
                        textBox.Position = new Vector2f(569, 250);

                        gameOverlays[gameOverlays.Count() - 1] = textBox;

                    }
                    else if (indexOfStorryText == 3)
                    {

                        Texture textureFour = new Texture("./Assets/UI_Elements/Overlay_In_Game/Level_Two_Text/4.png");

                        Sprite textBox = new Sprite(textureFour);
                        // The fourth text image sits further right than the others, at x 685
                        // instead of 569.
                        textBox.Position = new Vector2f(685, 250);

                        gameOverlays[gameOverlays.Count() - 1] = textBox;

                    }
                    else if (indexOfStorryText > 3)
                    {
                        LoadGameState();
                        this.isInGameState = true;
                        currentStateOfTheScene = allStatesOfTheScene.gameState;
                        
                    }

                    // LoadGameState may have just replaced gameButtons, so on the transition frame
                    // this loop already updates the game-state buttons.
                    foreach (var button in gameButtons)
                    {
                        button.Update(deltaTime, window);
                    }
                    break;

                case allStatesOfTheScene.gameState:

                    // While paused, time, spawning and object updates stop, and only the pause
                    // menu buttons react.
                    if (isInPauseMenu == false)
                    {
                        gameTime += deltaTime;
                        timeBetweenEnemies += deltaTime;

                        // The HUD texts are recreated each frame so they always show the current
                        // gold and hp.
                        GoldText = new Text("Gold: " + gold.ToString(), font, 20);
                        GoldText.Position = new Vector2f(61f, 967f);

                        HealthText = new Text("HP :" + hp.ToString(), font, 20);
                        HealthText.Position = new Vector2f(61f, 1007f);

                        // A new wave is queued only when the previous queue is fully spawned and
                        // readyForNextWave is set. LoadNextWave reads wave before the increment
                        // and clears readyForNextWave, so waves 0 through 7 load one at a time and
                        // wave ends at 8. Example: with wave 3, twelve skeletons, three soldiers
                        // and three mages are queued, and wave becomes 4.
                        if (enemiesThisWave.Count() == 0 && readyForNextWave == true && wave <= 7)
                        {
                            LoadNextWave();
                            // Resetting the timer here makes the first enemy of the wave appear
                            // just over 2 seconds after loading.
                            timeBetweenEnemies = 0;
                            wave++;
                        }
                        else if (timeBetweenEnemies > 2 && readyForNextWave == true && wave <= 8 && enemiesThisWave.Count() != 0)
                        {
                            enemies.Add(enemiesThisWave[enemiesThisWave.Count() - 1]);
                            enemiesThisWave.RemoveAt(enemiesThisWave.Count() - 1);
                            timeBetweenEnemies = 0;
                        }

                        // The update and draw list is rebuilt every frame from towers and enemies,
                        // so objects added to or removed from those lists appear or vanish on the
                        // next frame.
                        List<GameObject> combinedListToSortObjectsDraw = new List<GameObject>();
                        combinedListToSortObjectsDraw.AddRange(towers);
                        combinedListToSortObjectsDraw.AddRange(enemies);

                        // Sorting by ascending Y draws objects lower on screen later, so they
                        // overlap those behind them. List.Sort is not stable, so objects with
                        // equal Y may swap order between frames.
                        combinedListToSortObjectsDraw.Sort(delegate (GameObject obj1, GameObject obj2)
                        {
                            return obj1.position.Y.CompareTo(obj2.position.Y);
                        });

                        // Projectiles are appended after the sort so they are always drawn above
                        // towers and enemies.
                        combinedListToSortObjectsDraw.AddRange(projectile);
                        gameObjects = combinedListToSortObjectsDraw;

                        // This loop iterates gameObjects, so an item's Update must not add to or
                        // remove from that list directly. Changes to towers, enemies or projectile
                        // are picked up by the next frame's rebuild.
                        foreach (var item in gameObjects)
                        {
                            item.Update(deltaTime);
                        }

                        foreach (var button in gameButtons)
                        {
                            button.Update(deltaTime, window);
                        }
                    }
                    else
                    {
                        foreach (var button in buttonsForPauseMenu)
                        {
                            button.Update(deltaTime, window);
                        }
                    }

                    // The hp check also runs while paused, so hp at 0 or below ends the level
                    // regardless of the pause flag; LoadEndState clears isInPauseMenu.
                    if (hp <= 0)
                    {
                        LoadEndState();
                        isInGameState = false;
                        currentStateOfTheScene = allStatesOfTheScene.endState;

                    }

                    // Victory needs the wave counter to have passed the last loaded wave, with
                    // both the queue and the field empty.
                    if (wave >= 8 && enemiesThisWave.Count() == 0 && enemies.Count() == 0)
                    {
                        LoadEndState();
                        isInGameState = false;
                        currentStateOfTheScene = allStatesOfTheScene.endState;
                    }

                    break;

                // Only buttons update in the end state. gameObjects keeps its last contents and is
                // drawn as a frozen scene.
                case allStatesOfTheScene.endState:

                    foreach (var button in gameButtons)
                    {
                        button.Update(deltaTime, window);
                    }

                    break;
            }
        } 
        /// <summary>
        /// The map and game objects are drawn in every state. While paused, the pause menu's lists
        /// replace the overlays and gameButtons, and the HUD texts go on top whenever drawText is
        /// set.
        /// </summary>
        public override void Draw(RenderWindow window)
		{
            window.Clear(Color.Red);
            window.Draw(mapSprite);

            foreach (var gameObject in gameObjects)
            {
                gameObject.Draw(window);
            }

            if (isInPauseMenu == false)
            {
                foreach (var Overlay in gameOverlays)
                {
                    window.Draw(Overlay);
                }

                foreach (var UiElement in gameButtons)
                {
                    UiElement.Draw(window);
                }
            }
            else 
            {
                foreach (var item in overlayForPauseMenu)
                {
                    window.Draw(item);
                }

                foreach (var button in buttonsForPauseMenu)
                {
                    button.Draw(window);
                }
            }

            if (drawText == true)
            {
                window.Draw(HealthText);
                window.Draw(GoldText);
            }

            window.Display();
        }

        /// <summary>
        /// Appends to gameOverlays rather than replacing it. The text sprite must be the last item
        /// added, because Update swaps later pages into the last slot.
        /// </summary>
        public void LoadStorryState()
        {
            mapTexture = new Texture("./Assets/Maps/LevelTwo/LevelTwoStorryState.png");
            mapSprite = new Sprite(mapTexture);
            mapSprite.Position = new Vector2f(0f, 0f);

            Texture textureBottomBarElement = new Texture("./Assets/UI_Elements/Overlay_In_Game/BottomBar.png");
            Sprite bottomBarElement = new Sprite(textureBottomBarElement);
            bottomBarElement.Position = new Vector2f(0f, 935f);
            gameOverlays.Add(bottomBarElement);

            Texture textureBackgroundForText = new Texture("./Assets/UI_Elements/Overlay_In_Game/Backround_for_Text.png");
            Sprite backgroundTextForStoryScene = new Sprite(textureBackgroundForText);
            backgroundTextForStoryScene.Position = new Vector2f(505f, 172f);
            gameOverlays.Add(backgroundTextForStoryScene);

            Texture textureOne = new Texture("./Assets/UI_Elements/Overlay_In_Game/Level_Two_Text/1.png");

            Sprite firstTextForStoryState = new Sprite(textureOne);
            firstTextForStoryState.Position = new Vector2f(569f, 250f);
            gameOverlays.Add(firstTextForStoryState);

            Texture textureNextTextButton = new Texture("./Assets/UI_Elements/Buttons/InGame/NextLevel.png");
            NextTextButton nextTextButton = new NextTextButton();
            nextTextButton.Initialize(this, textureNextTextButton, new Vector2f(878f, 825f));
            gameButtons.Add(nextTextButton);


        }
        /// <summary>
        /// Builds fresh overlay and button lists in locals and then assigns them to the fields,
        /// which drops the story overlays and the next-text button in one step.
        /// </summary>
        public void LoadGameState()
        {
            mapTexture = new Texture("./Assets/Maps/LevelTwo/LevelTwo.png");
            mapSprite = new Sprite(mapTexture);
            drawText = true;

            // These locals shadow the fields. gameObjects is left empty here and refilled by
            // Update each frame.
            List<GameObject> gameObjects = new List<GameObject>();
            List<Sprite> gameOverlays = new List<Sprite>();
            List<Button> gameButtons = new List<Button>();

            Texture texturUebergangBereich = new Texture("./Assets/UI_Elements/Overlay_In_Game/BottomBar.png");
            Sprite uebergangsBereich = new Sprite(texturUebergangBereich);
            uebergangsBereich.Position = new Vector2f(0f, 935f);
            gameOverlays.Add(uebergangsBereich);

            Texture texturPauseButton = new Texture("./Assets/UI_Elements/Buttons/InGame/Pause.png");
            LoadPauseMenuButton pauseButton = new LoadPauseMenuButton();
            pauseButton.Initialize(this, texturPauseButton, new Vector2f(1674f, 57f));
            gameButtons.Add(pauseButton);

            Texture texturNextWaveButton = new Texture("./Assets/UI_Elements/Buttons/InGame/NextW.png");
            NextWaveButton nextWaveButton = new NextWaveButton();
            nextWaveButton.Initialize(this, texturNextWaveButton, new Vector2f(1703f, 938f));
            gameButtons.Add(nextWaveButton);

            this.gameObjects = gameObjects;
            this.gameOverlays = gameOverlays;
            this.gameButtons = gameButtons;

            // Towers are appended to the existing list; because DeInitialize clears towers, a
            // replayed level still has six slots.
            foreach (var item in positionOfTowers)
            {
                TowerBase towerBase = new TowerBase();
                towerBase.InitializeTower(item, this, new Sprite(new Texture("./Assets/Towers/Empty/dotTwo.png")), window);
                towers.Add(towerBase);
            }
        }
        /// <summary>
        /// Grades the result from hp and shows the end overlay with Home and next-level buttons,
        /// replacing overlays and buttons as LoadGameState does. gameObjects is left untouched.
        /// </summary>
        public void LoadEndState()
        {
            isInPauseMenu = false;
            drawText = false;
            mapTexture = new Texture("./Assets/Maps/LevelTwo/LevelTwo.png");
            mapSprite = new Sprite(mapTexture);
            mapSprite.Position = new Vector2f(0f, 0f);

            List<Sprite> gameOverlays = new List<Sprite>();
            List<Button> gameButtons = new List<Button>();

            Sprite resultOverlay;

            // Cases by hp: 1–50 and 51–99 both give the two-star image, 100 or more gives three
            // stars, and 0 or below gives the failed image. Example: hp 100 gives ThreeStar, hp 40
            // gives TwoStar and hp -10 gives Failed.
            switch (this.hp)
            {
                case int n when (n > 0 && n <= 50):
                    {

                        resultOverlay = new Sprite(new Texture("./Assets/UI_Elements/Overlay_End_Of_Level/TwoStar.png"));
                        resultOverlay.Position = new Vector2f(640, 139);
                        gameOverlays.Add(resultOverlay);
                    }
                    break;
                case int n when (n > 50 && n < 100):
                    {
                        resultOverlay = new Sprite(new Texture("./Assets/UI_Elements/Overlay_End_Of_Level/TwoStar.png"));
                        resultOverlay.Position = new Vector2f(640, 139);
                        gameOverlays.Add(resultOverlay);
                    }
                    break;
                case int n when n == 0:
                    {
                        resultOverlay = new Sprite(new Texture("./Assets/UI_Elements/Overlay_End_Of_Level/Failed.png"));
                        resultOverlay.Position = new Vector2f(640, 139);
                        gameOverlays.Add(resultOverlay);
                    }
                    break;
                case int n when (n >= 100):
                    {
                        resultOverlay = new Sprite(new Texture("./Assets/UI_Elements/Overlay_End_Of_Level/ThreeStar.png"));
                        resultOverlay.Position = new Vector2f(640, 139);
                        gameOverlays.Add(resultOverlay);
                    }
                    break;
                case int n when (n < 0):
                    {
                        resultOverlay = new Sprite(new Texture("./Assets/UI_Elements/Overlay_End_Of_Level/Failed.png"));
                        resultOverlay.Position = new Vector2f(640, 139);
                        gameOverlays.Add(resultOverlay);
                    }
                    break;
                default:
                    {
                        resultOverlay = new Sprite(new Texture("./Assets/UI_Elements/Overlay_End_Of_Level/Failed.png"));
                        resultOverlay.Position = new Vector2f(640, 139);
                        gameOverlays.Add(resultOverlay);
                    }
                    break;
            }

            Texture textureButtonHome = new Texture("./Assets/UI_Elements/Buttons/InGame/Home.png");
            StartmenuButton buttonHome = new StartmenuButton();
            buttonHome.Initialize(this, textureButtonHome, new Vector2f(749, 856));
            gameButtons.Add(buttonHome);

            Texture nextLevel = new Texture("./Assets/UI_Elements/Buttons/InGame/NextLevel.png");
            LevelThreeButton buttonLoadLevel = new LevelThreeButton();
            // This button is set up through InitializeLevel rather than Initialize.
            buttonLoadLevel.InitializeLevel(this, nextLevel, new Vector2f(1009, 856));
            gameButtons.Add(buttonLoadLevel);

            this.gameOverlays = gameOverlays;
            this.gameButtons = gameButtons;

        }
        /// <summary>
        /// The new balance appears on the next game-state frame, when the HUD text is rebuilt.
        /// </summary>
        public override void AddGold(int amountOfAddetGold) {
			
			gold += amountOfAddetGold;
		}
		
		/// <summary>
		/// No bound is applied, so callers that spend gold must check the balance before calling.
		/// </summary>
		public override void SubtractGold(int amountOfSubtractedGold) {
            gold -= amountOfSubtractedGold;
        } 

		/// <summary>
		/// Records this level as the old one and raises the level-to-level flag on game. It then
		/// initializes the target at index 1 and only afterwards points currentScene at it, so the
		/// target is set up before it becomes current.
		/// </summary>
		public override void LoadLevelTwo() {
            game.oldLevel = this;
            game.swapFromLevelToLevel = true;
            game.levels[1].Initialize(window, game);
            game.currentScene = Game.allScenes.LevelTwo;
        }

		/// <summary>
		/// Same sequence as LoadLevelTwo, with levels[2] as the target.
		/// </summary>
		public override void LoadLevelThree() {
            game.oldLevel = this;
            game.swapFromLevelToLevel = true;
            game.levels[2].Initialize(window, game);
            game.currentScene = Game.allScenes.LevelThree;
        }
		
		/// <summary>
		/// Uses the level-to-start flag instead, and reinitializes the start menu before making it
		/// current.
		/// </summary>
		public override void LoadStartmenu() {
            game.oldLevel = this;
            game.swapFromLevelToStart = true;
            game.startmenu.Initialize(window, game);
            game.currentScene = Game.allScenes.Startmenu;
        }

        /// <summary>
        /// The first call builds the pause overlay and the Resume and Home buttons. Later calls
        /// only set isInPauseMenu and reuse what was built.
        /// </summary>
        public override void UILoadPauseMenu()
        {
            if (pauseMenuIsLoaded == false)
            {
                Texture texturePauseMenu = new Texture("./Assets/UI_Elements/Overlay_In_Game/PauseMenu.png");
                Sprite pauseMenuOverlay = new Sprite(texturePauseMenu);
                pauseMenuOverlay.Position = new Vector2f(640f, 139f);
                overlayForPauseMenu.Add(pauseMenuOverlay);

                Texture textureButtonResume = new Texture("./Assets/UI_Elements/Buttons/InGame/Resume.png");
                UnLoadPauseMenuButton resumeButton = new UnLoadPauseMenuButton();
                resumeButton.Initialize(this, textureButtonResume, new Vector2f(1009, 856));
                buttonsForPauseMenu.Add(resumeButton);

                Texture textureButtonHome = new Texture("./Assets/UI_Elements/Buttons/InGame/Home.png");
                StartmenuButton homeButton = new StartmenuButton();
                homeButton.Initialize(this, textureButtonHome, new Vector2f(749, 856));
                buttonsForPauseMenu.Add(homeButton);

                pauseMenuIsLoaded = true;
            }

            isInPauseMenu = true;
        }
        /// <summary>
        /// Only clears the flag; the pause UI stays built for the next pause.
        /// </summary>
        public override void UIUnLoadPauseMenu()
        {
            isInPauseMenu = false;
        }
        /// <summary>
        /// Fills enemiesThisWave for the given wave number, and each case clears readyForNextWave.
        /// Every enemy starts at the first waypoint, (1920, 245). Counts: wave 0 has 4 skeletons,
        /// wave 1 has 2 groups of 3 skeletons and a soldier, and wave 2 adds a mage to each of
        /// those groups. Wave 3 has 3 groups of 4 skeletons, a soldier and a mage, and waves 4–7
        /// have 4 such groups.
        /// </summary>
        public override void LoadNextWave() {
            switch (wave) {
                case 0:
                 for(int i = 0; i<4; i++){
                        Skelleton skelleton = new Skelleton();
                        skelleton.InitializeEnemy(new SFML.System.Vector2f(1920, 245), this, window);
                        enemiesThisWave.Add(skelleton);
                    }
                    readyForNextWave = false;   
                 break;   
                case 1:
                     for (int j = 0; j < 2; j++)
                     {
                        for (int i = 0; i < 3; i++){
                        Skelleton skelleton = new Skelleton();
                        skelleton.InitializeEnemy(new SFML.System.Vector2f(1920, 245), this, window);
                        enemiesThisWave.Add(skelleton);
                        }
                        Soldier soldier = new Soldier();
                        soldier.InitializeEnemy(new SFML.System.Vector2f(1920, 245), this, window);
                        enemiesThisWave.Add(soldier);
                    }
                 readyForNextWave = false;
                 break;
                
                case 2:
                    for (int j = 0; j < 2; j++)
                    {
                        for (int i = 0; i < 3; i++)
                        {
                        Skelleton skelleton = new Skelleton();
                        skelleton.InitializeEnemy(new SFML.System.Vector2f(1920, 245), this, window);
                        enemiesThisWave.Add(skelleton);
                        }
                        Soldier soldier = new Soldier();
                        soldier.InitializeEnemy(new SFML.System.Vector2f(1920, 245), this, window);
                        enemiesThisWave.Add(soldier);

                        Mage mage = new Mage();
                        mage.InitializeEnemy(new SFML.System.Vector2f(1920, 245), this, window);
                        enemiesThisWave.Add(mage);
                    }
                    readyForNextWave = false;
                 break;
                case 3:
                    for (int j = 0; j < 3; j++)
                    {
                        for (int i = 0; i < 4; i++)
                        {
                        Skelleton skelleton = new Skelleton();
                        skelleton.InitializeEnemy(new SFML.System.Vector2f(1920, 245), this, window);
                        enemiesThisWave.Add(skelleton);
                        }
                        Soldier soldier = new Soldier();
                        soldier.InitializeEnemy(new SFML.System.Vector2f(1920, 245), this, window);
                        enemiesThisWave.Add(soldier);

                        Mage mage = new Mage();
                        mage.InitializeEnemy(new SFML.System.Vector2f(1920, 245), this, window);
                        enemiesThisWave.Add(mage);
                    }
                    readyForNextWave = false;
                    break;
                case 4:
                    for (int j = 0; j < 4; j++)
                    {
                        for (int i = 0; i < 4; i++)
                        {
                            Skelleton skelleton = new Skelleton();
                            skelleton.InitializeEnemy(new SFML.System.Vector2f(1920, 245), this, window);
                            enemiesThisWave.Add(skelleton);
                        }
                        Soldier soldier = new Soldier();
                        soldier.InitializeEnemy(new SFML.System.Vector2f(1920, 245), this, window);
                        enemiesThisWave.Add(soldier);

                        Mage mage = new Mage();
                        mage.InitializeEnemy(new SFML.System.Vector2f(1920, 245), this, window);
                        enemiesThisWave.Add(mage);
                    }
                    readyForNextWave = false;
                    break;
                case 5:
                    for (int j = 0; j < 4; j++)
                    {
                        for (int i = 0; i < 4; i++)
                        {
                        Skelleton skelleton = new Skelleton();
                        skelleton.InitializeEnemy(new SFML.System.Vector2f(1920, 245), this, window);
                        enemiesThisWave.Add(skelleton);
                        }
                        Soldier soldier = new Soldier();
                        soldier.InitializeEnemy(new SFML.System.Vector2f(1920, 245), this, window);
                        enemiesThisWave.Add(soldier);

                        Mage mage = new Mage();
                        mage.InitializeEnemy(new SFML.System.Vector2f(1920, 245), this, window);
                        enemiesThisWave.Add(mage);
                    }
                    readyForNextWave = false;
                    break;
                case 6:
                    for (int j = 0; j < 4; j++)
                    {
                        for (int i = 0; i < 4; i++)
                        {
                        Skelleton skelleton = new Skelleton();
                        skelleton.InitializeEnemy(new SFML.System.Vector2f(1920, 245), this, window);
                        enemiesThisWave.Add(skelleton);
                        }
                        Soldier soldier = new Soldier();
                        soldier.InitializeEnemy(new SFML.System.Vector2f(1920, 245), this, window);
                        enemiesThisWave.Add(soldier);

                        Mage mage = new Mage();
                        mage.InitializeEnemy(new SFML.System.Vector2f(1920, 245), this, window);
                        enemiesThisWave.Add(mage);
                    }
                    readyForNextWave = false;
                    break;
                case 7:
                    // The boss is added first and spawning takes from the end, so it enters after
                    // the 24 enemies added below.
                    EndebossOne endeboss = new EndebossOne();
                    endeboss.InitializeEnemy(new SFML.System.Vector2f(1920, 245), this, window);
                    enemiesThisWave.Add(endeboss);
                    readyForNextWave = false;
                    for (int j = 0; j < 4; j++)
                    {
                        for (int i = 0; i < 4; i++)
                        {
                            Skelleton skelleton = new Skelleton();
                            skelleton.InitializeEnemy(new SFML.System.Vector2f(1920, 245), this, window);
                            enemiesThisWave.Add(skelleton);
                        }
                        Soldier soldier = new Soldier();
                        soldier.InitializeEnemy(new SFML.System.Vector2f(1920, 245), this, window);
                        enemiesThisWave.Add(soldier);

                        Mage mage = new Mage();
                        mage.InitializeEnemy(new SFML.System.Vector2f(1920, 245), this, window);
                        enemiesThisWave.Add(mage);
                    }

                   break;

                case 8:
                    for (int j = 0; j < 4; j++)
                    {
                        for (int i = 0; i < 4; i++)
                        {
                            Skelleton skelleton = new Skelleton();
                            skelleton.InitializeEnemy(new SFML.System.Vector2f(1920, 245), this, window);
                            enemiesThisWave.Add(skelleton);
                        }
                    }
                    readyForNextWave = false;
                    break;
                    
            }
        }


        
	    /// <summary>
	    /// States for currentStateOfTheScene, in the order the level passes through them; Update
	    /// only moves forward, from story to game to end.
	    /// </summary>
	    public enum allStatesOfTheScene {
			storryState,
			gameState,
			endState,
		}
	}
