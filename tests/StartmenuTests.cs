/*
 * Checks the start menu that Game.Initialize builds and what picking a level does. The scene
 * switches at once and the old menu is kept as oldScene. The menu's tear-down and the cleared swap
 * flag are checked after the next Game frame.
 */
using Xunit;

public class StartmenuTests : GameTest
{
    [Fact]
    public void StartmenuOffersTheThreeLevels()
    {
        Startmenu menu = (Startmenu)game.startmenu;

        Assert.Equal(Game.allScenes.Startmenu, game.currentScene);
        // Assert.Collection checks count and order, so the menu holds exactly these three buttons,
        // level one first.
        Assert.Collection(menu.uiElement,
            button => Assert.IsType<LevelOneButton>(button),
            button => Assert.IsType<LevelTwoButton>(button),
            button => Assert.IsType<LevelThreeButton>(button));
    }

    [Theory]
    [InlineData(0, Game.allScenes.LevelOne)]
    [InlineData(1, Game.allScenes.LevelTwo)]
    [InlineData(2, Game.allScenes.LevelThree)]
    public void PickingALevelOpensItsStoryAndTearsDownTheMenu(int index, Game.allScenes scene)
    {
        Startmenu menu = (Startmenu)game.startmenu;
        PickLevel(index);

        LevelBlueprint level = game.levels[index];
        Assert.Equal(scene, game.currentScene);
        Assert.Equal("storryState", State(level));
        Assert.Equal(100, level.hp);
        Assert.Equal(20, level.gold);
        Assert.Same(menu, game.oldScene);

        Frame();
        Assert.Empty(menu.uiElement);
        Assert.False(game.swapFromStartToLevel);
    }
}
