/*
 * Fills the shared crafting panel on Game_Control.GC with the data of the craft slot this
 * component belongs to. initCraft first checks whether the slot's rank is open for the current
 * forge level. If it is, it shows the item name, progress toward the next batch of five crafts,
 * skill-point text and eight bonus rows; if not, it shows a lock notice instead. In both cases it
 * then moves the selection highlight onto this slot, resets the craft quantity to one, and shows
 * click and gold costs lowered by two of the bonuses. Last, it stores this slot in the selection
 * fields before CheckResourceNeedToCraft_FirstView and UpdateCraftButtons run.
 */
using System;
using UnityEngine;
using System.Security.Cryptography;
using CodeStage.AntiCheat;
using CodeStage.AntiCheat.ObscuredTypes;


public partial class Craft_Control : MonoBehaviour
{
	/// <summary>
	/// Runs when this slot is selected and rebuilds every value the shared panel shows for it. It
	/// reads Bonus, Points_skill, Total_created and Level from this instance, and forge and
	/// experience values from Game_Control.
	/// </summary>
	void initCraft()
{
        Game_Control.GC.Select_Craft_Light.localScale = new Vector2(1f, 1f);

		// Plays the default clip of the Animation component on this GameObject, so the object
		// needs one, or GetComponent returns null and this line throws.
		GetComponent<Animation>().Play();

		// checkCurrentCraft gets the forge level and is read by the unlock test below.
		// checkCurrentCraft2 gets the craft experience for the selected type and is not read again
		// in this method.
		checkCurrentCraft = Game_Control.Level_Forge;
		// The Craft and Windows cases assign nothing, so for those types checkCurrentCraft2 keeps
		// whatever value it held before.
		switch (CurrentType_ItemCraft) {
			case AllEnum.Type_Item.Armor: { checkCurrentCraft2 = Game_Control.Curr_Exp_Craft_Armor; }
			break;
			case AllEnum.Type_Item.Belt: { checkCurrentCraft2 = Game_Control.Curr_Exp_Craft_Belt; }
			break;
			case AllEnum.Type_Item.Boots: { checkCurrentCraft2 = Game_Control.Curr_Exp_Craft_Boots; }
			break;
			case AllEnum.Type_Item.Bracer: { checkCurrentCraft2 = Game_Control.Curr_Exp_Craft_Bracer; }
			break;
			case AllEnum.Type_Item.Craft: {  }
			break;
			case AllEnum.Type_Item.Helmet: { checkCurrentCraft2 = Game_Control.Curr_Exp_Craft_Helmet; }
			break;
			case AllEnum.Type_Item.ShinPad: { checkCurrentCraft2 = Game_Control.Curr_Exp_Craft_ShinPad; }
			break;
			case AllEnum.Type_Item.ShoulderPad: { checkCurrentCraft2 = Game_Control.Curr_Exp_Craft_ShoulderPad; }
			break;
			case AllEnum.Type_Item.Weapon: { checkCurrentCraft2 = Game_Control.Curr_Exp_Craft_Weapon; }
			break;
			case AllEnum.Type_Item.Windows: {  }
			break;
			case AllEnum.Type_Item.Necklace: { checkCurrentCraft2 = Game_Control.Curr_Exp_Craft_Necklace; }
			break;
			case AllEnum.Type_Item.Ring: { checkCurrentCraft2 = Game_Control.Curr_Exp_Craft_Ring; }
			break;
		}
		// checkCurrentCraft was just set to Level_Forge, so both halves test the same thing: rank
		// must not exceed forge level. Forge 3 with rank 2 opens the details; rank 4 takes the
		// lock branch.
		if ((int)CurrentRank_ItemCraft <= (int)checkCurrentCraft && (int)Game_Control.Level_Forge >= (int)CurrentRank_ItemCraft) {
			NGUITools.SetActive(Game_Control.GC.All_Attrib_Craft.gameObject, true);
			NGUITools.SetActive(Game_Control.GC.Info_Lock_Craft.gameObject, false);

			// The chained assignment gives this slot's icon sprite to three panel widgets at once.
			Game_Control.GC.Craft_Panel_Item_Craft.spriteName = Game_Control.GC.Icon_bonus_craft.spriteName = Game_Control.GC.Icon_bonus_craft_shadow.spriteName = Current_Sprite_item.spriteName;
			// The localization key is built from the type and rank text, as in "name_" + type +
			// "_" + rank; "[b]" is NGUI bold markup.
			Game_Control.GC.Text_Craft_Name.text = "[b]" + Localization.Get("name_" + CurrentType_ItemCraft + "_" + CurrentRank_ItemCraft, true);
			// Progress runs in batches of five crafts: 12 created gives 12 % 5 = 2, shown as
			// "2/5".
			Game_Control.GC.Text_level_item_modify.text = "[b]" + (int)Total_created % 5 + "/5";
			// The cast to float before dividing keeps the fraction; 2 / 5f gives a fill of 0.4
			// rather than integer 0.
			Game_Control.GC.Line_item_progress.fillAmount = ((float)((int)Total_created % 5) / 5f);
			// Level is shown one higher than stored, so a stored 0 displays as 1.
			Game_Control.GC.Text_bonus_craft_level.text = "[b]" + ((int)Level + 1);
			Game_Control.GC.Text_Name_Quality_Smal_bonus_craft.text = string.Empty + (int)CurrentRank_ItemCraft;
			// Crafts left until the next batch is 5 - n % 5. For 12 created this is 3; at any
			// multiple of five it is 5, never 0.
			Game_Control.GC.Text_Bonus_next_info.text = string.Format(Localization.Get("info_bonus_craft", true), (5 - (int)Total_created % 5), Localization.Get("name_" + CurrentType_ItemCraft + "_" + CurrentRank_ItemCraft, true));
			Game_Control.GC.Text_Bonus_skillpoint_info.text = string.Format(Localization.Get("info_point_bonus_craft", true), Points_skill);
			// Copies this slot's Znak_Free_Point visibility onto the shared progress button, and
			// switches it only when the two states differ.
			if ((Znak_Free_Point.activeSelf) && (!Game_Control.GC.Znak_Free_Point_Progress_button.activeSelf)) {
				NGUITools.SetActive(Game_Control.GC.Znak_Free_Point_Progress_button, true);
			} else {
				if ((!Znak_Free_Point.activeSelf) && (Game_Control.GC.Znak_Free_Point_Progress_button.activeSelf)) {
					NGUITools.SetActive(Game_Control.GC.Znak_Free_Point_Progress_button, false);
				}
			}
			// All eight bonus rows follow one pattern. At or above the row's cap, the plus icon
			// hides, a max label shows, and the button turns dark with its collider off. Below the
			// cap, the button is lit and clickable only if enough skill points remain. Row 1 has a
			// cap of 50.
			if ((int)Bonus[0] > 0) {
				if ((int)Bonus[0] >= 50) {
					NGUITools.SetActive(Game_Control.GC.Icon_bonus_plus_1, false);
					NGUITools.SetActive(Game_Control.GC.Text_Bonus_1_max, true);
					Game_Control.GC.Button_Upgrade_Bonus[0].spriteName = "Button Turquoise A2_black";
					Game_Control.GC.Button_Upgrade_Bonus[0].GetComponent<BoxCollider>().enabled = false;
				} else {
					if ((int)Points_skill > 0) {
						NGUITools.SetActive(Game_Control.GC.Icon_bonus_plus_1, true);
						NGUITools.SetActive(Game_Control.GC.Text_Bonus_1_max, false);
						Game_Control.GC.Button_Upgrade_Bonus[0].spriteName = "Button Turquoise A2";
						Game_Control.GC.Button_Upgrade_Bonus[0].GetComponent<BoxCollider>().enabled = true;
					} else {
						NGUITools.SetActive(Game_Control.GC.Icon_bonus_plus_1, true);
						NGUITools.SetActive(Game_Control.GC.Text_Bonus_1_max, false);
						Game_Control.GC.Button_Upgrade_Bonus[0].spriteName = "Button Turquoise A2_black";
						Game_Control.GC.Button_Upgrade_Bonus[0].GetComponent<BoxCollider>().enabled = false;
					}
				}
				// The displayed value is 0.2 per level, so Bonus[0] = 25 shows 5. The product is a
				// double and passes to string.Format as the {0} argument.
				Game_Control.GC.Text_Bonus_info_1.text = string.Format(Localization.Get("Text_Bonus_info_1", true), (0.2 * (int)Bonus[0]));
				Game_Control.GC.Text_Bonus_info_1.alpha = 1f;
			} else {
				if ((int)Points_skill > 0) {
					NGUITools.SetActive(Game_Control.GC.Icon_bonus_plus_1, true);
					NGUITools.SetActive(Game_Control.GC.Text_Bonus_1_max, false);
					Game_Control.GC.Button_Upgrade_Bonus[0].spriteName = "Button Turquoise A2";
					Game_Control.GC.Button_Upgrade_Bonus[0].GetComponent<BoxCollider>().enabled = true;
				} else {
					NGUITools.SetActive(Game_Control.GC.Icon_bonus_plus_1, true);
					NGUITools.SetActive(Game_Control.GC.Text_Bonus_1_max, false);
					Game_Control.GC.Button_Upgrade_Bonus[0].spriteName = "Button Turquoise A2_black";
					Game_Control.GC.Button_Upgrade_Bonus[0].GetComponent<BoxCollider>().enabled = false;
				}
				Game_Control.GC.Text_Bonus_info_1.text = Localization.Get("Text_Bonus_info_1_empty", true);
				Game_Control.GC.Text_Bonus_info_1.alpha = 0.4f;
			}
			if ((int)Bonus[1] > 0) {
				if ((int)Bonus[1] >= 100) {
					NGUITools.SetActive(Game_Control.GC.Icon_bonus_plus_2, false);
					NGUITools.SetActive(Game_Control.GC.Text_Bonus_2_max, true);
					Game_Control.GC.Button_Upgrade_Bonus[1].spriteName = "Button Turquoise A2_black";
					Game_Control.GC.Button_Upgrade_Bonus[1].GetComponent<BoxCollider>().enabled = false;
				} else {
					if ((int)Points_skill > 0) {
						NGUITools.SetActive(Game_Control.GC.Icon_bonus_plus_2, true);
						NGUITools.SetActive(Game_Control.GC.Text_Bonus_2_max, false);
						Game_Control.GC.Button_Upgrade_Bonus[1].spriteName = "Button Turquoise A2";
						Game_Control.GC.Button_Upgrade_Bonus[1].GetComponent<BoxCollider>().enabled = true;
					} else {
						NGUITools.SetActive(Game_Control.GC.Icon_bonus_plus_2, true);
						NGUITools.SetActive(Game_Control.GC.Text_Bonus_2_max, false);
						Game_Control.GC.Button_Upgrade_Bonus[1].spriteName = "Button Turquoise A2_black";
						Game_Control.GC.Button_Upgrade_Bonus[1].GetComponent<BoxCollider>().enabled = false;
					}
				}
				// Bonus[1] = 40 displays 20.
				Game_Control.GC.Text_Bonus_info_2.text = string.Format(Localization.Get("Text_Bonus_info_2", true), (0.5 * (int)Bonus[1]));
				Game_Control.GC.Text_Bonus_info_2.alpha = 1f;
			} else {
				if ((int)Points_skill > 0) {
					NGUITools.SetActive(Game_Control.GC.Icon_bonus_plus_2, true);
					NGUITools.SetActive(Game_Control.GC.Text_Bonus_2_max, false);
					Game_Control.GC.Button_Upgrade_Bonus[1].spriteName = "Button Turquoise A2";
					Game_Control.GC.Button_Upgrade_Bonus[1].GetComponent<BoxCollider>().enabled = true;
				} else {
					NGUITools.SetActive(Game_Control.GC.Icon_bonus_plus_2, true);
					NGUITools.SetActive(Game_Control.GC.Text_Bonus_2_max, false);
					Game_Control.GC.Button_Upgrade_Bonus[1].spriteName = "Button Turquoise A2_black";
					Game_Control.GC.Button_Upgrade_Bonus[1].GetComponent<BoxCollider>().enabled = false;
				}
				Game_Control.GC.Text_Bonus_info_2.text = Localization.Get("Text_Bonus_info_2_empty", true);
				Game_Control.GC.Text_Bonus_info_2.alpha = 0.4f;
			}
			if ((int)Bonus[2] > 0) {
				if ((int)Bonus[2] >= 100) {
					NGUITools.SetActive(Game_Control.GC.Icon_bonus_plus_3, false);
					NGUITools.SetActive(Game_Control.GC.Text_Bonus_3_max, true);
					Game_Control.GC.Button_Upgrade_Bonus[2].spriteName = "Button Turquoise A2_black";
					Game_Control.GC.Button_Upgrade_Bonus[2].GetComponent<BoxCollider>().enabled = false;
				} else {
					if ((int)Points_skill > 0) {
						NGUITools.SetActive(Game_Control.GC.Icon_bonus_plus_3, true);
						NGUITools.SetActive(Game_Control.GC.Text_Bonus_3_max, false);
						Game_Control.GC.Button_Upgrade_Bonus[2].spriteName = "Button Turquoise A2";
						Game_Control.GC.Button_Upgrade_Bonus[2].GetComponent<BoxCollider>().enabled = true;
					} else {
						NGUITools.SetActive(Game_Control.GC.Icon_bonus_plus_3, true);
						NGUITools.SetActive(Game_Control.GC.Text_Bonus_3_max, false);
						Game_Control.GC.Button_Upgrade_Bonus[2].spriteName = "Button Turquoise A2_black";
						Game_Control.GC.Button_Upgrade_Bonus[2].GetComponent<BoxCollider>().enabled = false;
					}
				}
				Game_Control.GC.Text_Bonus_info_3.text = string.Format(Localization.Get("Text_Bonus_info_3", true), (0.5 * (int)Bonus[2]));
				Game_Control.GC.Text_Bonus_info_3.alpha = 1f;
			} else {
				if ((int)Points_skill > 0) {
					NGUITools.SetActive(Game_Control.GC.Icon_bonus_plus_3, true);
					NGUITools.SetActive(Game_Control.GC.Text_Bonus_3_max, false);
					Game_Control.GC.Button_Upgrade_Bonus[2].spriteName = "Button Turquoise A2";
					Game_Control.GC.Button_Upgrade_Bonus[2].GetComponent<BoxCollider>().enabled = true;
				} else {
					NGUITools.SetActive(Game_Control.GC.Icon_bonus_plus_3, true);
					NGUITools.SetActive(Game_Control.GC.Text_Bonus_3_max, false);
					Game_Control.GC.Button_Upgrade_Bonus[2].spriteName = "Button Turquoise A2_black";
					Game_Control.GC.Button_Upgrade_Bonus[2].GetComponent<BoxCollider>().enabled = false;
				}
				Game_Control.GC.Text_Bonus_info_3.text = Localization.Get("Text_Bonus_info_3_empty", true);
				Game_Control.GC.Text_Bonus_info_3.alpha = 0.4f;
			}
			// Row 4 has a cap of only 5, and unlike rows 1–3 its button needs at least 10 skill
			// points rather than just one.
			if ((int)Bonus[3] > 0) {
				if ((int)Bonus[3] >= 5) {
					NGUITools.SetActive(Game_Control.GC.Icon_bonus_plus_4, false);
					NGUITools.SetActive(Game_Control.GC.Text_Bonus_4_max, true);
					Game_Control.GC.Button_Upgrade_Bonus[3].spriteName = "Button Turquoise A2_black";
					Game_Control.GC.Button_Upgrade_Bonus[3].GetComponent<BoxCollider>().enabled = false;
				} else {
					if ((int)Points_skill >= 10) {
						NGUITools.SetActive(Game_Control.GC.Icon_bonus_plus_4, true);
						NGUITools.SetActive(Game_Control.GC.Text_Bonus_4_max, false);
						Game_Control.GC.Button_Upgrade_Bonus[3].spriteName = "Button Turquoise A2";
						Game_Control.GC.Button_Upgrade_Bonus[3].GetComponent<BoxCollider>().enabled = true;
					} else {
						NGUITools.SetActive(Game_Control.GC.Icon_bonus_plus_4, true);
						NGUITools.SetActive(Game_Control.GC.Text_Bonus_4_max, false);
						Game_Control.GC.Button_Upgrade_Bonus[3].spriteName = "Button Turquoise A2_black";
						Game_Control.GC.Button_Upgrade_Bonus[3].GetComponent<BoxCollider>().enabled = false;
					}
				}
				// This text is not formatted with a number; the level is appended to the key
				// itself, so Bonus[3] = 2 looks up "Text_Bonus_info_42".
				Game_Control.GC.Text_Bonus_info_4.text = Localization.Get("Text_Bonus_info_4" + Bonus[3], true);
				Game_Control.GC.Text_Bonus_info_4.alpha = 1f;
			} else {
				if ((int)Points_skill >= 10) {
					NGUITools.SetActive(Game_Control.GC.Icon_bonus_plus_4, true);
					NGUITools.SetActive(Game_Control.GC.Text_Bonus_4_max, false);
					Game_Control.GC.Button_Upgrade_Bonus[3].spriteName = "Button Turquoise A2";
					Game_Control.GC.Button_Upgrade_Bonus[3].GetComponent<BoxCollider>().enabled = true;
				} else {
					NGUITools.SetActive(Game_Control.GC.Icon_bonus_plus_4, true);
					NGUITools.SetActive(Game_Control.GC.Text_Bonus_4_max, false);
					Game_Control.GC.Button_Upgrade_Bonus[3].spriteName = "Button Turquoise A2_black";
					Game_Control.GC.Button_Upgrade_Bonus[3].GetComponent<BoxCollider>().enabled = false;
				}
				Game_Control.GC.Text_Bonus_info_4.text = Localization.Get("Text_Bonus_info_4_empty", true);
				Game_Control.GC.Text_Bonus_info_4.alpha = 0.4f;
			}
			// Row 5 has a cap of 10 and also needs at least 10 skill points to upgrade.
			if ((int)Bonus[4] > 0) {
				if ((int)Bonus[4] >= 10) {
					NGUITools.SetActive(Game_Control.GC.Icon_bonus_plus_5, false);
					NGUITools.SetActive(Game_Control.GC.Text_Bonus_5_max, true);
					Game_Control.GC.Button_Upgrade_Bonus[4].spriteName = "Button Turquoise A2_black";
					Game_Control.GC.Button_Upgrade_Bonus[4].GetComponent<BoxCollider>().enabled = false;
				} else {
					if ((int)Points_skill >= 10) {
						NGUITools.SetActive(Game_Control.GC.Icon_bonus_plus_5, true);
						NGUITools.SetActive(Game_Control.GC.Text_Bonus_5_max, false);
						Game_Control.GC.Button_Upgrade_Bonus[4].spriteName = "Button Turquoise A2";
						Game_Control.GC.Button_Upgrade_Bonus[4].GetComponent<BoxCollider>().enabled = true;
					} else {
						NGUITools.SetActive(Game_Control.GC.Icon_bonus_plus_5, true);
						NGUITools.SetActive(Game_Control.GC.Text_Bonus_5_max, false);
						Game_Control.GC.Button_Upgrade_Bonus[4].spriteName = "Button Turquoise A2_black";
						Game_Control.GC.Button_Upgrade_Bonus[4].GetComponent<BoxCollider>().enabled = false;
					}
				}
				// Shows 10 per level, so Bonus[4] = 3 displays 30.
				Game_Control.GC.Text_Bonus_info_5.text = string.Format(Localization.Get("Text_Bonus_info_5", true), (10 * (int)Bonus[4]));
				Game_Control.GC.Text_Bonus_info_5.alpha = 1f;
			} else {
				if ((int)Points_skill >= 10) {
					NGUITools.SetActive(Game_Control.GC.Icon_bonus_plus_5, true);
					NGUITools.SetActive(Game_Control.GC.Text_Bonus_5_max, false);
					Game_Control.GC.Button_Upgrade_Bonus[4].spriteName = "Button Turquoise A2";
					Game_Control.GC.Button_Upgrade_Bonus[4].GetComponent<BoxCollider>().enabled = true;
				} else {
					NGUITools.SetActive(Game_Control.GC.Icon_bonus_plus_5, true);
					NGUITools.SetActive(Game_Control.GC.Text_Bonus_5_max, false);
					Game_Control.GC.Button_Upgrade_Bonus[4].spriteName = "Button Turquoise A2_black";
					Game_Control.GC.Button_Upgrade_Bonus[4].GetComponent<BoxCollider>().enabled = false;
				}
				Game_Control.GC.Text_Bonus_info_5.text = Localization.Get("Text_Bonus_info_5_empty", true);
				Game_Control.GC.Text_Bonus_info_5.alpha = 0.4f;
			}
			// Row 6 has a cap of 100 and shows 2.5 per level; Bonus[5] = 40 displays 100.
			if ((int)Bonus[5] > 0) {
				if ((int)Bonus[5] >= 100) {
					NGUITools.SetActive(Game_Control.GC.Icon_bonus_plus_6, false);
					NGUITools.SetActive(Game_Control.GC.Text_Bonus_6_max, true);
					Game_Control.GC.Button_Upgrade_Bonus[5].spriteName = "Button Turquoise A2_black";
					Game_Control.GC.Button_Upgrade_Bonus[5].GetComponent<BoxCollider>().enabled = false;
				} else {
					if ((int)Points_skill > 0) {
						NGUITools.SetActive(Game_Control.GC.Icon_bonus_plus_6, true);
						NGUITools.SetActive(Game_Control.GC.Text_Bonus_6_max, false);
						Game_Control.GC.Button_Upgrade_Bonus[5].spriteName = "Button Turquoise A2";
						Game_Control.GC.Button_Upgrade_Bonus[5].GetComponent<BoxCollider>().enabled = true;
					} else {
						NGUITools.SetActive(Game_Control.GC.Icon_bonus_plus_6, true);
						NGUITools.SetActive(Game_Control.GC.Text_Bonus_6_max, false);
						Game_Control.GC.Button_Upgrade_Bonus[5].spriteName = "Button Turquoise A2_black";
						Game_Control.GC.Button_Upgrade_Bonus[5].GetComponent<BoxCollider>().enabled = false;
					}
				}
				Game_Control.GC.Text_Bonus_info_6.text = string.Format(Localization.Get("Text_Bonus_info_6", true), (2.5 * (int)Bonus[5]));
				Game_Control.GC.Text_Bonus_info_6.alpha = 1f;
			} else {
				if ((int)Points_skill > 0) {
					NGUITools.SetActive(Game_Control.GC.Icon_bonus_plus_6, true);
					NGUITools.SetActive(Game_Control.GC.Text_Bonus_6_max, false);
					Game_Control.GC.Button_Upgrade_Bonus[5].spriteName = "Button Turquoise A2";
					Game_Control.GC.Button_Upgrade_Bonus[5].GetComponent<BoxCollider>().enabled = true;
				} else {
					NGUITools.SetActive(Game_Control.GC.Icon_bonus_plus_6, true);
					NGUITools.SetActive(Game_Control.GC.Text_Bonus_6_max, false);
					Game_Control.GC.Button_Upgrade_Bonus[5].spriteName = "Button Turquoise A2_black";
					Game_Control.GC.Button_Upgrade_Bonus[5].GetComponent<BoxCollider>().enabled = false;
				}
				Game_Control.GC.Text_Bonus_info_6.text = Localization.Get("Text_Bonus_info_6_empty", true);
				Game_Control.GC.Text_Bonus_info_6.alpha = 0.4f;
			}
			// Row 7 uses the same cap and step as row 6: cap 100, 2.5 per level.
			if ((int)Bonus[6] > 0) {
				if ((int)Bonus[6] >= 100) {
					NGUITools.SetActive(Game_Control.GC.Icon_bonus_plus_7, false);
					NGUITools.SetActive(Game_Control.GC.Text_Bonus_7_max, true);
					Game_Control.GC.Button_Upgrade_Bonus[6].spriteName = "Button Turquoise A2_black";
					Game_Control.GC.Button_Upgrade_Bonus[6].GetComponent<BoxCollider>().enabled = false;
				} else {
					if ((int)Points_skill > 0) {
						NGUITools.SetActive(Game_Control.GC.Icon_bonus_plus_7, true);
						NGUITools.SetActive(Game_Control.GC.Text_Bonus_7_max, false);
						Game_Control.GC.Button_Upgrade_Bonus[6].spriteName = "Button Turquoise A2";
						Game_Control.GC.Button_Upgrade_Bonus[6].GetComponent<BoxCollider>().enabled = true;
					} else {
						NGUITools.SetActive(Game_Control.GC.Icon_bonus_plus_7, true);
						NGUITools.SetActive(Game_Control.GC.Text_Bonus_7_max, false);
						Game_Control.GC.Button_Upgrade_Bonus[6].spriteName = "Button Turquoise A2_black";
						Game_Control.GC.Button_Upgrade_Bonus[6].GetComponent<BoxCollider>().enabled = false;
					}
				}
				Game_Control.GC.Text_Bonus_info_7.text = string.Format(Localization.Get("Text_Bonus_info_7", true), (2.5 * (int)Bonus[6]));
				Game_Control.GC.Text_Bonus_info_7.alpha = 1f;
			} else {
				if ((int)Points_skill > 0) {
					NGUITools.SetActive(Game_Control.GC.Icon_bonus_plus_7, true);
					NGUITools.SetActive(Game_Control.GC.Text_Bonus_7_max, false);
					Game_Control.GC.Button_Upgrade_Bonus[6].spriteName = "Button Turquoise A2";
					Game_Control.GC.Button_Upgrade_Bonus[6].GetComponent<BoxCollider>().enabled = true;
				} else {
					NGUITools.SetActive(Game_Control.GC.Icon_bonus_plus_7, true);
					NGUITools.SetActive(Game_Control.GC.Text_Bonus_7_max, false);
					Game_Control.GC.Button_Upgrade_Bonus[6].spriteName = "Button Turquoise A2_black";
					Game_Control.GC.Button_Upgrade_Bonus[6].GetComponent<BoxCollider>().enabled = false;
				}
				Game_Control.GC.Text_Bonus_info_7.text = Localization.Get("Text_Bonus_info_7_empty", true);
				Game_Control.GC.Text_Bonus_info_7.alpha = 0.4f;
			}
			// Row 8 has a cap of 100 and shows 5 per level; Bonus[7] = 20 displays 100.
			if ((int)Bonus[7] > 0) {
				if ((int)Bonus[7] >= 100) {
					NGUITools.SetActive(Game_Control.GC.Icon_bonus_plus_8, false);
					NGUITools.SetActive(Game_Control.GC.Text_Bonus_8_max, true);
					Game_Control.GC.Button_Upgrade_Bonus[7].spriteName = "Button Turquoise A2_black";
					Game_Control.GC.Button_Upgrade_Bonus[7].GetComponent<BoxCollider>().enabled = false;
				} else {
					if ((int)Points_skill > 0) {
						NGUITools.SetActive(Game_Control.GC.Icon_bonus_plus_8, true);
						NGUITools.SetActive(Game_Control.GC.Text_Bonus_8_max, false);
						Game_Control.GC.Button_Upgrade_Bonus[7].spriteName = "Button Turquoise A2";
						Game_Control.GC.Button_Upgrade_Bonus[7].GetComponent<BoxCollider>().enabled = true;
					} else {
						NGUITools.SetActive(Game_Control.GC.Icon_bonus_plus_8, true);
						NGUITools.SetActive(Game_Control.GC.Text_Bonus_8_max, false);
						Game_Control.GC.Button_Upgrade_Bonus[7].spriteName = "Button Turquoise A2_black";
						Game_Control.GC.Button_Upgrade_Bonus[7].GetComponent<BoxCollider>().enabled = false;
					}
				}
				Game_Control.GC.Text_Bonus_info_8.text = string.Format(Localization.Get("Text_Bonus_info_8", true), (5 * (int)Bonus[7]));
				Game_Control.GC.Text_Bonus_info_8.alpha = 1f;
			} else {
				if ((int)Points_skill > 0) {
					NGUITools.SetActive(Game_Control.GC.Icon_bonus_plus_8, true);
					NGUITools.SetActive(Game_Control.GC.Text_Bonus_8_max, false);
					Game_Control.GC.Button_Upgrade_Bonus[7].spriteName = "Button Turquoise A2";
					Game_Control.GC.Button_Upgrade_Bonus[7].GetComponent<BoxCollider>().enabled = true;
				} else {
					NGUITools.SetActive(Game_Control.GC.Icon_bonus_plus_8, true);
					NGUITools.SetActive(Game_Control.GC.Text_Bonus_8_max, false);
					Game_Control.GC.Button_Upgrade_Bonus[7].spriteName = "Button Turquoise A2_black";
					Game_Control.GC.Button_Upgrade_Bonus[7].GetComponent<BoxCollider>().enabled = false;
				}
				Game_Control.GC.Text_Bonus_info_8.text = Localization.Get("Text_Bonus_info_8_empty", true);
				Game_Control.GC.Text_Bonus_info_8.alpha = 0.4f;
			}
			// The experience slider is shown only for open slots; the lock branch hides it.
			NGUITools.SetActive(Game_Control.GC.Root_Exp_Slider, true);
			CheckTextCraft();
		} else {
			// Lock branch: clears the progress text, hides the attribute block and shows the lock
			// info. None of the bonus widgets are touched here.
			Game_Control.GC.Text_level_item_modify.text = string.Empty;
			NGUITools.SetActive(Game_Control.GC.All_Attrib_Craft.gameObject, false);
			NGUITools.SetActive(Game_Control.GC.Info_Lock_Craft.gameObject, true);
			Game_Control.GC.Text_Craft_Name.text = Localization.Get("block", true);
			NGUITools.SetActive(Game_Control.GC.Root_Exp_Slider, false);
			// The lock message uses a per-type "craft_" + type + "_count" key, with the rank as
			// its format argument.
			Game_Control.GC.Text_Info_Progress_Craft.text = string.Format(Localization.Get("craft_" + CurrentType_ItemCraft + "_count", true), CurrentRank_ItemCraft);
		}
		// The craft tab folder is opened if it is closed, so the panel is visible whichever branch
		// ran.
		if (!Game_Control.GC.Craft_tab_folder.gameObject.activeSelf) {
			NGUITools.SetActive(Game_Control.GC.Craft_tab_folder.gameObject, true);
		}
		// The highlight is reparented first so that the localPosition on the next line is measured
		// from this slot rather than the old parent.
		Game_Control.GC.Select_Craft_Light.transform.parent = transform;
		Game_Control.GC.Select_Craft_Light.localPosition = pos_select_craft_light;
		// Each new selection starts at a quantity of one, and the label below is set to match.
		Value_toCraft = 1;
		Game_Control.GC.Text_ValueToCraft.text = "[b]" + "1";
		if (!Game_Control.GC.Select_Craft_Light.gameObject.activeSelf) { NGUITools.SetActive(Game_Control.GC.Select_Craft_Light.gameObject, true); }
		// Click cost is floor((100 - 0.5 × Bonus[1]) / 100 × Craft_Click_Cost[rank]). With
		// Bonus[1] = 40 and a table value of 1000, that is floor(0.8 × 1000) = 800. The format
		// groups digits by thousands. The rank is used as an index, so it must lie within the
		// table's bounds.
		Game_Control.GC.Text_Craft_NeedClickToCraft.text = "[b]" + string.Format("{0:#,###0}", Math.Floor((( 100d - (0.5 * (int)Bonus[1] )) / 100d) * (double)Table_formula.Craft_Click_Cost[(int)CurrentRank_ItemCraft]));
		// Gold cost uses the same reduction with Bonus[2] and the Craft_Gold_Cost table, followed
		// by the player's current gold after a slash.
		Game_Control.GC.Text_Craft_NeedGoldToCraft.text = "[b]" + Info_out.FormatNumber(Math.Floor(((100d - (0.5 * (int)Bonus[2])) / 100d) * (double)Table_formula.Craft_Gold_Cost[(int)CurrentRank_ItemCraft])) + " / " + Info_out.FormatNumber((double)Game_Control.Gold);
		// Records the selection so that later craft actions use this slot's type, rank, instance
		// and object name.
		ItemCraft_Type = CurrentType_ItemCraft;
		ItemCraft_Rank = CurrentRank_ItemCraft;
		Selected_Craft_Item = this;
		name_slot_created = gameObject.name;

		// These two calls come last so that they see the selection fields set just above.
		CheckResourceNeedToCraft_FirstView();
		UpdateCraftButtons();
}
}
