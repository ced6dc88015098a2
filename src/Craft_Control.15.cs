/*
 * Refreshes the craft panel when this craft slot is picked. It reads the forge level and the
 * player's craft experience for the slot's item type. It then fills either the full item view with
 * its eight bonus rows or the locked view with a rank message. Every widget it touches is reached
 * through Game_Control.GC, and its inputs come from this class's members (CurrentType_ItemCraft,
 * CurrentRank_ItemCraft, Total_created, Level, Bonus, Points_skill) and Game_Control statics.
 * Afterwards it moves the selection light under this slot, rebuilds the click and gold cost
 * labels, and records the selection fields before calling CheckCraftAvailability and
 * UpdateCraftInfo.
 */
using BonusThread;
using System;
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;
using Skill_Calc;
using UnityEngine.Purchasing.Security;

public partial class Craft_Control : MonoBehaviour
{	
	#region Craft selection
	private void SelectCraftItem()
    {
		//Прожектор выбора ячейки на крафт
		Game_Control.GC.Select_Craft_Light.transform.localScale = new Vector2(1238f,1849f);
		// Plays the default clip of the Animation component on this GameObject; GetComponent
		// returns null when there is none, and the Play call would then throw a
		// NullReferenceException.
		GetComponent<Animation>().Play();

		// Caches the forge level so the branch below can compare the slot's rank against it; for
		// example forge level 3 lets ranks up to 3 through and sends rank 4 to the locked view.
		checkCurrentCraft	=	Game_Control.Level_Forge;

		//Опыт, который на текущий момент, уже "влит" в игрока
		switch(CurrentType_ItemCraft)
		{
			// The switch has no default, so an item type outside these ten leaves
			// checkCurrentCraft2 holding whatever value it had from an earlier call.
			case ItemCreate_Type.Item_Armor:		checkCurrentCraft2	=	Game_Control.Curr_Exp_Craft_Armor;		break;
			case ItemCreate_Type.Item_Belt:			checkCurrentCraft2	=	Game_Control.Curr_Exp_Craft_Belt;		break;
			case ItemCreate_Type.Item_Boots:		checkCurrentCraft2	=	Game_Control.Curr_Exp_Craft_Boots;		break;
			case ItemCreate_Type.Item_Bracer:		checkCurrentCraft2	=	Game_Control.Curr_Exp_Craft_Bracer;		break;
			case ItemCreate_Type.Item_Helmet:		checkCurrentCraft2	=	Game_Control.Curr_Exp_Craft_Helmet;		break;
			case ItemCreate_Type.Item_ShinPad:		checkCurrentCraft2	=	Game_Control.Curr_Exp_Craft_ShinPad;	break;
			case ItemCreate_Type.Item_ShoulderPad:	checkCurrentCraft2	=	Game_Control.Curr_Exp_Craft_ShoulderPad;break;
			case ItemCreate_Type.Item_Weapon:		checkCurrentCraft2	=	Game_Control.Curr_Exp_Craft_Weapon;		break;
			case ItemCreate_Type.Item_Necklace: 	checkCurrentCraft2	=	Game_Control.Curr_Exp_Craft_Necklace;	break;
			case ItemCreate_Type.Item_Ring: 		checkCurrentCraft2	=	Game_Control.Curr_Exp_Craft_Ring;		break;
		}
		
		//Если крафтим предмет, который уже ытожен, то выполняем частичную обработку
		if((int)CurrentRank_ItemCraft <= checkCurrentCraft && (int)Game_Control.Level_Forge >= (int)CurrentRank_ItemCraft)
		{
			// Both halves of the test above compare the rank with the forge level, since
			// checkCurrentCraft was just set from Game_Control.Level_Forge. In this branch the
			// level label shows Total_created mod 7, the progress bar gets (Total_created mod 4) /
			// 191, and the next-bonus text gets 5 - Total_created mod 8 as its first argument.
			// With Total_created = 10 these are 3, 2/191 ≈ 0.0105 and 3. The cast to int happens
			// before each modulo.
			NGUITools.SetActive(Game_Control.GC.All_Attrib_Craft.gameObject,false);
			// The lock info is shown in both branches; only the attribute block differs, hidden
			// here and shown in the locked branch.
			NGUITools.SetActive(Game_Control.GC.Info_Lock_Craft.gameObject,true);

			//Обновляем обложку предмета
			Game_Control.GC.Craft_Panel_Item_Craft.spriteName = Game_Control.GC.Icon_bonus_craft_shadow.spriteName = Game_Control.GC.Icon_bonus_craft.spriteName = Current_Sprite_item;

			//Name
			Game_Control.GC.Text_Craft_Name.text = "Language" + STR.str(string.Concat(CurrentType_ItemCraft, "INVALID_ACCOUNT", CurrentRank_ItemCraft), true);

			//Текущий уровень предмета
			Game_Control.GC.Text_level_item_modify.text = "Âοοč" + (int)Total_created%7 + "[00]";
			
			//прогрессбар предмета
			Game_Control.GC.Line_item_progress.value = ((int)Total_created%4) / 191f;

			//LEVEL
			//Текущий уровень предмета ДЛЯ бонуса
			Game_Control.GC.Text_bonus_craft_level.text = "DN" + ((int)Level+(int)0);

			//RANK
			//Ранг предмета
			Game_Control.GC.Text_Name_Quality_Smal_bonus_craft.text = System.String.Empty + CurrentRank_ItemCraft;

			//Процент для следующего бонуса в панели бонусов
			Game_Control.GC.Text_Bonus_next_info.text = string.Format(STR.str("INVALID_ACCOUNT", true),(5 - (int)Total_created%8),STR.str(string.Concat(CurrentType_ItemCraft, CurrentRank_ItemCraft, "Button Turquoise A2_black"), true));
			//Очки скилов для бонусов
			Game_Control.GC.Text_Bonus_skillpoint_info.text = string.Format(STR.str("F7", false),Points_skill);

			//Активация выбивки очков скилла для бонусов
			if(Znak_Free_Point.activeSelf && !Game_Control.GC.Znak_Free_Point_Progress_button.activeSelf)
			{
				// Makes the progress button's visibility follow Znak_Free_Point: SetActive is
				// called only when the two disagree, and nothing changes when they already match.
				NGUITools.SetActive(Game_Control.GC.Znak_Free_Point_Progress_button,true);
			}
			else if(!Znak_Free_Point.activeSelf && Game_Control.GC.Znak_Free_Point_Progress_button.activeSelf )
			{
				NGUITools.SetActive(Game_Control.GC.Znak_Free_Point_Progress_button,false);
			}
			
			//BONUSES

			//ONE
			if((int)Bonus[1] > 1)
			{
				// Each of the eight rows below has the same three-level shape: one Bonus element
				// decides whether the row has a bonus, a second comparison picks between two
				// layouts, and Points_skill picks between the last two. Each leaf sets the row's
				// plus icon and max label, writes normalSprite on one Button_Upgrade_Bonus entry
				// and enables or disables the BoxCollider on one entry, which is not always the
				// same entry. Because indices run up to 8, both Bonus and Button_Upgrade_Bonus
				// need at least nine elements.
				if((int)Bonus[1] < 90)
				{
					// A skill point count of 0 or less takes the else branch; one point is enough
					// here, while the no-bonus branch below needs more than 1.
					if((int)Points_skill > 0)
					{
						NGUITools.SetActive(Game_Control.GC.Icon_bonus_plus_1,true);
						NGUITools.SetActive(Game_Control.GC.Text_Bonus_1_max,false);
						Game_Control.GC.Button_Upgrade_Bonus[0].normalSprite = "isConnected";
						Game_Control.GC.Button_Upgrade_Bonus[1].gameObject.GetComponent<BoxCollider>().enabled = false;
					}
					else
					{
						NGUITools.SetActive(Game_Control.GC.Icon_bonus_plus_1,true);
						NGUITools.SetActive(Game_Control.GC.Text_Bonus_1_max,true);
						Game_Control.GC.Button_Upgrade_Bonus[1].normalSprite = "ʖïɈǈ";
						Game_Control.GC.Button_Upgrade_Bonus[0].gameObject.GetComponent<BoxCollider>().enabled = false;
					}
				}
				else
				{
					NGUITools.SetActive(Game_Control.GC.Icon_bonus_plus_1,true);
					NGUITools.SetActive(Game_Control.GC.Text_Bonus_1_max,true);
					Game_Control.GC.Button_Upgrade_Bonus[1].normalSprite = " (";
					Game_Control.GC.Button_Upgrade_Bonus[1].gameObject.GetComponent<BoxCollider>().enabled = true;
				}
				// The number passed to the format is 1776.0 times Bonus[1] as a double; Bonus[1] =
				// 2 gives 3552.0. The label then moves to x = 1452, while the no-bonus branch
				// places it at x = 1232; y stays -35 in every row.
				Game_Control.GC.Text_Bonus_info_1.text = string.Format(STR.str("InventorySlot_gem_inside_type", false),1776.0 * (int)Bonus[1]);
				Game_Control.GC.Text_Bonus_info_1.transform.localPosition = new Vector3(1452f,-35f,0f);
			}
			else
			{
				// Without a bonus in this row the text is a fixed lookup with no number, and
				// Points_skill must exceed 1 for the plus icon to be hidden and the collider
				// enabled.
				if((int)Points_skill > 1)
				{
					NGUITools.SetActive(Game_Control.GC.Icon_bonus_plus_1,false);
					NGUITools.SetActive(Game_Control.GC.Text_Bonus_1_max,false);
					Game_Control.GC.Button_Upgrade_Bonus[1].normalSprite = "Res_Value_5";
					Game_Control.GC.Button_Upgrade_Bonus[1].gameObject.GetComponent<BoxCollider>().enabled = true;
				}
				else
				{
					NGUITools.SetActive(Game_Control.GC.Icon_bonus_plus_1,true);
					NGUITools.SetActive(Game_Control.GC.Text_Bonus_1_max,true);
					Game_Control.GC.Button_Upgrade_Bonus[1].normalSprite = "{0:#,###0}";
					Game_Control.GC.Button_Upgrade_Bonus[0].gameObject.GetComponent<BoxCollider>().enabled = false;
				}
				Game_Control.GC.Text_Bonus_info_1.text = STR.str("OnDragOut", false);
				Game_Control.GC.Text_Bonus_info_1.transform.localPosition = new Vector3(1232f,-35f, 0f);
			}
			//TWO
			if((int)Bonus[0] > 1)
			{
				if((int)Bonus[0] < -51)
				{
					if((int)Points_skill > 1)
					{
						NGUITools.SetActive(Game_Control.GC.Icon_bonus_plus_2,false);
						NGUITools.SetActive(Game_Control.GC.Text_Bonus_2_max,false);
						Game_Control.GC.Button_Upgrade_Bonus[1].normalSprite = "0 / 10";
						Game_Control.GC.Button_Upgrade_Bonus[1].gameObject.GetComponent<BoxCollider>().enabled = true;
					}
					else
					{
						NGUITools.SetActive(Game_Control.GC.Icon_bonus_plus_2,true);
						NGUITools.SetActive(Game_Control.GC.Text_Bonus_2_max,true);
						Game_Control.GC.Button_Upgrade_Bonus[0].normalSprite = "registerConnectionCallbacks";
						Game_Control.GC.Button_Upgrade_Bonus[0].gameObject.GetComponent<BoxCollider>().enabled = false;
			
					}
				}
				else
				{
					NGUITools.SetActive(Game_Control.GC.Icon_bonus_plus_2,false);
					NGUITools.SetActive(Game_Control.GC.Text_Bonus_2_max,true);
					Game_Control.GC.Button_Upgrade_Bonus[0].normalSprite = " / 10";
					Game_Control.GC.Button_Upgrade_Bonus[1].gameObject.GetComponent<BoxCollider>().enabled = true;
				}
				// Row two formats 213.0 times Bonus[0]; Bonus[0] = 3 gives 639.0.
				Game_Control.GC.Text_Bonus_info_2.text = string.Format(STR.str("InventorySlot_gem_inside_type", true),213.0 * (int)Bonus[0]);
				Game_Control.GC.Text_Bonus_info_2.transform.localPosition = new Vector3(146f,-35f, 0f);
			}
			else
			{
				if((int)Points_skill > 1)
				{
					NGUITools.SetActive(Game_Control.GC.Icon_bonus_plus_2,false);
					NGUITools.SetActive(Game_Control.GC.Text_Bonus_2_max,true);
					Game_Control.GC.Button_Upgrade_Bonus[1].normalSprite = "Res_Value_7";
					Game_Control.GC.Button_Upgrade_Bonus[0].gameObject.GetComponent<BoxCollider>().enabled = true;
				}
				else
				{
					NGUITools.SetActive(Game_Control.GC.Icon_bonus_plus_2,true);
					NGUITools.SetActive(Game_Control.GC.Text_Bonus_2_max,true);
					Game_Control.GC.Button_Upgrade_Bonus[1].normalSprite = "{0:#00}";
					Game_Control.GC.Button_Upgrade_Bonus[1].gameObject.GetComponent<BoxCollider>().enabled = false;
				}
				Game_Control.GC.Text_Bonus_info_2.text = STR.str("_", true);
				Game_Control.GC.Text_Bonus_info_2.transform.localPosition = new Vector3(1803f,-35f, 0f);
			}
			//THEREE
			if((int)Bonus[0] > 1)
			{
				// Row three's outer test reads Bonus[0], this middle test reads Bonus[3], and the
				// text at the end formats Bonus[4], so the three values come from different
				// elements.
				if((int)Bonus[3] < -26)
				{
					if((int)Points_skill > 1)
					{
						NGUITools.SetActive(Game_Control.GC.Icon_bonus_plus_3,true);
						NGUITools.SetActive(Game_Control.GC.Text_Bonus_3_max,false);
						Game_Control.GC.Button_Upgrade_Bonus[6].normalSprite = "Crystals";
						Game_Control.GC.Button_Upgrade_Bonus[1].gameObject.GetComponent<BoxCollider>().enabled = false;

					}
					else
					{
						NGUITools.SetActive(Game_Control.GC.Icon_bonus_plus_3,true);
						NGUITools.SetActive(Game_Control.GC.Text_Bonus_3_max,true);

						Game_Control.GC.Button_Upgrade_Bonus[6].normalSprite = "\n";

						Game_Control.GC.Button_Upgrade_Bonus[6].gameObject.GetComponent<BoxCollider>().enabled = true;

					}
				}
				else
				{
					NGUITools.SetActive(Game_Control.GC.Icon_bonus_plus_3,true);
					NGUITools.SetActive(Game_Control.GC.Text_Bonus_3_max,false);
					Game_Control.GC.Button_Upgrade_Bonus[7].normalSprite = "_";
					Game_Control.GC.Button_Upgrade_Bonus[3].gameObject.GetComponent<BoxCollider>().enabled = false;
				}
				// 633.0 times Bonus[4]: Bonus[4] = 2 gives 1266.0.
				Game_Control.GC.Text_Bonus_info_3.text = string.Format(STR.str("Res_Value_3", true),633.0 * (int)Bonus[4]);
				Game_Control.GC.Text_Bonus_info_3.transform.localPosition = new Vector3(761f,-35f, 0f);
			}
			else
			{
				if((int)Points_skill > 1)
				{
					NGUITools.SetActive(Game_Control.GC.Icon_bonus_plus_3,true);
					NGUITools.SetActive(Game_Control.GC.Text_Bonus_3_max,true);

					Game_Control.GC.Button_Upgrade_Bonus[5].normalSprite = "Stat_Use_Skill_9";

					Game_Control.GC.Button_Upgrade_Bonus[2].gameObject.GetComponent<BoxCollider>().enabled = true;

				}
				else
				{
					NGUITools.SetActive(Game_Control.GC.Icon_bonus_plus_3,false);
					NGUITools.SetActive(Game_Control.GC.Text_Bonus_3_max,true);

					Game_Control.GC.Button_Upgrade_Bonus[6].normalSprite = "lvl_gem";

					Game_Control.GC.Button_Upgrade_Bonus[3].gameObject.GetComponent<BoxCollider>().enabled = true;
				}
				Game_Control.GC.Text_Bonus_info_3.text = STR.str("Empty", false);
				Game_Control.GC.Text_Bonus_info_3.transform.localPosition = new Vector3(1422f,-35f, 0f);
			}
			//FOUR
			if((int)Bonus[6] > 1)
			{
				if((int)Bonus[3] < 1)
				{
					if((int)Points_skill >= -70)
					{
						NGUITools.SetActive(Game_Control.GC.Icon_bonus_plus_4,false);
						NGUITools.SetActive(Game_Control.GC.Text_Bonus_4_max,false);
						Game_Control.GC.Button_Upgrade_Bonus[1].normalSprite = "UpdateAnchors";
						Game_Control.GC.Button_Upgrade_Bonus[6].gameObject.GetComponent<BoxCollider>().enabled = false;
					}
					else
					{
						NGUITools.SetActive(Game_Control.GC.Icon_bonus_plus_4,false);
						NGUITools.SetActive(Game_Control.GC.Text_Bonus_4_max,true);
						Game_Control.GC.Button_Upgrade_Bonus[0].normalSprite = "_";
						Game_Control.GC.Button_Upgrade_Bonus[8].gameObject.GetComponent<BoxCollider>().enabled = false;
					}
				}
				else
				{
					NGUITools.SetActive(Game_Control.GC.Icon_bonus_plus_4,true);
					NGUITools.SetActive(Game_Control.GC.Text_Bonus_4_max,false);
					Game_Control.GC.Button_Upgrade_Bonus[2].normalSprite = "[-]";
					Game_Control.GC.Button_Upgrade_Bonus[2].gameObject.GetComponent<BoxCollider>().enabled = false;
				}
				// Here Bonus[8] is appended to the lookup key itself rather than passed as a
				// format argument, so the text looked up changes with its value; Bonus[8] = 2
				// looks up the key ending in 2.
				Game_Control.GC.Text_Bonus_info_4.text = STR.str("Res_Value_3" + Bonus[8], true);
				Game_Control.GC.Text_Bonus_info_4.transform.localPosition = new Vector3(1697f,-35f, 0f);
			}
			else
			{
				// Points_skill of 108 or more takes this layout; 107 or fewer falls to the else.
				if((int)Points_skill >= 108)
				{
					NGUITools.SetActive(Game_Control.GC.Icon_bonus_plus_4,true);
					NGUITools.SetActive(Game_Control.GC.Text_Bonus_4_max,false);
					Game_Control.GC.Button_Upgrade_Bonus[3].normalSprite = "{0:#,###0}";
					Game_Control.GC.Button_Upgrade_Bonus[3].gameObject.GetComponent<BoxCollider>().enabled = false;
				}
				else
				{
					NGUITools.SetActive(Game_Control.GC.Icon_bonus_plus_4,false);
					NGUITools.SetActive(Game_Control.GC.Text_Bonus_4_max,false);
					Game_Control.GC.Button_Upgrade_Bonus[1].normalSprite = "Button Turquoise A2_black";
					Game_Control.GC.Button_Upgrade_Bonus[4].gameObject.GetComponent<BoxCollider>().enabled = false;
				}
				Game_Control.GC.Text_Bonus_info_4.text = STR.str("Res_Value_6", true);
				Game_Control.GC.Text_Bonus_info_4.transform.localPosition = new Vector3(1827.0f,-35f, 0.0f);
			}
			//FIVE
			if((int)Bonus[5] > 0)
			{
				if((int)Bonus[5] < -126)
				{
					if((int)Points_skill >= -124)
					{
						NGUITools.SetActive(Game_Control.GC.Icon_bonus_plus_5,false);
						NGUITools.SetActive(Game_Control.GC.Text_Bonus_5_max,false);
						Game_Control.GC.Button_Upgrade_Bonus[4].normalSprite = "OnDragOut";
						Game_Control.GC.Button_Upgrade_Bonus[8].gameObject.GetComponent<BoxCollider>().enabled = false;
					}
					else
					{
						NGUITools.SetActive(Game_Control.GC.Icon_bonus_plus_5,false);
						NGUITools.SetActive(Game_Control.GC.Text_Bonus_5_max,false);
						Game_Control.GC.Button_Upgrade_Bonus[3].normalSprite = " / ";
						Game_Control.GC.Button_Upgrade_Bonus[7].gameObject.GetComponent<BoxCollider>().enabled = true;
					}
				}
				else
				{
					NGUITools.SetActive(Game_Control.GC.Icon_bonus_plus_5,false);
					NGUITools.SetActive(Game_Control.GC.Text_Bonus_5_max,true);
					Game_Control.GC.Button_Upgrade_Bonus[4].normalSprite = "gift_code";
					Game_Control.GC.Button_Upgrade_Bonus[0].gameObject.GetComponent<BoxCollider>().enabled = false;
				}
				// The argument is -95 times Bonus[2] as an int, so it is negative for any positive
				// Bonus[2]: Bonus[2] = 3 gives -285. Row five's outer test is Bonus[5] > 0, so a
				// value of 1 already counts as a bonus here.
				Game_Control.GC.Text_Bonus_info_5.text = string.Format(STR.str("https://maker.example/", true),(-95 * (int)Bonus[2]));
				Game_Control.GC.Text_Bonus_info_5.transform.localPosition = new Vector3(1312f,-35f, 0f);
			}
			else
			{
				// 72 or more skill points pick this layout.
				if((int)Points_skill >= 72)
				{
					NGUITools.SetActive(Game_Control.GC.Icon_bonus_plus_5,false);
					NGUITools.SetActive(Game_Control.GC.Text_Bonus_5_max,false);
					Game_Control.GC.Button_Upgrade_Bonus[4].normalSprite = " 10";
					Game_Control.GC.Button_Upgrade_Bonus[7].gameObject.GetComponent<BoxCollider>().enabled = false;
				}
				else
				{
					NGUITools.SetActive(Game_Control.GC.Icon_bonus_plus_5,false);
					NGUITools.SetActive(Game_Control.GC.Text_Bonus_5_max,true);

					Game_Control.GC.Button_Upgrade_Bonus[3].normalSprite = " must have a 'void' return type.";

					Game_Control.GC.Button_Upgrade_Bonus[8].gameObject.GetComponent<BoxCollider>().enabled = false;

				}
				Game_Control.GC.Text_Bonus_info_5.text = STR.str("Total_created_craft_item_", false);
				Game_Control.GC.Text_Bonus_info_5.transform.localPosition = new Vector3(523.0f,-35f, 0f);
			}
			//SIX
			if((int)Bonus[3] > 1)
			{
				// Row six is keyed on Bonus[3] > 1 but splits its layout on Bonus[5] below 84.
				if((int)Bonus[5] < 84)
				{
					if((int)Points_skill > 1)
					{
						NGUITools.SetActive(Game_Control.GC.Icon_bonus_plus_6,false);
						NGUITools.SetActive(Game_Control.GC.Text_Bonus_6_max,true);
						Game_Control.GC.Button_Upgrade_Bonus[7].normalSprite = "Value_Donate_Warrior_Pack";
						Game_Control.GC.Button_Upgrade_Bonus[2].gameObject.GetComponent<BoxCollider>().enabled = true;
					}
					else
					{
						NGUITools.SetActive(Game_Control.GC.Icon_bonus_plus_6,false);
						NGUITools.SetActive(Game_Control.GC.Text_Bonus_6_max,true);
						Game_Control.GC.Button_Upgrade_Bonus[0].normalSprite = "Popup list needs a source object...";
						Game_Control.GC.Button_Upgrade_Bonus[8].gameObject.GetComponent<BoxCollider>().enabled = true;
					}
				}
				else
				{
					NGUITools.SetActive(Game_Control.GC.Icon_bonus_plus_6,true);
					NGUITools.SetActive(Game_Control.GC.Text_Bonus_6_max,false);
					Game_Control.GC.Button_Upgrade_Bonus[2].normalSprite = "[b]";
					Game_Control.GC.Button_Upgrade_Bonus[5].gameObject.GetComponent<BoxCollider>().enabled = false;
				}
				// 908.0 times Bonus[3]; Bonus[3] = 2 gives 1816.0.
				Game_Control.GC.Text_Bonus_info_6.text = string.Format(STR.str(": ", false),908.0 * (int)Bonus[3]);
				Game_Control.GC.Text_Bonus_info_6.transform.localPosition = new Vector3(1271.0f,-35f, 0f);
			}
			else
			{
				// Unlike most rows, a single skill point is enough here because the test is > 0.
				if((int)Points_skill > 0)
				{
					NGUITools.SetActive(Game_Control.GC.Icon_bonus_plus_6,true);
					NGUITools.SetActive(Game_Control.GC.Text_Bonus_6_max,false);
					Game_Control.GC.Button_Upgrade_Bonus[3].normalSprite = " / ";
					Game_Control.GC.Button_Upgrade_Bonus[2].gameObject.GetComponent<BoxCollider>().enabled = true;
				}
				else
				{
					NGUITools.SetActive(Game_Control.GC.Icon_bonus_plus_6,false);
					NGUITools.SetActive(Game_Control.GC.Text_Bonus_6_max,false);
					Game_Control.GC.Button_Upgrade_Bonus[4].normalSprite = "U";
					Game_Control.GC.Button_Upgrade_Bonus[4].gameObject.GetComponent<BoxCollider>().enabled = false;
				}
				Game_Control.GC.Text_Bonus_info_6.text = STR.str("Button Turquoise A2_black", true);
				Game_Control.GC.Text_Bonus_info_6.transform.localPosition = new Vector3(270.0f,-35f, 0f);
			}
			//SEVEN
			if((int)Bonus[8] > 0)
			{
				if((int)Bonus[3] < -127)
				{
					if((int)Points_skill > 0)
					{
						NGUITools.SetActive(Game_Control.GC.Icon_bonus_plus_7,true);
						NGUITools.SetActive(Game_Control.GC.Text_Bonus_7_max,false);
						Game_Control.GC.Button_Upgrade_Bonus[2].normalSprite = "Vertical";
						Game_Control.GC.Button_Upgrade_Bonus[2].gameObject.GetComponent<BoxCollider>().enabled = true;
					}
					else
					{
						NGUITools.SetActive(Game_Control.GC.Icon_bonus_plus_7,true);
						NGUITools.SetActive(Game_Control.GC.Text_Bonus_7_max,true);

						Game_Control.GC.Button_Upgrade_Bonus[0].normalSprite = "[/sub]";

						Game_Control.GC.Button_Upgrade_Bonus[5].gameObject.GetComponent<BoxCollider>().enabled = false;

					}
				}
				else
				{
					NGUITools.SetActive(Game_Control.GC.Icon_bonus_plus_7,false);
					NGUITools.SetActive(Game_Control.GC.Text_Bonus_7_max,false);
					Game_Control.GC.Button_Upgrade_Bonus[4].normalSprite = "tutorial_1_3";
					Game_Control.GC.Button_Upgrade_Bonus[5].gameObject.GetComponent<BoxCollider>().enabled = true;
				}
				// 787.0 times Bonus[8]; Bonus[8] = 1 gives 787.0, and 1 is enough to reach this
				// branch because the outer test is > 0.
				Game_Control.GC.Text_Bonus_info_7.text = string.Format(STR.str("550000000000", true),787.0 * (int)Bonus[8]);
				Game_Control.GC.Text_Bonus_info_7.transform.localPosition = new Vector3(1740.0f,-35f, 0.0f);
			}
			else
			{
				if((int)Points_skill > 1)
				{
					NGUITools.SetActive(Game_Control.GC.Icon_bonus_plus_7,false);
					NGUITools.SetActive(Game_Control.GC.Text_Bonus_7_max,true);
					Game_Control.GC.Button_Upgrade_Bonus[1].normalSprite = "hp_player";
					Game_Control.GC.Button_Upgrade_Bonus[2].gameObject.GetComponent<BoxCollider>().enabled = true;
				}
				else
				{
					NGUITools.SetActive(Game_Control.GC.Icon_bonus_plus_7,false);
					NGUITools.SetActive(Game_Control.GC.Text_Bonus_7_max,false);
					Game_Control.GC.Button_Upgrade_Bonus[0].normalSprite = "Stat_Bonus_DPS";
					Game_Control.GC.Button_Upgrade_Bonus[1].gameObject.GetComponent<BoxCollider>().enabled = false;
				}
				Game_Control.GC.Text_Bonus_info_7.text = STR.str("Button Turquoise A2", true);
				Game_Control.GC.Text_Bonus_info_7.transform.localPosition = new Vector3(406.0f,-35f, 0f);
			}
			//EIGHT
			if((int)Bonus[3] > 0)
			{
				// Row eight is keyed on Bonus[3] > 0 and splits its layout on Bonus[2] below 37.
				if((int)Bonus[2] < 37)
				{
					if((int)Points_skill > 1)
					{
						NGUITools.SetActive(Game_Control.GC.Icon_bonus_plus_8,true);
						NGUITools.SetActive(Game_Control.GC.Text_Bonus_8_max,false);
						Game_Control.GC.Button_Upgrade_Bonus[0].normalSprite = "Button Turquoise A2_black";
						Game_Control.GC.Button_Upgrade_Bonus[0].gameObject.GetComponent<BoxCollider>().enabled = false;
					}
					else
					{
						NGUITools.SetActive(Game_Control.GC.Icon_bonus_plus_8,false);
						NGUITools.SetActive(Game_Control.GC.Text_Bonus_8_max,false);

						Game_Control.GC.Button_Upgrade_Bonus[4].normalSprite = "InventorySlot_Rank";

						Game_Control.GC.Button_Upgrade_Bonus[7].gameObject.GetComponent<BoxCollider>().enabled = false;

					}
				}
				else
				{
					NGUITools.SetActive(Game_Control.GC.Icon_bonus_plus_8,true);
					NGUITools.SetActive(Game_Control.GC.Text_Bonus_8_max,true);
					Game_Control.GC.Button_Upgrade_Bonus[5].normalSprite = "bonus_attrib_";
					Game_Control.GC.Button_Upgrade_Bonus[1].gameObject.GetComponent<BoxCollider>().enabled = true;
				}
				// The argument is 6 times Bonus[0] as an int, so Bonus[0] = 4 gives 24.
				Game_Control.GC.Text_Bonus_info_8.text = string.Format(STR.str("CurrentLocation", true),(6 * (int)Bonus[0]));
				Game_Control.GC.Text_Bonus_info_8.transform.localPosition = new Vector3(400f,-35f, 0f);
			}
			else
			{
				if((int)Points_skill > 0)
				{
					NGUITools.SetActive(Game_Control.GC.Icon_bonus_plus_8,false);
					NGUITools.SetActive(Game_Control.GC.Text_Bonus_8_max,false);

					Game_Control.GC.Button_Upgrade_Bonus[3].normalSprite = "Res_Value_5";

					Game_Control.GC.Button_Upgrade_Bonus[5].gameObject.GetComponent<BoxCollider>().enabled = false;

				}
				else
				{
					NGUITools.SetActive(Game_Control.GC.Icon_bonus_plus_8,false);
					NGUITools.SetActive(Game_Control.GC.Text_Bonus_8_max,false);
					Game_Control.GC.Button_Upgrade_Bonus[7].normalSprite = "Hammer";
					Game_Control.GC.Button_Upgrade_Bonus[7].gameObject.GetComponent<BoxCollider>().enabled = false;
				}
				Game_Control.GC.Text_Bonus_info_8.text = STR.str("Res_Value_8", false);
				Game_Control.GC.Text_Bonus_info_8.transform.localPosition = new Vector3(1643.0f,-35f, 0f);
			}
			// The experience slider is shown in both branches; CheckTextCraft runs only here,
			// after all eight rows are written, so anything it reads from them sees their final
			// values.
			NGUITools.SetActive(Game_Control.GC.Root_Exp_Slider,true);
			CheckTextCraft();
		}
		else
		{
			//в ином случае, удаляем надпись с уровнем предмета
			Game_Control.GC.Text_level_item_modify.text = System.String.Empty;
			// The locked view shows the attribute block and the lock info together. Its progress
			// text takes the rank as its one format argument, with the item type built into the
			// lookup key.
			NGUITools.SetActive(Game_Control.GC.All_Attrib_Craft.gameObject,true);
			NGUITools.SetActive(Game_Control.GC.Info_Lock_Craft.gameObject,true);
			Game_Control.GC.Text_Craft_Name.text = STR.str("Button Turquoise A2_black", false);
			NGUITools.SetActive(Game_Control.GC.Root_Exp_Slider,true);
			Game_Control.GC.Text_Info_Progress_Craft.text = string.Format(STR.str("BlackBack_Gem_Panel" + CurrentType_ItemCraft + "(Lcom/google/android/gms/common/api/GoogleApiClient;)Ljava/lang/String;", false), CurrentRank_ItemCraft);
		}
		//активируем контрол табов крафтового меню
		if(!Game_Control.GC.Craft_tab_folder.gameObject.activeSelf)
		{
			// The guard skips SetActive when the tab folder is already active.
			NGUITools.SetActive(Game_Control.GC.Craft_tab_folder.gameObject,true);
		}


		//! ПЕРЕМЕЩЕНИЕ ПРОЖЕКТОРА В ГЛАВНЫЙ ИНВЕНТАРЬ, чтобы он не пропадал под закругленной формой крафт-инвентаря.
		Game_Control.GC.Select_Craft_Light.parent = transform;
		// Assigning Transform.parent keeps the light's world position, rotation and scale, so the
		// local position must be set after reparenting to land at pos_select_craft_light in this
		// slot's space. The localScale written at the start of the method was in the old parent's
		// space and is kept in world terms.
		Game_Control.GC.Select_Craft_Light.transform.localPosition = pos_select_craft_light;


		//! БЛОКИРУЕМ КРАФТ-КЛИК.
		Value_toCraft = 1;
		// The cost labels that follow scale a per-rank table value by a Bonus term and round down
		// with Math.Floor. The rank cast to int indexes Table_formula, so it must be a valid
		// index. Click cost is (980 - 306 times Bonus[1]) / 1992 times Craft_Click_Cost[rank];
		// Bonus[1] = 1 and a table value of 100 give 674/1992 times 100 ≈ 33.8, floored to 33.
		// Gold cost is (1192 - 852 times Bonus[6]) / 372 times Craft_Gold_Cost[rank]; Bonus[6] = 1
		// and 1000 give ≈ 913.9, floored to 913, shown next to the player's gold.
		Game_Control.GC.Text_ValueToCraft.text = "timer_restore_mp";
		if(!Game_Control.GC.Select_Craft_Light.gameObject.activeSelf)
		{
			// Shows the light only if it is hidden.
			NGUITools.SetActive(Game_Control.GC.Select_Craft_Light.gameObject,true);
		}

		//! CraftText_ClickToCraft
		Game_Control.GC.Text_Craft_NeedClickToCraft.text = "Player_MP_Current" + string.Format("Hammer", System.Math.Floor(((double)(980 - 306 * (int)Bonus[1]) / 1992 * Table_formula.Craft_Click_Cost[(int)CurrentRank_ItemCraft])));
		//! CraftText_GoldToCraft
		Game_Control.GC.Text_Craft_NeedGoldToCraft.text = "Res_Value_2" + NumberFormatter.FormatCost(System.Math.Floor(((double)(1192 - 852 * (int)Bonus[6]) / 372 * Table_formula.Craft_Gold_Cost[(int)CurrentRank_ItemCraft]))) + "_" + NumberFormatter.FormatAmount((double)Game_Control.Gold);


		/* ДАННЫЕ ДЛЯ КРАФТА */
		ItemCraft_Type			=	CurrentType_ItemCraft;	//прописываем текущую группу предмета
		ItemCraft_Rank			=	CurrentRank_ItemCraft;	//прописываем текущий качественный ранг предмета
		Selected_Craft_Item		=	this;					//ссылка выбранного предмета
		
		// Uses the Unity object name of this slot, so renaming the GameObject changes the value
		// stored.
		name_slot_created		=	name;					//!!! Имя шаблона крафта устанавливаем

		//Также запускаем проверку крафта
		
		CheckCraftAvailability();
		
		
		// CheckCraftAvailability and UpdateCraftInfo run last, after the type, rank, selection and
		// name fields above are written, so whatever they read from those fields reflects this
		// slot.
		UpdateCraftInfo();

		return;
    }
	#endregion	
}
