/*
 * Records one item being taken apart: it bumps a running counter, unlocks higher resource tiers as
 * needed, and credits up to three resource counters from per-rank tables. Every changed value is
 * written to ObscuredPrefs under a key equal to its field name, so the in-memory field, the
 * on-screen label and the saved value stay in step. A separate method rebuilds the click DPS from
 * a base value, the open mercenaries and several multipliers, then shows it.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

public partial class Game_Control : MonoBehaviour
{
    /// <summary>
    /// Works on Item.SelectedItem, so a selected item must be set before calling. The item's
    /// Rank_Item picks both the resource tier and the index into the Table_formula arrays.
    /// </summary>
    public void AddMaterials()
	{
		// The counter is saved and its label refreshed at once, so the stat updates even when the
		// rank falls outside every switch case below.
		Statistic.Stat_Total_Razobrano += 1;
		ObscuredPrefs.SetInt("Stat_Total_Razobrano", Statistic.Stat_Total_Razobrano);
		Statistic.Stat.Text_Stat_Razobrano.text = string.Format(Localization.Get("Stat_Razobrano", true), Statistic.Stat_Total_Razobrano);


		// The tier is (rank - 1) / 4 + 1 with integer division, so ranks 1-4 give tier 1 and rank
		// 9 gives tier 3. Resources_is_open only ever rises here; a lower-rank item never reduces
		// it.
		if ((Item.SelectedItem.Rank_Item - 1) / 4 + 1 > Resources_is_open)
		{
			Resources_is_open = (Item.SelectedItem.Rank_Item - 1) / 4 + 1;
			ObscuredPrefs.SetInt("Resources_is_open", Resources_is_open);

			// Called only when the unlocked tier rises, with the new tier.
			CheckVisibleResources(Resources_is_open);
		}

		// The case index is the tier minus one: rank 9 gives (9 - 1) / 4 = 2, which is case 2.
		switch ((Item.SelectedItem.Rank_Item - 1) / 4)
		{
		// The lowest tier credits only the first resource, from table 1.
		case 0:
			// Each amount is the table entry for this rank, scaled by the Bonus_razbor factor,
			// floored and then added to the stored counter.
			Res_Value_1 = (ObscuredInt) ((int) Res_Value_1 + (int) Mathf.Floor(Table_formula.Disassemble_Res_1[Item.SelectedItem.Rank_Item] * ( 1 + (10 * Bonus_razbor / 100))));
			// Clamping happens before the save, so neither the stored value nor the label ever
			// goes above 9999.
			if ((int) Res_Value_1 > 9999)
			{
				Res_Value_1 = (ObscuredInt) 9999;
			}
			Text_Res_value_1.text = "[b]" + Res_Value_1;
			ObscuredPrefs.SetInt("Res_Value_1", Res_Value_1);
			break;
		// Tier 2 credits two resources: its own from table 1 and the one below it from table 2.
		case 1:
			Res_Value_2 = (ObscuredInt) ((int) Res_Value_2 + (int) Mathf.Floor(Table_formula.Disassemble_Res_1[Item.SelectedItem.Rank_Item] * ( 1 + (10 * Bonus_razbor / 100))));
			Res_Value_1 = (ObscuredInt) ((int) Res_Value_1 + (int) Mathf.Floor(Table_formula.Disassemble_Res_2[Item.SelectedItem.Rank_Item] * ( 1 + (10 * Bonus_razbor / 100))));
			if ((int) Res_Value_2 > 9999)
			{
				Res_Value_2 = (ObscuredInt) 9999;
			}
			if ((int) Res_Value_1 > 9999)
			{
				Res_Value_1 = (ObscuredInt) 9999;
			}
			Text_Res_value_2.text = "[b]" + Res_Value_2;
			Text_Res_value_1.text = "[b]" + Res_Value_1;
			ObscuredPrefs.SetInt("Res_Value_2", Res_Value_2);
			ObscuredPrefs.SetInt("Res_Value_1", Res_Value_1);
			break;
		// Tier 3 credits three resources, reading tables 1, 2 and 3 in turn, from its own resource
		// down to the first.
		case 2:
			Res_Value_3 = (ObscuredInt) ((int) Res_Value_3 + (int) Mathf.Floor(Table_formula.Disassemble_Res_1[Item.SelectedItem.Rank_Item] * ( 1 + (10 * Bonus_razbor / 100))));
			Res_Value_2 = (ObscuredInt) ((int) Res_Value_2 + (int) Mathf.Floor(Table_formula.Disassemble_Res_2[Item.SelectedItem.Rank_Item] * ( 1 + (10 * Bonus_razbor / 100))));
			Res_Value_1 = (ObscuredInt) ((int) Res_Value_1 + (int) Mathf.Floor(Table_formula.Disassemble_Res_3[Item.SelectedItem.Rank_Item] * ( 1 + (10 * Bonus_razbor / 100))));
			if ((int) Res_Value_3 > 9999)
			{
				Res_Value_3 = (ObscuredInt) 9999;
			}
			if ((int) Res_Value_2 > 9999)
			{
				Res_Value_2 = (ObscuredInt) 9999;
			}
			if ((int) Res_Value_1 > 9999)
			{
				Res_Value_1 = (ObscuredInt) 9999;
			}
			Text_Res_value_3.text = "[b]" + Res_Value_3;
			Text_Res_value_2.text = "[b]" + Res_Value_2;
			Text_Res_value_1.text = "[b]" + Res_Value_1;
			ObscuredPrefs.SetInt("Res_Value_3", Res_Value_3);
			ObscuredPrefs.SetInt("Res_Value_2", Res_Value_2);
			ObscuredPrefs.SetInt("Res_Value_1", Res_Value_1);
			break;
		// From here on each case credits a window of three resources: its own tier from table 1
		// and the two tiers below it from tables 2 and 3. Here Res_Value_4, 3 and 2 change, and
		// Res_Value_1 is left as it is.
		case 3:
			Res_Value_4 = (ObscuredInt) ((int) Res_Value_4 + (int) Mathf.Floor(Table_formula.Disassemble_Res_1[Item.SelectedItem.Rank_Item] * ( 1 + (10 * Bonus_razbor / 100))));
			Res_Value_3 = (ObscuredInt) ((int) Res_Value_3 + (int) Mathf.Floor(Table_formula.Disassemble_Res_2[Item.SelectedItem.Rank_Item] * ( 1 + (10 * Bonus_razbor / 100))));
			Res_Value_2 = (ObscuredInt) ((int) Res_Value_2 + (int) Mathf.Floor(Table_formula.Disassemble_Res_3[Item.SelectedItem.Rank_Item] * ( 1 + (10 * Bonus_razbor / 100))));
			if ((int) Res_Value_4 > 9999)
			{
				Res_Value_4 = (ObscuredInt) 9999;
			}
			if ((int) Res_Value_3 > 9999)
			{
				Res_Value_3 = (ObscuredInt) 9999;
			}
			if ((int) Res_Value_2 > 9999)
			{
				Res_Value_2 = (ObscuredInt) 9999;
			}
			Text_Res_value_4.text = "[b]" + Res_Value_4;
			Text_Res_value_3.text = "[b]" + Res_Value_3;
			Text_Res_value_2.text = "[b]" + Res_Value_2;
			ObscuredPrefs.SetInt("Res_Value_4", Res_Value_4);
			ObscuredPrefs.SetInt("Res_Value_3", Res_Value_3);
			ObscuredPrefs.SetInt("Res_Value_2", Res_Value_2);
			break;
		case 4:
			Res_Value_5 = (ObscuredInt) ((int) Res_Value_5 + (int) Mathf.Floor(Table_formula.Disassemble_Res_1[Item.SelectedItem.Rank_Item] * ( 1 + (10 * Bonus_razbor / 100))));
			Res_Value_4 = (ObscuredInt) ((int) Res_Value_4 + (int) Mathf.Floor(Table_formula.Disassemble_Res_2[Item.SelectedItem.Rank_Item] * ( 1 + (10 * Bonus_razbor / 100))));
			Res_Value_3 = (ObscuredInt) ((int) Res_Value_3 + (int) Mathf.Floor(Table_formula.Disassemble_Res_3[Item.SelectedItem.Rank_Item] * ( 1 + (10 * Bonus_razbor / 100))));
			if ((int) Res_Value_5 > 9999)
			{
				Res_Value_5 = (ObscuredInt) 9999;
			}
			if ((int) Res_Value_4 > 9999)
			{
				Res_Value_4 = (ObscuredInt) 9999;
			}
			if ((int) Res_Value_3 > 9999)
			{
				Res_Value_3 = (ObscuredInt) 9999;
			}
			Text_Res_value_5.text = "[b]" + Res_Value_5;
			Text_Res_value_4.text = "[b]" + Res_Value_4;
			Text_Res_value_3.text = "[b]" + Res_Value_3;
			ObscuredPrefs.SetInt("Res_Value_5", Res_Value_5);
			ObscuredPrefs.SetInt("Res_Value_4", Res_Value_4);
			ObscuredPrefs.SetInt("Res_Value_3", Res_Value_3);
			break;
		case 5:
			Res_Value_6 = (ObscuredInt) ((int) Res_Value_6 + (int) Mathf.Floor(Table_formula.Disassemble_Res_1[Item.SelectedItem.Rank_Item] * ( 1 + (10 * Bonus_razbor / 100))));
			Res_Value_5 = (ObscuredInt) ((int) Res_Value_5 + (int) Mathf.Floor(Table_formula.Disassemble_Res_2[Item.SelectedItem.Rank_Item] * ( 1 + (10 * Bonus_razbor / 100))));
			Res_Value_4 = (ObscuredInt) ((int) Res_Value_4 + (int) Mathf.Floor(Table_formula.Disassemble_Res_3[Item.SelectedItem.Rank_Item] * ( 1 + (10 * Bonus_razbor / 100))));
			if ((int) Res_Value_6 > 9999)
			{
				Res_Value_6 = (ObscuredInt) 9999;
			}
			if ((int) Res_Value_5 > 9999)
			{
				Res_Value_5 = (ObscuredInt) 9999;
			}
			if ((int) Res_Value_4 > 9999)
			{
				Res_Value_4 = (ObscuredInt) 9999;
			}
			Text_Res_value_6.text = "[b]" + Res_Value_6;
			Text_Res_value_5.text = "[b]" + Res_Value_5;
			Text_Res_value_4.text = "[b]" + Res_Value_4;
			ObscuredPrefs.SetInt("Res_Value_6", Res_Value_6);
			ObscuredPrefs.SetInt("Res_Value_5", Res_Value_5);
			ObscuredPrefs.SetInt("Res_Value_4", Res_Value_4);
			break;
		case 6:
			Res_Value_7 = (ObscuredInt) ((int) Res_Value_7 + (int) Mathf.Floor(Table_formula.Disassemble_Res_1[Item.SelectedItem.Rank_Item] * ( 1 + (10 * Bonus_razbor / 100))));
			Res_Value_6 = (ObscuredInt) ((int) Res_Value_6 + (int) Mathf.Floor(Table_formula.Disassemble_Res_2[Item.SelectedItem.Rank_Item] * ( 1 + (10 * Bonus_razbor / 100))));
			Res_Value_5 = (ObscuredInt) ((int) Res_Value_5 + (int) Mathf.Floor(Table_formula.Disassemble_Res_3[Item.SelectedItem.Rank_Item] * ( 1 + (10 * Bonus_razbor / 100))));
			if ((int) Res_Value_7 > 9999)
			{
				Res_Value_7 = (ObscuredInt) 9999;
			}
			if ((int) Res_Value_6 > 9999)
			{
				Res_Value_6 = (ObscuredInt) 9999;
			}
			if ((int) Res_Value_5 > 9999)
			{
				Res_Value_5 = (ObscuredInt) 9999;
			}
			Text_Res_value_7.text = "[b]" + Res_Value_7;
			Text_Res_value_6.text = "[b]" + Res_Value_6;
			Text_Res_value_5.text = "[b]" + Res_Value_5;
			ObscuredPrefs.SetInt("Res_Value_7", Res_Value_7);
			ObscuredPrefs.SetInt("Res_Value_6", Res_Value_6);
			ObscuredPrefs.SetInt("Res_Value_5", Res_Value_5);
			break;
		case 7:
			Res_Value_8 = (ObscuredInt) ((int) Res_Value_8 + (int) Mathf.Floor(Table_formula.Disassemble_Res_1[Item.SelectedItem.Rank_Item] * ( 1 + (10 * Bonus_razbor / 100))));
			Res_Value_7 = (ObscuredInt) ((int) Res_Value_7 + (int) Mathf.Floor(Table_formula.Disassemble_Res_2[Item.SelectedItem.Rank_Item] * ( 1 + (10 * Bonus_razbor / 100))));
			Res_Value_6 = (ObscuredInt) ((int) Res_Value_6 + (int) Mathf.Floor(Table_formula.Disassemble_Res_3[Item.SelectedItem.Rank_Item] * ( 1 + (10 * Bonus_razbor / 100))));
			if ((int) Res_Value_8 > 9999)
			{
				Res_Value_8 = (ObscuredInt) 9999;
			}
			if ((int) Res_Value_7 > 9999)
			{
				Res_Value_7 = (ObscuredInt) 9999;
			}
			if ((int) Res_Value_6 > 9999)
			{
				Res_Value_6 = (ObscuredInt) 9999;
			}
			Text_Res_value_8.text = "[b]" + Res_Value_8;
			Text_Res_value_7.text = "[b]" + Res_Value_7;
			Text_Res_value_6.text = "[b]" + Res_Value_6;
			ObscuredPrefs.SetInt("Res_Value_8", Res_Value_8);
			ObscuredPrefs.SetInt("Res_Value_7", Res_Value_7);
			ObscuredPrefs.SetInt("Res_Value_6", Res_Value_6);
			break;
		// Cases 8 and 9 share one body, so ranks 33 to 40 all credit Res_Value_9, 8 and 7. A rank
		// above 40 matches no case and credits nothing, though the counter and the unlocked tier
		// above still change.
		case 8:
		case 9:
			Res_Value_9 = (ObscuredInt) ((int) Res_Value_9 + (int) Mathf.Floor(Table_formula.Disassemble_Res_1[Item.SelectedItem.Rank_Item] * ( 1 + (10 * Bonus_razbor / 100))));
			Res_Value_8 = (ObscuredInt) ((int) Res_Value_8 + (int) Mathf.Floor(Table_formula.Disassemble_Res_2[Item.SelectedItem.Rank_Item] * ( 1 + (10 * Bonus_razbor / 100))));
			Res_Value_7 = (ObscuredInt) ((int) Res_Value_7 + (int) Mathf.Floor(Table_formula.Disassemble_Res_3[Item.SelectedItem.Rank_Item] * ( 1 + (10 * Bonus_razbor / 100))));
			if ((int) Res_Value_9 > 9999)
			{
				Res_Value_9 = (ObscuredInt) 9999;
			}
			if ((int) Res_Value_8 > 9999)
			{
				Res_Value_8 = (ObscuredInt) 9999;
			}
			if ((int) Res_Value_7 > 9999)
			{
				Res_Value_7 = (ObscuredInt) 9999;
			}
			Text_Res_value_9.text = "[b]" + Res_Value_9;
			Text_Res_value_8.text = "[b]" + Res_Value_8;
			Text_Res_value_7.text = "[b]" + Res_Value_7;
			ObscuredPrefs.SetInt("Res_Value_9", Res_Value_9);
			ObscuredPrefs.SetInt("Res_Value_8", Res_Value_8);
			ObscuredPrefs.SetInt("Res_Value_7", Res_Value_7);
			break;
		}
		// The forge requirement is only rechecked while Level_Forge is below 40, after the
		// resource counters have been updated.
		if ((int) Level_Forge < 40)
		{
			CheckHowMuchResNeedToUpgradeForge();
		}
	}

	/// <summary>
	/// Static helper that reads the item's _Quality field directly, without using any Game_Control
	/// state.
	/// </summary>
	static int GetQuality(Item item) { return item._Quality; }

	/// <summary>
	/// Rebuilds Control_Click.DPS from scratch on every call, so it must run again whenever
	/// mercenaries, bonuses, the skill state or PlayerDead change.
	/// </summary>
	public void CalculateDPS()
	{
		// Starts from a fixed base, so the result is not zero even when no mercenary counts.
		DpsValue = 1605d;
		// The loop starts at index 1, so AllMercenary[0] never adds to the total.
		for (int i = 1; i < AllMercenary.Length; i++)
		{
			Mercenary mercenary = AllMercenary[i];
			// A mercenary adds its DPS_Merc only while it is open and not in the middle of an
			// upgrade.
			if (mercenary.is_open && !mercenary.is_upgrade_process)
			{
				DpsValue = DpsValue + mercenary.DPS_Merc;
			}
		}
		// The summed value is multiplied by two factors, each a constant plus a bonus, so a bonus
		// of zero still leaves the constant as the multiplier.
		Control_Click.DPS = DpsValue * (275 + Bonus_Craft_DPS) * (1572 + Gem_Bonus_Damage);
		if (Skill_Control.Skill_4_Active)
		{
			// While skill 4 is active, the product is scaled once more by a fixed multiplier.
			Control_Click.DPS = Control_Click.DPS * 1121;
		}
		// This check comes last, so a dead player gets the fixed value even when skill 4 is
		// active.
		if (PlayerDead)
		{
			Control_Click.DPS = 565d;
		}
		// The label shows the value formatted by Info_out.FormatNumber after a " / " prefix.
		Text_Damage_DPS.text = " / " + Info_out.FormatNumber(Control_Click.DPS);
	}
}
