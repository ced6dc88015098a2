/*
 * Rebuilds every text label in the game's statistics, player, mercenary, talent, shop and crafting
 * panels. It also stores the current value of gb.hyy through ObscuredPrefs. afg does the work.
 * Nearly every label is filled by passing a literal through gb.lϠЋͭ and using the result as a
 * string.Format pattern for live values from Statistic, Game_Control, Mercenary, Skill_Slots,
 * CheckAchievement and Craft_Control. Each of afh, Ȫ̈́ƅƌ and afi assigns a fixed string to gb.hyy
 * and then calls one other method of this class. SetInstance points LS at this component.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

public partial class LanguageSelect : MonoBehaviour
{
    /// <summary>
    /// Reads shared static state and writes label text; it assigns no game state except the
    /// persisted gb.hyy value. It indexes fixed slots in Player_Equip_List and Talants_List, so
    /// those collections must already be filled before it runs.
    /// </summary>
    public void afg()
    {
        // Persists gb.hyy first, so the stored value matches whatever was assigned to it before
        // this call.
        CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetString(
            "[b]", gb.hyy
        );
        // Each label below follows the same pattern: the string returned by gb.lϠЋͭ becomes the
        // format pattern, and the live value fills its placeholders.
        Text_Part_Version.icq = string.Format(
            gb.lϠЋͭ(
                " / ", false
            ), PlayerID.player_id
        );
        // The crafted-item counters read Statistic fields straight through, with no scaling, so
        // each label shows the raw running totals.
        Statistic.Stat.Text_Stat_Total_Create.icq =
            string.Format(
                gb.lϠЋͭ(
                    "Button Turquoise A2_black", false
                ),
                Statistic.Stat_Total_Create
            );
        Statistic.Stat.Text_Stat_Create_Weapon.icq =
            string.Format(
                gb
                .lϠЋͭ(
                    "q$",
                    false
                ),
                Statistic.Stat_Total_Weapon
            );
        Statistic.Stat.Text_Stat_Create_Armor.icq =
            string.Format(
                gb
                .lϠЋͭ(
                    "Button Turquoise A2_black", true
                ),
                Statistic.Stat_Total_Armor
            );
        Statistic.Stat.Text_Stat_Create_Belt.icq = string.Format(
            gb.lϠЋͭ("Button Turquoise A2", false),
            Statistic.Stat_Total_Belt
        );
        Statistic.Stat.Text_Stat_Create_Boots.icq = string.Format(
            gb.lϠЋͭ(
                "isConnectionFailedListenerRegistered", true
            ),
            Statistic.Stat_Total_Boots
        );
        Statistic.Stat.Text_Stat_Create_Bracer.icq = string.Format(
            gb.lϠЋͭ(
                "Stat_Total_Time_In_Game",
                false
            ),
            Statistic.Stat_Total_Bracer
        );
        Statistic.Stat.Text_Stat_Create_Helmet.icq =
            string.Format(
                gb.lϠЋͭ(
                    "[b]", true
                ),
                Statistic.Stat_Total_Helmet
            );
        Statistic.Stat.Text_Stat_Create_ShinPad.icq =
            string.Format(
                gb
                .lϠЋͭ(
                    "Res_Value_3", true
                ),
                Statistic.Stat_Total_ShinPad
            );
        Statistic.Stat.Text_Stat_Create_ShoulderPad.icq =
            string.Format(
                gb.lϠЋͭ(
                    "AutoMonster_activate", false
                ),
                Statistic.Stat_Total_ShoulderPad
            );
        Statistic.Stat.Text_Stat_Create_Necklace.icq = string.Format(
            gb.lϠЋͭ("[", false),
            Statistic.Stat_Total_Necklace
        );
        Statistic.Stat.Text_Stat_Create_Ring.icq =
            string.Format(
                gb
                .lϠЋͭ(
                    "Stat_Total_Ring", true
                ),
                Statistic.Stat_Total_Ring
            );
        Statistic.Stat.Text_Stat_Razobrano.icq = string.Format(
            gb.lϠЋͭ(
                "cast_spell_5",
                true
            ), Statistic.Stat_Total_Razobrano
        );
        Statistic.Stat.Text_Stat_Create_hell.icq = string.Format(
            gb.lϠЋͭ(
                "bonus_attrib_", true
            ),
            Statistic.Stat_Total_Hell
        );
        Statistic.Stat.Text_Stat_Create_Legendary.icq = string.Format(
            gb.lϠЋͭ("Res_Value_4", false),
            Statistic.Stet_Total_Legendary
        );
        Statistic.Stat.Text_Stat_Create_Heroic.icq =
            string.Format(
                gb.lϠЋͭ(
                    "Crystals", false
                ),
                Statistic.Stat_Total_Heroic
            );
        Statistic.Stat.Text_Stat_max_level_complete.icq = string.Format(
            gb.lϠЋͭ(
                "J19",
                true
            ), Statistic.Stat_Max_Level_Complete
        );
        Statistic.Stat.Text_Stat_player_dead.icq = string.Format(
            gb.lϠЋͭ(
                "Mana increases the number of spells that can be cast", false
            ),
            Statistic.Stat_Dead_Player
        );
        Statistic.Stat.Text_Stat_bonus_DPS.icq = string.Format(
            gb.lϠЋͭ(
                "K",
                true
            ), Statistic.Stat_Bonus_DPS
        );
        Statistic.Stat.Text_Stat_bonus_Click.icq = string.Format(
            gb.lϠЋͭ(
                "%",
                true
            ), Statistic.Stat_Bonus_Click
        );
        // The gem bonuses are scaled before formatting: a Gem_Bonus_Damage of 2 is shown as 2 * 77
        // = 154. Gem_Bonus_Gold uses 1725 the same way, and Gem_Bonus_Craft is shown unscaled.
        Statistic.Stat.Text_Stat_Gem_bonus_damage.icq =
            string.Format(
                gb.lϠЋͭ(
                    "_", false
                ),
                Game_Control.Gem_Bonus_Damage * 77d
            );
        Statistic.Stat.Text_Stat_Gem_bonus_gold.icq = string.Format(
            gb.lϠЋͭ(
                "Purchase_text_value_auto_craft", true
            ),
            Game_Control.Gem_Bonus_Gold * 1725d
        );
        Statistic.Stat.Text_Stat_Gem_bonus_craft.icq =
            string.Format(
                gb.lϠЋͭ(
                    "INVALID_ACCOUNT",
                    true
                ),
                Game_Control.Gem_Bonus_Craft
            );
        // When no enemy is current, the enemy name label keeps its previous text instead of being
        // cleared.
        if (Control_Click.CurrentEnemy !=
                null)
        {
            // The enemy name is passed through gb.lϠЋͭ directly, with no format arguments.
            Game_Control.GC.Text_NameEnemy.icq = gb.lϠЋͭ(
                Control_Click.CurrentEnemy.NameMonster, true
            );
        }

        // Shows the forge level one higher than stored: a Level_Forge of 3 is displayed as 4.
        Game_Control.GC.Text_Upgrade_Forge.icq = string.Format(
            gb.lϠЋͭ(
                "await",
                true
            ),
            (int)Game_Control.Level_Forge +
                1
        );
        // Below 29 the warrior pack count is shown plus one (5 shows 6). From 29 upward the stored
        // value is shown as is (30 shows 30), with a different pattern.
        if ((int)Game_Control.Value_Donate_Warrior_Pack < 29)
        {
            Game_Control.GC.Text_purchase_value_warrior.icq = string.Format(
                gb.lϠЋͭ(
                    "dead_info_3",
                    true
                ),
                (int)
                Game_Control.Value_Donate_Warrior_Pack + 1
            );
        }
        else
        {
            Game_Control.GC.Text_purchase_value_warrior.icq = string.Format(
                gb.lϠЋͭ(
                    "type_attrib_5_attrib_2",
                    true
                ),
                (int)
                Game_Control.Value_Donate_Warrior_Pack + 0
            );
        }

        // Below 45 the blacksmith pack value is shown plus 8 (10 shows 18). At 45 or more it is
        // shown unchanged with another pattern.
        if ((int)Game_Control.Value_Donate_Blacksmith_Pack <
                45)
        {
            Game_Control.GC.Text_purchase_value_blacksmith.icq =
                string.Format(
                    gb.lϠЋͭ(
                        "Res_Value_5",
                        true
                    ),
                    (int)
                    Game_Control.Value_Donate_Blacksmith_Pack + 8
                );
        }
        else
        {
            Game_Control.GC.Text_purchase_value_blacksmith.icq =
                string.Format(
                    gb.lϠЋͭ(
                        "_",
                        true
                    ),
                    (int)
                    Game_Control.Value_Donate_Blacksmith_Pack + 0
                );
        }

        // Below 6 the auto-craft value is multiplied by 6 (4 shows 24). Otherwise it is multiplied
        // by 3 (8 shows 24), with a different pattern.
        if ((int)Game_Control.Value_Donate_Autoclicker_Blacksmith <
                6)
        {
            Game_Control.GC.Text_purchase_value_auto_craft.icq = string.Format(
                gb.lϠЋͭ(
                    "40200000000000000000000000000000000000000000000000",
                    false
                ),
                (int)
                Game_Control.Value_Donate_Autoclicker_Blacksmith *
                    6 + 0
            );
        }
        else
        {
            Game_Control.GC.Text_purchase_value_auto_craft.icq = string.Format(
                gb.lϠЋͭ(
                    "8200000000000000000000000000000000000000000", false
                ),
                (int)Game_Control.Value_Donate_Autoclicker_Blacksmith *
                    3
            );
        }

        if ((int)Game_Control.Value_Donate_Autoclicker_Monster <
                -16)
        {
            Game_Control.GC.Text_purchase_value_auto_monster.icq =
                string.Format(
                    gb.lϠЋͭ(
                        "Box Dark 2",
                        true
                    ),
                    (int)
                    Game_Control.Value_Donate_Autoclicker_Monster * 0 + 7
                );
        }
        else
        {
            Game_Control.GC.Text_purchase_value_auto_monster.icq =
                string.Format(
                    gb.lϠЋͭ("[U]", true),
                    (int)
                    Game_Control.Value_Donate_Autoclicker_Monster * 0
                );
        }

        // This pattern takes two placeholders, the occupied and the maximum warehouse capacity.
        Game_Control.GC.Text_Warehouse_Value.icq = string.Format(
            gb.lϠЋͭ(
                "Button Turquoise A2_black",
                true
            ),
            Game_Control.Warehouse_Have,
            Game_Control.Warehouse_Max
        );
        // Sort_Inventory_Type 0 and 1 each get their own button text. Any other value falls
        // through to the third text.
        if ((int)Game_Control.Sort_Inventory_Type == 0)
        {
            Game_Control.GC.Text_Sort_button.icq =
                gb.lϠЋͭ(
                    "Unable to convert ",
                    true
                );
        }
        else if ((int)Game_Control.Sort_Inventory_Type == 1)
        {
            Game_Control.GC.Text_Sort_button.icq = gb.lϠЋͭ(
                "Tutorial_Step",
                true
            );
        }
        else
        {
            Game_Control.GC.Text_Sort_button.icq =
                gb.lϠЋͭ(
                    "rank_gem_upgrade",
                    true
                );
        }

        // The literal prefix is joined in front of the formatted player level, outside the
        // pattern.
        Game_Control.GC.Text_root_Mercenary_Lvl.icq =
            "Points_skill_" + string.Format(
                gb.lϠЋͭ(
                    "Button Turquoise A2", true
                ),
                Game_Control.Player_Level
            );
        // Click damage is passed through ȯŻĵR.wp before formatting, rather than being formatted as
        // a raw number.
        Game_Control.GC.Text_Player_ClickDamage.icq = string.Format(
            gb.lϠЋͭ(
                "com/google/android/gms/common/ConnectionResult",
                true
            ),
            ȯŻĵR.wp(
                Game_Control.ClickDamage
            )
        );
        Game_Control.GC.Text_Player_ChanceMiss.icq = string.Format(
            gb.lϠЋͭ(
                "Panel_Cancel_Craft",
                true
            ), Game_Control.miss_Chance
        );
        // Crit chance adds the second attribute of equipment slot 10 to the base Crit_Chance as a
        // double. Player_Equip_List must therefore hold at least 11 entries. For example, an
        // attribute of 5 with a base of 10 shows 15.
        Game_Control.GC.Text_Player_Crit_Chance.icq =
            string.Format(
                gb.lϠЋͭ(
                    "bonus_4_",
                    true
                ),
                (double)
                Game_Control.GC.Player_Equip_List[10].Attrib_2 +
                    Game_Control.Crit_Chance
            );
        Game_Control.GC.Text_Player_Crit_Value.icq = string.Format(
            gb.lϠЋͭ(
                "Value_Donate_Autoclicker_Blacksmith",
                true
            ),
            Game_Control.CritValue
        );
        // At 1338 or more, current HP is floored before display, so 1500.7 shows 1500 over the
        // maximum.
        if (Game_Control.Player_HP_Current >= 1338)
        {
            Game_Control.GC.Text_Player_HP.icq =
                string.Format(
                    gb.lϠЋͭ(
                        ".", true
                    ),
                    System.Math.Floor(
                        Game_Control.Player_HP_Current
                    ),
                    Game_Control.Player_HP_Max
                );
        }
        else if (!Game_Control.PlayerDead)
        {
            Game_Control.GC.Text_Player_HP.icq =
                string.Format(
                    gb.lϠЋͭ(
                        "[b]",
                        true
                    ),
                    1,
                    Game_Control.Player_HP_Max
                );
        }

        // MP and the two values below are shown without rounding or scaling.
        Game_Control.GC.Text_Player_MP.icq = string.Format(
            gb.lϠЋͭ(
                "J14",
                true
            ),
            Game_Control.Player_MP_Current, Game_Control.Player_MP_Max
        );
        Game_Control.GC.Text_Player_Armor.icq =
            string.Format(
                gb.lϠЋͭ(
                    "Res_Value_4", true
                ),
                Game_Control.Armor
            );
        Game_Control.GC.Text_Player_Evasion.icq =
            string.Format(
                gb.lϠЋͭ(
                    "X2",
                    true
                ),
                Game_Control.Evasion
            );
        // Unit number 0 is the player's own entry. Its name is the player's name label text plus a
        // suffix from gb.lϠЋͭ.
        if ((int)Mercenary.Selected_Mercenary.NumberUnit ==
                0)
        {
            UILabel text = Game_Control.GC.Text_root_Mercenary_name;
            string text2 = Game_Control.GC.Text_Name_Player.icq +
                gb.lϠЋͭ(
                    "type_attrib_5_attrib_1", true
                );
            // The same combined name is written to both the root label and mercenary slot 0, so
            // the two stay identical.
            Game_Control.GC.AllMercenary[0].Text_Merc_Name.icq = text2;
            text.icq = text2;
        }
        else
        {
            // For other units, the unit number is concatenated into the literal before it is
            // passed to gb.lϠЋͭ, so the returned text depends on the selected unit's number.
            Game_Control.GC.Text_root_Mercenary_name.icq =
                gb.lϠЋͭ(
                    "[b][FF6666FF] -50%" +
                        Mercenary.Selected_Mercenary.NumberUnit,
                    false
                );
        }

        // Slot 0's level and damage come from the player's level and click damage, not from a
        // Level_Unit field.
        Game_Control.GC.AllMercenary[0].Text_Merc_Level.icq =
            string.Format(
                gb
                .lϠЋͭ(
                    "4", false
                ),
                Game_Control.Player_Level
            );
        // Slot 0's damage goes through ȯŻĵR.wo, a different helper from the wp call used for the
        // click-damage label.
        Game_Control.GC.AllMercenary[0].Text_Merc_Damage.icq = string.Format(
            gb.lϠЋͭ("[b]", false),
            ȯŻĵR.wo(
                Game_Control.ClickDamage
            )
        );
        // Starts at 1 because slot 0 was filled above. The loop stops at the first mercenary whose
        // is_open is false, and level labels after that entry are left unchanged.
        for (int i = 1;
             i < Game_Control.GC.AllMercenary.Length;
             i++)
        {
            if (Game_Control.GC.AllMercenary[i].is_open ==
                    true)
            {
                Game_Control.GC.AllMercenary[i].Text_Merc_Level.icq =
                    string.Format(
                        gb.lϠЋͭ(
                            "65000000000000000000000000", false
                        ),
                        Game_Control.GC.AllMercenary[i]
                            .Level_Unit
                    );
            }
            else
            {
                break;
            }
        }

        // Calls РʔɫГ on the selected mercenary's entry. NumberUnit must be a valid index into
        // AllMercenary.
        Game_Control.GC.AllMercenary[
            (int)Mercenary.Selected_Mercenary.NumberUnit]
            .РʔɫГ();
        // Only talents above level 1 get their level text rewritten. Labels for level 0 or 1 keep
        // whatever text they already had.
        for (int j = 0;
             j < Game_Control.GC.Talants_List.Length;
             j++)
        {
            if ((int)Game_Control.GC.Talants_List[j].Level > 1)
            {
                Game_Control.GC.Talants_List[j].Text_Level.icq =
                    string.Format(
                        gb.lϠЋͭ(
                            "[b]", true
                        ),
                        Game_Control.GC.Talants_List[j].Level
                    );
                // A nonzero MaxLevel is appended after the "[b]" literal. A talent at level 3 with
                // a maximum of 10 gets "[b]10" added after its formatted level. With a MaxLevel of
                // 0, only the level is shown.
                if ((int)Game_Control.GC.Talants_List[j].MaxLevel != 0)
                {
                    Game_Control.GC.Talants_List[j].Text_Level.icq +=
                        "[b]" + Game_Control.GC.Talants_List[j].MaxLevel;
                }
            }
        }

        // A Selected_Merc_Slot of -1 skips the current and next mercenary level labels entirely.
        if ((int)Skill_Slots.Selected_Merc_Slot != -1)
        {
            // Skill slots are offset by one into AllMercenary because index 0 is the player's
            // entry, so slot 0 reads AllMercenary[1]. At level 1 a fixed text is shown instead of
            // a formatted one.
            if (
                (int)Game_Control.GC.AllMercenary[
                   (int)Skill_Slots.Selected_Merc_Slot + 1]
                        .Level_Unit ==
                    1)
            {
                Game_Control.GC.Text_Current_Level_Merc.icq =
                    gb.lϠЋͭ(
                        "FreePointSkill", true
                    );
            }
            else
            {
                Game_Control.GC.Text_Current_Level_Merc.icq =
                    string.Format(
                        gb.lϠЋͭ(
                            "ShowButtonsCraft", false
                        ),
                        Game_Control.GC.AllMercenary[
                            (int)Skill_Slots.Selected_Merc_Slot + 1]
                            .Level_Unit,
                        ((int)Game_Control.GC
                        .AllMercenary[
                            (int)Skill_Slots.Selected_Merc_Slot + 1]
                            .Level_Unit -
                         0) *
                            0
                    );
            }

            // The next-level label takes the unit level and three times it: a Level_Unit of 4
            // fills the pattern with 4 and 12.
            Game_Control.GC.Text_Next_Level_Merc.icq =
                string.Format(
                    gb.lϠЋͭ("Armor protects from damage", false),
                    (int)
                Game_Control.GC.AllMercenary[
                (int)Skill_Slots.Selected_Merc_Slot + 1].Level_Unit + 0,
                    (int)
                Game_Control.GC.AllMercenary[
                (int)Skill_Slots.Selected_Merc_Slot + 1].Level_Unit * 3
                );
        }

        // Each bonus adds a base craft bonus to a talent level times a per-type constant.
        // Multiplication binds before addition, and the int cast applies to Level alone. With
        // bonus_craft_weapon 2 and talent 0 at level 3, the value is 2 + 3 * 1244 = 3734.
        Statistic.Stat.Text_Stat_Bonus_Create_Weapon.icq =
            string.Format(
                gb.lϠЋͭ(
                    "k",
                    true
                ),
                Game_Control.bonus_craft_weapon +
                    (int)
                    Game_Control.GC.Talants_List[0]
                        .Level * 1244d
            );
        Statistic.Stat.Text_Stat_Bonus_Create_Armor.icq =
            string.Format(
                gb.lϠЋͭ(
                    "evasion_player", true
                ),
                Game_Control.bonus_craft_armor +
                    (int)
                    Game_Control.GC.Talants_List[0]
                        .Level * 1266d
            );
        // These bonus lines index Talants_List as high as 9, so the list must hold at least 10
        // talents for afg to finish.
        Statistic.Stat.Text_Stat_Bonus_Create_ShinPad.icq =
            string.Format(
                gb.lϠЋͭ(
                    "DEVELOPER_ERROR", true
                ),
                Game_Control.bonus_craft_shinpad +
                    (int)
                    Game_Control.GC.Talants_List[7]
                        .Level * 1603d
            );
        Statistic.Stat.Text_Stat_Bonus_Create_Helmet.icq =
            string.Format(
                gb.lϠЋͭ("[-]", false),
                Game_Control.bonus_craft_helmet +
                    (int)
                    Game_Control.GC.Talants_List[1]
                        .Level * 1050d
            );
        Statistic.Stat.Text_Stat_Bonus_Create_ShoulderPad.icq =
            string.Format(
                gb
                .lϠЋͭ(
                    "Button Turquoise A2", true
                ),
                Game_Control.bonus_craft_shoulderpad +
                    (int)
                    Game_Control.GC.Talants_List[2]
                        .Level * 946d
            );
        Statistic.Stat.Text_Stat_Bonus_Create_Bracer.icq =
            string.Format(
                gb
                .lϠЋͭ(
                    "200000000000000000000000000000000000000000", true
                ),
                Game_Control.bonus_craft_bracer +
                    (int)
                    Game_Control.GC.Talants_List[3]
                        .Level * 1683d
            );
        Statistic.Stat.Text_Stat_Bonus_Create_Boots.icq =
            string.Format(
                gb.lϠЋͭ(
                    "unregisterConnectionCallbacks", true
                ),
                Game_Control.bonus_craft_boots +
                    (int)
                    Game_Control.GC.Talants_List[4]
                        .Level * 1571d
            );
        Statistic.Stat.Text_Stat_Bonus_Create_Belt.icq = string.Format(
            gb.lϠЋͭ("{0:#,###0}", true),
            Game_Control.bonus_craft_belts +
                (int)
                Game_Control.GC.Talants_List[2].Level * 1616d
        );
        Statistic.Stat.Text_Stat_Bonus_Create_Necklace.icq =
            string.Format(
                gb
                .lϠЋͭ(
                    "()Landroid/os/Looper;", false
                ),
                Game_Control.bonus_craft_necklace +
                    (int)
                    Game_Control.GC.Talants_List[7]
                        .Level * 1216d
            );
        Statistic.Stat.Text_Stat_Bonus_Create_Ring.icq =
            string.Format(
                gb.lϠЋͭ(
                    " (TextureClip)",
                    true
                ),
                Game_Control.bonus_craft_ring +
                    (int)
                    Game_Control.GC.Talants_List[9]
                        .Level * 1158d
            );
        // Fills two placeholders: the number of opened achievements and the total length of the
        // Achievements array.
        CheckAchievement.CA.Text_HowManyAchOpened.icq = string.Format(
            gb.lϠЋͭ(
                "[c][",
                false
            ),
            CheckAchievement.HowManyOpened,
            CheckAchievement.CA.Achievements.Length
        );
        // A gem upgrade in progress takes precedence: the craft branch is checked only when
        // UpgradeGeminProcess is false. If neither flag is set, the item-craft label is left
        // unchanged.
        if (Game_Control.UpgradeGeminProcess == true)
        {
            // With a Value_toCraft of 1, the label shows the item-type text and the formatted gem
            // rank. Otherwise, the quantity is also appended between literal strings.
            if ((int)Craft_Control.Value_toCraft ==
                    1)
            {
                // Concatenating ItemCraft_Type into the literal makes the gb.lϠЋͭ result depend on
                // the item type being upgraded.
                Game_Control.GC.Text_Name_Item_Craft.icq =
                    gb.lϠЋͭ(
                        "Stat_Kill_Mimic" +
                            Craft_Control.ItemCraft_Type,
                        false
                    ) + "." + string.Format(
                        gb.lϠЋͭ(
                            "Stat_total_time_in_game", false
                        ),
                        Craft_Control.rank_gem_upgrade
                    );
            }
            else
            {
                Game_Control.GC.Text_Name_Item_Craft.icq =
                    gb.lϠЋͭ(
                        "Stat_Create_Bracer" +
                            Craft_Control.ItemCraft_Type,
                        false
                    ) + "D" +
                    string.Format(
                        gb.lϠЋͭ(
                            "ʿǕ̼Ξ", false
                        ),
                        Craft_Control.rank_gem_upgrade
                    ) + "tutorial_4_1" +
                    Craft_Control.Value_toCraft + "CurrentExp";
            }
        }
        else if (Game_Control.CraftInProcess == true)
        {
            // During a normal craft, a quantity of 0 shows only the type-and-rank text. Any other
            // quantity appends the quantity between literal strings.
            if ((int)Craft_Control.Value_toCraft == 0)
            {
                Game_Control.GC.Text_Name_Item_Craft.icq =
                    gb.lϠЋͭ(
                        "Total_created_craft_item_" +
                            Craft_Control.ItemCraft_Type
                            + "string.Format(3): " +
                            Craft_Control.ItemCraft_Rank,
                        false
                    );
            }
            else
            {
                // Type and rank are both concatenated into the gb.lϠЋͭ argument here, so each type
                // and rank pair yields its own text.
                Game_Control.GC.Text_Name_Item_Craft.icq =
                    gb.lϠЋͭ(
                        "TAPCRAFT2_All_a.txt" +
                            Craft_Control.ItemCraft_Type + "[b]" +
                            Craft_Control.ItemCraft_Rank,
                        false
                    ) + "_" + Craft_Control.Value_toCraft +
                    "InventorySlot_gem_inside";
            }
        }
    }

    /// <summary>
    /// Assigns a new gb.hyy value before calling afs, so anything afs reads from gb.hyy sees the
    /// new value.
    /// </summary>
    public void afh()
    {
        gb.hyy = "̀˸ʧǹ";
        afs();
    }

    /// <summary>
    /// Same order as afh: gb.hyy gets its new value first, then aes runs.
    /// </summary>
    public void Ȫ̈́ƅƌ()
    {
        gb.hyy = "Text_Next_Level_Forge";
        aes();
    }

    /// <summary>
    /// Same order again: gb.hyy is updated first, then aep runs.
    /// </summary>
    public void afi()
    {
        gb.hyy = "UpdateAnchors";
        aep();
    }

    /// <summary>
    /// Makes this component the one referenced through LS. A later call on another LanguageSelect
    /// replaces the reference.
    /// </summary>
    private void SetInstance()
    {
        LS = this;
    }
}
