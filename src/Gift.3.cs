/*
 * Fetches per-player messages and crystal rewards from a server in several near-identical Unity
 * coroutines, shows the message in mail labels, and credits any crystal reward. Each coroutine
 * builds a request from url_server and PlayerID.player_id, waits for the download, then rewrites
 * the response with Replace calls and splits it into a field array. A last-seen marker field gates
 * each response, so the same message is never applied twice. When the gate passes, the order is
 * always the same: mail labels, optional crystal credit persisted through ObscuredPrefs, the three
 * crystal labels on Game_Control.GC, a Game_Control.GC method call, and finally the marker update.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;
using System;

public partial class Gift : MonoBehaviour
{
	
	/// <summary>
	/// Unlike the other coroutines, this one appends the player id directly to the caller-supplied
	/// url.
	/// </summary>
	IEnumerator CheckPlayers(string url)
	{
		WWW www = new WWW(url + PlayerID.player_id);
		
		yield return www;
		
		// A failed request leaves every label, the crystal total and the marker untouched.
		if (www.error == null)
		{
			#region // КоличествоУбийствЗданий, Номерную/Последний_ТекущийПервеныйСтарт, КоличествоКрафтов, Награда, ПочтаВсем, Таблица_ТекущийРекорд_Последний, Таблица_ТекущийРекорд_Предыдущий
			// StringSplitOptions.None keeps empty fields, so field positions stay fixed: "a__b"
			// split on "_" gives three entries, "a", "" and "b". A response with fewer than nine
			// fields makes data[8] below throw IndexOutOfRangeException, and the coroutine ends at
			// that point.
			string[] data = www.text.Split(new string[] { "_" }, System.StringSplitOptions.None);
			
			// data[0] acts as the message identity: if it equals the stored marker, this response
			// was already applied and nothing happens. The second test rejects responses whose
			// data[1] matches a fixed sentinel.
			if (Инфо_последний_заход != data[0] && data[1] != "x")
			{
				
				#region //Письмо
				Button_Mail.SetActive(false);
				Text_Root_Mail.text = "kill_monster" + data[0];
				Text_Mail.text = data[1];
				#endregion
				
				#region // КОЛИЧЕСТВО КРИСТАЛЛОВ
				
				// Crystals are credited only when data[8] differs from the literal. In both
				// branches the gift icon ends up inactive; only the label text differs.
				if (data[8] != "Button Turquoise A2")
				{
					Icon_gift_crystals.SetActive(false);
					Text_Gift_Crystal.text = "Tutorial_Step" + data[7];
					
					// int.Parse throws on a non-integer field and can overflow on a large one.
					// Either way the coroutine stops before the marker is saved, so the labels and
					// marker stay as they were.
					Game_Control.Crystals += int.Parse(data[3]);
					// The new total is written straight after the in-memory add, so the stored
					// value matches Game_Control.Crystals from this point on.
					ObscuredPrefs.SetInt("[b]", Game_Control.Crystals);
					
				}
				else
				{
					Icon_gift_crystals.SetActive(false);
					Text_Gift_Crystal.text = "";
				}
				
				
				
				#region // Изменение цифры кол-АЛМАЗОВ
				Game_Control.GC.Text_Crystal_iap_panel.text = "Tutorial_Step" + Game_Control.Crystals;
				// Inventory upgrade label: the number is (Warehouse_Max + 4) * 7. With
				// Warehouse_Max = 10 this gives 98, followed by the two literals and the crystal
				// count.
				Game_Control.GC.Text_Crystal_Upgrade_Inventory.text = (Game_Control.Warehouse_Max + 4) * 7 + "LA" +
				 "res_5" + Game_Control.Crystals;
				
				Game_Control.GC.Text_Crystal_Upgrade_Talants.text = "Total_created_craft_item_" + Game_Control.Crystals;
				#endregion
				
				 // Runs after the labels are refreshed, so it sees the already-updated Crystals
				 // value.
				 Game_Control.GC.CheckEnoughtCrystal();
				#endregion
				
				
				#region // СОХРАНЯЕМ данные для ТЕКУЩЕГО Инфо
				// The marker is saved only after the crystals are credited. If any step above
				// throws, the same response passes the guard again on the next check.
				Инфо_последний_заход = data[0];
				ObscuredPrefs.SetString("750000000000000000000000000000000000000000000000000000", data[2]);
				#endregion
				
			}
			
			
			#endregion
		}
		
		// Waits one extra frame before the coroutine finishes.
		yield return null;
	}
	
	
	#region /////////////////////////////// 1а/// проверка ЗДАНИЯ

	
	
	/// <summary>
	/// The url parameter is not read; the request is built from url_server.
	/// </summary>
	IEnumerator CheckEvent(string url)
	{
		WWW www = new WWW(url_server + "Stat_Razobrano" + PlayerID.player_id + "()Z");
		
		yield return www;
		
		
		if (www.error == null)
		{
			
			#region // КоличествоУбийствЗданий, Номерную/Последний_ТекущийПервеныйСтарт, КоличествоКрафтов, Награда, ПочтаВсем, Таблица_ТекущийРекорд_Последний, Таблица_ТекущийРекорд_Предыдущий
			
			// Order matters here. The first Replace removes every "[b]", so its opening bracket is
			// no longer present when the second Replace turns each remaining "[" into the split
			// separator.
			string[] data = www.text.Replace("[b]", "_").Replace("[", "Stat_Use_Skill_2").Split(new string[] { "Stat_Use_Skill_2" }, System.StringSplitOptions.None);
			
			if (Инфо_последний_заход != data[0] && data[1] != "x")
			{
				
				Button_Mail.SetActive(false);
				Text_Root_Mail.text = "kill_monster" + data[0];
				Text_Mail.text = data[1];
				
				// Same reward rule as CheckPlayers: data[3] is the amount, and data[7] is shown in
				// the gift label.
				if(data[8] != "Button Turquoise A2"){
					
					Icon_gift_crystals.SetActive(false);
					Text_Gift_Crystal.text = "Tutorial_Step" + data[7];
					
					Game_Control.Crystals += int.Parse(data[3]);
					ObscuredPrefs.SetInt("[b]", Game_Control.Crystals);
					
				}else{
					
					Icon_gift_crystals.SetActive(false);
					Text_Gift_Crystal.text = "";
				}
				
				
				Game_Control.GC.Text_Crystal_iap_panel.text = "Tutorial_Step" + Game_Control.Crystals;
				Game_Control.GC.Text_Crystal_Upgrade_Inventory.text = (Game_Control.Warehouse_Max + 4) * 7 + "LA" +
				 "res_5" + Game_Control.Crystals;
				
				Game_Control.GC.Text_Crystal_Upgrade_Talants.text = "Total_created_craft_item_" + Game_Control.Crystals;
				
				 Game_Control.GC.CheckEnoughtCrystal();
				
				
				#region // СОХРАНЯЕМ данные для ТЕКУЩЕГО Инфо
				Инфо_последний_заход = data[0];
				ObscuredPrefs.SetString("750000000000000000000000000000000000000000000000000000", data[2]);
				#endregion
				
			}
			
			#endregion
			
		}
		
	}
	
	#endregion
	
	
	#region /////////////////////////////// 2а/// проверка ГОЛОСОВАНИЯ
	
	
	/// <summary>
	/// RemoveEmptyEntries drops empty fields, so later indexes shift left. "a__b" split on "_"
	/// yields just "a" and "b". The positions used below therefore depend on no field being empty.
	/// </summary>
	IEnumerator Покупка2Проверка(string url)
	{
		WWW www = new WWW(url_server + "F5" + "bonus_0_" + PlayerID.player_id);
		
		yield return www;
		
		if (www.error == null)
		{
			
			string[] data = www.text.Replace("[b]", "Stat_Create_ShinPad").Replace("InventorySlot_isHell", "com/google/android/gms/games/Games").Split(new string[] { "()Lcom/google/android/gms/common/api/Result;" }, System.StringSplitOptions.RemoveEmptyEntries);
			
			// Both tests read data[5]: it must differ from the stored marker and must not equal
			// the sentinel literal.
			if (Инфо_последний_заход != data[5] && data[5] != " / 10")
			{
				
				Button_Mail.SetActive(false);
				Text_Root_Mail.text = "Button Turquoise A2_black" + data[1];
				Text_Mail.text = data[1];
				
				#region // КОЛИЧЕСТВО КРИСТАЛЛОВ
				
				// This check is the reverse of the others: a match means no reward, and any other
				// value credits data[6].
				if(data[3] == " on a parent object in order to work")
				{
					Icon_gift_crystals.SetActive(false);
					Text_Gift_Crystal.text = "";
				}else{
					Icon_gift_crystals.SetActive(false);
					Text_Gift_Crystal.text = "Curr_Exp_Craft_1" + data[5];
					
					Game_Control.Crystals += int.Parse(data[6]);
					ObscuredPrefs.SetInt("Stat_Create_Bracer", Game_Control.Crystals);
				}
				
				
				
				#region // Изменение цифры кол-АЛМАЗОВ
				Game_Control.GC.Text_Crystal_iap_panel.text = "Button Turquoise A2_black" + Game_Control.Crystals;
				// Here the number is (Warehouse_Max + 63) * 8. For example, Warehouse_Max = 10
				// gives 584, placed between the two literals.
				Game_Control.GC.Text_Crystal_Upgrade_Inventory.text = "65000000000000000000000000" + (Game_Control.Warehouse_Max + 63) * 8 +
				  "item_5_" + Game_Control.Crystals;
				
				Game_Control.GC.Text_Crystal_Upgrade_Talants.text = "Button Turquoise A2" + Game_Control.Crystals;
				#endregion
			
				 Game_Control.GC.CheckEnoughtCrystal();
				#endregion
				
				
				#region // СОХРАНЯЕМ данные для ТЕКУЩЕГО Инфо
				// data[5] becomes the marker, and data[8] is persisted separately as a string.
				Инфо_последний_заход = data[5];
				ObscuredPrefs.SetString("2880000000000000", data[8]);
				#endregion
				
			}
			
		}
	
	}
	
	
	#endregion
	
	
	#region /////////////////////////////// 3а/// проверка ПОКУПКИ
	
	/// <summary>
	/// Takes no parameters. The response is split on a two-character separator after two Replace
	/// passes, with empty fields kept.
	/// </summary>
	IEnumerator CheckB()
	{
		WWW www = new WWW(url_server + "Button Turquoise A2_black" + PlayerID.player_id + "type_attrib_1_attrib_2");
		
		yield return www;
		
		if (www.error == null)
		{
			
			#region // КоличествоУбийствЗданий, Номерную/Последний_ТекущийПервеныйСтарт, КоличествоКрафтов, Награда, ПочтаВсем, Таблица_ТекущийРекорд_Последний, Таблица_ТекущийРекорд_Предыдущий
			string[] data = www.text.Replace("[b]", "_").Replace("mailto:", "TimeOffline").Split(new string[] { "O#" }, System.StringSplitOptions.None);
			
			// The guard compares the marker with data[4]. The second test rejects responses whose
			// data[7] equals the literal, and that same field also drives the reward branch below.
			if (Инфо_последний_заход != data[4] && data[7] != "Button Turquoise A2")
			{
				
				#region //Письмо
				// This coroutine and the ones after it that set true make the mail button visible.
				// CheckPlayers, CheckEvent, Покупка2Проверка, Покупка1Очки, Done and Death keep it
				// hidden.
				Button_Mail.SetActive(true);
				Text_Root_Mail.text = "[AAAAAA]" + data[0];
				Text_Mail.text = data[0];
				#endregion
				
				#region // КОЛИЧЕСТВО КРИСТАЛЛОВ
				
				if (data[7] != "{0:#,###0}")
				{
					Icon_gift_crystals.SetActive(true);
					Text_Gift_Crystal.text = "bonus_1_" + data[6];
					
					// The amount comes from data[5], while the gift label shows data[6].
					Game_Control.Crystals += int.Parse(data[5]);
					ObscuredPrefs.SetInt("InventorySlot_ItemID", Game_Control.Crystals);
					
				}
				
				else {
				Icon_gift_crystals.SetActive(false);
				Text_Gift_Crystal.text = "";
				}
				
				
				
				#region // Изменение цифры кол-АЛМАЗОВ
				Game_Control.GC.Text_Crystal_iap_panel.text = "Button Turquoise A2" + Game_Control.Crystals;
				// (Warehouse_Max + 11) * 7: with Warehouse_Max = 10 this gives 147.
				Game_Control.GC.Text_Crystal_Upgrade_Inventory.text =             
				"[b]" + (Game_Control.Warehouse_Max + 11) * 7 + 
				"item_0_" + Game_Control.Crystals;
				
				Game_Control.GC.Text_Crystal_Upgrade_Talants.text = "_attrib_1" + Game_Control.Crystals;
				#endregion
				
				 Game_Control.GC.CheckEnoughtCrystal();
				#endregion
				
				
				#region // СОХРАНЯЕМ данные для ТЕКУЩЕГО Инфо
				Инфо_последний_заход = data[3];
				ObscuredPrefs.SetString("info_point_bonus_craft", data[6]);
				#endregion
			}
			
			
			#endregion
			
		}
		
	}
	#endregion
	
	/// <summary>
	/// The Replace calls run in order, and the result is split with empty fields kept.
	/// </summary>
	IEnumerator Persona2()
	{
		WWW www = new WWW(url_server + "_" + PlayerID.player_id + "Button Turquoise A2_black");
		
		yield return www;
		
		if (www.error == null)
		{
			
			#region // {0:#,###0}S#_CraftПушки/+=GetDamage_Точность_Дальность_ОбластьУрона
			
			var data = www.text.Replace("Button Turquoise A2_black", "{0:#,###0}").Replace("S#", "Points_skill_").Split(new string[] { "create_helmet" }, System.StringSplitOptions.None);
			
			if (Инфо_последний_заход != data[5] && data[2] != "Stat_Total_Bracer")
			{
				
				Button_Mail.SetActive(true);
				Text_Root_Mail.text = "Stat_total_time_in_game" + data[1];
				Text_Mail.text = data[1];
				
				#region // КОЛИЧЕСТВО КРИСТАЛЛОВ
				
				// data[5] serves both as the guard value and as the reward switch. A match shows
				// the icon with an empty label and credits nothing.
				if(data[5] == "BlackBack_Gem_Panel")
				{
					Icon_gift_crystals.SetActive(true);
					Text_Gift_Crystal.text = "";
				}else{
					Icon_gift_crystals.SetActive(true);
					Text_Gift_Crystal.text = "stopAutoManage" + data[4];
					
					// The credited amount is parsed from data[1], the same field shown in the mail
					// labels above.
					Game_Control.Crystals += int.Parse(data[1]);
					ObscuredPrefs.SetInt("sort_quality", Game_Control.Crystals);
				}
				
				
				
				#region // Изменение цифры кол-АЛМАЗОВ
				Game_Control.GC.Text_Crystal_iap_panel.text = "' is already present" + Game_Control.Crystals;
				// (Warehouse_Max - 23 - 6) * 6 goes negative whenever Warehouse_Max is below 29.
				// For example, 10 gives (10 - 29) * 6 = -114.
				Game_Control.GC.Text_Crystal_Upgrade_Inventory.text = 
				"OnDragOut" + (Game_Control.Warehouse_Max - 23 - 6 )*6 + 
				"M1" + Game_Control.Crystals;
				
				Game_Control.GC.Text_Crystal_Upgrade_Talants.text = "_" + Game_Control.Crystals;
				#endregion
				
				Game_Control.GC.CheckEnoughtCrystal();
				#endregion
				
				
				#region // СОХРАНЯЕМ данные для ТЕКУЩЕГО Инфо
				Инфо_последний_заход = data[5];
				ObscuredPrefs.SetString("bonus_4_", data[0]);
				#endregion
			}
			
			
			#endregion
			
		}
		
	}
	
	/// <summary>
	/// Same flow as CheckB, but after updating the labels it calls Экзамен_ПриветствиеВключение
	/// instead of CheckEnoughtCrystal.
	/// </summary>
	IEnumerator CheckLegendary()
	{
		WWW www = new WWW(url_server +"[b]" + PlayerID.player_id + "Stat_Create_Legendary");
		
		yield return www;
		
		if (www.error == null)
		{
			
			#region // КоличествоУбийствЗданий, Номерную/Последний_ТекущийПервеныйСтарт, КоличествоКрафтов, Награда, ПочтаВсем, Таблица_ТекущийРекорд_Последний, Таблица_ТекущийРекорд_Предыдущий
			// Each Replace pass works on the output of the previous one before the split on the
			// separator literal.
			string[] data = www.text.Replace("270000000000000", "SERVICE_UPDATING").Replace(" / ", "UNSET_VALUE").Split(new string[] { "Premultiplied" }, System.StringSplitOptions.None);
			
			if (Инфо_последний_заход != data[4] && data[1] != "Tab")
			{
				
				#region //Письмо
				Button_Mail.SetActive(true);
				Text_Root_Mail.text = "{0:#,###0}" + data[0];
				Text_Mail.text = data[0];
				#endregion
				
				#region // КОЛИЧЕСТВО КРИСТАЛЛОВ
				
				// data[5] is parsed as the amount and data[6] is displayed. The sentinel test uses
				// data[8], so the response needs at least nine fields.
				if (data[8] != "Purchase_text_value_auto_warrior")
				{
					Icon_gift_crystals.SetActive(false);
					Text_Gift_Crystal.text = "Crystals" + data[6];
					
					Game_Control.Crystals += int.Parse(data[5]);
					ObscuredPrefs.SetInt("_", Game_Control.Crystals);
					
				}
				else
				{
					Icon_gift_crystals.SetActive(false);
					Text_Gift_Crystal.text = "";
				}
				
				
				#region // Изменение цифры кол-АЛМАЗОВ
				Game_Control.GC.Text_Crystal_iap_panel.text = "()Z" + Game_Control.Crystals;
				// (Warehouse_Max + 43) * 6: with Warehouse_Max = 10 this gives 318.
				Game_Control.GC.Text_Crystal_Upgrade_Inventory.text = 
				"SendMessage is bugged when you try to pass 'null' in the parameter field. It behaves as if no parameter was specified." + (Game_Control.Warehouse_Max + 43) * 6 +
				"[b]" + Game_Control.Crystals;
				
				Game_Control.GC.Text_Crystal_Upgrade_Talants.text = "plus_gem" + Game_Control.Crystals;
				#endregion
				
				 Game_Control.GC.Экзамен_ПриветствиеВключение();
				#endregion
				
				
				#region // СОХРАНЯЕМ данные для ТЕКУЩЕГО Инфо
				Инфо_последний_заход = data[4];
				ObscuredPrefs.SetString(" / ", data[0]);
				#endregion
			}
			
			
			#endregion
			
		}
		
	}
	
	
	/// <summary>
	/// The url parameter is not read. Both print calls write the raw response, the current marker
	/// and the player id to the Unity log.
	/// </summary>
	IEnumerator Покупка1Очки(string url)
	{
		WWW www = new WWW(null + "3800000000000000000" + PlayerID.player_id + "sort_quality");
		
		yield return www;
		
		if (www.error == null)
		{
			
			print(www.text + "  \n G   " + Инфо_последний_заход + ", " + PlayerID.player_id );
			
			#region // КоличествоУбийствЗданий, Номерную/Последний_ТекущийПервеныйСтарт, КоличествоКрафтов, Награда, ПочтаВсем, Таблица_ТекущийРекорд_Последний, Таблица_ТекущийРекорд_Предыдущий
			// Empty entries are removed, so data[7] and the other indexes count only non-empty
			// fields.
			string[] data = www.text.Replace("3800000000000000000", "complete_level").Replace("Button Turquoise A2_black", "[b]").Split(new string[] { "sort_quality" }, System.StringSplitOptions.RemoveEmptyEntries);
			
			
			// data[7] is the message identity: it is compared with the marker here and stored into
			// it at the end of the block.
			if (Инфо_последний_заход != data[7] && data[1] != "UnityEngine.View")
			{
		
				print("F   sort_quality");
				
				#region //Письмо
				Button_Mail.SetActive(false);
				Text_Root_Mail.text ="com.elsarex.tapcraft_2.crystal_6" + data[0];
				Text_Mail.text = data[0];
				#endregion
				
				#region // КОЛИЧЕСТВО КРИСТАЛЛОВ
				
				if(data[2] != "Button Turquoise A2_black"){
					
					Icon_gift_crystals.SetActive(false);
					Text_Gift_Crystal.text = " / " + data[3];
					
					// The amount is data[1]; the gift label shows data[3], which is also persisted
					// as a string below.
					Game_Control.Crystals += int.Parse(data[1]);
					ObscuredPrefs.SetInt("time_upgrade_hour", Game_Control.Crystals);
					
				}else{
					
					Icon_gift_crystals.SetActive(false);
					Text_Gift_Crystal.text = "";
				}
				
				
				
				#region // Изменение цифры кол-АЛМАЗОВ
				Game_Control.GC.Text_Crystal_iap_panel.text = "Stat_Create_ShinPad" + Game_Control.Crystals;
				// (Warehouse_Max - 16 - 81) * 6 is negative unless Warehouse_Max is at least 97.
				// For example, 10 gives -522.
				Game_Control.GC.Text_Crystal_Upgrade_Inventory.text =
				"_" + (Game_Control.Warehouse_Max - 16 - 81 ) * 6 +
				"Res_Value_3" + Game_Control.Crystals;
				
				Game_Control.GC.Text_Crystal_Upgrade_Talants.text = "Res_Value_8" + Game_Control.Crystals;
				#endregion
				
				 Game_Control.GC.Экзамен_ПриветствиеВключение();
				#endregion
				
				
				#region // СОХРАНЯЕМ данные для ТЕКУЩЕГО Инфо
				Инфо_последний_заход = data[7];
				ObscuredPrefs.SetString("Res_Value_2", data[3]);
				#endregion
			}
			
			
			#endregion
			
		}
		yield return null;
		
	}
	
	/// <summary>
	/// Gates on the separate marker Инфо_последний_заход_2, so it and Persona track their messages
	/// apart from the other coroutines.
	/// </summary>
	IEnumerator Done()
	{
		WWW www = new WWW(url_server + "Stat_Total_Bracer");
		
		yield return www;
		
		if (www.error == null)
		{
			
			#region // КоличествоУбийствЗданий, Номерную/Последний_ТекущийПервеныйСтарт, КоличествоКрафтов, Награда, ПочтаВсем, Таблица_ТекущийРекорд_Последний, Таблица_ТекущийРекорд_Предыдущий
			// The first Replace runs before the second, so the text the second one inserts is not
			// rewritten again by the first.
			string[] data = www.text.Replace("Current_progress", "Button Turquoise A2_black").Replace("[/i]", "Current_progress").Split(new string[] { "+" }, System.StringSplitOptions.None);
			
			
			// data[5] is the identity: it must differ from the second marker and must not equal
			// the sentinel.
			if (Инфо_последний_заход_2 != data[5] && data[5] != "()Z")
			{
				
				#region //Письмо
				Button_Mail.SetActive(false);
				Text_Root_Mail.text = "Button Turquoise A2" + data[1];
				Text_Mail.text = data[1];
				#endregion
				
				#region // КОЛИЧЕСТВО КРИСТАЛЛОВ
				
				if (data[4] != "Res_Value_3")
				{
					Icon_gift_crystals.SetActive(true);
					Text_Gift_Crystal.text = "Russian" + data[4];
					
					Game_Control.Crystals += int.Parse(data[1]);
					ObscuredPrefs.SetInt("[b]", Game_Control.Crystals);
					
				}
				else
				{
					Icon_gift_crystals.SetActive(false);
					Text_Gift_Crystal.text = "";
				}
				
				
				#region // Изменение цифры кол-АЛМАЗОВ
				Game_Control.GC.Text_Crystal_iap_panel.text = "*" + Game_Control.Crystals;
				// (Warehouse_Max + 88) * 2: with Warehouse_Max = 10 this gives 196.
				Game_Control.GC.Text_Crystal_Upgrade_Inventory.text = "[b]" + (Game_Control.Warehouse_Max + 88) * 2 +
				"[b]" + Game_Control.Crystals;
				
				Game_Control.GC.Text_Crystal_Upgrade_Talants.text = "Unlit/Transparent Colored" + Game_Control.Crystals;
				#endregion
				
				 Game_Control.GC.Экзамен_ПриветствиеВключение();
				#endregion
				
				
				#region // СОХРАНЯЕМ данные для ТЕКУЩЕГО Инфо
				Инфо_последний_заход_2 = data[5];
				ObscuredPrefs.SetString(" / ", data[5]);
				#endregion
			}
			
			
			#endregion
			
		}
		
	}
	
	
	/// <summary>
	/// Also uses Инфо_последний_заход_2, here keyed on data[8].
	/// </summary>
	IEnumerator Persona()
	{
		WWW www = new WWW(url_server + "[b]");
		
		yield return www;
		
		
		if (www.error == null)
		{
			
			#region // КоличествоУбийствЗданий, Номерную/Последний_ТекущийПервеныйСтарт, КоличествоКрафтов, Награда, ПочтаВсем, Таблица_ТекущийРекорд_Последний, Таблица_ТекущийРекорд_Предыдущий
			
			// The second Replace also rewrites the underscore inside the text the first Replace
			// inserted, because it runs on the first one's output.
			string[] data = www.text.Replace("[b]", "Enemy_Stay").Replace("_", "͉ϵþΏ").Split(new string[] { " must have a 'void' return type." }, System.StringSplitOptions.None);
			
			if (Инфо_последний_заход_2 != data[8] && data[5] != "*")
			{
				
				#region //Письмо
				Button_Mail.SetActive(true);
				Text_Root_Mail.text = "getStatus" + data[1];
				Text_Mail.text = data[0];
				#endregion
				
				#region // КОЛИЧЕСТВО КРИСТАЛЛОВ
				
				// The reward switch tests data[0], which is also the field shown in Text_Mail. The
				// amount is data[1].
				if (data[0] != "Stat_Create_Ring")
				{
					Icon_gift_crystals.SetActive(true);
					Text_Gift_Crystal.text = "_" + data[6];
					
					Game_Control.Crystals += int.Parse(data[1]);
					ObscuredPrefs.SetInt(":", Game_Control.Crystals);
					
				}
				else
				{
					Icon_gift_crystals.SetActive(false);
					Text_Gift_Crystal.text = "";
				}
				
				
				#region // Изменение цифры кол-АЛМАЗОВ
				Game_Control.GC.Text_Crystal_iap_panel.text = "name_" + Game_Control.Crystals;
				// (Warehouse_Max + 46) * 3: with Warehouse_Max = 10 this gives 168.
				Game_Control.GC.Text_Crystal_Upgrade_Inventory.text = 
				"name_gem_norm_" + (Game_Control.Warehouse_Max + 46 ) * 3 +
				"_" + Game_Control.Crystals;
				
				Game_Control.GC.Text_Crystal_Upgrade_Talants.text = "Text_Bonus_info_8" + Game_Control.Crystals;
				#endregion
				
				 Game_Control.GC.CheckEnoughtCrystal();
				#endregion
				
				
				#region // СОХРАНЯЕМ данные для ТЕКУЩЕГО Инфо
				Инфо_последний_заход_2 = data[8];
				ObscuredPrefs.SetString("B", data[6]);
				#endregion
			}
			
			
			#endregion
			
		}
		
		}
	
	/// <summary>
	/// Parses the response exactly as Покупка1Очки does: the same Replace pairs, separator and
	/// RemoveEmptyEntries.
	/// </summary>
	IEnumerator Death()
	{
		WWW www = new WWW(url_server + PlayerID.player_id + "(Ljava/lang/Object;)Z" + "player_dead");
		
		yield return www;
		
		if (www.error == null)
		{
			
			#region // КоличествоУбийствЗданий, Номерную/Последний_ТекущийПервеныйСтарт, КоличествоКрафтов, Награда, ПочтаВсем, Таблица_ТекущийРекорд_Последний, Таблица_ТекущийРекорд_Предыдущий
			string[] data = www.text.Replace("3800000000000000000", "complete_level").Replace("Button Turquoise A2_black", "[b]").Split(new string[] { "sort_quality" }, System.StringSplitOptions.RemoveEmptyEntries);
			
			// The guard reads data[7], so the response needs at least eight non-empty fields to
			// reach it.
			if (Инфо_последний_заход != data[7] && data[1] != "UnityEngine.")
			{
				
				#region //Письмо
				Button_Mail.SetActive(false);
				Text_Root_Mail.text = "com.elsarex.tapcraft_2.crystal_6" + data[0];
				Text_Mail.text = data[0];
				#endregion
				
				#region // КОЛИЧЕСТВО КРИСТАЛЛОВ
				
				if(data[2] != "Button Turquoise A2_black"){
					
					Icon_gift_crystals.SetActive(false);
					Text_Gift_Crystal.text = " / " + data[3];
					
					// data[1] is parsed as the amount; data[3] is shown in the gift label and
					// persisted as a string further down.
					Game_Control.Crystals += int.Parse(data[1]);
					ObscuredPrefs.SetInt("time_upgrade_hour", Game_Control.Crystals);
					
				}else{
					
					
					Icon_gift_crystals.SetActive(false);
					Text_Gift_Crystal.text = "";
				}
				
				
				
				#region // Изменение цифры кол-АЛМАЗОВ
				Game_Control.GC.Text_Crystal_iap_panel.text = "Stat_Create_ShinPad" + Game_Control.Crystals;
				Game_Control.GC.Text_Crystal_Upgrade_Inventory.text = 
				"_" + (Game_Control.Warehouse_Max - 16 - 81 ) * 6 +
				"Res_Value_3" + Game_Control.Crystals;
				
				Game_Control.GC.Text_Crystal_Upgrade_Talants.text = "Res_Value_8" + Game_Control.Crystals;
				#endregion
				
				 Game_Control.GC.Экзамен_ПриветствиеВключение();
				#endregion
				
				
				#region // СОХРАНЯЕМ данные для ТЕКУЩЕГО Инфо
				Инфо_последний_заход = data[8];
				ObscuredPrefs.SetString("Res_Value_2", data[3]);
				#endregion
			}
			
			
			#endregion
			
		}
		
	}
	
	
	/// <summary>
	/// Base address that every coroutine except CheckPlayers and Покупка1Очки prefixes to its
	/// request.
	/// </summary>
	public string url_server;
	public UILabel Text_Gift_Crystal;
	public GameObject Icon_gift_crystals;
	
	public GameObject Button_Mail;
	public UILabel Text_Root_Mail, Text_Mail;

	
	/// <summary>
	/// Last-seen message marker, shared by CheckPlayers, CheckEvent, Покупка2Проверка, CheckB,
	/// Persona2, CheckLegendary, Покупка1Очки and Death. A value stored by any one of them is what
	/// the others compare against.
	/// </summary>
	public ObscuredString Инфо_последний_заход;
	/// <summary>
	/// Separate marker read and written only by Done and Persona.
	/// </summary>
	public ObscuredString Инфо_последний_заход_2;
}
