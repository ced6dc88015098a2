/*
 * Cancels an in-progress craft and pages the level selector forward. CancelCraft stops crafting
 * and brings back the craft and upgrade buttons. It zeros the progress counters and refunds half
 * of the batch's gold and tier resources. It then sets block_double_click so the refund is not
 * repeated while that flag stays true. Gold and resource totals are written both to their labels
 * and to ObscuredPrefs so the screen and saved values agree. arrowRight shifts the five location
 * tiles by five levels, relabels them, moves the current-level marker and toggles the arrow
 * buttons.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

public partial class Game_Control: MonoBehaviour {

	/// <summary>
	/// Shows the gold total with NGUI's [b] bold prefix; CancelCraft rewrites it after the refund,
	/// formatted through Info_out.FormatNumber.
	/// </summary>
	public UILabel Text_Gold;


	public GameObject Button_Start_Craft; // кнопка для создания предлмета
	public GameObject Button_Upgrade_Forge; // кнопка улучшения кузницы
	public GameObject Craft_Progress_gameobject; // полоска прогресса


	/// <summary>
	/// Static, so shared by every Game_Control instance; CancelCraft clears it and also saves false
	/// under the key CraftInProcess.
	/// </summary>
	public static ObscuredBool CraftInProcess; // в процессе крафта ли мы?
	/// <summary>
	/// Guards CancelCraft: checked on entry and set true after the refund, so a second call returns
	/// without refunding while it stays true.
	/// </summary>
	public static ObscuredBool block_double_click;
	




	/// <summary>
	/// Reshown by CancelCraft only when Gem_ID exceeds 10000000.
	/// </summary>
	public UISprite Button_Upgrade_Gems;



	public void CancelCraft()
	{
		if (!block_double_click)
		{
			CraftInProcess = false; // останавливаем производство
			ObscuredPrefs.SetBool("CraftInProcess", false);
			NGUITools.SetActive(Button_Start_Craft, true); // активируем кнопку крафт
			// The forge upgrade button returns only while Level_Forge is below 40; at 40 or above
			// it stays hidden.
			if (Level_Forge < 40) { NGUITools.SetActive(Button_Upgrade_Forge, true); } // активируем кнопку улучшения кузницы

			if (Gem_ID > 10000000) {NGUITools.SetActive(Button_Upgrade_Gems.gameObject, true);}

			NGUITools.SetActive(Craft_Progress_gameobject, false); // выключаем полоску прогресса
			
			// The chained assignment zeros both counters in memory; the next two lines save the
			// same zeros so stored progress matches.
			Control_Click.Current_progress = Control_Click.Need_Craft = 0; // обнуляем производство
			ObscuredPrefs.SetDouble("Current_progress", 0); 
			ObscuredPrefs.SetDouble("Need_Craft", 0);

			// Only the selection is cleared; ItemCraft_Rank and Value_toCraft are left untouched,
			// and the refunds below read both of them.
			Craft_Control.Selected_Craft_Item = null;
			Craft_Control.name_slot_created = "_";
			ObscuredPrefs.SetString("name_slot_created", "_");

			// The gold refund is half the per-item cost for the rank, times the batch size; e.g.
			// cost 100 and Value_toCraft 3 gives 50*3 = 150. Gold has no cap, unlike the resources
			// below.
			Gold += (Table_formula.Craft_Gold_Cost[Craft_Control.ItemCraft_Rank]/2)*Craft_Control.Value_toCraft; // возвращаем ресурсы
			Text_Gold.text = "[b]" + Info_out.FormatNumber(Gold);
			ObscuredPrefs.SetDouble("Gold", Gold);

			
			// Ranks are grouped four per case: ranks 1-4 give 0, 5-8 give 1, 37-40 give 9. Rank 0
			// also gives 0, because C# integer division truncates toward zero ((0-1)/4 = 0). Any
			// group above 9 matches no case, so only gold is refunded.
			switch ((Craft_Control.ItemCraft_Rank-1)/4)
			{
			// Lowest group refunds gold only.
			case 0: // Low 
				break;
				
			case 1: // Medium
				// Each total is clamped to 9999 after adding, so any refund beyond the cap is
				// lost.
				Res_Value_1 += (Table_formula.Cost_Res_1[Craft_Control.ItemCraft_Rank]/2)*Craft_Control.Value_toCraft; // возвращаем ресурсы
				if (Res_Value_1 > 9999){Res_Value_1 = 9999;}

				Text_Res_value_1.text = "[b]" + Res_Value_1;
				ObscuredPrefs.SetInt("Res_Value_1", Res_Value_1);
				break;
				
			// Case k refunds Res_Value_k from Cost_Res_1 and Res_Value_(k-1) from Cost_Res_2, plus
			// Res_Value_(k-2) from Cost_Res_3 from case 3 on; here k is 2, so only two totals
			// change.
			case 2: // Greater
				Res_Value_2 += (Table_formula.Cost_Res_1[Craft_Control.ItemCraft_Rank]/2)*Craft_Control.Value_toCraft; // возвращаем ресурсы
				Res_Value_1 += (Table_formula.Cost_Res_2[Craft_Control.ItemCraft_Rank]/2)*Craft_Control.Value_toCraft; // возвращаем ресурсы

				if (Res_Value_2 > 9999){Res_Value_2 = 9999;}
				if (Res_Value_1 > 9999){Res_Value_1 = 9999;}

				Text_Res_value_2.text = "[b]" + Res_Value_2;
				Text_Res_value_1.text = "[b]" + Res_Value_1;

				ObscuredPrefs.SetInt("Res_Value_2", Res_Value_2);
				ObscuredPrefs.SetInt("Res_Value_1", Res_Value_1);
				break;
				
			// Example: rank 13 gives (13-1)/4 = 3, so Res_Value_3, 2 and 1 each get half their
			// table cost times Value_toCraft, each clamped to 9999.
			case 3: // Giant
				Res_Value_3 += (Table_formula.Cost_Res_1[Craft_Control.ItemCraft_Rank]/2)*Craft_Control.Value_toCraft; // возвращаем ресурсы
				Res_Value_2 += (Table_formula.Cost_Res_2[Craft_Control.ItemCraft_Rank]/2)*Craft_Control.Value_toCraft; // возвращаем ресурсы
				Res_Value_1 += (Table_formula.Cost_Res_3[Craft_Control.ItemCraft_Rank]/2)*Craft_Control.Value_toCraft; // возвращаем ресурсы
				
				if (Res_Value_3 > 9999){Res_Value_3 = 9999;}
				if (Res_Value_2 > 9999){Res_Value_2 = 9999;}
				if (Res_Value_1 > 9999){Res_Value_1 = 9999;}

				Text_Res_value_3.text = "[b]" + Res_Value_3;
				Text_Res_value_2.text = "[b]" + Res_Value_2;
				Text_Res_value_1.text = "[b]" + Res_Value_1;

				ObscuredPrefs.SetInt("Res_Value_3", Res_Value_3);
				ObscuredPrefs.SetInt("Res_Value_2", Res_Value_2);
				ObscuredPrefs.SetInt("Res_Value_1", Res_Value_1);
				break;
				
			case 4: // Titan
				Res_Value_4 += (Table_formula.Cost_Res_1[Craft_Control.ItemCraft_Rank]/2)*Craft_Control.Value_toCraft; // возвращаем ресурсы
				Res_Value_3 += (Table_formula.Cost_Res_2[Craft_Control.ItemCraft_Rank]/2)*Craft_Control.Value_toCraft; // возвращаем ресурсы
				Res_Value_2 += (Table_formula.Cost_Res_3[Craft_Control.ItemCraft_Rank]/2)*Craft_Control.Value_toCraft; // возвращаем ресурсы
				
				if (Res_Value_4 > 9999){Res_Value_4 = 9999;}
				if (Res_Value_3 > 9999){Res_Value_3 = 9999;}
				if (Res_Value_2 > 9999){Res_Value_2 = 9999;}

				Text_Res_value_4.text = "[b]" + Res_Value_4;
				Text_Res_value_3.text = "[b]" + Res_Value_3;
				Text_Res_value_2.text = "[b]" + Res_Value_2;

				ObscuredPrefs.SetInt("Res_Value_4", Res_Value_4);
				ObscuredPrefs.SetInt("Res_Value_3", Res_Value_3);
				ObscuredPrefs.SetInt("Res_Value_2", Res_Value_2);
				break;
				
			case 5: // Heroic 
				Res_Value_5 += (Table_formula.Cost_Res_1[Craft_Control.ItemCraft_Rank]/2)*Craft_Control.Value_toCraft; // возвращаем ресурсы
				Res_Value_4 += (Table_formula.Cost_Res_2[Craft_Control.ItemCraft_Rank]/2)*Craft_Control.Value_toCraft; // возвращаем ресурсы
				Res_Value_3 += (Table_formula.Cost_Res_3[Craft_Control.ItemCraft_Rank]/2)*Craft_Control.Value_toCraft; // возвращаем ресурсы
				
				if (Res_Value_5 > 9999){Res_Value_5 = 9999;}
				if (Res_Value_4 > 9999){Res_Value_4 = 9999;}
				if (Res_Value_3 > 9999){Res_Value_3 = 9999;}

				Text_Res_value_5.text = "[b]" + Res_Value_5;
				Text_Res_value_4.text = "[b]" + Res_Value_4;
				Text_Res_value_3.text = "[b]" + Res_Value_3;

				ObscuredPrefs.SetInt("Res_Value_5", Res_Value_5);
				ObscuredPrefs.SetInt("Res_Value_4", Res_Value_4);
				ObscuredPrefs.SetInt("Res_Value_3", Res_Value_3);
				break;
				
			case 6: // Godlike 
				Res_Value_6 += (Table_formula.Cost_Res_1[Craft_Control.ItemCraft_Rank]/2)*Craft_Control.Value_toCraft; // возвращаем ресурсы
				Res_Value_5 += (Table_formula.Cost_Res_2[Craft_Control.ItemCraft_Rank]/2)*Craft_Control.Value_toCraft; // возвращаем ресурсы
				Res_Value_4 += (Table_formula.Cost_Res_3[Craft_Control.ItemCraft_Rank]/2)*Craft_Control.Value_toCraft; // возвращаем ресурсы
				
				if (Res_Value_6 > 9999){Res_Value_6 = 9999;}
				if (Res_Value_5 > 9999){Res_Value_5 = 9999;}
				if (Res_Value_4 > 9999){Res_Value_4 = 9999;}

				Text_Res_value_6.text = "[b]" + Res_Value_6;
				Text_Res_value_5.text = "[b]" + Res_Value_5;
				Text_Res_value_4.text = "[b]" + Res_Value_4;

				ObscuredPrefs.SetInt("Res_Value_6", Res_Value_6);
				ObscuredPrefs.SetInt("Res_Value_5", Res_Value_5);
				ObscuredPrefs.SetInt("Res_Value_4", Res_Value_4);
				break;
				
			case 7: // Arcane 
				Res_Value_7 += (Table_formula.Cost_Res_1[Craft_Control.ItemCraft_Rank]/2)*Craft_Control.Value_toCraft; // возвращаем ресурсы
				Res_Value_6 += (Table_formula.Cost_Res_2[Craft_Control.ItemCraft_Rank]/2)*Craft_Control.Value_toCraft; // возвращаем ресурсы
				Res_Value_5 += (Table_formula.Cost_Res_3[Craft_Control.ItemCraft_Rank]/2)*Craft_Control.Value_toCraft; // возвращаем ресурсы
				
				if (Res_Value_7 > 9999){Res_Value_7 = 9999;}
				if (Res_Value_6 > 9999){Res_Value_6 = 9999;}
				if (Res_Value_5 > 9999){Res_Value_5 = 9999;}

				Text_Res_value_7.text = "[b]" + Res_Value_7;
				Text_Res_value_6.text = "[b]" + Res_Value_6;
				Text_Res_value_5.text = "[b]" + Res_Value_5;

				ObscuredPrefs.SetInt("Res_Value_7", Res_Value_7);
				ObscuredPrefs.SetInt("Res_Value_6", Res_Value_6);
				ObscuredPrefs.SetInt("Res_Value_5", Res_Value_5);
				break;
				
			case 8: // Unearthly  
				Res_Value_8 += (Table_formula.Cost_Res_1[Craft_Control.ItemCraft_Rank]/2)*Craft_Control.Value_toCraft; // возвращаем ресурсы
				Res_Value_7 += (Table_formula.Cost_Res_2[Craft_Control.ItemCraft_Rank]/2)*Craft_Control.Value_toCraft; // возвращаем ресурсы
				Res_Value_6 += (Table_formula.Cost_Res_3[Craft_Control.ItemCraft_Rank]/2)*Craft_Control.Value_toCraft; // возвращаем ресурсы
				
				if (Res_Value_8 > 9999){Res_Value_8 = 9999;}
				if (Res_Value_7 > 9999){Res_Value_7 = 9999;}
				if (Res_Value_6 > 9999){Res_Value_6 = 9999;}

				Text_Res_value_8.text = "[b]" + Res_Value_8;
				Text_Res_value_7.text = "[b]" + Res_Value_7;
				Text_Res_value_6.text = "[b]" + Res_Value_6;

				ObscuredPrefs.SetInt("Res_Value_8", Res_Value_8);
				ObscuredPrefs.SetInt("Res_Value_7", Res_Value_7);
				ObscuredPrefs.SetInt("Res_Value_6", Res_Value_6);

				break;
				
			// Highest group, reached by ranks 37 to 40.
			case 9: // Super Rare
				Res_Value_9 += (Table_formula.Cost_Res_1[Craft_Control.ItemCraft_Rank]/2)*Craft_Control.Value_toCraft; // возвращаем ресурсы
				Res_Value_8 += (Table_formula.Cost_Res_2[Craft_Control.ItemCraft_Rank]/2)*Craft_Control.Value_toCraft; // возвращаем ресурсы
				Res_Value_7 += (Table_formula.Cost_Res_3[Craft_Control.ItemCraft_Rank]/2)*Craft_Control.Value_toCraft; // возвращаем ресурсы
				
				if (Res_Value_9 > 9999){Res_Value_9 = 9999;}
				if (Res_Value_8 > 9999){Res_Value_8 = 9999;}
				if (Res_Value_7 > 9999){Res_Value_7 = 9999;}

				Text_Res_value_9.text = "[b]" + Res_Value_9;
				Text_Res_value_8.text = "[b]" + Res_Value_8;
				Text_Res_value_7.text = "[b]" + Res_Value_7;

				ObscuredPrefs.SetInt("Res_Value_9", Res_Value_9);
				ObscuredPrefs.SetInt("Res_Value_8", Res_Value_8);
				ObscuredPrefs.SetInt("Res_Value_7", Res_Value_7);
				break;
			}
			// Set only after every refund has been written, so a repeat call cannot add to the
			// totals again.
			block_double_click = true;

			// Runs after the refunds, so the forge upgrade check sees the raised resource totals;
			// it is skipped at Level_Forge 40 or above, matching the button rule earlier.
			if (Level_Forge < 40){CheckHowMuchResNeedToUpgradeForge();}
		}
	}

	/// <summary>
	/// Pages the level selector forward by five; does nothing while Control_Click.block_attack is
	/// set.
	/// </summary>
	public void arrowRight()
	{
		if (Control_Click.block_attack) {return;}

		// The marker is hidden first and turned back on in the loop only if a new tile number
		// equals CurrentLocation, so it stays hidden when the current level is off this page.
		NGUITools.SetActive(Select_Current_Level.gameObject, false);

		// The loop runs over the page's five tiles, so each is shifted and relabelled here.
		for(int i = 0; i < 5; i += 1)
		{
			// The shown level number moves forward by 5 per press.
			Loc_Scene[i].NumberLoc = (ObscuredInt)(Loc_Scene[i].NumberLoc +5);
			
			// Only levels up to one past LocationComplete get text; later ones are blanked. E.g.
			// with LocationComplete 12 and tiles 11 to 15, tiles 11 to 13 are labelled and 14 and
			// 15 are empty.
			if (Loc_Scene[i].NumberLoc <= LocationComplete+1)
			{
				Loc_Scene[i].Text_Level.text = "InventorySlot_Attrib_1"+Loc_Scene[i].NumberLoc;
			} else Loc_Scene[i].Text_Level.text = string.Empty;
			
			if (Loc_Scene[i].NumberLoc == CurrentLocation)
			{
				NGUITools.SetActive(Select_Current_Level.gameObject, true);
			}
		}


		// The right arrow and its icon are turned off once the page reaches the last unlocked
		// levels, and on again otherwise.
		if (Loc_Scene[1].NumberLoc+4 >= LocationComplete + 8) {

			// Example: with LocationComplete 10 and Loc_Scene[1] at 17, 17+4 = 21 >= 18, so the
			// arrow is disabled; at 12, 12+4 = 16 < 18, and it stays enabled.
			Right_Arrow_level.enabled = false;
    		NGUITools.SetActive(Right_Arrow_level.GetComponent<Location>().icon_arrow, false);

		} else {
			Right_Arrow_level.enabled = true;
    		NGUITools.SetActive(Right_Arrow_level.GetComponent<Location>().icon_arrow, true);
		}
		// The left arrow and its icon are enabled after every forward step, since the page has
		// moved past its previous position.
		NGUITools.SetActive(Left_Arrow_level.GetComponent<Location>().icon_arrow, true);
    	Left_Arrow_level.enabled = true;
	}
}
