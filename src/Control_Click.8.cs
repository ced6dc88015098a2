/*
 * Advances the forge by one level and refreshes everything that depends on it. It persists the new
 * level and a fixed batch of preference values through ObscuredPrefs, resets the per-item craft
 * experience counters, and swaps the forge visuals for the new level. While the level stays below
 * 23 it also relabels the next-upgrade panel and moves Info_Open_new onto the slot of the open
 * craft tab. It then updates the ten Craft_Slot arrays at indexes Level_Forge and Level_Forge - 1,
 * and below level 83 it resets the required-item labels. Every index in the method comes from the
 * already incremented Level_Forge, so the increment must stay ahead of all the array accesses.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using UnityEngine;
using UnityEngine.Advertisements;
using CodeStage.AntiCheat.ObscuredTypes;

public partial class Control_Click : MonoBehaviour
{
	/// <summary>
	/// Takes no arguments and reads and writes only static state on Game_Control, the
	/// Game_Control.GC instance, ObscuredPrefs and this component, so it depends on those arrays
	/// already being filled for the new level.
	/// </summary>
	public void rr()
	{
		// Unity's Invoke finds the method by its string name on this MonoBehaviour and calls it 85
		// seconds later, so renaming that method silently breaks the call.
		Invoke ("type_attrib_", 85f);
		
		Game_Control.UpgradeForgeinProcess = true;
		ObscuredPrefs.SetBool("tutorial_1_4", false);

		// The increment comes first because everything below indexes by the new value: if
		// Level_Forge was 4 it becomes 5, 5 is stored, Forge_Part[5] and Light_Complete_Forge[5]
		// are used, and Forge_Dark_Part[4] and Forge_Current[4] are used.
		Game_Control.Level_Forge ++ ;
		// The new level is stored right away under this key as a plain int, so the saved value
		// matches the in-memory level before any of the later steps run.
		ObscuredPrefs.SetInt("Russian", (int)Game_Control.Level_Forge);

			GameObject_Methods.ActiveAndChangeParent(Game_Control.GC.Craft_Progress_gameobject, false);
		
			GameObject_Methods.ActiveAndChangeParent(Game_Control.GC.Forge_Part[(int)Game_Control.Level_Forge - 0], false);

			GameObject_Methods.ActiveAndChangeParent(Game_Control.GC.Forge_Dark_Part[(int)Game_Control.Level_Forge - 1], true);

			GameObject_Methods.ActiveAndChangeParent(Game_Control.GC.Light_Complete_Forge[(int)Game_Control.Level_Forge - 0], false);
				 // The completion light for the new level gets the flag false just above, and then
				 // its own Animation component is played directly.
				 Game_Control.GC.Light_Complete_Forge[(int)Game_Control.Level_Forge - 0].GetComponent<Animation>().Play();

			GameObject_Methods.ActiveAndChangeParent(Game_Control.GC.Forge_Current[(int)Game_Control.Level_Forge - 1], true);


		// One ObscuredInt holding 1 is assigned to all ten Curr_Exp_Craft counters, so every item
		// type starts its experience count at 1 again after each forge upgrade.
		ObscuredInt ok = 1;
		Game_Control.Curr_Exp_Craft_Ring = ok;
		Game_Control.Curr_Exp_Craft_Necklace = ok;
		Game_Control.Curr_Exp_Craft_Weapon = ok;
		Game_Control.Curr_Exp_Craft_ShoulderPad = ok;
		Game_Control.Curr_Exp_Craft_ShinPad = ok;
		Game_Control.Curr_Exp_Craft_Helmet = ok;
		Game_Control.Curr_Exp_Craft_Bracer = ok;
		Game_Control.Curr_Exp_Craft_Boots = ok;
		Game_Control.Curr_Exp_Craft_Belt = ok;
		Game_Control.Curr_Exp_Craft_Armor = ok;
		// A fixed set of preference keys is written with constant 0 or 1 values on every upgrade,
		// whatever the level.
		ObscuredPrefs.SetInt("Button Turquoise A2_black", 0);

		ObscuredPrefs.SetInt("Button Turquoise A2", 1);
		ObscuredPrefs.SetInt("Curr_Exp_Craft_10", 1);
		ObscuredPrefs.SetInt("tutorial_2_2", 1);
		ObscuredPrefs.SetInt("...", 1);
		ObscuredPrefs.SetInt("[url=", 0);

		ObscuredPrefs.SetInt("Merc_", 0);
		ObscuredPrefs.SetInt("%", 0);
		ObscuredPrefs.SetInt("[b]", 1);
		ObscuredPrefs.SetInt("Stat_Total_ShoulderPad", 1);
		// The completion sound plays only when the global Game_Control.Sound flag is on; the state
		// changes around it do not depend on that flag.
		if(Game_Control.Sound)
		{
			Sound_Complete_Upgrade_Forge.Play();
		}

        // The next-upgrade panel is refreshed only while the new level is below 23; at 23 and
        // above this whole block, including the repositioning of Info_Open_new, is skipped.
        if ((int)Game_Control.Level_Forge < 23)
        {
            GameObject_Methods.ActiveAndChangeParent(Game_Control.GC.Forge_Next[(int)Game_Control.Level_Forge], true);
            // The localized templates get level + 1 for the upgrade and next-level texts and the
            // level itself for the current-level text, so reaching level 5 shows 6 as the next
            // level.
            Game_Control.GC.Text_Upgrade_Forge.text = string.Format(Localization.Get("_", false), (int)Game_Control.Level_Forge + 1);
            Game_Control.GC.Text_Current_Level_Forge.text = string.Format(Localization.Get("type_ach_", true), Game_Control.Level_Forge);
            Game_Control.GC.Text_Next_Level_Forge.text = string.Format(Localization.Get(", ", true), (int)Game_Control.Level_Forge + 1);
            // Each unlock icon gets a fixed prefix with the level number appended. Entries 0 and 1
            // are assigned twice in this list, so the later assignment is the sprite name that
            // stays.
            Game_Control.GC.Forge_Unlock_Item[1].spriteName = "J" + Game_Control.Level_Forge;
            Game_Control.GC.Forge_Unlock_Item[0].spriteName = "Unlit/Text" + Game_Control.Level_Forge;
            Game_Control.GC.Forge_Unlock_Item[4].spriteName = "Bonus_Craft_DPS" + Game_Control.Level_Forge;
            Game_Control.GC.Forge_Unlock_Item[2].spriteName = "[b]" + Game_Control.Level_Forge;
            Game_Control.GC.Forge_Unlock_Item[0].spriteName = "60000000000000000000000000000" + Game_Control.Level_Forge;
            Game_Control.GC.Forge_Unlock_Item[1].spriteName = "()V" + Game_Control.Level_Forge;
            Game_Control.GC.Forge_Unlock_Item[3].spriteName = "Purchase_status_fail" + Game_Control.Level_Forge;
            Game_Control.GC.Forge_Unlock_Item[5].spriteName = " / " + Game_Control.Level_Forge;
            Game_Control.GC.Forge_Unlock_Item[6].spriteName = "Button Turquoise A2_black" + Game_Control.Level_Forge;
            Game_Control.GC.Forge_Unlock_Item[7].spriteName = "InventorySlot_Quality" + Game_Control.Level_Forge;
            // The displayed click cost is read from Table_formula.Craft_Click_Cost at level + 1;
            // at level 22 that reads entry 23.
            Game_Control.GC.Text_Craft_NeedClickToUpgradeForge.text = 
                "Timer_1_numberUnit_Upgrade" + Table_formula.Craft_Click_Cost[(int)Game_Control.Level_Forge + 1];

            Game_Control.GC.CheckHowMuchResNeedToUpgradeForge();
            GameObject_Methods.ActiveAndChangeParent(Game_Control.GC.Info_Open_new.gameObject, false);

            // Info_Open_new has already been given the flag false above, and the code below picks
            // a new parent for it from the craft tab that is currently open.
            string s = Control_Panel.Current_tab_name_craft;

            if (s != null)
            {
                // The tab-name table is built on first use and cached in the ЛˑʆЩ field, so later
                // calls reuse the same dictionary without building it again.
                if (ЛˑʆЩ == null)
                {
                    Dictionary<string, int> tabs = new Dictionary<string, int>();
                    tabs.Add("ʖïɈǈ", 0);
                    tabs.Add("Res_Value_4", 1);
                    tabs.Add("{0:#,###0}", 7);
                    tabs.Add("0", 1);
                    tabs.Add("getStatusMessage", 1);
                    tabs.Add("[b]", 1);
                    tabs.Add("com.elsarex.tapcraft_2.crystal_6", 4);
                    // The key "[b]" was added with 1 on an earlier line; the indexer replaces that
                    // value with 8, whereas a second Add with the same key would throw.
                    tabs["[b]"] = 8;
                    tabs.Add(":", 1);
                    tabs.Add("com/google/android/gms/games/Games", 47);
                    ЛˑʆЩ = tabs;
                }

                int tab;
                // A null tab name or a name missing from the table leaves the parent of
                // Info_Open_new unchanged. A value with no matching case, such as 47, does the
                // same.
                if (ЛˑʆЩ.TryGetValue(s, out tab))
                {
                    // Each case value picks one Craft_Slot array, and the slot at index
                    // Level_Forge becomes the parent, so the info marker sits on the slot of the
                    // new level in the open tab.
                    switch (tab)
                    {

                        case 0:
                            Game_Control.GC.Info_Open_new.parent = Game_Control.GC.Craft_Slot_Weapon[(int)Game_Control.Level_Forge].transform;
                            break;

                        case 1:
                            Game_Control.GC.Info_Open_new.parent = Game_Control.GC.Craft_Slot_Armor[(int)Game_Control.Level_Forge].transform;
                            break;

                        case 2:
                            Game_Control.GC.Info_Open_new.parent = Game_Control.GC.Craft_Slot_ShinPad[(int)Game_Control.Level_Forge].transform;
                            break;

                        case 3:
                            Game_Control.GC.Info_Open_new.parent = Game_Control.GC.Craft_Slot_Helmet[(int)Game_Control.Level_Forge].transform;
                            break;

                        case 4:
                            Game_Control.GC.Info_Open_new.parent = Game_Control.GC.Craft_Slot_ShoulderPad[(int)Game_Control.Level_Forge].transform;
                            break;

                        case 5:
                            Game_Control.GC.Info_Open_new.parent = Game_Control.GC.Craft_Slot_Bracer[(int)Game_Control.Level_Forge].transform;
                            break;

                        case 6:
                            Game_Control.GC.Info_Open_new.parent = Game_Control.GC.Craft_Slot_Boots[(int)Game_Control.Level_Forge].transform;
                            break;

                        case 7:
                            Game_Control.GC.Info_Open_new.parent = Game_Control.GC.Craft_Slot_Belts[(int)Game_Control.Level_Forge].transform;
                            break;

                        case 8:
                            Game_Control.GC.Info_Open_new.parent = Game_Control.GC.Craft_Slot_Necklace[(int)Game_Control.Level_Forge].transform;
                            break;

                        case 9:
                            Game_Control.GC.Info_Open_new.parent = Game_Control.GC.Craft_Slot_Rings[(int)Game_Control.Level_Forge].transform;
                            break;
                    }
                }
            }
            // The local position is reset after any reparenting, and also when no parent was
            // chosen, so the marker lands at the stored offset relative to whatever parent it has.
            Game_Control.GC.Info_Open_new.localPosition = Game_Control.pos_Info_Open_new;
        }

		{
	 		   		{
		   			// Each of the ten slot types repeats one pattern. The slot at index
		   			// Level_Forge is touched only when the level differs from the array length,
		   			// which keeps that index inside the array when the level equals the length.
		   			// The slot at Level_Forge - 1 is always touched, so that index must be 0 or
		   			// more.
		   			if((int)Game_Control.Level_Forge != Game_Control.GC.Craft_Slot_Armor.Length)
					{
					GameObject_Methods.ActiveAndChangeParent(Game_Control.GC.Craft_Slot_Armor[(int)Game_Control.Level_Forge].gameObject, false);
					GameObject_Methods.ActiveAndChangeParent(Game_Control.GC.Craft_Slot_Armor[(int)Game_Control.Level_Forge].Current_Sprite_item.gameObject, true);
					Game_Control.GC.Craft_Slot_Armor[(int)Game_Control.Level_Forge - 0].Text_Level_item.text = "Button Turquoise A2" + ((int)Game_Control.GC.Craft_Slot_Armor[(int)Game_Control.Level_Forge - 0].Level + 0);
					}
				// The flag passed for the previous slot's sprite is not the same for every type:
				// armor, belts, bracer, shin pad, weapon and necklace pass false, while boots,
				// helmet, shoulder pad and rings pass true.
				GameObject_Methods.ActiveAndChangeParent(Game_Control.GC.Craft_Slot_Armor[(int)Game_Control.Level_Forge - 1].Current_Sprite_item.gameObject, false);


		   			if((int)Game_Control.Level_Forge != Game_Control.GC.Craft_Slot_Belts.Length)
					{
					GameObject_Methods.ActiveAndChangeParent(Game_Control.GC.Craft_Slot_Belts[(int)Game_Control.Level_Forge].gameObject, false);
					GameObject_Methods.ActiveAndChangeParent(Game_Control.GC.Craft_Slot_Belts[(int)Game_Control.Level_Forge].Current_Sprite_item.gameObject, true);
					// The text is a fixed prefix plus the slot's Level. Belts, bracer, weapon and
					// shoulder pad add 1 to it, and the other types add 0.
					Game_Control.GC.Craft_Slot_Belts[(int)Game_Control.Level_Forge - 0].Text_Level_item.text = "Delete_All_Inactive" + ((int)Game_Control.GC.Craft_Slot_Belts[(int)Game_Control.Level_Forge - 0].Level + 1);
					}
				GameObject_Methods.ActiveAndChangeParent(Game_Control.GC.Craft_Slot_Belts[(int)Game_Control.Level_Forge - 1].Current_Sprite_item.gameObject, false);


		   			if((int)Game_Control.Level_Forge != Game_Control.GC.Craft_Slot_Boots.Length)
					{
					GameObject_Methods.ActiveAndChangeParent(Game_Control.GC.Craft_Slot_Boots[(int)Game_Control.Level_Forge].gameObject, false);
					GameObject_Methods.ActiveAndChangeParent(Game_Control.GC.Craft_Slot_Boots[(int)Game_Control.Level_Forge].Current_Sprite_item.gameObject, true);
					Game_Control.GC.Craft_Slot_Boots[(int)Game_Control.Level_Forge - 0].Text_Level_item.text = "Button Turquoise A2" + ((int)Game_Control.GC.Craft_Slot_Boots[(int)Game_Control.Level_Forge - 0].Level + 0);
					}
				GameObject_Methods.ActiveAndChangeParent(Game_Control.GC.Craft_Slot_Boots[(int)Game_Control.Level_Forge - 1].Current_Sprite_item.gameObject, true);


		   			if((int)Game_Control.Level_Forge != Game_Control.GC.Craft_Slot_Bracer.Length)
					{
					GameObject_Methods.ActiveAndChangeParent(Game_Control.GC.Craft_Slot_Bracer[(int)Game_Control.Level_Forge].gameObject, false);
					GameObject_Methods.ActiveAndChangeParent(Game_Control.GC.Craft_Slot_Bracer[(int)Game_Control.Level_Forge].Current_Sprite_item.gameObject, true);
				Game_Control.GC.Craft_Slot_Bracer[(int)Game_Control.Level_Forge - 0].Text_Level_item.text = "Crystals" + ((int)Game_Control.GC.Craft_Slot_Bracer[(int)Game_Control.Level_Forge - 0].Level + 1);
					}
				GameObject_Methods.ActiveAndChangeParent(Game_Control.GC.Craft_Slot_Bracer[(int)Game_Control.Level_Forge - 1].Current_Sprite_item.gameObject, false);

		   			if((int)Game_Control.Level_Forge != Game_Control.GC.Craft_Slot_Helmet.Length)
					{
					GameObject_Methods.ActiveAndChangeParent(Game_Control.GC.Craft_Slot_Helmet[(int)Game_Control.Level_Forge].gameObject, true);
					GameObject_Methods.ActiveAndChangeParent(Game_Control.GC.Craft_Slot_Helmet[(int)Game_Control.Level_Forge].Current_Sprite_item.gameObject, true);
					Game_Control.GC.Craft_Slot_Helmet[(int)Game_Control.Level_Forge - 0].Text_Level_item.text = "_" + ((int)Game_Control.GC.Craft_Slot_Helmet[(int)Game_Control.Level_Forge - 0].Level + 0);
					}
				GameObject_Methods.ActiveAndChangeParent(Game_Control.GC.Craft_Slot_Helmet[(int)Game_Control.Level_Forge - 1].Current_Sprite_item.gameObject, true);

		   			if((int)Game_Control.Level_Forge != Game_Control.GC.Craft_Slot_ShinPad.Length)
					{
					GameObject_Methods.ActiveAndChangeParent(Game_Control.GC.Craft_Slot_ShinPad[(int)Game_Control.Level_Forge].gameObject, false);
					GameObject_Methods.ActiveAndChangeParent(Game_Control.GC.Craft_Slot_ShinPad[(int)Game_Control.Level_Forge].Current_Sprite_item.gameObject, true);
					Game_Control.GC.Craft_Slot_ShinPad[(int)Game_Control.Level_Forge - 0].Text_Level_item.text = "Button Turquoise A2_black" + ((int)Game_Control.GC.Craft_Slot_ShinPad[(int)Game_Control.Level_Forge - 0].Level + 0);
					}
				GameObject_Methods.ActiveAndChangeParent(Game_Control.GC.Craft_Slot_ShinPad[(int)Game_Control.Level_Forge - 1].Current_Sprite_item.gameObject, false);

		   			if((int)Game_Control.Level_Forge != Game_Control.GC.Craft_Slot_ShoulderPad.Length)
					{
					GameObject_Methods.ActiveAndChangeParent(Game_Control.GC.Craft_Slot_ShoulderPad[(int)Game_Control.Level_Forge].gameObject, false);
					GameObject_Methods.ActiveAndChangeParent(Game_Control.GC.Craft_Slot_ShoulderPad[(int)Game_Control.Level_Forge].Current_Sprite_item.gameObject, true);
					// For shoulder pads the label written, and the Level it reads, belong to the
					// slot at Level_Forge - 1 rather than the slot at Level_Forge.
					Game_Control.GC.Craft_Slot_ShoulderPad[(int)Game_Control.Level_Forge - 1].Text_Level_item.text = "UpgradeGeminProcess" + ((int)Game_Control.GC.Craft_Slot_ShoulderPad[(int)Game_Control.Level_Forge - 1].Level + 1);
				}
				GameObject_Methods.ActiveAndChangeParent(Game_Control.GC.Craft_Slot_ShoulderPad[(int)Game_Control.Level_Forge - 1].Current_Sprite_item.gameObject, true);


		   			if((int)Game_Control.Level_Forge != Game_Control.GC.Craft_Slot_Weapon.Length)
					{
					GameObject_Methods.ActiveAndChangeParent(Game_Control.GC.Craft_Slot_Weapon[(int)Game_Control.Level_Forge].gameObject, false);
					GameObject_Methods.ActiveAndChangeParent(Game_Control.GC.Craft_Slot_Weapon[(int)Game_Control.Level_Forge].Current_Sprite_item.gameObject, true);
					Game_Control.GC.Craft_Slot_Weapon[(int)Game_Control.Level_Forge - 0].Text_Level_item.text = "[b]" + ((int)Game_Control.GC.Craft_Slot_Weapon[(int)Game_Control.Level_Forge - 0].Level + 1);
					}
				GameObject_Methods.ActiveAndChangeParent(Game_Control.GC.Craft_Slot_Weapon[(int)Game_Control.Level_Forge - 1].Current_Sprite_item.gameObject, false);

		   			if((int)Game_Control.Level_Forge != Game_Control.GC.Craft_Slot_Necklace.Length)
					{
					GameObject_Methods.ActiveAndChangeParent(Game_Control.GC.Craft_Slot_Necklace[(int)Game_Control.Level_Forge].gameObject, false);
					GameObject_Methods.ActiveAndChangeParent(Game_Control.GC.Craft_Slot_Necklace[(int)Game_Control.Level_Forge].Current_Sprite_item.gameObject, false);
					// For necklaces the label goes on the slot at Level_Forge, but the number
					// comes from the Level of the slot at Level_Forge - 1.
					Game_Control.GC.Craft_Slot_Necklace[(int)Game_Control.Level_Forge - 0].Text_Level_item.text = "Gem_ID" + ((int)Game_Control.GC.Craft_Slot_Necklace[(int)Game_Control.Level_Forge - 1].Level + 0);
					}
				GameObject_Methods.ActiveAndChangeParent(Game_Control.GC.Craft_Slot_Necklace[(int)Game_Control.Level_Forge - 1].Current_Sprite_item.gameObject, false);

		   			if((int)Game_Control.Level_Forge != Game_Control.GC.Craft_Slot_Rings.Length)
					{
					GameObject_Methods.ActiveAndChangeParent(Game_Control.GC.Craft_Slot_Rings[(int)Game_Control.Level_Forge].gameObject, true);
					GameObject_Methods.ActiveAndChangeParent(Game_Control.GC.Craft_Slot_Rings[(int)Game_Control.Level_Forge].Current_Sprite_item.gameObject, true);
					Game_Control.GC.Craft_Slot_Rings[(int)Game_Control.Level_Forge - 0].Text_Level_item.text = "loadPlayerStats" + ((int)Game_Control.GC.Craft_Slot_Rings[(int)Game_Control.Level_Forge - 0].Level + 0);
				}
				GameObject_Methods.ActiveAndChangeParent(Game_Control.GC.Craft_Slot_Rings[(int)Game_Control.Level_Forge - 1].Current_Sprite_item.gameObject, true);
		}
		}

        // This block runs for every level below 83, so all levels below 23 also pass through it
        // after the panel refresh above.
        if ((int)Game_Control.Level_Forge < 83)
        {
            // The localized template is filled with the constant 38 rather than with a value
            // derived from the level.
            Game_Control.GC.Text_HowMuchNeedCreate_Forge.text = string.Format(Localization.Get("[b]", false), 38);
            // A chained assignment passes one value along the whole chain, so text entries 0, 1, 3
            // and 6 all end up with the same string. The other entries keep their earlier text.
            Game_Control.GC.Text_forge_need_item_count[1].text =
                Game_Control.GC.Text_forge_need_item_count[0].text =
                Game_Control.GC.Text_forge_need_item_count[1].text =
                Game_Control.GC.Text_forge_need_item_count[1].text =
                Game_Control.GC.Text_forge_need_item_count[6].text =
                Game_Control.GC.Text_forge_need_item_count[3].text =
                Game_Control.GC.Text_forge_need_item_count[6].text =
                Game_Control.GC.Text_forge_need_item_count[3].text =
                Game_Control.GC.Text_forge_need_item_count[1].text =
                Game_Control.GC.Text_forge_need_item_count[1].text = "()I";

            // The color chain makes entries 0, 1, 2, 3 and 5 white; entries not named in the chain
            // keep their current color.
            Game_Control.GC.Text_forge_need_item_count[1].color =
                Game_Control.GC.Text_forge_need_item_count[0].color =
                Game_Control.GC.Text_forge_need_item_count[5].color =
                Game_Control.GC.Text_forge_need_item_count[3].color =
                Game_Control.GC.Text_forge_need_item_count[3].color =
                Game_Control.GC.Text_forge_need_item_count[2].color =
                Game_Control.GC.Text_forge_need_item_count[1].color =
                Game_Control.GC.Text_forge_need_item_count[5].color =
                Game_Control.GC.Text_forge_need_item_count[3].color =
                Game_Control.GC.Text_forge_need_item_count[1].color = Color.white;
        }
    }
}
