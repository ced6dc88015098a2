/*
 * Rebuilds the language-dependent labels across the game's UI from the current Language.K value,
 * after saving that value with ObscuredPrefs. UpdateLanguage reads static counters and state from
 * Statistic, Game_Control, Control_Click, Mercenary, Skill_Slots, CheckAchievement and
 * Craft_Control. It passes keys to Language.T and writes the formatted results into the labels
 * those classes expose, so it can only run once those label objects and arrays exist. Labels whose
 * state does not apply, such as an absent enemy or an idle craft, keep their previous text.
 * Button_Language_Choice sets Language.K to "EN" and calls RefreshLanguage, and Awake assigns this
 * instance to LS.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

public partial class LanguageSelect : MonoBehaviour {

    /// <summary>
    /// Each statement is independent and overwrites one label's text, so the statements can be
    /// reordered. The exceptions are the mercenary name, where the same string is written to two
    /// labels, and the talent labels, which are built and then appended to.
    /// </summary>
    public void UpdateLanguage() {
        // Saves the current Language.K under the "select_language" key before any label is
        // rebuilt.
        ObscuredPrefs.SetString("select_language", Language.K);
        Text_Part_Version.text = string.Format(Language.T("PlayerID", false), PlayerID.player_id);
        
        // The statistics labels all hang off the Statistic.Stat instance, so that instance must
        // already be assigned when this method runs.
        Statistic.Stat.Text_Stat_Total_Create.text = string.Format(Language.T("Stat_Total_Create", false), Statistic.Stat_Total_Create);
        Statistic.Stat.Text_Stat_Create_Weapon.text = string.Format(Language.T("Stat_Total_Weapon", false), Statistic.Stat_Total_Weapon);
        Statistic.Stat.Text_Stat_Create_Armor.text = string.Format(Language.T("Stat_Total_Armor", false), Statistic.Stat_Total_Armor);
        Statistic.Stat.Text_Stat_Create_Belt.text = string.Format(Language.T("Stat_Total_Belt", true), Statistic.Stat_Total_Belt);
        Statistic.Stat.Text_Stat_Create_Boots.text = string.Format(Language.T("Stat_Total_Boots", true), Statistic.Stat_Total_Boots);
        Statistic.Stat.Text_Stat_Create_Bracer.text = string.Format(Language.T("Stat_Total_Bracer", true), Statistic.Stat_Total_Bracer);
        Statistic.Stat.Text_Stat_Create_Helmet.text = string.Format(Language.T("Stat_Total_Helmet", true), Statistic.Stat_Total_Helmet);
        Statistic.Stat.Text_Stat_Create_ShinPad.text = string.Format(Language.T("Stat_Total_ShinPad", true), Statistic.Stat_Total_ShinPad);
        Statistic.Stat.Text_Stat_Create_ShoulderPad.text = string.Format(Language.T("Stat_Total_ShoulderPad", true), Statistic.Stat_Total_ShoulderPad);
        Statistic.Stat.Text_Stat_Create_Necklace.text = string.Format(Language.T("Stat_Total_Necklace", true), Statistic.Stat_Total_Necklace);
        Statistic.Stat.Text_Stat_Create_Ring.text = string.Format(Language.T("Stat_Total_Ring", true), Statistic.Stat_Total_Ring);
        Statistic.Stat.Text_Stat_Razobrano.text = string.Format(Language.T("Stat_Total_Razobrano", false), Statistic.Stat_Total_Razobrano);
        Statistic.Stat.Text_Stat_Create_hell.text = string.Format(Language.T("Stat_Total_Hell", true), Statistic.Stat_Total_Hell);
        Statistic.Stat.Text_Stat_Create_Legendary.text = string.Format(Language.T("Stet_Total_Legendary", false), Statistic.Stet_Total_Legendary);
        Statistic.Stat.Text_Stat_Create_Heroic.text = string.Format(Language.T("Stat_Total_Heroic", true), Statistic.Stat_Total_Heroic);

        Statistic.Stat.Text_Stat_max_level_complete.text = string.Format(Language.T("Stat_Max_Level_Complete", true), Statistic.Stat_Max_Level_Complete);
        Statistic.Stat.Text_Stat_player_dead.text = string.Format(Language.T("Stat_Dead_Player", true), Statistic.Stat_Dead_Player);

        Statistic.Stat.Text_Stat_bonus_DPS.text = string.Format(Language.T("Stat_Bonus_DPS", false), Statistic.Stat_Bonus_DPS);
        Statistic.Stat.Text_Stat_bonus_Click.text = string.Format(Language.T("Stat_Bonus_Click", true), Statistic.Stat_Bonus_Click);

        // The gem bonus values are scaled before formatting. For example, a Gem_Bonus_Damage of
        // 0.5 is shown as 856, and a Gem_Bonus_Gold of 2 is shown as 3148.
        Statistic.Stat.Text_Stat_Gem_bonus_damage.text = string.Format(Language.T("Stat_Total_Create", false), Game_Control.Gem_Bonus_Damage * 1712d);
        Statistic.Stat.Text_Stat_Gem_bonus_gold.text = string.Format(Language.T("PS4", true), Game_Control.Gem_Bonus_Gold * 1574d);
        Statistic.Stat.Text_Stat_Gem_bonus_craft.text = string.Format(Language.T("Stat_Gem_bonus_craft", false), Game_Control.Gem_Bonus_Craft);

        // With no current enemy the name label is skipped and keeps its old text. Otherwise the
        // enemy's NameMonster is used directly as the key.
        if (Control_Click.CurrentEnemy != null) {
            Game_Control.GC.Text_NameEnemy.text = Language.T(Control_Click.CurrentEnemy.NameMonster, true);

        }

        Game_Control.GC.Text_Upgrade_Forge.text = string.Format(Language.T("Update_Forge_Level", true), Game_Control.Level_Forge + 0);

        // The shown warrior pack value depends on a threshold. A stored value of -60 falls below
        // -57 and is shown as -57, while a value of 10 is shown unchanged as 10.
        if (Game_Control.Value_Donate_Warrior_Pack < -57) {
            Game_Control.GC.Text_purchase_value_warrior.text = string.Format(Language.T("purchase_value_warrior", false), Game_Control.Value_Donate_Warrior_Pack + 3);
        } else {
            Game_Control.GC.Text_purchase_value_warrior.text = string.Format(Language.T("purchase_value_warrior", false), Game_Control.Value_Donate_Warrior_Pack + 0);
        }

        // The blacksmith pack value is offset by 5 below -81 and by 1 otherwise, so a stored value
        // of 10 is shown as 11.
        if (Game_Control.Value_Donate_Blacksmith_Pack < -81) {
            Game_Control.GC.Text_purchase_value_blacksmith.text = string.Format(Language.T("purchase_value_blacksmith", true), Game_Control.Value_Donate_Blacksmith_Pack + 5);
        } else {
            Game_Control.GC.Text_purchase_value_blacksmith.text = string.Format(Language.T("purchase_value_blacksmith", true), Game_Control.Value_Donate_Blacksmith_Pack + 1);
        }

        // The auto-craft figure changes formula at 102. A value of 50 gives 50*4+4 = 204, and a
        // value of 102 gives 102*8 = 816.
        if (Game_Control.Value_Donate_Autoclicker_Blacksmith < 102) {
            Game_Control.GC.Text_purchase_value_auto_craft.text = string.Format(Language.T("purchase_value_auto_craft", false), Game_Control.Value_Donate_Autoclicker_Blacksmith * 4 + 4);
        } else {
            Game_Control.GC.Text_purchase_value_auto_craft.text = string.Format(Language.T("purchase_value_auto_craft", false), Game_Control.Value_Donate_Autoclicker_Blacksmith * 8);
        }

        // The auto-monster figure changes formula at 108. A value of 10 gives 10*8+1 = 81, and a
        // value of 108 gives 108*2 = 216.
        if (Game_Control.Value_Donate_Autoclicker_Monster < 108) {
            Game_Control.GC.Text_purchase_value_auto_monster.text = string.Format(Language.T("purchase_value_auto_monster", true), Game_Control.Value_Donate_Autoclicker_Monster * 8 + 1);
        } else {
            Game_Control.GC.Text_purchase_value_auto_monster.text = string.Format(Language.T("purchase_value_auto_monster", true), Game_Control.Value_Donate_Autoclicker_Monster * 2);
        }

        // This format string receives two arguments, Warehouse_Have and Warehouse_Max, in that
        // order.
        Game_Control.GC.Text_Warehouse_Value.text = string.Format(Language.T("Text_Warehouse_Value", true), Game_Control.Warehouse_Have, Game_Control.Warehouse_Max);

        // Only 0 and 1 are matched explicitly. Any other Sort_Inventory_Type, including a negative
        // one, falls through to the "Sort_LevelZ" text.
        if (Game_Control.Sort_Inventory_Type == 0) {
            Game_Control.GC.Text_Sort_button.text = Language.T("Sort_TypeAll", false);
        } else if (Game_Control.Sort_Inventory_Type == 1) {
            Game_Control.GC.Text_Sort_button.text = Language.T("Sort_RankY", false);
        } else {
            Game_Control.GC.Text_Sort_button.text = Language.T("Sort_LevelZ", true);
        }

        //Mercenary
        Game_Control.GC.Text_root_Mercenary_Lvl.text = "Text_PlayerLvl" + string.Format(Language.T("Text_Bonus_info_8", false), Game_Control.Player_Level);
        // The click damage is passed through Control_Click.Debug here. The mercenary damage label
        // further down formats the same ClickDamage value with Control_Click.FormatDamage instead.
        Game_Control.GC.Text_Player_ClickDamage.text = string.Format(Language.T("Text_toBattle_dmg", false), Control_Click.Debug(Game_Control.ClickDamage));
        Game_Control.GC.Text_Player_ChanceMiss.text = string.Format(Language.T("miss_Chance", true), Game_Control.miss_Chance);
        // The crit chance shown is the Attrib_2 of Player_Equip_List entry 10 plus
        // Game_Control.Crit_Chance, so the list needs at least 11 entries.
        Game_Control.GC.Text_Player_Crit_Chance.text = string.Format(Language.T("Text_Player_Crit_Chance", true), Game_Control.GC.Player_Equip_List[10].Attrib_2 + Game_Control.Crit_Chance);
        Game_Control.GC.Text_Player_Crit_Value.text = string.Format(Language.T("Text_Player_Crit_Value", false), Game_Control.CritValue);
        // HP at or above 1559 is shown floored, so 2000.7 is shown as 2000. Below that threshold,
        // a living player is shown with 1. A dead player below it gets no update, and the label
        // keeps its previous text.
        if ((double)Game_Control.Player_HP_Current >= 1559d) {
            Game_Control.GC.Text_Player_HP.text = string.Format(Language.T("Text_Player_HP", false), System.Math.Floor((double)Game_Control.Player_HP_Current), Game_Control.Player_HP_Max);
        } else if (!Game_Control.PlayerDead) {
            Game_Control.GC.Text_Player_HP.text = string.Format(Language.T("Text_Player_HP", false), 1, Game_Control.Player_HP_Max);
        }

        Game_Control.GC.Text_Player_MP.text = string.Format(Language.T("Text_Player_MP", false), Game_Control.Player_MP_Current, Game_Control.Player_MP_Max);
        Game_Control.GC.Text_Player_Armor.text = string.Format(Language.T("Text_Player_Armor", false), Game_Control.Armor);
        Game_Control.GC.Text_Player_Evasion.text = string.Format(Language.T("Text_Player_Evasion", false), Game_Control.Evasion);

        // Mercenary number 0 is the player. Its name is the current text of Text_Name_Player with
        // the "Text_Swap_NameP" text appended, and that one string is written to both the slot-0
        // name label and the root name label.
        if (Mercenary.Selected_Mercenary.NumberUnit == 0) {

            UILabel p = Game_Control.GC.Text_root_Mercenary_name;
            string s = Game_Control.GC.Text_Name_Player.text + Language.T("Text_Swap_NameP", true);
            Game_Control.GC.AllMercenary[0].Text_Merc_Name.text = s;

            p.text = s;
        } else {
            // For any other mercenary, the key is built by appending its number, so NumberUnit 3
            // gives the key "Text_NameMercenaryN3".
            Game_Control.GC.Text_root_Mercenary_name.text = Language.T("Text_NameMercenaryN" + Mercenary.Selected_Mercenary.NumberUnit, false);
        }

        // Slot 0, the player, gets the player level here; the loop below sets each open
        // mercenary from its own Level_Unit.
        Game_Control.GC.AllMercenary[0].Text_Merc_Level.text = string.Format(Language.T("Text_Merc_Level", true), Game_Control.Player_Level);
        Game_Control.GC.AllMercenary[0].Text_Merc_Damage.text = string.Format(Language.T("Text_Merc_Dmg", false), Control_Click.FormatDamage(Game_Control.ClickDamage));

        // The loop stops at the first mercenary that is not open. Any open mercenary placed after
        // a closed one keeps its old level text.
        for (int i = 1; i < Game_Control.GC.AllMercenary.Length; i++) {
            if (Game_Control.GC.AllMercenary[i].is_open) {
                Game_Control.GC.AllMercenary[i].Text_Merc_Level.text = string.Format(Language.T("Text_Merc_Level", true), Game_Control.GC.AllMercenary[i].Level_Unit);
            } else {
                break;
            }
        }

        // UpdateParametrs is called on the selected mercenary, indexed by NumberUnit, so
        // NumberUnit must be a valid index into AllMercenary.
        Game_Control.GC.AllMercenary[Mercenary.Selected_Mercenary.NumberUnit].UpdateParametrs();

        //Talants Panel 
        for (int i = 0; i < Game_Control.GC.Talants_List.Length; i++) {
            // Talents at level 0 or below are skipped and keep their old text. A MaxLevel of 0
            // means no limit is appended, while level 3 with MaxLevel 10 gets " / 10" added after
            // its formatted level.
            if (Game_Control.GC.Talants_List[i].Level > 0) {
                Game_Control.GC.Talants_List[i].Text_Level.text = string.Format(Language.T("Text_Talants_info", true), Game_Control.GC.Talants_List[i].Level);

                if (Game_Control.GC.Talants_List[i].MaxLevel != 0) {
                    Game_Control.GC.Talants_List[i].Text_Level.text += " / " + Game_Control.GC.Talants_List[i].MaxLevel;
                }
            }
        }

        //Mercenary_upgrade_panel

        if (Skill_Slots.Selected_Merc_Slot != -1) {

            // Selected_Merc_Slot is offset by one because AllMercenary entry 0 is the player, so
            // slot 0 reads AllMercenary[1] and -1 means no slot is selected. A Level_Unit of
            // exactly 1 shows the "Text_current_level_merc_max" text.
            if (Game_Control.GC.AllMercenary[Skill_Slots.Selected_Merc_Slot + 1].Level_Unit == 1) {
                Game_Control.GC.Text_Current_Level_Merc.text = Language.T("Text_current_level_merc_max", true);

                
            } else {
                // The current level label receives the level and (level-1)*8, so a level of 4
                // shows 4 and 24.
                Game_Control.GC.Text_Current_Level_Merc.text = string.Format(Language.T("Text_Current_Level_Merc", false),
                    Game_Control.GC.AllMercenary[Skill_Slots.Selected_Merc_Slot + 1].Level_Unit,
                    (Game_Control.GC.AllMercenary[Skill_Slots.Selected_Merc_Slot + 1].Level_Unit-1) * 8);
            }

            // The next level label receives level+1 and level*7, so a level of 4 shows 5 and 28.
            Game_Control.GC.Text_Next_Level_Merc.text = string.Format(Language.T("Text_Next_Level_Merc", true),
               Game_Control.GC.AllMercenary[Skill_Slots.Selected_Merc_Slot + 1].Level_Unit + 1,
               Game_Control.GC.AllMercenary[Skill_Slots.Selected_Merc_Slot + 1].Level_Unit * 7);
        }

        // Each craft bonus shown is the stored bonus plus a talent level times a constant. A
        // talent level of 2 adds 3424 to bonus_craft_weapon. These lines read Talants_List up to
        // index 9, so the list needs at least 10 entries.
        Statistic.Stat.Text_Stat_Bonus_Create_Weapon.text = string.Format(Language.T("Text_Stat_Bonus_Create_Weapon", false), Game_Control.bonus_craft_weapon + Game_Control.GC.Talants_List[1].Level * 1712d);
        Statistic.Stat.Text_Stat_Bonus_Create_Armor.text = string.Format(Language.T("Text_Stat_Bonus_Create_Armor", false), Game_Control.bonus_craft_armor + Game_Control.GC.Talants_List[1].Level * 1427d);

        Statistic.Stat.Text_Stat_Bonus_Create_ShinPad.text = string.Format(Language.T("Text_Stat_Bonus_Create_ShinPad", false), Game_Control.bonus_craft_shinpad + Game_Control.GC.Talants_List[4].Level * 55d);
        Statistic.Stat.Text_Stat_Bonus_Create_Helmet.text = string.Format(Language.T("Text_Stat_Bonus_Create_Helmet", true), Game_Control.bonus_craft_helmet + Game_Control.GC.Talants_List[8].Level * 315d);
        Statistic.Stat.Text_Stat_Bonus_Create_ShoulderPad.text = string.Format(Language.T("evasion_stat", false), Game_Control.bonus_craft_shoulderpad + Game_Control.GC.Talants_List[7].Level * 1834d);
        Statistic.Stat.Text_Stat_Bonus_Create_Bracer.text = string.Format(Language.T("Text_Stat_Bonus_Create_Bracer", true), Game_Control.bonus_craft_bracer + Game_Control.GC.Talants_List[3].Level * 1486d);

        Statistic.Stat.Text_Stat_Bonus_Create_Boots.text = string.Format(Language.T("Text_Stat_Bonus_Create_Boots", true), Game_Control.bonus_craft_boots + Game_Control.GC.Talants_List[6].Level * 840d);
        Statistic.Stat.Text_Stat_Bonus_Create_Belt.text = string.Format(Language.T("Text_Stat_Bonus_Create_Belt", false), Game_Control.bonus_craft_belts + Game_Control.GC.Talants_List[4].Level * 366d);

        Statistic.Stat.Text_Stat_Bonus_Create_Necklace.text = string.Format(Language.T("Text_Stat_Bonus_Create_Necklace", false), Game_Control.bonus_craft_necklace + Game_Control.GC.Talants_List[7].Level * 790d);

        Statistic.Stat.Text_Stat_Bonus_Create_Ring.text = string.Format(Language.T("Text_Stat_Bonus_Create_Ring", false), Game_Control.bonus_craft_ring + Game_Control.GC.Talants_List[9].Level * 104d);

        //Achievement

        CheckAchievement.CA.Text_HowManyAchOpened.text = string.Format(Language.T("Text_HowManyAchOpened", true), CheckAchievement.HowManyOpened, CheckAchievement.CA.Achievements.Length);

        //Craft 

        //Upgrade Gem

        if (Game_Control.UpgradeGeminProcess) {
            // The gem upgrade check comes before the craft check, so if both flags are set the gem
            // text wins. If neither flag is set, the craft label keeps its old text.
            if (Craft_Control.Value_toCraft == 1) {
                Game_Control.GC.Text_Name_Item_Craft.text = Language.T("Stat_Class_Type_" + Craft_Control.ItemCraft_Type, false) + "\n" +
                    string.Format(Language.T("Blacksmith_in_craft_info_case_gem", true), Craft_Control.rank_gem_upgrade);
            } else {
                // For more than one gem, the gem line is built from parts: the count, the "Common"
                // text and the gem's NameGem in upper case. Gem_Stats is indexed by
                // rank_gem_upgrade, so that rank must be a valid index.
                Game_Control.GC.Text_Name_Item_Craft.text = Language.T("Stat_Class_Type_" + Craft_Control.ItemCraft_Type, false) + "\n" +
                    Craft_Control.Value_toCraft + " " +
                    Language.T("Common", true) + " " +
                    Game_Control.GC.Gem_Stats[Craft_Control.rank_gem_upgrade].NameGem.ToUpper();
            }

        } else if (Game_Control.CraftInProcess) {
            // A Value_toCraft of 0 joins the type and rank texts with no count and no space
            // between them. Any other value puts the count and spaces in front of them.
            if (Craft_Control.Value_toCraft == 0) {
                Game_Control.GC.Text_Name_Item_Craft.text = Language.T("Stat_Class_Type_" + Craft_Control.ItemCraft_Type, false) +
                    Language.T("Stat_Quality_Rank_R_" + Craft_Control.ItemCraft_Rank, false);
            } else {
                Game_Control.GC.Text_Name_Item_Craft.text = Craft_Control.Value_toCraft + " " +
                    Language.T("Stat_Class_Type_" + Craft_Control.ItemCraft_Type, false) + " " +
                    Language.T("Stat_Quality_Rank_R_" + Craft_Control.ItemCraft_Rank, false);
            }

        }

    }

    /// <summary>
    /// The value "EN" is always set, whatever the current value of Language.K, and the rest of the
    /// work is done by RefreshLanguage.
    /// </summary>
    public void Button_Language_Choice () {
        Language.K = "EN";
        RefreshLanguage();
    }

    /// <summary>
    /// Unity calls Awake when the object is loaded, before any Start callback, so LS is assigned
    /// before other scripts' Start methods run.
    /// </summary>
    void Awake () {
        LS = this;
    }
}
