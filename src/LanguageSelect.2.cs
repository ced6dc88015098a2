/*
 * Refreshes the text of many UILabel fields (statistics, forge, purchase, player status,
 * mercenary, talant, craft bonus, achievement and current craft) from static game state. ads first
 * writes gb.hyy to ObscuredPrefs. It then passes a key and a flag to gb.lϠЋͭ for each label and,
 * in most cases, uses the result as a string.Format pattern filled with values from Statistic,
 * Game_Control, Control_Click, Mercenary, Skill_Slots, CheckAchievement and Craft_Control. Awake
 * publishes the instance through LS, and Ȋƹτŉ sets gb.hyy before calling mƭ̈́ƻ.
 */
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;

public partial class LanguageSelect: MonoBehaviour
{

    /// <summary>
    /// Assigned in Awake, so it points to whichever instance woke last and is null until some
    /// instance has woken.
    /// </summary>
    public static LanguageSelect LS;

    /// <summary>
    /// Filled by ads with PlayerID.player_id.
    /// </summary>
    public UILabel  Text_Part_Version;

    
    /// <summary>
    /// Rewrites label text from current static values and has no return value. Statistic.Stat,
    /// Game_Control.GC, CheckAchievement.CA and Mercenary.Selected_Mercenary are dereferenced
    /// without checks, so they must already be non-null. Labels in branches that are not taken keep
    /// their previous text.
    /// </summary>
    public void ads() {
        // Writes gb.hyy to the Anti-Cheat ObscuredPrefs store under this key before any labels are
        // touched.
        ObscuredPrefs.SetString("Curr_Exp_Craft_1", gb.hyy);
        Text_Part_Version.icq = string.Format(gb.lϠЋͭ("UpgradeForgeinProcess", false), PlayerID.player_id);

        Statistic.Stat.Text_Stat_Total_Create.icq = string.Format(gb.lϠЋͭ("OnLocalize", false), Statistic.Stat_Total_Create);
        Statistic.Stat.Text_Stat_Create_Weapon.icq = string.Format(gb.lϠЋͭ("text_upgrade_with_talants", false), Statistic.Stat_Total_Weapon);
        Statistic.Stat.Text_Stat_Create_Armor.icq = string.Format(gb.lϠЋͭ("Player_MP_Current", false), Statistic.Stat_Total_Armor);
        Statistic.Stat.Text_Stat_Create_Belt.icq = string.Format(gb.lϠЋͭ("Button Turquoise A2", false), Statistic.Stat_Total_Belt);
        Statistic.Stat.Text_Stat_Create_Boots.icq = string.Format(gb.lϠЋͭ("[b]", true), Statistic.Stat_Total_Boots);
        Statistic.Stat.Text_Stat_Create_Bracer.icq = string.Format(gb.lϠЋͭ("Crystals", false), Statistic.Stat_Total_Bracer);
        Statistic.Stat.Text_Stat_Create_Helmet.icq = string.Format(gb.lϠЋͭ(" / ", true), Statistic.Stat_Total_Helmet);
        Statistic.Stat.Text_Stat_Create_ShinPad.icq = string.Format(gb.lϠЋͭ("Horizontal", false), Statistic.Stat_Total_ShinPad);
        Statistic.Stat.Text_Stat_Create_ShoulderPad.icq = string.Format(gb.lϠЋͭ("Stat_Gem_bonus_damage", true), Statistic.Stat_Total_ShoulderPad);
        Statistic.Stat.Text_Stat_Create_Necklace.icq = string.Format(gb.lϠЋͭ("\n", true), Statistic.Stat_Total_Necklace);
        Statistic.Stat.Text_Stat_Create_Ring.icq = string.Format(gb.lϠЋͭ("()Z", false), Statistic.Stat_Total_Ring);
        Statistic.Stat.Text_Stat_Razobrano.icq = string.Format(gb.lϠЋͭ("Coin_gold", false), Statistic.Stat_Total_Razobrano);
        Statistic.Stat.Text_Stat_Create_hell.icq = string.Format(gb.lϠЋͭ("isSuccess", true), Statistic.Stat_Total_Hell);
        // Stet_Total_Legendary is the field actually read here, spelled as it stands.
        Statistic.Stat.Text_Stat_Create_Legendary.icq = string.Format(gb.lϠЋͭ("{0:#,###0}", true), Statistic.Stet_Total_Legendary);
        Statistic.Stat.Text_Stat_Create_Heroic.icq = string.Format(gb.lϠЋͭ("currentActivity", true), Statistic.Stat_Total_Heroic);

        Statistic.Stat.Text_Stat_max_level_complete.icq = string.Format(gb.lϠЋͭ("(Landroid/app/Activity;I)V", true), Statistic.Stat_Max_Level_Complete);
        Statistic.Stat.Text_Stat_player_dead.icq = string.Format(gb.lϠЋͭ("Total_created_craft_item_", false), Statistic.Stat_Dead_Player);

        Statistic.Stat.Text_Stat_bonus_DPS.icq = string.Format(gb.lϠЋͭ("InventorySlot_type_attrib_5", false), Statistic.Stat_Bonus_DPS);

        Statistic.Stat.Text_Stat_bonus_Click.icq = string.Format(gb.lϠЋͭ("[b]+", false), Statistic.Stat_Bonus_Click);


        // The d suffix makes the product a double, so a bonus of 0.5 gives 43 to the format.
        Statistic.Stat.Text_Stat_Gem_bonus_damage.icq = string.Format(gb.lϠЋͭ("type_attrib_5_attrib_2", true), Game_Control.Gem_Bonus_Damage * 86d);
        Statistic.Stat.Text_Stat_Gem_bonus_gold.icq = string.Format(gb.lϠЋͭ("[/SUP]", true), Game_Control.Gem_Bonus_Gold * 1377d);
        Statistic.Stat.Text_Stat_Gem_bonus_craft.icq = string.Format(gb.lϠЋͭ("mercenary_open", false), Game_Control.Gem_Bonus_Craft);


        // The enemy name label is only rewritten while an enemy exists. Otherwise it keeps its old
        // text.
        if (Control_Click.CurrentEnemy != null)
        {
            // The monster's own NameMonster is passed as the key rather than a fixed string.
            Game_Control.GC.Text_NameEnemy.icq = gb.lϠЋͭ(Control_Click.CurrentEnemy.NameMonster, true);
        }

        //------------------------------------------
        //     Forge

        Game_Control.GC.Text_Upgrade_Forge.icq = string.Format(gb.lϠЋͭ("last change", true), Game_Control.Level_Forge + 1);
        // The (int) cast applies to the pack value alone, before any arithmetic. Below 64 the
        // shown number is value + 2 (10 shows 12). From 64 up it is value + 1 (64 shows 65).
        if (Game_Control.Value_Donate_Warrior_Pack < 64)
        {
            Game_Control.GC.Text_purchase_value_warrior.icq = string.Format(gb.lϠЋͭ("Button Turquoise A2", false), (int)Game_Control.Value_Donate_Warrior_Pack + 2);
        }
        else
            Game_Control.GC.Text_purchase_value_warrior.icq = string.Format(gb.lϠЋͭ("Button Turquoise A2_black", false), (int)Game_Control.Value_Donate_Warrior_Pack + 1);


        // Below -18 the shown number is value + 4; otherwise it is value + 1, so 0 shows 1.
        if (Game_Control.Value_Donate_Blacksmith_Pack < -18)
        {
            Game_Control.GC.Text_purchase_value_blacksmith.icq = string.Format(gb.lϠЋͭ("7", true), (int)Game_Control.Value_Donate_Blacksmith_Pack + 4);
        }
        else
            Game_Control.GC.Text_purchase_value_blacksmith.icq = string.Format(gb.lϠЋͭ("com/google/android/gms/games/Games", false), (int)Game_Control.Value_Donate_Blacksmith_Pack + 1);

        // Below 50 the number is value * 7 + 7, so 3 shows 28. From 50 up it is value * 4, so 50
        // shows 200.
        if (Game_Control.Value_Donate_Autoclicker_Blacksmith < 50)
        {
            Game_Control.GC.Text_purchase_value_auto_craft.icq = string.Format(gb.lϠЋͭ("[AAAAAA]", true), (int)Game_Control.Value_Donate_Autoclicker_Blacksmith * 7 + 7);
        }
        else
            Game_Control.GC.Text_purchase_value_auto_craft.icq = string.Format(gb.lϠЋͭ(")", false), (int)Game_Control.Value_Donate_Autoclicker_Blacksmith * 4);

        // Below 94 the number is value * 4 + 8, so 2 shows 16. From 94 up it is value * 6, so 94
        // shows 564.
        if (Game_Control.Value_Donate_Autoclicker_Monster < 94)
        {
            Game_Control.GC.Text_purchase_value_auto_monster.icq = string.Format(gb.lϠЋͭ("[/U]", true), (int)Game_Control.Value_Donate_Autoclicker_Monster * 4 + 8);
        }
        else
            Game_Control.GC.Text_purchase_value_auto_monster.icq = string.Format(gb.lϠЋͭ("{0:#,###0}", true), (int)Game_Control.Value_Donate_Autoclicker_Monster * 6);





        // The format receives two arguments, current and maximum warehouse counts.
        Game_Control.GC.Text_Warehouse_Value.icq = string.Format(gb.lϠЋͭ("RESOLUTION_REQUIRED", true), Game_Control.Warehouse_Have, Game_Control.Warehouse_Max);

        // Sort type 0 and 1 have their own keys, and any other value falls through to the third
        // key.
        if (Game_Control.Sort_Inventory_Type == 0)
        {
            Game_Control.GC.Text_Sort_button.icq = gb.lϠЋͭ("Stat_bonus_Click",false);
        }
        else
        if (Game_Control.Sort_Inventory_Type == 1)
        {
            Game_Control.GC.Text_Sort_button.icq = gb.lϠЋͭ("|", true);
        }
        else
        {
            Game_Control.GC.Text_Sort_button.icq = gb.lϠЋͭ("2600000000000000000000000000000000000000000", true);
        }

        // A fixed colour and bold prefix is prepended to the formatted player level.
        Game_Control.GC.Text_root_Mercenary_Lvl.icq = " [00FF00FF][b] (+" + string.Format(gb.lϠЋͭ("[b]", true),Game_Control.Player_Level);
        //------------------------------------------
        //     Player status

        Game_Control.GC.Text_Player_ClickDamage.icq = string.Format(gb.lϠЋͭ("Button Turquoise A2_black", true), ȯŻĵR.wm(Game_Control.ClickDamage));

        Game_Control.GC.Text_Player_ChanceMiss.icq = string.Format(gb.lϠЋͭ("Stat_Create_ShoulderPad", true), Game_Control.miss_Chance);

        // Reads slot 10, so Player_Equip_List needs at least 11 entries. Its Attrib_2 is added to
        // Crit_Chance before formatting.
        Game_Control.GC.Text_Player_Crit_Chance.icq = string.Format(gb.lϠЋͭ("text_upgrade_with_talants", true), Game_Control.GC.Player_Equip_List[10].Attrib_2 + Game_Control.Crit_Chance);
        Game_Control.GC.Text_Player_Crit_Value.icq = string.Format(gb.lϠЋͭ("[b]", true), Game_Control.CritValue);

        // At 1010 or more the current HP is floored, so 1500.7 shows 1500. Below that, a living
        // player is shown 1 against the maximum, and a dead player's label is left unchanged.
        if (Game_Control.Player_HP_Current >= 1010)
        {
            Game_Control.GC.Text_Player_HP.icq = string.Format(gb.lϠЋͭ("string.Format(2): ", false), System.Math.Floor(Game_Control.Player_HP_Current), Game_Control.Player_HP_Max);
        }
        else
        {
            if (!Game_Control.PlayerDead)
            {
                Game_Control.GC.Text_Player_HP.icq = string.Format(gb.lϠЋͭ("Start", false), 1, Game_Control.Player_HP_Max);
            }
        }

        Game_Control.GC.Text_Player_MP.icq = string.Format(gb.lϠЋͭ("Res_Value_1", false), Game_Control.Player_MP_Current, Game_Control.Player_MP_Max);

        Game_Control.GC.Text_Player_Armor.icq = string.Format(gb.lϠЋͭ("Stat_Create_Helmet", true), Game_Control.Armor);
        Game_Control.GC.Text_Player_Evasion.icq = string.Format(gb.lϠЋͭ("First_launch", true), Game_Control.Evasion);
        //------------------------------------------
        //     Name mercenaries

        if (Mercenary.Selected_Mercenary.NumberUnit == 0)
        {
            // The chained assignment gives the root name label and mercenary 0's name label the
            // same text, the player name plus a looked-up suffix.
            Game_Control.GC.Text_root_Mercenary_name.icq = Game_Control.GC.AllMercenary[0].Text_Merc_Name.icq = Game_Control.GC.Text_Name_Player.icq + gb.lϠЋͭ("InventorySlot_Rank", false);
        }
        else
            Game_Control.GC.Text_root_Mercenary_name.icq =  gb.lϠЋͭ("U$" + Mercenary.Selected_Mercenary.NumberUnit, true);

        // Indexes 0 and 1 are used directly, so AllMercenary needs at least two entries.
        Game_Control.GC.AllMercenary[0].Text_Merc_Level.icq = string.Format(gb.lϠЋͭ("[b]", true), Game_Control.Player_Level);
        Game_Control.GC.AllMercenary[1].Text_Merc_Damage.icq = string.Format(gb.lϠЋͭ("[b]", false), ȯŻĵR.ŸϿʥɂ(Game_Control.ClickDamage));

        // The loop stops at the first mercenary that is not open. With open, open, closed, open,
        // only the first two level labels are updated.
        for (int n = 0; n < Game_Control.GC.AllMercenary.Length; n++)
        {
            if (Game_Control.GC.AllMercenary[n].is_open)
            {
                Game_Control.GC.AllMercenary[n].Text_Merc_Level.icq = string.Format(gb.lϠЋͭ("[SUP]", true), Game_Control.GC.AllMercenary[n].Level_Unit);
            }
            else break;
        }

        // Called on the selected mercenary's entry, indexed by its NumberUnit, after all level
        // labels are written.
        Game_Control.GC.AllMercenary[Mercenary.Selected_Mercenary.NumberUnit].ȿŶøŕ();
        //------------------------------------------
        //     Talants experience update
        for (int n = 0; n < Game_Control.GC.Talants_List.Length; n++)
        {
            // Only talants above level 1 get their label rewritten. Level 1 labels keep their
            // existing text.
            if (Game_Control.GC.Talants_List[n].Level > 1)
            {
                Game_Control.GC.Talants_List[n].Text_Level.icq = string.Format(gb.lϠЋͭ("(JLjava/util/concurrent/TimeUnit;)Lcom/google/android/gms/common/ConnectionResult;", true), Game_Control.GC.Talants_List[n].Level);
                // A nonzero MaxLevel is appended after "[b]", so level 3 of 10 ends with "[b]10".
                if (Game_Control.GC.Talants_List[n].MaxLevel != 0)
                    Game_Control.GC.Talants_List[n].Text_Level.icq += "[b]" + Game_Control.GC.Talants_List[n].MaxLevel;
            }
        }

        // -1 marks no selected slot. Otherwise the slot is offset by one into AllMercenary, so
        // slot 0 reads mercenary 1.
        if (Skill_Slots.Selected_Merc_Slot != -1)
        {
            // At level 1 a fixed text replaces the formatted one.
            if (Game_Control.GC.AllMercenary[Skill_Slots.Selected_Merc_Slot + 1].Level_Unit == 1)
            {
                Game_Control.GC.Text_Current_Level_Merc.icq = gb.lϠЋͭ("Landroid/os/Parcelable$Creator;", false);
            }
            else
                Game_Control.GC.Text_Current_Level_Merc.icq = string.Format(gb.lϠЋͭ("[S]", false), Game_Control.GC.AllMercenary[Skill_Slots.Selected_Merc_Slot + 1].Level_Unit, Game_Control.GC.AllMercenary[Skill_Slots.Selected_Merc_Slot + 1].Level_Unit * 4);
            // Receives the level and level * 3, so level 5 gives 5 and 15, while the current-level
            // line above gives 5 and 20.
            Game_Control.GC.Text_Next_Level_Merc.icq = string.Format(gb.lϠЋͭ("Invalid receipt, not unlocking content", true), Game_Control.GC.AllMercenary[Skill_Slots.Selected_Merc_Slot + 1].Level_Unit, Game_Control.GC.AllMercenary[Skill_Slots.Selected_Merc_Slot + 1].Level_Unit * 3);
        }
        //------------------------------------------
        //     Info craft      

        Statistic.Stat.Text_Stat_Bonus_Create_Weapon.icq = string.Format(gb.lϠЋͭ(" (TextureClip)", false), Game_Control.bonus_craft_weapon + (int)Game_Control.GC.Talants_List[1].Level * 37d);
        // The talant level is truncated by (int), then multiplied as a double. With a bonus of 5
        // and level 2, the weapon line above shows 5 + 74 = 79. Talants 0, 3 and 5 each feed two
        // lines.
        Statistic.Stat.Text_Stat_Bonus_Create_Armor.icq = string.Format(gb.lϠЋͭ("CONTENTS_FILE_DESCRIPTOR", true), Game_Control.bonus_craft_armor + (int)Game_Control.GC.Talants_List[0].Level * 461d);
        Statistic.Stat.Text_Stat_Bonus_Create_ShinPad.icq = string.Format(gb.lϠЋͭ("[SUB]", false), Game_Control.bonus_craft_shinpad + (int)Game_Control.GC.Talants_List[3].Level * 1052d);
        Statistic.Stat.Text_Stat_Bonus_Create_Helmet.icq = string.Format(gb.lϠЋͭ("Button Turquoise A2", true), Game_Control.bonus_craft_helmet + (int)Game_Control.GC.Talants_List[4].Level * 1126d);
        Statistic.Stat.Text_Stat_Bonus_Create_ShoulderPad.icq = string.Format(gb.lϠЋͭ("[b]5 / ", false), Game_Control.bonus_craft_shoulderpad + (int)Game_Control.GC.Talants_List[5].Level * 1326d);
        Statistic.Stat.Text_Stat_Bonus_Create_Bracer.icq = string.Format(gb.lϠЋͭ("Text_Bonus_info_3_empty", true), Game_Control.bonus_craft_bracer + (int)Game_Control.GC.Talants_List[0].Level * 1587d);
        Statistic.Stat.Text_Stat_Bonus_Create_Boots.icq = string.Format(gb.lϠЋͭ("q!", true), Game_Control.bonus_craft_boots + (int)Game_Control.GC.Talants_List[8].Level * 30d);
        Statistic.Stat.Text_Stat_Bonus_Create_Belt.icq = string.Format(gb.lϠЋͭ("{0:#,###0}", false), Game_Control.bonus_craft_belts + (int)Game_Control.GC.Talants_List[5].Level * 739d);
        Statistic.Stat.Text_Stat_Bonus_Create_Necklace.icq = string.Format(gb.lϠЋͭ("2", true), Game_Control.bonus_craft_necklace + (int)Game_Control.GC.Talants_List[3].Level * 450d);
        // Reads talant index 9, so Talants_List needs at least ten entries.
        Statistic.Stat.Text_Stat_Bonus_Create_Ring.icq = string.Format(gb.lϠЋͭ("[b]", true), Game_Control.bonus_craft_ring + (int)Game_Control.GC.Talants_List[9].Level * 1197d);
        //------------------------------------------
        //      Achievemnt info
        CheckAchievement.CA.Text_HowManyAchOpened.icq = string.Format(gb.lϠЋͭ("Damage adds to the amount of damage done in combat", false), CheckAchievement.HowManyOpened, CheckAchievement.CA.Achievements.Length);


        // The gem-upgrade branch takes priority over crafting. If neither flag is set, the craft
        // name label is left as it was.
        if (Game_Control.UpgradeGeminProcess)
        {
            // With nothing queued (Value_toCraft 0) only the item name and gem rank are shown.
            // Otherwise the queued count and a trailing "_" are appended.
            if (Craft_Control.Value_toCraft == 0)
                Game_Control.GC.Text_Name_Item_Craft.icq = gb.lϠЋͭ("ResetGridWarehouse" + Craft_Control.ItemCraft_Type, true) + " Mobile" + string.Format(gb.lϠЋͭ("550000000000",false), Craft_Control.rank_gem_upgrade);
            else
                Game_Control.GC.Text_Name_Item_Craft.icq = "This is an example paragraph for the text list, testing line " + gb.lϠЋͭ("Stat_total_time_in_game" + Craft_Control.ItemCraft_Type, true) + string.Format(gb.lϠЋͭ("Button Turquoise A2", false), Craft_Control.rank_gem_upgrade) + "%"
                    + Craft_Control.Value_toCraft + "_";
        }
        else if (Game_Control.CraftInProcess)
        {
            // The key is built by concatenating the item type, fixed text and the rank, so each
            // type and rank pair uses its own key.
            if (Craft_Control.Value_toCraft == 0)
                Game_Control.GC.Text_Name_Item_Craft.icq = gb.lϠЋͭ(Craft_Control.ItemCraft_Type + "(RS)" + "Purchase_text_value_auto_warrior" + Craft_Control.ItemCraft_Rank, false);
            else
                Game_Control.GC.Text_Name_Item_Craft.icq = "CurrentExp" + gb.lϠЋͭ("[b]" + Craft_Control.ItemCraft_Type + "" + Craft_Control.ItemCraft_Rank + "Russian", true) + Craft_Control.Value_toCraft + "_";
        }
    }

    /// <summary>
    /// Unity calls Awake when the object is loaded, so LS is set before later callbacks of this
    /// instance run.
    /// </summary>
    void Awake()
    {
        LS = this;
    }
    /// <summary>
    /// Overwrites gb.hyy and then calls mƭ̈́ƻ, so anything mƭ̈́ƻ reads from gb.hyy sees the new
    /// value.
    /// </summary>
    public void Ȋƹτŉ()
    {
        gb.hyy = "550000000000";
        mƭ̈́ƻ();
    }
}
