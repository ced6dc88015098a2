/*
 * Drives one mercenary card in the UI. Selecting an open card fills shared root panel fields on
 * Game_Control.GC, stores the unit in the static Selected_Mercenary and recomputes its damage per
 * second. DPS is built from item attributes in Slots_Merc_items, a donate multiplier and the unit
 * level, then written to labels. Unit number 0 stands for the player: its name comes from the
 * player label and its DPS is not computed here.
 */
using System;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;

public partial class Mercenary : MonoBehaviour
{
	public ObscuredInt NumberUnit;

	public ObscuredInt Level_Unit;

	public ObscuredInt NeedLvlForOpen;

	public UISprite Ramka;

	public UISprite Icon_Merc;

	public UILabel Text_Merc_Level;

	public UILabel Text_Merc_Damage;

	public UILabel Text_Merc_Name;

	public GameObject Merc_Block;

	public GameObject Merc_Info;

	public GameObject Current_Panel_Slots;

	public ObscuredBool is_open;

	public ObscuredBool is_upgrade_process;

	public static Mercenary Selected_Mercenary;

	public static Mercenary SelectedUpgrade_1;

	public static ObscuredInt Value_Opened_Mercenery;

	public ObscuredDouble DPS_Merc;

	public Item[] Slots_Merc_items;

	public UISprite Skill_icon_dublicate;

	public UISprite Skill_ramka_dublicate;

	public UILabel Text_Lvl_merc_mini;

	public void Select_This_Mercenary(ObscuredBool work_on_click)
	{
		if ((bool)is_open)
		{
			Game_Control.GC.Root_Icon_Mercenary.spriteName = Icon_Merc.spriteName;
			if (NumberUnit != 0)
			{
				Game_Control.GC.Text_root_Mercenary_name.text = Localization.Get("name_Merc_" + NumberUnit);
			}
			else
			{
				Game_Control.GC.Text_root_Mercenary_name.text = Game_Control.GC.Text_Name_Player.text + Localization.Get("you");
			}
			// The entry is looked up in AllMercenary by NumberUnit rather than set to this, so
			// NumberUnit must be a valid index there.
			Selected_Mercenary = Game_Control.GC.AllMercenary[NumberUnit];
			NGUITools.SetActive(Current_Panel_Slots, true);
			if ((bool)work_on_click)
			{
				Game_Control.GC.Switch_MercAndPlayer();
			}
			if ((bool)Game_Control.Sound)
			{
				Game_Control.GC.Audio_Click_UI.Play();
			}
			if (NumberUnit == 0)
			{
				NGUITools.SetActive(Game_Control.GC.Player_Info, true);
				NGUITools.SetActive(Game_Control.GC.Mercenary_Info, false);
			}
			else
			{
				NGUITools.SetActive(Game_Control.GC.Player_Info, false);
				NGUITools.SetActive(Game_Control.GC.Mercenary_Info, true);
			}
			Check_DPS_Merc();
			Game_Control.GC.Text_root_Mercenary_Lvl.text = "[b]" + string.Format(Localization.Get("player_level"), Level_Unit);
		}
	}

	public void CheckText_DPS_And_Level()
	{
		Game_Control.GC.Text_Merc_Dps.text = string.Format(Localization.Get("mercenary_dps"), Info_out.FormatNumber(DPS_Merc));
		if (NumberUnit != 0)
		{
			Text_Merc_Damage.text = string.Format(Localization.Get("mercenary_dps_2"), Info_out.FormatNumber(DPS_Merc));
		}
	}

	public void Check_DPS_Merc()
	{
		if (NumberUnit != 0)
		{
			// Slot 8's first attribute is the base, and each of slots 0-3, 5-7 and 10-12
			// multiplies it by (Attrib_1 + 1), so a zero attribute changes nothing; the array
			// needs at least 13 entries. Example: base 10, one slot at 0.5, others 0, gives 15.
			DPS_Merc = Math.Floor((double)Slots_Merc_items[8].Attrib_1 * ((double)Slots_Merc_items[0].Attrib_1 + 1.0) * ((double)Slots_Merc_items[1].Attrib_1 + 1.0) * ((double)Slots_Merc_items[2].Attrib_1 + 1.0) * ((double)Slots_Merc_items[3].Attrib_1 + 1.0) * ((double)Slots_Merc_items[5].Attrib_1 + 1.0) * ((double)Slots_Merc_items[6].Attrib_1 + 1.0) * ((double)Slots_Merc_items[7].Attrib_1 + 1.0) * ((double)Slots_Merc_items[10].Attrib_1 + 1.0) * ((double)Slots_Merc_items[11].Attrib_1 + 1.0) * ((double)Slots_Merc_items[12].Attrib_1 + 1.0));
			// Slot 8's second attribute acts as a percentage: 150 scales by 1.5. This comes after
			// the floor, so the result can be fractional.
			DPS_Merc *= ((double)Slots_Merc_items[8].Attrib_2 / 100.0);
			if (Game_Control.Value_Donate_Warrior_Pack != 0)
			{
				// A donate value v scales by v + 1, so 1 doubles the DPS.
				DPS_Merc *= (double)(Game_Control.Value_Donate_Warrior_Pack + 1);
			}
			// Each level above 1 adds 5 percent: level 11 gives 1.5x.
			DPS_Merc *= ((float)(Level_Unit - 1) * 0.05f + 1f);
			CheckText_DPS_And_Level();
		}
	}
}
