/*
 * Handles a click on an inventory or equipment slot. Depending on global game state, it does one
 * of three things: plays the mercenary-list animation, inserts the currently selected gem into
 * this item, or toggles this slot as the selected one and fills the shared info panel. In
 * incrustation mode the gem held by Item.SelectedItem goes into this item's socket. Any gem
 * already in the socket goes back to the warehouse list, either onto a matching stack or into an
 * empty slot, and every change is written through ObscuredPrefs under keys built from Slot_ID.
 * Outside that mode, clicking a gem, or a non-gem item that is equipped or has a positive Slot_ID,
 * moves the shared SelectedItemInventory highlight onto this slot; clicking the slot that already
 * holds it deselects it. The statics Item.SelectedItem, Item.prevSelectedItem and Item.check_anim
 * carry the selection between clicks and decide which slot is raised and which is lowered.
 */
using System;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;

public partial class Item : MonoBehaviour
{
	/// <summary>
	/// Runs at most one of four paths per call: the mercenary-list animation, incrustation, item
	/// selection or gem selection. Each path either returns or reaches the end of the method.
	/// </summary>
	public void ShowInfoItem()
	{
		// While a mercenary is being chosen, any click outside the gem panel only plays the list
		// animation and changes nothing else.
		if (Game_Control._is_select_mercenary && Control_Panel.openedPanel_1.name != "Button_Close_Gem_Panel")
		{
			Game_Control.GC.Panel_List_Mercenary_Anim.Play();
			return;
		}
		// Incrustation mode: Item.SelectedItem is the gem stack being inserted and this is the
		// target item. A click on a gem, or on an item without a gem slot, falls through this
		// block and has no effect.
		if (Game_Control.gem_incrustation_in_progress)
		{
			if (!this._isGem && this.have_slot_for_gem)
			{
				// The socket icon takes the colour of the incoming gem. Color_type_gem is indexed
				// by gem type minus 20, so type 20 uses entry 0 and type 23 uses entry 3.
				this.Gem_sprite.color = Game_Control.GC.Color_type_gem[(int)(Item.SelectedItem.TypeItem_int - 20)];
				// An empty socket simply becomes occupied. An occupied socket first has to hand
				// its current gem back to the warehouse in the else branch.
				if (!this._gem_inside)
				{
					this._gem_inside = true;
					NGUITools.SetActive(this.Gem_sprite.gameObject, true);
					this.Gem_sprite.spriteName = "Button";
				}
				else
				{
					// flag records whether the gem being taken out joined an existing stack of the
					// same type and rank.
					bool flag = false;
					for (int i = 0; i < Game_Control.GC.Warehouse_List.Count; i++)
					{
						// A slot matches only when it is occupied (ItemID != 0), holds a gem, and
						// its type and rank equal those of the gem being replaced. The first match
						// wins, and its stack grows by one.
						if (Game_Control.GC.Warehouse_List[i].ItemID != 0 && Game_Control.GC.Warehouse_List[i]._isGem && (int)Game_Control.GC.Warehouse_List[i].TypeItem_int == this.gem_inside_type && (int)Game_Control.GC.Warehouse_List[i].Rank_Item == this.gem_inside_rank)
						{
							flag = true;
							Game_Control.GC.Warehouse_List[i].gem_count += 1;
							Game_Control.GC.Warehouse_List[i].Text_GemCount.text = "x" + Game_Control.GC.Warehouse_List[i].gem_count;
							// The new stack count is saved per warehouse slot so it survives a
							// reload.
							ObscuredPrefs.SetInt("InventorySlot_gem_count" + Game_Control.GC.Warehouse_List[i].Slot_ID, Game_Control.GC.Warehouse_List[i].gem_count);
							break;
						}
					}
					// With no matching stack, the first empty warehouse slot (ItemID == 0) takes
					// the gem. If every slot is full the loop finds none, and the incrustation is
					// not carried out.
					if (!flag)
					{
						bool flag3 = false;
						for (int j = 0; j < Game_Control.GC.Warehouse_List.Count; j++)
						{
							if (Game_Control.GC.Warehouse_List[j].ItemID == 0)
							{
								// A new stack takes one more warehouse slot, so the used count
								// rises and the capacity label is reformatted with the new count
								// and the maximum.
								Game_Control.Warehouse_Have += 1;
								Game_Control.GC.Text_Warehouse_Value.text = string.Format(Localization.Get("warehouse_value", true), Game_Control.Warehouse_Have, Game_Control.Warehouse_Max);
								// The full icon is turned on when the count reaches Warehouse_Max
								// while the icon is hidden; otherwise a visible icon is turned
								// off.
								if (Game_Control.Warehouse_Have >= Game_Control.Warehouse_Max && !Game_Control.GC.icon_inventory_full.activeSelf)
								{
									NGUITools.SetActive(Game_Control.GC.icon_inventory_full, true);
								}
								else if (Game_Control.GC.icon_inventory_full.activeSelf)
								{
									NGUITools.SetActive(Game_Control.GC.icon_inventory_full, false);
								}
								Game_Control.GC.Warehouse_List[j].gem_count = 1;
								Game_Control.GC.Warehouse_List[j].Text_GemCount.text = "x1";
								// Gem_ID is a saved running counter. Incrementing it gives the new
								// stack a fresh nonzero ItemID, which marks the slot as occupied
								// for the ItemID == 0 tests.
								Game_Control.Gem_ID += 1;
								ObscuredPrefs.SetInt("Gem_ID", Game_Control.Gem_ID);
								Game_Control.GC.Warehouse_List[j].ItemID = Game_Control.Gem_ID;
								// Each chained assignment sets the public field and its
								// underscore-prefixed twin to the same value in one expression.
								Game_Control.GC.Warehouse_List[j].TypeItem_int = (Game_Control.GC.Warehouse_List[j]._TypeItem_int = this.gem_inside_type);
								Game_Control.GC.Warehouse_List[j].Rank_Item = (Game_Control.GC.Warehouse_List[j]._Rank_Item = this.gem_inside_rank);
								Game_Control.GC.Warehouse_List[j]._isGem = true;
								Game_Control.GC.Warehouse_List[j].Text_Name_Quality_Small.text = string.Empty + this.gem_inside_rank;
								NGUITools.SetActive(Game_Control.GC.Warehouse_List[j].Quality_sprite.gameObject, false);
								NGUITools.SetActive(Game_Control.GC.Warehouse_List[j].gameObject, true);
								// Gem sprites are chosen by rank (rank 3 gives "gem_3") and tinted
								// by type through the same minus-20 index used above.
								Game_Control.GC.Warehouse_List[j].Item_sprite.spriteName = "gem_" + this.gem_inside_rank;
								Game_Control.GC.Warehouse_List[j].Item_sprite.color = Game_Control.GC.Color_type_gem[this.gem_inside_type - 20];
								Game_Control.GC.Warehouse_List[j].Item_sprite.enabled = true;
								Game_Control.GC.Warehouse_List[j]._gem_inside = false;
								NGUITools.SetActive(Game_Control.GC.Warehouse_List[j].Gem_sprite.gameObject, false);
								Game_Control.GC.Warehouse_List[j].Item_sprite.depth = 55;
								// Every field needed to rebuild this stack on load is saved under
								// a key made of a prefix plus this warehouse slot's Slot_ID.
								ObscuredPrefs.SetInt("InventorySlot_ItemID" + Game_Control.GC.Warehouse_List[j].Slot_ID, Game_Control.GC.Warehouse_List[j].ItemID);
								ObscuredPrefs.SetInt("InventorySlot_Type" + Game_Control.GC.Warehouse_List[j].Slot_ID, Game_Control.GC.Warehouse_List[j].TypeItem_int);
								ObscuredPrefs.SetInt("InventorySlot_Rank" + Game_Control.GC.Warehouse_List[j].Slot_ID, Game_Control.GC.Warehouse_List[j].Rank_Item);
								ObscuredPrefs.SetBool("InventorySlot_isGem" + Game_Control.GC.Warehouse_List[j].Slot_ID, true);
								ObscuredPrefs.SetInt("InventorySlot_gem_count" + Game_Control.GC.Warehouse_List[j].Slot_ID, Game_Control.GC.Warehouse_List[j].gem_count);
								flag3 = true;
								break;
							}
						}
						// With no matching stack and no empty slot, the socket colour changed
						// earlier is set back to the old gem's type and the method returns. The
						// selected gem stack and this socket's saved state stay as they were.
						if (!flag3)
						{
							this.Gem_sprite.color = Game_Control.GC.Color_type_gem[this.gem_inside_type - 20];
							return;
						}
					}
				}
				// From here the socket holds the selected gem. Its type, its rank and the
				// _gem_inside flag are saved under this item's Slot_ID.
				this.gem_inside_type = Item.SelectedItem.TypeItem_int;
				this.gem_inside_rank = Item.SelectedItem.Rank_Item;
				ObscuredPrefs.SetBool("InventorySlot_gem_inside" + this.Slot_ID, this._gem_inside);
				ObscuredPrefs.SetInt("InventorySlot_gem_inside_type" + this.Slot_ID, this.gem_inside_type);
				ObscuredPrefs.SetInt("InventorySlot_gem_inside_rank" + this.Slot_ID, this.gem_inside_rank);
				// Hides the Gem_sprite_enter markers on every occupied, non-gem warehouse item
				// that has a gem slot.
				for (int k = 0; k < Game_Control.GC.Warehouse_List.Count; k++)
				{
					if (Game_Control.GC.Warehouse_List[k].ItemID != 0 && Game_Control.GC.Warehouse_List[k].have_slot_for_gem && !Game_Control.GC.Warehouse_List[k]._isGem)
					{
						NGUITools.SetActive(Game_Control.GC.Warehouse_List[k].Gem_sprite_enter.gameObject, false);
					}
				}
				// Hides the same markers on the selected mercenary's equipped items that have a
				// gem slot. AllMercenary is indexed by Mercenary.Selected_Mercenary.NumberUnit, so
				// a mercenary has to be selected at this point.
				for (int l = 0; l < Game_Control.GC.AllMercenary[Mercenary.Selected_Mercenary.NumberUnit].Slots_Merc_items.Length; l++)
				{
					if (Game_Control.GC.AllMercenary[Mercenary.Selected_Mercenary.NumberUnit].Slots_Merc_items[l].isEquiped && Game_Control.GC.AllMercenary[Mercenary.Selected_Mercenary.NumberUnit].Slots_Merc_items[l].have_slot_for_gem)
					{
						NGUITools.SetActive(Game_Control.GC.AllMercenary[Mercenary.Selected_Mercenary.NumberUnit].Slots_Merc_items[l].Gem_sprite_enter.gameObject, false);
					}
				}
				// One gem is taken from the source stack. If gems remain, its label and saved
				// count are updated and Unselect is called; if the count reaches 0,
				// BreakItem(false) is called instead.
				Item.SelectedItem.gem_count -= 1;
				if (Item.SelectedItem.gem_count > 0)
				{
					Item.SelectedItem.Text_GemCount.text = "x" + Item.SelectedItem.gem_count;
					ObscuredPrefs.SetInt("InventorySlot_gem_count" + Item.SelectedItem.Slot_ID, Item.SelectedItem.gem_count);
					Game_Control.GC.Unselect();
				}
				else
				{
					Game_Control.GC.BreakItem(false);
				}
				// Sorting and the craft-bonus check run after every insertion that reaches this
				// point, whether the socket was empty or held a gem that went back to the
				// warehouse.
				Game_Control.GC.LaunchSort();
				Game_Control.GC.CheckBonusCraft();
				return;
			}
		}
		else
		{
			// Normal mode with a non-gem item: only equipped items or items with a positive
			// Slot_ID respond, and any other non-gem click does nothing.
			if (!this._isGem)
			{
				if (this.isEquiped || this.Slot_ID > 0)
				{
					if (!Game_Control.GC.Attrib_icon_inventory_1.activeSelf)
					{
						NGUITools.SetActive(Game_Control.GC.Attrib_icon_inventory_1, true);
					}
					if (!Game_Control.GC.Attrib_icon_inventory_2.activeSelf)
					{
						NGUITools.SetActive(Game_Control.GC.Attrib_icon_inventory_2, true);
					}
					if (this.isHell)
					{
						NGUITools.SetActive(Game_Control.GC.Quality_SelectItem.gameObject, false);
					}
					else
					{
						NGUITools.SetActive(Game_Control.GC.Quality_SelectItem.gameObject, true);
					}
					// SelectedItem is set before the toggle test below, so it points at this item
					// even when this click deselects it.
					Item.SelectedItem = this;
					// The shared highlight is parented to whichever slot is selected. If it is
					// already a child of this slot, the click counts as a second click and takes
					// the deselect branch.
					if (Game_Control.GC.SelectedItemInventory.transform.parent != base.transform)
					{
						if (!Game_Control.GC.SelectedItemInventory.gameObject.activeSelf)
						{
							NGUITools.SetActive(Game_Control.GC.SelectedItemInventory.gameObject, true);
						}
						Game_Control.GC.SelectedItemInventory.parent = base.transform;
						Game_Control.GC.SelectedItemInventory.localPosition = Vector3.zero;
						// Socket part of the info panel. An item with a gem slot shows the
						// inserted gem's icon and bonus text, or the empty label; an item without
						// one shows the no-slot label and hides the gem frame.
						if (this.have_slot_for_gem)
						{
							if (Game_Control.GC.Text_no_slot.gameObject.activeSelf)
							{
								NGUITools.SetActive(Game_Control.GC.Text_no_slot.gameObject, false);
							}
							Game_Control.GC.Gem_ramka_Info_3.GetComponent<UISprite>().enabled = true;
							Game_Control.GC.Gem_Info_3.enabled = true;
							Game_Control.GC.Gem_Info_3.transform.localPosition = new Vector2(0f, 0f);
							if (!Game_Control.GC.Gem_ramka_Info_3.activeSelf)
							{
								NGUITools.SetActive(Game_Control.GC.Gem_ramka_Info_3, true);
							}
							Game_Control.GC.Gem_Info_3.spriteName = "gem_" + this.gem_inside_rank;
							// gem_inside_type is 0 for an empty socket. Any other value is treated
							// as a gem type and offset by 20 into Color_type_gem.
							if (this.gem_inside_type != 0)
							{
								Game_Control.GC.Gem_Info_3.color = Game_Control.GC.Color_type_gem[this.gem_inside_type - 20];
								NGUITools.SetActive(Game_Control.GC.Gem_Info_3.gameObject, true);
								NGUITools.SetActive(Game_Control.GC.Text_Gem_empty.gameObject, false);
								if (this.gem_inside_type == 20)
								{
									Game_Control.GC.Gem_icon_bonus.spriteName = "Attack_icon";
									NGUITools.SetActive(Game_Control.GC.Gem_icon_bonus_2.gameObject, false);
									NGUITools.SetActive(Game_Control.GC.Gem_icon_bonus_3.gameObject, false);
									// Bonus values scale with rank. For rank 4, types 20 and 22
									// show 3 * 4 = 12, type 21 shows 0.06 * 4 = 0.24, and type 23
									// shows 4 with a percent sign twice plus 0.02 * 4 = 0.08.
									Game_Control.GC.Text_Gem_bonus_1.text = string.Format(Localization.Get("gem_inventory_info_" + this.gem_inside_type, true), 3 * this.gem_inside_rank);
								}
								else if (this.gem_inside_type == 21)
								{
									Game_Control.GC.Gem_icon_bonus.spriteName = "Hammer";
									NGUITools.SetActive(Game_Control.GC.Gem_icon_bonus_2.gameObject, false);
									NGUITools.SetActive(Game_Control.GC.Gem_icon_bonus_3.gameObject, false);
									Game_Control.GC.Text_Gem_bonus_1.text = string.Format(Localization.Get("gem_inventory_info_" + this.gem_inside_type, true), 0.06 * (double)this.gem_inside_rank);
								}
								else if (this.gem_inside_type == 22)
								{
									Game_Control.GC.Gem_icon_bonus.spriteName = "Coin_gold";
									NGUITools.SetActive(Game_Control.GC.Gem_icon_bonus_2.gameObject, false);
									NGUITools.SetActive(Game_Control.GC.Gem_icon_bonus_3.gameObject, false);
									Game_Control.GC.Text_Gem_bonus_1.text = string.Format(Localization.Get("gem_inventory_info_" + this.gem_inside_type, true), 3 * this.gem_inside_rank);
								}
								else if (this.gem_inside_type == 23)
								{
									NGUITools.SetActive(Game_Control.GC.Gem_icon_bonus_2.gameObject, true);
									NGUITools.SetActive(Game_Control.GC.Gem_icon_bonus_3.gameObject, true);
									Game_Control.GC.Gem_icon_bonus.spriteName = "Attack_icon";
									Game_Control.GC.Text_Gem_bonus_1.text = string.Format(Localization.Get("gem_inventory_info_" + this.gem_inside_type, true), this.gem_inside_rank) + "%";
									Game_Control.GC.Text_Gem_bonus_2.text = string.Format(Localization.Get("gem_inventory_info_" + this.gem_inside_type, true), this.gem_inside_rank) + "%";
									Game_Control.GC.Text_Gem_bonus_3.text = string.Format(Localization.Get("gem_inventory_info_" + this.gem_inside_type, true), 0.02 * (double)this.gem_inside_rank);
								}
							}
							else
							{
								NGUITools.SetActive(Game_Control.GC.Gem_Info_3.gameObject, false);
								NGUITools.SetActive(Game_Control.GC.Text_Gem_empty.gameObject, true);
							}
						}
						else
						{
							if (!Game_Control.GC.Text_no_slot.gameObject.activeSelf)
							{
								NGUITools.SetActive(Game_Control.GC.Text_no_slot.gameObject, true);
							}
							if (Game_Control.GC.Gem_ramka_Info_3.activeSelf)
							{
								NGUITools.SetActive(Game_Control.GC.Gem_ramka_Info_3, false);
							}
							if (Game_Control.GC.Text_no_slot.gameObject.activeSelf)
							{
								NGUITools.SetActive(Game_Control.GC.Text_Gem_empty.gameObject, false);
							}
						}
						// A warehouse item (positive Slot_ID) gets Equip and comparison text. An
						// equipped item with a Slot_ID that is not positive takes the else branch
						// and gets Unequip instead.
						if (this.Slot_ID > 0)
						{
							NGUITools.SetActive(Game_Control.GC.Button_Equip, true);
							// Button_Gem_Off appears only when this item holds a gem. It is greyed
							// out and its collider disabled while Warehouse_Have is at or above
							// Warehouse_Max.
							if (this._gem_inside)
							{
								if (Game_Control.Warehouse_Have < Game_Control.Warehouse_Max)
								{
									Game_Control.GC.Button_Gem_Off.GetComponent<UISprite>().spriteName = "Button Turquoise A2";
									Game_Control.GC.Button_Gem_Off.GetComponent<BoxCollider>().enabled = true;
								}
								else
								{
									Game_Control.GC.Button_Gem_Off.GetComponent<UISprite>().spriteName = "Button Turquoise A2_black";
									Game_Control.GC.Button_Gem_Off.GetComponent<BoxCollider>().enabled = false;
								}
								NGUITools.SetActive(Game_Control.GC.Button_Gem_Off, true);
								Game_Control.GC.Button_Gem_Off.transform.localPosition = new Vector2(-86f, -226.8f);
							}
							else
							{
								NGUITools.SetActive(Game_Control.GC.Button_Gem_Off, false);
							}
							NGUITools.SetActive(Game_Control.GC.Button_Unequip, false);
							NGUITools.SetActive(Game_Control.GC.Button_Incrustation, false);
							NGUITools.SetActive(Game_Control.GC.Button_Cancel_Incrustation, false);
							// Break is only switched on once Tutorial_Step is 7 or more; below
							// that the code leaves it in whatever state it had.
							if (Game_Control.Tutorial_Step >= 7)
							{
								NGUITools.SetActive(Game_Control.GC.Button_Break, true);
							}
							if (Game_Control.GC.Button_throwOut.activeSelf)
							{
								NGUITools.SetActive(Game_Control.GC.Button_throwOut, false);
							}
							// For every type except 8, Attrib_1 is shown multiplied by 100 and
							// floored, so 0.456 shows as 45. Type 8 shows the raw value.
							if (this.TypeItem_int != 8)
							{
								Game_Control.GC.Inv_Text_Attrib_1.text = string.Format(Localization.Get("type_attrib_" + this.TypeItem_int + "_attrib_1", true), Info_out.FormatNumber(Math.Floor((double)this.Attrib_1 * 100.0)));
							}
							else
							{
								Game_Control.GC.Inv_Text_Attrib_1.text = string.Format(Localization.Get("type_attrib_" + this.TypeItem_int + "_attrib_1", true), Info_out.FormatNumber(this.Attrib_1));
							}
							Game_Control.GC.Inv_Text_Attrib_2.text = string.Format(Localization.Get("type_attrib_" + this.TypeItem_int + "_attrib_2", true), Info_out.FormatNumber(Math.Floor((double)this.Attrib_2)));
							// Comparison text is added only when the selected mercenary has an
							// item equipped in slot 8.
							if (Mercenary.Selected_Mercenary.Slots_Merc_items[8].isEquiped)
							{
								// CheckStats must run first, because the comparison below reads
								// its result from Game_Control.Attrib_1_Check.
								Game_Control.GC.CheckStats(true, this.Attrib_1, this.TypeItem_int);
								// Unit 0 is compared against ClickDamage; every other unit is
								// compared against its own DPS_Merc in the else branch.
								if (Mercenary.Selected_Mercenary.NumberUnit == 0)
								{
									// attrib_difference is the floored size of the gap: 130.7
									// against 100 gives 30. The sign is added as text, a green
									// "(+30)" when higher and a red "(-30)" when lower. Nothing is
									// added when the values are equal or the floored gap is 0.
									if (Game_Control.Attrib_1_Check >= Game_Control.ClickDamage)
									{
										this.attrib_difference = Math.Floor(Game_Control.Attrib_1_Check - Game_Control.ClickDamage);
									}
									else
									{
										this.attrib_difference = Math.Floor(Game_Control.ClickDamage - Game_Control.Attrib_1_Check);
									}
									if (Game_Control.Attrib_1_Check > Game_Control.ClickDamage)
									{
										if ((double)this.attrib_difference != 0.0)
										{
											Game_Control.GC.Inv_Text_Attrib_1.text = Game_Control.GC.Inv_Text_Attrib_1.text + " [00FF00FF][b] (+" + Info_out.FormatNumber((double)this.attrib_difference) + ")";
										}
										else
										{
											Game_Control.GC.Inv_Text_Attrib_1.text = Game_Control.GC.Inv_Text_Attrib_1.text;
										}
									}
									else if (Game_Control.Attrib_1_Check < Game_Control.ClickDamage)
									{
										if ((double)this.attrib_difference != 0.0)
										{
											Game_Control.GC.Inv_Text_Attrib_1.text = Game_Control.GC.Inv_Text_Attrib_1.text + " [FF6666FF][b] (-" + Info_out.FormatNumber((double)this.attrib_difference) + ")";
										}
										else
										{
											Game_Control.GC.Inv_Text_Attrib_1.text = Game_Control.GC.Inv_Text_Attrib_1.text;
										}
									}
									// Type 11 compares Attrib_2 with mercenary slot 12 when that
									// slot has nothing equipped. Every other case compares with
									// the slot whose index equals TypeItem_int.
									if (this.TypeItem_int == 11 && !Mercenary.Selected_Mercenary.Slots_Merc_items[12].isEquiped)
									{
										// Here attrib_difference is signed and not floored: 15
										// against 10 gives 5, and 10 against 15 gives -5. It is
										// printed as it stands with a percent suffix.
										this.attrib_difference = (double)this.Attrib_2 - Mercenary.Selected_Mercenary.Slots_Merc_items[12].Attrib_2;
										if (this.Attrib_2 > Mercenary.Selected_Mercenary.Slots_Merc_items[12].Attrib_2)
										{
											Game_Control.GC.Inv_Text_Attrib_2.text = string.Concat(new object[]
											{
												Game_Control.GC.Inv_Text_Attrib_2.text,
												" [00FF00FF][b] (+",
												this.attrib_difference,
												"%)"
											});
										}
										else if (this.Attrib_2 < Mercenary.Selected_Mercenary.Slots_Merc_items[12].Attrib_2)
										{
											Game_Control.GC.Inv_Text_Attrib_2.text = string.Concat(new object[]
											{
												Game_Control.GC.Inv_Text_Attrib_2.text,
												" [FF6666FF][b] (-",
												this.attrib_difference,
												"%)"
											});
										}
									}
									else
									{
										this.attrib_difference = (double)this.Attrib_2 - Mercenary.Selected_Mercenary.Slots_Merc_items[this.TypeItem_int].Attrib_2;
										if (this.Attrib_2 > Mercenary.Selected_Mercenary.Slots_Merc_items[this.TypeItem_int].Attrib_2)
										{
											// Types 0, 2, 7, 8, 10 and 11 get a percent suffix on
											// the Attrib_2 gap, while other types show the bare
											// number. When the value is lower, the signed negative
											// difference follows the opening bracket.
											if (this.TypeItem_int != 0 && this.TypeItem_int != 2 && this.TypeItem_int != 7 && this.TypeItem_int != 8 && this.TypeItem_int != 10 && this.TypeItem_int != 11)
											{
												Game_Control.GC.Inv_Text_Attrib_2.text = string.Concat(new object[]
												{
													Game_Control.GC.Inv_Text_Attrib_2.text,
													" [00FF00FF][b] (+",
													this.attrib_difference,
													")"
												});
											}
											else
											{
												Game_Control.GC.Inv_Text_Attrib_2.text = string.Concat(new object[]
												{
													Game_Control.GC.Inv_Text_Attrib_2.text,
													" [00FF00FF][b] (+",
													this.attrib_difference,
													"%)"
												});
											}
										}
										else if (this.Attrib_2 < Mercenary.Selected_Mercenary.Slots_Merc_items[this.TypeItem_int].Attrib_2)
										{
											if (this.TypeItem_int != 0 && this.TypeItem_int != 2 && this.TypeItem_int != 7 && this.TypeItem_int != 8 && this.TypeItem_int != 10 && this.TypeItem_int != 11)
											{
												Game_Control.GC.Inv_Text_Attrib_2.text = string.Concat(new object[]
												{
													Game_Control.GC.Inv_Text_Attrib_2.text,
													" [FF6666FF][b] (",
													this.attrib_difference,
													")"
												});
											}
											else
											{
												Game_Control.GC.Inv_Text_Attrib_2.text = string.Concat(new object[]
												{
													Game_Control.GC.Inv_Text_Attrib_2.text,
													" [FF6666FF][b] (",
													this.attrib_difference,
													"%)"
												});
											}
										}
									}
								}
								else
								{
									// Uses the same floored, unsigned comparison as unit 0, but
									// against this mercenary's DPS_Merc.
									if (Game_Control.Attrib_1_Check >= (double)Mercenary.Selected_Mercenary.DPS_Merc)
									{
										this.attrib_difference = Math.Floor(Game_Control.Attrib_1_Check - (double)Mercenary.Selected_Mercenary.DPS_Merc);
									}
									else
									{
										this.attrib_difference = Math.Floor((double)Mercenary.Selected_Mercenary.DPS_Merc - Game_Control.Attrib_1_Check);
									}
									if (Game_Control.Attrib_1_Check > (double)Mercenary.Selected_Mercenary.DPS_Merc)
									{
										if ((double)this.attrib_difference != 0.0)
										{
											Game_Control.GC.Inv_Text_Attrib_1.text = Game_Control.GC.Inv_Text_Attrib_1.text + " [00FF00FF][b] (+" + Info_out.FormatNumber((double)this.attrib_difference) + ")";
										}
										else
										{
											Game_Control.GC.Inv_Text_Attrib_1.text = Game_Control.GC.Inv_Text_Attrib_1.text;
										}
									}
									else if (Game_Control.Attrib_1_Check < (double)Mercenary.Selected_Mercenary.DPS_Merc)
									{
										if ((double)this.attrib_difference != 0.0)
										{
											Game_Control.GC.Inv_Text_Attrib_1.text = Game_Control.GC.Inv_Text_Attrib_1.text + " [FF6666FF][b] (-" + Info_out.FormatNumber((double)this.attrib_difference) + ")";
										}
										else
										{
											Game_Control.GC.Inv_Text_Attrib_1.text = Game_Control.GC.Inv_Text_Attrib_1.text;
										}
									}
								}
							}
						}
						else
						{
							// Equipped item: Unequip is shown and Break hidden, and the attribute
							// texts are written without any comparison.
							NGUITools.SetActive(Game_Control.GC.Button_Equip, false);
							NGUITools.SetActive(Game_Control.GC.Button_Unequip, true);
							if (Game_Control.GC.Button_throwOut.activeSelf)
							{
								NGUITools.SetActive(Game_Control.GC.Button_throwOut, false);
							}
							if (this._gem_inside)
							{
								if (Game_Control.Warehouse_Have < Game_Control.Warehouse_Max)
								{
									Game_Control.GC.Button_Gem_Off.GetComponent<UISprite>().spriteName = "Button Turquoise A2";
									Game_Control.GC.Button_Gem_Off.GetComponent<BoxCollider>().enabled = true;
								}
								else
								{
									Game_Control.GC.Button_Gem_Off.GetComponent<UISprite>().spriteName = "Button Turquoise A2_black";
									Game_Control.GC.Button_Gem_Off.GetComponent<BoxCollider>().enabled = false;
								}
								NGUITools.SetActive(Game_Control.GC.Button_Gem_Off, true);
								// Button_Gem_Off sits at x = 74 here, compared with x = -86 for a
								// warehouse item.
								Game_Control.GC.Button_Gem_Off.transform.localPosition = new Vector2(74f, -226.8f);
							}
							else
							{
								NGUITools.SetActive(Game_Control.GC.Button_Gem_Off, false);
							}
							NGUITools.SetActive(Game_Control.GC.Button_Incrustation, false);
							NGUITools.SetActive(Game_Control.GC.Button_Cancel_Incrustation, false);
							// Unequip is greyed out and its collider disabled while the warehouse
							// count is at or above Warehouse_Max.
							if (Game_Control.Warehouse_Have >= Game_Control.Warehouse_Max)
							{
								Game_Control.GC.Button_Unequip.GetComponent<UISprite>().spriteName = "Button Turquoise A2_black";
								Game_Control.GC.Button_Unequip.GetComponent<BoxCollider>().enabled = false;
							}
							else
							{
								Game_Control.GC.Button_Unequip.GetComponent<UISprite>().spriteName = "Button Turquoise A2";
								Game_Control.GC.Button_Unequip.GetComponent<BoxCollider>().enabled = true;
							}
							NGUITools.SetActive(Game_Control.GC.Button_Break, false);
							if (this.TypeItem_int != 8)
							{
								Game_Control.GC.Inv_Text_Attrib_1.text = string.Format(Localization.Get("type_attrib_" + this.TypeItem_int + "_attrib_1", true), Info_out.FormatNumber(Math.Floor((double)this.Attrib_1 * 100.0)));
							}
							else
							{
								Game_Control.GC.Inv_Text_Attrib_1.text = string.Format(Localization.Get("type_attrib_" + this.TypeItem_int + "_attrib_1", true), Info_out.FormatNumber(this.Attrib_1));
							}
							Game_Control.GC.Inv_Text_Attrib_2.text = string.Format(Localization.Get("type_attrib_" + this.TypeItem_int + "_attrib_2", true), Info_out.FormatNumber(Math.Floor((double)this.Attrib_2)));
						}
						// Quality below 5 hides the extra bonus rows. Quality 5 or 6 shows one
						// row, 7 or 8 shows two, and 9 shows three, each formatted with 0.05 *
						// Rank_Item (0.25 for rank 5). Any other quality leaves the rows as they
						// were.
						if (this.Quality < 5)
						{
							if (Game_Control.GC.Attrib_icon_inventory_3.activeSelf)
							{
								NGUITools.SetActive(Game_Control.GC.Attrib_icon_inventory_3, false);
								NGUITools.SetActive(Game_Control.GC.Attrib_icon_inventory_4, false);
								NGUITools.SetActive(Game_Control.GC.Attrib_icon_inventory_5, false);
							}
						}
						else
						{
							switch (this.Quality)
							{
							case 5:
							case 6:
								if (!Game_Control.GC.Attrib_icon_inventory_3.activeSelf)
								{
									NGUITools.SetActive(Game_Control.GC.Attrib_icon_inventory_3, true);
								}
								Game_Control.GC.Inv_Text_Attrib_3.text = string.Format(Localization.Get("bonus_attrib_" + this.type_attrib_3, true), 0.05 * (double)this.Rank_Item);
								if (Game_Control.GC.Attrib_icon_inventory_4.activeSelf)
								{
									NGUITools.SetActive(Game_Control.GC.Attrib_icon_inventory_4, false);
									NGUITools.SetActive(Game_Control.GC.Attrib_icon_inventory_5, false);
								}
								break;
							case 7:
							case 8:
								if (!Game_Control.GC.Attrib_icon_inventory_4.activeSelf)
								{
									NGUITools.SetActive(Game_Control.GC.Attrib_icon_inventory_3, true);
									NGUITools.SetActive(Game_Control.GC.Attrib_icon_inventory_4, true);
								}
								Game_Control.GC.Inv_Text_Attrib_3.text = string.Format(Localization.Get("bonus_attrib_" + this.type_attrib_3, true), 0.05 * (double)this.Rank_Item);
								Game_Control.GC.Inv_Text_Attrib_4.text = string.Format(Localization.Get("bonus_attrib_" + this.type_attrib_4, true), 0.05 * (double)this.Rank_Item);
								if (Game_Control.GC.Attrib_icon_inventory_5.activeSelf)
								{
									NGUITools.SetActive(Game_Control.GC.Attrib_icon_inventory_5, false);
								}
								break;
							case 9:
								if (!Game_Control.GC.Attrib_icon_inventory_5.activeSelf)
								{
									NGUITools.SetActive(Game_Control.GC.Attrib_icon_inventory_3, true);
									NGUITools.SetActive(Game_Control.GC.Attrib_icon_inventory_4, true);
									NGUITools.SetActive(Game_Control.GC.Attrib_icon_inventory_5, true);
								}
								Game_Control.GC.Inv_Text_Attrib_3.text = string.Format(Localization.Get("bonus_attrib_" + this.type_attrib_3, true), 0.05 * (double)this.Rank_Item);
								Game_Control.GC.Inv_Text_Attrib_4.text = string.Format(Localization.Get("bonus_attrib_" + this.type_attrib_4, true), 0.05 * (double)this.Rank_Item);
								Game_Control.GC.Inv_Text_Attrib_5.text = string.Format(Localization.Get("bonus_attrib_" + this.type_attrib_5, true), 0.05 * (double)this.Rank_Item);
								break;
							}
						}
						// check_anim false marks a selection as active, so this item becomes
						// prevSelectedItem at the end of the method.
						Item.check_anim = false;
						// The previously highlighted slot plays its down animation and returns to
						// resting depths of 108 to 111. This slot is raised to 113 to 118 so NGUI
						// draws it above its neighbours.
						if (Item.prevSelectedItem != null)
						{
							Item.prevSelectedItem.GetComponent<Animation>().Play("an_Slots_inventory_down");
							Item.prevSelectedItem.Item_sprite.depth = 109;
							Item.prevSelectedItem.Quality_back.depth = 108;
							Item.prevSelectedItem.Sprite_Hell.depth = 110;
							Item.prevSelectedItem.Text_Name_Quality_Small.depth = 111;
							if (Item.prevSelectedItem.Text_Name_Quality_Small.parent.GetComponent<UISprite>() != null)
							{
								Item.prevSelectedItem.Text_Name_Quality_Small.parent.GetComponent<UISprite>().depth = 110;
							}
						}
						base.GetComponent<Animation>().Play();
						this.Item_sprite.depth = 116;
						this.Quality_back.depth = 115;
						this.Sprite_Hell.depth = 113;
						this.Text_Name_Quality_Small.depth = 118;
						this.Text_Name_Quality_Small.parent.GetComponent<UISprite>().depth = 117;
						Game_Control.GC.Quality_SelectItem.color = this.Quality_sprite.color;
						NGUITools.SetActive(Game_Control.GC.Info_panel_3, true);
						Game_Control.GC.Inv_Text_NameItem.text = "[b]" + Localization.Get("name_" + this.TypeItem_int + "_" + this.Rank_Item, true);
						if (!Game_Control.GC.Gem_sprite_quality_info_3.gameObject.activeSelf)
						{
							NGUITools.SetActive(Game_Control.GC.Gem_sprite_quality_info_3.gameObject, true);
						}
						Game_Control.GC.Inv_Text_NameItem.transform.localPosition = new Vector2(-5.3f, -10f);
						// QualityItemColor is indexed by Quality - 1, so Quality must be at least
						// 1 here.
						Game_Control.GC.Gem_sprite_quality_info_3.color = Game_Control.GC.QualityItemColor[(int)(this.Quality - 1)];
						// Colour encoding in the name label is switched on only for hell items.
						if (this.isHell)
						{
							Game_Control.GC.Inv_Text_NameItem.supportEncoding = true;
						}
						else
						{
							Game_Control.GC.Inv_Text_NameItem.supportEncoding = false;
						}
					}
					else
					{
						// Second click on the selected slot. The slot drops back to resting
						// depths, the highlight is hidden and moved back under the main camera,
						// and the info panel closes. check_anim true keeps prevSelectedItem null.
						base.GetComponent<Animation>().Play("an_Slots_inventory_down");
						this.Item_sprite.depth = 109;
						this.Quality_back.depth = 108;
						this.Sprite_Hell.depth = 110;
						this.Text_Name_Quality_Small.depth = 111;
						this.Text_Name_Quality_Small.parent.GetComponent<UISprite>().depth = 110;
						Item.prevSelectedItem = null;
						Item.check_anim = true;
						NGUITools.SetActive(Game_Control.GC.SelectedItemInventory.gameObject, false);
						NGUITools.SetActive(Game_Control.GC.Button_Equip, false);
						NGUITools.SetActive(Game_Control.GC.Button_Unequip, false);
						NGUITools.SetActive(Game_Control.GC.Button_Cancel_Incrustation, false);
						Game_Control.GC.SelectedItemInventory.parent = Control_Click.CC.MainCamera.transform;
						NGUITools.SetActive(Game_Control.GC.Info_panel_3, false);
					}
					// The highlight sprites are disabled and then enabled again in the same call,
					// so both SelectedItemInventory sprites and Quality_SelectItem end up enabled
					// on either branch.
					Game_Control.GC.SelectedItemInventory.localScale = new Vector2(1f, 1f);
					UISprite component = Game_Control.GC.SelectedItemInventory.GetComponent<UISprite>();
					bool flag2 = false;
					Game_Control.GC.SelectedItemInventory_Forward.enabled = flag2;
					Game_Control.GC.Quality_SelectItem.enabled = flag2;
					component.enabled = flag2;
					UISprite component2 = Game_Control.GC.SelectedItemInventory.GetComponent<UISprite>();
					flag2 = true;
					Game_Control.GC.SelectedItemInventory_Forward.enabled = flag2;
					Game_Control.GC.Quality_SelectItem.enabled = flag2;
					component2.enabled = flag2;
					if (!Item.check_anim)
					{
						Item.prevSelectedItem = this;
					}
					return;
				}
			}
			else if (this._isGem)
			{
				// Gem outside incrustation mode: the item attribute rows and socket labels are
				// hidden. The gem frame and icon objects are activated but their sprites disabled,
				// leaving only the bonus icons and texts visible, shifted to x = -45.
				if (Game_Control.GC.Text_Gem_empty.gameObject.activeSelf)
				{
					NGUITools.SetActive(Game_Control.GC.Text_Gem_empty.gameObject, false);
				}
				if (Game_Control.GC.Text_no_slot.gameObject.activeSelf)
				{
					NGUITools.SetActive(Game_Control.GC.Text_no_slot.gameObject, false);
				}
				if (Game_Control.GC.Attrib_icon_inventory_1.activeSelf)
				{
					NGUITools.SetActive(Game_Control.GC.Attrib_icon_inventory_1, false);
				}
				if (Game_Control.GC.Attrib_icon_inventory_2.activeSelf)
				{
					NGUITools.SetActive(Game_Control.GC.Attrib_icon_inventory_2, false);
				}
				if (Game_Control.GC.Attrib_icon_inventory_3.activeSelf)
				{
					NGUITools.SetActive(Game_Control.GC.Attrib_icon_inventory_3, false);
				}
				if (Game_Control.GC.Attrib_icon_inventory_4.activeSelf)
				{
					NGUITools.SetActive(Game_Control.GC.Attrib_icon_inventory_4, false);
				}
				if (Game_Control.GC.Attrib_icon_inventory_5.activeSelf)
				{
					NGUITools.SetActive(Game_Control.GC.Attrib_icon_inventory_5, false);
				}
				if (!Game_Control.GC.Gem_ramka_Info_3.activeSelf)
				{
					NGUITools.SetActive(Game_Control.GC.Gem_ramka_Info_3, true);
				}
				if (!Game_Control.GC.Gem_Info_3.gameObject.activeSelf)
				{
					NGUITools.SetActive(Game_Control.GC.Gem_Info_3.gameObject, true);
				}
				Game_Control.GC.Gem_ramka_Info_3.GetComponent<UISprite>().enabled = false;
				Game_Control.GC.Gem_Info_3.enabled = false;
				Game_Control.GC.Gem_Info_3.transform.localPosition = new Vector2(-45f, 0f);
				// Bonus text uses the gem's own TypeItem_int and Rank_Item, with the same
				// multipliers as for a gem inside an item.
				if (this.TypeItem_int == 20)
				{
					Game_Control.GC.Gem_icon_bonus.spriteName = "Attack_icon";
					NGUITools.SetActive(Game_Control.GC.Gem_icon_bonus_2.gameObject, false);
					NGUITools.SetActive(Game_Control.GC.Gem_icon_bonus_3.gameObject, false);
					Game_Control.GC.Text_Gem_bonus_1.text = string.Format(Localization.Get("gem_inventory_info_" + this.TypeItem_int, true), 3 * this.Rank_Item);
				}
				else if (this.TypeItem_int == 21)
				{
					Game_Control.GC.Gem_icon_bonus.spriteName = "Hammer";
					NGUITools.SetActive(Game_Control.GC.Gem_icon_bonus_2.gameObject, false);
					NGUITools.SetActive(Game_Control.GC.Gem_icon_bonus_3.gameObject, false);
					Game_Control.GC.Text_Gem_bonus_1.text = string.Format(Localization.Get("gem_inventory_info_" + this.TypeItem_int, true), 0.06 * (double)this.Rank_Item);
				}
				else if (this.TypeItem_int == 22)
				{
					Game_Control.GC.Gem_icon_bonus.spriteName = "Coin_gold";
					NGUITools.SetActive(Game_Control.GC.Gem_icon_bonus_2.gameObject, false);
					NGUITools.SetActive(Game_Control.GC.Gem_icon_bonus_3.gameObject, false);
					Game_Control.GC.Text_Gem_bonus_1.text = string.Format(Localization.Get("gem_inventory_info_" + this.TypeItem_int, true), 3 * this.Rank_Item);
				}
				else if (this.TypeItem_int == 23)
				{
					NGUITools.SetActive(Game_Control.GC.Gem_icon_bonus_2.gameObject, true);
					NGUITools.SetActive(Game_Control.GC.Gem_icon_bonus_3.gameObject, true);
					Game_Control.GC.Gem_icon_bonus.spriteName = "Attack_icon";
					Game_Control.GC.Text_Gem_bonus_1.text = string.Format(Localization.Get("gem_inventory_info_" + this.TypeItem_int, true), this.Rank_Item) + "%";
					Game_Control.GC.Text_Gem_bonus_2.text = string.Format(Localization.Get("gem_inventory_info_" + this.TypeItem_int, true), this.Rank_Item) + "%";
					Game_Control.GC.Text_Gem_bonus_3.text = string.Format(Localization.Get("gem_inventory_info_" + this.TypeItem_int, true), 0.02 * (double)this.Rank_Item);
				}
				if (Game_Control.GC.Button_Gem_Off.activeSelf)
				{
					NGUITools.SetActive(Game_Control.GC.Button_Gem_Off, false);
				}
				// As on the item path, SelectedItem is set before the toggle test, so it stays on
				// this gem even when the click deselects it.
				Item.SelectedItem = this;
				if (Game_Control.GC.SelectedItemInventory.transform.parent != base.transform)
				{
					if (!Game_Control.GC.SelectedItemInventory.gameObject.activeSelf)
					{
						NGUITools.SetActive(Game_Control.GC.SelectedItemInventory.gameObject, true);
					}
					Game_Control.GC.SelectedItemInventory.parent = base.transform;
					Game_Control.GC.SelectedItemInventory.localPosition = Vector3.zero;
					Item.check_anim = false;
					if (Item.prevSelectedItem != null)
					{
						Item.prevSelectedItem.GetComponent<Animation>().Play("an_Slots_inventory_down");
						Item.prevSelectedItem.Item_sprite.depth = 109;
						Item.prevSelectedItem.Text_Name_Quality_Small.depth = 111;
						// Text_GemCount may be null on the previous slot, so its depth is reset
						// only when it exists.
						if (Item.prevSelectedItem.Text_GemCount != null)
						{
							Item.prevSelectedItem.Text_GemCount.depth = 111;
						}
						if (Item.prevSelectedItem.Text_Name_Quality_Small.parent.GetComponent<UISprite>() != null)
						{
							Item.prevSelectedItem.Text_Name_Quality_Small.parent.GetComponent<UISprite>().depth = 110;
						}
					}
					base.GetComponent<Animation>().Play();
					this.Item_sprite.depth = 116;
					this.Text_Name_Quality_Small.depth = 118;
					if (this.Text_GemCount != null)
					{
						this.Text_GemCount.depth = 118;
					}
					this.Text_Name_Quality_Small.parent.GetComponent<UISprite>().depth = 117;
					// With the gem panel open, selecting a gem fills the upgrade view. It shows
					// current and next-rank icons (Rank_Item + 1) in the gem's type colour, the
					// gold cost Craft_Gold_Cost_Gem[rank] against current gold, and the click cost
					// Craft_Click_Cost[rank] times 5.
					if (Control_Panel.openedPanel_1 != null && Control_Panel.openedPanel_1.name == "Button_Close_Gem_Panel")
					{
						if (!Game_Control.GC.Upgrade_Gem_Folder.activeSelf)
						{
							NGUITools.SetActive(Game_Control.GC.Upgrade_Gem_Folder, true);
						}
						Game_Control.GC.shadow_Icon_Craft_Upgrade_Gem_Need_gems.spriteName = "gem_" + this.Rank_Item;
						Game_Control.GC.Icon_Craft_Upgrade_Gem_Need_gems.spriteName = Game_Control.GC.shadow_Icon_Craft_Upgrade_Gem_Need_gems.spriteName;
						Game_Control.GC.Icon_Upgrade_Gem_Current.spriteName = Game_Control.GC.Icon_Craft_Upgrade_Gem_Need_gems.spriteName;
						Game_Control.GC.Icon_Upgrade_Gem_Next.spriteName = "gem_" + (this.Rank_Item + 1);
						Game_Control.GC.Icon_Upgrade_Gem_Current.color = (Game_Control.GC.Icon_Upgrade_Gem_Next.color = (Game_Control.GC.Icon_Craft_Upgrade_Gem_Need_gems.color = Game_Control.GC.Color_type_gem[(int)(this.TypeItem_int - 20)]));
						Game_Control.GC.Text_Current_Level_Upgrade_Gem.text = string.Format(Localization.Get("lvl_gem", true), this.Rank_Item);
						Game_Control.GC.Text_Next_Level_Upgrade_Gem.text = string.Format(Localization.Get("lvl_gem_up", true), this.Rank_Item + 1);
						Game_Control.GC.Text_Gem_Name_Craft_panel.text = Localization.Get("name_gem_" + this.TypeItem_int, true);
						Game_Control.GC.Text_Craft_NeedGoldToCraft_Upgrade_Gem.text = "[b]" + Info_out.FormatNumber(Math.Floor(Table_formula.Craft_Gold_Cost_Gem[(int)this.Rank_Item])) + " / " + Info_out.FormatNumber(Game_Control.Gold);
						// The format "{0:#,###0}" groups thousands using the current culture, so a
						// click cost of 2000 times 5 prints as 10,000 in an English culture.
						Game_Control.GC.Text_Craft_NeedClickToCraft_Gem.text = "[b]" + string.Format("{0:#,###0}", (double)Table_formula.Craft_Click_Cost[(int)this.Rank_Item] * 5.0);
						// Button_Plus_one_more is called only after all the upgrade labels are
						// set.
						this.Button_Plus_one_more();
					}
					else
					{
						// Outside the gem panel, the info panel shows the gem's name and level.
						// Throw Out and Incrustation are offered, while Equip, Unequip and Break
						// are hidden.
						if (Game_Control.GC.Gem_sprite_quality_info_3.gameObject.activeSelf)
						{
							NGUITools.SetActive(Game_Control.GC.Gem_sprite_quality_info_3.gameObject, false);
						}
						Game_Control.GC.Inv_Text_NameItem.transform.localPosition = new Vector2(-29f, -10f);
						NGUITools.SetActive(Game_Control.GC.Button_throwOut, true);
						if (Game_Control.GC.Button_Break.activeSelf)
						{
							NGUITools.SetActive(Game_Control.GC.Button_Break, false);
						}
						NGUITools.SetActive(Game_Control.GC.Info_panel_3, true);
						Game_Control.GC.Inv_Text_NameItem.text = Localization.Get("name_gem_" + this.TypeItem_int, true) + ", " + string.Format(Localization.Get("lvl_gem", true), this.Rank_Item);
						Game_Control.GC.Inv_Text_NameItem.supportEncoding = false;
						if (Game_Control.GC.Attrib_icon_inventory_2.activeSelf)
						{
							NGUITools.SetActive(Game_Control.GC.Attrib_icon_inventory_2, false);
						}
						if (Game_Control.GC.Attrib_icon_inventory_3.activeSelf)
						{
							NGUITools.SetActive(Game_Control.GC.Attrib_icon_inventory_3, false);
						}
						if (Game_Control.GC.Attrib_icon_inventory_4.activeSelf)
						{
							NGUITools.SetActive(Game_Control.GC.Attrib_icon_inventory_4, false);
						}
						if (Game_Control.GC.Attrib_icon_inventory_5.activeSelf)
						{
							NGUITools.SetActive(Game_Control.GC.Attrib_icon_inventory_5, false);
						}
						NGUITools.SetActive(Game_Control.GC.Button_Equip, false);
						NGUITools.SetActive(Game_Control.GC.Button_Unequip, false);
						NGUITools.SetActive(Game_Control.GC.Button_Incrustation, true);
						NGUITools.SetActive(Game_Control.GC.Button_Cancel_Incrustation, false);
					}
				}
				else
				{
					// Deselecting a gem also hides the upgrade view when the gem panel is the open
					// panel.
					base.GetComponent<Animation>().Play("an_Slots_inventory_down");
					this.Item_sprite.depth = 109;
					this.Text_Name_Quality_Small.depth = 111;
					if (this.Text_GemCount != null)
					{
						this.Text_GemCount.depth = 111;
					}
					this.Text_Name_Quality_Small.parent.GetComponent<UISprite>().depth = 110;
					Item.prevSelectedItem = null;
					Item.check_anim = true;
					NGUITools.SetActive(Game_Control.GC.SelectedItemInventory.gameObject, false);
					Game_Control.GC.SelectedItemInventory.parent = Control_Click.CC.MainCamera.transform;
					NGUITools.SetActive(Game_Control.GC.Info_panel_3, false);
					if (Control_Panel.openedPanel_1.name == "Button_Close_Gem_Panel" && Game_Control.GC.Upgrade_Gem_Folder.activeSelf)
					{
						NGUITools.SetActive(Game_Control.GC.Upgrade_Gem_Folder, false);
					}
				}
				// Unlike the item path, Quality_SelectItem is disabled here and not enabled again,
				// so a selected gem shows no quality frame.
				Game_Control.GC.SelectedItemInventory.localScale = new Vector2(1f, 1f);
				UISprite component3 = Game_Control.GC.SelectedItemInventory.GetComponent<UISprite>();
				bool flag2 = false;
				Game_Control.GC.SelectedItemInventory_Forward.enabled = flag2;
				Game_Control.GC.Quality_SelectItem.enabled = flag2;
				component3.enabled = flag2;
				UISprite component4 = Game_Control.GC.SelectedItemInventory.GetComponent<UISprite>();
				flag2 = true;
				Game_Control.GC.SelectedItemInventory_Forward.enabled = flag2;
				component4.enabled = flag2;
				if (!Item.check_anim)
				{
					Item.prevSelectedItem = this;
				}
			}
		}
	}
}
