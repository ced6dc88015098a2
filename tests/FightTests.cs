/*
 * Each test starts from a saved game past the tutorial with chosen ObscuredPrefs values, then
 * seeds Unity's random generator so misses, drops and enemy picks repeat. It then drives the fight
 * by tapping the monster button, calling methods, setting DPS or advancing frames. Assertions read
 * both live fields, through Show or direct static access, and the persisted ObscuredPrefs, so they
 * check that state is saved as well as displayed. Enemy is re-read on every access, so it refers
 * to the new enemy once one has spawned after a kill.
 */
using CodeStage.AntiCheat.ObscuredTypes;
using NGUI;
using UnityEngine;
using Xunit;

/// <summary>The fight: taps on the monster, kills and their pay, damage per second, the monster's attack, the level page.</summary>
public class FightTests : PlayTest
{
    /// <summary>A saved game past the tutorial (the fight starts with it), with the given saved values.</summary>
    void StartSaved(params (string key, object value)[] saved)
    {
        // The callback writes the saved values before the game loads them, and an empty result
        // means the restart reported nothing.
        Assert.Equal("", RestartPastTutorial(() =>
        {
            foreach (var (key, value) in saved)
                if (value is bool on) ObscuredPrefs.SetBool(key, on); else ObscuredPrefs.SetInt(key, (int)value);
        }, 50));
        // Seeded after the restart so the tap sequence that follows is the same on every run.
        UnityEngine.Random.InitState(7);
    }

    static Enemy Enemy => Control_Click.CurrentEnemy;

    /// <summary>
    /// Taps at most `most` times and stops as soon as done holds, then asserts done, so a condition
    /// that is never met fails the test instead of passing silently.
    /// </summary>
    void TapUntil(System.Func<bool> done, int most)
    {
        for (int i = 0; i < most && !done(); i++) Assert.Equal("", Run("tap Monster_Click_Button"));
        Assert.True(done());
    }

    [Fact]
    public void TapsTakeTheClickDamageOffTheEnemyAndShowIt()
    {
        StartSaved();
        double max = Enemy.MaxHP;
        for (int i = 0; i < 6; i++) Assert.Equal("", Run("tap Monster_Click_Button"));

        Assert.Equal("6", Show("Statistic.Stat_Click_Monster"));
        Assert.True(Enemy.CurrentHP < max);
        string[] labels = new string[6];
        // Damage_info holds one floating label per tap, so the first six correspond to the six
        // taps.
        for (int i = 0; i < 6; i++) labels[i] = Control_Click.CC.Damage_info[i].GetComponent<UILabel>().text;
        double hits = 0;
        foreach (string label in labels)
            if (label != "[b]miss") hits += double.Parse(label.Substring(3));
        // The lost HP must equal the sum of the shown hits to six decimal places.
        Assert.Equal(max - hits, (double)Enemy.CurrentHP, 6);
        Assert.Equal((float)(Enemy.CurrentHP / Enemy.MaxHP), Game_Control.GC.Slider_Enemy_hp.value, 5);
        // "#,###0" rounds to a whole number and groups thousands, so a ratio of 0.456 shows as
        // "[b]46%".
        Assert.Equal("[b]" + string.Format("{0:#,###0}", Enemy.CurrentHP / Enemy.MaxHP * 100.0) + "%", Show("Game_Control.Text_Percent_Enemy_HP"));
    }

    [Fact]
    public void AKillPaysGoldAndExperienceLevelsUpAndTheNextEnemyComes()
    {
        // Experience starts near the level-up point, so the single kill below is enough to reach
        // level 2.
        StartSaved(("CurrentExp", 9990));
        Enemy first = Enemy;
        TapUntil(() => (int)Game_Control.CurrentMonsterKill == 1, 40);

        // The name label reads "dead" until the next enemy spawns.
        Assert.Equal("dead", Show("Game_Control.Text_NameEnemy"));
        Assert.Equal("1", Show("Game_Control.Gold"));
        Assert.Equal("[b]1", Show("Game_Control.Text_Gold"));
        Assert.Equal(1.0, ObscuredPrefs.GetDouble("Gold"));
        Assert.Equal("1", Show("Statistic.Stat_Kill_Monster"));
        Assert.Equal(1, ObscuredPrefs.GetInt("CurrentMonsterKill"));
        Assert.Equal("2", Show("Game_Control.Player_Level"));
        Assert.Equal("[b]2", Show("Game_Control.Text_Level_Player_Root"));
        Assert.Equal(2, ObscuredPrefs.GetInt("Player_Level"));

        // 40 frames are enough for the next enemy to spawn at full HP, which is 10 at this
        // location.
        Assert.Equal("", Run("frames 40"));
        Assert.NotSame(first, Enemy);
        Assert.Equal(Enemy.name, Show("Game_Control.Text_NameEnemy"));
        Assert.Equal(10.0, (double)Enemy.CurrentHP);
        Assert.Equal((double)Enemy.MaxHP, (double)Enemy.CurrentHP);
    }

    [Fact]
    public void TheBossAfterTenKillsHasRageAndItsKillCompletesTheLocationClearsTheMarkersAndAsksForARating()
    {
        // Ten saved kills make the next enemy the boss, and Level_Loc_For_Feedback 1 ties the
        // rating request to completing this location.
        StartSaved(("CurrentMonsterKill", 10), ("Level_Loc_For_Feedback", 1));
        Assert.Equal("level_mini_complete_0 active", Show("Game_Control.level_mini_complete.0"));
        Assert.Equal("50", Show("Control_Click.CurrentEnemy.MaxHP"));
        Assert.Equal("Rage_Boss active", Show("Game_Control.Rage_Boss"));
        Assert.Equal("True", Show("Control_Click._rage_active"));
        // The mercenaries' damage per second kills it within the rage time.
        Assert.Equal("", Run("type Control_Click.DPS 100"));
        Assert.Equal("", Run("frames 40"));
        Assert.Equal("1", Show("Game_Control.LocationComplete"));

        // Completing the location moves to location 2, resets the kill count and hides all the
        // kill markers.
        Assert.Equal("2", Show("Game_Control.CurrentLocation"));
        Assert.Equal("0", Show("Game_Control.CurrentMonsterKill"));
        Assert.Equal(2, ObscuredPrefs.GetInt("CurrentLocation"));
        Assert.Equal(1, ObscuredPrefs.GetInt("LocationComplete"));
        Assert.Equal("level_mini_complete_0 inactive", Show("Game_Control.level_mini_complete.0"));
        Assert.Equal("level_mini_complete_9 inactive", Show("Game_Control.level_mini_complete.9"));
        Assert.Equal("True", Show("Game_Control.level_mini.0.enabled"));
        Assert.Equal("", Run("frames 40"));
        Assert.Equal(27.0, (double)Enemy.MaxHP);
        // The rating panel is not open yet after the first 40 frames; it opens after 40 more, and
        // the feedback pref records that the request was made.
        Assert.Equal("null", Show("Control_Panel.openedPanel_1"));
        Assert.Equal("", Run("frames 40"));
        Assert.Same(Control_Click.CC.Panel_Feedback, Control_Panel.openedPanel_1);
        Assert.True(ObscuredPrefs.GetBool("feedback"));
    }

    [Fact]
    public void TheTreasureChestAndAGoldMonsterPayFiveTimesTheGold()
    {
        StartSaved();
        Enemy chest = Game_Control.GC.Treasure_chest;
        // Re-rolls the enemy up to 1000 times until the random pick is the chest; Assert.Same
        // fails if it never comes up.
        for (int i = 0; i < 1000 && Enemy != chest; i++) Assert.Equal("", Run("call Game_Control.NewEnemy"));
        Assert.Same(chest, Enemy);
        // Counters are captured first, because a chest kill counts as a mimic kill and not as a
        // monster kill.
        int mimic = Statistic.Stat_Kill_Mimic, monster = Statistic.Stat_Kill_Monster;
        TapUntil(() => (int)Game_Control.CurrentMonsterKill == 1, 40);
        // 5 gold is five times the 1 gold a normal kill pays here.
        Assert.Equal(5.0, (double)Game_Control.Gold);
        Assert.Equal(mimic + 1, (int)Statistic.Stat_Kill_Mimic);
        Assert.Equal(monster, (int)Statistic.Stat_Kill_Monster);
        Assert.Equal("", Run("frames 40"));

        // Keeps re-rolling until a treasure enemy other than the chest appears; Sun_Light_Gold
        // marks it.
        for (int i = 0; i < 1000 && !(Enemy.is_treasure && Enemy != chest); i++) Assert.Equal("", Run("call Game_Control.NewEnemy"));
        Assert.Equal("Sun_Light_Gold active", Show("Game_Control.Sun_Light_Gold"));
        TapUntil(() => (int)Game_Control.CurrentMonsterKill == 2, 40);
        // 10 = the chest's 5 plus this monster's 5.
        Assert.Equal(10.0, (double)Game_Control.Gold);
        Assert.False(Enemy.is_treasure);
    }

    [Fact]
    public void DamagePerSecondAndTheAutoClickerTakeHpOverFrames()
    {
        // One auto clicker bought and switched on.
        StartSaved(("Value_Donate_Autoclicker_Monster", 1), ("AutoMonster_activate", true));
        Assert.Equal("", Run("type Control_Click.DPS 6"));
        int clicks = Statistic.Stat_Click_Monster;
        Assert.Equal("", Run("frames 30"));

        // 6 per second for half a second, and the auto clicker's hits (one each 0.333 s).
        Assert.InRange((int)Statistic.Stat_Click_Monster, clicks + 1, clicks + 2);
        // Starting from 10 HP, DPS 6 for half a second takes 3, so at most 7 remain (plus float
        // tolerance), while 0.1 confirms the enemy is still alive.
        Assert.InRange((double)Enemy.CurrentHP, 0.1, 7.0001);
        Assert.Equal("[b]" + string.Format("{0:#,###0}", Enemy.CurrentHP / Enemy.MaxHP * 100.0) + "%", Show("Game_Control.Text_Percent_Enemy_HP"));
        // 75 more frames let DPS and the auto clicker finish the enemy.
        Assert.Equal("", Run("frames 75"));
        Assert.Equal("1", Show("Game_Control.CurrentMonsterKill"));
    }

    [Fact]
    public void AWindowClosedWithTheBackKeyLetsTheFightGoOn()
    {
        StartSaved();
        Assert.Equal("", Run("type Control_Click.DPS 2"));
        // The inventory panel opens, and the Escape key closes it.
        Assert.Equal("", Run("call Control_Panel#Button_Inventory.OpenPanel"));
        Assert.Equal("", Run("frames 30"));
        Assert.Equal("", Run("key Escape"));
        Assert.Equal("", Run("frames 30"));
        Assert.Equal("null", Show("Control_Panel.openedPanel_1"));
        double hp = Enemy.CurrentHP;
        Assert.Equal("", Run("frames 60"));
        // The upper bound expects at least 1.9 of DPS 2 damage over these 60 frames, so the closed
        // panel must not leave the fight paused.
        Assert.InRange((double)Enemy.CurrentHP, 0.1, hp - 1.9);
    }

    [Fact]
    public void TheMonsterAttacksOnItsTimer()
    {
        StartSaved();
        // The attack timer has not run out after 150 frames but has after 35 more.
        Assert.Equal("", Run("frames 150"));
        Assert.Equal("null", Show("Control_Click.animEnemy.playing"));
        Assert.Equal("", Run("frames 35"));
        Assert.Equal("Enemy_Attack", Show("Control_Click.animEnemy.playing"));
        Assert.True(Enemy.GetComponent<AudioSource>().isPlaying);
        // The attack clip's event hits the player and starts the timer again.
        Assert.Equal("", Run("call Control_Click.CurrentEnemy.AttackPlayer_root"));
        // Each attack costs 1 HP, so 10 becomes 9, and the timer is reset to 3.
        Assert.Equal("9", Show("Game_Control.Player_HP_Current"));
        Assert.Equal("[b]9 / 10", Show("Control_Click.Text_Percent_Player_HP"));
        Assert.Equal("3", Show("Control_Click.CC.timer_aggres"));
    }

    [Fact]
    public void ThePlayerDiesAtZeroHpAndIsBroughtBackWithFullHp()
    {
        StartSaved();
        // Ten attacks of 1 take the 10 HP to zero.
        for (int i = 0; i < 10; i++) Assert.Equal("", Run("call Control_Click.CurrentEnemy.AttackPlayer_root"));

        Assert.Equal("True", Show("Game_Control.PlayerDead"));
        Assert.Equal("Back_Ressurect_Image active", Show("Game_Control.Back_Ressurect_Image"));
        Assert.Equal("1", Show("Statistic.Stat_Dead_Player"));
        Assert.True(ObscuredPrefs.GetBool("PlayerDead"));
        // Resurrection restores full HP and hides the death image.
        Assert.Equal("", Run("call Game_Control.Ressurect_Player"));
        Assert.Equal("False", Show("Game_Control.PlayerDead"));
        Assert.Equal("10", Show("Game_Control.Player_HP_Current"));
        Assert.Equal("[b]10 / 10", Show("Control_Click.Text_Percent_Player_HP"));
        Assert.Equal("Back_Ressurect_Image inactive", Show("Game_Control.Back_Ressurect_Image"));
    }

    [Fact]
    public void LevelArrowsPageTheUnlockedLevelsAndALockedLevelIsRefused()
    {
        // With location 7 complete, levels up to 8 are open. The page holding location 7 spans
        // slots for 6 to 10, but only 6 to 8 are labelled, and the right arrow stays off.
        StartSaved(("LocationComplete", 7), ("MaxLevel", 7), ("CurrentLocation", 7));
        Assert.Equal("6", Show("Game_Control.Loc_Scene.0.NumberLoc"));
        Assert.Equal("[b]8", Show("Game_Control.Loc_Scene.2.Text_Level"));
        Assert.Equal("", Game_Control.GC.Loc_Scene[3].Text_Level.text);
        Assert.Equal("False", Show("Game_Control.Right_Arrow_level.enabled"));

        // The left arrow turns to the page of 1 to 5, the first page, so the left arrow goes off.
        Assert.Equal("", Run("call Game_Control.Level_Arrow_Left"));
        Assert.Equal("1", Show("Game_Control.Loc_Scene.0.NumberLoc"));
        Assert.Equal("[b]5", Show("Game_Control.Loc_Scene.4.Text_Level"));
        Assert.Equal("False", Show("Game_Control.Left_Arrow_level.enabled"));
        Assert.Equal("True", Show("Game_Control.Right_Arrow_level.enabled"));
        Assert.Equal("", Run("call Game_Control.Level_Arrow_Right"));
        Assert.Equal("6", Show("Game_Control.Loc_Scene.0.NumberLoc"));
        Assert.Equal("False", Show("Game_Control.Right_Arrow_level.enabled"));

        // Slot 2 is location 8, which is unlocked; slot 3 holds the locked location 9 and is
        // refused, leaving location 8 selected.
        Assert.Equal("", Run("call Location#Loc_Scene_2.ChangeLocation true"));
        Assert.Equal("8", Show("Game_Control.CurrentLocation"));
        Assert.Equal("", Run("call Location#Loc_Scene_3.ChangeLocation true"));
        Assert.Equal("8", Show("Game_Control.CurrentLocation"));
        Assert.Equal("", Run("frames 40"));
        // EnemyStat.HP is indexed from zero, so index 7 gives location 8's HP.
        Assert.Equal(System.Convert.ToDouble(EnemyStat.HP[7]), (double)Enemy.MaxHP);
    }

    [Fact]
    public void ADeathOnThePagesFirstLocationTurnsThePageBackAndLeavesTapsAndArrowsWorking()
    {
        // Current location 6 puts the page at 6 to 10, so slot 0 selects location 6, one past the
        // completed 5.
        StartSaved(("LocationComplete", 5), ("MaxLevel", 5), ("CurrentLocation", 6));
        Assert.Equal("", Run("call Location#Loc_Scene_0.ChangeLocation true"));
        // Attacks stop as soon as the player dies instead of running a fixed count.
        for (int i = 0; i < 10 && !Game_Control.PlayerDead; i++) Assert.Equal("", Run("call Control_Click.CurrentEnemy.AttackPlayer_root"));
        Assert.Equal("True", Show("Control_Click.block_attack"));
        // During the 70 frames after death, the game moves back to location 5 and turns the page
        // back to 1 to 5, and block_attack is cleared.
        Assert.Equal("", Run("frames 70"));

        Assert.Equal("False", Show("Control_Click.block_attack"));
        Assert.Equal("5", Show("Game_Control.CurrentLocation"));
        Assert.Equal("1", Show("Game_Control.Loc_Scene.0.NumberLoc"));
        Assert.Equal("[b]5", Show("Game_Control.Loc_Scene.4.Text_Level"));
        int clicks = Statistic.Stat_Click_Monster;
        Assert.Equal("", Run("tap Monster_Click_Button"));
        Assert.Equal(clicks + 1, (int)Statistic.Stat_Click_Monster);
        // The right arrow still works and pages forward to 6 to 10.
        Assert.Equal("", Run("call Game_Control.Level_Arrow_Right"));
        Assert.Equal("6", Show("Game_Control.Loc_Scene.0.NumberLoc"));
    }

    [Fact]
    public void FarmingKillsAtALocationDropsAGemIntoTheInventory()
    {
        StartSaved(("LocationComplete", 1), ("MaxLevel", 1));
        // Replaces the seed of 7 set by StartSaved; with this seed, a gem drops within four kills.
        UnityEngine.Random.InitState(6);
        for (int kill = 0; kill < 4 && (int)Game_Control.Warehouse_Have == 0; kill++)
        {
            // Taps until this enemy dies, then 40 frames let the next one spawn before the next
            // pass.
            TapUntil(() => (double)Enemy.CurrentHP <= 0, 40);
            Assert.Equal("", Run("frames 40"));
        }

        Assert.Equal("1", Show("Game_Control.Warehouse_Have"));
        Item gem = Game_Control.GC.Warehouse_List[0];
        Assert.True(gem._isGem);
        Assert.Equal(1, (int)gem.gem_count);
        // Gems use TypeItem_int values 20 to 23, and a single gem shows the gem_1 sprite.
        Assert.InRange((int)gem.TypeItem_int, 20, 23);
        Assert.Equal("gem_1", gem.Item_sprite.spriteName);
        Assert.Equal(1, ObscuredPrefs.GetInt("Stat_GemCreate"));
    }
}
