	/*
	 * Shows the start screen with three level buttons and hands control to the chosen level.
	 * Initialize loads the background and appends the buttons to uiElement, and Update feeds them
	 * input only after the first second. Each Load method records this scene on game and sets the
	 * start-to-level flag. It then initializes the chosen entry of game.levels and makes it
	 * current.
	 */
	using System.Collections.Generic;
    using SFML.Graphics;
    using SFML.System;
	
	public class Startmenu : Scene
	{
		
        private Game game;
        RenderWindow window;
        /// <summary>
        /// Initialize appends without clearing, so DeInitialize must run between two Initialize
        /// calls or the buttons are duplicated.
        /// </summary>
        public List<Button> uiElement = new List<Button>();
        Sprite backgroundSprite;
        public float gameTime;
		 
		 public override void Initialize(RenderWindow Window, Game Game) {
            game = Game;
            gameTime = 0;
            window = Window;

            Texture texture = new Texture("./Assets/Maps/Startmenue/Satrtmenu_Overlay.png");
            backgroundSprite = new Sprite(texture);
            backgroundSprite.Position = new Vector2f(0f, 0f);

            LevelOneButton levelOne = new LevelOneButton();
            Texture texturLevelOne = new Texture("./Assets/UI_Elements/Buttons/Startmenue_Buttons/Level_One_Button.png");
            levelOne.Initialize(this, texturLevelOne, new Vector2f(794, 743));
            uiElement.Add(levelOne);

            LevelTwoButton levelTwo = new LevelTwoButton();
            Texture texturLevelTwo = new Texture("./Assets/UI_Elements/Buttons/Startmenue_Buttons/Level_Two_Button.png");
            levelTwo.Initialize(this, texturLevelTwo,new Vector2f(794, 859));
            uiElement.Add(levelTwo);

            LevelThreeButton levelThree = new LevelThreeButton();
            Texture texturLevelThree = new Texture("./Assets/UI_Elements/Buttons/Startmenue_Buttons/Level_Three_Button.png");
            levelThree.Initialize(this, texturLevelThree, new Vector2f(794, 957));
            uiElement.Add(levelThree);
        }
        
        public override void DeInitialize() {
            uiElement.Clear();
        }
        
        public override void Update(float deltaTime) {
            gameTime += deltaTime;
            // Buttons are not updated during the first second after Initialize, so they cannot
            // react to input yet, though Draw still shows them.
            if (gameTime > 1)
            {
                foreach (Button element in uiElement)
                {
                    element.Update(deltaTime, window);
                }
            }
        }
        
        public override void Draw(RenderWindow window) {
            window.Clear(Color.Blue);
            window.Draw(backgroundSprite);
            foreach (Button element in uiElement)
            {
                element.Draw(window);
            }
            window.Display();
        }
		
		 /// <summary>
		 /// The levels index is the level number minus one: 0 for level one, 1 and 2 in the two
		 /// methods below.
		 /// </summary>
		 public override void LoadLevelOne() {
            game.oldScene = this;
            game.swapFromStartToLevel = true;
            game.levels[0].Initialize(window, game);
            game.currentScene = Game.allScenes.LevelOne;
        }
		
		 public override void LoadLevelTwo() {
            game.oldScene = this;
            game.swapFromStartToLevel = true;
            game.levels[1].Initialize(window, game);
            game.currentScene = Game.allScenes.LevelTwo;
        }
		
		 public override void LoadLevelThree() {
            game.oldScene = this;
            game.swapFromStartToLevel = true;
            game.levels[2].Initialize(window, game);
            game.currentScene = Game.allScenes.LevelThree;
        }
	}
