/*
 * Saves the player's timers, click and kill statistics and total play time through ObscuredPrefs,
 * and refreshes the matching statistic labels. It also builds the prompt text for throwing away
 * the selected gem, and spends one skill point on the seventh craft bonus of the selected craft
 * item. Save reads static state held on Skill_Control, Control_Click, Statistic and
 * Mercenary_Upgrade. UpgradeBonus_7 works on Craft_Control.Selected_Craft_Item and the
 * Button_Upgrade_Bonus array, and uses each button's sprite name to record whether that button is
 * active.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

public partial class Game_Control : MonoBehaviour
{

	public void Save()
	{
		ObscuredPrefs.SetFloat("timer_ressurect_player", timer_ressurect_player);
		ObscuredPrefs.SetFloat("timer_restore_mp", Skill_Control.timer_restore_mp);
		ObscuredPrefs.SetInt("CurrentExp", Control_Click.CurrentExp);
		ObscuredPrefs.SetDouble("Current_progress", Control_Click.Current_progress);
		ObscuredPrefs.SetDouble("Need_Craft", Control_Click.Need_Craft);
		
		// A restore timer is saved only for slots whose active-skill script is enabled, and its
		// key uses the slot's Number_Slot rather than the loop index q.
		for (int q = 0; q < Skill_Control.SC.Slots_Panel.Length; q++)
		{
			if (Skill_Control.SC.Slots_Panel[q].Skill_active_scripts.enabled)
			{
				ObscuredPrefs.SetFloat("Skill_Restore_" + Skill_Control.SC.Slots_Panel[q].Number_Slot, Skill_Control.SC.Slots_Panel[q].Skill_active_scripts.Timer_Restore);
			}
		}

		ObscuredPrefs.SetInt("Stat_Click_Monster", Statistic.Stat_Click_Monster);
		ObscuredPrefs.SetInt("Stat_Click_Blacksmith", Statistic.Stat_Click_Blacksmith);
		ObscuredPrefs.SetInt("Stat_Kill_Monster", Statistic.Stat_Kill_Monster);
		ObscuredPrefs.SetInt("Stat_Kill_Mimic", Statistic.Stat_Kill_Mimic);
		
		Statistic.Stat.Text_Stat_total_click_monster.text = string.Format(Localization.Get("Stat_total_click_monster", true), Statistic.Stat_Click_Monster);
		Statistic.Stat.Text_Stat_total_click_blacksmith.text = string.Format(Localization.Get("Stat_total_click_blacksmith", true), Statistic.Stat_Click_Blacksmith);
		Statistic.Stat.Text_Stat_kill_monster.text = string.Format(Localization.Get("Stat_kill_monster", true), Statistic.Stat_Kill_Monster);
		Statistic.Stat.Text_Stat_kill_mimic.text = string.Format(Localization.Get("Stat_kill_mimic", true), Statistic.Stat_Kill_Mimic);
		
		ObscuredPrefs.SetDouble("Stat_Total_Time_In_Game", Statistic.Stat_Total_Time_In_Game);
		
		// The cast applies before the division, so this is whole hours, and % 24 keeps only the
		// hours left over after full days. For example, 90061 s gives 25 h, which is shown as 01.
		Time_Hour_Total = (int)Statistic.Stat_Total_Time_In_Game / 3600;
		Time_Hour_Total = (int)Time_Hour_Total % 24;
		if (Time_Hour_Total >= 24)
		{
			Time_Hour_Total = 0;
		}
		
		// This is whole minutes, and % 60 keeps the minutes left within the hour. For example,
		// 90061 s gives 1501 min, which is shown as 01.
		Time_Min_Total = (int)Statistic.Stat_Total_Time_In_Game / 60;
		Time_Min_Total = (int)Time_Min_Total % 60;
		if (Time_Min_Total >= 60)
		{
			Time_Min_Total = 0;
		}
		
		Time_Sec_Total = (int)Statistic.Stat_Total_Time_In_Game % 60;
		if (Time_Sec_Total >= 60)
		{
			Time_Sec_Total = 0;
		}
		
		// Picks the widest format the total needs: d:hh:mm:ss from one day up, hh:mm:ss from one
		// hour up, otherwise mm:ss. The format {0:#00} pads each part to two digits, so 90061 s
		// shows 01:01:01:01 and 3725 s shows 01:02:05.
		if (Statistic.Stat_Total_Time_In_Game >= 86400)
		{
			Statistic.Stat.Text_Stat_total_time_in_game.text =
			Localization.Get("Stat_total_time_in_game", true) +
			string.Format("{0:#00}", (int)Statistic.Stat_Total_Time_In_Game/86400) + ":" +
			string.Format("{0:#00}", Time_Hour_Total) + ":" +
			string.Format("{0:#00}", Time_Min_Total) + ":" +
			string.Format("{0:#00}", Time_Sec_Total);
		}
		else if (Statistic.Stat_Total_Time_In_Game >= 3600)
		{
			Statistic.Stat.Text_Stat_total_time_in_game.text =
			Localization.Get("Stat_total_time_in_game", true) +
			string.Format("{0:#00}", Time_Hour_Total) + ":" +
			string.Format("{0:#00}", Time_Min_Total) + ":" +
			string.Format("{0:#00}", Time_Sec_Total);
		}
		else
		{
			Statistic.Stat.Text_Stat_total_time_in_game.text =
			Localization.Get("Stat_total_time_in_game", true) +
			string.Format("{0:#00}", Time_Min_Total) + ":" +
			string.Format("{0:#00}", Time_Sec_Total);
		}
		
		
		ObscuredPrefs.SetFloat("Timer_1_Update_Merc", Mercenary_Upgrade.Timer_1);
			
	}


	public void WhatThrow()
	{
		// Puts the gem's localized type name, looked up by TypeItem_int, together with its rank
		// and count in the form "rank (xcount)", into the throw_gem template.
		Text_throw_gem.text = string.Format(Localization.Get("throw_gem", true), Localization.Get("name_gem_norm_" + Item.SelectedItem.TypeItem_int, true) + ", " + string.Format(Localization.Get("lvl_gem", true), Item.SelectedItem.Rank_Item + " (x" + Item.SelectedItem.gem_count + ")"));
	}


	/// <summary>
	/// Spends one skill point on Bonus[6], the seventh bonus, and does nothing when no points
	/// remain. Points and bonus are saved under keys ending in the craft type and rank, so each
	/// type and rank pair keeps its own values.
	/// </summary>
	public void UpgradeBonus_7()
	{
		if (Craft_Control.Selected_Craft_Item.Points_skill > 0)
		{
			Craft_Control.Selected_Craft_Item.Points_skill--;
			ObscuredPrefs.SetInt("Points_skill_" + Craft_Control.ItemCraft_Type + "_" + Craft_Control.ItemCraft_Rank,  Craft_Control.Selected_Craft_Item.Points_skill);
			
			Text_Bonus_skillpoint_info.text = string.Format(Localization.Get("info_point_bonus_craft", true), Craft_Control.Selected_Craft_Item.Points_skill);
				
			if (Craft_Control.Selected_Craft_Item.Points_skill <= 0)
			{
				NGUITools.SetActive(Znak_Free_Point_Progress_button, false);
				NGUITools.SetActive(Craft_Control.Selected_Craft_Item.Znak_Free_Point, false);
			}
			
			// Each level adds 2.5 to the displayed DPS statistic and, further down, 0.025 to
			// Bonus_Craft_DPS. The info text shows Bonus[6] * 2.5, so level 4 reads 10.
			Craft_Control.Selected_Craft_Item.Bonus[6]++;
			ObscuredPrefs.SetInt("bonus_6_" + Craft_Control.ItemCraft_Type + "_" + Craft_Control.ItemCraft_Rank, Craft_Control.Selected_Craft_Item.Bonus [6]);
			Statistic.Stat_Bonus_DPS += 2.5;
			ObscuredPrefs.SetDouble("Stat_Bonus_DPS", Statistic.Stat_Bonus_DPS);
			Statistic.Stat.Text_Stat_bonus_DPS.text = string.Format(Localization.Get("Stat_bonus_DPS", true), Statistic.Stat_Bonus_DPS);
			Text_Bonus_info_7.text = string.Format(Localization.Get("Text_Bonus_info_7", true), Craft_Control.Selected_Craft_Item.Bonus [6] * 2.5);
			if (Text_Bonus_info_7.alpha != 1f)
			   {
				Text_Bonus_info_7.alpha = 1f;
			}
			
			// When no points are left, every button showing the active sprite is greyed out and
			// its collider disabled; the sprite name is the only record of which buttons were
			// active.
			if (Craft_Control.Selected_Craft_Item.Points_skill <= 0)
			{
				for (int i = 0; i < Button_Upgrade_Bonus.Length; i++)
				{
					if (Button_Upgrade_Bonus[i].spriteName == "Button Turquoise A2")
					{
						Button_Upgrade_Bonus[i].GetComponent<BoxCollider>().enabled = false;
						Button_Upgrade_Bonus[i].spriteName = "Button Turquoise A2_black";
					}
				}
			}
			
			// Bonus[6] is capped at 100: at the cap the plus icon is hidden and the max label is
			// shown in its place.
			if ( Craft_Control.Selected_Craft_Item.Bonus [6] >= 100)
			{
				NGUITools.SetActive(Icon_bonus_plus_7, false);
				NGUITools.SetActive(Text_Bonus_7_max, true);
				Button_Upgrade_Bonus [6].spriteName = ("Button Turquoise A2_black");
				Button_Upgrade_Bonus [6].GetComponent<BoxCollider>().enabled = false;
			}
			else if (Craft_Control.Selected_Craft_Item.Points_skill > 0 )
			{
				Button_Upgrade_Bonus [6].spriteName = ("Button Turquoise A2");
				Button_Upgrade_Bonus [6].GetComponent<BoxCollider>().enabled = true;
			}
			else
			{
				Button_Upgrade_Bonus [6].spriteName = ("Button Turquoise A2_black");
				Button_Upgrade_Bonus [6].GetComponent<BoxCollider>().enabled = false;
			}
			
			Bonus_Craft_DPS += 0.025;
			ObscuredPrefs.SetDouble("Bonus_Craft_DPS", Bonus_Craft_DPS);
			CheckStats(false, 0, 0);
			
			// Bonuses 3 and 4 can only be raised with at least 10 free points and while below caps
			// of 5 and 10. Otherwise their buttons are greyed out only if they are currently
			// active, so buttons that are already black are left as they are.
			if (Craft_Control.Selected_Craft_Item.Bonus [3] < 5 && Craft_Control.Selected_Craft_Item.Points_skill >= 10)
			{
				Button_Upgrade_Bonus [3].spriteName = ("Button Turquoise A2");
				Button_Upgrade_Bonus [3].GetComponent<BoxCollider>().enabled = true;
			}
			else if (Button_Upgrade_Bonus [3].spriteName == "Button Turquoise A2")
			{
				Button_Upgrade_Bonus [3].spriteName = ("Button Turquoise A2_black");
				Button_Upgrade_Bonus [3].GetComponent<BoxCollider>().enabled = false;
			}
			
			if (Craft_Control.Selected_Craft_Item.Bonus [4] < 10 && Craft_Control.Selected_Craft_Item.Points_skill >= 10)
			{
				Button_Upgrade_Bonus [4].spriteName = ("Button Turquoise A2");
				Button_Upgrade_Bonus [4].GetComponent<BoxCollider>().enabled = true;
			}
			else if (Button_Upgrade_Bonus [4].spriteName == "Button Turquoise A2")
			{
				Button_Upgrade_Bonus [4].spriteName = ("Button Turquoise A2_black");
				Button_Upgrade_Bonus [4].GetComponent<BoxCollider>().enabled = false;
			}
		}
	}
}
