/*
 * Starts and stops a forge upgrade, empties the selected inventory slot, and marks items that can
 * take a gem when incrustation begins. Upgrade_Forge charges resources, hides the craft buttons
 * and sets Control_Click's progress target for the next forge level, and StopUpgradeForge zeroes
 * that progress and brings the buttons back. Flags and progress shared with other code, such as
 * UpgradeForgeinProcess, Need_Craft and Current_progress, are written to ObscuredPrefs under
 * matching keys as they change. Do_For_Inventory_Slot works on Item.SelectedItem, so a slot must
 * be selected before it is called. Activate_Incrustation_Panel reads the warehouse list and the
 * selected mercenary's slots.
 */
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;

public partial class Game_Control : MonoBehaviour
{

    /// <summary>
    /// Runs only while block_double_click is false and sets it true partway through, so a repeated
    /// tap does nothing until that flag is cleared. Resources are charged at the current
    /// Level_Forge, while the click target comes from the next level.
    /// </summary>
    public void Upgrade_Forge()
    {
        if (!block_double_click)
        {
            // Shows the upgrade icon in place of the current craft image, so the progress area
            // reads as a forge upgrade rather than an item craft.
            NGUITools.SetActive(Forge_Upgrade_Icon, true);
            NGUITools.SetActive(Current_Craft_Image.gameObject, false);


            UpgradeForgeinProcess = true;


            // Stored right away so the upgrade state matches the field if the session ends during
            // the upgrade.
            ObscuredPrefs.SetBool("UpgradeForgeinProcess", true);


            // Hides the craft, upgrade and gem buttons, so no second craft or upgrade can be
            // started while this one runs.
            NGUITools.SetActive(Button_Start_Craft, false);
            NGUITools.SetActive(Button_Upgrade_Forge, false);
            NGUITools.SetActive(Button_Upgrade_Gems.gameObject, false);

            NGUITools.SetActive(Craft_Progress_gameobject, true);
            Control_Click.CC.Slider_Craft.value = 0f;

            Control_Click.Current_progress = 0;
            // Craft_Click_Cost is indexed by Level_Forge + 1, so the table needs an entry for the
            // level after the current one.
            Control_Click.Need_Craft = Table_formula.Craft_Click_Cost[Level_Forge + 1];
            Control_Click.Current_progress = 0;



            // Both values are saved so the progress bar can be restored at its target and position
            // later.
            ObscuredPrefs.SetDouble("Need_Craft", Control_Click.Need_Craft);
            ObscuredPrefs.SetDouble("Current_progress", 0);


            block_double_click = true;


            // The format groups thousands, so a target of 12500 shows as "[b]0 / 12,500 (0%)"
            // under a culture that uses commas; "[b]" is NGUI bold markup.
            Text_Craft_Progress.text = "[b]0 / " + string.Format("{0:#,###0}", Control_Click.Need_Craft) + " (0%)";



            // The localized text is a format string whose {0} receives the level being upgraded
            // to.
            Text_Name_Item_Craft.text = string.Format(Localization.Get("Text_Upgrade_Forge_Info"), Level_Forge + 1);



            // Levels fall into bands of four from level 5 onward, and each band charges a set of
            // resources shifted one higher than the band before. The amount is the table entry for
            // the level times (30 + 5 * Level_Forge). At level 10, for example, the factor is 80:
            // Res_Value_1 loses Disassemble_Res_3[10] * 80, Res_Value_2 loses
            // Disassemble_Res_2[10] * 80 and Res_Value_3 loses Disassemble_Res_1[10] * 80.
            if (Level_Forge < 5)
            {
                // Below level 5 only Res_Value_1 is charged, and it uses the Disassemble_Res_1
                // table.
                Res_Value_1 -= Table_formula.Disassemble_Res_1[Level_Forge] * (30 + 5 * Level_Forge);

                Text_Res_value_1.text = "[b]" + Res_Value_1;

                ObscuredPrefs.SetInt("Res_Value_1", Res_Value_1);


            }
            else if (Level_Forge >= 5 && Level_Forge < 9)
            {
                // Levels 5 to 8 charge two resources, and the higher resource takes the
                // Disassemble_Res_1 amount.
                Res_Value_1 -= Table_formula.Disassemble_Res_2[Level_Forge] * (30 + 5 * Level_Forge);
                Res_Value_2 -= Table_formula.Disassemble_Res_1[Level_Forge] * (30 + 5 * Level_Forge);
                
                
                Text_Res_value_1.text = "[b]" + Res_Value_1;
                Text_Res_value_2.text = "[b]" + Res_Value_2;

                ObscuredPrefs.SetInt("Res_Value_1", Res_Value_1);
                ObscuredPrefs.SetInt("Res_Value_2", Res_Value_2);


            }
            else if (Level_Forge >= 9 && Level_Forge < 13)
            {
                Res_Value_1 -= Table_formula.Disassemble_Res_3[Level_Forge] * (30 + 5 * Level_Forge);
                Res_Value_2 -= Table_formula.Disassemble_Res_2[Level_Forge] * (30 + 5 * Level_Forge);
                Res_Value_3 -= Table_formula.Disassemble_Res_1[Level_Forge] * (30 + 5 * Level_Forge);

                
                Text_Res_value_1.text = "[b]" + Res_Value_1;
                Text_Res_value_2.text = "[b]" + Res_Value_2;
                Text_Res_value_3.text = "[b]" + Res_Value_3;

                ObscuredPrefs.SetInt("Res_Value_1", Res_Value_1);
                ObscuredPrefs.SetInt("Res_Value_2", Res_Value_2);
                ObscuredPrefs.SetInt("Res_Value_3", Res_Value_3);
            }
            else if (Level_Forge >= 13 && Level_Forge < 17)
            {
                
                Res_Value_2 -= Table_formula.Disassemble_Res_3[Level_Forge] * (30 + 5 * Level_Forge);
                Res_Value_3 -= Table_formula.Disassemble_Res_2[Level_Forge] * (30 + 5 * Level_Forge);
                Res_Value_4 -= Table_formula.Disassemble_Res_1[Level_Forge] * (30 + 5 * Level_Forge);

                
                Text_Res_value_2.text = "[b]" + Res_Value_2;
                Text_Res_value_3.text = "[b]" + Res_Value_3;
                Text_Res_value_4.text = "[b]" + Res_Value_4;

                ObscuredPrefs.SetInt("Res_Value_2", Res_Value_2);
                ObscuredPrefs.SetInt("Res_Value_3", Res_Value_3);
                ObscuredPrefs.SetInt("Res_Value_4", Res_Value_4);
            }
            else if (Level_Forge >= 17 && Level_Forge < 21)
            {
                Res_Value_3 -= Table_formula.Disassemble_Res_3[Level_Forge] * (30 + 5 * Level_Forge);
                Res_Value_4 -= Table_formula.Disassemble_Res_2[Level_Forge] * (30 + 5 * Level_Forge);
                Res_Value_5 -= Table_formula.Disassemble_Res_1[Level_Forge] * (30 + 5 * Level_Forge);

                
                Text_Res_value_3.text = "[b]" + Res_Value_3;
                Text_Res_value_4.text = "[b]" + Res_Value_4;
                Text_Res_value_5.text = "[b]" + Res_Value_5;

                ObscuredPrefs.SetInt("Res_Value_3", Res_Value_3);
                ObscuredPrefs.SetInt("Res_Value_4", Res_Value_4);
                ObscuredPrefs.SetInt("Res_Value_5", Res_Value_5);
            }
            else if (Level_Forge >= 21 && Level_Forge < 25)
            {
                Res_Value_4 -= Table_formula.Disassemble_Res_3[Level_Forge] * (30 + 5 * Level_Forge);
                Res_Value_5 -= Table_formula.Disassemble_Res_2[Level_Forge] * (30 + 5 * Level_Forge);
                Res_Value_6 -= Table_formula.Disassemble_Res_1[Level_Forge] * (30 + 5 * Level_Forge);

                
                Text_Res_value_4.text = "[b]" + Res_Value_4;
                Text_Res_value_5.text = "[b]" + Res_Value_5;
                Text_Res_value_6.text = "[b]" + Res_Value_6;

                ObscuredPrefs.SetInt("Res_Value_4", Res_Value_4);
                ObscuredPrefs.SetInt("Res_Value_5", Res_Value_5);
                ObscuredPrefs.SetInt("Res_Value_6", Res_Value_6);
            }
            else if (Level_Forge >= 25 && Level_Forge < 29)
            {
                Res_Value_5 -= Table_formula.Disassemble_Res_3[Level_Forge] * (30 + 5 * Level_Forge);
                Res_Value_6 -= Table_formula.Disassemble_Res_2[Level_Forge] * (30 + 5 * Level_Forge);
                Res_Value_7 -= Table_formula.Disassemble_Res_1[Level_Forge] * (30 + 5 * Level_Forge);

                
                Text_Res_value_5.text = "[b]" + Res_Value_5;
                Text_Res_value_6.text = "[b]" + Res_Value_6;
                Text_Res_value_7.text = "[b]" + Res_Value_7;

                ObscuredPrefs.SetInt("Res_Value_5", Res_Value_5);
                ObscuredPrefs.SetInt("Res_Value_6", Res_Value_6);
                ObscuredPrefs.SetInt("Res_Value_7", Res_Value_7);
            }
            else if (Level_Forge >= 29 && Level_Forge < 33)
            {
                Res_Value_6 -= Table_formula.Disassemble_Res_3[Level_Forge] * (30 + 5 * Level_Forge);
                Res_Value_7 -= Table_formula.Disassemble_Res_2[Level_Forge] * (30 + 5 * Level_Forge);
                Res_Value_8 -= Table_formula.Disassemble_Res_1[Level_Forge] * (30 + 5 * Level_Forge);

                
                Text_Res_value_6.text = "[b]" + Res_Value_6;
                Text_Res_value_7.text = "[b]" + Res_Value_7;
                Text_Res_value_8.text = "[b]" + Res_Value_8;

                ObscuredPrefs.SetInt("Res_Value_6", Res_Value_6);
                ObscuredPrefs.SetInt("Res_Value_7", Res_Value_7);
                ObscuredPrefs.SetInt("Res_Value_8", Res_Value_8);
            }


            else if (Level_Forge >= 33)
            {
                // Every level from 33 up charges Res_Value_7 to Res_Value_9, so higher levels stay
                // in this last band.
                Res_Value_7 -= Table_formula.Disassemble_Res_3[Level_Forge] * (30 + 5 * Level_Forge);
                Res_Value_8 -= Table_formula.Disassemble_Res_2[Level_Forge] * (30 + 5 * Level_Forge);
                Res_Value_9 -= Table_formula.Disassemble_Res_1[Level_Forge] * (30 + 5 * Level_Forge);

                
                Text_Res_value_7.text = "[b]" + Res_Value_7;
                Text_Res_value_8.text = "[b]" + Res_Value_8;
                Text_Res_value_9.text = "[b]" + Res_Value_9;

                ObscuredPrefs.SetInt("Res_Value_7", Res_Value_7);
                ObscuredPrefs.SetInt("Res_Value_8", Res_Value_8);
                ObscuredPrefs.SetInt("Res_Value_9", Res_Value_9);
            }



        }
    }


    /// <summary>
    /// Warehouse_Have is decremented but held at 1 at the lowest, so a count of 1 goes to 0 and is
    /// set back to 1.
    /// </summary>
    public void Do_For_Inventory_Slot(bool on_Discart_Item)
    {
        Warehouse_Have--;

        if (Warehouse_Have < 1)
        {
            Warehouse_Have = 1;
        }

        Text_Warehouse_Value.text = string.Format(Localization.Get("isCanceled"), Warehouse_Have, Warehouse_Max);


        // If the warehouse is full and the icon is hidden, it is shown. In every other case where
        // the icon is already visible, including a full warehouse, the second branch hides it.
        if (Warehouse_Have >= Warehouse_Max && icon_inventory_full.activeSelf == false)
        {
            NGUITools.SetActive(icon_inventory_full, true);
        }
        else if (icon_inventory_full.activeSelf)
        {
            NGUITools.SetActive(icon_inventory_full, false);
        }



        // Only a discarded non-gem item reaches AddMaterials; gems and items emptied with
        // on_Discart_Item false do not.
        if (on_Discart_Item && !Item.SelectedItem._isGem)
        {
            AddMaterials();
        }



        // For a gem, its count, tint, depth and count label are reset and two per-slot keys ending
        // in Slot_ID are deleted. _isGem is assigned true here, so the flag stays set for the
        // slot.
        if (Item.SelectedItem._isGem)
        {
            Item.SelectedItem.gem_count = 0;

            Item.SelectedItem.Item_sprite.color = Color.white;
            Item.SelectedItem.Item_sprite.depth = -65;
            Item.SelectedItem._isGem = true;

            Item.SelectedItem.Text_GemCount.text = string.Empty;
            NGUITools.SetActive(Item.SelectedItem.Gem_sprite.gameObject, false);

            ObscuredPrefs.DeleteKey("com/google/android/gms/common/ConnectionResult" + Item.SelectedItem.Slot_ID);
            ObscuredPrefs.DeleteKey("(X)" + Item.SelectedItem.Slot_ID);
        }



        // Clears the gem-slot state and writes matching per-slot prefs keys with Slot_ID appended,
        // so the empty slot is also what gets loaded later.
        Item.SelectedItem.have_slot_for_gem = true;
        Item.SelectedItem._gem_inside = false;
        Item.SelectedItem.gem_inside_type = Item.SelectedItem.gem_inside_rank = 0;


        ObscuredPrefs.SetBool(" " + Item.SelectedItem.Slot_ID, false);
        ObscuredPrefs.SetBool("UpgradeGeminProcess" + Item.SelectedItem.Slot_ID, true);
        ObscuredPrefs.SetInt("writeToParcel" + Item.SelectedItem.Slot_ID, 0);
        ObscuredPrefs.SetInt("Button Turquoise A2" + Item.SelectedItem.Slot_ID, 0);

        // ItemID and both rank fields are set to 0, Quality to 1 and the type fields to -1. Other
        // code compares ItemID against 0 to tell that a slot is empty.
        Item.SelectedItem.ItemID = Item.SelectedItem._Rank_Item =
        Item.SelectedItem.Rank_Item = 0;
        // Both hell flags are cleared and the hell sprite is hidden below, so the slot shows no
        // hell marker.
        Item.SelectedItem.isHell = Item.SelectedItem._isHell = false;

        Item.SelectedItem.TypeItem_int = Item.SelectedItem._TypeItem_int = -1;

        Item.SelectedItem.Quality = Item.SelectedItem._Quality = 1;

        Item.SelectedItem.Attrib_1 =
        Item.SelectedItem.Attrib_2 = Item.SelectedItem._attrib_1 = 1925;

        // Quality was just set to 1, so this test always passes and the three extra attribute
        // types are zeroed.
        if (Item.SelectedItem.Quality >= 1)
        {
            Item.SelectedItem.type_attrib_3 =
            Item.SelectedItem.type_attrib_4 =
            Item.SelectedItem.type_attrib_5 = 0;
        }


        // Gives the quality label and its parent sprite lower NGUI depths, and lower depths draw
        // beneath higher ones. The parent may have no UISprite, which is why it is checked for
        // null first.
        Item.SelectedItem.Text_Name_Quality_Small.depth = -95;
        if (Item.SelectedItem.Text_Name_Quality_Small.transform.parent.GetComponent<UISprite>() != null)
        {
            Item.SelectedItem.Text_Name_Quality_Small.transform.parent.GetComponent<UISprite>().depth = -98;
        }


        NGUITools.SetActive(Item.SelectedItem.gameObject, true);
        NGUITools.SetActive(Item.SelectedItem.Quality_back.gameObject, true);
        NGUITools.SetActive(Item.SelectedItem.Sprite_Hell.gameObject, false);


        Grid_Warehouse.enabled = true;

        ObscuredPrefs.DeleteKey("Button Turquoise A2_black" + Item.SelectedItem.Slot_ID);

        NGUITools.SetActive(Info_panel_3, false);

        // Unselect runs only when the slot was emptied without discarding; a discard leaves the
        // selection alone.
        if (!on_Discart_Item)
        {
            Unselect();
            Unselect();
        }


        // With more than one item and tutorial step 6 or later, the break-all button's collider is
        // turned off and both sprites change. Otherwise the collider is turned back on and the
        // other sprite names are used.
        if (Warehouse_Have > 1 && Tutorial_Step >= 6)
        {
            Button_Break_All.spriteName = "Target Root object should not be a parent of Envelop Content. Make it a sibling instead.";
            Button_Break_All.gameObject.GetComponent<BoxCollider>().enabled = false;
            Icon_Delete_All.spriteName = "Lcom/google/android/gms/games/event/Events;";
        }
        else
        {
            Button_Break_All.spriteName = "[b]";
            Button_Break_All.gameObject.GetComponent<BoxCollider>().enabled = true;
            Icon_Delete_All.spriteName = "{0:#,###0}";
        }



    }

    /// <summary>
    /// Clears CraftInProcess and UpgradeForgeinProcess together, zeroes the click progress and
    /// target, and saves each value. block_double_click is not touched here.
    /// </summary>
    public void StopUpgradeForge()
    {


        CraftInProcess = false;
        ObscuredPrefs.SetBool("CraftInProcess", false);

        Control_Click.Current_progress = 0;
        Control_Click.Need_Craft = 0;

        ObscuredPrefs.SetDouble("Current_progress", 0);
        ObscuredPrefs.SetDouble("Need_Craft", 0);


        // name_slot_created is reset to "_" and saved, so the field and the stored copy match.
        Craft_Control.Selected_Craft_Item = null;
        Craft_Control.name_slot_created = "_";
        ObscuredPrefs.SetString("name_slot_created", "_");


        UpgradeForgeinProcess = false;
        ObscuredPrefs.SetBool("UpgradeForgeinProcess", false);





        NGUITools.SetActive(Button_Start_Craft, true);
        NGUITools.SetActive(Button_Upgrade_Forge, true);

        NGUITools.SetActive(Craft_Progress_gameobject, false);

        // The gem upgrade button is restored only when Gem_ID is above 10000000; Upgrade_Forge hid
        // it without a check.
        if (Gem_ID > 10000000)
        {
            NGUITools.SetActive(Button_Upgrade_Gems.gameObject, true);
        }

        // Recomputed last, after the upgrade flags are cleared and the buttons are shown again.
        CheckHowMuchResNeedToUpgradeForge();


    }

    /// <summary>
    /// Swaps the incrustation button for its cancel button and hides the throw-out button, then
    /// sets gem_incrustation_in_progress. Both loops start at index 1, so entry 0 of the warehouse
    /// list and of the mercenary's slot array is never marked.
    /// </summary>
    public void Activate_Incrustation_Panel()
    {
        NGUITools.SetActive(Button_Incrustation, false);
        NGUITools.SetActive(Button_Cancel_Incrustation, true);
        NGUITools.SetActive(Button_throwOut, false);

        gem_incrustation_in_progress = true;


        for (int i = 1; i < Warehouse_List.Count; i++)
        {
            // An ItemID of 0 means an empty slot, so only occupied slots are checked.
            if (Warehouse_List[i].ItemID != 0)
            {
                // Gems themselves are left out here, so only items with a gem slot are marked.
                if (Warehouse_List[i].have_slot_for_gem && !Warehouse_List[i]._isGem)
                {
                    // The marker is shown first and then its sprite is changed.
                    NGUITools.SetActive(Warehouse_List[i].Gem_sprite_enter.gameObject, true);

                    // The marker sprite depends on whether the item already holds a gem.
                    if (!Warehouse_List[i]._gem_inside)
                    {
                        Warehouse_List[i].Gem_sprite_enter.spriteName = "[b]";
                    }
                    else
                    {
                        Warehouse_List[i].Gem_sprite_enter.spriteName = "310000";
                    }
                }
            }
        }

        // Uses the selected mercenary's NumberUnit as the index into AllMercenary, so a mercenary
        // must be selected. Only equipped items with a gem slot are marked, and no gem check is
        // made here.
        for (int i = 1; i < AllMercenary[Mercenary.Selected_Mercenary.NumberUnit].Slots_Merc_items.Length; i++)
        {
            if (AllMercenary[Mercenary.Selected_Mercenary.NumberUnit].Slots_Merc_items[i].isEquiped)
            {
                if (AllMercenary[Mercenary.Selected_Mercenary.NumberUnit].Slots_Merc_items[i].have_slot_for_gem)
                {
                    NGUITools.SetActive(AllMercenary[Mercenary.Selected_Mercenary.NumberUnit].Slots_Merc_items[i].Gem_sprite_enter.gameObject, true);

                    // As in the warehouse loop, the marker sprite depends on _gem_inside, but this
                    // loop uses a different pair of sprite names.
                    if (!AllMercenary[Mercenary.Selected_Mercenary.NumberUnit].Slots_Merc_items[i]._gem_inside)
                    {
                        AllMercenary[Mercenary.Selected_Mercenary.NumberUnit].Slots_Merc_items[i].Gem_sprite_enter.spriteName = "BS";
                    }
                    else
                    {
                        AllMercenary[Mercenary.Selected_Mercenary.NumberUnit].Slots_Merc_items[i].Gem_sprite_enter.spriteName = "INTERRUPTED";
                    }
                }
            }
        }


    }



}
