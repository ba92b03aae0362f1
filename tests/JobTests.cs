/*
 * Checks the game's jobs end to end. Each test starts from the state GameTest's constructor sets
 * up: a fresh prefs file, sound on and timeScale 1. It then loads a scene through Host and drives
 * it with typed commands (tap, press, up, key, frames). Finally it asserts on scene objects,
 * static game state, saved progress and the log captured in output. Game state lives in statics,
 * so several tests plant values before the load to watch the scene's start-up reset or read them.
 * Frame counts are part of what is checked: a pair such as 480 then 30 frames brackets when a
 * timer runs out.
 */
using UnityEngine;
using Xunit;

/// <summary>One test for each job of the game, numbered as in shared/SCOPE.md.</summary>
public class JobTests : GameTest
{
    [Fact]
    public void Job01_LevelSelectShowsLocksAndLoadsAnUnlockedLevel()
    {
        // Unlocking up to 3 before the menu loads should show Level3 with unlock and vang sprites
        // and Level4 with lock and den.
        SaveGame.SaveUnlockLevel(3);
        Host.Load("MenuScene");
        Run("frames 1");
        Assert.Equal("unlock", SpriteOf("Level3"));
        Assert.Equal("vang", SpriteOf("Star31"));
        Assert.Equal("lock", SpriteOf("Level4"));
        Assert.Equal("den", SpriteOf("Star43"));

        // A locked level must do nothing: the scene stays and the current level keeps its default
        // of 1.
        Run("tap Level4");
        Assert.Equal("MenuScene", Engine.scene);
        Assert.Equal(1, SaveGame.GetCurrentLevel());

        Run("tap Level3");
        Assert.Equal("Level3Game", Engine.scene);
        Assert.Equal(3, SaveGame.GetCurrentLevel());
        Assert.Contains("[sound] click", output.ToString());
    }

    /// <summary>
    /// Each tap flips MyStatic.isMute, the button sprite and the main camera's AudioSource mute
    /// together. The second tap checks that it toggles back rather than only setting.
    /// </summary>
    [Fact]
    public void Job02_MenuSoundButtonTogglesMute()
    {
        Host.Load("MenuScene");
        Run("tap btnSound");
        Assert.True(MyStatic.isMute);
        Assert.Equal("soundOff", SpriteOf("btnSound"));
        Assert.True(Camera.main.audio.mute);
        Assert.Contains("[sound] click", output.ToString());

        Run("tap btnSound");
        Assert.False(MyStatic.isMute);
        Assert.Equal("soundOn", SpriteOf("btnSound"));
        Assert.False(Camera.main.audio.mute);
    }

    /// <summary>
    /// The Android stub logs GetStatic's field name and the called method, so the exit dialog
    /// request is read from output as currentActivity.showDialogGame.
    /// </summary>
    [Fact]
    public void Job03_MenuBackKeyAsksForTheExitDialog()
    {
        Host.Load("MenuScene");
        Run("key Escape");
        Assert.Contains("[android] currentActivity.showDialogGame", output.ToString());
    }

    /// <summary>
    /// Stale values are planted before the load. One frame after it, the start-up should have reset
    /// the floor to 1 in memory and in saved progress and copied the saved current level 4 into
    /// MyStatic. It should also have cleared the back-dialog flag, put the player at the origin
    /// with a full health bar and shown no skill button.
    /// </summary>
    [Fact]
    public void Job04_GameStartResetsTheRun()
    {
        SaveGame.SaveCurrentLevel(4);
        SaveGame.SaveLevel(3);
        MyStatic.level = 3;
        DialogBackGame.isActive = true;
        Host.Load("Level4Game");
        Run("frames 1");
        Assert.Equal(1, MyStatic.level);
        Assert.Equal(1, SaveGame.GetLevel());
        Assert.Equal(4, MyStatic.currentLevel);
        Assert.False(DialogBackGame.isActive);
        Assert.Equal("Lvl: 4", GameObject.Find("TextLevel").GetComponent<GUIText>().text);
        Assert.Equal(new Vector2(0f, 0f), (Vector2)Player.transform.position);
        Assert.Equal(1f, GameObject.Find("Health").transform.localScale.x);
        Assert.Null(GameObject.Find("btnSkill"));
    }

    [Fact]
    public void Job05_PauseTogglesTheDialogAndYesGoesToTheMenu()
    {
        Host.Load("GameScene");
        // Pausing should stop time (timeScale 0) and show the dialog; Escape should close it and
        // set timeScale back to 1.
        Run("frames 1", "tap btnPause");
        Assert.NotNull(GameObject.Find("dialog"));
        Assert.Equal(0f, Time.timeScale);
        Assert.Equal("resume", SpriteOf("btnPause"));

        Run("key Escape");
        Assert.Null(GameObject.Find("dialog"));
        Assert.Equal(1f, Time.timeScale);
        Assert.Equal("pause", SpriteOf("btnPause"));

        // With the dialog closed, btnResume is expected to log its click yet leave the scene as it
        // is.
        Run("tap btnResume");
        Assert.Contains("on click yes", output.ToString());
        Assert.Equal("GameScene", Engine.scene);

        // With the dialog open, tapping it must reach the menu with timeScale 1, so a zero left
        // over from the pause does not carry into the menu.
        Run("tap btnPause", "tap dialog");
        Assert.Equal("MenuScene", Engine.scene);
        Assert.Equal(1f, Time.timeScale);
    }

    [Fact]
    public void Job06_GameSoundButtonTogglesMute()
    {
        Host.Load("GameScene");
        Run("frames 1", "tap settingSound");
        Assert.True(MyStatic.isMute);
        Assert.Equal("soundOff", SpriteOf("settingSound"));
        Assert.True(Camera.main.audio.mute);
    }

    [Fact]
    public void Job07_HoldingAMoveButtonRunsAndTheCameraFollowsInsideItsBounds()
    {
        Host.Load("GameScene");
        // Holding left for 49 frames should leave the player at x = -5, facing left with scale x
        // -1.
        Run("frames 1", "press ButtonMoveLeft", "frames 49");
        Assert.Equal(-5f, Player.transform.position.x, 3);
        Assert.False(Player.facingRight);
        Assert.Equal(-1f, Player.transform.localScale.x);

        // Ten frames after release the player must not have moved. The camera is expected at -10 +
        // 8.333 = -1.667, half a view width right of the bound, not at the player's -5.
        Run("up ButtonMoveLeft", "frames 10");
        Assert.Equal(-5f, Player.transform.position.x, 3);
        // the view, 10 x 800 / 480 wide, stops at minX = -10
        Assert.Equal(-10f + 5f * 800f / 480f, Camera.main.transform.position.x, 3);
    }

    [Fact]
    public void Job08_PunchAndKickHurtTheEnemyOnTheFacingSide()
    {
        // Two frames pass first so the first enemy exists; a held punch takes it to 80 and a kick
        // to 60, each logging its own sound.
        Host.Load("GameScene");
        Run("frames 2", "press btnDam");
        Enemy1 enemy = FirstEnemy;
        Assert.Equal(80f, enemy.health);
        Assert.Contains("[sound] dam", output.ToString());
        Assert.NotNull(GameObject.Find("Hieu_Ung_Danh(Clone)"));
        // The hit effect clone exists while btnDam is held and must be gone two frames after
        // release.
        Run("up btnDam", "frames 2");
        Assert.Null(GameObject.Find("Hieu_Ung_Danh(Clone)"));

        Run("press btnDa", "up btnDa");
        Assert.Equal(60f, enemy.health);
        Assert.Contains("[sound] da", output.ToString());

        // turned away, the enemy on the right is out of reach
        Run("press ButtonMoveLeft", "up ButtonMoveLeft", "press btnDam", "up btnDam");
        Assert.Equal(60f, enemy.health);
    }

    [Fact]
    public void Job09_EnemiesDieAndTheBossComesAfterTheMaximumAndEndsThePart()
    {
        Host.Load("GameScene");
        Run("frames 2");
        // After two frames the first enemy is expected 0.98 units to the right, within reach of
        // the held punch.
        Assert.Equal(0.98f, FirstEnemy.transform.position.x, 3);
        Run("press btnDam");
        RunUntil(() => MyStatic.countEnemy == 1);
        Run("frames 1");
        // Which pickup drops on the first kill is not fixed, so either Chuong0 or Chuong2 is
        // accepted one frame after it.
        Assert.True(GameObject.Find("Chuong0(Clone)") != null || GameObject.Find("Chuong2(Clone)") != null);

        // Checked on every frame: no Boss clone may exist before countEnemy reaches maxCountEnemy,
        // and once the boss shows the count must equal the maximum exactly.
        RunUntil(() =>
        {
            Assert.True(MyStatic.countEnemy >= MyStatic.maxCountEnemy || GameObject.Find("Boss(Clone)") == null);
            return MyStatic.isBossShow;
        });
        Assert.Equal(MyStatic.maxCountEnemy, MyStatic.countEnemy);
        RunUntil(() => MyStatic.endLevel);
        // Five frames after the part ends, two notices are listed, the enemy list is empty and
        // danhgioi2's edge is a trigger, so it no longer blocks.
        Run("frames 5");
        Assert.Equal(2, PlayerController.listThongbao.Count);
        Assert.NotNull(GameObject.Find("BangThongBao(Clone)"));
        Assert.Empty(PlayerController.listEnemy);
        Assert.True(GameObject.Find("danhgioi2").GetComponent<EdgeCollider2D>().isTrigger);
    }

    [Fact]
    public void Job10_TheBoardSendsThePlayerOnToTheNextFloor()
    {
        Host.Load("GameScene");
        Run("press btnDam", "frames 200", "up btnDam", "press ButtonMoveRigh");
        // Walking right with the board up should set isRunNext, and one frame after release the
        // notice list is emptied.
        RunUntil(() => PlayerController.isRunNext);
        Run("up ButtonMoveRigh", "frames 1");
        Assert.Empty(PlayerController.listThongbao);

        // The move to floor 2 saves the floor, puts the player at y = -10, resets the kill count
        // and makes danhgioi2 solid again.
        RunUntil(() => MyStatic.level == 2);
        Assert.Equal(2, SaveGame.GetLevel());
        Assert.Equal(-10f, Player.transform.position.y);
        Assert.Equal(0, MyStatic.countEnemy);
        Assert.False(GameObject.Find("danhgioi2").GetComponent<EdgeCollider2D>().isTrigger);
    }

    [Fact]
    public void Job11_AfterThePartThreeTheVictoryDialogShows()
    {
        Host.Load("GameScene");
        // After the third part the floor counter reads 4, a full-screen ad call is logged and, a
        // frame later, Victory shows with time stopped.
        ClearLevel();
        Assert.Equal(4, MyStatic.level);
        Assert.Contains("[android] currentActivity.showFullAdsNormal", output.ToString());
        Run("frames 1");
        Assert.NotNull(GameObject.Find("Victory(Clone)"));
        Assert.Equal(0f, Time.timeScale);
    }

    [Fact]
    public void Job12_VictoryNextSavesAndLoadsTheNextLevel()
    {
        Host.Load("GameScene");
        ClearLevel();
        // Next should save 2 as both the current and the unlocked level and load Level2Game.
        Run("frames 1", "tap btnNext");
        Assert.Equal("Level2Game", Engine.scene);
        Assert.Equal(2, SaveGame.GetCurrentLevel());
        Assert.Equal(2, SaveGame.GetUnlockLevel());
    }

    [Fact]
    public void Job13_APalmPickupGivesASkillShotThatHurtsByFifty()
    {
        Host.Load("GameScene");
        // With only listPhu[0] spawning, the kill drops Chuong0; walking right over it removes it
        // and shows btnSkill.
        Minions(0);
        Run("frames 2", "press btnDam", "frames 4", "up btnDam", "press ButtonMoveRigh", "up ButtonMoveRigh");
        Assert.Null(GameObject.Find("Chuong0(Clone)"));
        Assert.NotNull(GameObject.Find("btnSkill"));

        Enemy1 enemy = FirstEnemy;
        // One frame of the skill must use up the button, take the enemy to 50 and show the HUng
        // effect.
        Run("press btnSkill", "frames 1");
        Assert.Null(GameObject.Find("btnSkill"));
        Assert.Equal(50f, enemy.health);
        Assert.NotNull(GameObject.Find("HUng(Clone)"));

        // After the skill ends, pressing left must still turn the player, scale x below zero.
        Run("frames 30", "up btnSkill", "press ButtonMoveLeft", "frames 1");
        Assert.True(Player.transform.localScale.x < 0);
    }

    [Fact]
    public void Job14_AHealthPickupAddsSeventyUpTo200()
    {
        Host.Load("GameScene");
        Minions(1);
        // Health is lowered to 100 so the +70 shows: 170, bar 170 / 200 = 0.85. A second pickup
        // would make 240 but is held at 200, bar 1.
        Player.healthValues = 100f;
        Run("frames 2", "press btnDam", "frames 4", "up btnDam", "press ButtonMoveRigh", "up ButtonMoveRigh");
        Assert.Equal(170f, Player.healthValues);
        Assert.Equal(0.85f, GameObject.Find("Health").transform.localScale.x, 3);

        Run("press btnDam", "frames 4", "up btnDam", "press ButtonMoveRigh", "up ButtonMoveRigh");
        Assert.Equal(200f, Player.healthValues);
        Assert.Equal(1f, GameObject.Find("Health").transform.localScale.x, 3);
    }

    [Fact]
    public void Job15_ADartHurtsThePlayerByTwoAndIsRemovedPastTenUnits()
    {
        Host.Load("GameScene");
        Run("frames 1");
        // The first dart is waited on until it appears and then until it is gone, leaving the
        // player at 198 with a HUng hit effect.
        RunUntil(() => GameObject.Find("Tieu(Clone)") != null);
        RunUntil(() => GameObject.Find("Tieu(Clone)") == null);
        Assert.Equal(198f, Player.healthValues);
        Assert.NotNull(GameObject.Find("HUng(Clone)"));

        // A second dart is placed 30 units up, facing right, so it hits nothing. It must still
        // exist after 160 frames and be gone by 170, bracketing when it passes ten units.
        GameObject dart = (GameObject)Object.Instantiate(FirstEnemy.tieu, new Vector3(0f, 30f, 0f), Quaternion.identity);
        dart.name = "far dart";
        dart.GetComponent<Tieu>().SetFacingRight(true);
        Run("frames 160");
        Assert.NotNull(GameObject.Find("far dart"));
        Run("frames 10");
        Assert.Null(GameObject.Find("far dart"));
    }

    [Fact]
    public void Job16_AtZeroHealthThePlayerDiesAndTheMenuLoadsAfterTheFade()
    {
        Host.Load("GameScene");
        Run("frames 1");
        SaveGame.SaveLevel(2);
        MyStatic.level = 2;
        // Health 2 means a single dart hit of 2 kills. Death should drop the floor back to 1 in
        // memory and in saved progress.
        Player.healthValues = 2f;
        RunUntil(() => Player.healthValues == 0f);
        Assert.Equal(1, SaveGame.GetLevel());
        Assert.Equal(1, MyStatic.level);
        // Two frames later the fade is red and an ad call is logged. The die sound must appear
        // exactly once, not once per frame while dead. Another 150 frames let the fade finish and
        // load the menu.
        Run("frames 2");
        Assert.Equal(Color.red, GameObject.Find("AutoFade").GetComponent<AutoFade>().color);
        Assert.Contains("[android] currentActivity.showFullAdsNormal", output.ToString());
        Assert.Single(output.ToString().Split('\n'), line => line == "[sound] die");

        Run("frames 150");
        Assert.Equal("MenuScene", Engine.scene);
    }

    [Fact]
    public void Job17_PickupsSpinAndExpireAfterTenSeconds()
    {
        Host.Load("GameScene");
        Minions(0);
        // One frame after landing the pickup must already be turned from identity. It must survive
        // 480 frames and be gone 30 later.
        Run("frames 2", "press btnDam", "frames 4", "up btnDam", "frames 1");
        GameObject pickup = GameObject.Find("Chuong0(Clone)");
        Assert.NotEqual(Quaternion.identity, pickup.transform.rotation);
        Run("frames 480");
        Assert.NotNull(GameObject.Find("Chuong0(Clone)"));
        Run("frames 30");
        Assert.Null(GameObject.Find("Chuong0(Clone)"));
    }

    [Fact]
    public void Job18_FireworksLaunchBurstAndStopAfterEightShells()
    {
        // countPhaohoa is static, so it is zeroed before the load; burst returns the first
        // PhaoHoa1 to PhaoHoa4 clone found.
        WinControl.countPhaohoa = 0;
        Host.Load("WinScene");
        GameObject burst()
        {
            GameObject found = null;
            for (int k = 1; k <= 4 && found == null; k++) found = GameObject.Find("PhaoHoa" + k + "(Clone)");
            return found;
        }
        RunUntil(() => burst() != null);
        GameObject shot = burst();
        // A frame later the found shot must be gone or replaced by a newer clone of the same name.
        // After 300 frames eight shells are counted and no ThanPhao or burst clone remains.
        Run("frames 1");
        Assert.NotSame(shot, GameObject.Find(shot.name));
        Run("frames 300");
        Assert.Equal(8, WinControl.countPhaohoa);
        Assert.Null(GameObject.Find("ThanPhao(Clone)"));
        Assert.Null(burst());
    }

    [Fact]
    public void Job19_TheBossBannerPlaysAfterOneAndAHalfSecondsThenGoes()
    {
        Host.Load("GameScene");
        Run("press btnDam");
        RunUntil(() => MyStatic.isBossShow);
        // Once the boss is flagged, the BossXuatHien banner must be up 70 frames later and gone 10
        // after that.
        Run("up btnDam", "frames 70");
        Assert.NotNull(GameObject.Find("BossXuatHien(Clone)"));
        Run("frames 10");
        Assert.Null(GameObject.Find("BossXuatHien(Clone)"));
    }

    [Fact]
    public void Job20_SavedProgressHasDefaultsAndKeepsValues()
    {
        // The fresh prefs file from GameTest should give defaults of 1, and 10 for the maximum
        // level, not PlayerPrefs' 0 for a missing key. Each save should read back at once.
        Assert.Equal(1, SaveGame.GetLevel());
        Assert.Equal(1, SaveGame.GetUnlockLevel());
        Assert.Equal(1, SaveGame.GetCurrentLevel());
        Assert.Equal(10, SaveGame.GetMaxLevel());
        SaveGame.SaveLevel(3);
        SaveGame.SaveUnlockLevel(7);
        SaveGame.SaveCurrentLevel(5);
        Assert.Equal(3, SaveGame.GetLevel());
        Assert.Equal(7, SaveGame.GetUnlockLevel());
        Assert.Equal(5, SaveGame.GetCurrentLevel());
    }
}
