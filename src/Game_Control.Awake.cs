/*
 * Restores the saved game state from encrypted ObscuredPrefs keys before the first frame and
 * pushes it into NGUI labels, sprites and objects in one long pass. Progress values such as
 * tutorial step, forge level, donation counts, resources, location and player level are read
 * first. Later sections depend on them: Level_Forge decides which forge pieces and craft slots
 * unlock, and Tutorial_Step and the in-process flags decide which craft buttons appear. The method
 * ends by restoring any craft, forge upgrade or gem upgrade that was in progress, the inventory
 * sort, the opened mercenaries, death state and mana.
 */
using UnityEngine;
using System;
using CodeStage.AntiCheat.ObscuredTypes;

public partial class Game_Control : MonoBehaviour 
{

	/// <summary>
	/// Read order matters in this method: Tutorial_Step, Level_Forge, LocationComplete and the
	/// donation counts are loaded before the sections that branch on them, so moving a read below
	/// its first use shows the default instead of the saved value.
	/// </summary>
	void Awake () //----------- Получение и объявление всех сохронение и прочих нужных мелочей перед первым кадром
	{	
		
		// With no default given, a fresh save reads 0 here, so a new player enters the tutorial
		// branch below with the whole main HUD hidden.
		Tutorial_Step = ObscuredPrefs.GetInt ("Tutorial_Step");

		// The main HUD stays hidden until step 7; every later tutorial check in this method uses
		// the same threshold of 7.
		if (Tutorial_Step < 7) {
			NGUITools.SetActive(Portrait_Player, false);
			NGUITools.SetActive(Action_Bar, false);
			NGUITools.SetActive(Button_Inventory, false);
			NGUITools.SetActive(Enemy_Bar, false);
			NGUITools.SetActive(Levels_Root, false);
			NGUITools.SetActive(Monter_Click_Button, false);
			NGUITools.SetActive(Craft_Click_Button, false);
			if (Tutorial_Step >= 1) {
				NGUITools.SetActive(Forge_Part [0], true);
				NGUITools.SetActive(Forge_Dark_Part [0], true);
			}
		}

		// "[b]" is NGUI bold markup and prefixes almost every label in this method; the
		// mercenary-root label adds the localized "you" suffix to the already-bold name.
		Text_Name_Player.text = "[b]" + ObscuredPrefs.GetString ("PlayerName");
		Text_root_Mercenary_name.text = Text_Name_Player.text + Localization.Get("you");
		// Mercenary slot 0 holds the player: it takes the player's name here and the player's
		// level further down.
		AllMercenary [0].Text_Merc_Name.text = Text_root_Mercenary_name.text;

		Text_Input_Name.characterLimit = 1;

		// The saved language is applied before any Localization.Get call below, so every label in
		// the rest of the method is built in that language.
		Localization.language = ObscuredPrefs.GetString ("Language");

		// The language checkmark is moved by reparenting it under the chosen flag icon and setting
		// its local position to vec_null; a language other than these two leaves the checkmark
		// where it is.
		if (Localization.language == "Russian") { //--------------- Выбор русского языка по умолчанию
			Galka_Language.gameObject.transform.parent = Icon_Russian;
			Galka_Language.gameObject.transform.localPosition = vec_null;
		} else if (Localization.language == "English") {
			Galka_Language.gameObject.transform.parent = Icon_English;
			Galka_Language.gameObject.transform.localPosition = vec_null;
		}
			
		//// Get Resources ////

		Application.targetFrameRate = 60;

		// Resource counts default to 0 when a key is missing.
		Resources_is_open = ObscuredPrefs.GetInt ("Resources_is_open", 0);
		Res_Value_1 = ObscuredPrefs.GetInt ("Res_Value_1", 0);
		Res_Value_2 = ObscuredPrefs.GetInt ("Res_Value_2", 0);
		Res_Value_3 = ObscuredPrefs.GetInt ("Res_Value_3", 0);
		Res_Value_4 = ObscuredPrefs.GetInt ("Res_Value_4", 0);
		Res_Value_5 = ObscuredPrefs.GetInt ("Res_Value_5", 0);
		Res_Value_6 = ObscuredPrefs.GetInt ("Res_Value_6", 0);
		Res_Value_7 = ObscuredPrefs.GetInt ("Res_Value_7", 0);
		Res_Value_8 = ObscuredPrefs.GetInt ("Res_Value_8", 0);
		Res_Value_9 = ObscuredPrefs.GetInt ("Res_Value_9", 0);

		// The gem upgrade button further down is shown only when this value is above 10000000, so
		// a save without this key keeps that button hidden.
		Gem_ID = ObscuredPrefs.GetInt ("Gem_ID", 10000000);

		// Negative stored counts are raised to 0 before the labels below show them; counts that
		// are zero or above pass through as stored.
		if (Res_Value_1 < 0) {
			Res_Value_1 = 0;
		}
		if (Res_Value_2 < 0) {
			Res_Value_2 = 0;
		}
		if (Res_Value_3 < 0) {
			Res_Value_3 = 0;
		}
		if (Res_Value_4 < 0) {
			Res_Value_4 = 0;
		}
		if (Res_Value_5 < 0) {
			Res_Value_5 = 0;
		}
		if (Res_Value_6 < 0) {
			Res_Value_6 = 0;
		}
		if (Res_Value_7 < 0) {
			Res_Value_7 = 0;
		}
		if (Res_Value_8 < 0) {
			Res_Value_8 = 0;
		}
		if (Res_Value_9 < 0) {
			Res_Value_9 = 0;
		}

		// Forge level starts at 1; the upgrade label shows the next level, e.g. a stored 5 gives
		// "current 5" and "upgrade to 6".
		Level_Forge = ObscuredPrefs.GetInt ("Level_Forge", 1);
		Text_Upgrade_Forge.text = string.Format (Localization.Get("Text_Upgrade_Forge"), Level_Forge + 1);
		Text_Current_Level_Forge.text = string.Format (Localization.Get("Text_Current_Level_Forge"), Level_Forge);

		// Level 40 is the cap: only below it are the next-level preview and the unlock icons
		// built.
		if (Level_Forge < 40) {
			Text_Next_Level_Forge.text = string.Format (Localization.Get("Text_Next_Level_Forge"), Level_Forge + 1);

			// Sprite names follow "item_<type code>_<level>"; the codes here (8, 0, 6, 5, 7, 3, 2,
			// 1, 10, 11) are the same type codes used in the Curr_Exp_Craft_ keys further down,
			// and the order matches Text_forge_need_item_count.
			Forge_Unlock_Item [0].spriteName = "item_8_" + Level_Forge; // оружие
			Forge_Unlock_Item [1].spriteName = "item_0_" + Level_Forge; // броня
			Forge_Unlock_Item [2].spriteName = "item_6_" + Level_Forge; // наколенники
			Forge_Unlock_Item [3].spriteName = "item_5_" + Level_Forge; // шлем
			Forge_Unlock_Item [4].spriteName = "item_7_" + Level_Forge; // наплечники
			Forge_Unlock_Item [5].spriteName = "item_3_" + Level_Forge; // браслет
			Forge_Unlock_Item [6].spriteName = "item_2_" + Level_Forge; // ботинки
			Forge_Unlock_Item [7].spriteName = "item_1_" + Level_Forge; // пояс
			Forge_Unlock_Item [8].spriteName = "item_10_" + Level_Forge; // ожерелье
			Forge_Unlock_Item [9].spriteName = "item_11_" + Level_Forge; // кольцо
				
		} else {
			// At the cap the gem upgrade button takes the forge upgrade button's spot, so the
			// forge button can be hidden without leaving a gap.
			Button_Upgrade_Gems.transform.localPosition = Button_Upgrade_Forge.transform.localPosition;
			NGUITools.SetActive(Button_Upgrade_Forge, false);
		}

		// One forge piece per reached level, plus the "next" marker one step ahead, e.g.
		// Level_Forge 3 turns on parts 0 to 2 and next markers 1 to 3; the i + 1 < 40 guard keeps
		// the next marker inside indices 0 to 39 at level 40.
		for (int i = 0; i < Level_Forge; i ++) {
			NGUITools.SetActive(Forge_Part [i], true);
			NGUITools.SetActive(Forge_Dark_Part [i], true);
			NGUITools.SetActive(Forge_Current [i], true);
			if (i + 1 < 40) {
				NGUITools.SetActive(Forge_Next [i + 1], true);
			}
		}

		// During the tutorial the first forge piece is hidden again after the loop above switched
		// it on.
		if (Tutorial_Step < 7) {
			NGUITools.SetActive(Forge_Part [0], false);
			NGUITools.SetActive(Forge_Dark_Part [0], false);
		}

		//// Get All Donates ////

		Value_Donate_Autoclicker_Blacksmith = ObscuredPrefs.GetInt ("Value_Donate_Autoclicker_Blacksmith", 0);
		// Each donation count is a number of purchased tiers, 0 when never bought; several
		// branches below treat 9 as the last tier.
		Value_Donate_Autoclicker_Monster = ObscuredPrefs.GetInt ("Value_Donate_Autoclicker_Monster", 0);
		Value_Donate_Blacksmith_Pack = ObscuredPrefs.GetInt ("Value_Donate_Blacksmith_Pack", 0);
		Value_Donate_Warrior_Pack = ObscuredPrefs.GetInt ("Value_Donate_Warrior_Pack", 0);

		if (Value_Donate_Warrior_Pack < 9) {
			// Below 9 tiers the label shows count + 2, at 9 or more count + 1, e.g. 0 gives 2 and
			// 9 gives 10.
			Text_purchase_value_warrior.text = string.Format (Localization.Get("Purchase_text_value_warrior"), Value_Donate_Warrior_Pack + 2);
		} else {
			Text_purchase_value_warrior.text = string.Format (Localization.Get("Purchase_text_value_warrior"), Value_Donate_Warrior_Pack + 1);
		}

		if (Value_Donate_Blacksmith_Pack < 9) {
			// Same rule as the warrior pack: 4 tiers shows 6, 9 tiers shows 10.
			Text_purchase_value_blacksmith.text = string.Format (Localization.Get("Purchase_text_value_craft"), Value_Donate_Blacksmith_Pack + 2);
		} else {
			Text_purchase_value_blacksmith.text = string.Format (Localization.Get("Purchase_text_value_craft"), Value_Donate_Blacksmith_Pack + 1);
		}

		if (Value_Donate_Autoclicker_Blacksmith < 9) {
			// Below 9 tiers the label shows the figure for the next tier, count × 3 + 3; at 9 or
			// more it shows the current count × 3, e.g. 2 tiers shows 9 and 9 tiers shows 27.
			Text_purchase_value_auto_craft.text = string.Format (Localization.Get("Purchase_text_value_auto_craft"), Value_Donate_Autoclicker_Blacksmith * 3 + 3);
		} else {
			Text_purchase_value_auto_craft.text = string.Format (Localization.Get("Purchase_text_value_auto_craft"), Value_Donate_Autoclicker_Blacksmith * 3 );
		}

		if (Value_Donate_Autoclicker_Monster < 9) {
			Text_purchase_value_auto_monster.text = string.Format (Localization.Get("Purchase_text_value_auto_warrior"), Value_Donate_Autoclicker_Monster * 3 + 3);
		} else {
			Text_purchase_value_auto_monster.text = string.Format (Localization.Get("Purchase_text_value_auto_warrior"), Value_Donate_Autoclicker_Monster * 3);
		}

		// The saved on/off state of the auto-craft toggle is read only after at least one tier is
		// bought; with 0 tiers the field keeps whatever value it already holds and its button
		// stays as it is.
		if (Value_Donate_Autoclicker_Blacksmith != 0) {
			NGUITools.SetActive(Button_AutoCraft, true);
			AutoCraft_activate = ObscuredPrefs.GetBool ("AutoCraft_activate", false);
		}

		if (Value_Donate_Autoclicker_Monster != 0) {
			NGUITools.SetActive(Button_AutoMonster, true);
			AutoMonster_activate = ObscuredPrefs.GetBool ("AutoMonster_activate", false);
		}

		// The effect objects follow the toggle state, so they appear only when the matching
		// autoclicker was left on.
		if (AutoMonster_activate) {
			NGUITools.SetActive(Effect_AutoMonster, true);
		}
		if (AutoCraft_activate) {
			NGUITools.SetActive(Effect_AutoCraft, true);
		}

		// Each timer value is about 1 / (3 × tiers): 1 tier gives 0.333, 2 tiers 0.166, 9 tiers
		// 0.037 ≈ 1/27, which matches the 3 × count figure on the purchase label; 0 tiers leaves
		// default_timer_auto_craft untouched.
		if (Value_Donate_Autoclicker_Blacksmith >= 9) {
			// At 9 tiers the purchase button is replaced by a checkmark, because no further tier
			// is offered.
			NGUITools.SetActive(Galka_Purchase_Autoclicker_Craft, true);
			NGUITools.SetActive(Button_Purchase_Autoclicker_Craft.gameObject, false);
			Control_Click.default_timer_auto_craft = 0.037f;
		} else if (Value_Donate_Autoclicker_Blacksmith == 1) {
			Control_Click.default_timer_auto_craft = 0.333f;
		} else if (Value_Donate_Autoclicker_Blacksmith == 2) {
			Control_Click.default_timer_auto_craft = 0.166f;
		} else if (Value_Donate_Autoclicker_Blacksmith == 3) {
			Control_Click.default_timer_auto_craft = 0.111f;
		} else if (Value_Donate_Autoclicker_Blacksmith == 4) {
			Control_Click.default_timer_auto_craft = 0.083f;
		} else if (Value_Donate_Autoclicker_Blacksmith == 5) {
			Control_Click.default_timer_auto_craft = 0.066f;
		} else if (Value_Donate_Autoclicker_Blacksmith == 6) {
			Control_Click.default_timer_auto_craft = 0.055f;
		} else if (Value_Donate_Autoclicker_Blacksmith == 7) {
			Control_Click.default_timer_auto_craft = 0.047f;
		} else if (Value_Donate_Autoclicker_Blacksmith == 8) {
			Control_Click.default_timer_auto_craft = 0.041f;
		}

		// One segment icon turns green per purchased tier, e.g. 3 tiers colour icons 0 to 2.
		for (int i = 0; i < Value_Donate_Autoclicker_Blacksmith; i ++) {
			Icon_Part_Donate_Autoclicker_Blacksmith [i].color = Color.green;
		}

		// Same tier-to-timer table as the auto-craft block, applied to the monster autoclicker.
		if (Value_Donate_Autoclicker_Monster >= 9) {
			NGUITools.SetActive(Galka_Purchase_Autoclicker_Monster, true);
			NGUITools.SetActive(Button_Purchase_Autoclicker_Monster.gameObject, false);
			Control_Click.default_timer_auto_monster = 0.037f;
		} else if (Value_Donate_Autoclicker_Monster == 1) {
			Control_Click.default_timer_auto_monster = 0.333f;
		} else if (Value_Donate_Autoclicker_Monster == 2) {
			Control_Click.default_timer_auto_monster = 0.166f;
		} else if (Value_Donate_Autoclicker_Monster == 3) {
			Control_Click.default_timer_auto_monster = 0.111f;
		} else if (Value_Donate_Autoclicker_Monster == 4) {
			Control_Click.default_timer_auto_monster = 0.083f;
		} else if (Value_Donate_Autoclicker_Monster == 5) {
			Control_Click.default_timer_auto_monster = 0.066f;
		} else if (Value_Donate_Autoclicker_Monster == 6) {
			Control_Click.default_timer_auto_monster = 0.055f;
		} else if (Value_Donate_Autoclicker_Monster == 7) {
			Control_Click.default_timer_auto_monster = 0.047f;
		} else if (Value_Donate_Autoclicker_Monster == 8) {
			Control_Click.default_timer_auto_monster = 0.041f;
		}

		for (int i = 0; i < Value_Donate_Autoclicker_Monster; i ++) {
			Icon_Part_Donate_Autoclicker_Monster [i].color = Color.green;
		}

		// The packs have no timer; 9 tiers just swaps the purchase button for a checkmark.
		if (Value_Donate_Warrior_Pack >= 9) {
			NGUITools.SetActive(Galka_Purchase_Warrior_Pack, true);
			NGUITools.SetActive(Button_Purchase_Warrior_Pack.gameObject, false) ;
		}
		for (int i = 0; i < Value_Donate_Warrior_Pack; i ++) {
			Icon_Part_Donate_Warrior [i].color = Color.green;
		}

		if (Value_Donate_Blacksmith_Pack >= 9) {
			NGUITools.SetActive(Galka_Purchase_Blacksmith_Pack, true);
			NGUITools.SetActive(Button_Purchase_Blacksmith_Pack.gameObject, false) ;
		}
		for (int i = 0; i < Value_Donate_Blacksmith_Pack; i ++) {
			Icon_Part_Donate_Blacksmith [i].color = Color.green;
		}

		// Crystal price of the next tier is 200 + 100 × tiers bought, e.g. 3 tiers gives 500.
		Text_Cost_Purchase_Autoclicker_Craft.text = "[b]" + (200 + Value_Donate_Autoclicker_Blacksmith * 100);
		Text_Cost_Purchase_Autoclicker_Monster.text = "[b]" + (200 + Value_Donate_Autoclicker_Monster * 100);
		Text_Cost_Purchase_Blacksmith_Pack.text = "[b]" + (200 + Value_Donate_Blacksmith_Pack * 100);
		Text_Cost_Purchase_Warrior_Pack.text = "[b]" + (200 + Value_Donate_Warrior_Pack * 100);


		// Crystals is loaded here because the inventory and talent upgrade labels further down
		// print it beside their costs.
		Crystals = ObscuredPrefs.GetInt ("Crystals", 0);
		Text_Crystal_iap_panel.text = "[b]" + Crystals;

		// These labels show the resource values after the negative-to-zero step above.
		Text_Res_value_1.text = "[b]" + Res_Value_1;
		Text_Res_value_2.text = "[b]" + Res_Value_2;
		Text_Res_value_3.text = "[b]" + Res_Value_3;
		Text_Res_value_4.text = "[b]" + Res_Value_4;
		Text_Res_value_5.text = "[b]" + Res_Value_5;
		Text_Res_value_6.text = "[b]" + Res_Value_6;
		Text_Res_value_7.text = "[b]" + Res_Value_7;
		Text_Res_value_8.text = "[b]" + Res_Value_8;
		Text_Res_value_9.text = "[b]" + Res_Value_9;

		// Craft bonuses are stored as doubles and default to 0.
		Bonus_Craft_DPS = ObscuredPrefs.GetDouble ("Bonus_Craft_DPS", 0);
		Bonus_Craft_Click_Damage = ObscuredPrefs.GetDouble ("Bonus_Craft_Click_Damage", 0);

		// CurrentLocation starts at 1 while the completion counters start at 0.
		MaxLevel = ObscuredPrefs.GetInt ("MaxLevel", 0);
		LocationComplete = ObscuredPrefs.GetInt ("LocationComplete", 0);
		CurrentLocation = ObscuredPrefs.GetInt ("CurrentLocation", 1);
		CurrentMonsterKill = ObscuredPrefs.GetInt ("CurrentMonsterKill", 0);
		Level_Loc_For_Feedback = ObscuredPrefs.GetInt ("Level_Loc_For_Feedback", 0);
		feedback = ObscuredPrefs.GetBool ("feedback", false);
		// The feedback level is seeded once as LocationComplete + 16 and written back, e.g. 4
		// completed locations gives 20; later launches read the stored value instead of working it
		// out again.
		if (Level_Loc_For_Feedback == 0) {
			Level_Loc_For_Feedback = LocationComplete + 16;
			ObscuredPrefs.SetInt ("Level_Loc_For_Feedback", Level_Loc_For_Feedback);
		}
		foreach (var block in Block_Magic_slots) {
			block.CheckOpen ();
		}
		Gold = ObscuredPrefs.GetDouble ("Gold", 0);
		// Gold is a double and goes through Info_out.FormatNumber rather than plain concatenation
		// like the integer labels.
		Text_Gold.text = "[b]" + Info_out.FormatNumber(Gold);
		// Fixed at 10 kills per level; CurrentMonsterKill is used further down to mark that many
		// mini-level markers complete.
		NeedMonsterKill = 10;
		checkbox_have_slot.isChecked = ObscuredPrefs.GetBool ("checkbox_value_checkbox_have_slot", false);

		for (int i = 0; i < checkbox_quality.Length; i ++) {
			// Each quality filter is written into both the checkbox widget and the checkbox_bool
			// array in one chained assignment, keyed "checkbox_value_<index>".
			checkbox_quality [i].isChecked = checkbox_bool [i] = ObscuredPrefs.GetBool ("checkbox_value_" + i, false);
		}
		// The flag defaults to true, so only a save without this key checks the first quality
		// filter; the flag is then written as false so this runs once.
		First_launch = ObscuredPrefs.GetBool ("First_launch", true);
		if (First_launch) {
			checkbox_quality [0].isChecked = true;

			First_launch = false;
			ObscuredPrefs.SetBool ("First_launch", false);
		}

		Stat_ItemCreate = ObscuredPrefs.GetInt ("Stat_ItemCreate", 0);
		Stat_GemCreate = ObscuredPrefs.GetInt ("Stat_GemCreate", 0); ;


		// The craft panel opens on the weapon sub-panel.
		Control_Panel.Current_tab_name_craft = "SubPanel_Weapon";

		// GC is assigned this instance here, before Load_Items, the sort calls and the other
		// methods below run.
		GC = this;

		// Warehouse capacity starts at 20; at 100 or more the upgrade panel is closed and its
		// button loses collider, click handling and colour, leaving it inert.
		Warehouse_Max = ObscuredPrefs.GetInt ("Warehouse_Max", 20);

		if (Warehouse_Max >= 100) {
			Button_Close_Upgrade_Inventory.ClosePanel ();
			Button_Upgrade_Inventory_root.GetComponent<BoxCollider> ().enabled = false;
			Button_Upgrade_Inventory_root.GetComponent<UIButton> ().enabled = false;
			Button_Upgrade_Inventory_root.GetComponent<UISprite> ().spriteName = "Button Turquoise A2_black";
		}

		// Upgrade price is (Warehouse_Max − 19) × 5 crystals, e.g. 20 gives 5 and 40 gives 105;
		// talents show a flat 5.
		Text_Crystal_Upgrade_Inventory.text = "[b]" + ((Warehouse_Max - 19) * 5) + " / " + Crystals;
		Text_Crystal_Upgrade_Talants.text = "[b]" + 5 + " / " + Crystals;

		// The last chosen craft defaults to rank 1, type 0, quantity 1; these are read before the
		// craft-restore branch that builds names from them.
		Craft_Control.ItemCraft_Rank = ObscuredPrefs.GetInt ("ItemCraft_Rank", 1);
		Craft_Control.ItemCraft_Type = ObscuredPrefs.GetInt ("ItemCraft_Type", 0);
		Craft_Control.Value_toCraft = ObscuredPrefs.GetInt ("Value_toCraft", 1);

		FreePointSkill = ObscuredPrefs.GetInt ("FreePointSkill", 0);
		// Any unspent skill point shows the warning badges on both the talents and the mercenary
		// upgrade buttons.
		if (FreePointSkill >= 1) {
			NGUITools.SetActive(Znak_Unused_Talants, true);
			NGUITools.SetActive(Znak_Upgrade_Merc, true);
		}
		Text_Upgrade_Talant.text = string.Format (Localization.Get("text_upgrade_with_talants"), FreePointSkill);
		// The chained assignment stores the saved level into both Player_Level and mercenary slot
		// 0, default 1.
		Player_Level = AllMercenary [0].Level_Unit = ObscuredPrefs.GetInt ("Player_Level", 1);
		Text_Level_Player_Root.text = "[b]" + Player_Level;
		Text_root_Mercenary_Lvl.text = "[b]" + string.Format (Localization.Get("player_level"), Player_Level);
		AllMercenary [0].Text_Merc_Level.text = string.Format (Localization.Get("player_level"), Player_Level);

		// These three flags pick which restore branch runs near the end: craft, forge upgrade, gem
		// upgrade, or the idle buttons.
		CraftInProcess = ObscuredPrefs.GetBool ("CraftInProcess", false);
		UpgradeForgeinProcess = ObscuredPrefs.GetBool ("UpgradeForgeinProcess", false);
		UpgradeGeminProcess = ObscuredPrefs.GetBool ("UpgradeGeminProcess", false);

		// Warehouse_Have is first used right after this call, in the capacity label below.
		Load_Items ();

		// The label takes stored and maximum counts, e.g. "15 / 20" style through the localized
		// format.
		Text_Warehouse_Value.text = string.Format (Localization.Get("warehouse_value"), Warehouse_Have, Warehouse_Max);

		if (Warehouse_Have >= Warehouse_Max && !icon_inventory_full.activeSelf) {
			NGUITools.SetActive(icon_inventory_full, true);
		} else if (icon_inventory_full.activeSelf) {
			NGUITools.SetActive(icon_inventory_full, false);
		}
			
			
		// The key suffix is the item type code, the same codes as in the forge unlock sprites
		// above.
		Curr_Exp_Craft_Armor = ObscuredPrefs.GetInt ("Curr_Exp_Craft_0", 0);
		Curr_Exp_Craft_Belt = ObscuredPrefs.GetInt ("Curr_Exp_Craft_1", 0);
		Curr_Exp_Craft_Boots = ObscuredPrefs.GetInt ("Curr_Exp_Craft_2", 0);
		Curr_Exp_Craft_Bracer = ObscuredPrefs.GetInt ("Curr_Exp_Craft_3", 0);
		Curr_Exp_Craft_Helmet = ObscuredPrefs.GetInt ("Curr_Exp_Craft_5", 0);
		Curr_Exp_Craft_ShinPad = ObscuredPrefs.GetInt ("Curr_Exp_Craft_6", 0);
		Curr_Exp_Craft_ShoulderPad = ObscuredPrefs.GetInt ("Curr_Exp_Craft_7", 0);
		Curr_Exp_Craft_Weapon = ObscuredPrefs.GetInt ("Curr_Exp_Craft_8", 0);
		Curr_Exp_Craft_Necklace = ObscuredPrefs.GetInt ("Curr_Exp_Craft_10", 0);
		Curr_Exp_Craft_Ring = ObscuredPrefs.GetInt ("Curr_Exp_Craft_11", 0);


		// The per-type counts toward the next forge level are only shown while the forge is below
		// the cap of 40.
		if (Level_Forge < 40) {

			// Each item type needs 10 crafted items; the labels below show "count / 10".
			Text_HowMuchNeedCreate_Forge.text = string.Format (Localization.Get("Text_HowMuchNeedCreate_Forge"), 10);

			//weapon armor shinpad helmet shoulderpad bracer boots belt necklace ring

			Text_forge_need_item_count [0].text = Curr_Exp_Craft_Weapon + " / 10";
			Text_forge_need_item_count [1].text = Curr_Exp_Craft_Armor + " / 10";
			Text_forge_need_item_count [2].text = Curr_Exp_Craft_ShinPad + " / 10";
			Text_forge_need_item_count [3].text = Curr_Exp_Craft_Helmet + " / 10";
			Text_forge_need_item_count [4].text = Curr_Exp_Craft_ShoulderPad + " / 10";
			Text_forge_need_item_count [5].text = Curr_Exp_Craft_Bracer + " / 10";
			Text_forge_need_item_count [6].text = Curr_Exp_Craft_Boots + " / 10";
			Text_forge_need_item_count [7].text = Curr_Exp_Craft_Belt + " / 10";
			Text_forge_need_item_count [8].text = Curr_Exp_Craft_Necklace + " / 10";
			Text_forge_need_item_count [9].text = Curr_Exp_Craft_Ring + " / 10";


			// A type turns green once its count reaches 10, so counts above 10 stay green as well.
			if (Curr_Exp_Craft_Weapon >= 10) {
				Text_forge_need_item_count [0].color = Color.green;
			}
			if (Curr_Exp_Craft_Armor >= 10) {
				Text_forge_need_item_count [1].color = Color.green;
			}
			if (Curr_Exp_Craft_ShinPad >= 10) {
				Text_forge_need_item_count [2].color = Color.green;
			}
			if (Curr_Exp_Craft_Helmet >= 10) {
				Text_forge_need_item_count [3].color = Color.green;
			}
			if (Curr_Exp_Craft_ShoulderPad >= 10) {
				Text_forge_need_item_count [4].color = Color.green;
			}
			if (Curr_Exp_Craft_Bracer >= 10) {
				Text_forge_need_item_count [5].color = Color.green;
			}
			if (Curr_Exp_Craft_Boots >= 10) {
				Text_forge_need_item_count [6].color = Color.green;
			}
			if (Curr_Exp_Craft_Belt >= 10) {
				Text_forge_need_item_count [7].color = Color.green;
			}
			if (Curr_Exp_Craft_Necklace >= 10) {
				Text_forge_need_item_count [8].color = Color.green;
			}
			if (Curr_Exp_Craft_Ring >= 10) {
				Text_forge_need_item_count [9].color = Color.green;
			}

		}

			
		// Talent levels are keyed by each talent's NumberTalant, not by its array position, so
		// reordering Talants_List keeps saved levels attached to the same talent.
		for (int i = 0; i < Talants_List.Length; i ++) {

			Talants_List [i].Level = ObscuredPrefs.GetInt ("Talants_Level_" + Talants_List [i].NumberTalant, 0);

			// A talent at level 0 keeps its label untouched; a MaxLevel of 0 means no cap is
			// appended, otherwise e.g. level 3 with MaxLevel 5 shows the localized level text
			// followed by "/5".
			if (Talants_List [i].Level > 0) {
				Talants_List [i].Text_Level.text = string.Format (Localization.Get("lvl_talant"), Talants_List [i].Level);
				if (Talants_List [i].MaxLevel != 0) {
					Talants_List [i].Text_Level.text = Talants_List [i].Text_Level.text + "/" + Talants_List [i].MaxLevel;
				}
			}


		}

		Control_Click.CurrentExp = ObscuredPrefs.GetInt ("CurrentExp");  //-------  Устанавливаем нужный опыт перед загрузкой игровых данных
		// CheckNeedExp on CC is called after CurrentExp is set and before the bar reads NeedExp,
		// in that order.
		CC.CheckNeedExp ();
		// Both operands are cast to float so the ratio is fractional, e.g. 30 of 120 gives 0.25;
		// integer division would give 0.
		CC.Exp_Slider.fillAmount = (float)Control_Click.CurrentExp / (float)Control_Click.NeedExp;

		for (int i = 0; i < Craft_Slot_Helmet.Length; i ++) { //--------------------- Загрузка сохронений Helmet
			
			// Craft slot saves are keyed by the slot's type code and rank, e.g.
			// "Total_created_craft_item_5_3".
			Craft_Slot_Helmet [i].Total_created = ObscuredPrefs.GetInt ("Total_created_craft_item_" + Craft_Slot_Helmet [i].CurrentType_ItemCraft + "_" + Craft_Slot_Helmet [i].CurrentRank_ItemCraft);
			// Slot level is total crafted divided by 5 with integer division, e.g. 12 crafted
			// gives 2, and the label further down shows it plus one.
			Craft_Slot_Helmet [i].Level = Craft_Slot_Helmet [i].Total_created / 5;
			Craft_Slot_Helmet [i].Points_skill = ObscuredPrefs.GetInt ("Points_skill_" + Craft_Slot_Helmet [i].CurrentType_ItemCraft + "_" + Craft_Slot_Helmet [i].CurrentRank_ItemCraft);

			for (int n = 0; n < Craft_Slot_Helmet [n].Bonus.Length; n ++) {
				// Per-slot bonus values use keys "bonus_<index>_<type>_<rank>" and default to 0.
				Craft_Slot_Helmet [i].Bonus [n] = ObscuredPrefs.GetInt ("bonus_" + n + "_" + Craft_Slot_Helmet [i].CurrentType_ItemCraft + "_" + Craft_Slot_Helmet [i].CurrentRank_ItemCraft, 0);
			}

			if (Craft_Slot_Helmet [i].Points_skill > 0) {
				// The free-point marker appears only when points remain and at least one bonus is
				// below its limit, the limits being 50, 100, 100, 5, 10, 100, 100, 100 for indices
				// 0 to 7.
				if (Craft_Slot_Helmet [i].Bonus [0] < 50 || Craft_Slot_Helmet [i].Bonus [1] < 100 || Craft_Slot_Helmet [i].Bonus [2] < 100 || Craft_Slot_Helmet [i].Bonus [3] < 5 || Craft_Slot_Helmet [i].Bonus [4] < 10 || Craft_Slot_Helmet [i].Bonus [5] < 100 || Craft_Slot_Helmet [i].Bonus [6] < 100 || Craft_Slot_Helmet [i].Bonus [7] < 100) {
					NGUITools.SetActive(Craft_Slot_Helmet [i].Znak_Free_Point, true);
				}
			}
		}

		// Slots below the forge level are shown unlocked with their level label, e.g. Level_Forge
		// 3 opens slots 0 to 2.
		for (int i = 0; i < Level_Forge; i ++) {
			if (i < Craft_Slot_Helmet.Length) {
				NGUITools.SetActive(Craft_Slot_Helmet [i].gameObject, true);


				Craft_Slot_Helmet [i].Text_Level_item.text = "[b]" + (Craft_Slot_Helmet [i].Level + 1);
			}
		}
		// The slot at index Level_Forge is shown as a locked preview: visible, but with its item
		// sprite hidden and an empty level label; at or above the slot count there is no preview.
		if (Level_Forge < Craft_Slot_Helmet.Length) {
			NGUITools.SetActive(Craft_Slot_Helmet [Level_Forge].gameObject, true);
			NGUITools.SetActive(Craft_Slot_Helmet [Level_Forge].Current_Sprite_item.gameObject, false);
			Craft_Slot_Helmet [Level_Forge].Text_Level_item.text = "";
		}
		//-------------------------------------------------------- Загрузка сохронений Belts
		for (int i = 0; i < Craft_Slot_Belts.Length; i ++) {
			
			// Belts follow the same load, marker and unlock pattern as the helmet slots.
			Craft_Slot_Belts [i].Total_created = ObscuredPrefs.GetInt ("Total_created_craft_item_" + Craft_Slot_Belts [i].CurrentType_ItemCraft + "_" + Craft_Slot_Belts [i].CurrentRank_ItemCraft);
			Craft_Slot_Belts [i].Level = Craft_Slot_Belts [i].Total_created / 5;
			Craft_Slot_Belts [i].Points_skill = ObscuredPrefs.GetInt ("Points_skill_" + Craft_Slot_Belts [i].CurrentType_ItemCraft + "_" + Craft_Slot_Belts [i].CurrentRank_ItemCraft);

			for (int n = 0; n < Craft_Slot_Belts [n].Bonus.Length; n ++) {
				Craft_Slot_Belts [i].Bonus [n] = ObscuredPrefs.GetInt ("bonus_" + n + "_" + Craft_Slot_Belts [i].CurrentType_ItemCraft + "_" + Craft_Slot_Belts [i].CurrentRank_ItemCraft, 0);
			}

			if (Craft_Slot_Belts [i].Points_skill > 0) {
				if (Craft_Slot_Belts [i].Bonus [0] < 50 || Craft_Slot_Belts [i].Bonus [1] < 100 || Craft_Slot_Belts [i].Bonus [2] < 100 || Craft_Slot_Belts [i].Bonus [3] < 5 || Craft_Slot_Belts [i].Bonus [4] < 10 || Craft_Slot_Belts [i].Bonus [5] < 100 || Craft_Slot_Belts [i].Bonus [6] < 100 || Craft_Slot_Belts [i].Bonus [7] < 100) {
					NGUITools.SetActive(Craft_Slot_Belts [i].Znak_Free_Point, true);
				}
			}

		}
		for (int i = 0; i < Level_Forge; i ++) {
			if (i < Craft_Slot_Belts.Length) {
				NGUITools.SetActive(Craft_Slot_Belts [i].gameObject, true);


				Craft_Slot_Belts [i].Text_Level_item.text = "[b]" + (Craft_Slot_Belts [i].Level + 1);
			}
		}
		if (Level_Forge < Craft_Slot_Belts.Length) {
			NGUITools.SetActive(Craft_Slot_Belts [Level_Forge].gameObject, true);
			NGUITools.SetActive(Craft_Slot_Belts [Level_Forge].Current_Sprite_item.gameObject, false);
			Craft_Slot_Belts [Level_Forge].Text_Level_item.text = "";
		}
		// -------------- Загрузка сохронений Boots
		for (int i = 0; i < Craft_Slot_Boots.Length; i ++) {
			
			// Boots use the same pattern, with their own type code in every key.
			Craft_Slot_Boots [i].Total_created = ObscuredPrefs.GetInt ("Total_created_craft_item_" + Craft_Slot_Boots [i].CurrentType_ItemCraft + "_" + Craft_Slot_Boots [i].CurrentRank_ItemCraft);
			Craft_Slot_Boots [i].Level = Craft_Slot_Boots [i].Total_created / 5;
			Craft_Slot_Boots [i].Points_skill = ObscuredPrefs.GetInt ("Points_skill_" + Craft_Slot_Boots [i].CurrentType_ItemCraft + "_" + Craft_Slot_Boots [i].CurrentRank_ItemCraft);

			for (int n = 0; n < Craft_Slot_Boots [n].Bonus.Length; n ++) {
				Craft_Slot_Boots [i].Bonus [n] = ObscuredPrefs.GetInt ("bonus_" + n + "_" + Craft_Slot_Boots [i].CurrentType_ItemCraft + "_" + Craft_Slot_Boots [i].CurrentRank_ItemCraft, 0);
			}

			if (Craft_Slot_Boots [i].Points_skill > 0) {
				if (Craft_Slot_Boots [i].Bonus [0] < 50 || Craft_Slot_Boots [i].Bonus [1] < 100 || Craft_Slot_Boots [i].Bonus [2] < 100 || Craft_Slot_Boots [i].Bonus [3] < 5 || Craft_Slot_Boots [i].Bonus [4] < 10 || Craft_Slot_Boots [i].Bonus [5] < 100 || Craft_Slot_Boots [i].Bonus [6] < 100 || Craft_Slot_Boots [i].Bonus [7] < 100) {
					NGUITools.SetActive(Craft_Slot_Boots [i].Znak_Free_Point, true);
				}
			}

		}
		for (int i = 0; i < Level_Forge; i ++) {
			if (i < Craft_Slot_Boots.Length) {
				NGUITools.SetActive(Craft_Slot_Boots [i].gameObject, true);


				Craft_Slot_Boots [i].Text_Level_item.text = "[b]" + (Craft_Slot_Boots [i].Level + 1);
			}
		}
		if (Level_Forge < Craft_Slot_Boots.Length) {
			NGUITools.SetActive(Craft_Slot_Boots [Level_Forge].gameObject, true);
			NGUITools.SetActive(Craft_Slot_Boots [Level_Forge].Current_Sprite_item.gameObject, false);
			Craft_Slot_Boots [Level_Forge].Text_Level_item.text = "";
		}

		// -------------- Загрузка сохронений Necklace
		for (int i = 0; i < Craft_Slot_Necklace.Length; i ++) {
			
			// Necklaces use the same pattern.
			Craft_Slot_Necklace [i].Total_created = ObscuredPrefs.GetInt ("Total_created_craft_item_" + Craft_Slot_Necklace [i].CurrentType_ItemCraft + "_" + Craft_Slot_Necklace [i].CurrentRank_ItemCraft);
			Craft_Slot_Necklace [i].Level = Craft_Slot_Necklace [i].Total_created / 5;
			Craft_Slot_Necklace [i].Points_skill = ObscuredPrefs.GetInt ("Points_skill_" + Craft_Slot_Necklace [i].CurrentType_ItemCraft + "_" + Craft_Slot_Necklace [i].CurrentRank_ItemCraft);

			for (int n = 0; n < Craft_Slot_Necklace [n].Bonus.Length; n ++) {
				Craft_Slot_Necklace [i].Bonus [n] = ObscuredPrefs.GetInt ("bonus_" + n + "_" + Craft_Slot_Necklace [i].CurrentType_ItemCraft + "_" + Craft_Slot_Necklace [i].CurrentRank_ItemCraft, 0);
			}

			if (Craft_Slot_Necklace [i].Points_skill > 0) {
				if (Craft_Slot_Necklace [i].Bonus [0] < 50 || Craft_Slot_Necklace [i].Bonus [1] < 100 || Craft_Slot_Necklace [i].Bonus [2] < 100 || Craft_Slot_Necklace [i].Bonus [3] < 5 || Craft_Slot_Necklace [i].Bonus [4] < 10 || Craft_Slot_Necklace [i].Bonus [5] < 100 || Craft_Slot_Necklace [i].Bonus [6] < 100 || Craft_Slot_Necklace [i].Bonus [7] < 100) {
					NGUITools.SetActive(Craft_Slot_Necklace [i].Znak_Free_Point, true);
				}
			}

		}
		for (int i = 0; i < Level_Forge; i ++) {
			if (i < Craft_Slot_Necklace.Length) {
				NGUITools.SetActive(Craft_Slot_Necklace [i].gameObject, true);


				Craft_Slot_Necklace [i].Text_Level_item.text = "[b]" + (Craft_Slot_Necklace [i].Level + 1);
			}
		}
		if (Level_Forge < Craft_Slot_Necklace.Length) {
			NGUITools.SetActive(Craft_Slot_Necklace [Level_Forge].gameObject, true);
			NGUITools.SetActive(Craft_Slot_Necklace [Level_Forge].Current_Sprite_item.gameObject, false);
			Craft_Slot_Necklace [Level_Forge].Text_Level_item.text = "";
		}

		// -------------- Загрузка сохронений Ring
		for (int i = 0; i < Craft_Slot_Rings.Length; i ++) {
			
			// Rings use the same pattern.
			Craft_Slot_Rings [i].Total_created = ObscuredPrefs.GetInt ("Total_created_craft_item_" + Craft_Slot_Rings [i].CurrentType_ItemCraft + "_" + Craft_Slot_Rings [i].CurrentRank_ItemCraft);
			Craft_Slot_Rings [i].Level = Craft_Slot_Rings [i].Total_created / 5;
			Craft_Slot_Rings [i].Points_skill = ObscuredPrefs.GetInt ("Points_skill_" + Craft_Slot_Rings [i].CurrentType_ItemCraft + "_" + Craft_Slot_Rings [i].CurrentRank_ItemCraft);

			for (int n = 0; n < Craft_Slot_Rings [n].Bonus.Length; n ++) {
				Craft_Slot_Rings [i].Bonus [n] = ObscuredPrefs.GetInt ("bonus_" + n + "_" + Craft_Slot_Rings [i].CurrentType_ItemCraft + "_" + Craft_Slot_Rings [i].CurrentRank_ItemCraft, 0);
			}

			if (Craft_Slot_Rings [i].Points_skill > 0) {
				if (Craft_Slot_Rings [i].Bonus [0] < 50 || Craft_Slot_Rings [i].Bonus [1] < 100 || Craft_Slot_Rings [i].Bonus [2] < 100 || Craft_Slot_Rings [i].Bonus [3] < 5 || Craft_Slot_Rings [i].Bonus [4] < 10 || Craft_Slot_Rings [i].Bonus [5] < 100 || Craft_Slot_Rings [i].Bonus [6] < 100 || Craft_Slot_Rings [i].Bonus [7] < 100) {
					NGUITools.SetActive(Craft_Slot_Rings [i].Znak_Free_Point, true);
				}
			}

		}
		for (int i = 0; i < Level_Forge; i ++) {
			if (i < Craft_Slot_Rings.Length) {
				NGUITools.SetActive(Craft_Slot_Rings [i].gameObject, true);


				Craft_Slot_Rings [i].Text_Level_item.text = "[b]" + (Craft_Slot_Rings [i].Level + 1);
			}
		}
		if (Level_Forge < Craft_Slot_Rings.Length) {
			NGUITools.SetActive(Craft_Slot_Rings [Level_Forge].gameObject, true);
			NGUITools.SetActive(Craft_Slot_Rings [Level_Forge].Current_Sprite_item.gameObject, false);
			Craft_Slot_Rings [Level_Forge].Text_Level_item.text = "";
		}

		// -------------- Загрузка сохронений ShinPad
		for (int i = 0; i < Craft_Slot_ShinPad.Length; i ++) {
			
			// Shin pads use the same pattern.
			Craft_Slot_ShinPad [i].Total_created = ObscuredPrefs.GetInt ("Total_created_craft_item_" + Craft_Slot_ShinPad [i].CurrentType_ItemCraft + "_" + Craft_Slot_ShinPad [i].CurrentRank_ItemCraft);
			Craft_Slot_ShinPad [i].Level = Craft_Slot_ShinPad [i].Total_created / 5;
			Craft_Slot_ShinPad [i].Points_skill = ObscuredPrefs.GetInt ("Points_skill_" + Craft_Slot_ShinPad [i].CurrentType_ItemCraft + "_" + Craft_Slot_ShinPad [i].CurrentRank_ItemCraft);

			for (int n = 0; n < Craft_Slot_ShinPad [n].Bonus.Length; n ++) {
				Craft_Slot_ShinPad [i].Bonus [n] = ObscuredPrefs.GetInt ("bonus_" + n + "_" + Craft_Slot_ShinPad [i].CurrentType_ItemCraft + "_" + Craft_Slot_ShinPad [i].CurrentRank_ItemCraft, 0);
			}

			if (Craft_Slot_ShinPad [i].Points_skill > 0) {
				if (Craft_Slot_ShinPad [i].Bonus [0] < 50 || Craft_Slot_ShinPad [i].Bonus [1] < 100 || Craft_Slot_ShinPad [i].Bonus [2] < 100 || Craft_Slot_ShinPad [i].Bonus [3] < 5 || Craft_Slot_ShinPad [i].Bonus [4] < 10 || Craft_Slot_ShinPad [i].Bonus [5] < 100 || Craft_Slot_ShinPad [i].Bonus [6] < 100 || Craft_Slot_ShinPad [i].Bonus [7] < 100) {
					NGUITools.SetActive(Craft_Slot_ShinPad [i].Znak_Free_Point, true);
				}
			}

		}
		for (int i = 0; i < Level_Forge; i ++) {
			if (i < Craft_Slot_ShinPad.Length) {
				NGUITools.SetActive(Craft_Slot_ShinPad [i].gameObject, true);


				Craft_Slot_ShinPad [i].Text_Level_item.text = "[b]" + (Craft_Slot_ShinPad [i].Level + 1);
			}
		}
		if (Level_Forge < Craft_Slot_ShinPad.Length) {
			NGUITools.SetActive(Craft_Slot_ShinPad [Level_Forge].gameObject, true);
			NGUITools.SetActive(Craft_Slot_ShinPad [Level_Forge].Current_Sprite_item.gameObject, false);
			Craft_Slot_ShinPad [Level_Forge].Text_Level_item.text = "";
		}
		// -------------- Загрузка сохронений Bracer
		for (int i = 0; i < Craft_Slot_Bracer.Length; i ++) {
			
			// Bracers use the same pattern.
			Craft_Slot_Bracer [i].Total_created = ObscuredPrefs.GetInt ("Total_created_craft_item_" + Craft_Slot_Bracer [i].CurrentType_ItemCraft + "_" + Craft_Slot_Bracer [i].CurrentRank_ItemCraft);
			Craft_Slot_Bracer [i].Level = Craft_Slot_Bracer [i].Total_created / 5;
			Craft_Slot_Bracer [i].Points_skill = ObscuredPrefs.GetInt ("Points_skill_" + Craft_Slot_Bracer [i].CurrentType_ItemCraft + "_" + Craft_Slot_Bracer [i].CurrentRank_ItemCraft);

			for (int n = 0; n < Craft_Slot_Bracer [n].Bonus.Length; n ++) {
				Craft_Slot_Bracer [i].Bonus [n] = ObscuredPrefs.GetInt ("bonus_" + n + "_" + Craft_Slot_Bracer [i].CurrentType_ItemCraft + "_" + Craft_Slot_Bracer [i].CurrentRank_ItemCraft, 0);
			}

			if (Craft_Slot_Bracer [i].Points_skill > 0) {
				if (Craft_Slot_Bracer [i].Bonus [0] < 50 || Craft_Slot_Bracer [i].Bonus [1] < 100 || Craft_Slot_Bracer [i].Bonus [2] < 100 || Craft_Slot_Bracer [i].Bonus [3] < 5 || Craft_Slot_Bracer [i].Bonus [4] < 10 || Craft_Slot_Bracer [i].Bonus [5] < 100 || Craft_Slot_Bracer [i].Bonus [6] < 100 || Craft_Slot_Bracer [i].Bonus [7] < 100) {
					NGUITools.SetActive(Craft_Slot_Bracer [i].Znak_Free_Point, true);
				}
			}

		}
		for (int i = 0; i < Level_Forge; i ++) {
			if (i < Craft_Slot_Bracer.Length) {
				NGUITools.SetActive(Craft_Slot_Bracer [i].gameObject, true);


				Craft_Slot_Bracer [i].Text_Level_item.text = "[b]" + (Craft_Slot_Bracer [i].Level + 1);
			}
		}
		if (Level_Forge < Craft_Slot_Bracer.Length) {
			NGUITools.SetActive(Craft_Slot_Bracer [Level_Forge].gameObject, true);
			NGUITools.SetActive(Craft_Slot_Bracer [Level_Forge].Current_Sprite_item.gameObject, false);
			Craft_Slot_Bracer [Level_Forge].Text_Level_item.text = "";
		}

		// -------------- Загрузка сохронений Armor
		for (int i = 0; i < Craft_Slot_Armor.Length; i ++) {
			
			// Armor uses the same pattern.
			Craft_Slot_Armor [i].Total_created = ObscuredPrefs.GetInt ("Total_created_craft_item_" + Craft_Slot_Armor [i].CurrentType_ItemCraft + "_" + Craft_Slot_Armor [i].CurrentRank_ItemCraft);
			Craft_Slot_Armor [i].Level = Craft_Slot_Armor [i].Total_created / 5;
			Craft_Slot_Armor [i].Points_skill = ObscuredPrefs.GetInt ("Points_skill_" + Craft_Slot_Armor [i].CurrentType_ItemCraft + "_" + Craft_Slot_Armor [i].CurrentRank_ItemCraft);

			for (int n = 0; n < Craft_Slot_Armor [n].Bonus.Length; n ++) {
				Craft_Slot_Armor [i].Bonus [n] = ObscuredPrefs.GetInt ("bonus_" + n + "_" + Craft_Slot_Armor [i].CurrentType_ItemCraft + "_" + Craft_Slot_Armor [i].CurrentRank_ItemCraft, 0);
			}

			if (Craft_Slot_Armor [i].Points_skill > 0) {
				if (Craft_Slot_Armor [i].Bonus [0] < 50 || Craft_Slot_Armor [i].Bonus [1] < 100 || Craft_Slot_Armor [i].Bonus [2] < 100 || Craft_Slot_Armor [i].Bonus [3] < 5 || Craft_Slot_Armor [i].Bonus [4] < 10 || Craft_Slot_Armor [i].Bonus [5] < 100 || Craft_Slot_Armor [i].Bonus [6] < 100 || Craft_Slot_Armor [i].Bonus [7] < 100) {
					NGUITools.SetActive(Craft_Slot_Armor [i].Znak_Free_Point, true);
				}
			}

		}
		for (int i = 0; i < Level_Forge; i ++) {
			if (i < Craft_Slot_Armor.Length) {
				NGUITools.SetActive(Craft_Slot_Armor [i].gameObject, true);


				Craft_Slot_Armor [i].Text_Level_item.text = "[b]" + (Craft_Slot_Armor [i].Level + 1);
			}
		}
		if (Level_Forge < Craft_Slot_Armor.Length) {
			NGUITools.SetActive(Craft_Slot_Armor [Level_Forge].gameObject, true);
			NGUITools.SetActive(Craft_Slot_Armor [Level_Forge].Current_Sprite_item.gameObject, false);
			Craft_Slot_Armor [Level_Forge].Text_Level_item.text = "";
		}

		// -------------- Загрузка сохронений ShoulderPad
		for (int i = 0; i < Craft_Slot_ShoulderPad.Length; i ++) {
			
			// Shoulder pads use the same pattern.
			Craft_Slot_ShoulderPad [i].Total_created = ObscuredPrefs.GetInt ("Total_created_craft_item_" + Craft_Slot_ShoulderPad [i].CurrentType_ItemCraft + "_" + Craft_Slot_ShoulderPad [i].CurrentRank_ItemCraft);
			Craft_Slot_ShoulderPad [i].Level = Craft_Slot_ShoulderPad [i].Total_created / 5;
			Craft_Slot_ShoulderPad [i].Points_skill = ObscuredPrefs.GetInt ("Points_skill_" + Craft_Slot_ShoulderPad [i].CurrentType_ItemCraft + "_" + Craft_Slot_ShoulderPad [i].CurrentRank_ItemCraft);

			for (int n = 0; n < Craft_Slot_ShoulderPad [n].Bonus.Length; n ++) {
				Craft_Slot_ShoulderPad [i].Bonus [n] = ObscuredPrefs.GetInt ("bonus_" + n + "_" + Craft_Slot_ShoulderPad [i].CurrentType_ItemCraft + "_" + Craft_Slot_ShoulderPad [i].CurrentRank_ItemCraft, 0);
			}

			if (Craft_Slot_ShoulderPad [i].Points_skill > 0) {
				if (Craft_Slot_ShoulderPad [i].Bonus [0] < 50 || Craft_Slot_ShoulderPad [i].Bonus [1] < 100 || Craft_Slot_ShoulderPad [i].Bonus [2] < 100 || Craft_Slot_ShoulderPad [i].Bonus [3] < 5 || Craft_Slot_ShoulderPad [i].Bonus [4] < 10 || Craft_Slot_ShoulderPad [i].Bonus [5] < 100 || Craft_Slot_ShoulderPad [i].Bonus [6] < 100 || Craft_Slot_ShoulderPad [i].Bonus [7] < 100) {
					NGUITools.SetActive(Craft_Slot_ShoulderPad [i].Znak_Free_Point, true);
				}
			}

		}
		for (int i = 0; i < Level_Forge; i ++) {
			if (i < Craft_Slot_ShoulderPad.Length) {
				NGUITools.SetActive(Craft_Slot_ShoulderPad [i].gameObject, true);


				Craft_Slot_ShoulderPad [i].Text_Level_item.text = "[b]" + (Craft_Slot_ShoulderPad [i].Level + 1);
			}
		}
		if (Level_Forge < Craft_Slot_ShoulderPad.Length) {
			NGUITools.SetActive(Craft_Slot_ShoulderPad [Level_Forge].gameObject, true);
			NGUITools.SetActive(Craft_Slot_ShoulderPad [Level_Forge].Current_Sprite_item.gameObject, false);
			Craft_Slot_ShoulderPad [Level_Forge].Text_Level_item.text = "";
		}

		// -------------- Загрузка сохронений Weapon
		for (int i = 0; i < Craft_Slot_Weapon.Length; i ++) {
			
			// Weapons use the same pattern, plus the "new" marker below.
			Craft_Slot_Weapon [i].Total_created = ObscuredPrefs.GetInt ("Total_created_craft_item_" + Craft_Slot_Weapon [i].CurrentType_ItemCraft + "_" + Craft_Slot_Weapon [i].CurrentRank_ItemCraft);
			Craft_Slot_Weapon [i].Level = Craft_Slot_Weapon [i].Total_created / 5;
			Craft_Slot_Weapon [i].Points_skill = ObscuredPrefs.GetInt ("Points_skill_" + Craft_Slot_Weapon [i].CurrentType_ItemCraft + "_" + Craft_Slot_Weapon [i].CurrentRank_ItemCraft);

			for (int n = 0; n < Craft_Slot_Weapon [n].Bonus.Length; n ++) {
				Craft_Slot_Weapon [i].Bonus [n] = ObscuredPrefs.GetInt ("bonus_" + n + "_" + Craft_Slot_Weapon [i].CurrentType_ItemCraft + "_" + Craft_Slot_Weapon [i].CurrentRank_ItemCraft, 0);
			}

			if (Craft_Slot_Weapon [i].Points_skill > 0) {
				if (Craft_Slot_Weapon [i].Bonus [0] < 50 || Craft_Slot_Weapon [i].Bonus [1] < 100 || Craft_Slot_Weapon [i].Bonus [2] < 100 || Craft_Slot_Weapon [i].Bonus [3] < 5 || Craft_Slot_Weapon [i].Bonus [4] < 10 || Craft_Slot_Weapon [i].Bonus [5] < 100 || Craft_Slot_Weapon [i].Bonus [6] < 100 || Craft_Slot_Weapon [i].Bonus [7] < 100) {
					NGUITools.SetActive(Craft_Slot_Weapon [i].Znak_Free_Point, true);
				}
			}

		}
		for (int i = 0; i < Level_Forge; i ++) {
			if (i < Craft_Slot_Weapon.Length) {
				NGUITools.SetActive(Craft_Slot_Weapon [i].gameObject, true);


				Craft_Slot_Weapon [i].Text_Level_item.text = "[b]" + (Craft_Slot_Weapon [i].Level + 1);
			}
		}
		if (Level_Forge < Craft_Slot_Weapon.Length) {
			NGUITools.SetActive(Craft_Slot_Weapon [Level_Forge].gameObject, true);
			NGUITools.SetActive(Craft_Slot_Weapon [Level_Forge].Current_Sprite_item.gameObject, false);
			Craft_Slot_Weapon [Level_Forge].Text_Level_item.text = "";

			// The "new" marker is parented to the weapon preview slot and placed at
			// pos_Info_Open_new in that slot's local space, so it sits on the next slot to unlock.
			Info_Open_new.parent = Craft_Slot_Weapon [Level_Forge].transform;
			Info_Open_new.localPosition = pos_Info_Open_new;
			NGUITools.SetActive(Info_Open_new.gameObject, true);
			Info_Open_new.parent = Craft_Slot_Weapon [Level_Forge].transform;
			Info_Open_new.localPosition = pos_Info_Open_new;
			NGUITools.SetActive(Info_Open_new.gameObject, true);
		}

		// "_" marks that no slot was recorded; any other value is looked up with GameObject.Find,
		// which matches by object name and finds only active objects, so this runs after the slot
		// loops above have switched the unlocked slots on.
		Craft_Control.name_slot_created = ObscuredPrefs.GetString ("name_slot_created", "_");
		if (Craft_Control.name_slot_created != "_") {
			Craft_Control.Selected_Craft_Item = GameObject.Find (Craft_Control.name_slot_created).GetComponent<Craft_Control> ();
		}


		// A craft is restored only when the flag is set and its slot was found; without the slot
		// the method falls through to the idle-button branch.
		if (CraftInProcess && Craft_Control.Selected_Craft_Item != null) {

			Control_Click.Current_progress = ObscuredPrefs.GetDouble ("Current_progress", 0);
			Control_Click.Need_Craft = ObscuredPrefs.GetDouble ("Need_Craft", 0);

			// A craft whose progress already reached its requirement shows only the finish button
			// instead of the progress bar.
			if (Control_Click.Current_progress >= Control_Click.Need_Craft) {
				NGUITools.SetActive(Button_DoneCraft, true);
			} else {

				NGUITools.SetActive(Craft_Progress_gameobject, true);
				Slider_Craft.value = (float)Control_Click.Current_progress / (float)Control_Click.Need_Craft;

				// The localized key is "name_<type>_<rank>", and batches larger than one add "
				// (xN)", e.g. quantity 3 gives " (x3)".
				if (Craft_Control.Value_toCraft == 1) {
					Text_Name_Item_Craft.text = Localization.Get("name_" + Craft_Control.ItemCraft_Type + "_" + Craft_Control.ItemCraft_Rank);
				} else {
					Text_Name_Item_Craft.text = Localization.Get("name_" + Craft_Control.ItemCraft_Type + "_" + Craft_Control.ItemCraft_Rank) + " (x" + Craft_Control.Value_toCraft + ")";
				}

				// "{0:#,###0}" prints whole numbers with group separators, e.g. 1500 of 6000 shows
				// "1,500 / 6,000 (25%)".
				Text_Craft_Progress.text = "[b]" + string.Format ("{0:#,###0}", Control_Click.Current_progress) + " / " + string.Format ("{0:#,###0}", Control_Click.Need_Craft) + " (" + string.Format ("{0:#,###0}", (Control_Click.Current_progress / Control_Click.Need_Craft) * 100) + "%)";
			}
				
			Current_Craft_Image.spriteName = "item_" + Craft_Control.ItemCraft_Type + "_" + Craft_Control.ItemCraft_Rank;
			// Type 8 (the weapon code in the sprite names above) is drawn 50 wide; every other
			// type is 60.
			if (Craft_Control.ItemCraft_Type != 8) {
				Current_Craft_Image.width = 60;
			} else {
				Current_Craft_Image.width = 50;
			}
		} else if (!UpgradeForgeinProcess && !UpgradeGeminProcess) {
			// With nothing in progress, the start and gem buttons still stay hidden during the
			// tutorial, and the gem button also needs Gem_ID above its default.
			if (Tutorial_Step >= 7) {
				NGUITools.SetActive(Button_Start_Craft, true);
				if (Gem_ID > 10000000) {
					NGUITools.SetActive(Button_Upgrade_Gems.gameObject, true);
				}

			}
			// The forge upgrade button is offered only below the cap of 40 and after the tutorial.
			if (Level_Forge < 40 && Tutorial_Step >= 7) {
				NGUITools.SetActive(Button_Upgrade_Forge, true);
			}
		}

		if (UpgradeForgeinProcess) {
			// A forge upgrade names the target level, Level_Forge + 1, and shows the forge icon in
			// place of the item image.
			Text_Name_Item_Craft.text = string.Format (Localization.Get("Text_Upgrade_Forge_Info"), Level_Forge + 1);
			NGUITools.SetActive(Craft_Progress_gameobject, true);
			Control_Click.Current_progress = ObscuredPrefs.GetDouble ("Current_progress", 0);
			Control_Click.Need_Craft = ObscuredPrefs.GetDouble ("Need_Craft", 0);
			Slider_Craft.value = (float)Control_Click.Current_progress / (float)Control_Click.Need_Craft;
			Text_Craft_Progress.text = "[b]" + string.Format ("{0:#,###0}", Control_Click.Current_progress) +" / " + string.Format ("{0:#,###0}", Control_Click.Need_Craft) +" (" + string.Format ("{0:#,###0}", (Control_Click.Current_progress / Control_Click.Need_Craft) * 100) + "%)";
			NGUITools.SetActive(Forge_Upgrade_Icon, true);
			NGUITools.SetActive(Current_Craft_Image.gameObject, false);
		} else if (UpgradeGeminProcess) {

			// Gem upgrades store their own rank; it is read before the label and sprite that use
			// it.
			Craft_Control.rank_gem_upgrade = ObscuredPrefs.GetInt ("rank_gem_upgrade", 0);

			Control_Click.Current_progress = ObscuredPrefs.GetDouble ("Current_progress", 0);
			Control_Click.Need_Craft = ObscuredPrefs.GetDouble ("Need_Craft", 0);

			// A finished gem upgrade is completed through Invoke, which calls CompleteUpgradeGem
			// on CC after a one-second delay rather than within Awake.
			if (Control_Click.Current_progress >= Control_Click.Need_Craft) {
				CC.Invoke ("CompleteUpgradeGem", 1);
			} else {
				NGUITools.SetActive(Craft_Progress_gameobject, true);
				Slider_Craft.value = (float)Control_Click.Current_progress / (float)Control_Click.Need_Craft;
				Text_Craft_Progress.text = "[b]" + 0 + " / " + string.Format ("{0:#,###0}", Control_Click.Need_Craft) + " (0%)";

				if (Craft_Control.Value_toCraft == 1) {
					// Gem names use "name_gem_norm_<type>" plus the localized gem level, with the
					// same " (xN)" suffix for batches.
					Text_Name_Item_Craft.text = Localization.Get("name_gem_norm_" + Craft_Control.ItemCraft_Type) + ", " + string.Format (Localization.Get("lvl_gem"), Craft_Control.rank_gem_upgrade);
				} else {
					Text_Name_Item_Craft.text = Localization.Get("name_gem_norm_" + Craft_Control.ItemCraft_Type) + ", " + string.Format (Localization.Get("lvl_gem"), Craft_Control.rank_gem_upgrade)+ " (x" + Craft_Control.Value_toCraft + ")";
				}


				Current_Craft_Image.width = 50;
				Current_Craft_Image.spriteName = "gem_" + Craft_Control.rank_gem_upgrade;
				// Gem type codes start at 20, so subtracting 20 indexes the colour table, e.g.
				// type 22 uses Color_type_gem[2].
				Current_Craft_Image.color = Color_type_gem [Craft_Control.ItemCraft_Type - 20];
	
				Text_Craft_Progress.text = "[b]" + string.Format ("{0:#,###0}", Control_Click.Current_progress) + " / " + string.Format ("{0:#,###0}", Control_Click.Need_Craft) + " (" + string.Format ("{0:#,###0}", (Control_Click.Current_progress / Control_Click.Need_Craft) * 100) + "%)";
			}
		}

		// Sort mode 0 sorts by might, 1 by type, and any other stored value falls to quality and
		// is normalized to 2.
		Sort_Inventory_Type = ObscuredPrefs.GetInt ("Sort_Inventory_Type", 0);
		if (Sort_Inventory_Type == 0) { //--------------------------------------- Инвентарь сортируем по мощи
			SortInventory_Might ();
			Sort_Inventory_Type = 0;
			Text_Sort_button.text = Localization.Get("sort_might");
		} else if (Sort_Inventory_Type == 1) { // -------------- сортируем по типу
			SortInventory_Place ();
			Sort_Inventory_Type = 1;
			Text_Sort_button.text = Localization.Get("sort_type");
		} else { // --------------------------------------------- сортируем по качеству
			SortInventory_Quality ();
			Sort_Inventory_Type = 2;
			Text_Sort_button.text = Localization.Get("sort_quality");
		}

		// ------------------------------------------ Получения мчего бесполезного, но нужного

		for (int i = 1; i < AllMercenary.Length; i ++) {
			// The loop starts at 1 because slot 0 is the player; any mercenary reached with a
			// saved upgrade flag becomes Mercenary.SelectedUpgrade_1, a later one replacing an
			// earlier one.
			AllMercenary[i].is_upgrade_process = ObscuredPrefs.GetBool ("is_upgrade_process" + i, false);
			if (AllMercenary [i].is_upgrade_process) {
				Mercenary.SelectedUpgrade_1 = AllMercenary [i];
			}
			// Mercenaries open in array order: the loop stops at the first one whose
			// NeedLvlForOpen exceeds LocationComplete, and the entries after it are not checked.
			if (AllMercenary[i].NeedLvlForOpen <= LocationComplete) {
				AllMercenary[i].is_open = true;
				AllMercenary[i].Skill_icon_dublicate.spriteName = "Merc_" + i;
				NGUITools.SetActive(AllMercenary[i].Text_Lvl_merc_mini.gameObject, true);
				AllMercenary[i].Skill_ramka_dublicate.GetComponent<BoxCollider> ().enabled = true;
				AllMercenary[i].Skill_ramka_dublicate.color = new Color (1, 1, 1, 1);

				// Mercenary levels are keyed by NumberUnit and default to 1; the mini label and
				// the info label both show it.
				AllMercenary [i].Level_Unit = ObscuredPrefs.GetInt ("Level_Unit_Merc" + AllMercenary [i].NumberUnit, 1);
				AllMercenary [i].Text_Merc_Level.text = string.Format (Localization.Get("player_level"), AllMercenary [i].Level_Unit);
				AllMercenary [i].Text_Lvl_merc_mini.text =  "[b]" + AllMercenary [i].Level_Unit;

				AllMercenary[i].Icon_Merc.spriteName = "Merc_" + AllMercenary [i].NumberUnit;
				NGUITools.SetActive(AllMercenary [i].Merc_Block, false);
				NGUITools.SetActive(AllMercenary [i].Merc_Info, true);

				AllMercenary [i].Ramka.spriteName = "Slot_5";

				// The counter rises once per opened mercenary, so it equals the number of entries
				// passed before the loop stopped.
				Mercenary.Value_Opened_Mercenery++;

				// Check_DPS_Merc runs after the level is loaded, so it sees the restored
				// Level_Unit.
				AllMercenary [i].Check_DPS_Merc ();

			} else {
				break;
			}
		}

		// The left and right mercenary arrows get their sprite, collider and white colour only
		// when at least one mercenary is open.
		if (Mercenary.Value_Opened_Mercenery >= 1) {
			Left_Button_Merc.enabled = true;
			Right_Button_Merc.enabled = true;
			Left_Button_Merc.GetComponent<BoxCollider> ().enabled = true;
			Right_Button_Merc.GetComponent<BoxCollider> ().enabled = true;

			Left_Button_Merc.color = Color.white;
			Right_Button_Merc.color = Color.white;
		}
				

		LevelCheck (false); //------------------------ Загрузка данных о босс-баре
		// After LevelCheck, one mini-level marker per stored kill is marked complete, e.g. 4 kills
		// mark markers 0 to 3.
		for (int i = 0; i < CurrentMonsterKill; i ++) {
			NGUITools.SetActive(level_mini_complete [i], true);
			level_mini [i].enabled = false;
		}

		PlayerDead = ObscuredPrefs.GetBool ("PlayerDead", false);
		if (PlayerDead) {
			// The current field value is the default, so a missing key keeps the timer as it
			// already was.
			timer_ressurect_player = ObscuredPrefs.GetFloat ("timer_ressurect_player", timer_ressurect_player);
			// A dead player is restored with empty health, the resurrect overlay and label, and
			// both damage labels tinted with missColor.
			Player_HP_Slider.fillAmount = 0;
			Player_HP_Current = 0;

			NGUITools.SetActive(Back_Ressurect_Image, true);
			Text_Percent_Player_HP.text = Localization.Get("ressurect");

			Text_Root_damage_click.color = Text_Damage_DPS.color = missColor;


		}

		// Mana defaults to 2; CheckStats runs first, and the clamp below then compares against
		// Player_MP_Max as it stands after that call.
		Player_MP_Current = ObscuredPrefs.GetDouble ("Player_MP_Current", 2);
		CheckStats (false, 0, 0);
		if (Player_MP_Current > Player_MP_Max) {
			Player_MP_Current = Player_MP_Max;
		}
		Text_Percent_Player_MP.text = "[b]" + string.Format ("{0:#,###0}", Player_MP_Current + " / " + Player_MP_Max);
		// Float casts keep the slider ratio fractional, e.g. 30 of 120 gives 0.25.
		Player_MP_Slider.value = (float)Player_MP_Current / (float)Player_MP_Max;

			


		// CraftBonusLevel_Check runs after all craft slots and their bonuses are loaded.
		CraftBonusLevel_Check ();

		// CheckEnoughtCrystal runs last, after Crystals and every crystal cost label have been
		// set.
		CheckEnoughtCrystal ();
	}
}
