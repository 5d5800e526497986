/*
 * Drives whole levels through the GameTest harness. Play picks a level on the start menu, runs one
 * Game frame and pushes the story past its last page. Each test then steps LevelBlueprint.Update
 * by hand, or a full Game frame where a scene change must happen, and checks the scene state, wave
 * queue, hp, gold and tear-down that follow. Scene states are read as strings through State.
 */
using SFML.System;
using Xunit;

public class LevelTests : GameTest
{
    [Theory]
    [InlineData(0)]
    [InlineData(1)]
    [InlineData(2)]
    public void StoryPastTheFourthPageStartsPlayWithEmptyBuildSpots(int index)
    {
        LevelBlueprint level = Play(index);

        // State reads currentStateOfTheScene by reflection and compares its ToString, so these
        // strings must match the state names exactly.
        Assert.Equal("gameState", State(level));
        Assert.True(level.isInGameState);
        Assert.True(level.drawText);
        // Every entry of positionOfTowers gets one build spot in towers, and each spot starts
        // unbuilt.
        Assert.Equal(level.positionOfTowers.Count, level.towers.Count);
        Assert.All(level.towers, tower => Assert.Equal(TowerBase.allStatuses.Empty, ((TowerBase)tower).currentState));
    }

    [Fact]
    public void WaveReleasesAnEnemyEveryTwoSecondsAndOneReachingTheEndCostsHp()
    {
        LevelBlueprint level = Play(0);
        // The next-wave button, held across two frames: the first sets readyForNextWave, the
        // second queues the wave and sets it again, which the release needs.
        Click(1780, 980, () => { level.Update(Frame60); level.Update(Frame60); });
        // Level one's first wave queues four skeletons and puts none on the field yet.
        Assert.Equal(1, level.wave);
        Assert.Equal(4, level.enemiesThisWave.Count);
        Assert.Empty(level.enemies);

        GameObject last = level.enemiesThisWave[3];
        // Release runs from the end of the queue: 1.9 s is short of the two-second spacing, so
        // nothing comes out, and 0.2 s more (2.1 s in all) releases exactly the last queued enemy,
        // leaving three.
        level.Update(1.9f);
        Assert.Empty(level.enemies);
        level.Update(0.2f);
        Assert.Same(last, Assert.Single(level.enemies));
        Assert.Equal(3, level.enemiesThisWave.Count);

        // Up to 120 game seconds in 1/60 s steps. Leaving the enemy list here means reaching the
        // end, and hp falls from its starting 100 by that skeleton's damage.
        RunUntil(() => !level.enemies.Contains(last), level.Update, 120);
        Assert.Equal(100 - ((Skelleton)last).damage, level.hp);
    }

    [Fact]
    public void PauseStopsEnemiesAndTimeUntilResumed()
    {
        LevelBlueprint level = Play(0);
        Click(1780, 980, () => { level.Update(Frame60); level.Update(Frame60); });
        // 2.1 s releases the first enemy so there is one to watch while paused.
        level.Update(2.1f);
        GameObject enemy = level.enemies[0];

        level.UILoadPauseMenu();
        Vector2f before = enemy.GetPosition();
        float time = level.gameTime;
        level.Update(1);
        // Vector2f is a struct, so this compares both coordinates by value.
        Assert.Equal(before, enemy.GetPosition());
        Assert.Equal(time, level.gameTime);

        level.UIUnLoadPauseMenu();
        level.Update(1);
        Assert.NotEqual(before, enemy.GetPosition());
        Assert.True(level.gameTime > time);
    }

    [Fact]
    public void NoHpLeftEndsTheLevelAndHomeTearsItDown()
    {
        LevelBlueprint level = Play(0);
        // No hp left is enough: the next Update switches the level to endState.
        level.hp = 0;
        level.Update(Frame60);

        Assert.Equal("endState", State(level));
        // Assert.Collection also checks the count and order: home first, then the next level.
        Assert.Collection(level.gameButtons,
            button => Assert.IsType<StartmenuButton>(button),
            button => Assert.IsType<LevelTwoButton>(button));

        level.LoadStartmenu();
        // Game.Update performs the switch and tears down the old scene, which the assertions below
        // rely on.
        Frame();
        Assert.Equal(Game.allScenes.Startmenu, game.currentScene);
        Assert.Equal(3, ((Startmenu)game.startmenu).uiElement.Count);
        Assert.Empty(level.towers);
        Assert.Empty(level.gameButtons);
    }

    [Theory]
    [InlineData(0, 6, "gameState")]
    [InlineData(0, 7, "endState")]
    [InlineData(1, 7, "gameState")]
    [InlineData(1, 8, "endState")]
    [InlineData(2, 7, "gameState")]
    [InlineData(2, 8, "endState")]
    public void ClearingTheLastWaveEndsTheLevel(int index, int wave, string state)
    {
        LevelBlueprint level = Play(index);
        // The cases show where each level ends: one wave short of seven keeps level one in play
        // and seven ends it, while levels two and three end at eight.
        level.wave = wave;
        level.Update(Frame60);

        Assert.Equal(state, State(level));
    }

    [Theory]
    [InlineData(0, Game.allScenes.LevelTwo)]
    [InlineData(1, Game.allScenes.LevelThree)]
    public void NextLevelButtonOpensTheNextLevelAndTearsThisOneDown(int index, Game.allScenes next)
    {
        LevelBlueprint level = Play(index);
        level.hp = 0;
        level.Update(Frame60);

        // The next-level button on the end screen; the held click spans one full Game frame.
        Click(1050, 880, () => Frame());

        Assert.Equal(next, game.currentScene);
        // The next level opens at its story with a fresh 100 hp.
        Assert.Equal("storryState", State(game.levels[index + 1]));
        Assert.Equal(100, game.levels[index + 1].hp);
        Assert.Empty(level.towers);
        Assert.Empty(level.gameButtons);
    }
}
