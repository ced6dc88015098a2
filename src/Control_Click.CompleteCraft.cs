/*
 * Finishes a pending craft and applies its results. It shows one result icon per crafted item,
 * adds each item to the warehouse, and saves the changed counters through ObscuredPrefs. The
 * recipe held in Craft_Control (type, rank, quantity and selected item) drives every step, and the
 * method returns early when no item is selected. It then re-enables the craft UI, clears the
 * in-progress flag, and updates the recipe's created count, level and skill points. Next it
 * updates a per-type statistic and, for items of the forge's current rank, the forge-upgrade
 * progress. While the forge is below level 40, it ends by recounting the forge's upgrade needs.
 */
using System;
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

public partial class Control_Click : MonoBehaviour {

	/// <summary>
	/// Reads the Craft_Control statics set when the craft started; this method does not clear
	/// Value_toCraft or the selection, so a second call for the same craft would add every counter
	/// again.
	/// </summary>
	public void CompleteCraft () {
		// Every later step reads Selected_Craft_Item, so without a selected recipe nothing is
		// done.
		if (Craft_Control.Selected_Craft_Item == null) {
			return;
		}

		// Reset here and raised once per pass of the loop below, so after the call it equals the
		// number of items made in this batch.
		CheckHowMuchCreate = 0;

		// All ten result icons are hidden first so that icons left from a larger earlier batch do
		// not stay visible.
		for (int k = 0; k < 10; k++) {
			if (Created_Item[k].activeSelf) {
				NGUITools.SetActive(Created_Item[k], false);
			}
		}
		// Shows one icon per crafted item and adds one item to the warehouse per pass; the sprite
		// name is item_<type>_<rank>, e.g. type 8 rank 3 gives item_8_3.
		for (int k = 0; k < Craft_Control.Value_toCraft; k++) {
			NGUITools.SetActive(Created_Item[k], true);
			Created_Item[k].GetComponent<Item>().Item_sprite.spriteName = "item_"+Craft_Control.ItemCraft_Type+"_"+Craft_Control.ItemCraft_Rank;
			Game_Control.Stat_ItemCreate++;
			Game_Control.GC.AddItemToWarehouse(1);
			CheckHowMuchCreate++;
		}

		// Sorting runs once, after the whole batch is in the warehouse, rather than once per item.
		Game_Control.GC.LaunchSort();

		// Stat_ItemCreate was raised per item in the loop above and is saved once here.
		ObscuredPrefs.SetInt("Stat_ItemCreate", Game_Control.Stat_ItemCreate);

		Game_Control.GC.Grid_Warehouse.enabled = true;
		NGUITools.SetActive(Game_Control.GC.Button_Start_Craft, true);

		// The forge upgrade button is shown only below forge level 40 and only after Tutorial_Step
		// has reached 7.
		if (Game_Control.Level_Forge < 40 && Game_Control.Tutorial_Step >= 7)
		{
			NGUITools.SetActive(Game_Control.GC.Button_Upgrade_Forge, true);
		}
		if (Game_Control.Gem_ID > 10000000)
		{
			NGUITools.SetActive(Game_Control.GC.Button_Upgrade_Gems.gameObject, true);
		}

		// The flag is cleared both in memory and in saved prefs, so a reload does not find the
		// craft still running.
		Game_Control.CraftInProcess = false;
		ObscuredPrefs.SetBool("CraftInProcess", false);

		// Holds the count from before this batch; it must be read before the increment below,
		// because the skill-point gain is computed from both the old and the new count.
		ObscuredInt BufferInt = Craft_Control.Selected_Craft_Item.Total_created;

		Craft_Control.Selected_Craft_Item.Total_created += Craft_Control.Value_toCraft;

		Statistic.Stat_Total_Create += Craft_Control.Value_toCraft;
		ObscuredPrefs.SetInt("Stat_Total_Create", Statistic.Stat_Total_Create);
		// The localized Stat_Total_Create text is used as a format pattern, with the new total as
		// its argument.
		Statistic.Stat.Text_Stat_Total_Create.text ="" + string.Format(Localization.Get("Stat_Total_Create",true), (object)Statistic.Stat_Total_Create);

		// Per-recipe keys are built from type and rank, e.g. Total_created_craft_item_8_3, which
		// matches the sprite naming above.
		ObscuredPrefs.SetInt("Total_created_craft_item_" + Craft_Control.ItemCraft_Type + "_" + Craft_Control.ItemCraft_Rank, Craft_Control.Selected_Craft_Item.Total_created);
		ObscuredPrefs.SetString("name_slot_created", "_");
		// The level rises by one for every 5 items made, and the label shows Level+1, so a count
		// of 0 to 4 reads as level 1.
		Craft_Control.Selected_Craft_Item.Level = Craft_Control.Selected_Craft_Item.Total_created / 5;
		Craft_Control.Selected_Craft_Item.Text_Level_item.text = "[b]"+(Craft_Control.Selected_Craft_Item.Level+1);
		// One point is gained for each multiple of 5 crossed by this batch; e.g. 13 before and 4
		// crafted gives 17/5 - 13/5 = 3 - 2 = 1 point, Level 3 and the label [b]4.
		Craft_Control.Selected_Craft_Item.Points_skill += Craft_Control.Selected_Craft_Item.Total_created / 5 - BufferInt / 5;
		ObscuredPrefs.SetInt("Points_skill_" + Craft_Control.ItemCraft_Type + "_" + Craft_Control.ItemCraft_Rank, Craft_Control.Selected_Craft_Item.Points_skill);

		// The free-point marker is shown only when this batch crossed at least one multiple of 5
		// and at least one of the eight bonuses is below its limit (50, 100, 100, 5, 10, 100, 100,
		// 100); it is never hidden here.
		if (Craft_Control.Selected_Craft_Item.Total_created / 5 - BufferInt / 5 >= 1 && (
			Craft_Control.Selected_Craft_Item.Bonus[0] < 50
				|| Craft_Control.Selected_Craft_Item.Bonus[1] < 100
				|| Craft_Control.Selected_Craft_Item.Bonus[2] < 100
				|| Craft_Control.Selected_Craft_Item.Bonus[3] < 5
				|| Craft_Control.Selected_Craft_Item.Bonus[4] < 10
				|| Craft_Control.Selected_Craft_Item.Bonus[5] < 100
				|| Craft_Control.Selected_Craft_Item.Bonus[6] < 100
				|| Craft_Control.Selected_Craft_Item.Bonus[7] < 100
			))
			{
				NGUITools.SetActive(Craft_Control.Selected_Craft_Item.Znak_Free_Point, true);
			}



		// Each handled type adds the batch to its lifetime statistic, saves it and refreshes its
		// label. Text_forge_need_item_count has its own order: weapon 0, armor 1, shin pad 2,
		// helmet 3, shoulder pad 4, bracer 5, boots 6, belt 7, necklace 8, ring 9.
		switch (Craft_Control.ItemCraft_Type)
		{
			case 0: // Броня
				Statistic.Stat_Total_Armor += Craft_Control.Value_toCraft;
				ObscuredPrefs.SetInt("Stat_Total_Armor", Statistic.Stat_Total_Armor);
				Statistic.Stat.Text_Stat_Create_Armor.text = "" + string.Format(Localization.Get("Stat_Create_Armor", true), (object)Statistic.Stat_Total_Armor);

				// Forge progress counts only items whose rank equals the current forge level, and
				// only while the forge level differs from the length of that type's Craft_Slot
				// array.
				if (Craft_Control.ItemCraft_Rank == Game_Control.Level_Forge)
				{
					if (Game_Control.Level_Forge != Game_Control.GC.Craft_Slot_Armor.Length)
					{
						Game_Control.Curr_Exp_Craft_Armor += Craft_Control.Value_toCraft;
						// The saved key ends in the type number (0 for armor), not in the label
						// index used on the next line.
						ObscuredPrefs.SetInt("Curr_Exp_Craft_0" , Game_Control.Curr_Exp_Craft_Armor);
						// Progress is shown against 10 and is not capped here, so a batch of 4 on
						// top of 8 shows 12 / 10.
						Game_Control.GC.Text_forge_need_item_count[1].text = "" + Game_Control.Curr_Exp_Craft_Armor + " / 10";
						if (Game_Control.Curr_Exp_Craft_Armor >= 10)
						{
							// The label turns green once the count reaches 10; nothing here turns
							// it back.
							Game_Control.GC.Text_forge_need_item_count[1].color = Color.green;
						}
					}
				}
				break;
			case 1: // Пояс
				Statistic.Stat_Total_Belt += Craft_Control.Value_toCraft;
				ObscuredPrefs.SetInt("Stat_Total_Belt", Statistic.Stat_Total_Belt);
				Statistic.Stat.Text_Stat_Create_Belt.text = "" + string.Format(Localization.Get("Stat_Create_Belt", true), (object)Statistic.Stat_Total_Belt);

				if (Craft_Control.ItemCraft_Rank == Game_Control.Level_Forge)
				{
					if (Game_Control.Level_Forge != Game_Control.GC.Craft_Slot_Belts.Length)
					{
						Game_Control.Curr_Exp_Craft_Belt += Craft_Control.Value_toCraft;
						// The key suffix 1 is the belt type number, while its label sits at index
						// 7.
						ObscuredPrefs.SetInt("Curr_Exp_Craft_1" , Game_Control.Curr_Exp_Craft_Belt);
						Game_Control.GC.Text_forge_need_item_count[7].text = "" + Game_Control.Curr_Exp_Craft_Belt + " / 10";
						if (Game_Control.Curr_Exp_Craft_Belt >= 10)
						{
							Game_Control.GC.Text_forge_need_item_count[7].color = Color.green;
						}
					}
				}
				break;
			case 2: // Boots
				Statistic.Stat_Total_Boots += Craft_Control.Value_toCraft;
				ObscuredPrefs.SetInt("Stat_Total_Boots", Statistic.Stat_Total_Boots);
				Statistic.Stat.Text_Stat_Create_Boots.text = "" + string.Format(Localization.Get("Stat_Create_Boots", true), (object)Statistic.Stat_Total_Boots);

				if (Craft_Control.ItemCraft_Rank == Game_Control.Level_Forge)
				{
					if (Game_Control.Level_Forge != Game_Control.GC.Craft_Slot_Boots.Length)
					{
						Game_Control.Curr_Exp_Craft_Boots += Craft_Control.Value_toCraft;
						// The key suffix 2 is the boots type number, while its label sits at index
						// 6.
						ObscuredPrefs.SetInt("Curr_Exp_Craft_2" , Game_Control.Curr_Exp_Craft_Boots);
						Game_Control.GC.Text_forge_need_item_count[6].text = "" + Game_Control.Curr_Exp_Craft_Boots + " / 10";
						if (Game_Control.Curr_Exp_Craft_Boots >= 10)
						{
							Game_Control.GC.Text_forge_need_item_count[6].color = Color.green;
						}
					}
				}
				break;
			case 3: // Наручи
				Statistic.Stat_Total_Bracer += Craft_Control.Value_toCraft;
				ObscuredPrefs.SetInt("Stat_Total_Bracer", Statistic.Stat_Total_Bracer);
				Statistic.Stat.Text_Stat_Create_Bracer.text = "" + string.Format(Localization.Get("Stat_Create_Bracer", true), (object)Statistic.Stat_Total_Bracer);
				
				if (Craft_Control.ItemCraft_Rank == Game_Control.Level_Forge)
				{
					if (Game_Control.Level_Forge != Game_Control.GC.Craft_Slot_Bracer.Length)
					{
						Game_Control.Curr_Exp_Craft_Bracer += Craft_Control.Value_toCraft;
						// The key suffix 3 is the bracer type number, while its label sits at
						// index 5.
						ObscuredPrefs.SetInt("Curr_Exp_Craft_3" , Game_Control.Curr_Exp_Craft_Bracer);
						Game_Control.GC.Text_forge_need_item_count[5].text = "" + Game_Control.Curr_Exp_Craft_Bracer + " / 10";
						if (Game_Control.Curr_Exp_Craft_Bracer >= 10)
						{
							Game_Control.GC.Text_forge_need_item_count[5].color = Color.green;
						}
					}
				}
				break;
			case 4: // Браслет
				break;
			case 5: // Helmet
				Statistic.Stat_Total_Helmet += Craft_Control.Value_toCraft;
				ObscuredPrefs.SetInt("Stat_Total_Helmet", Statistic.Stat_Total_Helmet);
				Statistic.Stat.Text_Stat_Create_Helmet.text = "" + string.Format(Localization.Get("Stat_Create_Helmet", true), (object)Statistic.Stat_Total_Helmet);

				if (Craft_Control.ItemCraft_Rank == Game_Control.Level_Forge)
				{
					if (Game_Control.Level_Forge != Game_Control.GC.Craft_Slot_Helmet.Length)
					{
						Game_Control.Curr_Exp_Craft_Helmet += Craft_Control.Value_toCraft;
						// The key suffix 5 is the helmet type number, while its label sits at
						// index 3.
						ObscuredPrefs.SetInt("Curr_Exp_Craft_5" , Game_Control.Curr_Exp_Craft_Helmet);
						Game_Control.GC.Text_forge_need_item_count[3].text = "" + Game_Control.Curr_Exp_Craft_Helmet + " / 10";
						if (Game_Control.Curr_Exp_Craft_Helmet >= 10)
						{
							Game_Control.GC.Text_forge_need_item_count[3].color = Color.green;
						}
					}
				}
				break;
			case 6: // ShinPad
				Statistic.Stat_Total_ShinPad += Craft_Control.Value_toCraft;
				ObscuredPrefs.SetInt("Stat_Total_ShinPad", Statistic.Stat_Total_ShinPad);
				Statistic.Stat.Text_Stat_Create_ShinPad.text = "" + string.Format(Localization.Get("Stat_Create_ShinPad", true), (object)Statistic.Stat_Total_ShinPad);
				

				// This case uses the same two conditions as the other types, joined into one test.
				if (Craft_Control.ItemCraft_Rank == Game_Control.Level_Forge && Game_Control.Level_Forge != Game_Control.GC.Craft_Slot_ShinPad.Length)
				{
					Game_Control.Curr_Exp_Craft_ShinPad += Craft_Control.Value_toCraft;
					ObscuredPrefs.SetInt("Curr_Exp_Craft_6", Game_Control.Curr_Exp_Craft_ShinPad);
					Game_Control.GC.Text_forge_need_item_count[2].text = "" + Game_Control.Curr_Exp_Craft_ShinPad + " / 10";
					if (Game_Control.Curr_Exp_Craft_ShinPad >= 10)
					{
						Game_Control.GC.Text_forge_need_item_count[2].color = Color.green;
					}
				}
				break;
			case 7: // ShoulderPad
				Statistic.Stat_Total_ShoulderPad += Craft_Control.Value_toCraft;
				ObscuredPrefs.SetInt("Stat_Total_ShoulderPad", Statistic.Stat_Total_ShoulderPad);
				Statistic.Stat.Text_Stat_Create_ShoulderPad.text = "" + string.Format(Localization.Get("Stat_Create_ShoulderPad", true), (object)Statistic.Stat_Total_ShoulderPad);
				
				if (Craft_Control.ItemCraft_Rank == Game_Control.Level_Forge)
				{
					if (Game_Control.Level_Forge != Game_Control.GC.Craft_Slot_ShoulderPad.Length)
					{
						Game_Control.Curr_Exp_Craft_ShoulderPad += Craft_Control.Value_toCraft;
						// The key suffix 7 is the shoulder pad type number, while its label sits
						// at index 4.
						ObscuredPrefs.SetInt("Curr_Exp_Craft_7", Game_Control.Curr_Exp_Craft_ShoulderPad);
						Game_Control.GC.Text_forge_need_item_count[4].text = "" + Game_Control.Curr_Exp_Craft_ShoulderPad + " / 10";
						if (Game_Control.Curr_Exp_Craft_ShoulderPad >= 10)
						{
							Game_Control.GC.Text_forge_need_item_count[4].color = Color.green;
						}
					}
				}
				break;
			case 8: // Оружие
				Statistic.Stat_Total_Weapon += Craft_Control.Value_toCraft;
				ObscuredPrefs.SetInt("Stat_Total_Weapon", Statistic.Stat_Total_Weapon);
				Statistic.Stat.Text_Stat_Create_Weapon.text = "" + string.Format(Localization.Get("Stat_Create_Weapon", true), (object)Statistic.Stat_Total_Weapon);
				if (Craft_Control.ItemCraft_Rank == Game_Control.Level_Forge)
				{
					if (Game_Control.Level_Forge != Game_Control.GC.Craft_Slot_Weapon.Length)
					{
						Game_Control.Curr_Exp_Craft_Weapon += Craft_Control.Value_toCraft;
						// The key suffix 8 is the weapon type number, while its label sits at
						// index 0.
						ObscuredPrefs.SetInt("Curr_Exp_Craft_8" , Game_Control.Curr_Exp_Craft_Weapon);
						Game_Control.GC.Text_forge_need_item_count[0].text = "" + Game_Control.Curr_Exp_Craft_Weapon + " / 10";
						if (Game_Control.Curr_Exp_Craft_Weapon >= 10)
						{
							Game_Control.GC.Text_forge_need_item_count[0].color = Color.green;
						}
					}
				}
				break;
			case 9: // Amulet
				break;
			case 10: // Ожерелье
				Statistic.Stat_Total_Necklace += Craft_Control.Value_toCraft;
				ObscuredPrefs.SetInt("Stat_Total_Necklace", Statistic.Stat_Total_Necklace);
				Statistic.Stat.Text_Stat_Create_Necklace.text = "" + string.Format(Localization.Get("Stat_Create_Necklace", true), (object)Statistic.Stat_Total_Necklace);
				if (Craft_Control.ItemCraft_Rank == Game_Control.Level_Forge)
				{
					if (Game_Control.Level_Forge != Game_Control.GC.Craft_Slot_Necklace.Length)
					{
						Game_Control.Curr_Exp_Craft_Necklace += Craft_Control.Value_toCraft;
						// The key suffix 10 is the necklace type number, while its label sits at
						// index 8.
						ObscuredPrefs.SetInt("Curr_Exp_Craft_10" , Game_Control.Curr_Exp_Craft_Necklace);
						Game_Control.GC.Text_forge_need_item_count[8].text = "" + Game_Control.Curr_Exp_Craft_Necklace + " / 10";
						if (Game_Control.Curr_Exp_Craft_Necklace >= 10)
						{
							Game_Control.GC.Text_forge_need_item_count[8].color = Color.green;
						}
					}
				}
				break;
			case 11: // Кольцо
				Statistic.Stat_Total_Ring += Craft_Control.Value_toCraft;
				ObscuredPrefs.SetInt("Stat_Total_Ring", Statistic.Stat_Total_Ring);
				Statistic.Stat.Text_Stat_Create_Ring.text = "" + string.Format(Localization.Get("Stat_Create_Ring", true), (object)Statistic.Stat_Total_Ring);
				if (Craft_Control.ItemCraft_Rank == Game_Control.Level_Forge)
				{
					if (Game_Control.Level_Forge != Game_Control.GC.Craft_Slot_Rings.Length)
					{
						Game_Control.Curr_Exp_Craft_Ring += Craft_Control.Value_toCraft;
						// The key suffix 11 is the ring type number, while its label sits at index
						// 9.
						ObscuredPrefs.SetInt("Curr_Exp_Craft_11" , Game_Control.Curr_Exp_Craft_Ring);
						Game_Control.GC.Text_forge_need_item_count[9].text = "" + Game_Control.Curr_Exp_Craft_Ring + " / 10";
						if (Game_Control.Curr_Exp_Craft_Ring >= 10)
						{
							Game_Control.GC.Text_forge_need_item_count[9].color = Color.green;
						}
					}
				}
				break;
			
		}

		// Решил в открытых кузнеях не считать
		if (Game_Control.Level_Forge < 40)
		{
			// This runs after the switch so the recount sees the progress counters already updated
			// for this batch.
			Game_Control.GC.CheckHowMuchResNeedToUpgradeForge();
		}
		
	}
}
