using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

/// <summary>
/// A slot of the skill panel (Number_Slot is the skill, 1 to 9, with its Skill_Active cooldown)
/// or a mercenary's slot in the setup panel (no Skill_Active; Number_Slot is the mercenary slot,
/// which is AllMercenary[Number_Slot + 1] because index 0 holds the player).
/// </summary>
public class Skill_Slots : MonoBehaviour
{
	public ObscuredInt Number_Slot;
	public ObscuredInt Mana_cost;
	public GameObject Mana_cost_root;
	public UILabel Text_Mana_cost;
	public Skill_Active Skill_active_scripts;

	// -1 while no mercenary slot is selected.
	public static ObscuredInt Selected_Merc_Slot = -1;
	public static ObscuredDouble cost_merc_upgrade;
	public static ObscuredFloat Timer_Upgrade;

	private void OnClick()
	{
		if (Skill_active_scripts == null)
		{
			SelectMerc();
			return;
		}
		// A skill still active or recharging, or too little MP, refuses the press.
		if (Skill_active_scripts.enabled || (double)Game_Control.Player_MP_Current < (int)Mana_cost)
			return;
		// Skills 3 and 9 take their MP and start their recharge themselves in Skill_Control.
		if (Number_Slot != 3 && Number_Slot != 9)
		{
			Game_Control.Player_MP_Current = (double)Game_Control.Player_MP_Current - (int)Mana_cost;
			Game_Control.GC.Player_MP_Slider.value = (float)(double)Game_Control.Player_MP_Current / (float)(double)Game_Control.Player_MP_Max;
			Game_Control.GC.Text_Percent_Player_MP.text = "[b]" + string.Format("{0:#,###0}", string.Concat(Game_Control.Player_MP_Current, " / ", Game_Control.Player_MP_Max));
			Game_Control.GC.Text_Player_MP.text = string.Format(Localization.Get("mp_player", true), Game_Control.Player_MP_Current, Game_Control.Player_MP_Max);
			ObscuredPrefs.SetDouble("Player_MP_Current", Game_Control.Player_MP_Current);
			// The skill is active for its time, then Skill_Active runs the recharge.
			Skill_active_scripts.Timer_Active = Skill_Control.SC.Time_Active_Skill[Number_Slot - 1];
			NGUITools.SetActive(Skill_active_scripts.Text_Timer_Active.gameObject, true);
			Skill_active_scripts.enabled = true;
		}
		Skill_Control.SC.UseSkill(Number_Slot);
		Skill_Control.SC.StartCheckManaCost();
	}

	/// <summary>
	/// Colours the slot's mana cost by whether current MP covers it.
	/// </summary>
	public void CheckMana()
	{
		Text_Mana_cost.color = (double)Game_Control.Player_MP_Current >= (int)Mana_cost ? Skill_Control.SC.mana_enought_col : Skill_Control.SC.mana_not_enought_col;
	}

	/// <summary>
	/// Opens the training setup for this mercenary: its level texts, the gold and time the next
	/// level takes, and the training buttons. Selecting the slot already selected changes nothing.
	/// </summary>
	public void SelectMerc()
	{
		if (Selected_Merc_Slot == Number_Slot)
			return;
		Selected_Merc_Slot = Number_Slot;
		Mercenary merc = Game_Control.GC.AllMercenary[Number_Slot + 1];
		NGUITools.SetActive(Game_Control.GC.Merc_Setup_Part_2, true);
		// Each level trains longer and costs more: level 1 takes 1000 gold and 600 s, level 2
		// 2000 gold and 1200 s.
		cost_merc_upgrade = 1000.0 * merc.Level_Unit;
		Timer_Upgrade = 600f * merc.Level_Unit;
		if (merc.Level_Unit == 1)
			Game_Control.GC.Text_Current_Level_Merc.text = Localization.Get("Text_Current_Level_Merc_lvl_1", true);
		else
			Game_Control.GC.Text_Current_Level_Merc.text = string.Format(Localization.Get("Text_Current_Level_Merc", true), merc.Level_Unit, (merc.Level_Unit - 1) * 5);
		Game_Control.GC.Text_Next_Level_Merc.text = string.Format(Localization.Get("Text_Level_Merc_update", true), merc.Level_Unit + 1, merc.Level_Unit * 5);
		// One mercenary trains at a time: training starts only while no timer runs.
		NGUITools.SetActive(Game_Control.GC.Button_StartTraining, Mercenary_Upgrade.Timer_1 <= 0f);
		NGUITools.SetActive(Game_Control.GC.Button_FastTraining, merc.is_upgrade_process);
		NGUITools.SetActive(Game_Control.GC.Slider_Timer_Train.gameObject, merc.is_upgrade_process);
	}
}
