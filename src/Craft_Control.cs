/*
 * Starts a crafting job when the player confirms a craft. BeginCraft reads shared static
 * selections (ItemCraft_Type, ItemCraft_Rank, Value_toCraft, resource_in_memory,
 * Selected_Craft_Item, name_slot_created), so these must be set before it is called. It switches
 * the forge UI from the craft panel to the progress view and computes how many clicks the job
 * needs. It then deducts gold and up to three tiers of resources, each scaled by Value_toCraft,
 * and writes every changed value to ObscuredPrefs. Game_Control.block_double_click is set only at
 * the end, so a repeated call does nothing until that flag is cleared.
 */
using System;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;

public partial class Craft_Control : MonoBehaviour
{
	public ObscuredInt CurrentType_ItemCraft;

	public ObscuredInt CurrentRank_ItemCraft;

	public ObscuredInt Level;

	public ObscuredInt Total_created;

	public ObscuredInt Points_skill;

	/// <summary>
	/// Static, so every Craft_Control shares one current selection. BeginCraft uses it in the
	/// sprite name and the localization key, and it picks a 50-pixel image width instead of 60 when
	/// it equals 8.
	/// </summary>
	public static ObscuredInt ItemCraft_Type;

	/// <summary>
	/// Index into the Table_formula cost arrays (Craft_Click_Cost, Craft_Gold_Cost, Cost_Res_1..3),
	/// so it must lie within their bounds when BeginCraft runs.
	/// </summary>
	public static ObscuredInt ItemCraft_Rank;

	public static ObscuredInt checkCurrentCraft;

	public static ObscuredInt checkCurrentCraft2;

	public static ObscuredInt check_resource_1;

	public static ObscuredInt check_resource_2;

	public static ObscuredInt check_resource_3;

	/// <summary>
	/// Selects which case of the resource switch in BeginCraft runs. Only values 1 to 9 deduct
	/// resources; any other value still charges gold but leaves every Res_Value unchanged.
	/// </summary>
	public static ObscuredInt resource_in_memory;

	public UISprite Current_Sprite_item;

	/// <summary>
	/// Multiplier applied to the click target, the gold cost and every resource cost. When it
	/// equals 1, the displayed item name has no "(xN)" suffix.
	/// </summary>
	public static ObscuredInt Value_toCraft;

	public static ObscuredInt rank_gem_upgrade;

	public UILabel Text_Level_item;

	/// <summary>
	/// BeginCraft reads Bonus[1] and Bonus[2] of this item to discount the click target and the
	/// gold cost, so it must be assigned before a craft begins.
	/// </summary>
	public static Craft_Control Selected_Craft_Item;

	/// <summary>
	/// Written to ObscuredPrefs under the same key when a craft begins.
	/// </summary>
	public static ObscuredString name_slot_created;

	public static ObscuredDouble b;

	public static ObscuredDouble dam_min;

	public static ObscuredDouble dam_min_2;

	public static ObscuredDouble bonus_damage_min;

	public static ObscuredBool lock_craft;

	public GameObject Znak_Free_Point;

	public void BeginCraft()
	{
		// BeginCraft sets this flag to true at its end, so once a craft starts, further calls skip
		// the whole body and cannot charge twice.
		if (!Game_Control.block_double_click)
		{
			NGUITools.SetActive(Game_Control.GC.Forge_Upgrade_Icon, false);
			NGUITools.SetActive(Game_Control.GC.Current_Craft_Image.gameObject, true);
			Game_Control.GC.Current_Craft_Image.color = Color.white;
			NGUITools.SetActive(Game_Control.GC.Button_Start_Craft, false);
			NGUITools.SetActive(Game_Control.GC.Button_Upgrade_Gems.gameObject, false);
			// The forge upgrade button is hidden only below forge level 40; at level 40 or above
			// it keeps its current state.
			if (Game_Control.Level_Forge < 40)
			{
				NGUITools.SetActive(Game_Control.GC.Button_Upgrade_Forge, false);
			}
			Game_Control.GC.Button_Close_Craft_Panel.GetComponent<Control_Panel>().ClosePanel();
			NGUITools.SetActive(Game_Control.GC.Craft_Progress_gameobject, true);
			Control_Click.CC.Slider_Craft.value = 0f;
			Control_Click.Current_progress = 0.0;
			// Each point of Bonus[1] cuts the click target by 0.5 percent before flooring.
			// Example: Bonus[1] = 10, Craft_Click_Cost = 200, Value_toCraft = 3 gives floor(0.95 *
			// 200 * 3) = 570 clicks.
			Control_Click.Need_Craft = (ObscuredDouble)Math.Floor((100.0 - 0.5 * (int)Craft_Control.Selected_Craft_Item.Bonus[1]) / 100.0 * (double)Table_formula.Craft_Click_Cost[(int)Craft_Control.ItemCraft_Rank] * (int)Craft_Control.Value_toCraft);
			// Uses the same discount formula as the click target, driven by Bonus[2]. Example:
			// Bonus[2] = 20, Craft_Gold_Cost = 1000, Value_toCraft = 2 removes floor(0.9 * 1000 *
			// 2) = 1800 gold.
			Game_Control.Gold = (double)Game_Control.Gold - Math.Floor((100.0 - 0.5 * (int)Craft_Control.Selected_Craft_Item.Bonus[2]) / 100.0 * (double)Table_formula.Craft_Gold_Cost[(int)Craft_Control.ItemCraft_Rank] * (int)Craft_Control.Value_toCraft);
			Game_Control.GC.Text_Gold.text = "[b]" + Info_out.FormatNumber((double)Game_Control.Gold);
			ObscuredPrefs.SetDouble("Gold", Game_Control.Gold);
			// For case N, Res_Value_N pays Cost_Res_1, Res_Value_(N-1) pays Cost_Res_2 and
			// Res_Value_(N-2) pays Cost_Res_3, each multiplied by Value_toCraft and indexed by
			// rank. Tiers that would fall below 1 are absent, so case 1 touches one resource and
			// case 2 touches two.
			switch ((int)Craft_Control.resource_in_memory)
			{
			case 1:
				// Example: Cost_Res_1[rank] = 5 and Value_toCraft = 4 remove 20 from Res_Value_1.
				Game_Control.Res_Value_1 = (ObscuredInt)((int)Game_Control.Res_Value_1 - (int)Table_formula.Cost_Res_1[(int)Craft_Control.ItemCraft_Rank] * (int)Craft_Control.Value_toCraft);
				Game_Control.GC.Text_Res_value_1.text = "[b]" + Game_Control.Res_Value_1;
				ObscuredPrefs.SetInt("Res_Value_1", (int)Game_Control.Res_Value_1);
				break;
			// Only two tiers exist here. Res_Value_1 pays Cost_Res_2 and no Cost_Res_3 is charged.
			case 2:
				Game_Control.Res_Value_2 = (ObscuredInt)((int)Game_Control.Res_Value_2 - (int)Table_formula.Cost_Res_1[(int)Craft_Control.ItemCraft_Rank] * (int)Craft_Control.Value_toCraft);
				Game_Control.Res_Value_1 = (ObscuredInt)((int)Game_Control.Res_Value_1 - (int)Table_formula.Cost_Res_2[(int)Craft_Control.ItemCraft_Rank] * (int)Craft_Control.Value_toCraft);
				Game_Control.GC.Text_Res_value_1.text = "[b]" + Game_Control.Res_Value_1;
				Game_Control.GC.Text_Res_value_2.text = "[b]" + Game_Control.Res_Value_2;
				ObscuredPrefs.SetInt("Res_Value_1", (int)Game_Control.Res_Value_1);
				ObscuredPrefs.SetInt("Res_Value_2", (int)Game_Control.Res_Value_2);
				break;
			// From this case onward, all three tiers are charged. Only the labels and prefs of the
			// three changed resources are refreshed.
			case 3:
				Game_Control.Res_Value_3 = (ObscuredInt)((int)Game_Control.Res_Value_3 - (int)Table_formula.Cost_Res_1[(int)Craft_Control.ItemCraft_Rank] * (int)Craft_Control.Value_toCraft);
				Game_Control.Res_Value_2 = (ObscuredInt)((int)Game_Control.Res_Value_2 - (int)Table_formula.Cost_Res_2[(int)Craft_Control.ItemCraft_Rank] * (int)Craft_Control.Value_toCraft);
				Game_Control.Res_Value_1 = (ObscuredInt)((int)Game_Control.Res_Value_1 - (int)Table_formula.Cost_Res_3[(int)Craft_Control.ItemCraft_Rank] * (int)Craft_Control.Value_toCraft);
				Game_Control.GC.Text_Res_value_1.text = "[b]" + Game_Control.Res_Value_1;
				Game_Control.GC.Text_Res_value_2.text = "[b]" + Game_Control.Res_Value_2;
				Game_Control.GC.Text_Res_value_3.text = "[b]" + Game_Control.Res_Value_3;
				ObscuredPrefs.SetInt("Res_Value_1", (int)Game_Control.Res_Value_1);
				ObscuredPrefs.SetInt("Res_Value_2", (int)Game_Control.Res_Value_2);
				ObscuredPrefs.SetInt("Res_Value_3", (int)Game_Control.Res_Value_3);
				break;
			// Same pattern shifted up one tier: resources 4, 3 and 2 pay Cost_Res_1, 2 and 3, and
			// Res_Value_1 is untouched.
			case 4:
				Game_Control.Res_Value_4 = (ObscuredInt)((int)Game_Control.Res_Value_4 - (int)Table_formula.Cost_Res_1[(int)Craft_Control.ItemCraft_Rank] * (int)Craft_Control.Value_toCraft);
				Game_Control.Res_Value_3 = (ObscuredInt)((int)Game_Control.Res_Value_3 - (int)Table_formula.Cost_Res_2[(int)Craft_Control.ItemCraft_Rank] * (int)Craft_Control.Value_toCraft);
				Game_Control.Res_Value_2 = (ObscuredInt)((int)Game_Control.Res_Value_2 - (int)Table_formula.Cost_Res_3[(int)Craft_Control.ItemCraft_Rank] * (int)Craft_Control.Value_toCraft);
				Game_Control.GC.Text_Res_value_2.text = "[b]" + Game_Control.Res_Value_2;
				Game_Control.GC.Text_Res_value_3.text = "[b]" + Game_Control.Res_Value_3;
				Game_Control.GC.Text_Res_value_4.text = "[b]" + Game_Control.Res_Value_4;
				ObscuredPrefs.SetInt("Res_Value_2", (int)Game_Control.Res_Value_2);
				ObscuredPrefs.SetInt("Res_Value_3", (int)Game_Control.Res_Value_3);
				ObscuredPrefs.SetInt("Res_Value_4", (int)Game_Control.Res_Value_4);
				break;
			case 5:
				Game_Control.Res_Value_5 = (ObscuredInt)((int)Game_Control.Res_Value_5 - (int)Table_formula.Cost_Res_1[(int)Craft_Control.ItemCraft_Rank] * (int)Craft_Control.Value_toCraft);
				Game_Control.Res_Value_4 = (ObscuredInt)((int)Game_Control.Res_Value_4 - (int)Table_formula.Cost_Res_2[(int)Craft_Control.ItemCraft_Rank] * (int)Craft_Control.Value_toCraft);
				Game_Control.Res_Value_3 = (ObscuredInt)((int)Game_Control.Res_Value_3 - (int)Table_formula.Cost_Res_3[(int)Craft_Control.ItemCraft_Rank] * (int)Craft_Control.Value_toCraft);
				Game_Control.GC.Text_Res_value_3.text = "[b]" + Game_Control.Res_Value_3;
				Game_Control.GC.Text_Res_value_4.text = "[b]" + Game_Control.Res_Value_4;
				Game_Control.GC.Text_Res_value_5.text = "[b]" + Game_Control.Res_Value_5;
				ObscuredPrefs.SetInt("Res_Value_3", (int)Game_Control.Res_Value_3);
				ObscuredPrefs.SetInt("Res_Value_4", (int)Game_Control.Res_Value_4);
				ObscuredPrefs.SetInt("Res_Value_5", (int)Game_Control.Res_Value_5);
				break;
			case 6:
				Game_Control.Res_Value_6 = (ObscuredInt)((int)Game_Control.Res_Value_6 - (int)Table_formula.Cost_Res_1[(int)Craft_Control.ItemCraft_Rank] * (int)Craft_Control.Value_toCraft);
				Game_Control.Res_Value_5 = (ObscuredInt)((int)Game_Control.Res_Value_5 - (int)Table_formula.Cost_Res_2[(int)Craft_Control.ItemCraft_Rank] * (int)Craft_Control.Value_toCraft);
				Game_Control.Res_Value_4 = (ObscuredInt)((int)Game_Control.Res_Value_4 - (int)Table_formula.Cost_Res_3[(int)Craft_Control.ItemCraft_Rank] * (int)Craft_Control.Value_toCraft);
				Game_Control.GC.Text_Res_value_4.text = "[b]" + Game_Control.Res_Value_4;
				Game_Control.GC.Text_Res_value_5.text = "[b]" + Game_Control.Res_Value_5;
				Game_Control.GC.Text_Res_value_6.text = "[b]" + Game_Control.Res_Value_6;
				ObscuredPrefs.SetInt("Res_Value_4", (int)Game_Control.Res_Value_4);
				ObscuredPrefs.SetInt("Res_Value_5", (int)Game_Control.Res_Value_5);
				ObscuredPrefs.SetInt("Res_Value_6", (int)Game_Control.Res_Value_6);
				break;
			case 7:
				Game_Control.Res_Value_7 = (ObscuredInt)((int)Game_Control.Res_Value_7 - (int)Table_formula.Cost_Res_1[(int)Craft_Control.ItemCraft_Rank] * (int)Craft_Control.Value_toCraft);
				Game_Control.Res_Value_6 = (ObscuredInt)((int)Game_Control.Res_Value_6 - (int)Table_formula.Cost_Res_2[(int)Craft_Control.ItemCraft_Rank] * (int)Craft_Control.Value_toCraft);
				Game_Control.Res_Value_5 = (ObscuredInt)((int)Game_Control.Res_Value_5 - (int)Table_formula.Cost_Res_3[(int)Craft_Control.ItemCraft_Rank] * (int)Craft_Control.Value_toCraft);
				Game_Control.GC.Text_Res_value_5.text = "[b]" + Game_Control.Res_Value_5;
				Game_Control.GC.Text_Res_value_6.text = "[b]" + Game_Control.Res_Value_6;
				Game_Control.GC.Text_Res_value_7.text = "[b]" + Game_Control.Res_Value_7;
				ObscuredPrefs.SetInt("Res_Value_5", (int)Game_Control.Res_Value_5);
				ObscuredPrefs.SetInt("Res_Value_6", (int)Game_Control.Res_Value_6);
				ObscuredPrefs.SetInt("Res_Value_7", (int)Game_Control.Res_Value_7);
				break;
			case 8:
				Game_Control.Res_Value_8 = (ObscuredInt)((int)Game_Control.Res_Value_8 - (int)Table_formula.Cost_Res_1[(int)Craft_Control.ItemCraft_Rank] * (int)Craft_Control.Value_toCraft);
				Game_Control.Res_Value_7 = (ObscuredInt)((int)Game_Control.Res_Value_7 - (int)Table_formula.Cost_Res_2[(int)Craft_Control.ItemCraft_Rank] * (int)Craft_Control.Value_toCraft);
				Game_Control.Res_Value_6 = (ObscuredInt)((int)Game_Control.Res_Value_6 - (int)Table_formula.Cost_Res_3[(int)Craft_Control.ItemCraft_Rank] * (int)Craft_Control.Value_toCraft);
				Game_Control.GC.Text_Res_value_6.text = "[b]" + Game_Control.Res_Value_6;
				Game_Control.GC.Text_Res_value_7.text = "[b]" + Game_Control.Res_Value_7;
				Game_Control.GC.Text_Res_value_8.text = "[b]" + Game_Control.Res_Value_8;
				ObscuredPrefs.SetInt("Res_Value_6", (int)Game_Control.Res_Value_6);
				ObscuredPrefs.SetInt("Res_Value_7", (int)Game_Control.Res_Value_7);
				ObscuredPrefs.SetInt("Res_Value_8", (int)Game_Control.Res_Value_8);
				break;
			// Highest handled case: resources 9, 8 and 7 are charged. A resource_in_memory above 9
			// matches no case.
			case 9:
				Game_Control.Res_Value_9 = (ObscuredInt)((int)Game_Control.Res_Value_9 - (int)Table_formula.Cost_Res_1[(int)Craft_Control.ItemCraft_Rank] * (int)Craft_Control.Value_toCraft);
				Game_Control.Res_Value_8 = (ObscuredInt)((int)Game_Control.Res_Value_8 - (int)Table_formula.Cost_Res_2[(int)Craft_Control.ItemCraft_Rank] * (int)Craft_Control.Value_toCraft);
				Game_Control.Res_Value_7 = (ObscuredInt)((int)Game_Control.Res_Value_7 - (int)Table_formula.Cost_Res_3[(int)Craft_Control.ItemCraft_Rank] * (int)Craft_Control.Value_toCraft);
				Game_Control.GC.Text_Res_value_7.text = "[b]" + Game_Control.Res_Value_7;
				Game_Control.GC.Text_Res_value_8.text = "[b]" + Game_Control.Res_Value_8;
				Game_Control.GC.Text_Res_value_9.text = "[b]" + Game_Control.Res_Value_9;
				ObscuredPrefs.SetInt("Res_Value_7", (int)Game_Control.Res_Value_7);
				ObscuredPrefs.SetInt("Res_Value_8", (int)Game_Control.Res_Value_8);
				ObscuredPrefs.SetInt("Res_Value_9", (int)Game_Control.Res_Value_9);
				break;
			}
			// The progress label starts at zero against the new Need_Craft target. The format
			// string inserts thousands separators, so 1234 shows as "1,234".
			Control_Click.CC.Text_Craft_Progress.text = "[b]0 / " + string.Format("{0:#,###0}", Control_Click.Need_Craft) + " (0%)";
			// Called after the deductions above, so any Res_Value fields it reads already reflect
			// this craft's cost.
			this.CheckResourceNeedToCraft_FirstView();
			// Builds the sprite name from type and rank. For example, type 3 and rank 2 give
			// "item_3_2".
			Game_Control.GC.Current_Craft_Image.spriteName = string.Concat(new object[]
			{
				"item_",
				Craft_Control.ItemCraft_Type,
				"_",
				Craft_Control.ItemCraft_Rank
			});
			if (Craft_Control.ItemCraft_Type != 8)
			{
				Game_Control.GC.Current_Craft_Image.width = 60;
			}
			else
			{
				Game_Control.GC.Current_Craft_Image.width = 50;
			}
			// Persists the multiplier, zeroed progress, click target, in-process flag, rank and
			// type. These mirror the in-memory values set earlier in this method.
			ObscuredPrefs.SetInt("Value_toCraft", (int)Craft_Control.Value_toCraft);
			ObscuredPrefs.SetDouble("Current_progress", 0.0);
			ObscuredPrefs.SetDouble("Need_Craft", (double)Control_Click.Need_Craft);
			Game_Control.CraftInProcess = true;
			ObscuredPrefs.SetBool("CraftInProcess", true);
			ObscuredPrefs.SetInt("ItemCraft_Rank", (int)Craft_Control.ItemCraft_Rank);
			ObscuredPrefs.SetInt("ItemCraft_Type", (int)Craft_Control.ItemCraft_Type);
			// The localization key is "name_{type}_{rank}". With Value_toCraft = 3 the label reads
			// the localized name followed by " (x3)".
			if (Craft_Control.Value_toCraft == 1)
			{
				Game_Control.GC.Text_Name_Item_Craft.text = Localization.Get("name_" + Craft_Control.ItemCraft_Type + "_" + Craft_Control.ItemCraft_Rank, true);
			}
			else
			{
				Game_Control.GC.Text_Name_Item_Craft.text = string.Concat(new object[]
				{
					Localization.Get("name_" + Craft_Control.ItemCraft_Type + "_" + Craft_Control.ItemCraft_Rank, true),
					" (x",
					Craft_Control.Value_toCraft,
					")"
				});
			}
			ObscuredPrefs.SetString("name_slot_created", Craft_Control.name_slot_created);
			// Runs after the new craft state is in place, so CheckBonusCraft sees the current
			// type, rank and multiplier.
			Game_Control.GC.CheckBonusCraft();
			// Set only after all charges and saves are done, which closes the guard checked at the
			// start of the method.
			Game_Control.block_double_click = true;
			// Recalculates forge upgrade requirements only below level 40, matching the earlier
			// condition that hid the upgrade button.
			if (Game_Control.Level_Forge < 40)
			{
				Game_Control.GC.CheckHowMuchResNeedToUpgradeForge();
			}
			// Starting a craft advances the tutorial only when it is at step 2.
			if (Game_Control.Tutorial_Step == 2)
			{
				Tutorial_Control.TC.Tutorial_Step();
			}
		}
	}
}
