using System;
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;
using Random = UnityEngine.Random;
#if UNITY_IOS
using UnityEngine.Advertisements.IOS;
#endif
#if UNITY_ANDROID
using UnityEngine.Advertisements.Android;
#endif




public partial class Game_Control : MonoBehaviour
{
	public void CheckBonusCraft()
	{
		// просчет бонуса
		Control_Click.Craft_for_click = (ObscuredDouble)1;
		Gem_Bonus_Damage = (ObscuredDouble)0d;
		Gem_Bonus_Gold = (ObscuredDouble)0d;
		Gem_Bonus_Craft = (ObscuredDouble)0d;
		// добиваем оружие
		bonus_craft_gem_green = (ObscuredDouble)0d;
		bonus_craft_gem_red = (ObscuredDouble)0d;
		bonus_craft_gem_yellow = (ObscuredDouble)0d;
		bonus_craft_gem_blue = (ObscuredDouble)0d;
		bonus_craft_weapon = (ObscuredDouble)0d;
		bonus_craft_shoulderpad = (ObscuredDouble) 0d;
		bonus_craft_shinpad = (ObscuredDouble)0d;
		bonus_craft_ring = (ObscuredDouble)0d;
		bonus_craft_necklace = (ObscuredDouble)0d;
		bonus_craft_helmet = (ObscuredDouble)0d;
		bonus_craft_bracer = (ObscuredDouble)0d;
		bonus_craft_boots = (ObscuredDouble)0d;
		bonus_craft_belts = (ObscuredDouble)0d;
		bonus_craft_armor = (ObscuredDouble)0d;
		// +0,25 за уровень таланта
		if (Craft_Control.ItemCraft_Type == Items.wep_axe)
		{
			Control_Click.Craft_for_click += Talants_List[0].Level * 0.25;
		}
		else if (Craft_Control.ItemCraft_Type == Items.armor)
		{
			Control_Click.Craft_for_click += Talants_List[1].Level * 0.25;
		}
		else if (Craft_Control.ItemCraft_Type == Items.shinpad)
		{
			Control_Click.Craft_for_click += Talants_List[2].Level * 0.25;
		}
		else if (Craft_Control.ItemCraft_Type == Items.helmet)
		{
			Control_Click.Craft_for_click += Talants_List[3].Level * 0.25;
		}
		else if (Craft_Control.ItemCraft_Type == Items.shoulderpad)
		{
			Control_Click.Craft_for_click += Talants_List[4].Level * 0.25;
		}
		else if (Craft_Control.ItemCraft_Type == Items.bracer)
		{
			Control_Click.Craft_for_click += Talants_List[5].Level * 0.25;
		}
		else if (Craft_Control.ItemCraft_Type == Items.boots)
		{
			Control_Click.Craft_for_click += Talants_List[6].Level * 0.25;
		}
		else if (Craft_Control.ItemCraft_Type == Items.belt)
		{
			Control_Click.Craft_for_click += Talants_List[7].Level * 0.25;
		}
		else if (Craft_Control.ItemCraft_Type == Items.Necklace)
		{
			Control_Click.Craft_for_click += Talants_List[8].Level * 0.25;
		}
		else if (Craft_Control.ItemCraft_Type == Items.ring)
		{
			Control_Click.Craft_for_click += Talants_List[9].Level * 0.25;
		}
		else if (Craft_Control.ItemCraft_Type == Items.wep_axe_norefining)
		{
			Control_Click.Craft_for_click += Talants_List[20].Level * 0.25;
		}
		else if (Craft_Control.ItemCraft_Type ==  Items.helmet_norefining)
		{
			Control_Click.Craft_for_click += Talants_List[21].Level * 0.25;
		}
		else if (Craft_Control.ItemCraft_Type ==  Items.boots_norefining)
		{
			Control_Click.Craft_for_click += Talants_List[22].Level * 0.25;
		}
		else if (Craft_Control.ItemCraft_Type == Items.armor_norefining)
		{
			Control_Click.Craft_for_click += Talants_List[23].Level * 0.25;
		}

		var craftBeforeMercs = Control_Click.Craft_for_click;
		// второй цикл с учетом калечкуляции наемников
		for (int j = 0; j < AllMercenary.Length; j++)
		{
			if (AllMercenary[j].is_open)
			{
				
                    // записываем разовые бонусы - рольку от предметов мерсов
                    for (int k = 0; k < AllMercenary[j].Slots_Merc_items.Length; k++)
					{
						if (AllMercenary[j].Slots_Merc_items[k]._gem_inside)
						{
							if (AllMercenary[j].Slots_Merc_items[k].gem_inside_type == Items.Gem_Damage)
							{
								Gem_Bonus_Damage += AllMercenary[j].Slots_Merc_items[k].gem_inside_rank * 0.0300d;
							}
							else if (AllMercenary[j].Slots_Merc_items[k].gem_inside_type == Items.Gem_Crit_Chance)
							{
								Gem_Bonus_Craft += AllMercenary[j].Slots_Merc_items[k].gem_inside_rank * 0.0600d;
							}
							else if (AllMercenary[j].Slots_Merc_items[k].gem_inside_type == Items.Gem_Gold)
							{
								Gem_Bonus_Gold += AllMercenary[j].Slots_Merc_items[k].gem_inside_rank * 0.0300d;
							}
							else if (AllMercenary[j].Slots_Merc_items[k].gem_inside_type == Items.Gem_All)
							{
								Gem_Bonus_Damage += AllMercenary[j].Slots_Merc_items[k].gem_inside_rank *  0.0100d;
								Gem_Bonus_Gold += AllMercenary[j].Slots_Merc_items[k].gem_inside_rank *  0.0100d;
								Gem_Bonus_Craft += AllMercenary[j].Slots_Merc_items[k].gem_inside_rank *  0.0200d;
							}
						}
						// оббегаем и уникальные категории
						// если эпик наемник или класика
						if (AllMercenary[j].Slots_Merc_items[k].Quality == 5 || //Items.Epic
						    AllMercenary[j].Slots_Merc_items[k].Quality == 6) // Items.Against_Craft
						{
							//соответственно 0.01 d физа и 0.05 стоячка то
							if (AllMercenary[j].Slots_Merc_items[k].type_attrib_3 == Items.wep_axe)
							{
								if (AllMercenary[j].NumberUnit != 0)
									bonus_craft_weapon += (double) 0.01 * AllMercenary[j].Slots_Merc_items[k].Rank_Item;
								else
									bonus_craft_weapon += (double) 0.05 * AllMercenary[j].Slots_Merc_items[k].Rank_Item;

								if (Craft_Control.ItemCraft_Type == Items.wep_axe)
								{
									Control_Click.Craft_for_click += bonus_craft_weapon;
								}
							}
							else if (AllMercenary[j].Slots_Merc_items[k].type_attrib_3 == Items.armor)
							{
								if (AllMercenary[j].NumberUnit != 0)
									bonus_craft_armor += (double) 0.01 * AllMercenary[j].Slots_Merc_items[k].Rank_Item;
								else
									bonus_craft_armor += (double) 0.05 * AllMercenary[j].Slots_Merc_items[k].Rank_Item;
								if (Craft_Control.ItemCraft_Type == Items.armor)
								{
									Control_Click.Craft_for_click += bonus_craft_armor;
								}
							}
							else if (AllMercenary[j].Slots_Merc_items[k].type_attrib_3 == Items.shinpad)
							{
								if (AllMercenary[j].NumberUnit != 0)
									bonus_craft_shinpad += (double) 0.01 * AllMercenary[j].Slots_Merc_items[k].Rank_Item;
								else
									bonus_craft_shinpad += (double) 0.05 * AllMercenary[j].Slots_Merc_items[k].Rank_Item;
								if (Craft_Control.ItemCraft_Type == Items.shinpad)
								{
									Control_Click.Craft_for_click += bonus_craft_shinpad;
								}
							}
							else if (AllMercenary[j].Slots_Merc_items[k].type_attrib_3 == Items.helmet)
							{
								if (AllMercenary[j].NumberUnit != 0)
									bonus_craft_helmet += (double) 0.01 * AllMercenary[j].Slots_Merc_items[k].Rank_Item;
								else
									bonus_craft_helmet += (double) 0.05 * AllMercenary[j].Slots_Merc_items[k].Rank_Item;
								if (Craft_Control.ItemCraft_Type == Items.helmet)
								{
									Control_Click.Craft_for_click += bonus_craft_helmet;
								}
							}
							else if (AllMercenary[j].Slots_Merc_items[k].type_attrib_3 == Items.shoulderpad)
							{
								if (AllMercenary[j].NumberUnit != 0)
									bonus_craft_shoulderpad += (double) 0.01 * AllMercenary[j].Slots_Merc_items[k].Rank_Item;
								else
									bonus_craft_shoulderpad += (double) 0.05 * AllMercenary[j].Slots_Merc_items[k].Rank_Item;
								if (Craft_Control.ItemCraft_Type == Items.shoulderpad)
								{
									Control_Click.Craft_for_click += bonus_craft_shoulderpad;
								}
							}
							else if (AllMercenary[j].Slots_Merc_items[k].type_attrib_3 == Items.bracer)
							{
								if (AllMercenary[j].NumberUnit != 0)
									bonus_craft_bracer += (double) 0.01 * AllMercenary[j].Slots_Merc_items[k].Rank_Item;
								else
									bonus_craft_bracer += (double) 0.05 * AllMercenary[j].Slots_Merc_items[k].Rank_Item;
								if (Craft_Control.ItemCraft_Type == Items.bracer)
								{
									Control_Click.Craft_for_click += bonus_craft_bracer;
								}
							}
							else if (AllMercenary[j].Slots_Merc_items[k].type_attrib_3 == Items.boots)
							{
								if (AllMercenary[j].NumberUnit != 0)
									bonus_craft_boots += (double) 0.01 * AllMercenary[j].Slots_Merc_items[k].Rank_Item;
								else
									bonus_craft_boots += (double) 0.05 * AllMercenary[j].Slots_Merc_items[k].Rank_Item;
								if (Craft_Control.ItemCraft_Type == Items.boots)
								{
									Control_Click.Craft_for_click += bonus_craft_boots;
								}
							}
							else if (AllMercenary[j].Slots_Merc_items[k].type_attrib_3 == Items.belt)
							{
								if (AllMercenary[j].NumberUnit != 0)
									bonus_craft_belts += (double) 0.01 * AllMercenary[j].Slots_Merc_items[k].Rank_Item;
								else
									bonus_craft_belts += (double) 0.05 * AllMercenary[j].Slots_Merc_items[k].Rank_Item;
								if (Craft_Control.ItemCraft_Type == Items.belt)
									Control_Click.Craft_for_click += bonus_craft_belts;
							}
							else if (AllMercenary[j].Slots_Merc_items[k].type_attrib_3 == Items.ring)
							{
								if (AllMercenary[j].NumberUnit != 0)
									bonus_craft_ring += (double) 0.01 * AllMercenary[j].Slots_Merc_items[k].Rank_Item;
								else
									bonus_craft_ring += (double) 0.05 * AllMercenary[j].Slots_Merc_items[k].Rank_Item;
								if (Craft_Control.ItemCraft_Type == Items.ring)
								{
									Control_Click.Craft_for_click += bonus_craft_ring;
								}
							}
							else if (AllMercenary[j].Slots_Merc_items[k].type_attrib_3 == Items.Necklace)
							{
								if (AllMercenary[j].NumberUnit != 0)
									bonus_craft_necklace += (double) 0.01 * AllMercenary[j].Slots_Merc_items[k].Rank_Item;
								else
									bonus_craft_necklace += (double) 0.05 * AllMercenary[j].Slots_Merc_items[k].Rank_Item;
								if (Craft_Control.ItemCraft_Type == Items.Necklace)
								{
									Control_Click.Craft_for_click += bonus_craft_necklace;
								}
							}
						}

						// если Icons_Inventory.Legendary or Icons_Inventory.Rare
						if (AllMercenary[j].Slots_Merc_items[k].Quality == 7 ||
						    AllMercenary[j].Slots_Merc_items[k].Quality == 8)
						{
							// атрибут 3
							if (AllMercenary[j].Slots_Merc_items[k].type_attrib_3 == Items.wep_axe)
							{
								if (AllMercenary[j].NumberUnit != 0)
									bonus_craft_weapon += (double) (0.01 * AllMercenary[j].Slots_Merc_items[k].Rank_Item);
								else
									bonus_craft_weapon += (double) (0.05 * AllMercenary[j].Slots_Merc_items[k].Rank_Item);
								if (Craft_Control.ItemCraft_Type == Items.wep_axe)
									Control_Click.Craft_for_click += bonus_craft_weapon;
							}

							if (AllMercenary[j].Slots_Merc_items[k].type_attrib_4 == Items.wep_axe)
							{
								if (AllMercenary[j].NumberUnit != 0)
									bonus_craft_weapon += (double) (0.01 * AllMercenary[j].Slots_Merc_items[k].Rank_Item);
								else
									bonus_craft_weapon += (double) (0.05 * AllMercenary[j].Slots_Merc_items[k].Rank_Item);
								if (Craft_Control.ItemCraft_Type == Items.wep_axe)
									Control_Click.Craft_for_click += bonus_craft_weapon;
							}

							if (AllMercenary[j].Slots_Merc_items[k].type_attrib_3 == Items.armor)
							{
								if (AllMercenary[j].NumberUnit != 0)
									bonus_craft_armor += (double) (0.01 * AllMercenary[j].Slots_Merc_items[k].Rank_Item);
								else
									bonus_craft_armor += (double) (0.05 * AllMercenary[j].Slots_Merc_items[k].Rank_Item);
								if (Craft_Control.ItemCraft_Type == Items.armor)
									Control_Click.Craft_for_click += bonus_craft_armor;
							}

							if (AllMercenary[j].Slots_Merc_items[k].type_attrib_4 == Items.armor)
							{
								if (AllMercenary[j].NumberUnit != 0)
									bonus_craft_armor += (double) (0.01 * AllMercenary[j].Slots_Merc_items[k].Rank_Item);
								else
									bonus_craft_armor += (double) (0.05 * AllMercenary[j].Slots_Merc_items[k].Rank_Item);
								if (Craft_Control.ItemCraft_Type == Items.armor)
									Control_Click.Craft_for_click += bonus_craft_armor;
							}

							if (AllMercenary[j].Slots_Merc_items[k].type_attrib_3 == Items.shinpad)
							{
								if (AllMercenary[j].NumberUnit != 0)
									bonus_craft_shinpad += (double) (0.01 * AllMercenary[j].Slots_Merc_items[k].Rank_Item);
								else
									bonus_craft_shinpad += (double) (0.05 * AllMercenary[j].Slots_Merc_items[k].Rank_Item);
								if (Craft_Control.ItemCraft_Type == Items.shinpad)
									Control_Click.Craft_for_click += bonus_craft_shinpad;
							}

							if (AllMercenary[j].Slots_Merc_items[k].type_attrib_4 == Items.shinpad)
							{
								if (AllMercenary[j].NumberUnit != 0)
									bonus_craft_shinpad += (double) (0.01 * AllMercenary[j].Slots_Merc_items[k].Rank_Item);
								else
									bonus_craft_shinpad += (double) (0.05 * AllMercenary[j].Slots_Merc_items[k].Rank_Item);
								if (Craft_Control.ItemCraft_Type == Items.shinpad)
									Control_Click.Craft_for_click += bonus_craft_shinpad;
							}

							if (AllMercenary[j].Slots_Merc_items[k].type_attrib_3 == Items.helmet)
							{
								if (AllMercenary[j].NumberUnit != 0)
									bonus_craft_helmet += (double) (0.01 * AllMercenary[j].Slots_Merc_items[k].Rank_Item);
								else
									bonus_craft_helmet += (double) (0.05 * AllMercenary[j].Slots_Merc_items[k].Rank_Item);
								if (Craft_Control.ItemCraft_Type == Items.helmet)
									Control_Click.Craft_for_click += bonus_craft_helmet;
							}

							if (AllMercenary[j].Slots_Merc_items[k].type_attrib_4 == Items.helmet)
							{
								if (AllMercenary[j].NumberUnit != 0)
									bonus_craft_helmet += (double) (0.01 * AllMercenary[j].Slots_Merc_items[k].Rank_Item);
								else
									bonus_craft_helmet += (double) (0.05 * AllMercenary[j].Slots_Merc_items[k].Rank_Item);
								if (Craft_Control.ItemCraft_Type == Items.helmet)
									Control_Click.Craft_for_click += bonus_craft_helmet;
							}

							if (AllMercenary[j].Slots_Merc_items[k].type_attrib_3 == Items.shoulderpad)
							{
								if (AllMercenary[j].NumberUnit != 0)
									bonus_craft_shoulderpad += (double) (0.01 * AllMercenary[j].Slots_Merc_items[k].Rank_Item);
								else
									bonus_craft_shoulderpad += (double) (0.05 * AllMercenary[j].Slots_Merc_items[k].Rank_Item);
								if (Craft_Control.ItemCraft_Type == Items.shoulderpad)
									Control_Click.Craft_for_click += bonus_craft_shoulderpad;
							}

							if (AllMercenary[j].Slots_Merc_items[k].type_attrib_4 == Items.shoulderpad)
							{
								if (AllMercenary[j].NumberUnit != 0)
									bonus_craft_shoulderpad += (double) (0.01 * AllMercenary[j].Slots_Merc_items[k].Rank_Item);
								else
									bonus_craft_shoulderpad += (double) (0.05 * AllMercenary[j].Slots_Merc_items[k].Rank_Item);
								if (Craft_Control.ItemCraft_Type == Items.shoulderpad)
									Control_Click.Craft_for_click += bonus_craft_shoulderpad;
							}

							if (AllMercenary[j].Slots_Merc_items[k].type_attrib_3 == Items.bracer)
							{
								if (AllMercenary[j].NumberUnit != 0)
									bonus_craft_bracer += (double) (0.01 * AllMercenary[j].Slots_Merc_items[k].Rank_Item);
								else
									bonus_craft_bracer += (double) (0.05 * AllMercenary[j].Slots_Merc_items[k].Rank_Item);
								if (Craft_Control.ItemCraft_Type == Items.bracer)
									Control_Click.Craft_for_click += bonus_craft_bracer;
							}

							if (AllMercenary[j].Slots_Merc_items[k].type_attrib_4 == Items.bracer)
							{
								if (AllMercenary[j].NumberUnit != 0)
									bonus_craft_bracer += (double) (0.01 * AllMercenary[j].Slots_Merc_items[k].Rank_Item);
								else
									bonus_craft_bracer += (double) (0.05 * AllMercenary[j].Slots_Merc_items[k].Rank_Item);
								if (Craft_Control.ItemCraft_Type == Items.bracer)
									Control_Click.Craft_for_click += bonus_craft_bracer;
							}

							if (AllMercenary[j].Slots_Merc_items[k].type_attrib_3 == Items.boots)
							{
								if (AllMercenary[j].NumberUnit != 0)
									bonus_craft_boots += (double) (0.01 * AllMercenary[j].Slots_Merc_items[k].Rank_Item);
								else
									bonus_craft_boots += (double) (0.05 * AllMercenary[j].Slots_Merc_items[k].Rank_Item);
								if (Craft_Control.ItemCraft_Type == Items.boots)
									Control_Click.Craft_for_click += bonus_craft_boots;
							}

							if (AllMercenary[j].Slots_Merc_items[k].type_attrib_4 == Items.boots)
							{
								if (AllMercenary[j].NumberUnit != 0)
									bonus_craft_boots += (double) (0.01 * AllMercenary[j].Slots_Merc_items[k].Rank_Item);
								else
									bonus_craft_boots += (double) (0.05 * AllMercenary[j].Slots_Merc_items[k].Rank_Item);
								if (Craft_Control.ItemCraft_Type == Items.boots)
									Control_Click.Craft_for_click += bonus_craft_boots;
							}

							if (AllMercenary[j].Slots_Merc_items[k].type_attrib_3 == Items.belt)
							{
								if (AllMercenary[j].NumberUnit != 0)
									bonus_craft_belts += (double) (0.01 * AllMercenary[j].Slots_Merc_items[k].Rank_Item);
								else
									bonus_craft_belts += (double) (0.05 * AllMercenary[j].Slots_Merc_items[k].Rank_Item);
								if (Craft_Control.ItemCraft_Type == Items.belt)
									Control_Click.Craft_for_click += bonus_craft_belts;
							}

							if (AllMercenary[j].Slots_Merc_items[k].type_attrib_4 == Items.belt)
							{
								if (AllMercenary[j].NumberUnit != 0)
									bonus_craft_belts += (double) (0.01 * AllMercenary[j].Slots_Merc_items[k].Rank_Item);
								else
									bonus_craft_belts += (double) (0.05 * AllMercenary[j].Slots_Merc_items[k].Rank_Item);
								if (Craft_Control.ItemCraft_Type == Items.belt)
									Control_Click.Craft_for_click += bonus_craft_belts;
							}

							if (AllMercenary[j].Slots_Merc_items[k].type_attrib_3 == Items.ring)
							{
								if (AllMercenary[j].NumberUnit != 0)
									bonus_craft_ring += (double) (0.01 * AllMercenary[j].Slots_Merc_items[k].Rank_Item);
								else
									bonus_craft_ring += (double) (0.05 * AllMercenary[j].Slots_Merc_items[k].Rank_Item);
								if (Craft_Control.ItemCraft_Type == Items.ring)
									Control_Click.Craft_for_click += bonus_craft_ring;
							}

							if (AllMercenary[j].Slots_Merc_items[k].type_attrib_4 == Items.ring)
							{
								if (AllMercenary[j].NumberUnit != 0)
									bonus_craft_ring += (double) (0.01 * AllMercenary[j].Slots_Merc_items[k].Rank_Item);
								else
									bonus_craft_ring += (double) (0.05 * AllMercenary[j].Slots_Merc_items[k].Rank_Item);
								if (Craft_Control.ItemCraft_Type == Items.ring)
									Control_Click.Craft_for_click += bonus_craft_ring;
							}

							if (AllMercenary[j].Slots_Merc_items[k].type_attrib_3 == Items.Necklace)
							{
								if (AllMercenary[j].NumberUnit != 0)
									bonus_craft_necklace += (double) (0.01 * AllMercenary[j].Slots_Merc_items[k].Rank_Item);
								else
									bonus_craft_necklace += (double) (0.05 * AllMercenary[j].Slots_Merc_items[k].Rank_Item);
								if (Craft_Control.ItemCraft_Type == Items.Necklace)
								{
										Control_Click.Craft_for_click += bonus_craft_necklace;
								}
							}

							if (AllMercenary[j].Slots_Merc_items[k].type_attrib_4 == Items.Necklace)
							{
								if (AllMercenary[j].NumberUnit != 0)
									bonus_craft_necklace += (double) (0.01 * AllMercenary[j].Slots_Merc_items[k].Rank_Item);
								else
									bonus_craft_necklace += (double) (0.05 * AllMercenary[j].Slots_Merc_items[k].Rank_Item);
								if (Craft_Control.ItemCraft_Type == Items.Necklace)
								{
										Control_Click.Craft_for_click += bonus_craft_necklace;
								}
							}
						}

                        // если LE/SE
                        if (AllMercenary[j].Slots_Merc_items[k].Quality == 9)
						{
							//атрибут 3
							if (AllMercenary[j].Slots_Merc_items[k].type_attrib_3 == Items.wep_axe)
							{
								if (AllMercenary[j].NumberUnit != 0)
									bonus_craft_weapon += (double) 0.01 * AllMercenary[j].Slots_Merc_items[k].Rank_Item;
								else
									bonus_craft_weapon += (double) 0.05 * AllMercenary[j].Slots_Merc_items[k].Rank_Item;
								if (Craft_Control.ItemCraft_Type == Items.wep_axe)
								{
									Control_Click.Craft_for_click += bonus_craft_weapon;
								}
							}

							// атрибут 4
							if (AllMercenary[j].Slots_Merc_items[k].type_attrib_4 == Items.wep_axe)
							{
								if (AllMercenary[j].NumberUnit != 0)
									bonus_craft_weapon += (double) 0.01 * AllMercenary[j].Slots_Merc_items[k].Rank_Item;
								else
									bonus_craft_weapon += (double) 0.05 * AllMercenary[j].Slots_Merc_items[k].Rank_Item;
								if (Craft_Control.ItemCraft_Type == Items.wep_axe)
								{
									Control_Click.Craft_for_click += bonus_craft_weapon;
								}
							}

							// атрибут 5
							if (AllMercenary[j].Slots_Merc_items[k].type_attrib_5 == Items.wep_axe)
							{
								if (AllMercenary[j].NumberUnit != 0)
									bonus_craft_weapon += (double) 0.01 * AllMercenary[j].Slots_Merc_items[k].Rank_Item;
                                else
                                    bonus_craft_weapon += (double)0.05 * AllMercenary[j].Slots_Merc_items[k].Rank_Item;

                                if (Craft_Control.ItemCraft_Type == Items.wep_axe)
                                    Control_Click.Craft_for_click += bonus_craft_weapon;
							}

							if (AllMercenary[j].Slots_Merc_items[k].type_attrib_3 == Items.armor)
							{
								if (AllMercenary[j].NumberUnit != 0)
									bonus_craft_armor += 0.01d * AllMercenary[j].Slots_Merc_items[k].Rank_Item;
								else
									bonus_craft_armor += 0.05d * AllMercenary[j].Slots_Merc_items[k].Rank_Item;
								if (Craft_Control.ItemCraft_Type == Items.armor)
								{
									Control_Click.Craft_for_click += bonus_craft_armor;
								}
							}

							if (AllMercenary[j].Slots_Merc_items[k].type_attrib_4 == Items.armor)
							{
								if (AllMercenary[j].NumberUnit != 0)
									bonus_craft_armor += 0.01d * AllMercenary[j].Slots_Merc_items[k].Rank_Item;
								else
									bonus_craft_armor += 0.05d * AllMercenary[j].Slots_Merc_items[k].Rank_Item;
								if (Craft_Control.ItemCraft_Type == Items.armor)
								{
									Control_Click.Craft_for_click += bonus_craft_armor;
								}
							}

							if (AllMercenary[j].Slots_Merc_items[k].type_attrib_5 == Items.armor)
							{
								if (AllMercenary[j].NumberUnit != 0)
									bonus_craft_armor += 0.01d * AllMercenary[j].Slots_Merc_items[k].Rank_Item;
								else
									bonus_craft_armor += 0.05d * AllMercenary[j].Slots_Merc_items[k].Rank_Item;
								if (Craft_Control.ItemCraft_Type == Items.armor)
                                    Control_Click.Craft_for_click += bonus_craft_armor;
							}


							if (AllMercenary[j].Slots_Merc_items[k].type_attrib_3 == Items.shinpad)
							{
								if (AllMercenary[j].NumberUnit != 0)
									bonus_craft_shinpad += (double) 0.01d * AllMercenary[j].Slots_Merc_items[k].Rank_Item;
								else
									bonus_craft_shinpad += (double) 0.05d * AllMercenary[j].Slots_Merc_items[k].Rank_Item;
								if (Craft_Control.ItemCraft_Type == Items.shinpad)
									Control_Click.Craft_for_click += bonus_craft_shinpad;
							}

							if (AllMercenary[j].Slots_Merc_items[k].type_attrib_4 == Items.shinpad)
							{
								if (AllMercenary[j].NumberUnit != 0)
									bonus_craft_shinpad += (double) 0.01d * AllMercenary[j].Slots_Merc_items[k].Rank_Item;
								else
									bonus_craft_shinpad += (double) 0.05d * AllMercenary[j].Slots_Merc_items[k].Rank_Item;
								if (Craft_Control.ItemCraft_Type == Items.shinpad)
									Control_Click.Craft_for_click += bonus_craft_shinpad;
							}

							if (AllMercenary[j].Slots_Merc_items[k].type_attrib_5 == Items.shinpad)
							{
								if (AllMercenary[j].NumberUnit != 0)
									bonus_craft_shinpad += 0.01d * AllMercenary[j].Slots_Merc_items[k].Rank_Item;
								else
									bonus_craft_shinpad += 0.05d * AllMercenary[j].Slots_Merc_items[k].Rank_Item;
								if (Craft_Control.ItemCraft_Type == Items.shinpad)
									Control_Click.Craft_for_click += bonus_craft_shinpad;
							}

							if (AllMercenary[j].Slots_Merc_items[k].type_attrib_3 == Items.helmet)
							{
								if (AllMercenary[j].NumberUnit != 0)
									bonus_craft_helmet += (double) 0.01d * AllMercenary[j].Slots_Merc_items[k].Rank_Item;
								else
									bonus_craft_helmet += (double) 0.05d * AllMercenary[j].Slots_Merc_items[k].Rank_Item;
								if (Craft_Control.ItemCraft_Type == Items.helmet)
									Control_Click.Craft_for_click += bonus_craft_helmet;
							}

							if (AllMercenary[j].Slots_Merc_items[k].type_attrib_4 == Items.helmet)
							{
								if (AllMercenary[j].NumberUnit != 0)
									bonus_craft_helmet += (double) 0.01d * AllMercenary[j].Slots_Merc_items[k].Rank_Item;
								else
									bonus_craft_helmet += (double) 0.05d * AllMercenary[j].Slots_Merc_items[k].Rank_Item;
								if (Craft_Control.ItemCraft_Type == Items.helmet)
									Control_Click.Craft_for_click += bonus_craft_helmet;
							}

							if (AllMercenary[j].Slots_Merc_items[k].type_attrib_5 == Items.helmet)
							{
								if (AllMercenary[j].NumberUnit != 0)
									bonus_craft_helmet += (double) 0.01d * AllMercenary[j].Slots_Merc_items[k].Rank_Item;
								else
									bonus_craft_helmet += (double) 0.05d * AllMercenary[j].Slots_Merc_items[k].Rank_Item;
								if (Craft_Control.ItemCraft_Type == Items.helmet)
									Control_Click.Craft_for_click += bonus_craft_helmet;
							}

							if (AllMercenary[j].Slots_Merc_items[k].type_attrib_3 == Items.shoulderpad)
							{
								if (AllMercenary[j].NumberUnit != 0)
									bonus_craft_shoulderpad += (double) 0.01d * AllMercenary[j].Slots_Merc_items[k].Rank_Item;
								else
									bonus_craft_shoulderpad += (double) 0.05d * AllMercenary[j].Slots_Merc_items[k].Rank_Item;
								if (Craft_Control.ItemCraft_Type == Items.shoulderpad)
									Control_Click.Craft_for_click += bonus_craft_shoulderpad;
							}

							if (AllMercenary[j].Slots_Merc_items[k].type_attrib_4 == Items.shoulderpad)
							{
								if (AllMercenary[j].NumberUnit != 0)
									bonus_craft_shoulderpad += (double) 0.01d * AllMercenary[j].Slots_Merc_items[k].Rank_Item;
								else
									bonus_craft_shoulderpad += (double) 0.05d * AllMercenary[j].Slots_Merc_items[k].Rank_Item;
								if (Craft_Control.ItemCraft_Type == Items.shoulderpad)
									Control_Click.Craft_for_click += bonus_craft_shoulderpad;
							}

							if (AllMercenary[j].Slots_Merc_items[k].type_attrib_5 == Items.shoulderpad)
							{
								if (AllMercenary[j].NumberUnit != 0)
									bonus_craft_shoulderpad += (double) 0.01d * AllMercenary[j].Slots_Merc_items[k].Rank_Item;
								else
									bonus_craft_shoulderpad += (double) 0.05d * AllMercenary[j].Slots_Merc_items[k].Rank_Item;
								if (Craft_Control.ItemCraft_Type == Items.shoulderpad)
									Control_Click.Craft_for_click += bonus_craft_shoulderpad;
							}

							if (AllMercenary[j].Slots_Merc_items[k].type_attrib_3 == Items.bracer)
							{
								if (AllMercenary[j].NumberUnit != 0)
									bonus_craft_bracer += (double) 0.01d * AllMercenary[j].Slots_Merc_items[k].Rank_Item;
								else
									bonus_craft_bracer += (double) 0.05d * AllMercenary[j].Slots_Merc_items[k].Rank_Item;
								if (Craft_Control.ItemCraft_Type == Items.bracer)
									Control_Click.Craft_for_click += bonus_craft_bracer;
							}

							if (AllMercenary[j].Slots_Merc_items[k].type_attrib_4 == Items.bracer)
							{
								if (AllMercenary[j].NumberUnit != 0)
									bonus_craft_bracer += (double) 0.01d * AllMercenary[j].Slots_Merc_items[k].Rank_Item;
								else
									bonus_craft_bracer += (double) 0.05d * AllMercenary[j].Slots_Merc_items[k].Rank_Item;
								if (Craft_Control.ItemCraft_Type == Items.bracer)
									Control_Click.Craft_for_click += bonus_craft_bracer;
							}

							if (AllMercenary[j].Slots_Merc_items[k].type_attrib_5 == Items.bracer)
							{
								if (AllMercenary[j].NumberUnit != 0)
									bonus_craft_bracer += (double) 0.01d * AllMercenary[j].Slots_Merc_items[k].Rank_Item;
								else
									bonus_craft_bracer += (double) 0.05d * AllMercenary[j].Slots_Merc_items[k].Rank_Item;
								if (Craft_Control.ItemCraft_Type == Items.bracer)
									Control_Click.Craft_for_click += bonus_craft_bracer;
							}

							if (AllMercenary[j].Slots_Merc_items[k].type_attrib_3 == Items.boots)
							{
								if (AllMercenary[j].NumberUnit != 0)
									bonus_craft_boots += (double) 0.01d * AllMercenary[j].Slots_Merc_items[k].Rank_Item;
								else
									bonus_craft_boots += (double) 0.05d * AllMercenary[j].Slots_Merc_items[k].Rank_Item;
								if (Craft_Control.ItemCraft_Type == Items.boots)
									Control_Click.Craft_for_click += bonus_craft_boots;
							}

							if (AllMercenary[j].Slots_Merc_items[k].type_attrib_4 == Items.boots)
							{
								if (AllMercenary[j].NumberUnit != 0)
									bonus_craft_boots += (double) 0.01d * AllMercenary[j].Slots_Merc_items[k].Rank_Item;
								else
									bonus_craft_boots += (double) 0.05d * AllMercenary[j].Slots_Merc_items[k].Rank_Item;
								if (Craft_Control.ItemCraft_Type == Items.boots)
									Control_Click.Craft_for_click += bonus_craft_boots;
							}

							if (AllMercenary[j].Slots_Merc_items[k].type_attrib_5 == Items.boots)
							{
								if (AllMercenary[j].NumberUnit != 0)
									bonus_craft_boots += (double) 0.01d * AllMercenary[j].Slots_Merc_items[k].Rank_Item;
								else
									bonus_craft_boots += (double) 0.05d * AllMercenary[j].Slots_Merc_items[k].Rank_Item;
								if (Craft_Control.ItemCraft_Type == Items.boots)
									Control_Click.Craft_for_click += bonus_craft_boots;
							}


							if (AllMercenary[j].Slots_Merc_items[k].type_attrib_3 == Items.belt)
							{
								if (AllMercenary[j].NumberUnit != 0)
									bonus_craft_belts += (double) 0.01d * AllMercenary[j].Slots_Merc_items[k].Rank_Item;
								else
									bonus_craft_belts += (double) 0.05d * AllMercenary[j].Slots_Merc_items[k].Rank_Item;
								if (Craft_Control.ItemCraft_Type == Items.belt)
									Control_Click.Craft_for_click += bonus_craft_belts;
							}

							if (AllMercenary[j].Slots_Merc_items[k].type_attrib_4 == Items.belt)
							{
								if (AllMercenary[j].NumberUnit != 0)
									bonus_craft_belts += (double) 0.01d * AllMercenary[j].Slots_Merc_items[k].Rank_Item;
								else
									bonus_craft_belts += (double) 0.05d * AllMercenary[j].Slots_Merc_items[k].Rank_Item;
								if (Craft_Control.ItemCraft_Type == Items.belt)
									Control_Click.Craft_for_click += bonus_craft_belts;
							}

							if (AllMercenary[j].Slots_Merc_items[k].type_attrib_5 == Items.belt)
							{
								if (AllMercenary[j].NumberUnit != 0)
									bonus_craft_belts += (double) 0.01d * AllMercenary[j].Slots_Merc_items[k].Rank_Item;
								else
									bonus_craft_belts += (double) 0.05d * AllMercenary[j].Slots_Merc_items[k].Rank_Item;
								if (Craft_Control.ItemCraft_Type == Items.belt)
									Control_Click.Craft_for_click += bonus_craft_belts;
							}

							if (AllMercenary[j].Slots_Merc_items[k].type_attrib_3 == Items.ring)
							{
								if (AllMercenary[j].NumberUnit != 0)
									bonus_craft_ring += (double) 0.01d * AllMercenary[j].Slots_Merc_items[k].Rank_Item;
								else
									bonus_craft_ring += (double) 0.05d * AllMercenary[j].Slots_Merc_items[k].Rank_Item;
								if (Craft_Control.ItemCraft_Type == Items.ring)
									Control_Click.Craft_for_click += bonus_craft_ring;
							}

							if (AllMercenary[j].Slots_Merc_items[k].type_attrib_4 == Items.ring)
							{
								if (AllMercenary[j].NumberUnit != 0)
									bonus_craft_ring += (double) 0.01d * AllMercenary[j].Slots_Merc_items[k].Rank_Item;
								else
									bonus_craft_ring += (double) 0.05d * AllMercenary[j].Slots_Merc_items[k].Rank_Item;
								if (Craft_Control.ItemCraft_Type == Items.ring)
									Control_Click.Craft_for_click += bonus_craft_ring;
							}

							if (AllMercenary[j].Slots_Merc_items[k].type_attrib_5 == Items.ring)
							{
								if (AllMercenary[j].NumberUnit != 0)
									bonus_craft_ring += (double) 0.01d * AllMercenary[j].Slots_Merc_items[k].Rank_Item;
								else
									bonus_craft_ring += (double) 0.05d * AllMercenary[j].Slots_Merc_items[k].Rank_Item;
								if (Craft_Control.ItemCraft_Type == Items.ring)
									Control_Click.Craft_for_click += bonus_craft_ring;
							}

							if (AllMercenary[j].Slots_Merc_items[k].type_attrib_3 == Items.Necklace)
							{
								if (AllMercenary[j].NumberUnit != 0)
									bonus_craft_necklace += (double) 0.01d * AllMercenary[j].Slots_Merc_items[k].Rank_Item;
								else
									bonus_craft_necklace += (double) 0.05d * AllMercenary[j].Slots_Merc_items[k].Rank_Item;
								if (Craft_Control.ItemCraft_Type == Items.Necklace)
								{
										Control_Click.Craft_for_click += bonus_craft_necklace;
								}
							}

							if (AllMercenary[j].Slots_Merc_items[k].type_attrib_4 == Items.Necklace)
							{
								if (AllMercenary[j].NumberUnit != 0)
									bonus_craft_necklace += (double) 0.01d * AllMercenary[j].Slots_Merc_items[k].Rank_Item;
								else
									bonus_craft_necklace += (double) 0.05d * AllMercenary[j].Slots_Merc_items[k].Rank_Item;
								if (Craft_Control.ItemCraft_Type == Items.Necklace)
								{
										Control_Click.Craft_for_click += bonus_craft_necklace;
								}
							}

							if (AllMercenary[j].Slots_Merc_items[k].type_attrib_5 == Items.Necklace)
							{
								if (AllMercenary[j].NumberUnit != 0)
									bonus_craft_necklace += (double) 0.01d * AllMercenary[j].Slots_Merc_items[k].Rank_Item;
								else
									bonus_craft_necklace += (double) 0.05d * AllMercenary[j].Slots_Merc_items[k].Rank_Item;

								if (Craft_Control.ItemCraft_Type == Items.Necklace)
								{
										Control_Click.Craft_for_click += bonus_craft_necklace;
								}
							}
						}
					}
				
			}
		}


		Control_Click.Craft_for_click = craftBeforeMercs;
		if (Craft_Control.ItemCraft_Type == Items.wep_axe)
			Control_Click.Craft_for_click += bonus_craft_weapon;
		else if (Craft_Control.ItemCraft_Type == Items.armor)
			Control_Click.Craft_for_click += bonus_craft_armor;
		else if (Craft_Control.ItemCraft_Type == Items.shinpad)
			Control_Click.Craft_for_click += bonus_craft_shinpad;
		else if (Craft_Control.ItemCraft_Type == Items.helmet)
			Control_Click.Craft_for_click += bonus_craft_helmet;
		else if (Craft_Control.ItemCraft_Type == Items.shoulderpad)
			Control_Click.Craft_for_click += bonus_craft_shoulderpad;
		else if (Craft_Control.ItemCraft_Type == Items.bracer)
			Control_Click.Craft_for_click += bonus_craft_bracer;
		else if (Craft_Control.ItemCraft_Type == Items.boots)
			Control_Click.Craft_for_click += bonus_craft_boots;
		else if (Craft_Control.ItemCraft_Type == Items.belt)
			Control_Click.Craft_for_click += bonus_craft_belts;
		else if (Craft_Control.ItemCraft_Type == Items.ring)
			Control_Click.Craft_for_click += bonus_craft_ring;
		else if (Craft_Control.ItemCraft_Type == Items.Necklace)
			Control_Click.Craft_for_click += bonus_craft_necklace;

		Control_Click.Craft_for_click += Gem_Bonus_Craft;
		Control_Click.Craft_for_click_offline = Control_Click.Craft_for_click * ((int) Value_Donate_Blacksmith_Pack + 1);
		if (Value_Donate_Blacksmith_Pack != 0)
		{
			Control_Click.Craft_for_click *= Bonus_Craft_Location *
				((int) Value_Donate_Blacksmith_Pack + 1);
		}
		else
		{
			Control_Click.Craft_for_click *= Bonus_Craft_Location;
		}

		if (PlayerDead)
		{
			Control_Click.Craft_for_click /= 2;
		}

		if (Skill_Control.Skill_7_Active)
		{
			Control_Click.Craft_for_click *= 1.5;
		}


		// обновление инфы в магазине
		Stat.Text_Stat_Bonus_Create_Weapon.text = string.Format(Localization.Get("Stat_Create_Weapon"),
			bonus_craft_weapon + Talants_List[0].Level * 0.25);
		Stat.Text_Stat_Bonus_Create_Armor.text = string.Format(Localization.Get("Stat_Create_Armor"),
			bonus_craft_armor + Talants_List[1].Level * 0.25);
		Stat.Text_Stat_Bonus_Create_ShinPad.text = string.Format(Localization.Get("Stat_Create_ShinPad"),
			bonus_craft_shinpad + Talants_List[2].Level * 0.25);
		Stat.Text_Stat_Bonus_Create_Helmet.text = string.Format(Localization.Get("Stat_Create_Helmet"),
			bonus_craft_helmet + Talants_List[3].Level * 0.25);
		Stat.Text_Stat_Bonus_Create_ShoulderPad.text =
			string.Format(Localization.Get("Stat_Create_ShoulderPad"),
				bonus_craft_shoulderpad + Talants_List[4].Level * 0.25);
		Stat.Text_Stat_Bonus_Create_Bracer.text = string.Format(Localization.Get("Stat_Create_Bracer"),
			bonus_craft_bracer + Talants_List[5].Level * 0.25);
		Stat.Text_Stat_Bonus_Create_Boots.text = string.Format(Localization.Get("Stat_Create_Boots"),
			bonus_craft_boots + Talants_List[6].Level * 0.25);
		Stat.Text_Stat_Bonus_Create_Belt.text = string.Format(Localization.Get("Stat_Create_Belt"),
			bonus_craft_belts + Talants_List[7].Level * 0.25);
		Stat.Text_Stat_Bonus_Create_Necklace.text =
			string.Format(Localization.Get("Stat_Create_Necklace"),
				bonus_craft_necklace + Talants_List[8].Level * 0.25);
		Stat.Text_Stat_Bonus_Create_Ring.text = string.Format(Localization.Get("Stat_Create_Ring"),
			bonus_craft_ring + Talants_List[9].Level * 0.25);

		Stat.Text_Stat_Gem_bonus_damage.text = string.Format(Localization.Get("Stat_Gem_bonus_damage"),
			Gem_Bonus_Damage * 100);
		Stat.Text_Stat_Gem_bonus_gold.text = string.Format(Localization.Get("Stat_Gem_bonus_gold"),
			Gem_Bonus_Gold * 100);
		Stat.Text_Stat_Gem_bonus_craft.text = string.Format(Localization.Get("Stat_Gem_bonus_craft"),
			Gem_Bonus_Craft);

		CheckDPS();
	}
}
