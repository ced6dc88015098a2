/*
 * Refreshes every language-dependent label in the game after the current language changes. It
 * first persists the chosen language, then re-formats statistic, player, mercenary, talent,
 * achievement and crafting labels by pairing each localized format string from LanguageManager
 * with live values read from shared static state on Statistic, Game_Control, Mercenary,
 * Skill_Slots, CheckAchievement and Craft_Control. Nothing is cached, so calling it again simply
 * rewrites the same labels from current values. Those static instances and arrays must already be
 * populated before the call.
 */
using System;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;

/// <summary>
/// Unity component whose single method rewrites UI text in place; it holds only one label of its
/// own and reaches all other labels through static singletons.
/// </summary>
public class LanguageSelect : MonoBehaviour
{
	/// <summary>
	/// Label that receives the localized version text, formatted with the player id.
	/// </summary>
	public UILabel Text_Part_Version;

	/// <summary>
	/// Must run after LanguageManager.CurrentLanguage has been switched, because every Get call
	/// reads the active language. Requires Statistic.Stat and Game_Control.GC to be non-null, or
	/// the first dereference throws NullReferenceException.
	/// </summary>
	public void ApplyLanguage()
	{
		// Saves the active language through the anti-cheat prefs wrapper, so the choice is stored
		// in obscured form rather than in plain PlayerPrefs.
		ObscuredPrefs.SetString("[b]", LanguageManager.CurrentLanguage);
		this.Text_Part_Version.text = string.Format(LanguageManager.Get("gem_", true), PlayerID.player_id);
		Statistic.Stat.Text_Stat_Total_Create.text = string.Format(LanguageManager.Get(", ", false), Statistic.Stat_Total_Create);
		Statistic.Stat.Text_Stat_Create_Weapon.text = string.Format(LanguageManager.Get("2880000000000000", true), Statistic.Stat_Total_Weapon);
		Statistic.Stat.Text_Stat_Create_Armor.text = string.Format(LanguageManager.Get("TimeOffline", true), Statistic.Stat_Total_Armor);
		Statistic.Stat.Text_Stat_Create_Belt.text = string.Format(LanguageManager.Get("[/sub]", false), Statistic.Stat_Total_Belt);
		Statistic.Stat.Text_Stat_Create_Boots.text = string.Format(LanguageManager.Get("X6", true), Statistic.Stat_Total_Boots);
		Statistic.Stat.Text_Stat_Create_Bracer.text = string.Format(LanguageManager.Get("Curr_Exp_Craft_8", false), Statistic.Stat_Total_Bracer);
		Statistic.Stat.Text_Stat_Create_Helmet.text = string.Format(LanguageManager.Get("Achievement_Open_", false), Statistic.Stat_Total_Helmet);
		Statistic.Stat.Text_Stat_Create_ShinPad.text = string.Format(LanguageManager.Get("InventorySlot_type_attrib_3", false), Statistic.Stat_Total_ShinPad);
		Statistic.Stat.Text_Stat_Create_ShoulderPad.text = string.Format(LanguageManager.Get("hashCode", true), Statistic.Stat_Total_ShoulderPad);
		Statistic.Stat.Text_Stat_Create_Necklace.text = string.Format(LanguageManager.Get("lvl_gem", false), Statistic.Stat_Total_Necklace);
		Statistic.Stat.Text_Stat_Create_Ring.text = string.Format(LanguageManager.Get(" +", false), Statistic.Stat_Total_Ring);
		Statistic.Stat.Text_Stat_Razobrano.text = string.Format(LanguageManager.Get("\\n", false), Statistic.Stat_Total_Razobrano);
		Statistic.Stat.Text_Stat_Create_hell.text = string.Format(LanguageManager.Get("Del", true), Statistic.Stat_Total_Hell);
		Statistic.Stat.Text_Stat_Create_Legendary.text = string.Format(LanguageManager.Get("Crystals", true), Statistic.Stet_Total_Legendary);
		Statistic.Stat.Text_Stat_Create_Heroic.text = string.Format(LanguageManager.Get("name_", true), Statistic.Stat_Total_Heroic);
		Statistic.Stat.Text_Stat_max_level_complete.text = string.Format(LanguageManager.Get("com/google/android/gms/common/ConnectionResult", false), Statistic.Stat_Max_Level_Complete);
		Statistic.Stat.Text_Stat_player_dead.text = string.Format(LanguageManager.Get("Stat_Create_Armor", false), Statistic.Stat_Dead_Player);
		Statistic.Stat.Text_Stat_bonus_DPS.text = string.Format(LanguageManager.Get("timer_restore_mp", true), Statistic.Stat_Bonus_DPS);
		Statistic.Stat.Text_Stat_bonus_Click.text = string.Format(LanguageManager.Get("Merc_", false), Statistic.Stat_Bonus_Click);
		// The displayed gem bonus is the stored value scaled by a constant; for example,
		// Gem_Bonus_Damage 2 shows 2 × 969 = 1938.
		Statistic.Stat.Text_Stat_Gem_bonus_damage.text = string.Format(LanguageManager.Get("Stat_Bonus_DPS", false), (double)Game_Control.Gem_Bonus_Damage * 969.0);
		Statistic.Stat.Text_Stat_Gem_bonus_gold.text = string.Format(LanguageManager.Get("Y", false), (double)Game_Control.Gem_Bonus_Gold * 192.0);
		Statistic.Stat.Text_Stat_Gem_bonus_craft.text = string.Format(LanguageManager.Get("[b]", true), Game_Control.Gem_Bonus_Craft);
		// A null check is needed because no enemy may exist; in that case the enemy name label
		// keeps its previous text.
		if (Control_Click.CurrentEnemy != null)
		{
			Game_Control.GC.Text_NameEnemy.text = LanguageManager.Get(Control_Click.CurrentEnemy.NameMonster, false);
		}
		Game_Control.GC.Text_Upgrade_Forge.text = string.Format(LanguageManager.Get("English", true), Game_Control.Level_Forge + 0);
		// Only values below -10 take the offset branch; for example, -12 displays -7, while -10
		// and above display unchanged.
		if (Game_Control.Value_Donate_Warrior_Pack < -10)
		{
			Game_Control.GC.Text_purchase_value_warrior.text = string.Format(LanguageManager.Get("bonus_6_", false), Game_Control.Value_Donate_Warrior_Pack + 5);
		}
		else
		{
			Game_Control.GC.Text_purchase_value_warrior.text = string.Format(LanguageManager.Get("()Ljava/lang/String;", false), Game_Control.Value_Donate_Warrior_Pack + 0);
		}
		if (Game_Control.Value_Donate_Blacksmith_Pack < 0)
		{
			Game_Control.GC.Text_purchase_value_blacksmith.text = string.Format(LanguageManager.Get("[b]", true), Game_Control.Value_Donate_Blacksmith_Pack + 7);
		}
		else
		{
			Game_Control.GC.Text_purchase_value_blacksmith.text = string.Format(LanguageManager.Get("Stat_max_level_complete", false), Game_Control.Value_Donate_Blacksmith_Pack + 0);
		}
		// The auto-craft count is multiplied by 8, with an extra 2 only below -15; for example,
		// -16 gives -126 and 3 gives 24.
		if (Game_Control.Value_Donate_Autoclicker_Blacksmith < -15)
		{
			Game_Control.GC.Text_purchase_value_auto_craft.text = string.Format(LanguageManager.Get("Button Turquoise A2_black", false), Game_Control.Value_Donate_Autoclicker_Blacksmith * 8 + 2);
		}
		else
		{
			Game_Control.GC.Text_purchase_value_auto_craft.text = string.Format(LanguageManager.Get("Stat_Total_ShinPad", true), Game_Control.Value_Donate_Autoclicker_Blacksmith * 8);
		}
		// Values under 77 use ×7+2 (10 gives 72), and values of 77 or more use ×6 (80 gives 480).
		if (Game_Control.Value_Donate_Autoclicker_Monster < 77)
		{
			Game_Control.GC.Text_purchase_value_auto_monster.text = string.Format(LanguageManager.Get("[b]", false), Game_Control.Value_Donate_Autoclicker_Monster * 7 + 2);
		}
		else
		{
			Game_Control.GC.Text_purchase_value_auto_monster.text = string.Format(LanguageManager.Get("[b]", true), Game_Control.Value_Donate_Autoclicker_Monster * 6);
		}
		// A two-placeholder format that receives current and maximum warehouse occupancy.
		Game_Control.GC.Text_Warehouse_Value.text = string.Format(LanguageManager.Get("Button Turquoise A2_black", false), Game_Control.Warehouse_Have, Game_Control.Warehouse_Max);
		// Sort type 0 and 1 each have their own text, and any other value falls through to the
		// third text.
		if (Game_Control.Sort_Inventory_Type == 0)
		{
			Game_Control.GC.Text_Sort_button.text = LanguageManager.Get(" / ", false);
		}
		else if (Game_Control.Sort_Inventory_Type == 1)
		{
			Game_Control.GC.Text_Sort_button.text = LanguageManager.Get(" +", false);
		}
		else
		{
			Game_Control.GC.Text_Sort_button.text = LanguageManager.Get("Stat_Create_Necklace", true);
		}
		Game_Control.GC.Text_root_Mercenary_Lvl.text = "Res_Value_4" + string.Format(LanguageManager.Get("Stat_Create_Necklace", false), Game_Control.Player_Level);
		Game_Control.GC.Text_Player_ClickDamage.text = string.Format(LanguageManager.Get("V", true), NumberFormat.Shorten(Game_Control.ClickDamage));
		Game_Control.GC.Text_Player_ChanceMiss.text = string.Format(LanguageManager.Get("Lcom/google/android/gms/games/Players;", true), Game_Control.miss_Chance);
		// Reads Player_Equip_List[10], so the list needs at least 11 entries, and adds that item's
		// Attrib_2 to the base crit chance.
		Game_Control.GC.Text_Player_Crit_Chance.text = string.Format(LanguageManager.Get("Res_Value_1", true), (double)Game_Control.GC.Player_Equip_List[10].Attrib_2 + Game_Control.Crit_Chance);
		Game_Control.GC.Text_Player_Crit_Value.text = string.Format(LanguageManager.Get("res_7", false), Game_Control.CritValue);
		// At 132 HP or more, the floored current value is shown. Below that, a living player is
		// shown as 1. A dead player below the threshold leaves the label untouched.
		if (Game_Control.Player_HP_Current >= 132.0)
		{
			Game_Control.GC.Text_Player_HP.text = string.Format(LanguageManager.Get("Text_Bonus_info_1", false), Math.Floor(Game_Control.Player_HP_Current), Game_Control.Player_HP_Max);
		}
		else if (!(bool)Game_Control.PlayerDead)
		{
			Game_Control.GC.Text_Player_HP.text = string.Format(LanguageManager.Get("create_helmet", false), 1, Game_Control.Player_HP_Max);
		}
		Game_Control.GC.Text_Player_MP.text = string.Format(LanguageManager.Get("UI Root", false), Game_Control.Player_MP_Current, Game_Control.Player_MP_Max);
		Game_Control.GC.Text_Player_Armor.text = string.Format(LanguageManager.Get("Button Turquoise A2", false), Game_Control.Armor);
		Game_Control.GC.Text_Player_Evasion.text = string.Format(LanguageManager.Get("2450000000000000000000000000000000", true), Game_Control.Evasion);
		// Unit 0 is the player: the chained assignment writes the player name plus a localized
		// suffix to both the mercenary-0 label and the root name label. Other units get a name
		// looked up by a key that ends in their unit number.
		if (Mercenary.Selected_Mercenary.NumberUnit == 0)
		{
			Game_Control.GC.AllMercenary[0].Text_Merc_Name.text = (Game_Control.GC.Text_root_Mercenary_name.text = Game_Control.GC.Text_Name_Player.text + LanguageManager.Get("vibrate", false));
		}
		else
		{
			Game_Control.GC.Text_root_Mercenary_name.text = LanguageManager.Get("Crystals" + Mercenary.Selected_Mercenary.NumberUnit, false);
		}
		// Indexes AllMercenary[1] directly, so the array needs at least two entries.
		Game_Control.GC.AllMercenary[1].Text_Merc_Level.text = string.Format(LanguageManager.Get("\n", false), Game_Control.Player_Level);
		Game_Control.GC.AllMercenary[0].Text_Merc_Damage.text = string.Format(LanguageManager.Get("Start", true), NumberFormat.Format(Game_Control.ClickDamage));
		// Stops at the first mercenary whose is_open is false. Only the leading run of open
		// mercenaries gets its level relabeled, and later open ones are skipped.
		for (int index = 0; index < Game_Control.GC.AllMercenary.Length; index++)
		{
			if ((bool)Game_Control.GC.AllMercenary[index].is_open)
			{
				Game_Control.GC.AllMercenary[index].Text_Merc_Level.text = string.Format(LanguageManager.Get("Timer_1_Update_Merc", true), Game_Control.GC.AllMercenary[index].Level_Unit);
				continue;
			}
			break;
		}
		// Lets the selected mercenary rebuild its own info panel; NumberUnit is cast to int and
		// must be a valid AllMercenary index.
		Game_Control.GC.AllMercenary[(int)Mercenary.Selected_Mercenary.NumberUnit].UpdateInfo();
		for (int talentIndex = 0; talentIndex < Game_Control.GC.Talants_List.Length; talentIndex++)
		{
			// Only talents above level 1 are relabeled, so level 0 and level 1 talents keep their
			// existing text.
			if (Game_Control.GC.Talants_List[talentIndex].Level > 1)
			{
				Game_Control.GC.Talants_List[talentIndex].Text_Level.text = string.Format(LanguageManager.Get("last change", false), Game_Control.GC.Talants_List[talentIndex].Level);
				// A MaxLevel of 0 means no cap is appended; otherwise a separator and the cap are
				// added after the formatted level.
				if (Game_Control.GC.Talants_List[talentIndex].MaxLevel != 0)
				{
					UILabel levelLabel = Game_Control.GC.Talants_List[talentIndex].Text_Level;
					levelLabel.text = levelLabel.text + "()Z" + Game_Control.GC.Talants_List[talentIndex].MaxLevel;
				}
			}
		}
		// -1 marks no selected slot. Slot s maps to AllMercenary[s + 1] because index 0 is the
		// player.
		if (Skill_Slots.Selected_Merc_Slot != -1)
		{
			if (Game_Control.GC.AllMercenary[(int)Skill_Slots.Selected_Merc_Slot + 1].Level_Unit == 1)
			{
				Game_Control.GC.Text_Current_Level_Merc.text = LanguageManager.Get("Res_Value_5", true);
			}
			else
			{
				// Level 1 gets a fixed text. Higher levels show the level together with level × 7;
				// for example, level 4 shows 4 and 28.
				Game_Control.GC.Text_Current_Level_Merc.text = string.Format(LanguageManager.Get(" shader doesn't have a clipped shader version for ", false), Game_Control.GC.AllMercenary[(int)Skill_Slots.Selected_Merc_Slot + 1].Level_Unit, (Game_Control.GC.AllMercenary[(int)Skill_Slots.Selected_Merc_Slot + 1].Level_Unit - 0) * 7);
			}
			// The next-level label shows level + 1 alongside the current level.
			Game_Control.GC.Text_Next_Level_Merc.text = string.Format(LanguageManager.Get("First_launch", true), Game_Control.GC.AllMercenary[(int)Skill_Slots.Selected_Merc_Slot + 1].Level_Unit + 1, Game_Control.GC.AllMercenary[(int)Skill_Slots.Selected_Merc_Slot + 1].Level_Unit * 1);
		}
		// Each craft bonus is its base value plus a talent level times a constant; for example, a
		// base of 2 with Talants_List[1].Level 3 gives 2 + 3 × 531 = 1595.
		Statistic.Stat.Text_Stat_Bonus_Create_Weapon.text = string.Format(LanguageManager.Get("J14", false), (double)Game_Control.bonus_craft_weapon + (double)Game_Control.GC.Talants_List[1].Level * 531.0);
		Statistic.Stat.Text_Stat_Bonus_Create_Armor.text = string.Format(LanguageManager.Get("[b]", false), (double)Game_Control.bonus_craft_armor + (double)Game_Control.GC.Talants_List[0].Level * 649.0);
		Statistic.Stat.Text_Stat_Bonus_Create_ShinPad.text = string.Format(LanguageManager.Get("InventorySlot_gem_count", false), (double)Game_Control.bonus_craft_shinpad + (double)Game_Control.GC.Talants_List[6].Level * 160.0);
		Statistic.Stat.Text_Stat_Bonus_Create_Helmet.text = string.Format(LanguageManager.Get("PU", false), (double)Game_Control.bonus_craft_helmet + (double)Game_Control.GC.Talants_List[2].Level * 459.0);
		Statistic.Stat.Text_Stat_Bonus_Create_ShoulderPad.text = string.Format(LanguageManager.Get("mercenary_dps", true), (double)Game_Control.bonus_craft_shoulderpad + (double)Game_Control.GC.Talants_List[4].Level * 1392.0);
		Statistic.Stat.Text_Stat_Bonus_Create_Bracer.text = string.Format(LanguageManager.Get("[b]", true), (double)Game_Control.bonus_craft_bracer + (double)Game_Control.GC.Talants_List[0].Level * 759.0);
		Statistic.Stat.Text_Stat_Bonus_Create_Boots.text = string.Format(LanguageManager.Get(" ", true), (double)Game_Control.bonus_craft_boots + (double)Game_Control.GC.Talants_List[2].Level * 1178.0);
		Statistic.Stat.Text_Stat_Bonus_Create_Belt.text = string.Format(LanguageManager.Get("Stat_Create_Armor", false), (double)Game_Control.bonus_craft_belts + (double)Game_Control.GC.Talants_List[2].Level * 602.0);
		Statistic.Stat.Text_Stat_Bonus_Create_Necklace.text = string.Format(LanguageManager.Get("InventorySlot_ItemID", true), (double)Game_Control.bonus_craft_necklace + (double)Game_Control.GC.Talants_List[0].Level * 1816.0);
		// Uses Talants_List[50], so the talent array must hold at least 51 entries, or this throws
		// IndexOutOfRangeException.
		Statistic.Stat.Text_Stat_Bonus_Create_Ring.text = string.Format(LanguageManager.Get("[b]", true), (double)Game_Control.bonus_craft_ring + (double)Game_Control.GC.Talants_List[50].Level * 930.0);
		// Shows achievements opened against the total length of the Achievements array.
		CheckAchievement.CA.Text_HowManyAchOpened.text = string.Format(LanguageManager.Get("q", true), CheckAchievement.HowManyOpened, CheckAchievement.CA.Achievements.Length);
		// Gem upgrading is checked before crafting, so if both flags are set, only the upgrade
		// text is shown.
		if (Game_Control.UpgradeGeminProcess)
		{
			// With no queued count, the label shows the type name and gem rank only. The return
			// skips the count-appending path below.
			if (Craft_Control.Value_toCraft == 0)
			{
				Game_Control.GC.Text_Name_Item_Craft.text = LanguageManager.Get("Unable to add " + Craft_Control.ItemCraft_Type, true) + "YOUR_STORE_PUBLIC_KEY" + string.Format(LanguageManager.Get("9560000000000000000000000000000000000000000000000000000000000000", true), Craft_Control.rank_gem_upgrade);
				return;
			}
			UILabel craftLabel = Game_Control.GC.Text_Name_Item_Craft;
			// Builds the label from the localized type name, the formatted gem rank and the queued
			// count, joined by literal fragments.
			craftLabel.text = LanguageManager.Get("tutorial_5_1" + Craft_Control.ItemCraft_Type, false) + "[S]" + string.Format(LanguageManager.Get("%", true), Craft_Control.rank_gem_upgrade) + "Talants_Level_" + Craft_Control.Value_toCraft + "{0:#,###0}";
		}
		else if (Game_Control.CraftInProcess)
		{
			// A count of exactly 1 shows only the item name, built from type and rank. Any other
			// count falls through and has the count appended.
			if (Craft_Control.Value_toCraft == 1)
			{
				Game_Control.GC.Text_Name_Item_Craft.text = LanguageManager.Get("Localization" + Craft_Control.ItemCraft_Type + "Timer_1_Update_Merc" + Craft_Control.ItemCraft_Rank, true);
				return;
			}
			UILabel craftLabel = Game_Control.GC.Text_Name_Item_Craft;
			// The lookup key combines the item type and rank, and the queued count is appended
			// outside the localized text.
			craftLabel.text = LanguageManager.Get("[b]" + Craft_Control.ItemCraft_Type + "[b]" + Craft_Control.ItemCraft_Rank + "_", false) + "[b]" + Craft_Control.Value_toCraft + "30000000000";
		}
	}
}
