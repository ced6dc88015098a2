/*
 * Restores saved inventory from ObscuredPrefs into the NGUI slot objects. It fills the warehouse
 * slots first, then the player's equipment and the 24 mercenary panels. Every saved value is keyed
 * by a fixed prefix followed by the slot's Slot_ID, and a stored ItemID of 0 marks an empty slot
 * that is skipped. Each occupied warehouse slot adds to Warehouse_Have, which is read afterwards
 * to decide whether the Break All button is enabled. CheckVisibleResources stands apart: it shows
 * and centers between one and nine resource icons for a given count.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

public partial class Game_Control : MonoBehaviour {

	/// <summary>
	/// Must run after the slot objects in Warehouse_List and the equipment arrays exist, since
	/// every iteration dereferences their sprites and labels directly.
	/// </summary>
	void Load_Items() {
		for(int i = 0; i < Warehouse_List.Count; i++) {
			// The default of 0 means "no item saved". When ItemID is 0, no other key is read and
			// the slot's UI is left exactly as it was.
			Warehouse_List[i].ItemID = ObscuredPrefs.GetInt("InventorySlot_ItemID" + Warehouse_List[i].Slot_ID, 0);
			if(Warehouse_List[i].ItemID != 0) {
				Warehouse_List[i]._isGem = ObscuredPrefs.GetBool("InventorySlot_isGem" + Warehouse_List[i].Slot_ID);
				// The chained assignment stores the same value in the public field and its
				// underscore copy. A missing key gives -1 in both.
				Warehouse_List[i].TypeItem_int = Warehouse_List[i]._TypeItem_int = ObscuredPrefs.GetInt("InventorySlot_Type" + Warehouse_List[i].Slot_ID, -1);
				Warehouse_List[i].Rank_Item = Warehouse_List[i]._Rank_Item = ObscuredPrefs.GetInt("InventorySlot_Rank" + Warehouse_List[i].Slot_ID, -1);
				// The rank is shown as plain text, e.g. a rank of 7 becomes "7".
				Warehouse_List[i].Text_Name_Quality_Small.text = string.Empty + Warehouse_List[i].Rank_Item;
				Warehouse_List[i].have_slot_for_gem = ObscuredPrefs.GetBool("InventorySlot_have_slot_for_gem" + Warehouse_List[i].Slot_ID);

				// Despite the indentation, the else further down pairs with this if: non-gem items
				// take this branch and gems take the else.
				if(!Warehouse_List[i]._isGem) {
                Warehouse_List[i].Quality = Warehouse_List[i]._Quality = ObscuredPrefs.GetInt("InventorySlot_Quality" + Warehouse_List[i].Slot_ID, 0);
				// Quality is used 1-based as a color index: quality 1 picks QualityItemColor[0]
				// and quality 5 picks index 4.
				Warehouse_List[i].Quality_sprite.color = QualityItemColor[Warehouse_List[i].Quality - 1];

				Warehouse_List[i].isHell = Warehouse_List[i]._isHell = ObscuredPrefs.GetBool("InventorySlot_isHell" + Warehouse_List[i].Slot_ID);

				// Attrib_1 is mirrored into _attrib_1, while Attrib_2 is only written to its
				// public field.
				Warehouse_List[i].Attrib_1 = Warehouse_List[i]._attrib_1 = ObscuredPrefs.GetDouble("InventorySlot_Attrib_1" + Warehouse_List[i].Slot_ID);
				Warehouse_List[i].Attrib_2 = ObscuredPrefs.GetDouble("InventorySlot_Attrib_2" + Warehouse_List[i].Slot_ID);
				Warehouse_List[i]._gem_inside = ObscuredPrefs.GetBool("InventorySlot_gem_inside" + Warehouse_List[i].Slot_ID);
				// A socketed gem's color comes from Color_type_gem[gem_inside_type - 20], so gem
				// types are offset by 20: type 20 maps to index 0 and type 23 to index 3.
				if(Warehouse_List[i]._gem_inside) {
						Warehouse_List[i].gem_inside_type = ObscuredPrefs.GetInt("InventorySlot_gem_inside_type" + Warehouse_List[i].Slot_ID);
						Warehouse_List[i].gem_inside_rank = ObscuredPrefs.GetInt("InventorySlot_gem_inside_rank" + Warehouse_List[i].Slot_ID);
						Warehouse_List[i].Gem_sprite.color = Color_type_gem[Warehouse_List[i].gem_inside_type - 20];
						NGUITools.SetActive(Warehouse_List[i].Gem_sprite.gameObject, true);
				} else if(Warehouse_List[i].have_slot_for_gem) {
					NGUITools.SetActive(Warehouse_List[i].Gem_sprite.gameObject, true);
					Warehouse_List[i].Gem_sprite.color = color_empty_gem;
					Warehouse_List[i].Gem_sprite.GetComponent<UISprite>().spriteName = "Button_empty_inside";
				}
				

				// Only quality 5 and above loads the three extra attribute types. For lower
				// qualities those fields keep whatever they held before.
				if(Warehouse_List[i].Quality >= 5) {
					Warehouse_List[i].type_attrib_3 = ObscuredPrefs.GetInt("InventorySlot_type_attrib_3" + Warehouse_List[i].Slot_ID, 0);
					Warehouse_List[i].type_attrib_4 = ObscuredPrefs.GetInt("InventorySlot_type_attrib_4" + Warehouse_List[i].Slot_ID, 0);
					Warehouse_List[i].type_attrib_5 = ObscuredPrefs.GetInt("InventorySlot_type_attrib_5" + Warehouse_List[i].Slot_ID, 0);
				}

				// A hell item hides its normal quality sprite. It shows Sprite_Hell and the
				// outline back instead, both colored with the same Quality - 1 index.
				if(Warehouse_List[i].isHell) {
						NGUITools.SetActive(Warehouse_List[i].Quality_sprite.gameObject, false);
						NGUITools.SetActive(Warehouse_List[i].Sprite_Hell.gameObject, true);
						Warehouse_List[i].Sprite_Hell.color = HellColor[Warehouse_List[i].Quality - 1];
						NGUITools.SetActive(Warehouse_List[i].Quality_back.gameObject, true);
						Warehouse_List[i].Quality_back.color = OutlineItemColor[Warehouse_List[i].Quality - 1];
				}

				// The sprite name combines type and rank, e.g. type 2 and rank 7 give "item_2_7".
				// Items are drawn 70 wide, against 55 for gems.
				Warehouse_List[i].Item_sprite.spriteName = "item_" + Warehouse_List[i].TypeItem_int + "_" + Warehouse_List[i].Rank_Item;
				Warehouse_List[i].Item_sprite.width = 70;
		}
				else {
					// A gem stack with no saved count defaults to 1, which displays as "x1".
					Warehouse_List[i].gem_count = ObscuredPrefs.GetInt("InventorySlot_gem_count" + Warehouse_List[i].Slot_ID, 1);
					Warehouse_List[i].Text_GemCount.text = "x" + Warehouse_List[i].gem_count;

					NGUITools.SetActive(Warehouse_List[i].Quality_sprite.gameObject, false);
					// A gem's sprite depends only on its rank. Its tint uses the same type - 20
					// offset as socketed gems.
					Warehouse_List[i].Item_sprite.spriteName = "gem_" + Warehouse_List[i].Rank_Item;
					Warehouse_List[i].Item_sprite.color = Color_type_gem[Warehouse_List[i].TypeItem_int - 20];
					Warehouse_List[i].Item_sprite.enabled = true;
					Warehouse_List[i].Item_sprite.width = 55;
				}

				// Reached for every occupied warehouse slot, gem or item, so Warehouse_Have counts
				// both.
				NGUITools.SetActive(Warehouse_List[i].gameObject, true);
				Warehouse_Have ++;
			}
		}

		

		// This 25-element array is replaced on the first pass of the loop below, which then points
		// the variable at one existing equipment array per iteration.
		Item[] arrayOfItemsList = new Item[25];

		for(int i = 0; i < 25; i++) {

			// Iteration 0 selects the player's equipment and iterations 1 to 24 select the
			// matching mercenary panel, so every equipped slot is visited once.
			switch(i) {
				case 0: 
					arrayOfItemsList = Player_Equip_List;
					break;
				case 1:
					arrayOfItemsList = Panel_Merc_1_slots;
					break;
				case 2:
					arrayOfItemsList = Panel_Merc_2_slots;
					break;
				case 3:
					arrayOfItemsList = Panel_Merc_3_slots;
					break;
				case 4:
					arrayOfItemsList = Panel_Merc_4_slots;
					break;
				case 5:
					arrayOfItemsList = Panel_Merc_5_slots;
					break;
				case 6:
					arrayOfItemsList = Panel_Merc_6_slots;
					break;
				case 7:
					arrayOfItemsList = Panel_Merc_7_slots;
					break;
				case 8:
					arrayOfItemsList = Panel_Merc_8_slots;
					break;
				case 9:
					arrayOfItemsList = Panel_Merc_9_slots;
					break;
				case 10:
					arrayOfItemsList = Panel_Merc_10_slots;
					break;
				case 11:
					arrayOfItemsList = Panel_Merc_11_slots;
					break;
				case 12:
					arrayOfItemsList = Panel_Merc_12_slots;
					break;
				case 13:
					arrayOfItemsList = Panel_Merc_13_slots;
					break;
				case 14:
					arrayOfItemsList = Panel_Merc_14_slots;
					break;
				case 15:
					arrayOfItemsList = Panel_Merc_15_slots;
					break;
				case 16:
					arrayOfItemsList = Panel_Merc_16_slots;
					break;
				case 17:
					arrayOfItemsList = Panel_Merc_17_slots;
					break;
				case 18:
					arrayOfItemsList = Panel_Merc_18_slots;
					break;
				case 19:
					arrayOfItemsList = Panel_Merc_19_slots;
					break;
				case 20:
					arrayOfItemsList = Panel_Merc_20_slots;
					break;
				case 21:
					arrayOfItemsList = Panel_Merc_21_slots;
					break;
				case 22:
					arrayOfItemsList = Panel_Merc_22_slots;
					break;
				case 23:
					arrayOfItemsList = Panel_Merc_23_slots;
					break;
				case 24:
					arrayOfItemsList = Panel_Merc_24_slots;
					break;
			}

			// Equipped slots use the same key prefixes as the warehouse, so only Slot_ID separates
			// their saved values. Unlike the warehouse pass, _isGem is not read here and every
			// occupied slot takes the item path.
			for(int a = 0; a < arrayOfItemsList.Length; a++) {
			arrayOfItemsList[a].ItemID = ObscuredPrefs.GetInt("InventorySlot_ItemID" + arrayOfItemsList[a].Slot_ID, 0);
			if(arrayOfItemsList[a].ItemID != 0) {

				arrayOfItemsList[a].TypeItem_int = arrayOfItemsList[a]._TypeItem_int = ObscuredPrefs.GetInt("InventorySlot_Type" + arrayOfItemsList[a].Slot_ID, -1);
				arrayOfItemsList[a].Rank_Item = arrayOfItemsList[a]._Rank_Item = ObscuredPrefs.GetInt("InventorySlot_Rank" + arrayOfItemsList[a].Slot_ID, -1);

				// Quality is read and used as a color index with no gem check, so each occupied
				// equipped slot needs a stored quality of at least 1.
				arrayOfItemsList[a].Quality = arrayOfItemsList[a]._Quality = ObscuredPrefs.GetInt("InventorySlot_Quality" + arrayOfItemsList[a].Slot_ID, 0);
				arrayOfItemsList[a].Quality_sprite.color = QualityItemColor[arrayOfItemsList[a].Quality - 1];

				arrayOfItemsList[a].isHell = arrayOfItemsList[a]._isHell = ObscuredPrefs.GetBool("InventorySlot_isHell" + arrayOfItemsList[a].Slot_ID);

				arrayOfItemsList[a].Attrib_1 = arrayOfItemsList[a]._attrib_1 = ObscuredPrefs.GetDouble("InventorySlot_Attrib_1" + arrayOfItemsList[a].Slot_ID);
				arrayOfItemsList[a].Attrib_2 = ObscuredPrefs.GetDouble("InventorySlot_Attrib_2" + arrayOfItemsList[a].Slot_ID);

				arrayOfItemsList[a].have_slot_for_gem = ObscuredPrefs.GetBool("InventorySlot_have_slot_for_gem" + arrayOfItemsList[a].Slot_ID);
				arrayOfItemsList[a]._gem_inside = ObscuredPrefs.GetBool("InventorySlot_gem_inside" + arrayOfItemsList[a].Slot_ID);
				// Gem-socket handling matches the warehouse pass: a socketed gem is colored via
				// the type - 20 offset, and an empty socket shows the placeholder.
				if(arrayOfItemsList[a]._gem_inside) {
						arrayOfItemsList[a].gem_inside_type = ObscuredPrefs.GetInt("InventorySlot_gem_inside_type" + arrayOfItemsList[a].Slot_ID);
						arrayOfItemsList[a].gem_inside_rank = ObscuredPrefs.GetInt("InventorySlot_gem_inside_rank" + arrayOfItemsList[a].Slot_ID);
						arrayOfItemsList[a].Gem_sprite.color = Color_type_gem[arrayOfItemsList[a].gem_inside_type - 20];
						NGUITools.SetActive(arrayOfItemsList[a].Gem_sprite.gameObject, true);
				} else if(arrayOfItemsList[a].have_slot_for_gem) {
					NGUITools.SetActive(arrayOfItemsList[a].Gem_sprite.gameObject, true);
					arrayOfItemsList[a].Gem_sprite.color = color_empty_gem;
					arrayOfItemsList[a].Gem_sprite.GetComponent<UISprite>().spriteName = "Button_empty_inside";
				}

				// As in the warehouse, extra attribute types load only for quality 5 and above.
				if(arrayOfItemsList[a].Quality >= 5) {
					arrayOfItemsList[a].type_attrib_3 = ObscuredPrefs.GetInt("InventorySlot_type_attrib_3" + arrayOfItemsList[a].Slot_ID, 0);
					arrayOfItemsList[a].type_attrib_4 = ObscuredPrefs.GetInt("InventorySlot_type_attrib_4" + arrayOfItemsList[a].Slot_ID, 0);
					arrayOfItemsList[a].type_attrib_5 = ObscuredPrefs.GetInt("InventorySlot_type_attrib_5" + arrayOfItemsList[a].Slot_ID, 0);
				}

				arrayOfItemsList[a].Text_Name_Quality_Small.text = string.Empty + arrayOfItemsList[a].Rank_Item;

				// The rank label's parent sprite is switched on so the small rank badge is visible
				// on equipped items.
				arrayOfItemsList[a].Text_Name_Quality_Small.parent.GetComponent<UISprite>().enabled = true;

				// Hell items get the same sprite swap and Quality - 1 color lookups as in the
				// warehouse pass.
				if(arrayOfItemsList[a].isHell) {
						NGUITools.SetActive(arrayOfItemsList[a].Quality_sprite.gameObject, false);
						NGUITools.SetActive(arrayOfItemsList[a].Sprite_Hell.gameObject, true);
						arrayOfItemsList[a].Sprite_Hell.color = HellColor[arrayOfItemsList[a].Quality - 1];
						NGUITools.SetActive(arrayOfItemsList[a].Quality_back.gameObject, true);
						arrayOfItemsList[a].Quality_back.color = OutlineItemColor[arrayOfItemsList[a].Quality - 1];
				}

				arrayOfItemsList[a].Item_sprite.spriteName = "item_" + arrayOfItemsList[a].TypeItem_int + "_" + arrayOfItemsList[a].Rank_Item;
				// The slot is flagged as equipped and restyled with Item.equip_color and the "Box
				// Dark 2" background. The item sprite is shown and the empty placeholder is
				// hidden.
				arrayOfItemsList[a].isEquiped = true;
				arrayOfItemsList[a].GetComponent<UISprite>().color = Item.equip_color;
				arrayOfItemsList[a].GetComponent<UISprite>().spriteName = "Box Dark 2";
				NGUITools.SetActive(arrayOfItemsList[a].Item_sprite.gameObject, true);
				NGUITools.SetActive(arrayOfItemsList[a].Empty_Sprite, false);
				NGUITools.SetActive(arrayOfItemsList[a].Quality_sprite.gameObject, true);
			}
			}
		}

		// Break All is usable only when at least one warehouse item was counted and the tutorial
		// has reached step 7. Otherwise the button gets the black variant and its BoxCollider is
		// disabled.
		if(Warehouse_Have > 0 && Tutorial_Step >= 7) {
			Button_Break_All.spriteName = "Button Turquoise A2";
			Button_Break_All.GetComponent<BoxCollider>().enabled = true;
		Icon_Delete_All.spriteName = "Delete_All";

		} else {
		Button_Break_All.spriteName = "Button Turquoise A2_black";
		Button_Break_All.GetComponent<BoxCollider>().enabled = false;
		Icon_Delete_All.spriteName = "Delete_All_Inactive";
		}
		Grid_Warehouse.enabled = true;
	}

	/// <summary>
	/// Num is the number of resource icons to show, from 1 to 10. Any other value, including 0,
	/// changes nothing. The method only ever activates the shadow and icons, so hiding them is left
	/// to other code.
	/// </summary>
	public void CheckVisibleResources(ObscuredInt Num) {
		// The ObscuredInt is compared through its conversion to int. Each case sets the shadow
		// width and places the first N icons 50 units apart at y = -5.
		switch(Num) {
			// The first icon's x is 75 - 25 × N, so the row stays centered. One icon sits at 50,
			// and two sit at 25 and 75.
			case 1 : 
				NGUITools.SetActive(Shadow_Resources.gameObject, true);
				Shadow_Resources.width = 58;
				NGUITools.SetActive(icon_Res_1.gameObject, true);
				icon_Res_1.localPosition = new Vector2(50,-5);
				break;
			case 2 :
				NGUITools.SetActive(Shadow_Resources.gameObject, true);
				Shadow_Resources.width = 110;
				NGUITools.SetActive(icon_Res_1.gameObject, true);
				NGUITools.SetActive(icon_Res_2.gameObject, true);
				icon_Res_1.localPosition = new Vector2(25,-5);
				icon_Res_2.localPosition = new Vector2(75,-5);
				break;
			// With three icons the formula gives a start of 0, so they land at 0, 50 and 100 under
			// a 160-wide shadow.
			case 3 :
				NGUITools.SetActive(Shadow_Resources.gameObject, true);
				Shadow_Resources.width = 160;
				NGUITools.SetActive(icon_Res_1.gameObject, true);
				NGUITools.SetActive(icon_Res_2.gameObject, true);
				NGUITools.SetActive(icon_Res_3.gameObject, true);
				icon_Res_1.localPosition = new Vector2(0,-5);
				icon_Res_2.localPosition = new Vector2(50,-5);
				icon_Res_3.localPosition = new Vector2(100,-5);
				break;
			// With four icons the start is -25, so positions run -25, 25, 75 and 125. The shadow
			// grows to 208.
			case 4 :
				NGUITools.SetActive(Shadow_Resources.gameObject, true);
				Shadow_Resources.width = 208;
				NGUITools.SetActive(icon_Res_1.gameObject, true);
				NGUITools.SetActive(icon_Res_2.gameObject, true);
				NGUITools.SetActive(icon_Res_3.gameObject, true);
				NGUITools.SetActive(icon_Res_4.gameObject, true);
				icon_Res_1.localPosition = new Vector2(-25,-5);
				icon_Res_2.localPosition = new Vector2(25,-5);
				icon_Res_3.localPosition = new Vector2(75,-5);
				icon_Res_4.localPosition = new Vector2(125,-5);
				break;
			case 5 :
				NGUITools.SetActive(Shadow_Resources.gameObject, true);
				Shadow_Resources.width = 260;
				NGUITools.SetActive(icon_Res_1.gameObject, true);
				NGUITools.SetActive(icon_Res_2.gameObject, true);
				NGUITools.SetActive(icon_Res_3.gameObject, true);
				NGUITools.SetActive(icon_Res_4.gameObject, true);
				NGUITools.SetActive(icon_Res_5.gameObject, true);
				icon_Res_1.localPosition = new Vector2(-50,-5);
				icon_Res_2.localPosition = new Vector2(0,-5);
				icon_Res_3.localPosition = new Vector2(50,-5);
				icon_Res_4.localPosition = new Vector2(100,-5);
				icon_Res_5.localPosition = new Vector2(150,-5);
				break;
			// With six icons the start is -75, so the last icon lands at 175. The shadow width is
			// 308.
			case 6 :
				NGUITools.SetActive(Shadow_Resources.gameObject, true);
				Shadow_Resources.width = 308;
				NGUITools.SetActive(icon_Res_1.gameObject, true);
				NGUITools.SetActive(icon_Res_2.gameObject, true);
				NGUITools.SetActive(icon_Res_3.gameObject, true);
				NGUITools.SetActive(icon_Res_4.gameObject, true);
				NGUITools.SetActive(icon_Res_5.gameObject, true);
				NGUITools.SetActive(icon_Res_6.gameObject, true);
				icon_Res_1.localPosition = new Vector2(-75, -5);
				icon_Res_2.localPosition = new Vector2(-25,-5);
				icon_Res_3.localPosition = new Vector2(25,-5);
				icon_Res_4.localPosition = new Vector2(75,-5);
				icon_Res_5.localPosition = new Vector2(125,-5);
				icon_Res_6.localPosition = new Vector2(175,-5);
				break;
			case 7 :
				NGUITools.SetActive(Shadow_Resources.gameObject, true);
				Shadow_Resources.width = 360;
				NGUITools.SetActive(icon_Res_1.gameObject, true);
				NGUITools.SetActive(icon_Res_2.gameObject, true);
				NGUITools.SetActive(icon_Res_3.gameObject, true);
				NGUITools.SetActive(icon_Res_4.gameObject, true);
				NGUITools.SetActive(icon_Res_5.gameObject, true);
				NGUITools.SetActive(icon_Res_6.gameObject, true);
				NGUITools.SetActive(icon_Res_7.gameObject, true);
				icon_Res_1.localPosition = new Vector2(-100,-5);
				icon_Res_2.localPosition = new Vector2(-50,-5);
				icon_Res_3.localPosition = new Vector2(0,-5);
				icon_Res_4.localPosition = new Vector2(50,-5);
				icon_Res_5.localPosition = new Vector2(100,-5);
				icon_Res_6.localPosition = new Vector2(150,-5);
				icon_Res_7.localPosition = new Vector2(200,-5);
				break;
			// With eight icons the start is -125, so the last icon lands at 225. The shadow width
			// is 408.
			case 8 :
				NGUITools.SetActive(Shadow_Resources.gameObject, true);
				Shadow_Resources.width = 408;
				NGUITools.SetActive(icon_Res_1.gameObject, true);
				NGUITools.SetActive(icon_Res_2.gameObject, true);
				NGUITools.SetActive(icon_Res_3.gameObject, true);
				NGUITools.SetActive(icon_Res_4.gameObject, true);
				NGUITools.SetActive(icon_Res_5.gameObject, true);
				NGUITools.SetActive(icon_Res_6.gameObject, true);
				NGUITools.SetActive(icon_Res_7.gameObject, true);
				NGUITools.SetActive(icon_Res_8.gameObject, true);
				icon_Res_1.localPosition = new Vector2(-125,-5);
				icon_Res_2.localPosition = new Vector2(-75,-5);
				icon_Res_3.localPosition = new Vector2(-25,-5);
				icon_Res_4.localPosition = new Vector2(25,-5);
				icon_Res_5.localPosition = new Vector2(75,-5);
				icon_Res_6.localPosition = new Vector2(125,-5);
				icon_Res_7.localPosition = new Vector2(175,-5);
				icon_Res_8.localPosition = new Vector2(225,-5);
				break;
			// Counts 9 and 10 share this layout, so at most nine icons are ever shown. Nine icons
			// start at -150 and end at 250 under a 460-wide shadow.
			case 9 :
			case 10 :
				NGUITools.SetActive(Shadow_Resources.gameObject, true);
				Shadow_Resources.width = 460;
				NGUITools.SetActive(icon_Res_1.gameObject, true);
				NGUITools.SetActive(icon_Res_2.gameObject, true);
				NGUITools.SetActive(icon_Res_3.gameObject, true);
				NGUITools.SetActive(icon_Res_4.gameObject, true);
				NGUITools.SetActive(icon_Res_5.gameObject, true);
				NGUITools.SetActive(icon_Res_6.gameObject, true);
				NGUITools.SetActive(icon_Res_7.gameObject, true);
				NGUITools.SetActive(icon_Res_8.gameObject, true);
				NGUITools.SetActive(icon_Res_9.gameObject, true);
				icon_Res_1.localPosition = new Vector2(-150,-5);
				icon_Res_2.localPosition = new Vector2(-100,-5);
				icon_Res_3.localPosition = new Vector2(-50,-5);
				icon_Res_4.localPosition = new Vector2(0,-5);
				icon_Res_5.localPosition = new Vector2(50,-5);
				icon_Res_6.localPosition = new Vector2(100,-5);
				icon_Res_7.localPosition = new Vector2(150,-5);
				icon_Res_8.localPosition = new Vector2(200,-5);
				icon_Res_9.localPosition = new Vector2(250,-5);
				break;
		}
	}
}
