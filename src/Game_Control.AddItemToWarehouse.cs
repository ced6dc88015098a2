/*
 * Places one item into the warehouse in one of three modes chosen by Number. Mode 1 fills the
 * first free slot with a freshly crafted item built from Craft_Control, rolling a gem slot, a hell
 * variant and extra attribute types. Mode 2 copies Item.SelectedItem into the first free slot.
 * Mode 3 adds a new gem to a gem stack with the same type and rank, or otherwise opens a new gem
 * slot. Each mode writes the slot's fields to ObscuredPrefs under keys ending in Slot_ID, and
 * afterwards the count label, full icon and grid are refreshed from Warehouse_Have and
 * Warehouse_Max. In mode 1 the shown created item at
 * Control_Click.CC.Created_Item[Control_Click.CheckHowMuchCreate] gets the same look as the slot,
 * so that index must point at the item just crafted.
 */
using UnityEngine;
using System;

public partial class Game_Control : MonoBehaviour
{
	/// <summary>
	/// Number 1, 2 and 3 select a mode; any other value skips straight to refreshing the count
	/// label, full icon and grid.
	/// </summary>
	public void AddItemToWarehouse(int Number)
		{
		#region–ë‚Ñå‚ðÀ

		// The break-all button is active only when the warehouse holds at least one item and the
		// tutorial has reached step 7. The check reads Warehouse_Have before this call raises it.
		if (Warehouse_Have > 0 && Tutorial_Step>= 7) {
			Button_Break_All.spriteName = "Button Turquoise A2";
			Button_Break_All.GetComponent<BoxCollider> ().enabled = true;
			Icon_Delete_All.spriteName = "Delete_All";
		} else {
			Button_Break_All.spriteName = "Button Turquoise A2_black";
			Button_Break_All.GetComponent<BoxCollider> ().enabled = false;
			Icon_Delete_All.spriteName = "Delete_All_Inactive";
		}
		#endregion
		if (Number == 1) {
			
			#region “ü‚ê
			// The count is raised before the slot search. The search stops at the first slot whose
			// ItemID is 0, so lower indices fill first.
			Warehouse_Have += 1;
			for (int i = 0; i < Warehouse_List.Count; i++) {
					if (Warehouse_List[i].ItemID == 0) {
						Warehouse_List [i].ItemID = Stat_ItemCreate;
						// Each value is written to both the plain field and its underscore twin.
						Warehouse_List[i].TypeItem_int = Warehouse_List [i]._TypeItem_int = (int)Craft_Control.ItemCraft_Type;
						Warehouse_List [i].Rank_Item = Warehouse_List [i]._Rank_Item = (int)Craft_Control.ItemCraft_Rank;
						// Quality comes from Quality_Item applied to the slot's Quality_sprite.
						// The color arrays below are indexed with Quality - 1, so Quality must be
						// at least 1.
						Warehouse_List [i].Quality = Warehouse_List [i]._Quality = (int)Quality_Item (Warehouse_List [i].Quality_sprite);

						Warehouse_List [i].transform.localScale = new Vector2 (1.0f, 1.0f);
						Warehouse_List [i].Text_Name_Quality_Small.text = "" + Warehouse_List [i].Rank_Item;
						Warehouse_List [i].Item_sprite.depth = 70;


						//icon gem slot
						float s = UnityEngine.Random.Range (0f, 100f);
						// s is a float from 0 to 100, so values below 15 give this item a gem slot
						// about 15% of the time.
						if (s < 15) {
							// The shown created item gets the same gem icon state as the slot.
							NGUITools.SetActive(Control_Click.CC.Created_Item [Control_Click.CheckHowMuchCreate].GetComponent<Item> ().Gem_sprite.gameObject, true);
							Warehouse_List [i].have_slot_for_gem = true;
							//for save data to slot
							CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetBool ("InventorySlot_have_slot_for_gem" + Warehouse_List [i].Slot_ID, Warehouse_List [i].have_slot_for_gem);

							// An empty gem slot is drawn with color_empty_gem and the empty-inside
							// sprite.
							NGUITools.SetActive(Warehouse_List [i].Gem_sprite.gameObject, true);
							Warehouse_List [i].Gem_sprite.color = color_empty_gem;
							Warehouse_List [i].Gem_sprite.GetComponent<UISprite> ().spriteName = "Button_empty_inside";
						} else {
							NGUITools.SetActive(Warehouse_List [i].Gem_sprite.gameObject, false);
							NGUITools.SetActive(Control_Click.CC.Created_Item [Control_Click.CheckHowMuchCreate].GetComponent<Item> ().Gem_sprite.gameObject, false);
						}


						//hell item
						if (Warehouse_List [i].Quality >= 3) {
							// The hell roll runs only for Quality 3 or higher. The integer
							// Random.Range returns 0 to 99. With Bonus[0] = 10 the limit is 5 + 2
							// = 7, so k from 0 to 6 makes the item hell, a 7% chance.
							float k = UnityEngine.Random.Range(0, 100);
						if (k < 5 + Craft_Control.Selected_Craft_Item.Bonus[0] * 0.2f) {

								// The total hell counter is raised, saved and shown in the
								// statistics text in a single step.
								Statistic.Stat_Total_Hell +=1;
								CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("Stat_Total_Hell",  Statistic.Stat_Total_Hell);
								Statistic.Stat.Text_Stat_Create_hell.text = string.Format (Localization.Get("Stat_Create_hell", true),Statistic.Stat_Total_Hell);
								Warehouse_List [i].isHell = Warehouse_List [i]._isHell = true;

								// The hell look hides the quality sprite and shows the hell sprite
								// and the outline, colored by Quality - 1. For Quality 4 that is
								// HellColor[3] and OutlineItemColor[3].
								NGUITools.SetActive(Warehouse_List [i].Quality_sprite.gameObject, false);
								NGUITools.SetActive(Warehouse_List [i].Sprite_Hell.gameObject, true);
								NGUITools.SetActive(Warehouse_List [i].Quality_back.gameObject, true);
								Warehouse_List [i].Quality_back.color = OutlineItemColor [Warehouse_List [i].Quality - 1];

								Warehouse_List [i].Sprite_Hell.color = HellColor [Warehouse_List [i].Quality - 1]; 
								
								//Control_Click CC is a copy ( of a new item, that new item showen after create and hide after opend inventory) its nessesory to draw colors on this item
								Control_Click.CC.Created_Item [Control_Click.CheckHowMuchCreate].GetComponent <Item>().Sprite_Hell.color = HellColor [Warehouse_List [i].Quality - 1];
								// The shown created item is switched to the same hell look, so it
								// matches the slot.
								NGUITools.SetActive(Control_Click.CC.Created_Item [Control_Click.CheckHowMuchCreate].GetComponent <Item>().Quality_sprite.gameObject, false);
								NGUITools.SetActive(Control_Click.CC.Created_Item [Control_Click.CheckHowMuchCreate].GetComponent <Item>().Sprite_Hell.gameObject, true);
								NGUITools.SetActive(Control_Click.CC.Created_Item [Control_Click.CheckHowMuchCreate].GetComponent <Item>().Quality_back.gameObject, true);
								Control_Click.CC.Created_Item [Control_Click.CheckHowMuchCreate].GetComponent <Item>().Quality_back.color = OutlineItemColor [Warehouse_List [i].Quality - 1];


						} else {
								// A failed roll restores the plain quality look on both the slot
								// and the shown item, clearing any hell state left from earlier
								// use.
								NGUITools.SetActive(Warehouse_List [i].Quality_sprite.gameObject, true);
								NGUITools.SetActive(Warehouse_List [i].Sprite_Hell.gameObject, false);
								NGUITools.SetActive(Warehouse_List [i].Quality_back.gameObject, false);

								NGUITools.SetActive(Control_Click.CC.Created_Item [Control_Click.CheckHowMuchCreate].GetComponent <Item>().Quality_sprite.gameObject, true);
								NGUITools.SetActive(Control_Click.CC.Created_Item [Control_Click.CheckHowMuchCreate].GetComponent <Item>().Sprite_Hell.gameObject, false);
								NGUITools.SetActive(Control_Click.CC.Created_Item [Control_Click.CheckHowMuchCreate].GetComponent <Item>().Quality_back.gameObject, false);
							}

						} else {
							// Set to create item default setting elements on Created_Item
						if (!Control_Click.CC.Created_Item [Control_Click.CheckHowMuchCreate].GetComponent <Item>().Quality_sprite.gameObject.activeSelf) {
								// For Quality below 3 only the shown item is reset, and only if an
								// earlier hell item left its quality sprite hidden.
								NGUITools.SetActive(Control_Click.CC.Created_Item [Control_Click.CheckHowMuchCreate].GetComponent <Item>().Quality_sprite.gameObject, true);
								NGUITools.SetActive(Control_Click.CC.Created_Item [Control_Click.CheckHowMuchCreate].GetComponent <Item>().Sprite_Hell.gameObject, false);
								NGUITools.SetActive(Control_Click.CC.Created_Item [Control_Click.CheckHowMuchCreate].GetComponent <Item>().Quality_back.gameObject, false);
						}

						}

						// For Quality below 3 the slot's own sprites are not touched above, so
						// this line makes sure a non-hell slot still shows its quality sprite.
						if(!Warehouse_List [i].Quality_sprite.gameObject.activeSelf && !Warehouse_List[i].isHell) NGUITools.SetActive(Warehouse_List [i].Quality_sprite.gameObject, true);

						NGUITools.SetActive(Warehouse_List [i].gameObject, true);
						// The sprite name is built from craft type and rank: type 2 with rank 5
						// gives "item_2_5".
						Warehouse_List [i].Item_sprite.spriteName = "item_" + Craft_Control.ItemCraft_Type + "_" + Craft_Control.ItemCraft_Rank;

						//Set property
						Warehouse_List [i].Attrib_1 = Warehouse_List [i]._attrib_1 = Warehouse_List [i].CheckAttrib_1 ();
						// _attrib_1 is set before the bonus, so it keeps the unscaled value. A
						// positive Bonus[7] multiplies Attrib_1 by 1 + Bonus[7]/20, so Bonus[7] =
						// 4 gives ×1.2.
						if(Craft_Control.Selected_Craft_Item.Bonus[7] >0) Warehouse_List [i].Attrib_1 *= (1f + ( Craft_Control.Selected_Craft_Item.Bonus[7] / 20f)); 
						// Attrib_2 has no underscore copy set here.
						Warehouse_List [i].Attrib_2 = Warehouse_List [i].CheckAttrib_2 ();

						// Quality sets how many extra attribute types are rolled: one for 5–6, two
						// for 7–8, three for 9. Each is an integer from 1 to 10 because the
						// integer maximum is exclusive. They are saved as soon as they are rolled.
						if (Warehouse_List [i].Quality == 5 || Warehouse_List [i].Quality == 6) {
							Warehouse_List [i].type_attrib_3 = UnityEngine.Random.Range (1, 11);
							CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt("InventorySlot_type_attrib_3" + Warehouse_List[i].Slot_ID, Warehouse_List[i].type_attrib_3);
						} else if (Warehouse_List [i].Quality == 7 || Warehouse_List [i].Quality == 8) {
							Warehouse_List [i].type_attrib_3 = UnityEngine.Random.Range (1, 11);
							Warehouse_List [i].type_attrib_4 = UnityEngine.Random.Range (1, 11);
							CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt("InventorySlot_type_attrib_3" + Warehouse_List[i].Slot_ID, Warehouse_List[i].type_attrib_3);
							CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt("InventorySlot_type_attrib_4" + Warehouse_List[i].Slot_ID, Warehouse_List[i].type_attrib_4);
						} else if (Warehouse_List [i].Quality == 9) {
							Warehouse_List [i].type_attrib_3 = UnityEngine.Random.Range (1, 11);
							Warehouse_List [i].type_attrib_4 = UnityEngine.Random.Range (1, 11);
							Warehouse_List [i].type_attrib_5 = UnityEngine.Random.Range (1, 11);
							CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt("InventorySlot_type_attrib_3" + Warehouse_List[i].Slot_ID, Warehouse_List[i].type_attrib_3);
							CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt("InventorySlot_type_attrib_4" + Warehouse_List[i].Slot_ID, Warehouse_List[i].type_attrib_4);
							CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt("InventorySlot_type_attrib_5" + Warehouse_List[i].Slot_ID, Warehouse_List[i].type_attrib_5);
						}


						//save
					CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt("InventorySlot_ItemID" + Warehouse_List[i].Slot_ID, Stat_ItemCreate);
						// Type, rank and quality are saved from Craft_Control and the slot. The
						// gem slot flag and extra attribute types were saved above.
						CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt("InventorySlot_Type" + Warehouse_List[i].Slot_ID, Craft_Control.ItemCraft_Type);
						CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt("InventorySlot_Rank"+ Warehouse_List[i].Slot_ID, Craft_Control.ItemCraft_Rank);
						CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt("InventorySlot_Quality"+ Warehouse_List[i].Slot_ID, Warehouse_List[i].Quality);
						CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetBool("InventorySlot_isHell" + Warehouse_List[i].Slot_ID, Warehouse_List[i].isHell);
						CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetDouble ("InventorySlot_Attrib_1" + Warehouse_List[i].Slot_ID, Warehouse_List[i].Attrib_1);
						CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetDouble ("InventorySlot_Attrib_2" + Warehouse_List[i].Slot_ID, Warehouse_List[i].Attrib_2);
						// The break stops the search, so only one slot is filled per call.
						break;
					}
				}

				// Once the warehouse reaches its maximum, the unequip button is greyed and its
				// collider turned off, so it can no longer be clicked.
				if (Warehouse_Have >= Warehouse_Max) {
					Button_Unequip.GetComponent <UISprite> ().spriteName = "Button Turquoise A2_black";
					Button_Unequip.GetComponent<BoxCollider>().enabled = false;
				}
			#endregion

			} else if (Number == 2) {
			
			#region “Á”Ö€‚ðÀ
				// Mode 2 places the selected item's data into the first free slot, again raising
				// the count before the search.
				Warehouse_Have += 1;
				for (int i = 0; i < Warehouse_List.Count; i++) {
					if (Warehouse_List[i].ItemID == 0) {
					// The ItemID is copied and not newly assigned, so the slot takes the selected
					// item's identity.
					Warehouse_List[i].ItemID = Item.SelectedItem.ItemID;
					Warehouse_List[i].Rank_Item = Warehouse_List[i]._Rank_Item = (int)Item.SelectedItem.Rank_Item;
					Warehouse_List[i].TypeItem_int = Warehouse_List[i]._TypeItem_int = (int)Item.SelectedItem.TypeItem_int;
					Warehouse_List[i].Quality = Warehouse_List [i]._Quality = (int)Item.SelectedItem.Quality;
					// The quality sprite is tinted from QualityItemColor[Quality - 1]: Quality 1
					// uses index 0.
					Warehouse_List[i].Quality_sprite.color = QualityItemColor[Warehouse_List[i].Quality-1];
                    Warehouse_List[i].isHell = Warehouse_List[i]._isHell = (bool)Item.SelectedItem.isHell;
					Warehouse_List[i].Attrib_1 = Warehouse_List [i]._attrib_1 = Item.SelectedItem.Attrib_1;
					Warehouse_List[i].Attrib_2 = Item.SelectedItem.Attrib_2;
					Warehouse_List[i].have_slot_for_gem = Item.SelectedItem.have_slot_for_gem;
					// _isGem is cleared because a slot may have held a gem before.
					Warehouse_List[i]._isGem = false;
					Warehouse_List[i]._gem_inside = Item.SelectedItem._gem_inside;

						// If item is clone, checking if clone has gem-intem in slot of origin-item
						if (Warehouse_List [i]._gem_inside == true) {
							Warehouse_List [i].gem_inside_type = Item.SelectedItem.gem_inside_type;
							Warehouse_List [i].gem_inside_rank = Item.SelectedItem.gem_inside_rank;
							NGUITools.SetActive(Warehouse_List [i].Gem_sprite.gameObject, true);
							Warehouse_List [i].Gem_sprite.color = Item.SelectedItem.Gem_sprite.color;
							Warehouse_List [i].Gem_sprite.GetComponent<UISprite> ().spriteName = "Button";
							CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetBool ("InventorySlot_gem_inside" + Warehouse_List [i].Slot_ID, Warehouse_List [i]._gem_inside);
							CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("InventorySlot_gem_inside_type" + Warehouse_List [i].Slot_ID, Warehouse_List [i].gem_inside_type);
							CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("InventorySlot_gem_inside_rank" + Warehouse_List [i].Slot_ID, Warehouse_List [i].gem_inside_rank);

						} else if (Warehouse_List [i].have_slot_for_gem == true) {
							// A slot with no gem is shown as empty, using the same sprite and
							// color as a freshly crafted one.
							NGUITools.SetActive(Warehouse_List [i].Gem_sprite.gameObject, true);
							Warehouse_List [i].Gem_sprite.GetComponent<UISprite> ().spriteName = "Button_empty_inside";
							Warehouse_List [i].Gem_sprite.color = color_empty_gem;

						} else if (Warehouse_List [i].Gem_sprite.gameObject.activeSelf == true) {
							// Without any gem slot, a gem icon left visible from earlier use is
							// hidden.
							NGUITools.SetActive(Warehouse_List [i].Gem_sprite.gameObject, false);
						}



					// For Quality 5 and up, all three extra attribute types are copied, even for
					// qualities that roll fewer of them.
					if (Warehouse_List [i].Quality >= 5) {
						Warehouse_List [i].type_attrib_3 = Item.SelectedItem.type_attrib_3;
						Warehouse_List [i].type_attrib_4 = Item.SelectedItem.type_attrib_4;
						Warehouse_List [i].type_attrib_5 = Item.SelectedItem.type_attrib_5;
						}


					Warehouse_List[i].Text_Name_Quality_Small.text = "" + Warehouse_List[i].Rank_Item;
					// Hell items get the same sprite switch and Quality - 1 coloring as in mode 1.
					// Other items get the plain quality look.
					if (Warehouse_List [i].isHell) {
							NGUITools.SetActive(Warehouse_List [i].Quality_sprite.gameObject, false);
							NGUITools.SetActive(Warehouse_List [i].Sprite_Hell.gameObject, true);
							NGUITools.SetActive(Warehouse_List [i].Quality_back.gameObject, true);
							Warehouse_List [i].Sprite_Hell.color = HellColor [Warehouse_List [i].Quality - 1];
							Warehouse_List [i].Quality_back.color = OutlineItemColor [Warehouse_List [i].Quality - 1];

						} else {
							NGUITools.SetActive(Warehouse_List [i].Quality_sprite.gameObject, true);
							NGUITools.SetActive(Warehouse_List [i].Sprite_Hell.gameObject, false);
							NGUITools.SetActive(Warehouse_List [i].Quality_back.gameObject, false);
						}

					// The sprite name is copied from the selected item instead of being rebuilt
					// from type and rank.
					Warehouse_List [i].Item_sprite.spriteName = Item.SelectedItem.Item_sprite.spriteName;
						NGUITools.SetActive(Warehouse_List [i].gameObject, true);

						//save
						CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt("InventorySlot_ItemID" + Warehouse_List[i].Slot_ID, Warehouse_List[i].ItemID);
						// Unlike mode 1, every saved value is read back from the slot itself.
						CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt("InventorySlot_Type" + Warehouse_List[i].Slot_ID, Warehouse_List[i].TypeItem_int);
						CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt("InventorySlot_Rank"+ Warehouse_List[i].Slot_ID, Warehouse_List[i].Rank_Item);
						CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt("InventorySlot_Quality"+ Warehouse_List[i].Slot_ID, Warehouse_List[i].Quality);
						CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetBool("InventorySlot_isHell" + Warehouse_List[i].Slot_ID, Warehouse_List[i].isHell);
						CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetDouble ("InventorySlot_Attrib_1" + Warehouse_List[i].Slot_ID, Warehouse_List[i].Attrib_1);
						CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetDouble ("InventorySlot_Attrib_2" + Warehouse_List[i].Slot_ID, Warehouse_List[i].Attrib_2);
						CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetBool ("InventorySlot_have_slot_for_gem" + Warehouse_List[i].Slot_ID, Warehouse_List[i].have_slot_for_gem);
					// The save mirrors the copy above: all three extra types, only for Quality 5
					// and up.
					if (Warehouse_List [i].Quality >= 5) {
						CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("InventorySlot_type_attrib_3" + Warehouse_List[i].Slot_ID, Warehouse_List[i].type_attrib_3);
						CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("InventorySlot_type_attrib_4" + Warehouse_List[i].Slot_ID, Warehouse_List[i].type_attrib_4);
						CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("InventorySlot_type_attrib_5" + Warehouse_List[i].Slot_ID, Warehouse_List[i].type_attrib_5);
						}
						break;
					}
				}


			#endregion

			} else if (Number == 3) {


			#region “ü‚ê –‚Ú§
				// IsAmmoAddMerge records whether the new gem joined an existing stack, so that no
				// new slot is opened.
				bool IsAmmoAddMerge = false;
				for (int i = 0; i < Warehouse_List.Count; i++) {
					// A stack matches only if it is a gem with the same rank and type as
					// Control_Click.NewGemRank and NewGem_Type. The first match takes the gem.
					if (Warehouse_List [i]._isGem && Warehouse_List[i].Rank_Item == Control_Click.NewGemRank && Warehouse_List[i].TypeItem_int == Control_Click.NewGem_Type) {
					// The stack count is raised and saved at once, and the label shows it as "x"
					// plus the count, for example "x3".
					Warehouse_List [i].gem_count += 1;
						CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("InventorySlot_gem_count" + Warehouse_List [i].Slot_ID, Warehouse_List [i].gem_count);
						
					Warehouse_List [i].Text_GemCount.text = "x" + Warehouse_List [i].gem_count;
						Warehouse_List [i].TypeItem_int =Warehouse_List [i]._TypeItem_int = (int)Control_Click.NewGem_Type;
						Warehouse_List [i].Rank_Item =  Warehouse_List [i]._Rank_Item = (int)Control_Click.NewGemRank;

						// Stat_GemCreate counts every gem added, whether it is stacked here or
						// placed in a new slot.
						Stat_GemCreate += 1;
						CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt("Stat_GemCreate", Stat_GemCreate);

						Warehouse_List [i]._isGem = true;
						Warehouse_List[i].Text_Name_Quality_Small.text = "" + Warehouse_List[i].Rank_Item;
						NGUITools.SetActive(Warehouse_List [i].Quality_sprite.gameObject, false);
						NGUITools.SetActive(Warehouse_List [i].gameObject, true);
						// Merging does not change Warehouse_Have, because no new slot is used.
						IsAmmoAddMerge = true;
						break;
					}
				}

				// A new gem slot is opened only while there is spare capacity. When the warehouse
				// is full and no stack matches, the gem is not placed.
				if (!IsAmmoAddMerge) {
					if (Warehouse_Have < Warehouse_Max) {
						Warehouse_Have += 1;
						for (int i = 0; i < Warehouse_List.Count; i++) {
							if (Warehouse_List[i].ItemID == 0) {
							// Gem_ID is raised and used as the slot's ItemID, so each new stack
							// gets its own nonzero ID. The counter is saved so it carries over
							// between sessions.
							Gem_ID+=1;
							// gem_count is raised from whatever value the slot already holds.
							Warehouse_List[i].gem_count += 1;
							Warehouse_List[i].Text_GemCount.text = "x" + Warehouse_List[i].gem_count;
								Warehouse_List[i].ItemID = Gem_ID;
								Warehouse_List[i].TypeItem_int = Warehouse_List [i]._TypeItem_int = (int)Control_Click.NewGem_Type;
								Warehouse_List [i].Rank_Item = Warehouse_List [i]._Rank_Item = (int)Control_Click.NewGemRank;

							Stat_GemCreate += 1;
							CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt("Stat_GemCreate", Stat_GemCreate);
							CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("Gem_ID", Gem_ID);

								Warehouse_List[i]._isGem = true;
								Warehouse_List[i]._gem_inside = false;
								Warehouse_List[i].Text_Name_Quality_Small.text = "" + Warehouse_List[i].Rank_Item;
								NGUITools.SetActive(Warehouse_List[i].Quality_sprite.gameObject, false);
								NGUITools.SetActive(Warehouse_List [i].Gem_sprite.gameObject, false);

								NGUITools.SetActive(Warehouse_List[i].gameObject, true);
								Warehouse_List[i].Item_sprite.spriteName = "gem_" + Control_Click.NewGemRank;
								// Gem colors are indexed with NewGem_Type - 20, so gem types start
								// at 20: type 20 uses Color_type_gem[0].
								Warehouse_List [i].Item_sprite.color = Color_type_gem [Control_Click.NewGem_Type - 20];
								Warehouse_List [i].Item_sprite.enabled = true;
								// Gems are drawn at depth 55, while crafted items use depth 70.
								Warehouse_List [i].Item_sprite.depth = 55;
								Grid_Warehouse.enabled = true;
							SelectedItemInventory.transform.parent = null; 		//To avoid correcting his scale 

								CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt("InventorySlot_ItemID" + Warehouse_List [i].Slot_ID, Warehouse_List [i].ItemID);
								CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt("InventorySlot_Type" + Warehouse_List [i].Slot_ID, Warehouse_List [i].TypeItem_int);
								CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt("InventorySlot_Rank" + Warehouse_List [i].Slot_ID, Warehouse_List [i].Rank_Item);
								// The isGem flag is saved as true, so the slot reloads as a gem
								// stack and not as an item.
								CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetBool("InventorySlot_isGem" + Warehouse_List [i].Slot_ID, true);
								CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt("InventorySlot_gem_count" + Warehouse_List [i].Slot_ID, Warehouse_List [i].gem_count);
								break;
							}
						}
					}
					// LaunchSort runs whenever no merge happened, including when the warehouse was
					// full and nothing was placed.
					LaunchSort ();
				} 
			#endregion
			}

			// The count label is filled with the current and maximum counts through the localized
			// "warehouse_value" format.
			Text_Warehouse_Value.text = string.Format (Localization.Get("warehouse_value", true),Warehouse_Have, Warehouse_Max);

			// The full icon is toggled only when its active state differs from the count check.
			if (Warehouse_Have >= Warehouse_Max && !icon_inventory_full.activeSelf) {
				NGUITools.SetActive(icon_inventory_full, true);
			} else if (Warehouse_Have < Warehouse_Max && icon_inventory_full.activeSelf) {
				NGUITools.SetActive(icon_inventory_full, false);
			}

				// For every Number, the grid is re-enabled and the selected inventory item is
				// detached from its parent. Mode 3 also does this while placing a new gem.
				Grid_Warehouse.enabled = true;
				SelectedItemInventory.transform.parent = null; 		//To avoid correcting his scale 
		}
}
