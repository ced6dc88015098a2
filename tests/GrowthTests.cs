/*
 * Tests the growth systems, including craft bonuses, talents, skills, the magic slot block,
 * mercenaries and the auto-clickers, each from a restart whose lambda seeds ObscuredPrefs first.
 * Run's "type" command overwrites fields in place, such as shorter skill timers, costs, item
 * qualities and attributes, to reach a state quickly, and "call" invokes the game's own handlers.
 * Assertions check the shown values, the saved prefs, and refused actions, which must leave
 * counts, currencies and levels unchanged.
 */
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using Xunit;

/// <summary>Growth: craft bonus upgrades, talents, skills, the magic slot block, mercenaries and the auto-clickers.</summary>
public class GrowthTests : PlayTest
{
    [Fact]
    public void BonusUpgradeSpendsACraftPointRaisesItsBonusAndIsRefusedWithoutOne()
    {
        // Two skill points are seeded for the rank-1 weapon slot, enough for two bonus upgrades
        // and not a third.
        RestartPastTutorial(() => ObscuredPrefs.SetInt("Points_skill_8_1", 2));
        Run("tap Craft_Slot_Weapon_0");
        Run("call Game_Control.UpgradeBonus_1");
        Run("call Game_Control.UpgradeBonus_6");
        Assert.Equal("0", Show("Game_Control.Craft_Slot_Weapon.0.Points_skill"));
        // Bonus index 0 is the one UpgradeBonus_1 raises; index 6 belongs to UpgradeBonus_7.
        Assert.Equal("1", Show("Game_Control.Craft_Slot_Weapon.0.Bonus.0"));
        Assert.Equal("1", Show("Game_Control.Text_Bonus_info_1.alpha"));
        Assert.Equal("1", Show("Game_Control.Text_Bonus_info_6.alpha"));
        // The raised bonus is saved under a key that carries the bonus index, the type and the
        // rank.
        Assert.Equal(1, ObscuredPrefs.GetInt("bonus_0_8_1"));
        Run("call Game_Control.UpgradeBonus_7");
        // With no point left, UpgradeBonus_7 leaves its bonus at 0 and the button shows the black
        // sprite.
        Assert.Equal("0", Show("Game_Control.Craft_Slot_Weapon.0.Bonus.6"));
        Assert.Equal("Button Turquoise A2_black", Show("Game_Control.Button_Upgrade_Bonus.0"));
    }

    [Fact]
    public void TalentSelectShowsItAndItsUpgradeTakesAPointBoughtWithCrystals()
    {
        RestartPastTutorial(() => { ObscuredPrefs.SetInt("Crystals", 5); ObscuredPrefs.SetInt("Player_Level", 3); });
        Run("call Game_Control.Talants_List.1.Select");
        Assert.Equal("talant_2", Show("Game_Control.Text_Name_SelectedTalant"));
        Assert.Equal("talant_info_2", Show("Game_Control.Text_Info_SelectedTalant"));
        // No free point yet, so the talent stays at level 0.
        Run("call Game_Control.UpgradeTalant");
        Assert.Equal("0", Show("Game_Control.Talants_List.1.Level"));

        Run("call Game_Control.BuyTalantsForCrystals");
        Run("call Game_Control.BuyTalantsForCrystals");
        // Two purchases spend all 5 seeded crystals for a single free point.
        Assert.Equal("0", Show("Game_Control.Crystals"));
        Assert.Equal("1", Show("Game_Control.FreePointSkill"));
        Run("call Game_Control.Talants_List.1.Select");
        Run("call Game_Control.UpgradeTalant");
        Assert.Equal("1", Show("Game_Control.Talants_List.1.Level"));
        Assert.Equal("0", Show("Game_Control.FreePointSkill"));
        // The talent at level 1 sets the craft per click to 1.25.
        Assert.Equal("1.25", Show("Control_Click.Craft_for_click"));
        // Two epic items of the player's that raise armor crafting by 0.05 a rank each count once.
        for (int k = 0; k < 2; k++)
        {
            Run("type Game_Control.AllMercenary.0.Slots_Merc_items." + k + ".Quality 5");
            Run("type Game_Control.AllMercenary.0.Slots_Merc_items." + k + ".Rank_Item 2");
        }
        // CheckBonusCraft recomputes the value with the items' bonus added: 1.25 becomes 1.45.
        Run("call Game_Control.CheckBonusCraft");
        Assert.Equal("1.45", Show("Control_Click.Craft_for_click"));
        Assert.Equal(1, ObscuredPrefs.GetInt("Talants_Level_2"));
    }

    [Fact]
    public void SkillButtonSpendsManaAppliesTheSkillForItsTimeThenCoolsDown()
    {
        RestartPastTutorial(() => ObscuredPrefs.SetDouble("Player_MP_Current", 2));
        // The arrays are written as comma lists; only index 4, the tapped slot, gets short active
        // and restore times.
        Run("type Skill_Control.Time_Active_Skill 0,0,0,0,0.5,0,0,0,0");
        Run("type Skill_Control.Timer_Restore_Skill 0,0,0,0,1,0,0,0,0");
        Run("type Skill_Control.Slots_Panel.4.Mana_cost 1");
        Run("tap Slots_Panel_4");
        // The tap spends 1 of the 2 seeded mana, and the skill's percent shows 20 while it is
        // active.
        Assert.Equal("1", Show("Game_Control.Player_MP_Current"));
        Assert.Equal("20", Show("Skill_Control.Skill_5_percent"));
        // A second tap while the skill is active spends nothing.
        Run("tap Slots_Panel_4");
        Assert.Equal("1", Show("Game_Control.Player_MP_Current"));

        Run("frames 40");
        // After 40 frames the 0.5 active time has ended, but the restore script is still on and a
        // tap is refused.
        Assert.Equal("0", Show("Skill_Control.Skill_5_percent"));
        Assert.Equal("True", Show("Skill_Control.Slots_Panel.4.Skill_active_scripts.enabled"));
        Run("tap Slots_Panel_4");
        Assert.Equal("1", Show("Game_Control.Player_MP_Current"));
        Run("frames 60");
        // After the 1 restore time passes, the restore script switches off.
        Assert.Equal("False", Show("Skill_Control.Slots_Panel.4.Skill_active_scripts.enabled"));

        // A cost of 2 against 1 mana is refused without spending or activating.
        Run("type Skill_Control.Slots_Panel.4.Mana_cost 2");
        Run("tap Slots_Panel_4");
        Assert.Equal("1", Show("Game_Control.Player_MP_Current"));
        Assert.Equal("0", Show("Skill_Control.Skill_5_percent"));
    }

    [Fact]
    public void MagicSlotBlockSaysWhyWhileLockedAndOpensOnceEnoughLocationsAreDone()
    {
        RestartPastTutorial(() => { });
        Run("type Game_Control.Block_Magic_slots.0.need_lvl_for_open_slot_magic 3");
        Run("call Game_Control.Block_Magic_slots.0.gameObject.SetActive True");
        Run("call Game_Control.Block_Magic_slots.0.Skill_Sprite.SetActive False");
        Run("call Game_Control.Block_Magic_slots.0.CheckOpen");
        Run("call Game_Control.Block_Magic_slots.0.Info_block_skill");
        // While locked, the info call writes the block's reason key into the shared text label.
        Assert.Equal("block_magic_info", Show("Control_Click.Text_Dead_On_Boss"));
        Assert.Equal("Block_Magic_slots_0 active", Show("Block_Magic_slots_0"));

        // Three completed locations meet the need of 3, so the block hides and the skill sprite
        // shows.
        Run("type Game_Control.LocationComplete 3");
        Run("call Game_Control.Block_Magic_slots.0.CheckOpen");
        Assert.Equal("Block_Magic_slots_0 inactive", Show("Block_Magic_slots_0"));
        Assert.Equal("Skill_Sprite active", Show("Game_Control.Block_Magic_slots.0.Skill_Sprite"));
    }

    [Fact]
    public void MercenaryIsSelectedPagedTrainedAndAddsItsDps()
    {
        RestartPastTutorial(() => { ObscuredPrefs.SetDouble("Gold", 1500); ObscuredPrefs.SetInt("Crystals", 3); });
        Run("call Game_Control.AllMercenary.1.Select_This_Mercenary True");
        Assert.Equal("name_Merc_1", Show("Game_Control.Text_root_Mercenary_name"));
        // Paging left from mercenary 1 selects 0, and paging right returns to 1.
        Run("call Game_Control.Mercenary_Left_Button");
        Assert.Equal("AllMercenary_0 (Mercenary)", Show("Mercenary.Selected_Mercenary"));
        Run("call Game_Control.Mercenary_Right_Button");
        Assert.Equal("AllMercenary_1 (Mercenary)", Show("Mercenary.Selected_Mercenary"));

        Run("call Skill_Slots#Game_Control/AllMercenary_1/Skill_ramka_dublicate.SelectMerc");
        Run("call Mercenary_Upgrade.StartUpgradeMerc");
        // Training costs 1000 of the 1500 gold.
        Assert.Equal("500", Show("Game_Control.Gold"));
        Run("call Mercenary_Upgrade.StartUpgradeMerc");
        // A second start while training is already running charges nothing.
        Assert.Equal("500", Show("Game_Control.Gold"));
        Run("frames 30");
        // The timer counts down from its start over the 30 frames.
        Assert.True(float.Parse(Show("Mercenary_Upgrade.Timer_1")) < 600f);
        Run("call Mercenary_Upgrade.FastUpgradeMerc");
        // The fast upgrade takes 1 crystal and finishes at once; the new level is saved too.
        Assert.Equal("2", Show("Game_Control.Crystals"));
        Assert.Equal("2", Show("Game_Control.AllMercenary.1.Level_Unit"));
        Assert.Equal(2, ObscuredPrefs.GetInt("Level_Unit_Merc1"));

        Run("type Game_Control.AllMercenary.1.Slots_Merc_items.8.Attrib_1 10");
        Run("type Game_Control.AllMercenary.1.Slots_Merc_items.8.Attrib_2 100");
        Run("call Game_Control.AllMercenary.1.Check_DPS_Merc");
        Run("call Game_Control.CheckStats False 0 0");
        // The weapon slot's written attributes give a DPS of 10.5, compared to four decimal
        // places.
        Assert.Equal(10.5, double.Parse(Show("Control_Click.DPS")), 4);
    }

    [Fact]
    public void AutoMonsterAndAutoCraftWorkByThemselvesOnceSwitchedOn()
    {
        RestartPastTutorial(() =>
        {
            ObscuredPrefs.SetDouble("Gold", 1000);
            ObscuredPrefs.SetInt("Value_Donate_Autoclicker_Monster", 1);
            ObscuredPrefs.SetInt("Value_Donate_Autoclicker_Blacksmith", 1);
        });
        // The donated value of 1 makes the auto-monster button show.
        Assert.Equal("Button_AutoMonster active", Show("Game_Control.Button_AutoMonster"));
        // The scene's effect object starts shown; the first press hides it, the second switches the clicker on.
        Run("call Game_Control.Switch_Auto_Monster");
        Run("call Game_Control.Switch_Auto_Monster");
        Assert.Equal("True", Show("Game_Control.AutoMonster_activate"));
        Run("type Game_Control.miss_Chance 100"); // every hit lands
        Run("frames 20");
        // With every hit landing, 20 frames bring the enemy below 10 HP.
        Assert.True(double.Parse(Show("Control_Click.CurrentEnemy.CurrentHP")) < 10);
        // Switching the clicker off keeps it out of the craft checks that follow.
        Run("call Game_Control.Switch_Auto_Monster");

        Run("tap Craft_Slot_Weapon_0");
        Run("call Game_Control.Craft_Slot_Weapon.0.BeginCraft");
        // Progress is 0 before any tap or auto-craft.
        Assert.Equal("0", Show("Control_Click.Current_progress"));
        Run("call Game_Control.Switch_Auto_Craft");
        // As with the monster clicker, two presses are needed before it runs.
        Run("call Game_Control.Switch_Auto_Craft");
        Run("frames 30");
        Assert.True(double.Parse(Show("Control_Click.Current_progress")) > 0);
    }
}
