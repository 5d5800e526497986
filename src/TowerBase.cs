/*
 * Runs a tower slot that starts as a bare foundation and, once the player buys a type, becomes an
 * archer, mage or mortar tower that picks a target and spawns projectiles into the level. Update
 * is a state machine on currentState. Every state checks for a click that opens this tower's menu,
 * and the armed states call GetNewTarget and time their shots from animationTime. Menu sprites and
 * buttons are built into two private lists and appear only when CheckIfClicked appends them to the
 * level's gameOverlays and gameButtons. UnloadTowerMenu takes them back out. InitializeTower must
 * run first, since it sets the level, window and base position that the other methods read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SFML.Graphics;
using SFML.System;
using SFML.Window;

public class TowerBase:GameObject
{
    /// <summary>
    /// These are the menu items this tower owns. They stay here while the menu is closed and are
    /// copied into the level's lists when it opens, so UnloadTowerMenu can find exactly these
    /// objects to take back out.
    /// </summary>
    private List<Sprite> currentOverlayForMenu = new List<Sprite>();
    private List<Button> currentButtonsForMenu = new List<Button>();
    public float range;
    /// <summary>
    /// Despite the name, this is a rate, not a delay. The archer and mortar branches multiply
    /// deltaTime by it to speed the frame cycle, so a larger value means faster shots. The mage
    /// branch does not read it.
    /// </summary>
    public float timeToAttack;
    public int levelofTower;

    public  enum allStatuses {
        Empty,
        ArcherTower,
        MageTower,
        MortarTower
    }
    public bool hasTarget = false;
    public bool targetIsOnRightSide = false;
    public GameObject target;
    /// <summary>
    /// This latches after a shot, so only one projectile spawns per cycle even when the firing
    /// frame lasts several updates. It clears when the cycle returns to frame 0.
    /// </summary>
    private bool projectileIsSpawned = false;
    public int towerDamage;

    /// <summary>
    /// The archer sheet has 3 columns and 2 rows. Update reads the second row for shooting left and
    /// the top row otherwise.
    /// </summary>
    private const int ARCHER_TOWER_TILING_X = 3;
    private const int ARCHER_TOWER_TILING_Y = 2;

    private const int MORTAR_TOWER_TILING_X = 8;
    /// <summary>
    /// Indexed by the int value of the current animation enum. It is set only by SpawnArcherTower
    /// or SpawnMorterTower, and the mage branch never reads it.
    /// </summary>
    private int[] frameCountPerAnimation;
    public ArcherTowerAnimations currentAnimation;
    public MortarTowerAnimations currentMortarAnimation;
    private float animationTime = 0f;
    public Sprite towerSprite;
    /// <summary>
    /// True while this tower's menu is in the level's lists. It stops CheckIfClicked from appending
    /// the same items twice.
    /// </summary>
    public bool inAnyMenu = false;

    public RenderWindow window;
    public allStatuses currentState;

    /// <summary>
    /// The range and timeToAttack set here are foundation defaults that each Spawn method
    /// overwrites. basePosition is kept in position, which later sprite placement and the upgrade
    /// menu use.
    /// </summary>
    public override void InitializeTower(Vector2f basePosition, LevelBlueprint Level, Sprite Sprite, RenderWindow Window)
    {
        window = Window;
        level = Level;
        position = basePosition;
        levelofTower = 1;
        timeToAttack = 2f;
        range = 200f;
        inAnyMenu = false;
        projectileIsSpawned = false;
        SpawnTowerFoundation(Sprite,basePosition);   
    }
    public override void Update(float deltaTime){
        gameTime += deltaTime;
        // Every built state re-runs CheckIfClicked, so the player can open a tower's menu at any
        // time.
        switch(currentState)
        {
            case allStatuses.Empty:
                {
                    CheckIfClicked();
                }
                break;
            case allStatuses.ArcherTower:
             {
                // The frame index is animationTime modulo the frame count, so timeToAttack sets
                // the frames per second. With timeToAttack 2 and a 3-frame cycle, a cycle takes
                // 1.5 s and frame 2 comes 1 s in, giving one arrow per 1.5 s. At level 3, the
                // value 2.5 makes the cycle 1.2 s.
                animationTime += deltaTime*timeToAttack;
                int yPos = 1;
                CheckIfClicked();
                GetNewTarget();
                
                // When the target's X equals the tower's, neither branch runs and the previous
                // side is kept.
                if (hasTarget && target.GetPosition().X > towerSprite.Position.X)
                {
                    targetIsOnRightSide = true;
                }
                else if(hasTarget && target.GetPosition().X < towerSprite.Position.X)
                {
                   targetIsOnRightSide = false;
                }
                if (hasTarget && targetIsOnRightSide)
                {
                    currentAnimation=ArcherTowerAnimations.ShootRight;
                    yPos = 1;
                }
                else if (hasTarget && !targetIsOnRightSide)
                {
                    currentAnimation=ArcherTowerAnimations.ShootLeft;
                    // Shooting left starts the rect one cell height down, on the second row.
                    // Otherwise yPos stays 1, the top row offset by one pixel.
                    yPos = towerSprite.TextureRect.Height;
                }
                else
                {
                    currentAnimation=ArcherTowerAnimations.Idel;
                }

                // An animation whose count is 1 always stays on frame 0.
                int xTextureRecPos = (int)( animationTime % frameCountPerAnimation[(int)currentAnimation]);
                GetNewTarget();
                if (xTextureRecPos == 2 && !projectileIsSpawned && hasTarget)
                {
                    projectileIsSpawned= true;
                    Arrow arrow = new Arrow();
                    // Y - (h/2 - 10) places the arrow 10 units below the top edge of the centred
                    // sprite.
                    arrow.InitializeProjectile(new Vector2f(towerSprite.Position.X,towerSprite.Position.Y-(towerSprite.TextureRect.Height/2-10)), level, target,window,towerDamage);
                    level.projectile.Add(arrow);
                }
                else if (xTextureRecPos == 0 && projectileIsSpawned)
                {
                    projectileIsSpawned = false;
                }

                // This is the frame cell's X offset. For example, frame 2 with a 64-wide cell
                // starts at 128.
                int newXPos = xTextureRecPos * towerSprite.TextureRect.Width;
                towerSprite.TextureRect = new IntRect(newXPos,yPos, towerSprite.TextureRect.Width, towerSprite.TextureRect.Height);
                // Past range, this clears hasTarget but leaves target set. GetNewTarget sets both
                // again on the next update.
                if(target!= null && Math.Abs(Utils.Instance.Distance(towerSprite.Position, target.GetPosition())) > range)
                {
                    hasTarget = false;
                }

                }
             break;
            case allStatuses.MageTower:
             {
                CheckIfClicked();
                animationTime += deltaTime;
                GetNewTarget();
                // animationTime keeps growing while nothing is in range, so once 3 s have passed
                // the first bolt fires as soon as a target appears. Resetting to 0 after each shot
                // allows at most one bolt per 3 s.
                if(animationTime > 3f && hasTarget)
                {
                   Lightning lightning = new Lightning();
                   // The bolt starts 20 units below the top edge of the centred sprite.
                   lightning.InitializeProjectile(new Vector2f(towerSprite.Position.X,towerSprite.Position.Y-(towerSprite.TextureRect.Height/2-20)), level, target,window,towerDamage);
                   level.projectile.Add(lightning);
                   animationTime=0f;
                }
             }
             break;
            case allStatuses.MortarTower:
             {
               
                animationTime += deltaTime*timeToAttack;
                CheckIfClicked();
                GetNewTarget();
                
                if (hasTarget)
                {
                    currentMortarAnimation = MortarTowerAnimations.Shoot;
                }
                else
                {
                    currentMortarAnimation = MortarTowerAnimations.Idel;
                    // Resetting while idle makes each engagement start at frame 0. With
                    // timeToAttack 2, frame 4 comes 2 s after a target appears, and an 8-frame
                    // cycle then repeats every 4 s.
                    animationTime =0f;
                }
                int xTextureRecPos = (int)( animationTime % frameCountPerAnimation[(int)currentMortarAnimation]);
                

                int newXPos = xTextureRecPos * towerSprite.TextureRect.Width;
                if (hasTarget && xTextureRecPos == 4 && !projectileIsSpawned)
                {
                    projectileIsSpawned = true;
                    MortarProjectile mortarProjectile = new MortarProjectile();
                    // Y - h/2 + 10 places the shell 10 units below the top of the centred sprite,
                    // the same offset the archer uses.
                    mortarProjectile.InitializeProjectile(new Vector2f(towerSprite.Position.X,towerSprite.Position.Y-towerSprite.TextureRect.Height/2+10), level, target,window,towerDamage);
                    level.projectile.Add(mortarProjectile);
                }
                else if (xTextureRecPos == 0)
                {
                    projectileIsSpawned = false;
                }
                // The mortar sheet is a single row, so the rect's Y is always 0.
                towerSprite.TextureRect = new IntRect(newXPos,0, towerSprite.TextureRect.Width, towerSprite.TextureRect.Height);

             }
            break;

            // Any state value not listed falls back to Empty.
            default:
                currentState = allStatuses.Empty;
                break;
        }
       
    }
    
    /// <summary>
    /// Only the tower sprite is drawn here. Menu items are drawn through the level's lists once
    /// CheckIfClicked adds them.
    /// </summary>
    public override void Draw(RenderWindow window){
        window.Draw(towerSprite);
    }
    
    public override void SpawnTowerFoundation(Sprite foundationSprite, Vector2f foundationPosition)
    {
        // The selection menu is laid out around a point 10 right of and 20 above the base. It
        // stays hidden until the foundation is clicked.
        LoadTowerSelectMenu(new Vector2f(foundationPosition.X+10,foundationPosition.Y-20));
        // The caller's Sprite object is used itself, so the origin and position set below change
        // that same object.
        towerSprite = foundationSprite; 
        // With the origin at the bottom-right corner, the foundation's lower-right corner sits on
        // foundationPosition and the image extends up and left.
        towerSprite.Origin = new Vector2f(towerSprite.TextureRect.Width,towerSprite.TextureRect.Height);
        towerSprite.Position = foundationPosition;
    }

    public override void SpawnArcherTower()
    {
        // With less than 10 gold this does nothing: the state, the sprite and any open menu stay
        // as they were.
        int goldToSubtract = 10;
        if(level.gold >=goldToSubtract)
        {
            level.SubtractGold(goldToSubtract);
            currentState = allStatuses.ArcherTower;
            frameCountPerAnimation = new int[3];
            frameCountPerAnimation[0] = 1;
            frameCountPerAnimation[1] = ARCHER_TOWER_TILING_X;
            frameCountPerAnimation[2] = ARCHER_TOWER_TILING_X;
            range = 300f;
            timeToAttack = 2f;
            levelofTower = 1;
            towerDamage = 2;
            hasTarget = false;
            targetIsOnRightSide = false;
            Texture tempTexture =  new Texture("./Assets/Towers/Archer_Tower/LevelOneSheet.png");
            towerSprite = new Sprite(tempTexture);
            //tower Sprite
            towerSprite.TextureRect = new IntRect(0,0,(int)(tempTexture.Size.X/ARCHER_TOWER_TILING_X),(int)(tempTexture.Size.Y / ARCHER_TOWER_TILING_Y));
            towerSprite.Origin = new Vector2f(towerSprite.TextureRect.Width/2,towerSprite.TextureRect.Height/2);
            // A centred origin moved up and left by half a cell puts the cell's bottom-right
            // corner on position, the same anchor as the foundation. For a 64×96 cell at
            // (300,400), the centre is (268,352) and the sprite spans x 236–300 and y 304–400.
            towerSprite.Position = new Vector2f(position.X - towerSprite.TextureRect.Width/2,position.Y-towerSprite.TextureRect.Height/2);

            // UnloadTowerMenu must run before LoadTowerUpgradeMenu clears the owned lists. In the
            // other order, the selection items could no longer be matched and would stay in the
            // level's lists.
            UnloadTowerMenu();
            LoadTowerUpgradeMenu(position);
        }
    }

    public override void SpawnMageTower()
    {
        int goldToSubtract = 10;
        if(level.gold >=goldToSubtract)
        {
            level.SubtractGold(goldToSubtract);
            currentState = allStatuses.MageTower;
            range = 250f;
            timeToAttack = 2f;
            levelofTower = 1;
            towerDamage = 5;
            hasTarget = false;
            Texture tempTexture =  new Texture("./Assets/Towers/Mage_Tower/Mage_Level_One.png");
            towerSprite = new Sprite(tempTexture);
            //tower Sprite
            towerSprite.TextureRect = new IntRect(0,0,(int)(tempTexture.Size.X),(int)(tempTexture.Size.Y));
            towerSprite.Origin = new Vector2f(towerSprite.TextureRect.Width/2,towerSprite.TextureRect.Height/2);
            towerSprite.Position = new Vector2f(position.X - towerSprite.TextureRect.Width/2,position.Y-towerSprite.TextureRect.Height/2);

            UnloadTowerMenu();
            LoadTowerUpgradeMenu(position);
        }
    }
    public override void SpawnMorterTower()
    {
        int goldToSubtract = 10;
        if(level.gold >=goldToSubtract)
        {
            level.SubtractGold(goldToSubtract);
            currentState = allStatuses.MortarTower;
            frameCountPerAnimation = new int[2];
            frameCountPerAnimation[0] = 1;
            frameCountPerAnimation[1] = MORTAR_TOWER_TILING_X;
            range = 250f;
            timeToAttack = 2f;
            levelofTower = 1;
            towerDamage = 2;
            hasTarget = false;
            Texture tempTexture =  new Texture("./Assets/Towers/Motar_Tower/Mortar_Level_One.png");
            towerSprite = new Sprite(tempTexture);
            //tower Sprite
            towerSprite.TextureRect = new IntRect(0,0,(int)(tempTexture.Size.X/MORTAR_TOWER_TILING_X),(int)(tempTexture.Size.Y));
            towerSprite.Origin = new Vector2f(towerSprite.TextureRect.Width/2,towerSprite.TextureRect.Height/2);
            towerSprite.Position = new Vector2f(position.X - towerSprite.TextureRect.Width/2,position.Y-towerSprite.TextureRect.Height/2);

            UnloadTowerMenu();
            LoadTowerUpgradeMenu(position);
        }
        
    }

    public override void UpgradeTower()
    {
        // Levels run from 1 to 3. A tower at level 3, or one without enough gold, is left
        // unchanged. Reaching level 2 costs 10 gold and reaching level 3 costs 15.
        if(levelofTower < 3)
        {
            switch(currentState)
            {
                // Archer upgrades also raise timeToAttack from 2 to 2.3 to 2.5, which shortens the
                // shot cycle.
                case TowerBase.allStatuses.ArcherTower:
                    if(levelofTower == 1 && level.gold >=10)
                    {
                        level.SubtractGold(10);
                        range = 325f;
                        timeToAttack = 2.3f;
                        towerDamage = 4;
                        levelofTower = 2;
                        Texture tempTexture =  new Texture("./Assets/Towers/Archer_Tower/LevelTwoSheet.png");
                        // The new sprite starts on the sheet's first cell, and the next archer
                        // Update picks the frame and row again.
                        towerSprite = new Sprite(tempTexture);
                        //tower Sprite
                        towerSprite.TextureRect = new IntRect(0,0,(int)(tempTexture.Size.X/ARCHER_TOWER_TILING_X),(int)(tempTexture.Size.Y / ARCHER_TOWER_TILING_Y));
                        towerSprite.Origin = new Vector2f(towerSprite.TextureRect.Width/2,towerSprite.TextureRect.Height/2);
                        towerSprite.Position = new Vector2f(position.X - towerSprite.TextureRect.Width/2,position.Y-towerSprite.TextureRect.Height/2);
                    }
                    else if( levelofTower == 2 && level.gold >=15)
                    {
                        level.SubtractGold(15);
                        range = 350f;
                        timeToAttack = 2.5f;
                        towerDamage = 6;
                        levelofTower = 3;
                        Texture tempTexture =  new Texture("./Assets/Towers/Archer_Tower/LevelThreeSheet.png");
                        towerSprite = new Sprite(tempTexture);
                        //tower Sprite
                        towerSprite.TextureRect = new IntRect(0,0,(int)(tempTexture.Size.X/ARCHER_TOWER_TILING_X),(int)(tempTexture.Size.Y / ARCHER_TOWER_TILING_Y));
                        towerSprite.Origin = new Vector2f(towerSprite.TextureRect.Width/2,towerSprite.TextureRect.Height/2);
                        towerSprite.Position = new Vector2f(position.X - towerSprite.TextureRect.Width/2,position.Y-towerSprite.TextureRect.Height/2);
                    
                    }

                break;
                // Mage and mortar upgrades change only range, damage and sprite, leaving
                // timeToAttack as it was.
                case TowerBase.allStatuses.MageTower:
                    if(levelofTower == 1 && level.gold >=10)
                    {
                        level.SubtractGold(10);
                        range = 290f;
                        towerDamage = 8;
                        levelofTower = 2;
                        Texture tempTexture =  new Texture("./Assets/Towers/Mage_Tower/Mage_Level_Two.png");
                        towerSprite = new Sprite(tempTexture);
                         //tower Sprite
                        towerSprite.TextureRect = new IntRect(0,0,(int)(tempTexture.Size.X),(int)(tempTexture.Size.Y));
                        towerSprite.Origin = new Vector2f(towerSprite.TextureRect.Width/2,towerSprite.TextureRect.Height/2);
                        towerSprite.Position = new Vector2f(position.X - towerSprite.TextureRect.Width/2,position.Y-towerSprite.TextureRect.Height/2);
                    }
                    else if( levelofTower == 2 && level.gold >=15)
                    {
                        level.SubtractGold(15);
                        range = 320f;
                        towerDamage = 11;
                        levelofTower = 3;
                        Texture tempTexture =  new Texture("./Assets/Towers/Mage_Tower/Mage_Level_Three.png");
                        towerSprite = new Sprite(tempTexture);
                        //tower Sprite
                        towerSprite.TextureRect = new IntRect(0,0,(int)(tempTexture.Size.X),(int)(tempTexture.Size.Y));
                        towerSprite.Origin = new Vector2f(towerSprite.TextureRect.Width/2,towerSprite.TextureRect.Height/2);
                        towerSprite.Position = new Vector2f(position.X - towerSprite.TextureRect.Width/2,position.Y-towerSprite.TextureRect.Height/2);
                    }
                break;
                case TowerBase.allStatuses.MortarTower:
                    if(levelofTower == 1 && level.gold >=10)
                    {
                        level.SubtractGold(10);
                        range = 275f;
                        towerDamage = 3;
                        levelofTower = 2;
                        Texture tempTexture =  new Texture("./Assets/Towers/Motar_Tower/Mortar_Level_Two.png");
                        towerSprite = new Sprite(tempTexture);
                        //tower Sprite
                        towerSprite.TextureRect = new IntRect(0,0,(int)(tempTexture.Size.X/MORTAR_TOWER_TILING_X),(int)(tempTexture.Size.Y));
                        towerSprite.Origin = new Vector2f(towerSprite.TextureRect.Width/2,towerSprite.TextureRect.Height/2);
                        towerSprite.Position = new Vector2f(position.X - towerSprite.TextureRect.Width/2,position.Y-towerSprite.TextureRect.Height/2);
                    }
                    else if( levelofTower == 2 && level.gold >=15)
                    {
                        level.SubtractGold(15);
                        range = 300f;
                        towerDamage = 5;
                        levelofTower = 3;
                        Texture tempTexture =  new Texture("./Assets/Towers/Motar_Tower/Mortar_Level_Three.png");
                        towerSprite = new Sprite(tempTexture);
                        //tower Sprite
                        towerSprite.TextureRect = new IntRect(0,0,(int)(tempTexture.Size.X/MORTAR_TOWER_TILING_X),(int)(tempTexture.Size.Y));
                        towerSprite.Origin = new Vector2f(towerSprite.TextureRect.Width/2,towerSprite.TextureRect.Height/2);
                        towerSprite.Position = new Vector2f(position.X - towerSprite.TextureRect.Width/2,position.Y-towerSprite.TextureRect.Height/2);
                    }
                break;
                // An Empty foundation has nothing to upgrade, so the method returns.
                default:
                    return;
            }
          
        }
        
        
    }

    /// <summary>
    /// The parameter hides the position field, so every coordinate here comes from the argument.
    /// For an argument of (310,380), the overlay sits at (210,220), the three tower buttons at x
    /// 249 with y 283, 324 and 365, and the close button at (285,400).
    /// </summary>
    public override void LoadTowerSelectMenu(Vector2f position)
    {
        
        Sprite towerMenuSprite = new Sprite(new Texture("./Assets/UI_Elements/Overlay_Tower_Menus/Tower_Selection_Menu.png"));
        towerMenuSprite.Position = new Vector2f(position.X-100,position.Y-160);
        // Items go only into this tower's lists. Nothing reaches the level until CheckIfClicked
        // runs.
        currentOverlayForMenu.Add(towerMenuSprite);
        

        LoadArcherTowerButton loadArcherTowerButton = new LoadArcherTowerButton();
        loadArcherTowerButton.Initialize(this,new Texture("./Assets/UI_Elements/Buttons/InGame/TowerMenuButtons/ArcherTower.png"),new Vector2f(position.X-100+39,position.Y+73-170),position);
        currentButtonsForMenu.Add(loadArcherTowerButton);
        
        LoadMageTowerButton loadMageTowerButton = new LoadMageTowerButton();
        loadMageTowerButton.Initialize(this,new Texture("./Assets/UI_Elements/Buttons/InGame/TowerMenuButtons/MageTower.png"),new Vector2f(position.X-100+39,position.Y+114-170),position);
        currentButtonsForMenu.Add(loadMageTowerButton);
       

        LoadMortarTowerButton loadMortarTowerButton = new LoadMortarTowerButton();
        loadMortarTowerButton.Initialize(this,new Texture("./Assets/UI_Elements/Buttons/InGame/TowerMenuButtons/MortarTower.png"),new Vector2f(position.X-100+39,position.Y+155-170),position);
        currentButtonsForMenu.Add(loadMortarTowerButton);
        
        UnLoadTowerMenuButton unLoadTowerMenuButton = new UnLoadTowerMenuButton();
        unLoadTowerMenuButton.Initialize(this,new Texture("./Assets/UI_Elements/Buttons/InGame/TowerMenuButtons/button_close_Menu.png"),new Vector2f(position.X-100+75,position.Y+180-160));
        currentButtonsForMenu.Add(unLoadTowerMenuButton);
    }

    public override void LoadTowerUpgradeMenu(Vector2f position)
    {
        // Clearing removes the old items from the owned lists only, so they must already have been
        // taken out of the level's lists.
        currentOverlayForMenu.Clear();
        currentButtonsForMenu.Clear();

        Sprite towerMenuSprite = new Sprite(new Texture("./Assets/UI_Elements/Overlay_Tower_Menus/Upgrade_Menu.png"));
        towerMenuSprite.Position = new Vector2f(position.X-40,position.Y-150);
        currentOverlayForMenu.Add(towerMenuSprite);

        LevelUpButton levelUpButton = new LevelUpButton();
        // Relative to position, the level-up button sits at (-30,-140) and the close button at
        // (+10,-100). The Spawn methods pass the tower base as position.
        levelUpButton.Initialize(this,new Texture("./Assets/UI_Elements/Buttons/InGame/TowerMenuButtons/LevelUpButton.png"),new Vector2f(position.X-40+10,position.Y-140));
        currentButtonsForMenu.Add(levelUpButton);
        
        
        UnLoadTowerMenuButton unLoadTowerMenuButton = new UnLoadTowerMenuButton();
        unLoadTowerMenuButton.Initialize(this,new Texture("./Assets/UI_Elements/Buttons/InGame/TowerMenuButtons/button_close_Menu.png"),new Vector2f(position.X-40+50,position.Y-100));
        currentButtonsForMenu.Add(unLoadTowerMenuButton);
    }

    public override void UnloadTowerMenu()
    {
        // Except is a set difference. It drops every item equal to one in the owned lists and also
        // collapses duplicates among the rest. The level's list is then replaced by a new list
        // object, so code holding the old reference does not see the change.
        List<Sprite> updatedOverlay = level.gameOverlays.Except(currentOverlayForMenu).ToList();
        level.gameOverlays = updatedOverlay;
        List<Button> updatedButtons = level.gameButtons.Except(currentButtonsForMenu).ToList();
        level.gameButtons = updatedButtons;
        // Clearing the flag lets the next click on the tower open its current menu again.
        inAnyMenu = false;
    }

    public override bool CheckIfClicked()
    {
        bool isClicked = InputManager.Instance.GetMouseButtonPressed(Mouse.Button.Left);
        bool isUp = InputManager.Instance.GetMouseButtonUp(Mouse.Button.Left);
        
        // A click counts only when both the pressed and the up query are true in the same update.
        if(isClicked && isUp)
        {
            Vector2i mousePosition = Mouse.GetPosition(window);
            
            FloatRect spriteBounds = towerSprite.GetGlobalBounds();
            // Bounds are cut to whole pixels, so a left edge of 236.7 becomes 236.
            int LeftIntRect = (int)spriteBounds.Left;
            int TopIntRect = (int)spriteBounds.Top;
            int widthIntRect = (int)spriteBounds.Width;
            int heightIntRect = (int)spriteBounds.Height;
            IntRect IntRectTower = new IntRect(LeftIntRect,TopIntRect,widthIntRect,heightIntRect);
            // While inAnyMenu is set, clicks do nothing, so the items are appended only once per
            // opening.
            if(PhysicsManager.Instance.CheckCollisionsAABBwithPoint(IntRectTower,mousePosition) && !inAnyMenu)
            {   
               
                level.gameOverlays.AddRange(currentOverlayForMenu);
                level.gameButtons.AddRange(currentButtonsForMenu);
                inAnyMenu = true;
                // Update calls this without using the returned value.
                return true;
            }
        
        }
        return false;
    }

    /// <summary>
    /// Picks the in-range enemy with the largest distanceTravled. The comparison is strictly
    /// greater and starts at 0, so an enemy with 0 travelled is never picked and the first of equal
    /// ones wins. For example, with range 200, enemy A at 150 units with 40 travelled and enemy B
    /// at 220 units with 90 travelled gives A, because B is out of range.
    /// </summary>
    public override void GetNewTarget()
    {
       if(level.enemies.Count > 0)
       {
            GameObject enemyWithHighestDistanceTravled = null; 
            float distanceTravled = 0f;

            foreach(GameObject gameObject in level.enemies)
            {
                if(Math.Abs(Utils.Instance.Distance(towerSprite.Position,gameObject.GetPosition())) <= range && gameObject.distanceTravled > distanceTravled)
                {
                    enemyWithHighestDistanceTravled = gameObject;
                    distanceTravled = gameObject.distanceTravled;
                }
            }

            if(enemyWithHighestDistanceTravled != null )
            {
                // target is reassigned only when the chosen enemy changes. hasTarget becomes true
                // here and false in both branches with no enemy.
                if(target == null ||  !target.Equals(enemyWithHighestDistanceTravled))
                {
                    target = enemyWithHighestDistanceTravled;
                    
                    hasTarget = true;
                }
            }
            else
            {
                target = null;
                hasTarget = false;
            }

       }
       else
       {
            target = null;
            hasTarget = false;
       }
    }
}
