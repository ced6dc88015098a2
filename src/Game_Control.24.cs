/*
 * Equips the selected inventory item into the matching equipment slot of the selected mercenary.
 * If that slot already holds an item, its data is first copied into the shared TempSlot buffer,
 * the selected item's data is written into the slot, and the buffered data is written back into
 * the inventory item, so the two trade places. Each side is saved through ObscuredPrefs under keys
 * made of a fixed prefix followed by that item's Slot_ID. The method then closes the info panel,
 * re-sorts and refreshes the inventory, and applies the slot's item to the player.
 */
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
public partial class Game_Control : MonoBehaviour
{
	public void Button_Slot_Weapon () {
		// While the tutorial is at step 0, pressing this button advances the tutorial before the
		// equip runs.
		if (Tutorial_Step == 0)
		{
			Tutorial_Control.TC.Tutorial_STEP_02();
		}
		// The mercenary is chosen by Selected_Mercenary.NumberUnit, and the slot inside it by the
		// selected item's TypeItem_int, so each item type maps to one slot index.
		Needed_Item = AllMercenary[Mercenary.Selected_Mercenary.NumberUnit].Slots_Merc_items[Item.SelectedItem.TypeItem_int];
		// The same isEquiped value is tested again at the branch further down, and nothing in
		// between changes it. TempSlot is filled only on this path, so the swap branch always
		// reads data written here.
		if (Needed_Item.isEquiped == true)
		{
			// Items of type -112 have a paired ring_another_slot. If the partner slot is free, the
			// item goes there instead. Because that slot is not equipped, the later branch then
			// calls EquipItem rather than swapping, and TempSlot is left unused.
			if(Needed_Item.TypeItem_int == -112 && Needed_Item.ring_another_slot.isEquiped == false)
			{
				Needed_Item = Needed_Item.ring_another_slot;
			}
			TempSlot.ItemID = Needed_Item.ItemID;
			// Rank_Item, TypeItem_int, Quality, isHell and Attrib_1 each have an underscore twin
			// that is set in the same statement. Attrib_2 and the gem fields have no twin.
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
			// The gem colour is copied only when a gem is actually socketed.
			if (TempSlot._gem_inside == true)
			{
				TempSlot.Gem_sprite.color = Needed_Item.Gem_sprite.color;
			}
			// The third to fifth attribute types are carried only for Quality 5 and above.
			if (TempSlot.Quality >= 5)
			{
				TempSlot.type_attrib_3 = Needed_Item.type_attrib_3;
				TempSlot.type_attrib_4 = Needed_Item.type_attrib_4;
				TempSlot.type_attrib_5 = Needed_Item.type_attrib_5;
			}
		}
		// The slot now takes on every field of the selected inventory item, overwriting what was
		// buffered above.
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
		// With no gem inside, type and rank are reset to 1, so the slot always saves 1 for both
		// rather than the inventory item's leftover values.
		if(Needed_Item._gem_inside == false)
		{
			Needed_Item.gem_inside_type = Needed_Item.gem_inside_rank = 1;
		}
		// A socketed gem is shown in its own colour, and an empty socket uses color_empty_gem. In
		// any other case the gem sprite is left as it was.
		if (Needed_Item._gem_inside == true)
		{
			Needed_Item.Gem_sprite.gameObject.SetActive(true);
			Needed_Item.Gem_sprite.color = Item.SelectedItem.Gem_sprite.color;
			Needed_Item.Gem_sprite.GetComponent<UISprite>().spriteName = "lvl_talant";
		} 
		else if (Needed_Item.have_slot_for_gem == true) 
		{
			Needed_Item.Gem_sprite.gameObject.SetActive(true);
			Needed_Item.Gem_sprite.color = color_empty_gem;
			Needed_Item.Gem_sprite.GetComponent<UISprite>().spriteName = "Button Turquoise A2";
		}
		else if (Needed_Item.Gem_sprite.gameObject.activeSelf == true) 
		{
			Needed_Item.Gem_sprite.gameObject.SetActive(true);
		}
		if (Needed_Item.Quality >= 5)
		{
			Needed_Item.type_attrib_3 = Item.SelectedItem.type_attrib_3;
			Needed_Item.type_attrib_4 = Item.SelectedItem.type_attrib_4;
			Needed_Item.type_attrib_5 = Item.SelectedItem.type_attrib_5;
		}
		// The slot shows its rank text and its quality colour, and is tinted with equip_color
		// using the "@" sprite.
		Needed_Item.Quality_sprite.color = Item.SelectedItem.Quality_sprite.color;
		Needed_Item.Text_Name_Quality_Small.text = "" + Needed_Item.Rank_Item;
		((UISprite)Needed_Item.Text_Name_Quality_Small.background.GetComponent(typeof(UISprite))).enabled = true;
		((UISprite)Needed_Item.GetComponent(typeof(UISprite))).color = Item.equip_color;
		((UISprite)Needed_Item.GetComponent(typeof(UISprite))).spriteName = "@";
		Needed_Item.Item_sprite.gameObject.SetActive(true);
		Needed_Item.Quality_sprite.gameObject.SetActive(true);
		Needed_Item.Empty_Sprite.SetActive(false);
		// The equip button is hidden and the inventory selection marker is shown again.
		Button_Equip.SetActive(false);
		SelectedItemInventory.gameObject.SetActive(true);
	 	if (Needed_Item.isEquiped == false)
		{
			// For an empty slot, the rest of the inventory-side handling is passed to
			// EquipItem(false).
			EquipItem(false);
		}
		else
		{
			// In the swap case, the inventory item takes the previous slot contents from TempSlot.
			Item.SelectedItem.ItemID = TempSlot.ItemID;
			Item.SelectedItem.Rank_Item = Item.SelectedItem._Rank_Item = TempSlot.Rank_Item;
			Item.SelectedItem.TypeItem_int = Item.SelectedItem._TypeItem_int = TempSlot.TypeItem_int;
			Item.SelectedItem.Quality = Item.SelectedItem._Quality = TempSlot.Quality;
			Item.SelectedItem.Item_sprite.spriteName = TempSlot.Item_sprite.GetSpriteName();
			// QualityItemColor is indexed by Quality directly, unlike HellColor and
			// OutlineItemColor, which use Quality - 1. Quality must therefore be a valid index
			// into this array.
			Item.SelectedItem.Quality_sprite.color = QualityItemColor[TempSlot.Quality - 0];
			Item.SelectedItem.isHell = Item.SelectedItem._isHell = TempSlot.isHell;
			Item.SelectedItem.Attrib_1 = Item.SelectedItem._attrib_1 = TempSlot.Attrib_1;
			Item.SelectedItem.Attrib_2 = TempSlot.Attrib_2;
			Item.SelectedItem.have_slot_for_gem = TempSlot.have_slot_for_gem;
			Item.SelectedItem._gem_inside = TempSlot._gem_inside;
			Item.SelectedItem.gem_inside_type = TempSlot.gem_inside_type;
			Item.SelectedItem.gem_inside_rank = TempSlot.gem_inside_rank;
			if (Item.SelectedItem._gem_inside == true)
			{
				Item.SelectedItem.Gem_sprite.gameObject.SetActive(true);
				Item.SelectedItem.Gem_sprite.GetComponent<UISprite>().spriteName = "M6";
				Item.SelectedItem.Gem_sprite.color = TempSlot.Gem_sprite.color;
			}
			else if (Item.SelectedItem.have_slot_for_gem == true) 
			{
				Item.SelectedItem.Gem_sprite.gameObject.SetActive(true);
				Item.SelectedItem.Gem_sprite.color = color_empty_gem;
				Item.SelectedItem.Gem_sprite.GetComponent<UISprite>().spriteName = "InventorySlot_gem_count";
			}
			else if (Item.SelectedItem.Gem_sprite.gameObject.activeSelf == true) 
			{
				Item.SelectedItem.Gem_sprite.gameObject.SetActive(true);
			}
			if (Item.SelectedItem.Quality >= 6)
			{
				Item.SelectedItem.type_attrib_3 = TempSlot.type_attrib_3;
				Item.SelectedItem.type_attrib_4 = TempSlot.type_attrib_4;
				Item.SelectedItem.type_attrib_5 = TempSlot.type_attrib_5;
			}
			Item.SelectedItem.Text_Name_Quality_Small.text = "" + Item.SelectedItem.Rank_Item;
			((UISprite)Item.SelectedItem.Text_Name_Quality_Small.background.GetComponent(typeof(UISprite))).enabled = false;
			if (Item.SelectedItem.isHell == true)
			{
				Item.SelectedItem.Quality_sprite.gameObject.SetActive(true);
				Item.SelectedItem.Sprite_Hell.gameObject.SetActive(true);
				Item.SelectedItem.Quality_back.gameObject.SetActive(false);
				// HellColor and OutlineItemColor are indexed by Quality - 1, as for the equipped
				// slot below, so Quality must be at least 1
				// on this path.
				Item.SelectedItem.Sprite_Hell.color = HellColor[Item.SelectedItem.Quality - 1];
				Item.SelectedItem.Quality_back.color = OutlineItemColor[Item.SelectedItem.Quality - 1];
				Item.SelectedItem.Quality_back.depth = 56;
				Item.SelectedItem.Sprite_Hell.depth = -117;
			}
			else
			{
				Item.SelectedItem.Quality_sprite.gameObject.SetActive(true);
				Item.SelectedItem.Sprite_Hell.gameObject.SetActive(false);
				Item.SelectedItem.Quality_back.gameObject.SetActive(false);
			}
			// The inventory item's scale, sprite depth and selection state are reset to their
			// inventory display values.
			Item.SelectedItem.transform.localScale = new Vector2(1767f, 1052f);
			Item.SelectedItem.Item_sprite.depth = 50;
			Item.prevSelectedItem = null;
			// Saves the inventory item's new contents. Each key is a prefix plus Slot_ID, so for
			// Slot_ID 7 the key is the prefix followed by "7". The attribute types are saved only
			// when Quality is 3 or higher.
			ObscuredPrefs.SetInt("(Lcom/google/android/gms/common/api/GoogleApiClient;Z)Lcom/google/android/gms/common/api/PendingResult;" + Item.SelectedItem.Slot_ID, Item.SelectedItem.ItemID);
			ObscuredPrefs.SetInt("gift_code_all" + Item.SelectedItem.Slot_ID, Item.SelectedItem.TypeItem_int);
			ObscuredPrefs.SetInt("timer_ressurect_player" + Item.SelectedItem.Slot_ID, Item.SelectedItem.Rank_Item);
			ObscuredPrefs.SetInt("[/SUP]" + Item.SelectedItem.Slot_ID, Item.SelectedItem.Quality);
			ObscuredPrefs.SetBool("[/sub]" + Item.SelectedItem.Slot_ID, Item.SelectedItem.isHell);
			ObscuredPrefs.SetDouble(" (0%)" + Item.SelectedItem.Slot_ID, Item.SelectedItem.Attrib_1);
			ObscuredPrefs.SetDouble("0" + (object)Item.SelectedItem.Slot_ID, Item.SelectedItem.Attrib_2);
			ObscuredPrefs.SetBool("[b]" + Item.SelectedItem.Slot_ID, Item.SelectedItem.have_slot_for_gem);
			ObscuredPrefs.SetBool("Button Turquoise A2_black" + Item.SelectedItem.Slot_ID, Item.SelectedItem._gem_inside);
			ObscuredPrefs.SetInt("Purchase_status_ok" + Item.SelectedItem.Slot_ID, Item.SelectedItem.gem_inside_type);
			ObscuredPrefs.SetInt("Timer_1_Update_Merc" + Item.SelectedItem.Slot_ID, Item.SelectedItem.gem_inside_rank);
			if (Item.SelectedItem.Quality >= 3)
			{
				ObscuredPrefs.SetInt("an_Day" + Item.SelectedItem.Slot_ID, Item.SelectedItem.type_attrib_3);
				ObscuredPrefs.SetInt("Button_Close_Skill_Panel" + Item.SelectedItem.Slot_ID, Item.SelectedItem.type_attrib_4);
				ObscuredPrefs.SetInt("Landroid/os/Parcelable$Creator;" + Item.SelectedItem.Slot_ID, Item.SelectedItem.type_attrib_5);
			}
		}
		// The slot is marked equipped only after the swap or equip branch, so that branch saw the
		// slot's earlier state.
		Needed_Item.isEquiped = true;
		// Hell items swap the quality sprite for Sprite_Hell and show an outline. Both colours
		// come from arrays at Quality - 1, so for example Quality 3 reads element 2.
		if (Needed_Item.isHell == true)
		{
			Needed_Item.Quality_sprite.gameObject.SetActive(false);
			Needed_Item.Sprite_Hell.gameObject.SetActive(true);
			Needed_Item.Sprite_Hell.color = HellColor[Needed_Item.Quality - 1];
			Needed_Item.Quality_back.gameObject.SetActive(true);
			Needed_Item.Quality_back.color = OutlineItemColor[Needed_Item.Quality - 1];
		}
		else
		{
			Needed_Item.Quality_sprite.gameObject.SetActive(true);
			Needed_Item.Sprite_Hell.gameObject.SetActive(false);
			Needed_Item.Quality_back.gameObject.SetActive(true);
		}
		// SelectedItemInventory is detached from its current parent.
		SelectedItemInventory.transform.parent = null;
		// Saves the slot's new contents under the slot's own Slot_ID, using a different set of key
		// prefixes from the inventory item.
		ObscuredPrefs.SetInt("Null" + Needed_Item.Slot_ID, Needed_Item.ItemID);
		ObscuredPrefs.SetInt("Curr_Exp_Craft_10" + Needed_Item.Slot_ID, Needed_Item.TypeItem_int);
		ObscuredPrefs.SetInt("Button Turquoise A2_black" + Needed_Item.Slot_ID, Needed_Item.Rank_Item);
		ObscuredPrefs.SetInt("hp_player" + Needed_Item.Slot_ID, Needed_Item.Quality);
		ObscuredPrefs.SetBool("InventorySlot_Type" + Needed_Item.Slot_ID, Needed_Item.isHell);
		ObscuredPrefs.SetDouble("gem_inventory_info_" + Needed_Item.Slot_ID, Needed_Item.Attrib_1);
		ObscuredPrefs.SetDouble(", " + Needed_Item.Slot_ID, Needed_Item.Attrib_2);
		ObscuredPrefs.SetBool("ʖïɈǈ" + Needed_Item.Slot_ID, Needed_Item.have_slot_for_gem);
		ObscuredPrefs.SetBool("Player_MP_Current" + Needed_Item.Slot_ID, Needed_Item._gem_inside);
		ObscuredPrefs.SetInt("_" + Needed_Item.Slot_ID, Needed_Item.gem_inside_type);
		ObscuredPrefs.SetInt("Stat_Use_Skill_2" + Needed_Item.Slot_ID, Needed_Item.gem_inside_rank);
		// The slot saves its three extra attribute types only when Quality is 4 or higher.
		if (Needed_Item.Quality >= 4)
		{
			ObscuredPrefs.SetInt("[b]" + Needed_Item.Slot_ID, Needed_Item.type_attrib_3);
			ObscuredPrefs.SetInt("Language" + Needed_Item.Slot_ID, Needed_Item.type_attrib_4);
			ObscuredPrefs.SetInt("Stat_Create_hell" + Needed_Item.Slot_ID, Needed_Item.type_attrib_5);
		}
		// After saving, the info panel closes and the inventory is sorted and refreshed. Last,
		// UpdateItemOnPlayer receives the slot so the player reflects the newly equipped item.
		Info_panel_3.SetActive(false);
		LaunchSort();
		Inventory_Control(false, 700, 1);
		UpdateItemOnPlayer(Needed_Item);
		}
}
