/*
 * Re-renders the localized UI labels after a language change. It first stores the current
 * language, then looks up a template for each label with gb.GetText and fills it with
 * string.Format, using live values read from static fields of Statistic, Game_Control,
 * Craft_Control, Mercenary, Skill_Slots and CheckAchievement. Nothing is returned; the method only
 * writes text into UILabel fields reached through the singletons Statistic.Stat, Game_Control.GC
 * and CheckAchievement.CA, so those must already exist. Several labels pick their template by
 * branching on game state, such as purchase counters, sort mode, HP, the selected mercenary and
 * crafting mode.
 */
using UnityEngine;
public class LanguageSelect : MonoBehaviour
{
	/// <summary>
	/// Receives the formatted player id on each call to ApplyLanguage; if it is not assigned in the
	/// inspector, the first label update throws a NullReferenceException.
	/// </summary>
	public UILabel Text_Part_Version;

	/// <summary>
	/// Call this after gb.CurrentLanguage has been set, because every template lookup uses that
	/// language. Labels are written in statement order, so an exception partway through leaves the
	/// labels after it showing the previous language.
	/// </summary>
	public void ApplyLanguage()
	{
		// The language is saved through obscured prefs before any label is touched, so the choice
		// persists even if a later label update throws.
		CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetString("[b]", gb.CurrentLanguage);
		// Templates use {0}-style placeholders, and string.Format throws FormatException if a
		// template refers to an index beyond the arguments passed.
		Text_Part_Version.text = string.Format(gb.GetText("currentActivity", true), PlayerID.player_id);
		// The statistics block copies static counters into the Statistic.Stat labels one to one;
		// the bool given to GetText differs from call to call and is passed through as it stands.
		Statistic.Stat.Text_Stat_Total_Create.text = string.Format(gb.GetText("Button Turquoise A2_black", true), Statistic.Stat_Total_Create);
		Statistic.Stat.Text_Stat_Create_Weapon.text = string.Format(gb.GetText("[b]", true), Statistic.Stat_Total_Weapon);
		Statistic.Stat.Text_Stat_Create_Armor.text = string.Format(gb.GetText("Gold", true), Statistic.Stat_Total_Armor);
		Statistic.Stat.Text_Stat_Create_Belt.text = string.Format(gb.GetText("Button Turquoise A2", false), Statistic.Stat_Total_Belt);
		Statistic.Stat.Text_Stat_Create_Boots.text = string.Format(gb.GetText("Sound", false), Statistic.Stat_Total_Boots);
		Statistic.Stat.Text_Stat_Create_Bracer.text = string.Format(gb.GetText("Purchase_text_value_auto_warrior", true), Statistic.Stat_Total_Bracer);
		Statistic.Stat.Text_Stat_Create_Helmet.text = string.Format(gb.GetText(" needs the 'Root For Bounds' parameter to be set", false), Statistic.Stat_Total_Helmet);
		Statistic.Stat.Text_Stat_Create_ShinPad.text = string.Format(gb.GetText("_", true), Statistic.Stat_Total_ShinPad);
		Statistic.Stat.Text_Stat_Create_ShoulderPad.text = string.Format(gb.GetText("you", true), Statistic.Stat_Total_ShoulderPad);
		Statistic.Stat.Text_Stat_Create_Necklace.text = string.Format(gb.GetText("Language", false), Statistic.Stat_Total_Necklace);
		Statistic.Stat.Text_Stat_Create_Ring.text = string.Format(gb.GetText("Res_Value_8", false), Statistic.Stat_Total_Ring);
		Statistic.Stat.Text_Stat_Razobrano.text = string.Format(gb.GetText("[url=", false), Statistic.Stat_Total_Razobrano);
		Statistic.Stat.Text_Stat_Create_hell.text = string.Format(gb.GetText("gift_code", true), Statistic.Stat_Total_Hell);
		Statistic.Stat.Text_Stat_Create_Legendary.text = string.Format(gb.GetText("com/google/android/gms/games/stats/PlayerStats", false), Statistic.Stet_Total_Legendary);
		Statistic.Stat.Text_Stat_Create_Heroic.text = string.Format(gb.GetText("vibrate", true), Statistic.Stat_Total_Heroic);
		Statistic.Stat.Text_Stat_max_level_complete.text = string.Format(gb.GetText("OnDrag", false), Statistic.Stat_Max_Level_Complete);
		Statistic.Stat.Text_Stat_player_dead.text = string.Format(gb.GetText("Language_Selected", true), Statistic.Stat_Dead_Player);
		Statistic.Stat.Text_Stat_bonus_DPS.text = string.Format(gb.GetText("O#", false), Statistic.Stat_Bonus_DPS);
		Statistic.Stat.Text_Stat_bonus_Click.text = string.Format(gb.GetText("Sound", false), Statistic.Stat_Bonus_Click);
		// Both gem bonuses are multiplied by a fixed factor before display, while the craft gem
		// bonus below is shown unscaled; for example, Gem_Bonus_Damage 2 shows 1224.
		Statistic.Stat.Text_Stat_Gem_bonus_damage.text = string.Format(gb.GetText("Button Turquoise A2_black", false), Game_Control.Gem_Bonus_Damage * 612);
		Statistic.Stat.Text_Stat_Gem_bonus_gold.text = string.Format(gb.GetText("sort_might", false), Game_Control.Gem_Bonus_Gold * 515);
		Statistic.Stat.Text_Stat_Gem_bonus_craft.text = string.Format(gb.GetText("\n", true), Game_Control.Gem_Bonus_Craft);

		// The enemy name is itself a lookup key, so it is only resolved while an enemy exists;
		// otherwise the label keeps its previous text.
		if (Control_Click.CurrentEnemy != null)
		{ Game_Control.GC.Text_NameEnemy.text = gb.GetText(Control_Click.CurrentEnemy.NameMonster, true); }


		// Shows the level after the current forge level, so Level_Forge 3 is displayed as 4.
		Game_Control.GC.Text_Upgrade_Forge.text = string.Format(gb.GetText("Player_MP_Current", false), Game_Control.Level_Forge + 1);

		// Each purchase counter switches templates at a threshold and shows a value derived from
		// the counter: a warrior-pack counter of 10 shows 17, while 123 or more uses the other
		// template with the counter unchanged.
		if (Game_Control.Value_Donate_Warrior_Pack < 123)
		{ Game_Control.GC.Text_purchase_value_warrior.text = string.Format(gb.GetText("Button Turquoise A2_black", false), Game_Control.Value_Donate_Warrior_Pack + 7); }
		else
		{ Game_Control.GC.Text_purchase_value_warrior.text = string.Format(gb.GetText("9560000000000000000000000000000000000000000000000000000000000000", true), Game_Control.Value_Donate_Warrior_Pack + 0); }

		// Both branches show the counter plus one; only the template changes at 12.
		if (Game_Control.Value_Donate_Blacksmith_Pack < 12)
		{ Game_Control.GC.Text_purchase_value_blacksmith.text = string.Format(gb.GetText(", ", true), Game_Control.Value_Donate_Blacksmith_Pack + 1); }
		else
		{ Game_Control.GC.Text_purchase_value_blacksmith.text = string.Format(gb.GetText("V", false), Game_Control.Value_Donate_Blacksmith_Pack + 1); }

		// Below 102 the value is counter*5+3, so 10 gives 53; from 102 on it is counter*4, so 102
		// gives 408.
		if (Game_Control.Value_Donate_Autoclicker_Blacksmith < 102)
		{ Game_Control.GC.Text_purchase_value_auto_craft.text = string.Format(gb.GetText("Res_Value_1", true), Game_Control.Value_Donate_Autoclicker_Blacksmith * 5 + 3); }
		else
		{ Game_Control.GC.Text_purchase_value_auto_craft.text = string.Format(gb.GetText("{0:#,###0}", false), Game_Control.Value_Donate_Autoclicker_Blacksmith * 4); }

		// Below 87 the value is counter*8+1, so 10 gives 81; from 87 on it is counter*6, so 87
		// gives 522.
		if (Game_Control.Value_Donate_Autoclicker_Monster < 87)
		{ Game_Control.GC.Text_purchase_value_auto_monster.text = string.Format(gb.GetText("Curr_Exp_Craft_0", false), Game_Control.Value_Donate_Autoclicker_Monster * 8 + 1); }
		else
		{ Game_Control.GC.Text_purchase_value_auto_monster.text = string.Format(gb.GetText("%", false), Game_Control.Value_Donate_Autoclicker_Monster * 6); }

		// Warehouse_Have and Warehouse_Max are passed as format arguments 0 and 1 of one template.
		Game_Control.GC.Text_Warehouse_Value.text = string.Format(gb.GetText("Text_Current_Level_Merc_lvl_1", false), Game_Control.Warehouse_Have, Game_Control.Warehouse_Max);

		// Sort modes 0 and 1 each have their own caption; any other value, including a negative
		// one, falls through to the third caption.
		if (Game_Control.Sort_Inventory_Type == 0)
		{ Game_Control.GC.Text_Sort_button.text = gb.GetText(" (TextureClip)", true); }
		else
		if (Game_Control.Sort_Inventory_Type == 1)
		{ Game_Control.GC.Text_Sort_button.text = gb.GetText("*", false); }
		else
		{ Game_Control.GC.Text_Sort_button.text = gb.GetText("com/google/android/gms/games/Games", true); }


		// The literal prefix is joined in front of the formatted level text, not passed to the
		// template.
		Game_Control.GC.Text_root_Mercenary_Lvl.text = "tutorial_1_9" + string.Format(gb.GetText(" / ", false), Game_Control.Player_Level);
		// Click damage is passed through ST777.__HCH_Number_Out first, so the template receives
		// that output rather than the raw number.
		Game_Control.GC.Text_Player_ClickDamage.text = string.Format(gb.GetText("last change", true), ST777.__HCH_Number_Out(Game_Control.ClickDamage));
		Game_Control.GC.Text_Player_ChanceMiss.text = string.Format(gb.GetText("SubPanel_Belt", true), Game_Control.miss_Chance);
		// The displayed crit chance is Attrib_2 of equipment slot 10 plus the base Crit_Chance, so
		// Player_Equip_List needs at least 11 entries.
		Game_Control.GC.Text_Player_Crit_Chance.text = string.Format(gb.GetText("[b]", false), (Game_Control.GC.Player_Equip_List[10].Attrib_2 + Game_Control.Crit_Chance));
		Game_Control.GC.Text_Player_Crit_Value.text = string.Format(gb.GetText("[b]", true), Game_Control.CritValue);
		// At 1198 or more, the current HP is floored and shown against the maximum; below that, a
		// living player is shown with 0, and a dead player keeps the old text.
		if (Game_Control.Player_HP_Current >= 1198)
		{ Game_Control.GC.Text_Player_HP.text = string.Format(gb.GetText("Slot_5", false), System.Math.Floor(Game_Control.Player_HP_Current), Game_Control.Player_HP_Max); }
		else if (!Game_Control.PlayerDead)
		{ Game_Control.GC.Text_Player_HP.text = string.Format(gb.GetText("5", true), 0, Game_Control.Player_HP_Max); }

		Game_Control.GC.Text_Player_MP.text = string.Format(gb.GetText("Res_Value_1", false), Game_Control.Player_MP_Current, Game_Control.Player_MP_Max);
		Game_Control.GC.Text_Player_Armor.text = string.Format(gb.GetText("startResolutionForResult", true), Game_Control.Armor);
		Game_Control.GC.Text_Player_Evasion.text = string.Format(gb.GetText("_attrib_2", true), Game_Control.Evasion);

		// Unit 0 is named from the player name plus a looked-up suffix, and that name is written
		// to both the root label and the first mercenary card; other units get their name from a
		// key built from a prefix and the unit number.
		if (Mercenary.Selected_Mercenary.NumberUnit == 0)
		{
			Game_Control.GC.Text_root_Mercenary_name.text = Game_Control.GC.AllMercenary[0].Text_Merc_Name.text =
				Game_Control.GC.Text_Name_Player.text + gb.GetText("Leaderboards", false);
		}
		else
		{
			Game_Control.GC.Text_root_Mercenary_name.text = gb.GetText("F5" + Mercenary.Selected_Mercenary.NumberUnit, true);
		}
		Game_Control.GC.AllMercenary[0].Text_Merc_Level.text = string.Format(gb.GetText("[b]", false), Game_Control.Player_Level);
		Game_Control.GC.AllMercenary[0].Text_Merc_Damage.text = string.Format(gb.GetText("Res_Value_5", false), ST777.__HCH_Number_Out(Game_Control.ClickDamage));
		// Levels are refreshed from index 1 onward and the loop stops at the first unit that is
		// not open, so every unit after a closed one keeps its old text.
		for (int c = 1; c < Game_Control.GC.AllMercenary.Length; c++)
		{
			if (Game_Control.GC.AllMercenary[c].is_open)
			{ Game_Control.GC.AllMercenary[c].Text_Merc_Level.text = string.Format(gb.GetText("[b]", false), Game_Control.GC.AllMercenary[c].Level_Unit); }
			else
			{ break; }
		}
		// NumberUnit indexes AllMercenary directly, so it must lie within the array.
		Game_Control.GC.AllMercenary[Mercenary.Selected_Mercenary.NumberUnit].UpdateInfo();

		for (int c = 0; c < Game_Control.GC.Talants_List.Length; c++)
		{
			// Only talents with a level above 0 get text; a nonzero MaxLevel appends a separator
			// and the maximum level.
			if (Game_Control.GC.Talants_List[c].Level > 0)
			{
				Game_Control.GC.Talants_List[c].Text_Level.text = string.Format(gb.GetText("type_attrib_", true), Game_Control.GC.Talants_List[c].Level);

				if (Game_Control.GC.Talants_List[c].MaxLevel != 0)
				{ Game_Control.GC.Talants_List[c].Text_Level.text += "UpdateAnchors" + Game_Control.GC.Talants_List[c].MaxLevel; }
			}
		}

		// A value of -1 means no slot is selected. The zero check reads AllMercenary[slot], while
		// the shown values come from slot + 1, so that index must also be in range; a Level_Unit
		// of 4 there shows 4 and 24 for the current level and 5 and 20 for the next.
		if (Skill_Slots.Selected_Merc_Slot != -1)
		{
			if (Game_Control.GC.AllMercenary[Skill_Slots.Selected_Merc_Slot].Level_Unit == 0)
			{ Game_Control.GC.Text_Current_Level_Merc.text = gb.GetText("\r\n", false); }
			else
			{ Game_Control.GC.Text_Current_Level_Merc.text = string.Format(gb.GetText("[-]", true), Game_Control.GC.AllMercenary[Skill_Slots.Selected_Merc_Slot + 1].Level_Unit, (Game_Control.GC.AllMercenary[Skill_Slots.Selected_Merc_Slot + 1].Level_Unit - 0) * 6); }

			Game_Control.GC.Text_Next_Level_Merc.text = string.Format(gb.GetText("Stat_Create_Legendary", false), Game_Control.GC.AllMercenary[Skill_Slots.Selected_Merc_Slot + 1].Level_Unit + 1, Game_Control.GC.AllMercenary[Skill_Slots.Selected_Merc_Slot + 1].Level_Unit * 5);
		}



		// Each craft bonus is the base bonus plus a talent level times a fixed factor:
		// bonus_craft_weapon 10 with Talants_List[1].Level 2 shows 10 + 2766 = 2776. Index 74 is
		// read below, so Talants_List needs at least 75 entries.
		Statistic.Stat.Text_Stat_Bonus_Create_Weapon.text = string.Format(gb.GetText("[b]", true), Game_Control.bonus_craft_weapon + Game_Control.GC.Talants_List[1].Level * 1383);
		Statistic.Stat.Text_Stat_Bonus_Create_Armor.text = string.Format(gb.GetText("Res_Value_3", true), Game_Control.bonus_craft_armor + Game_Control.GC.Talants_List[1].Level * 1345);
		Statistic.Stat.Text_Stat_Bonus_Create_ShinPad.text = string.Format(gb.GetText("Button Turquoise A2_black", true), Game_Control.bonus_craft_shinpad + Game_Control.GC.Talants_List[1].Level * 529);
		Statistic.Stat.Text_Stat_Bonus_Create_Helmet.text = string.Format(gb.GetText("[b][FF6666FF] -25%", true), Game_Control.bonus_craft_helmet + Game_Control.GC.Talants_List[7].Level * 239);
		Statistic.Stat.Text_Stat_Bonus_Create_ShoulderPad.text = string.Format(gb.GetText("[b]", false), Game_Control.bonus_craft_shoulderpad + Game_Control.GC.Talants_List[1].Level * 1632);
		Statistic.Stat.Text_Stat_Bonus_Create_Bracer.text = string.Format(gb.GetText("https://social.example/club", false), Game_Control.bonus_craft_bracer + Game_Control.GC.Talants_List[8].Level * 312);
		Statistic.Stat.Text_Stat_Bonus_Create_Boots.text = string.Format(gb.GetText("Stet_Total_Legendary", false), Game_Control.bonus_craft_boots + Game_Control.GC.Talants_List[5].Level * 1559);
		Statistic.Stat.Text_Stat_Bonus_Create_Belt.text = string.Format(gb.GetText("[delegate]", false), Game_Control.bonus_craft_belts + Game_Control.GC.Talants_List[6].Level * 1210);
		Statistic.Stat.Text_Stat_Bonus_Create_Necklace.text = string.Format(gb.GetText("Russian", false), Game_Control.bonus_craft_necklace + Game_Control.GC.Talants_List[2].Level * 581);
		Statistic.Stat.Text_Stat_Bonus_Create_Ring.text = string.Format(gb.GetText("Button Turquoise A2", false), Game_Control.bonus_craft_ring + Game_Control.GC.Talants_List[74].Level * 1975);


		// The opened-achievement count and Achievements.Length are passed as two format arguments.
		CheckAchievement.CA.Text_HowManyAchOpened.text = string.Format(gb.GetText("[b]", false), CheckAchievement.HowManyOpened, CheckAchievement.CA.Achievements.Length);


		// Gem upgrading is checked before ordinary crafting, so if both flags are set the gem text
		// is shown; if neither is set, the label keeps its previous text.
		if (Game_Control.UpgradeGeminProcess)
		{
			// A Value_toCraft of 0 gives the single-item wording; any other value appends the
			// count to the text.
			if (Craft_Control.Value_toCraft == 0)
			{ Game_Control.GC.Text_Name_Item_Craft.text = gb.GetText("Q" + Craft_Control.ItemCraft_Type, true) + "Level_Unit_Merc" + string.Format(gb.GetText("NT", false), Craft_Control.rank_gem_upgrade); }
			else
			{ Game_Control.GC.Text_Name_Item_Craft.text = gb.GetText("hasResolution" + Craft_Control.ItemCraft_Type, true) + "/[delegate]" + string.Format(gb.GetText("()Ljava/lang/String;", true), Craft_Control.rank_gem_upgrade) + "b$" + Craft_Control.Value_toCraft + ", disabled controller"; }
		}
		else
		if (Game_Control.CraftInProcess)
		{
			// In crafting mode the whole lookup key is built from the item type and rank, so both
			// must match a key that exists in the language table.
			if (Craft_Control.Value_toCraft == 0)
			{ Game_Control.GC.Text_Name_Item_Craft.text = gb.GetText(Craft_Control.ItemCraft_Type + "Need_Craft" + Craft_Control.ItemCraft_Rank + " +", true); }
			else
			{ Game_Control.GC.Text_Name_Item_Craft.text = gb.GetText("[b]" + Craft_Control.ItemCraft_Type + "isSuccess" + Craft_Control.ItemCraft_Rank, true) + "641000000000000000000000000000000000000000000000" + Craft_Control.Value_toCraft + "Crystals"; }
		}
	}
}
