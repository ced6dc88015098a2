/*
 * Unlocks, at scene start, each achievement that is neither open nor marked old once its tracked
 * counter reaches its Int_NeedForAch threshold. Each unlock saves the open flag and the new
 * crystal total through ObscuredPrefs, updates the icon and crystal labels, then either plays the
 * unlock animation at once or queues the achievement in list_show_ach for a delayed PlayAch call.
 * block_repeat limits that delayed call to one per pass. The opened-versus-total label is written
 * after the loop.
 */
using CodeStage.AntiCheat.ObscuredTypes;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SocialPlatforms;

public partial class CheckAchievement : MonoBehaviour
{
	/// <summary>
	/// Unity runs an IEnumerator Start as a coroutine, but every check happens before the single
	/// yield, so the whole scan finishes in the first frame.
	/// </summary>
	private IEnumerator Start()
	{
		// Cleared first so that the first queued achievement in this pass schedules PlayAch.
		block_repeat = new ObscuredBool(false);
		for (int num = 0; num <= Achievements.Length - 1; num++)
		{
			// Reset for every achievement; without it, one match would also unlock every later
			// achievement that reaches the unlock step.
			nu = new ObscuredBool(false);
			// Open and old achievements are skipped, so none is rewarded twice within this loop.
			if ((bool)Achievements[num].isOpen || (bool)Achievements[num].is_old_ach)
			{
				continue;
			}
			string text = Achievements[num].typeAch;
			// A null typeAch, or a type with no matching case, leaves nu false, and the
			// achievement stays locked.
			if (text != null)
			{
				switch (text)
				{
				case "click_monster":
					if (Statistic.Stat_Click_Monster >= Achievements[num].Int_NeedForAch)
					{
						nu = true;
					}
					break;
				case "click_craft":
					if (Statistic.Stat_Click_Blacksmith >= Achievements[num].Int_NeedForAch)
					{
						nu = true;
					}
					break;
				case "get_player_level":
					if (Game_Control.Player_Level >= Achievements[num].Int_NeedForAch)
					{
						nu = true;
					}
					break;
				case "mercenary_open":
					if (Mercenary.Value_Opened_Mercenery >= Achievements[num].Int_NeedForAch)
					{
						nu = true;
					}
					break;
				case "upgrade_mercenary":
					// Index 0 is never checked. The first open mercenary at or above the threshold
					// level sets nu, and the break ends the search.
					for (int i = 1; i < Game_Control.GC.AllMercenary.Length; i++)
					{
						if ((bool)Game_Control.GC.AllMercenary[i].is_open && Game_Control.GC.AllMercenary[i].Level_Unit >= Achievements[num].Int_NeedForAch)
						{
							nu = true;
							break;
						}
					}
					break;
				case "kill_monster":
					if (Statistic.Stat_Kill_Monster >= Achievements[num].Int_NeedForAch)
					{
						nu = true;
					}
					break;
				case "kill_mimic":
					if (Statistic.Stat_Kill_Mimic >= Achievements[num].Int_NeedForAch)
					{
						nu = true;
					}
					break;
				case "player_dead":
					if (Statistic.Stat_Dead_Player >= Achievements[num].Int_NeedForAch)
					{
						nu = true;
					}
					break;
				case "time_in_game":
					// Total play time is compared as a double against the integer threshold.
					if ((double)Statistic.Stat_Total_Time_In_Game >= (int)Achievements[num].Int_NeedForAch)
					{
						nu = true;
					}
					break;
				case "break_item":
					if (Statistic.Stat_Total_Razobrano >= Achievements[num].Int_NeedForAch)
					{
						nu = true;
					}
					break;
				case "hell_quality":
					if (Statistic.Stat_Total_Hell >= Achievements[num].Int_NeedForAch)
					{
						nu = true;
					}
					break;
				case "level_up_forge":
					if (Game_Control.Level_Forge >= Achievements[num].Int_NeedForAch)
					{
						nu = true;
					}
					break;
				case "create_weapon":
					if (Statistic.Stat_Total_Weapon >= Achievements[num].Int_NeedForAch)
					{
						nu = true;
					}
					break;
				case "create_armor":
					if (Statistic.Stat_Total_Armor >= Achievements[num].Int_NeedForAch)
					{
						nu = true;
					}
					break;
				case "create_shin_pad":
					if (Statistic.Stat_Total_ShinPad >= Achievements[num].Int_NeedForAch)
					{
						nu = true;
					}
					break;
				case "create_helmet":
					if (Statistic.Stat_Total_Helmet >= Achievements[num].Int_NeedForAch)
					{
						nu = true;
					}
					break;
				case "create_shoulder_pad":
					if (Statistic.Stat_Total_ShoulderPad >= Achievements[num].Int_NeedForAch)
					{
						nu = true;
					}
					break;
				case "create_bracer":
					if (Statistic.Stat_Total_Bracer >= Achievements[num].Int_NeedForAch)
					{
						nu = true;
					}
					break;
				case "create_boots":
					if (Statistic.Stat_Total_Boots >= Achievements[num].Int_NeedForAch)
					{
						nu = true;
					}
					break;
				case "create_belt":
					if (Statistic.Stat_Total_Belt >= Achievements[num].Int_NeedForAch)
					{
						nu = true;
					}
					break;
				case "create_ring":
					if (Statistic.Stat_Total_Ring >= Achievements[num].Int_NeedForAch)
					{
						nu = true;
					}
					break;
				case "create_necklace":
					if (Statistic.Stat_Total_Necklace >= Achievements[num].Int_NeedForAch)
					{
						nu = true;
					}
					break;
				case "cast_spell_1":
					if (Statistic.Stat_Use_Skill_1 >= Achievements[num].Int_NeedForAch)
					{
						nu = true;
					}
					break;
				case "cast_spell_2":
					if (Statistic.Stat_Use_Skill_2 >= Achievements[num].Int_NeedForAch)
					{
						nu = true;
					}
					break;
				case "cast_spell_3":
					if (Statistic.Stat_Use_Skill_3 >= Achievements[num].Int_NeedForAch)
					{
						nu = true;
					}
					break;
				case "cast_spell_4":
					if (Statistic.Stat_Use_Skill_4 >= Achievements[num].Int_NeedForAch)
					{
						nu = true;
					}
					break;
				case "cast_spell_5":
					if (Statistic.Stat_Use_Skill_5 >= Achievements[num].Int_NeedForAch)
					{
						nu = true;
					}
					break;
				case "cast_spell_6":
					if (Statistic.Stat_Use_Skill_6 >= Achievements[num].Int_NeedForAch)
					{
						nu = true;
					}
					break;
				case "cast_spell_7":
					if (Statistic.Stat_Use_Skill_7 >= Achievements[num].Int_NeedForAch)
					{
						nu = true;
					}
					break;
				case "cast_spell_8":
					if (Statistic.Stat_Use_Skill_8 >= Achievements[num].Int_NeedForAch)
					{
						nu = true;
					}
					break;
				case "cast_spell_9":
					if (Statistic.Stat_Use_Skill_9 >= Achievements[num].Int_NeedForAch)
					{
						nu = true;
					}
					break;
				case "complete_level":
					if (Game_Control.LocationComplete >= Achievements[num].Int_NeedForAch)
					{
						nu = true;
					}
					break;
				}
			}
			// Everything below runs only for an achievement whose condition passed in this pass.
			if (!nu)
			{
				continue;
			}
			Achievements[num].isOpen = true;
			// The key carries number_ach, so number_ach 7 is saved as "Achievement_Open_7".
			ObscuredPrefs.SetBool("Achievement_Open_" + Achievements[num].number_ach, value: true);
			NGUITools.SetActive(Achievements[num].icon_ach.gameObject, state: true);
			Achievements[num].myAch_icon.spriteName = "Empty";
			// The reward is added and saved at once, so the stored crystal total matches the
			// unlock already saved.
			Game_Control.Crystals += Achievements[num].Reward;
			ObscuredPrefs.SetInt("Crystals", Game_Control.Crystals);
			// Shows the inventory upgrade cost as (Warehouse_Max − 19) × 5 beside the balance. For
			// example, Warehouse_Max 25 gives "[b]30 / " followed by the crystal count.
			Game_Control.GC.Text_Crystal_Upgrade_Inventory.text = "[b]" + (((int)Game_Control.Warehouse_Max - 19) * 5).ToString() + " / " + Game_Control.Crystals;
			Game_Control.GC.Text_Crystal_Upgrade_Talants.text = "[b]5 / " + Game_Control.Crystals;
			Game_Control.GC.Text_Crystal_iap_panel.text = "[b]" + Game_Control.Crystals.ToString();
			// Called after the totals change so that crystal-dependent UI reflects the new
			// balance.
			Game_Control.GC.CheckEnoughtCrystal();
			// Only one animation plays at a time, and unlocks that arrive while it runs are
			// queued.
			if (!Anim_get_achiev.isPlaying)
			{
				// Progress is reported only for a signed-in user and a non-empty id. In Unity's
				// Social API, 100.0 marks the achievement as fully completed.
				if (Social.localUser.authenticated && Achievements[num].GooglePlay_Achiv_id != string.Empty)
				{
					string achievementID = string.Empty + Achievements[num].GooglePlay_Achiv_id;
					Social.ReportProgress(achievementID, 100.0, delegate
					{
					});
				}
				// The localized template gets the threshold formatted with "#,###0", so 12500
				// becomes "12,500".
				Name_Achiv_Anim.text = string.Format(Localization.Get("type_ach_" + Achievements[num].typeAch, true), $"{Achievements[num].Int_NeedForAch:#,###0}");
				Icon_ach_Anim.spriteName = Achievements[num].icon_ach.spriteName;
				Anim_get_achiev.Play();
			}
			else
			{
				// Queued here for PlayAch to show once the current animation has had time to
				// finish.
				list_show_ach.Add(Achievements[num]);
				if (!block_repeat)
				{
					// Scheduled 2.1 seconds ahead, and only for the first queued unlock, because
					// block_repeat is set right after.
					Invoke("PlayAch", 2.1f);
				}
				block_repeat = true;
			}
			// Incremented on each unlock in this pass, adding to whatever value the field already
			// held.
			HowManyOpened++;
		}
		// Fills the localized template with the opened count and the total number of achievements.
		Text_HowManyAchOpened.text = string.Format(Localization.Get("howmanyopened", true), HowManyOpened, Achievements.Length);
		yield return null;
	}
}
