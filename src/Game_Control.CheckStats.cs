/*
 * Recomputes combat stats from equipped items. Depending on the flag, it either refreshes the
 * player's derived stats and their UI labels, or computes a candidate damage value for comparing
 * an item on the selected mercenary. The player path multiplies a base value from slot 8 by one
 * plus the first attribute of most other slots. It then layers craft, set, purchase and talent
 * bonuses, and derives crit, armor, HP, MP and evasion from second attributes. The comparison path
 * writes only Attrib_1_Check, putting the passed value in place of the slot being compared. Both
 * paths read shared Game_Control fields that this method does not set.
 */
using System;
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

public partial class Game_Control : MonoBehaviour
{
	/// <summary>
	/// When MercItems is false the other two arguments are ignored. When it is true,
	/// Mercenary.Selected_Mercenary is dereferenced with no null check, so it must be set before
	/// the call.
	/// </summary>
	public void CheckStats(bool MercItems, ObscuredDouble Attrib_1_Passed, ObscuredInt EquipSlot)
	{
		if (!MercItems)
		{
			// These four calls run before the damage formula, which reads Set_Bonus_Rank,
			// Set_Bonus_Quality, Bonus_Craft_Click_Damage and Control_Click.DPS without assigning
			// them here.
			CheckSetBonusPlayer();
			if (Mercenary.Selected_Mercenary != null)
				Mercenary.Selected_Mercenary.Check_DPS_Merc();
			CheckBonusCraft();
			CheckDPS();

			if (Player_Equip_List [8].isEquiped) {
				// Slot 8 supplies the base, and each other listed slot multiplies it by one plus
				// its Attrib_1, so a slot whose Attrib_1 is 0 leaves the product unchanged; slots
				// 4 and 9 take no part. Example: slot 8 at 5 and slot 0 at 1, with the rest at 0,
				// gives floor(5 × 2) = 10.
				ClickDamage = Control_Click.Damage = Math.Floor(Player_Equip_List [8].Attrib_1
				* (Player_Equip_List [0].Attrib_1 + 1)
				* (Player_Equip_List [1].Attrib_1 + 1)
				* (Player_Equip_List [2].Attrib_1 + 1)
				* (Player_Equip_List [3].Attrib_1 + 1)
				* (Player_Equip_List [5].Attrib_1 + 1)
				* (Player_Equip_List [6].Attrib_1 + 1)
				* (Player_Equip_List [7].Attrib_1 + 1)
				* (Player_Equip_List [10].Attrib_1 + 1)
				* (Player_Equip_List [11].Attrib_1 + 1)
				* (Player_Equip_List [12].Attrib_1 + 1));

				miss_Chance = Player_Equip_List [8].Attrib_2;
			} else {
				//Glove Not Equiped, pass click to 1
				miss_Chance = 60;
				// With nothing in slot 8 the base becomes 1, so the craft, set, purchase and
				// talent steps below still act on it.
				ClickDamage = Control_Click.Damage = 1; //Pass CLick damage to 1, will Stacks up 
			}
			// Continuing the example, a craft bonus of 0.1 with both set factors at 1 turns 10
			// into 11; the result is not floored again.
			Control_Click.Damage = ClickDamage = ClickDamage * ( ( 1.0f + Bonus_Craft_Click_Damage) * Set_Bonus_Rank * Set_Bonus_Quality);

			// A nonzero value multiplies damage by one more than itself, so 1 doubles it and 0.5
			// gives one and a half times.
			if (Value_Donate_Warrior_Pack != 0)
				Control_Click.Damage = ClickDamage = ClickDamage * (Value_Donate_Warrior_Pack + 1);

			// Talent 12 adds a share of DPS rather than multiplying: level 4 gives 0.1, so with a
			// DPS of 1000 damage grows by 100.
			if (Talants_List [12].Level != 0)
				Control_Click.Damage = ClickDamage = ClickDamage + (Control_Click.DPS * (Talants_List [12].Level * 0.025));

			if (PlayerDead) {
				// Only Control_Click.Damage is halved, so the labels built from ClickDamage keep
				// the full value, while Text_Root_damage_click, built from Control_Click.Damage,
				// shows the halved one.
				Control_Click.Damage = Control_Click.Damage / 2;
			}

			Text_Player_ClickDamage.text = String.Format(Localization.Get("click_damage_player", true), Info_out.FormatNumber(ClickDamage));
			AllMercenary [0].Text_Merc_Damage.text = String.Format(Localization.Get("click_damage_player_2", true), Info_out.FormatNumber(ClickDamage));
			Text_Player_ChanceMiss.text = String.Format(Localization.Get("chance_miss_player", true), miss_Chance);
			Text_Root_damage_click.text = "[b]" + Info_out.FormatNumber(Control_Click.Damage);

			// CritStats
			if (Player_Equip_List [11].isEquiped || Player_Equip_List [12].isEquiped)
				CritValue = Player_Equip_List [11].Attrib_2 + Player_Equip_List [12].Attrib_2; //Value From Items
			else
				CritValue = 10;
			
			// Crit_Chance is fixed at 1 here; the crit chance label adds slot 10's Attrib_2 to it
			// without storing the sum.
			Crit_Chance = 1;


			// Armor comes from the second attributes of slots 0 and 7. Evasion comes later from
			// slot 2, and crit value comes from slots 11 and 12, defaulting to 10 when neither is
			// equipped.
			Armor = Player_Equip_List [0].Attrib_2 + Player_Equip_List [7].Attrib_2;
			Text_Player_Crit_Value.text = String.Format(Localization.Get("crit_value_player", true), CritValue);
			Text_Player_Crit_Chance.text = String.Format(Localization.Get("crit_chance_player", true), (Player_Equip_List [10].Attrib_2 + Crit_Chance));
			Text_Player_Armor.text = String.Format(Localization.Get("armor_player", true), Armor);

			//**************  Player HP and MP **************

			Player_HP_Max = 10 + Player_Equip_List [5].Attrib_2 + Player_Equip_List [6].Attrib_2;
			// MP max starts at 2 plus slots 1 and 3, just as HP max starts at 10 plus slots 5 and
			// 6. While alive, current HP is rebuilt from the HP slider's fill fraction, keeping
			// the same proportion when the max changes: a fill of 0.5 with a new max of 30 gives
			// 15.
			Player_MP_Max = 2 + Player_Equip_List [1].Attrib_2 + Player_Equip_List [3].Attrib_2;

			// Restore Player HP if Alive or revive
			if (!PlayerDead)
				Player_HP_Current = Math.Floor(Player_HP_Max * Player_HP_Slider.fillAmount);      


			// Lower MP if we lost some.
			if (Player_MP_Current > Player_MP_Max) {
				// Current MP is only clamped downward; a larger max leaves current MP where it
				// was.
				Player_MP_Current = Player_MP_Max;
				// Clamping also sets Skill_Control's restore timer to 60.
				Skill_Control.timer_restore_mp = 60f;
			}

			// The possibly clamped MP is stored under "Player_MP_Current" through ObscuredPrefs
			// every time the player branch runs.
			ObscuredPrefs.SetDouble ("Player_MP_Current", Player_MP_Current);

			Text_Percent_Player_HP.text = "[b]" + String.Format("{0:#,###0}", Player_HP_Current.ToString() + " / " + Player_HP_Max.ToString());
			Text_Percent_Player_MP.text = "[b]" + String.Format("{0:#,###0}", Player_MP_Current.ToString() + " / " + Player_MP_Max.ToString());

			Player_MP_Slider.value = (float)Player_MP_Current / (float)Player_MP_Max;

			// Below 1 HP the label shows 1 while the player is alive and 0 once dead, so a living
			// player never reads 0.
			if (Player_HP_Current >= 1)
				Text_Player_HP.text = String.Format(Localization.Get("hp_player", true), Math.Floor(Player_HP_Current), Player_HP_Max);
			else { //if current health zero, rest to 1 until hit or dead ya
				if (!PlayerDead)
					Text_Player_HP.text = String.Format(Localization.Get("hp_player", true), 1, Player_HP_Max);
				else
					Text_Player_HP.text = String.Format(Localization.Get("hp_player", true), 0, Player_HP_Max);
			}				

			Text_Player_MP.text = String.Format(Localization.Get("mp_player", true), Player_MP_Current, Player_MP_Max);

			Evasion = Player_Equip_List [2].Attrib_2;
			Text_Player_Evasion.text = String.Format(Localization.Get("evasion_player", true), Evasion);
			// Mana costs are rechecked only when that static instance exists, and only after the
			// MP max has been updated.
			if (Skill_Control.SC != null)
				Skill_Control.SC.StartCheckManaCost ();
		}
		//////////////////////////////////////// Above is player part, below is Mercenary###### 
		else {
			// The comparison path rebuilds the player product from the selected mercenary's items,
			// with the passed value standing in for the slot being compared. For slot 0, a passed
			// value of 2 becomes a factor of 3. Slots 4 and 9, or any other value, match no case
			// and leave Attrib_1_Check at whatever it held before the scaling below.
			switch (EquipSlot) {
			case 0:
				Attrib_1_Check = Math.Floor((Attrib_1_Passed + 1.0f) * (Mercenary.Selected_Mercenary.Slots_Merc_items [1].Attrib_1 + 1) * (Mercenary.Selected_Mercenary.Slots_Merc_items [2].Attrib_1 + 1) * (Mercenary.Selected_Mercenary.Slots_Merc_items [3].Attrib_1 + 1) * (Mercenary.Selected_Mercenary.Slots_Merc_items [5].Attrib_1 + 1) * (Mercenary.Selected_Mercenary.Slots_Merc_items [6].Attrib_1 + 1) * (Mercenary.Selected_Mercenary.Slots_Merc_items [7].Attrib_1 + 1) * Mercenary.Selected_Mercenary.Slots_Merc_items [8].Attrib_1 * (Mercenary.Selected_Mercenary.Slots_Merc_items [10].Attrib_1 + 1) * (Mercenary.Selected_Mercenary.Slots_Merc_items [11].Attrib_1 + 1) * (Mercenary.Selected_Mercenary.Slots_Merc_items [12].Attrib_1 + 1));
				break;
			case 1:
				Attrib_1_Check = Math.Floor((Attrib_1_Passed + 1.0f) * (Mercenary.Selected_Mercenary.Slots_Merc_items [0].Attrib_1 + 1) * (Mercenary.Selected_Mercenary.Slots_Merc_items [2].Attrib_1 + 1) * (Mercenary.Selected_Mercenary.Slots_Merc_items [3].Attrib_1 + 1) * (Mercenary.Selected_Mercenary.Slots_Merc_items [5].Attrib_1 + 1) * (Mercenary.Selected_Mercenary.Slots_Merc_items [6].Attrib_1 + 1) * (Mercenary.Selected_Mercenary.Slots_Merc_items [7].Attrib_1 + 1) * Mercenary.Selected_Mercenary.Slots_Merc_items [8].Attrib_1 * (Mercenary.Selected_Mercenary.Slots_Merc_items [10].Attrib_1 + 1) * (Mercenary.Selected_Mercenary.Slots_Merc_items [11].Attrib_1 + 1) * (Mercenary.Selected_Mercenary.Slots_Merc_items [12].Attrib_1 + 1));
				break;
			case 2:
				Attrib_1_Check = Math.Floor((Attrib_1_Passed + 1.0f) * (Mercenary.Selected_Mercenary.Slots_Merc_items [0].Attrib_1 + 1) * (Mercenary.Selected_Mercenary.Slots_Merc_items [1].Attrib_1 + 1) * (Mercenary.Selected_Mercenary.Slots_Merc_items [3].Attrib_1 + 1) * (Mercenary.Selected_Mercenary.Slots_Merc_items [5].Attrib_1 + 1) * (Mercenary.Selected_Mercenary.Slots_Merc_items [6].Attrib_1 + 1) * (Mercenary.Selected_Mercenary.Slots_Merc_items [7].Attrib_1 + 1) * Mercenary.Selected_Mercenary.Slots_Merc_items [8].Attrib_1 * (Mercenary.Selected_Mercenary.Slots_Merc_items [10].Attrib_1 + 1) * (Mercenary.Selected_Mercenary.Slots_Merc_items [11].Attrib_1 + 1) * (Mercenary.Selected_Mercenary.Slots_Merc_items [12].Attrib_1 + 1));
				break;
			case 3:
				Attrib_1_Check = Math.Floor((Attrib_1_Passed + 1.0f) * (Mercenary.Selected_Mercenary.Slots_Merc_items [0].Attrib_1 + 1) * (Mercenary.Selected_Mercenary.Slots_Merc_items [1].Attrib_1 + 1) * (Mercenary.Selected_Mercenary.Slots_Merc_items [2].Attrib_1 + 1) * (Mercenary.Selected_Mercenary.Slots_Merc_items [5].Attrib_1 + 1) * (Mercenary.Selected_Mercenary.Slots_Merc_items [6].Attrib_1 + 1) * (Mercenary.Selected_Mercenary.Slots_Merc_items [7].Attrib_1 + 1) * Mercenary.Selected_Mercenary.Slots_Merc_items [8].Attrib_1 * (Mercenary.Selected_Mercenary.Slots_Merc_items [10].Attrib_1 + 1) * (Mercenary.Selected_Mercenary.Slots_Merc_items [11].Attrib_1 + 1) * (Mercenary.Selected_Mercenary.Slots_Merc_items [12].Attrib_1 + 1));
				break;
			case 5:
				Attrib_1_Check = Math.Floor((Attrib_1_Passed + 1.0f) * (Mercenary.Selected_Mercenary.Slots_Merc_items [0].Attrib_1 + 1) * (Mercenary.Selected_Mercenary.Slots_Merc_items [1].Attrib_1 + 1) * (Mercenary.Selected_Mercenary.Slots_Merc_items [2].Attrib_1 + 1) * (Mercenary.Selected_Mercenary.Slots_Merc_items [3].Attrib_1 + 1) * (Mercenary.Selected_Mercenary.Slots_Merc_items [6].Attrib_1 + 1) * (Mercenary.Selected_Mercenary.Slots_Merc_items [7].Attrib_1 + 1) * Mercenary.Selected_Mercenary.Slots_Merc_items [8].Attrib_1 * (Mercenary.Selected_Mercenary.Slots_Merc_items [10].Attrib_1 + 1) * (Mercenary.Selected_Mercenary.Slots_Merc_items [11].Attrib_1 + 1) * (Mercenary.Selected_Mercenary.Slots_Merc_items [12].Attrib_1 + 1));
				break;
			case 6:
				Attrib_1_Check = Math.Floor((Attrib_1_Passed + 1.0f) * (Mercenary.Selected_Mercenary.Slots_Merc_items [0].Attrib_1 + 1) * (Mercenary.Selected_Mercenary.Slots_Merc_items [1].Attrib_1 + 1) * (Mercenary.Selected_Mercenary.Slots_Merc_items [2].Attrib_1 + 1) * (Mercenary.Selected_Mercenary.Slots_Merc_items [3].Attrib_1 + 1) * (Mercenary.Selected_Mercenary.Slots_Merc_items [5].Attrib_1 + 1) * (Mercenary.Selected_Mercenary.Slots_Merc_items [7].Attrib_1 + 1) * Mercenary.Selected_Mercenary.Slots_Merc_items [8].Attrib_1 * (Mercenary.Selected_Mercenary.Slots_Merc_items [10].Attrib_1 + 1) * (Mercenary.Selected_Mercenary.Slots_Merc_items [11].Attrib_1 + 1) * (Mercenary.Selected_Mercenary.Slots_Merc_items [12].Attrib_1 + 1));
				break;
			case 7:
				Attrib_1_Check = Math.Floor((Attrib_1_Passed + 1.0f) * (Mercenary.Selected_Mercenary.Slots_Merc_items [0].Attrib_1 + 1) * (Mercenary.Selected_Mercenary.Slots_Merc_items [1].Attrib_1 + 1) * (Mercenary.Selected_Mercenary.Slots_Merc_items [2].Attrib_1 + 1) * (Mercenary.Selected_Mercenary.Slots_Merc_items [3].Attrib_1 + 1) * (Mercenary.Selected_Mercenary.Slots_Merc_items [5].Attrib_1 + 1) * (Mercenary.Selected_Mercenary.Slots_Merc_items [6].Attrib_1 + 1) * Mercenary.Selected_Mercenary.Slots_Merc_items [8].Attrib_1 * (Mercenary.Selected_Mercenary.Slots_Merc_items [10].Attrib_1 + 1) * (Mercenary.Selected_Mercenary.Slots_Merc_items [11].Attrib_1 + 1) * (Mercenary.Selected_Mercenary.Slots_Merc_items [12].Attrib_1 + 1));
				break;
			case 8:
				// For slot 8 the passed value is itself the base, with no added 1, matching the
				// player formula.
				Attrib_1_Check = Math.Floor((Attrib_1_Passed) * (Mercenary.Selected_Mercenary.Slots_Merc_items [0].Attrib_1 + 1) * (Mercenary.Selected_Mercenary.Slots_Merc_items [1].Attrib_1 + 1) * (Mercenary.Selected_Mercenary.Slots_Merc_items [2].Attrib_1 + 1) * (Mercenary.Selected_Mercenary.Slots_Merc_items [3].Attrib_1 + 1) * (Mercenary.Selected_Mercenary.Slots_Merc_items [5].Attrib_1 + 1) * (Mercenary.Selected_Mercenary.Slots_Merc_items [6].Attrib_1 + 1) * (Mercenary.Selected_Mercenary.Slots_Merc_items [7].Attrib_1 + 1) * (Mercenary.Selected_Mercenary.Slots_Merc_items [10].Attrib_1 + 1) * (Mercenary.Selected_Mercenary.Slots_Merc_items [11].Attrib_1 + 1) * (Mercenary.Selected_Mercenary.Slots_Merc_items [12].Attrib_1 + 1));
				break;
			case 10:
				Attrib_1_Check = Math.Floor((Attrib_1_Passed + 1.0f) * (Mercenary.Selected_Mercenary.Slots_Merc_items [0].Attrib_1 + 1) * (Mercenary.Selected_Mercenary.Slots_Merc_items [1].Attrib_1 + 1) * (Mercenary.Selected_Mercenary.Slots_Merc_items [2].Attrib_1 + 1) * (Mercenary.Selected_Mercenary.Slots_Merc_items [3].Attrib_1 + 1) * (Mercenary.Selected_Mercenary.Slots_Merc_items [5].Attrib_1 + 1) * (Mercenary.Selected_Mercenary.Slots_Merc_items [6].Attrib_1 + 1) * (Mercenary.Selected_Mercenary.Slots_Merc_items [7].Attrib_1 + 1) * Mercenary.Selected_Mercenary.Slots_Merc_items [8].Attrib_1 * (Mercenary.Selected_Mercenary.Slots_Merc_items [11].Attrib_1 + 1) * (Mercenary.Selected_Mercenary.Slots_Merc_items [12].Attrib_1 + 1));
				break;
			case 11:
				// For slot 11, the factor left out depends on equip state. When slot 11 is
				// unequipped or slot 12 is equipped, slot 11's stored factor is dropped and slot
				// 12's kept; otherwise slot 12's is dropped and slot 11's kept.
				if (!Mercenary.Selected_Mercenary.Slots_Merc_items [11].isEquiped || Mercenary.Selected_Mercenary.Slots_Merc_items [12].isEquiped)
					Attrib_1_Check = Math.Floor((Attrib_1_Passed + 1.0f) * (Mercenary.Selected_Mercenary.Slots_Merc_items [0].Attrib_1 + 1) * (Mercenary.Selected_Mercenary.Slots_Merc_items [1].Attrib_1 + 1) * (Mercenary.Selected_Mercenary.Slots_Merc_items [2].Attrib_1 + 1) * (Mercenary.Selected_Mercenary.Slots_Merc_items [3].Attrib_1 + 1) * (Mercenary.Selected_Mercenary.Slots_Merc_items [5].Attrib_1 + 1) * (Mercenary.Selected_Mercenary.Slots_Merc_items [6].Attrib_1 + 1) * (Mercenary.Selected_Mercenary.Slots_Merc_items [7].Attrib_1 + 1) * Mercenary.Selected_Mercenary.Slots_Merc_items [8].Attrib_1 * (Mercenary.Selected_Mercenary.Slots_Merc_items [10].Attrib_1 + 1) * (Mercenary.Selected_Mercenary.Slots_Merc_items [12].Attrib_1 + 1));
				else
					Attrib_1_Check = Math.Floor((Attrib_1_Passed + 1.0f) * (Mercenary.Selected_Mercenary.Slots_Merc_items [0].Attrib_1 + 1) * (Mercenary.Selected_Mercenary.Slots_Merc_items [1].Attrib_1 + 1) * (Mercenary.Selected_Mercenary.Slots_Merc_items [2].Attrib_1 + 1) * (Mercenary.Selected_Mercenary.Slots_Merc_items [3].Attrib_1 + 1) * (Mercenary.Selected_Mercenary.Slots_Merc_items [5].Attrib_1 + 1) * (Mercenary.Selected_Mercenary.Slots_Merc_items [6].Attrib_1 + 1) * (Mercenary.Selected_Mercenary.Slots_Merc_items [7].Attrib_1 + 1) * Mercenary.Selected_Mercenary.Slots_Merc_items [8].Attrib_1 * (Mercenary.Selected_Mercenary.Slots_Merc_items [10].Attrib_1 + 1) * (Mercenary.Selected_Mercenary.Slots_Merc_items [11].Attrib_1 + 1));
				break;
			}


			// Unit number 0 stands for the player. It gets the craft multiplier, the two set
			// comparisons, the purchase multiplier and the talent addition, in the same order as
			// the player path.
			if (Mercenary.Selected_Mercenary.NumberUnit == 0) { // Player
				Attrib_1_Check = Attrib_1_Check * (1.0f + Bonus_Craft_Click_Damage);

				Compare_CheckSetBonusPlayer_Rank(EquipSlot);
				Compare_CheckSetBonusPlayer_Quality(EquipSlot);

				if (Value_Donate_Warrior_Pack != 0)
					Attrib_1_Check = Attrib_1_Check * (Value_Donate_Warrior_Pack + 1);

				if (Talants_List [12].Level != 0)
					Attrib_1_Check = Attrib_1_Check + (Control_Click.DPS * (Talants_List [12].Level * 0.025));
			} else {
				// Other units are scaled by a percentage taken from a second attribute. That is
				// slot 8's stored item normally, or the selected item when slot 8 itself is being
				// compared; an Attrib_2 of 80 keeps 80 percent.
				if (EquipSlot != 8) {

					Attrib_1_Check = Attrib_1_Check * (Mercenary.Selected_Mercenary.Slots_Merc_items [8].Attrib_2 / 100.0);
				} else
					Attrib_1_Check = Attrib_1_Check * (Item.SelectedItem.Attrib_2 / 100.0);

				// The purchase multiplier applies to mercenaries as well: a value of 1 doubles the
				// result.
				if (Value_Donate_Warrior_Pack != 0)
					Attrib_1_Check = Attrib_1_Check * (Value_Donate_Warrior_Pack + 1);

				// Level adds 5 percent per level above 1: level 5 multiplies by 1.2, and level 1
				// leaves the value unchanged.
				Attrib_1_Check = Attrib_1_Check * (((int)Mercenary.Selected_Mercenary.Level_Unit - 1) * 0.05f + 1);
			}
		}
	}
}
