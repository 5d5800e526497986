/*
 * Checks building, upgrading, targeting and projectiles on level one, which Play opens with 20
 * gold. Build spots are the level's towers list cast to TowerBase. Enemy places a Skelleton
 * straight onto the field at a chosen point and distanceTravled, bypassing waves, so range and
 * ranking can be set exactly. Some tests step only towers and shells rather than the whole level.
 */
using SFML.Graphics;
using SFML.System;
using Xunit;

public class TowerTests : GameTest
{
    private static TowerBase Tower(LevelBlueprint level, int index)
    {
        return (TowerBase)level.towers[index];
    }

    /// <summary>A skeleton on the level's field, drawn at the given point.</summary>
    private Skelleton Enemy(LevelBlueprint level, Vector2f position, float distanceTravled)
    {
        Skelleton enemy = new Skelleton();
        enemy.InitializeEnemy(position, level, game.window);
        // Overwriting the sprite position after InitializeEnemy puts the enemy exactly where the
        // test wants it.
        enemy.enemySprite.Position = position;
        enemy.distanceTravled = distanceTravled;
        // Towers find enemies through level.enemies, so the skeleton must be added there.
        level.enemies.Add(enemy);
        return enemy;
    }

    [Fact]
    public void BuildingATowerCostsTenGold()
    {
        LevelBlueprint level = Play(0);

        // From 20 gold the archer takes 10 and the mage the last 10, so the mortar, with nothing
        // left, stays Empty.
        Tower(level, 0).SpawnArcherTower();
        Tower(level, 1).SpawnMageTower();
        Tower(level, 2).SpawnMorterTower();

        Assert.Equal(TowerBase.allStatuses.ArcherTower, Tower(level, 0).currentState);
        Assert.Equal(TowerBase.allStatuses.MageTower, Tower(level, 1).currentState);
        Assert.Equal(TowerBase.allStatuses.Empty, Tower(level, 2).currentState);
        Assert.Equal(0, level.gold);

        level.gold = 10;
        // Exactly 10 gold is enough, and the build spends all of it.
        Tower(level, 2).SpawnMorterTower();
        Assert.Equal(TowerBase.allStatuses.MortarTower, Tower(level, 2).currentState);
        Assert.Equal(0, level.gold);
    }

    [Fact]
    public void ClickOnABuildSpotOpensItsMenuAndUnloadRemovesIt()
    {
        LevelBlueprint level = Play(0);
        TowerBase tower = Tower(level, 2);
        int overlays = level.gameOverlays.Count;
        int buttons = level.gameButtons.Count;

        // This point lies on build spot 2. Opening its menu adds one overlay and four buttons.
        Click(850, 700, () => level.Update(Frame60));
        Assert.Equal(overlays + 1, level.gameOverlays.Count);
        Assert.Equal(buttons + 4, level.gameButtons.Count);
        Assert.True(tower.inAnyMenu);

        // Unloading removes exactly what opening added.
        tower.UnloadTowerMenu();
        Assert.Equal(overlays, level.gameOverlays.Count);
        Assert.Equal(buttons, level.gameButtons.Count);
    }

    [Fact]
    public void ClickCountsOnlyInsideTheBoundsWithoutRightAndBottomEdges()
    {
        // The rectangle covers x 10 to 39 and y 20 to 59: (10,20) and (39,59) hit, (40,30) and
        // (20,60) fall on the right and bottom edges and miss, and (9,30) misses left.
        IntRect rect = new IntRect(10, 20, 30, 40);

        Assert.True(PhysicsManager.Instance.CheckCollisionsAABBwithPoint(rect, new Vector2i { X = 10, Y = 20 }));
        Assert.True(PhysicsManager.Instance.CheckCollisionsAABBwithPoint(rect, new Vector2i { X = 39, Y = 59 }));
        Assert.False(PhysicsManager.Instance.CheckCollisionsAABBwithPoint(rect, new Vector2i { X = 40, Y = 30 }));
        Assert.False(PhysicsManager.Instance.CheckCollisionsAABBwithPoint(rect, new Vector2i { X = 20, Y = 60 }));
        Assert.False(PhysicsManager.Instance.CheckCollisionsAABBwithPoint(rect, new Vector2i { X = 9, Y = 30 }));
    }

    [Fact]
    public void UpgradeCostsTenThenFifteenAndStopsAtLevelThree()
    {
        LevelBlueprint level = Play(0);
        TowerBase tower = Tower(level, 0);
        tower.SpawnArcherTower();
        // 24 gold: the first upgrade costs 10 and leaves 14. That is below the 15 the next one
        // needs, so the second attempt changes nothing.
        level.gold = 24;

        tower.UpgradeTower();
        Assert.Equal(2, tower.levelofTower);
        Assert.Equal(14, level.gold);

        tower.UpgradeTower();
        Assert.Equal(2, tower.levelofTower);
        Assert.Equal(14, level.gold);

        level.gold = 15;
        tower.UpgradeTower();
        Assert.Equal(3, tower.levelofTower);
        Assert.Equal(0, level.gold);

        level.gold = 100;
        // At level three, and on a spot with no tower, upgrading is refused and costs nothing.
        tower.UpgradeTower();
        Tower(level, 1).UpgradeTower();
        Assert.Equal(3, tower.levelofTower);
        Assert.Equal(1, Tower(level, 1).levelofTower);
        Assert.Equal(100, level.gold);
    }

    [Theory]
    [InlineData(TowerBase.allStatuses.ArcherTower, typeof(Arrow))]
    [InlineData(TowerBase.allStatuses.MageTower, typeof(Lightning))]
    public void TowerShootsTheLeadingEnemyDeadAndIsPaid(TowerBase.allStatuses kind, Type projectile)
    {
        LevelBlueprint level = Play(0);
        if (kind == TowerBase.allStatuses.ArcherTower) Tower(level, 0).SpawnArcherTower();
        if (kind == TowerBase.allStatuses.MageTower) Tower(level, 0).SpawnMageTower();
        Click(1780, 980, () => { level.Update(Frame60); level.Update(Frame60); });
        // The first skeleton is out within three seconds of the wave starting.
        RunUntil(() => level.enemies.Count == 1, level.Update, 3);
        Skelleton first = (Skelleton)level.enemies[0];

        bool shot = false;
        RunUntil(() => !level.enemies.Contains(first), deltaTime =>
        {
            level.Update(deltaTime);
            // Recorded on every frame because the projectile may already be gone when the enemy
            // dies.
            shot |= level.projectile.Any(p => p.GetType() == projectile);
        }, 60);

        Assert.True(shot);
        Assert.True(first.hp <= 0);
        // 20 gold minus 10 for the tower leaves 10, and the kill adds 2, giving 12.
        Assert.Equal(10 + 2, level.gold);
        // The enemy died before reaching the end, so hp stays at 100.
        Assert.Equal(100, level.hp);
    }

    [Fact]
    public void ArrowFliesTipFirstToItsTarget()
    {
        LevelBlueprint level = Play(0);
        Skelleton enemy = Enemy(level, new Vector2f(500, 600), 0);
        Arrow arrow = new Arrow();
        arrow.InitializeProjectile(new Vector2f(500, 300), level, enemy, game.window, 2);

        arrow.Update(Frame60);

        // Flying down, the tip leads at the sprite's position and the shaft trails above it.
        FloatRect bounds = arrow.arrowSprite.GetGlobalBounds();
        Assert.True(arrow.arrowSprite.Position.Y > 300);
        // Precision 3 rounds both values to three decimals, tolerating float error in the rotated
        // bounds.
        Assert.Equal(arrow.arrowSprite.Position.Y, bounds.Top + bounds.Height, 3);
        Assert.True(bounds.Height > bounds.Width);
    }

    [Fact]
    public void MortarShellHurtsEveryEnemyWithin120OfWhereItLands()
    {
        LevelBlueprint level = Play(0);
        TowerBase tower = Tower(level, 0);
        tower.SpawnMorterTower();
        // The target has the largest distanceTravled. The other two stand 119 and 121 to either
        // side of it, just inside and just outside the 120 radius.
        Skelleton target = Enemy(level, new Vector2f(828, 200), 10);
        Skelleton near = Enemy(level, new Vector2f(828 + 119, 200), 1);
        Skelleton far = Enemy(level, new Vector2f(828 - 121, 200), 1);

        bool fired = false;
        // The loop ends once a shell was fired and none remain, that is, it has landed. Only the
        // tower and shells are updated, so the enemies stay put.
        RunUntil(() => fired && level.projectile.Count == 0, deltaTime =>
        {
            tower.Update(deltaTime);
            // Iterates over a copy because an update can take a shell out of level.projectile,
            // which would break a loop over the live list.
            foreach (GameObject shell in level.projectile.ToList())
            {
                shell.Update(deltaTime);
            }
            fired |= level.projectile.Count > 0;
        }, 10);

        Assert.Equal(10 - tower.towerDamage, target.hp);
        Assert.Equal(10 - tower.towerDamage, near.hp);
        // Skeletons start at 10 hp, so the one outside the radius is untouched.
        Assert.Equal(10, far.hp);
    }

    [Fact]
    public void TowerTargetsTheFarthestTravelledEnemyInRange()
    {
        LevelBlueprint level = Play(0);
        TowerBase tower = Tower(level, 0);
        tower.SpawnArcherTower();
        Skelleton ahead = Enemy(level, new Vector2f(900, 200), 9);
        Skelleton behind = Enemy(level, new Vector2f(828, 200), 5);
        // The enemy at (1500,900) has travelled farthest but is out of range, so it never wins.
        Enemy(level, new Vector2f(1500, 900), 50);

        tower.GetNewTarget();
        Assert.Same(ahead, tower.target);

        ahead.enemySprite.Position = new Vector2f(1500, 900);
        tower.GetNewTarget();
        // With the leader moved out of range, the next-farthest enemy still in range is chosen.
        Assert.Same(behind, tower.target);

        behind.enemySprite.Position = new Vector2f(1500, 900);
        tower.GetNewTarget();
        Assert.Null(tower.target);
        // With no enemy in range, both the target and hasTarget are cleared.
        Assert.False(tower.hasTarget);
    }
}
