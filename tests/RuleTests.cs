/*
 * Tests drive the game through Host.Load and scripted Run commands, then check the loaded scene,
 * the time scale, the saved levels and entity state. Each case seeds save data first, so the
 * victory and last-level branches start from a known level.
 */
using UnityEngine;
using Xunit;

/// <summary>The rules and branches that the jobs rest on.</summary>
public class RuleTests : GameTest
{
    /// <summary>Plays the three parts of the current level up to the victory dialog.</summary>
    void ReachVictory(int current, int unlock)
    {
        // Seeding both levels before the load decides which branch the Next button takes.
        SaveGame.SaveCurrentLevel(current);
        SaveGame.SaveUnlockLevel(unlock);
        Host.Load("GameScene");
        ClearLevel();
        Run("frames 1");
    }

    [Fact]
    public void VictoryNextPastLevelFiveLoadsTheMenu()
    {
        // Level 5 with unlock 5 sends Next to the menu, yet both saved levels still advance to 6.
        ReachVictory(5, 5);
        Run("tap btnNext");
        Assert.Equal("MenuScene", Engine.scene);
        Assert.Equal(1f, Time.timeScale);
        Assert.Equal(6, SaveGame.GetCurrentLevel());
        Assert.Equal(6, SaveGame.GetUnlockLevel());
    }

    [Fact]
    public void VictoryNextNeverLowersTheUnlockLevel()
    {
        // An unlock of 8 stays above the next level 3.
        ReachVictory(2, 8);
        Run("tap btnNext");
        Assert.Equal("Level3Game", Engine.scene);
        Assert.Equal(3, SaveGame.GetCurrentLevel());
        Assert.Equal(8, SaveGame.GetUnlockLevel());
    }

    [Fact]
    public void VictoryMenuLoadsTheMenuWithoutSaving()
    {
        ReachVictory(2, 2);
        Run("tap btnMenu");
        Assert.Equal("MenuScene", Engine.scene);
        Assert.Equal(1f, Time.timeScale);
        Assert.Equal(2, SaveGame.GetCurrentLevel());
    }

    [Fact]
    public void TheLastLevelCompleteLoadsTheWinScene()
    {
        SaveGame.SaveCurrentLevel(SaveGame.GetMaxLevel());
        Host.Load("Level10Game");
        ClearLevel();
        Assert.Equal("WinScene", Engine.scene);
    }

    [Fact]
    public void WhilePausedTheButtonsDoNothing()
    {
        Host.Load("GameScene");
        // The pause comes before the presses, so neither health nor position should change.
        Run("frames 2", "tap btnPause", "press btnDam", "up btnDam", "press ButtonMoveLeft", "frames 5");
        Assert.Equal(100f, FirstEnemy.health);
        Assert.Equal(0f, Player.transform.position.x);
    }
}
