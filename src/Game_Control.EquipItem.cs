/*
 * Handles two item-screen actions: spending skill points on an item's fourth crafting bonus, and
 * equipping the selected inventory item onto the current mercenary. Upgrading takes 10 points,
 * raises the bonus level, saves both values through ObscuredPrefs, then greys out or re-enables
 * the upgrade buttons to match what can still be afforded. Equipping copies the selected item's
 * fields into the mercenary's slot for that item type; if the slot was occupied, the old item is
 * first buffered in TempSlot and then written back into the inventory slot, so the two swap
 * places. Both changed slots are saved under keys ending in their Slot_ID, and the method finishes
 * by re-sorting, recomputing stats and playing a sound.
 */
using UnityEngine;
using System;
using CodeStage.AntiCheat.ObscuredTypes;

public partial class Game_Control : MonoBehaviour
{
    /// <summary>
    /// Runs only when the selected craft item has at least 10 skill points, so a click with fewer
    /// points changes nothing. The fourth bonus lives at array index 3, and its level is saved
    /// under a key built from the item's craft type and rank. For example, 25 points and level 2
    /// become 15 points and level 3.
    /// </summary>
    public void UpgradeBonus_4()
    {
        if (Craft_Control.Selected_Craft_Item.Points_skill >= 10)
        {
            Craft_Control.Selected_Craft_Item.Points_skill -= 10;
            // The points are saved straight after being spent, under the same type-and-rank key
            // pattern that is used for the bonus level below.
            ObscuredPrefs.SetInt("Points_skill_" + Craft_Control.ItemCraft_Type + "_" + Craft_Control.ItemCraft_Rank, Craft_Control.Selected_Craft_Item.Points_skill);

            Text_Bonus_skillpoint_info.text = string.Format(Localization.Get("info_point_bonus_craft", true), (Craft_Control.Selected_Craft_Item.Points_skill));

            if (Craft_Control.Selected_Craft_Item.Points_skill <= 0)
            {
                // With no points left, the free-point markers on both the progress button and the
                // item are hidden.
                NGUITools.SetActive(Znak_Free_Point_Progress_button, false);
                NGUITools.SetActive(Craft_Control.Selected_Craft_Item.Znak_Free_Point, false);
            }            

            Craft_Control.Selected_Craft_Item.Bonus[3]++;
            ObscuredPrefs.SetInt("bonus_3_" + Craft_Control.ItemCraft_Type + "_" + Craft_Control.ItemCraft_Rank, Craft_Control.Selected_Craft_Item.Bonus[3]);
            // The text key is the prefix plus the new level, so level 3 looks up
            // "Text_Bonus_info_43". Alpha is forced to 1 so the label is fully visible after the
            // first upgrade.
            Text_Bonus_info_4.text = Localization.Get("Text_Bonus_info_4" + Craft_Control.Selected_Craft_Item.Bonus[3], true); if (Text_Bonus_info_4.alpha != 1f) Text_Bonus_info_4.alpha = 1f;

            if (Craft_Control.Selected_Craft_Item.Points_skill <= 0)
            {
                // Once points reach 0, every upgrade button still showing the active sprite gets
                // the black sprite and loses its collider, so none can be clicked. Buttons that
                // were already black are skipped.
                for (int i = 0; i < Button_Upgrade_Bonus.Length; i++)
                {
                    if (Button_Upgrade_Bonus[i].spriteName == "Button Turquoise A2")
                    {
                        Button_Upgrade_Bonus[i].GetComponent<BoxCollider>().enabled = false;
                        Button_Upgrade_Bonus[i].spriteName = "Button Turquoise A2_black";
                    }
                }
            }

            // Level 5 is the cap for this bonus: the plus icon is swapped for a max label and the
            // button is locked, whatever points remain.
            if (Craft_Control.Selected_Craft_Item.Bonus[3] >= 5)
            {
                NGUITools.SetActive(Icon_bonus_plus_4, false);
                NGUITools.SetActive(Text_Bonus_4_max, true);

                Button_Upgrade_Bonus[3].spriteName = "Button Turquoise A2_black";
                Button_Upgrade_Bonus[3].GetComponent<BoxCollider>().enabled = false;
            }
            else
            {
                // Below the cap, the button stays usable only if another 10-point upgrade is
                // affordable. For example, 15 points keeps it enabled, while 5 points disables it.
                if (Craft_Control.Selected_Craft_Item.Points_skill >= 10)
                {
                    Button_Upgrade_Bonus[3].spriteName = "Button Turquoise A2";
                    Button_Upgrade_Bonus[3].GetComponent<BoxCollider>().enabled = true;
                }
                else
                {
                    Button_Upgrade_Bonus[3].spriteName = "Button Turquoise A2_black";
                    Button_Upgrade_Bonus[3].GetComponent<BoxCollider>().enabled = false;
                }
            }

            // The neighbouring bonus button at index 4 is refreshed too, because the spent points
            // can leave it unaffordable. Its cap is 10. It is only darkened if it currently shows
            // the active sprite.
            if ((Craft_Control.Selected_Craft_Item.Bonus[4] < 10) && (Craft_Control.Selected_Craft_Item.Points_skill >= 10))
            {
                Button_Upgrade_Bonus[4].spriteName = "Button Turquoise A2";
                Button_Upgrade_Bonus[4].GetComponent<BoxCollider>().enabled = true;
            }
            else
            {
                if (Button_Upgrade_Bonus[4].spriteName == "Button Turquoise A2")
                {
                    Button_Upgrade_Bonus[4].spriteName = "Button Turquoise A2_black";
                    Button_Upgrade_Bonus[4].GetComponent<BoxCollider>().enabled = false;
                }
            }
        }
    }

    /// <summary>
    /// The target slot is the selected mercenary's slot array indexed by the selected item's type.
    /// The isEquiped flag is read twice before it is set to true near the end, so both checks see
    /// whether the slot held an item before this call.
    /// </summary>
    public void Equip_Item()
    {
        if (Tutorial_Step == 5)
        {
            // Equipping while the tutorial is at step 5 advances the tutorial.
            Tutorial_Control.TC.Tutorial_Step();
        }

        Needed_Item = AllMercenary[Mercenary.Selected_Mercenary.NumberUnit].Slots_Merc_items[Item.SelectedItem.TypeItem_int];

        if (Needed_Item.isEquiped == true)
        {
            // Type 11 has a second slot linked through ring_another_slot. If the first slot is
            // taken and the second is free, the item goes into the free one. If both are taken,
            // the first slot's item is replaced.
            if ((Needed_Item.TypeItem_int == 11) && (Needed_Item.ring_another_slot.isEquiped == false))
            {
                Needed_Item = Needed_Item.ring_another_slot;
            }

            // The occupant must be buffered before its fields are overwritten below, because
            // TempSlot is the only remaining copy used for the swap back into the inventory.
            TempSlot.ItemID = Needed_Item.ItemID;
            TempSlot.Rank_Item = TempSlot._Rank_Item = Needed_Item.Rank_Item;
            TempSlot.TypeItem_int = TempSlot._TypeItem_int = Needed_Item.TypeItem_int;
            TempSlot.Quality = TempSlot._Quality = Needed_Item.Quality;
            TempSlot.Item_sprite.spriteName = Needed_Item.Item_sprite.spriteName;
            TempSlot.isHell = TempSlot._isHell = Needed_Item.isHell;
            TempSlot.Attrib_1 = TempSlot._attrib_1 = Needed_Item.Attrib_1;
            TempSlot.Attrib_2 = Needed_Item.Attrib_2;
            TempSlot.have_slot_for_gem = Needed_Item.have_slot_for_gem;
            TempSlot.gem_inside_type = Needed_Item.gem_inside_type;
            TempSlot.gem_inside_rank = Needed_Item.gem_inside_rank;
            TempSlot._gem_inside = Needed_Item._gem_inside;

            if (TempSlot._gem_inside == true)
            {
                // The gem colour is only copied when a gem is present. Otherwise TempSlot keeps
                // whatever colour it had.
                TempSlot.Gem_sprite.color = Needed_Item.Gem_sprite.color;
            }

            // Attributes 3 to 5 are only copied, and later saved, for quality 5 and above. For
            // lower qualities these fields are left untouched.
            if (TempSlot.Quality >= 5)
            {
                TempSlot.type_attrib_3 = Needed_Item.type_attrib_3;
                TempSlot.type_attrib_4 = Needed_Item.type_attrib_4;
                TempSlot.type_attrib_5 = Needed_Item.type_attrib_5;
            }
        }

        Needed_Item.ItemID = Item.SelectedItem.ItemID;
        Needed_Item.Rank_Item = Needed_Item._Rank_Item = Item.SelectedItem.Rank_Item;
        Needed_Item.TypeItem_int = Needed_Item._TypeItem_int = Item.SelectedItem.TypeItem_int;
        Needed_Item.Quality = Needed_Item._Quality = Item.SelectedItem.Quality;
        Needed_Item.Item_sprite.spriteName = Item.SelectedItem.Item_sprite.spriteName;
        Needed_Item.isHell = Needed_Item._isHell = Item.SelectedItem.isHell;
        Needed_Item.Attrib_1 = Needed_Item._attrib_1 = Item.SelectedItem.Attrib_1;
        Needed_Item.Attrib_2 = Item.SelectedItem.Attrib_2;
        Needed_Item.have_slot_for_gem = Item.SelectedItem.have_slot_for_gem;
        Needed_Item._gem_inside = Item.SelectedItem._gem_inside;
        Needed_Item.gem_inside_type = Item.SelectedItem.gem_inside_type;
        Needed_Item.gem_inside_rank = Item.SelectedItem.gem_inside_rank;

        if (Needed_Item._gem_inside == false)
        {
            Needed_Item.gem_inside_type = Item.SelectedItem.gem_inside_rank = 0;
        }

        // There are three gem visuals: a filled gem in the stored colour, an empty socket in
        // color_empty_gem, or no gem icon at all. The icon is only deactivated if it is currently
        // active.
        if (Needed_Item._gem_inside == true)
        {
            NGUITools.SetActive(Needed_Item.Gem_sprite.gameObject, true);
            Needed_Item.Gem_sprite.color = Item.SelectedItem.Gem_sprite.color;
            Needed_Item.Gem_sprite.GetComponent<UISprite>().spriteName = "Button";
        }
        else if (Needed_Item.have_slot_for_gem == true)
        {
            NGUITools.SetActive(Needed_Item.Gem_sprite.gameObject, true);
            Needed_Item.Gem_sprite.color = color_empty_gem;
            Needed_Item.Gem_sprite.GetComponent<UISprite>().spriteName = "Button_empty_inside";
        }
        else if (Needed_Item.Gem_sprite.gameObject.activeSelf)
        {
            NGUITools.SetActive(Needed_Item.Gem_sprite.gameObject, false);
        }

        if (Needed_Item.Quality >= 5)
        {
            Needed_Item.type_attrib_3 = Item.SelectedItem.type_attrib_3;
            Needed_Item.type_attrib_4 = Item.SelectedItem.type_attrib_4;
            Needed_Item.type_attrib_5 = Item.SelectedItem.type_attrib_5;
        }

        Needed_Item.Quality_sprite.color = Item.SelectedItem.Quality_sprite.color;
        // The slot's small label shows the item's rank as text.
        Needed_Item.Text_Name_Quality_Small.text = System.String.Empty + Needed_Item.Rank_Item;
        Needed_Item.Text_Name_Quality_Small.parent.GetComponent<UISprite>().enabled = true;
        Needed_Item.GetComponent<UISprite>().color = Item.equip_color;
        Needed_Item.GetComponent<UISprite>().spriteName = "Box Dark 2";

        NGUITools.SetActive(Needed_Item.Item_sprite.gameObject, true);
        NGUITools.SetActive(Needed_Item.Quality_sprite.gameObject, true);
        NGUITools.SetActive(Needed_Item.Empty_Sprite, false);

        // The equip button and the inventory selection highlight are hidden once the item has
        // moved into the slot.
        NGUITools.SetActive(Button_Equip, false);
        NGUITools.SetActive(SelectedItemInventory.gameObject, false);

        // With an empty slot there is nothing to swap back, so BreakItem(false) is called instead.
        if (Needed_Item.isEquiped == false)
        {
            BreakItem(false);
        }

        else
        {
            Item.SelectedItem.ItemID = TempSlot.ItemID;
            Item.SelectedItem.Rank_Item = Item.SelectedItem._Rank_Item = TempSlot.Rank_Item;
            Item.SelectedItem.TypeItem_int = Item.SelectedItem._TypeItem_int = TempSlot.TypeItem_int;
            Item.SelectedItem.Quality = Item.SelectedItem._Quality = TempSlot.Quality;
            Item.SelectedItem.Item_sprite.spriteName = TempSlot.Item_sprite.spriteName;
            // The quality colour tables are indexed with Quality - 1, so quality must be at least
            // 1. For example, quality 5 reads index 4.
            Item.SelectedItem.Quality_sprite.color = QualityItemColor[TempSlot.Quality - 1];
            Item.SelectedItem.isHell = Item.SelectedItem._isHell = TempSlot.isHell;
            Item.SelectedItem.Attrib_1 = Item.SelectedItem._attrib_1 = TempSlot.Attrib_1;
            Item.SelectedItem.Attrib_2 = TempSlot.Attrib_2;
            Item.SelectedItem.have_slot_for_gem = TempSlot.have_slot_for_gem;
            Item.SelectedItem._gem_inside = TempSlot._gem_inside;
            Item.SelectedItem.gem_inside_type = TempSlot.gem_inside_type;
            Item.SelectedItem.gem_inside_rank = TempSlot.gem_inside_rank;

            if (Item.SelectedItem._gem_inside == true)
            {
                NGUITools.SetActive(Item.SelectedItem.Gem_sprite.gameObject, true);
                Item.SelectedItem.Gem_sprite.GetComponent<UISprite>().spriteName = "Button";
                Item.SelectedItem.Gem_sprite.color = TempSlot.Gem_sprite.color;
            }
            else if (Item.SelectedItem.have_slot_for_gem == true)
            {
                NGUITools.SetActive(Item.SelectedItem.Gem_sprite.gameObject, true);
                Item.SelectedItem.Gem_sprite.color = color_empty_gem;
                Item.SelectedItem.Gem_sprite.GetComponent<UISprite>().spriteName = "Button_empty_inside";
            }
            else if (Item.SelectedItem.Gem_sprite.gameObject.activeSelf)
            {
                NGUITools.SetActive(Item.SelectedItem.Gem_sprite.gameObject, false);
            }

            if (Item.SelectedItem.Quality >= 5)
            {
                Item.SelectedItem.type_attrib_3 = TempSlot.type_attrib_3;
                Item.SelectedItem.type_attrib_4 = TempSlot.type_attrib_4;
                Item.SelectedItem.type_attrib_5 = TempSlot.type_attrib_5;
            }

            Item.SelectedItem.Text_Name_Quality_Small.text = String.Empty + Item.SelectedItem.Rank_Item;
            Item.SelectedItem.Text_Name_Quality_Small.parent.GetComponent<UISprite>().enabled = true;

            // For hell items, the quality sprite is replaced by the hell sprite and an outline
            // backing, both coloured by quality. The depths 108, 109 (item sprite) and 110 stack
            // the backing under the item icon and the hell sprite over it.
            if (Item.SelectedItem.isHell == true)
            {
                NGUITools.SetActive(Item.SelectedItem.Quality_sprite.gameObject, false);
                NGUITools.SetActive(Item.SelectedItem.Sprite_Hell.gameObject, true);
                NGUITools.SetActive(Item.SelectedItem.Quality_back.gameObject, true);
                Item.SelectedItem.Sprite_Hell.color = HellColor[Item.SelectedItem.Quality - 1];
                Item.SelectedItem.Quality_back.color = OutlineItemColor[Item.SelectedItem.Quality - 1];
                Item.SelectedItem.Quality_back.depth = 108;
                Item.SelectedItem.Sprite_Hell.depth = 110;
            }
            else
            {
                NGUITools.SetActive(Item.SelectedItem.Quality_sprite.gameObject, true);
                NGUITools.SetActive(Item.SelectedItem.Sprite_Hell.gameObject, false);
                NGUITools.SetActive(Item.SelectedItem.Quality_back.gameObject, false);
            }

            // Resets the inventory slot's scale to 1 and clears the previous-selection reference
            // after the swap.
            Item.SelectedItem.transform.localScale = new Vector2(1f, 1f);
            Item.SelectedItem.Item_sprite.depth = 109;
            Item.prevSelectedItem = null;

            // The swapped-back item is saved under keys ending in the inventory slot's ID. For
            // example, Slot_ID 7 gives "InventorySlot_ItemID7". Attributes are saved as doubles,
            // and flags as bools.
            ObscuredPrefs.SetInt("InventorySlot_ItemID" + Item.SelectedItem.Slot_ID, Item.SelectedItem.ItemID);
            ObscuredPrefs.SetInt("InventorySlot_Type" + Item.SelectedItem.Slot_ID, Item.SelectedItem.TypeItem_int);
            ObscuredPrefs.SetInt("InventorySlot_Rank" + Item.SelectedItem.Slot_ID, Item.SelectedItem.Rank_Item);
            ObscuredPrefs.SetInt("InventorySlot_Quality" + Item.SelectedItem.Slot_ID, Item.SelectedItem.Quality);
            ObscuredPrefs.SetBool("InventorySlot_isHell" + Item.SelectedItem.Slot_ID, Item.SelectedItem.isHell);
            ObscuredPrefs.SetDouble("InventorySlot_Attrib_1" + Item.SelectedItem.Slot_ID, Item.SelectedItem.Attrib_1);
            ObscuredPrefs.SetDouble("InventorySlot_Attrib_2" + Item.SelectedItem.Slot_ID, Item.SelectedItem.Attrib_2);

            ObscuredPrefs.SetBool("InventorySlot_have_slot_for_gem" + Item.SelectedItem.Slot_ID, Item.SelectedItem.have_slot_for_gem);
            ObscuredPrefs.SetBool("InventorySlot_gem_inside" + Item.SelectedItem.Slot_ID, Item.SelectedItem._gem_inside);
            ObscuredPrefs.SetInt("InventorySlot_gem_inside_type" + Item.SelectedItem.Slot_ID, Item.SelectedItem.gem_inside_type);
            ObscuredPrefs.SetInt("InventorySlot_gem_inside_rank" + Item.SelectedItem.Slot_ID, Item.SelectedItem.gem_inside_rank);

            // Keys for attributes 3 to 5 are only written for quality 5 and above. For a
            // lower-quality item, any values stored earlier for that slot are left in place.
            if (Item.SelectedItem.Quality >= 5)
            {
                ObscuredPrefs.SetInt("InventorySlot_type_attrib_3" + Item.SelectedItem.Slot_ID, Item.SelectedItem.type_attrib_3);
                ObscuredPrefs.SetInt("InventorySlot_type_attrib_4" + Item.SelectedItem.Slot_ID, Item.SelectedItem.type_attrib_4);
                ObscuredPrefs.SetInt("InventorySlot_type_attrib_5" + Item.SelectedItem.Slot_ID, Item.SelectedItem.type_attrib_5);
            }
        }

        // Setting the flag only at this point keeps the earlier checks based on the slot's
        // previous state. Any later equip onto this slot will take the swap path.
        Needed_Item.isEquiped = true;

        // These are the same hell and normal visuals as for the inventory slot, but without
        // changing depths.
        if (Needed_Item.isHell == true)
        {
            NGUITools.SetActive(Needed_Item.Quality_sprite.gameObject, false);
            NGUITools.SetActive(Needed_Item.Sprite_Hell.gameObject, true);
            Needed_Item.Sprite_Hell.color = HellColor[Needed_Item.Quality - 1];
            NGUITools.SetActive(Needed_Item.Quality_back.gameObject, true);
            Needed_Item.Quality_back.color = OutlineItemColor[Needed_Item.Quality - 1];
        }
        else
        {
            NGUITools.SetActive(Needed_Item.Quality_sprite.gameObject, true);
            NGUITools.SetActive(Needed_Item.Sprite_Hell.gameObject, false);
            NGUITools.SetActive(Needed_Item.Quality_back.gameObject, false);
        }

        // Detaches the selection highlight from its parent slot's transform.
        SelectedItemInventory.transform.parent = null;

        // The equipment slot is saved with the same key scheme as inventory slots, using its own
        // Slot_ID, so both sides of a swap are stored.
        ObscuredPrefs.SetInt("InventorySlot_ItemID" + Needed_Item.Slot_ID, Needed_Item.ItemID);
        ObscuredPrefs.SetInt("InventorySlot_Type" + Needed_Item.Slot_ID, Needed_Item.TypeItem_int);
        ObscuredPrefs.SetInt("InventorySlot_Rank" + Needed_Item.Slot_ID, Needed_Item.Rank_Item);
        ObscuredPrefs.SetInt("InventorySlot_Quality" + Needed_Item.Slot_ID, Needed_Item.Quality);
        ObscuredPrefs.SetBool("InventorySlot_isHell" + Needed_Item.Slot_ID, Needed_Item.isHell);
        ObscuredPrefs.SetDouble("InventorySlot_Attrib_1" + Needed_Item.Slot_ID, Needed_Item.Attrib_1);
        ObscuredPrefs.SetDouble("InventorySlot_Attrib_2" + Needed_Item.Slot_ID, Needed_Item.Attrib_2);

        ObscuredPrefs.SetBool("InventorySlot_have_slot_for_gem" + Needed_Item.Slot_ID, Needed_Item.have_slot_for_gem);
        ObscuredPrefs.SetBool("InventorySlot_gem_inside" + Needed_Item.Slot_ID, Needed_Item._gem_inside);
        ObscuredPrefs.SetInt("InventorySlot_gem_inside_type" + Needed_Item.Slot_ID, Needed_Item.gem_inside_type);
        ObscuredPrefs.SetInt("InventorySlot_gem_inside_rank" + Needed_Item.Slot_ID, Needed_Item.gem_inside_rank);

        if (Needed_Item.Quality >= 5)
        {
            ObscuredPrefs.SetInt("InventorySlot_type_attrib_3" + Needed_Item.Slot_ID, Needed_Item.type_attrib_3);
            ObscuredPrefs.SetInt("InventorySlot_type_attrib_4" + Needed_Item.Slot_ID, Needed_Item.type_attrib_4);
            ObscuredPrefs.SetInt("InventorySlot_type_attrib_5" + Needed_Item.Slot_ID, Needed_Item.type_attrib_5);
        }

        NGUITools.SetActive(Info_panel_3, false);

        // Runs after both slots and their saved data are updated: the inventory is re-sorted,
        // stats are recomputed with CheckStats(false, 0, 0), and the equip sound is picked from
        // the newly equipped slot.
        LaunchSort();
        CheckStats(false, 0d, 0);
        PlayEquipSound(Needed_Item);        
    }
}
