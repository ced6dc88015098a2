/*
 * Saves the current language choice and rewrites the text of many UI labels in the new language.
 * Each label gets a localized template from Localization.Get and is filled with current values
 * read from static fields on Statistic, Game_Control, Mercenary, Skill_Slots, CheckAchievement and
 * Craft_Control. Apart from the saved pref and the label texts, nothing is written. The crafting
 * label is handled last, because that branch can return early.
 */
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;

public partial class LanguageSelect : MonoBehaviour
{
  /// <summary>
  /// Label that gets the "Version_info" template, filled with the player id.
  /// </summary>
  public UILabel Text_Part_Version;

  /// <summary>
  /// Every label is refreshed in a fixed order with no checks in between, so one missing label or
  /// list entry throws and leaves all later labels in the old language. Any new line must go before
  /// the crafting branch at the end, or the early return there can skip it.
  /// </summary>
  public void LanguageCheck()
  {
    // Saved first, so the language choice is kept even if a later line throws.
    ObscuredPrefs.SetString("Language", Localization.language);
    Text_Part_Version.text = string.Format(Localization.Get("Version_info", true), PlayerID.player_id);
    // Each statistics template takes one placeholder, filled with the matching counter from
    // Statistic.
    Statistic.Stat.Text_Stat_Total_Create.text = string.Format(Localization.Get("Stat_Total_Create", true), Statistic.Stat_Total_Create);
    Statistic.Stat.Text_Stat_Create_Weapon.text = string.Format(Localization.Get("Stat_Create_Weapon", true), Statistic.Stat_Total_Weapon);
    Statistic.Stat.Text_Stat_Create_Armor.text = string.Format(Localization.Get("Stat_Create_Armor", true), Statistic.Stat_Total_Armor);
    Statistic.Stat.Text_Stat_Create_Belt.text = string.Format(Localization.Get("Stat_Create_Belt", true), Statistic.Stat_Total_Belt);
    Statistic.Stat.Text_Stat_Create_Boots.text = string.Format(Localization.Get("Stat_Create_Boots", true), Statistic.Stat_Total_Boots);
    Statistic.Stat.Text_Stat_Create_Bracer.text = string.Format(Localization.Get("Stat_Create_Bracer", true), Statistic.Stat_Total_Bracer);
    Statistic.Stat.Text_Stat_Create_Helmet.text = string.Format(Localization.Get("Stat_Create_Helmet", true), Statistic.Stat_Total_Helmet);
    Statistic.Stat.Text_Stat_Create_ShinPad.text = string.Format(Localization.Get("Stat_Create_ShinPad", true), Statistic.Stat_Total_ShinPad);
    Statistic.Stat.Text_Stat_Create_ShoulderPad.text = string.Format(Localization.Get("Stat_Create_ShoulderPad", true), Statistic.Stat_Total_ShoulderPad);
    Statistic.Stat.Text_Stat_Create_Necklace.text = string.Format(Localization.Get("Stat_Create_Necklace", true), Statistic.Stat_Total_Necklace);
    Statistic.Stat.Text_Stat_Create_Ring.text = string.Format(Localization.Get("Stat_Create_Ring", true), Statistic.Stat_Total_Ring);
    Statistic.Stat.Text_Stat_Razobrano.text = string.Format(Localization.Get("Stat_Razobrano", true), Statistic.Stat_Total_Razobrano);
    Statistic.Stat.Text_Stat_Create_hell.text = string.Format(Localization.Get("Stat_Create_hell", true), Statistic.Stat_Total_Hell);
    Statistic.Stat.Text_Stat_Create_Legendary.text = string.Format(Localization.Get("Stat_Create_Legendary", true), Statistic.Stet_Total_Legendary);
    Statistic.Stat.Text_Stat_Create_Heroic.text = string.Format(Localization.Get("Stat_Create_Heroic", true), Statistic.Stat_Total_Heroic);
    Statistic.Stat.Text_Stat_max_level_complete.text = string.Format(Localization.Get("Stat_max_level_complete", true), Statistic.Stat_Max_Level_Complete);
    Statistic.Stat.Text_Stat_player_dead.text = string.Format(Localization.Get("Stat_player_dead", true), Statistic.Stat_Dead_Player);
    Statistic.Stat.Text_Stat_bonus_DPS.text = string.Format(Localization.Get("Stat_bonus_DPS", true), Statistic.Stat_Bonus_DPS);
    Statistic.Stat.Text_Stat_bonus_Click.text = string.Format(Localization.Get("Stat_bonus_Click", true), Statistic.Stat_Bonus_Click);
    // Damage and gold bonuses are multiplied by 100.0, so a fraction such as 0.15 shows as 15. The
    // craft bonus below is shown unscaled.
    Statistic.Stat.Text_Stat_Gem_bonus_damage.text = string.Format(Localization.Get("Stat_Gem_bonus_damage", true), Game_Control.Gem_Bonus_Damage * 100.0);
    Statistic.Stat.Text_Stat_Gem_bonus_gold.text = string.Format(Localization.Get("Stat_Gem_bonus_gold", true), Game_Control.Gem_Bonus_Gold * 100.0);
    Statistic.Stat.Text_Stat_Gem_bonus_craft.text = string.Format(Localization.Get("Stat_Gem_bonus_craft", true), Game_Control.Gem_Bonus_Craft);
    // With no current enemy the name lookup is skipped and the label keeps its old text.
    if (Control_Click.CurrentEnemy != null)
      Game_Control.GC.Text_NameEnemy.text = Localization.Get(Control_Click.CurrentEnemy.NameMonster, true);
    // Shows the next forge level: Level_Forge 3 is shown as 4.
    Game_Control.GC.Text_Upgrade_Forge.text = string.Format(Localization.Get("Text_Upgrade_Forge", true), Game_Control.Level_Forge + 1);
    // Below 9 the shown count is value + 2, otherwise value + 1. So 7 gives 9, while 8 and 9 both
    // give 10.
    if ((int) Game_Control.Value_Donate_Warrior_Pack < 9)
      Game_Control.GC.Text_purchase_value_warrior.text = string.Format(Localization.Get("Purchase_text_value_warrior", true), Game_Control.Value_Donate_Warrior_Pack + 2);
    else
      Game_Control.GC.Text_purchase_value_warrior.text = string.Format(Localization.Get("Purchase_text_value_warrior", true), Game_Control.Value_Donate_Warrior_Pack + 1);
    // Same rule as the warrior pack: 8 gives 10 and 9 gives 10.
    if ((int) Game_Control.Value_Donate_Blacksmith_Pack < 9)
      Game_Control.GC.Text_purchase_value_blacksmith.text = string.Format(Localization.Get("Purchase_text_value_craft", true), Game_Control.Value_Donate_Blacksmith_Pack + 2);
    else
      Game_Control.GC.Text_purchase_value_blacksmith.text = string.Format(Localization.Get("Purchase_text_value_craft", true), Game_Control.Value_Donate_Blacksmith_Pack + 1);
    // Below 9 the shown count is value * 3 + 3, otherwise value * 3. So 2 gives 9, and 8 and 9
    // both give 27.
    if ((int) Game_Control.Value_Donate_Autoclicker_Blacksmith < 9)
      Game_Control.GC.Text_purchase_value_auto_craft.text = string.Format(Localization.Get("Purchase_text_value_auto_craft", true), Game_Control.Value_Donate_Autoclicker_Blacksmith * 3 + 3);
    else
      Game_Control.GC.Text_purchase_value_auto_craft.text = string.Format(Localization.Get("Purchase_text_value_auto_craft", true), Game_Control.Value_Donate_Autoclicker_Blacksmith * 3);
    // Same formula as the crafting autoclicker above.
    if ((int) Game_Control.Value_Donate_Autoclicker_Monster < 9)
      Game_Control.GC.Text_purchase_value_auto_monster.text = string.Format(Localization.Get("Purchase_text_value_auto_warrior", true), Game_Control.Value_Donate_Autoclicker_Monster * 3 + 3);
    else
      Game_Control.GC.Text_purchase_value_auto_monster.text = string.Format(Localization.Get("Purchase_text_value_auto_warrior", true), Game_Control.Value_Donate_Autoclicker_Monster * 3);
    // Two placeholders are filled: the amount held, then the maximum.
    Game_Control.GC.Text_Warehouse_Value.text = string.Format(Localization.Get("warehouse_value", true), Game_Control.Warehouse_Have, Game_Control.Warehouse_Max);
    // Sort type 0 picks "sort_might" and 1 picks "sort_type". Every other value falls through to
    // "sort_quality".
    if ((int) Game_Control.Sort_Inventory_Type == 0)
      Game_Control.GC.Text_Sort_button.text = Localization.Get("sort_might", true);
    else if ((int) Game_Control.Sort_Inventory_Type == 1)
      Game_Control.GC.Text_Sort_button.text = Localization.Get("sort_type", true);
    else
      Game_Control.GC.Text_Sort_button.text = Localization.Get("sort_quality", true);
    // The "[b]" markup tag is put in front of the formatted level text for this label only.
    Game_Control.GC.Text_root_Mercenary_Lvl.text = "[b]" + string.Format(Localization.Get("player_level", true), Game_Control.Player_Level);
    // Click damage is cast to double and passed through Info_out.FormatNumber before it goes into
    // the template.
    Game_Control.GC.Text_Player_ClickDamage.text = string.Format(Localization.Get("click_damage_player", true), Info_out.FormatNumber((double) Game_Control.ClickDamage));
    Game_Control.GC.Text_Player_ChanceMiss.text = string.Format(Localization.Get("chance_miss_player", true), Game_Control.miss_Chance);
    // Shown crit chance is Attrib_2 of Player_Equip_List[10] plus the base Crit_Chance. The list
    // must therefore hold at least 11 entries.
    Game_Control.GC.Text_Player_Crit_Chance.text = string.Format(Localization.Get("crit_chance_player", true), Game_Control.GC.Player_Equip_List[10].Attrib_2 + (double) Game_Control.Crit_Chance);
    Game_Control.GC.Text_Player_Crit_Value.text = string.Format(Localization.Get("crit_value_player", true), Game_Control.CritValue);
    // HP of 1 or more is floored: 12.7 shows as 12. Below 1, a living player is shown as 1, so 0.4
    // shows 1. A dead player below 1 leaves the label unchanged.
    if ((double) Game_Control.Player_HP_Current >= 1.0)
      Game_Control.GC.Text_Player_HP.text = string.Format(Localization.Get("hp_player", true), System.Math.Floor(Game_Control.Player_HP_Current), Game_Control.Player_HP_Max);
    else if (!Game_Control.PlayerDead)
      Game_Control.GC.Text_Player_HP.text = string.Format(Localization.Get("hp_player", true), 1, Game_Control.Player_HP_Max);
    Game_Control.GC.Text_Player_MP.text = string.Format(Localization.Get("mp_player", true), Game_Control.Player_MP_Current, Game_Control.Player_MP_Max);
    Game_Control.GC.Text_Player_Armor.text = string.Format(Localization.Get("armor_player", true), Game_Control.Armor);
    Game_Control.GC.Text_Player_Evasion.text = string.Format(Localization.Get("evasion_player", true), Game_Control.Evasion);
    // For unit 0 a chained assignment sets both the root name label and AllMercenary[0]'s name
    // label to the player's name followed by the localized "you". Other units use the key
    // "name_Merc_" plus their number.
    if ((int) Mercenary.Selected_Mercenary.NumberUnit == 0)
      Game_Control.GC.Text_root_Mercenary_name.text = Game_Control.GC.AllMercenary[0].Text_Merc_Name.text = Game_Control.GC.Text_Name_Player.text + Localization.Get("you", true);
    else
      Game_Control.GC.Text_root_Mercenary_name.text = Localization.Get("name_Merc_" + (object) Mercenary.Selected_Mercenary.NumberUnit, true);
    // Entry 0 shows the player's level and click damage rather than a Level_Unit of its own.
    Game_Control.GC.AllMercenary[0].Text_Merc_Level.text = string.Format(Localization.Get("player_level", true), Game_Control.Player_Level);
    Game_Control.GC.AllMercenary[0].Text_Merc_Damage.text = string.Format(Localization.Get("click_damage_player_2", true), Info_out.FormatNumber((double) Game_Control.ClickDamage));
    // Starts at 1 because entry 0 was handled above. The loop stops at the first entry whose
    // is_open is false, so any open entries after a closed one keep their old level text.
    for (int index = 1; index < Game_Control.GC.AllMercenary.Length; ++index)
    {
      if ((bool) Game_Control.GC.AllMercenary[index].is_open)
      {
        Game_Control.GC.AllMercenary[index].Text_Merc_Level.text = string.Format(Localization.Get("player_level", true), Game_Control.GC.AllMercenary[index].Level_Unit);
      }
      else
      {
        break;
      }
    }
    // NumberUnit is used directly as an index into AllMercenary, so it must be within the array's
    // bounds.
    Game_Control.GC.AllMercenary[(int) Mercenary.Selected_Mercenary.NumberUnit].CheckText_DPS_And_Level();
    // Talents at level 0 are skipped and keep their old text.
    for (int index = 0; index < Game_Control.GC.Talants_List.Length; ++index)
    {
      if ((int) Game_Control.GC.Talants_List[index].Level > 0)
      {
        Game_Control.GC.Talants_List[index].Text_Level.text = string.Format(Localization.Get("lvl_talant", true), Game_Control.GC.Talants_List[index].Level);
        // A MaxLevel of 0 adds no suffix. Otherwise level 3 with MaxLevel 5 gets "/5" appended to
        // the formatted template.
        if ((int) Game_Control.GC.Talants_List[index].MaxLevel != 0)
          Game_Control.GC.Talants_List[index].Text_Level.text += "/" + (object) Game_Control.GC.Talants_List[index].MaxLevel;
      }
    }
    // A value of -1 skips this block. A slot s reads AllMercenary[s + 1], because entry 0 holds
    // the player.
    if ((int) Skill_Slots.Selected_Merc_Slot != -1)
    {
      // Level 1 uses its own key. Otherwise the template gets the level and (level - 1) * 5: level
      // 3 gives 3 and 10.
      if ((int) Game_Control.GC.AllMercenary[(int) Skill_Slots.Selected_Merc_Slot + 1].Level_Unit == 1)
        Game_Control.GC.Text_Current_Level_Merc.text = Localization.Get("Text_Current_Level_Merc_lvl_1", true);
      else
        Game_Control.GC.Text_Current_Level_Merc.text = string.Format(Localization.Get("Text_Current_Level_Merc", true), Game_Control.GC.AllMercenary[(int) Skill_Slots.Selected_Merc_Slot + 1].Level_Unit, ((int) Game_Control.GC.AllMercenary[(int) Skill_Slots.Selected_Merc_Slot + 1].Level_Unit - 1) * 5);
      // The next-level text gets level + 1 and level * 5: level 3 gives 4 and 15.
      Game_Control.GC.Text_Next_Level_Merc.text = string.Format(Localization.Get("Text_Level_Merc_update", true), (int) Game_Control.GC.AllMercenary[(int) Skill_Slots.Selected_Merc_Slot + 1].Level_Unit + 1, (int) Game_Control.GC.AllMercenary[(int) Skill_Slots.Selected_Merc_Slot + 1].Level_Unit * 5);
    }
    // Talants_List entries 0 to 9 map in this fixed order to weapon, armor, shinpad, helmet,
    // shoulderpad, bracer, boots, belt, necklace and ring. Each talent level adds 0.25 to the
    // matching bonus, so level 4 adds 1.0. These labels reuse the creation-counter keys, and the
    // list must hold at least 10 entries.
    Statistic.Stat.Text_Stat_Bonus_Create_Weapon.text = string.Format(Localization.Get("Stat_Create_Weapon", true), Game_Control.bonus_craft_weapon + (int) Game_Control.GC.Talants_List[0].Level * 0.25);
    Statistic.Stat.Text_Stat_Bonus_Create_Armor.text = string.Format(Localization.Get("Stat_Create_Armor", true), Game_Control.bonus_craft_armor + (int) Game_Control.GC.Talants_List[1].Level * 0.25);
    Statistic.Stat.Text_Stat_Bonus_Create_ShinPad.text = string.Format(Localization.Get("Stat_Create_ShinPad", true), Game_Control.bonus_craft_shinpad + (int) Game_Control.GC.Talants_List[2].Level * 0.25);
    Statistic.Stat.Text_Stat_Bonus_Create_Helmet.text = string.Format(Localization.Get("Stat_Create_Helmet", true), Game_Control.bonus_craft_helmet + (int) Game_Control.GC.Talants_List[3].Level * 0.25);
    Statistic.Stat.Text_Stat_Bonus_Create_ShoulderPad.text = string.Format(Localization.Get("Stat_Create_ShoulderPad", true), Game_Control.bonus_craft_shoulderpad + (int) Game_Control.GC.Talants_List[4].Level * 0.25);
    Statistic.Stat.Text_Stat_Bonus_Create_Bracer.text = string.Format(Localization.Get("Stat_Create_Bracer", true), Game_Control.bonus_craft_bracer + (int) Game_Control.GC.Talants_List[5].Level * 0.25);
    Statistic.Stat.Text_Stat_Bonus_Create_Boots.text = string.Format(Localization.Get("Stat_Create_Boots", true), Game_Control.bonus_craft_boots + (int) Game_Control.GC.Talants_List[6].Level * 0.25);
    Statistic.Stat.Text_Stat_Bonus_Create_Belt.text = string.Format(Localization.Get("Stat_Create_Belt", true), Game_Control.bonus_craft_belts + (int) Game_Control.GC.Talants_List[7].Level * 0.25);
    Statistic.Stat.Text_Stat_Bonus_Create_Necklace.text = string.Format(Localization.Get("Stat_Create_Necklace", true), Game_Control.bonus_craft_necklace + (int) Game_Control.GC.Talants_List[8].Level * 0.25);
    Statistic.Stat.Text_Stat_Bonus_Create_Ring.text = string.Format(Localization.Get("Stat_Create_Ring", true), Game_Control.bonus_craft_ring + (int) Game_Control.GC.Talants_List[9].Level * 0.25);
    // Fills the opened count and the total from the Achievements array length.
    CheckAchievement.CA.Text_HowManyAchOpened.text = string.Format(Localization.Get("howmanyopened", true), CheckAchievement.HowManyOpened, CheckAchievement.CA.Achievements.Length);
    // An active gem upgrade takes precedence over a normal craft.
    if (Game_Control.UpgradeGeminProcess)
    {
      // When Value_toCraft is not 1, " (xN)" is appended to the name: 3 gives " (x3)".
      if ((int) Craft_Control.Value_toCraft == 1)
        Game_Control.GC.Text_Name_Item_Craft.text = Localization.Get("name_gem_norm_" + (object) Craft_Control.ItemCraft_Type, true) + ", " + string.Format(Localization.Get("lvl_gem", true), Craft_Control.rank_gem_upgrade);
      else
        Game_Control.GC.Text_Name_Item_Craft.text = Localization.Get("name_gem_norm_" + (object) Craft_Control.ItemCraft_Type, true) + ", " + string.Format(Localization.Get("lvl_gem", true), Craft_Control.rank_gem_upgrade) + " (x" + (object) Craft_Control.Value_toCraft + ")";
    }
    else
    {
      // With neither an upgrade nor a craft in progress, the crafting name keeps its old text.
      // Since this is the last step, the return skips only that label.
      if (!Game_Control.CraftInProcess)
        return;
      // The key is built as "name_", the type, "_" and the rank. For example, type 2 and rank 5
      // give "name_2_5".
      if ((int) Craft_Control.Value_toCraft == 1)
        Game_Control.GC.Text_Name_Item_Craft.text = Localization.Get("name_" + (object) Craft_Control.ItemCraft_Type + "_" + (object) Craft_Control.ItemCraft_Rank, true);
      else
        Game_Control.GC.Text_Name_Item_Craft.text = Localization.Get("name_" + (object) Craft_Control.ItemCraft_Type + "_" + (object) Craft_Control.ItemCraft_Rank, true) + " (x" + (object) Craft_Control.Value_toCraft + ")";
    }
  }
}
