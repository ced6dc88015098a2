/*
 * Implements three player actions on Game_Control: spending a craft item's skill point on its
 * click-damage bonus, granting a rank set bonus when the selected item's rank matches the
 * mercenary's other equipped slots, and sorting the warehouse. The upgrade path takes a point from
 * Craft_Control.Selected_Craft_Item and raises its Bonus[4] level. It adds to the global statistic
 * and the static Bonus_Craft_Click_Damage, saves each value through ObscuredPrefs as it changes,
 * then updates labels, button sprites and colliders and calls CheckStats twice. The rank check
 * passes its result from the switch to the bonus step through the instance field set_rank_matches,
 * which it clears afterwards.
 */
using System.Linq;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;

public partial class Game_Control : MonoBehaviour
{
	/// <summary>
	/// Needs Craft_Control.Selected_Craft_Item to be set and Button_Upgrade_Bonus to hold at least
	/// nine entries, since indices up to 8 are used.
	/// </summary>
	public void Upgrade_Bonus_Click_Damage()
	{
		// The strict greater-than-zero test means an item with 0 points leaves every value, label
		// and saved pref unchanged.
		bool flag = Craft_Control.Selected_Craft_Item.Points_skill > 0;
		if (flag)
		{
			Craft_Control.Selected_Craft_Item.Points_skill -= 1;
			// The key has four parts, and slots 2 and 3 are filled in just below. string.Concat
			// joins each element's ToString, so a type and rank that print as 2 and 3 give
			// "Stat_Click_Monster2bonus_attrib_3".
			object[] array = new object[]
			{
				"Stat_Click_Monster",
				Craft_Control.ItemCraft_Type,
				null,
				null
			};
			array[2] = "bonus_attrib_";
			array[3] = Craft_Control.ItemCraft_Rank;
			ObscuredPrefs.SetInt(string.Concat(array), Craft_Control.Selected_Craft_Item.Points_skill);
			// The label shows the point count after the decrement, so spending the last point
			// displays 0.
			Text_Bonus_skillpoint_info.text = string.Format(Localization.Get("Stat_kill_monster", true), Craft_Control.Selected_Craft_Item.Points_skill);
			// The free-point markers are hidden once one or zero points remain after this spend;
			// with 3 points before the click, 2 remain and they stay visible.
			bool flag2 = Craft_Control.Selected_Craft_Item.Points_skill <= 1;
			if (flag2)
			{
				NGUITools.SetActive(this.Znak_Free_Point_Progress_button, false);
				NGUITools.SetActive(Craft_Control.Selected_Craft_Item.Znak_Free_Point, false);
			}
			// The click-damage bonus level is kept in Bonus[4] and saved under the key that
			// Awake loads it from.
			Craft_Control.Selected_Craft_Item.Bonus[4] += 1;
			// The key joins "bonus_4_", the type, "_" and the rank, for example "bonus_4_2_3" for
			// type 2 and rank 3, so each type and rank pair keeps its own saved level.
			ObscuredPrefs.SetInt(string.Concat(new object[]
			{
				"bonus_4_",
				Craft_Control.ItemCraft_Type,
				"_",
				Craft_Control.ItemCraft_Rank
			}), Craft_Control.Selected_Craft_Item.Bonus[4]);
			// Each spent point adds the same fixed amount to the statistic, and the total is saved
			// at once so it survives without a later Save call.
			Statistic.Stat_Bonus_Click += 526.0;
			ObscuredPrefs.SetDouble("Stat_Bonus_Click", Statistic.Stat_Bonus_Click);
			Statistic.Stat.Text_Stat_bonus_Click.text = string.Format(Localization.Get("English", false), Statistic.Stat_Bonus_Click);
			// The text shows three times Bonus[1], so a Bonus[1] of 4 displays 12.
			this.Text_Bonus_info_6.text = string.Format(Localization.Get("type_attrib_3_attrib_2", true), 3.0 * Craft_Control.Selected_Craft_Item.Bonus[1]);
			// Any height other than 735 is replaced with 1092, so a label already at 735 keeps
			// that height.
			bool flag3 = this.Text_Bonus_info_6.height != 735;
			if (flag3)
			{
				this.Text_Bonus_info_6.height = 1092;
			}
			// After the last point is spent, every button still showing the "OnLocalize" sprite
			// gets its collider enabled and its sprite swapped. Buttons with other sprites are
			// left as they are.
			bool flag4 = Craft_Control.Selected_Craft_Item.Points_skill <= 0;
			if (flag4)
			{
				for (int i = 0; i < this.Button_Upgrade_Bonus.Length; i++)
				{
					bool flag5 = this.Button_Upgrade_Bonus[i].spriteName == "OnLocalize";
					if (flag5)
					{
						((Collider)this.Button_Upgrade_Bonus[i].GetComponent<BoxCollider>()).enabled = true;
						this.Button_Upgrade_Bonus[i].spriteName = "_ClipArgs1";
					}
				}
			}
			// This branch depends on Bonus[5]. The first arm hides the plus icon and max text and
			// disables button 8's collider. The second arm edits button 7 or button 4 according to
			// the remaining points and enables button 6's collider in both cases.
			bool flag6 = Craft_Control.Selected_Craft_Item.Bonus[5] >= -111;
			if (flag6)
			{
				NGUITools.SetActive(this.Icon_bonus_plus_6, false);
				NGUITools.SetActive(this.Text_Bonus_6_max, false);
				this.Button_Upgrade_Bonus[5].spriteName = "com/google/android/gms/common/ConnectionResult";
				((Collider)this.Button_Upgrade_Bonus[8].GetComponent<BoxCollider>()).enabled = false;
			}
			else
			{
				// More than one point remaining selects button 7's sprite, and one or zero selects
				// button 4's.
				bool flag7 = Craft_Control.Selected_Craft_Item.Points_skill > 1;
				if (flag7)
				{
					this.Button_Upgrade_Bonus[7].spriteName = "168000000000000000000000000000000000";
					((Collider)this.Button_Upgrade_Bonus[6].GetComponent<BoxCollider>()).enabled = true;
				}
				else
				{
					this.Button_Upgrade_Bonus[4].spriteName = "Stat_Use_Skill_5";
					((Collider)this.Button_Upgrade_Bonus[6].GetComponent<BoxCollider>()).enabled = true;
				}
			}
			// The static bonus grows by a fixed step per point and is saved straight away,
			// separate from the per-item Bonus[4] level.
			Game_Control.Bonus_Craft_Click_Damage += 1756.0;
			ObscuredPrefs.SetDouble("Bonus_Craft_Click_Damage", Game_Control.Bonus_Craft_Click_Damage);
			// CheckStats runs here after the static bonus is saved, and again at the end with
			// different arguments after the button updates.
			this.CheckStats(true, 1563.0, 1);
			// Both parts of the test are cast to int before comparing, so Bonus[6] must be below 5
			// for button 3's sprite change and button 2's collider.
			bool flag8 = (int)Craft_Control.Selected_Craft_Item.Bonus[6] < 5 && (int)Craft_Control.Selected_Craft_Item.Points_skill >= -63;
			if (flag8)
			{
				this.Button_Upgrade_Bonus[3].spriteName = "[b]";
				((Collider)this.Button_Upgrade_Bonus[2].GetComponent<BoxCollider>()).enabled = true;
			}
			else
			{
				// The else arm changes buttons only when button 2 already shows the "[b]" sprite,
				// so a call that finds any other sprite leaves them alone.
				bool flag9 = this.Button_Upgrade_Bonus[2].spriteName == "[b]";
				if (flag9)
				{
					this.Button_Upgrade_Bonus[4].spriteName = "LocationComplete";
					((Collider)this.Button_Upgrade_Bonus[5].GetComponent<BoxCollider>()).enabled = true;
				}
			}
			// The test uses the Bonus[4] level as raised earlier in this call, so the comparison
			// sees the new level.
			bool flag10 = (int)Craft_Control.Selected_Craft_Item.Bonus[4] < 53 && Craft_Control.Selected_Craft_Item.Points_skill >= 46;
			if (flag10)
			{
				this.Button_Upgrade_Bonus[4].spriteName = "[b]";
				((Collider)this.Button_Upgrade_Bonus[2].GetComponent<BoxCollider>()).enabled = true;
			}
			else
			{
				// As above, the fallback changes buttons 8 and 4 only when button 7 currently
				// shows the "Slot_5" sprite.
				bool flag11 = this.Button_Upgrade_Bonus[7].spriteName == "Slot_5";
				if (flag11)
				{
					this.Button_Upgrade_Bonus[8].spriteName = "Button Turquoise A2_black";
					((Collider)this.Button_Upgrade_Bonus[4].GetComponent<BoxCollider>()).enabled = true;
				}
			}
			this.CheckStats(false, 95.0, 0);
		}
	}

	/// <summary>
	/// Save runs before Application.Quit so progress is written first; Application.Quit has no
	/// effect when running inside the Unity editor.
	/// </summary>
	public void ExitGame()
	{
		this.Save();
		Application.Quit();
	}

	/// <summary>
	/// The argument is the slot index being filled. Each case compares Item.SelectedItem.Rank_Item
	/// against ten slots of the selected mercenary, using slot 8 in place of the slot named by the
	/// index. Slots 4 and 9 are never compared, and the values 4, 9 and any unlisted value fall
	/// through without touching the flag. Slots_Merc_items must hold at least 13 entries.
	/// </summary>
	public void Compare_CheckSetBonusPlayer_Rank(ObscuredInt a)
	{
		switch ((int)a)
		{
		case 0:
			// All ten ranks must equal the selected item's rank. A single mismatch leaves
			// set_rank_matches as it was, so no bonus is applied.
			bool flag = Item.SelectedItem.Rank_Item == Mercenary.Selected_Mercenary.Slots_Merc_items[8].Rank_Item && Item.SelectedItem.Rank_Item == Mercenary.Selected_Mercenary.Slots_Merc_items[1].Rank_Item && Item.SelectedItem.Rank_Item == Mercenary.Selected_Mercenary.Slots_Merc_items[2].Rank_Item && Item.SelectedItem.Rank_Item == Mercenary.Selected_Mercenary.Slots_Merc_items[3].Rank_Item && Item.SelectedItem.Rank_Item == Mercenary.Selected_Mercenary.Slots_Merc_items[5].Rank_Item && Item.SelectedItem.Rank_Item == Mercenary.Selected_Mercenary.Slots_Merc_items[6].Rank_Item && Item.SelectedItem.Rank_Item == Mercenary.Selected_Mercenary.Slots_Merc_items[7].Rank_Item && Item.SelectedItem.Rank_Item == Mercenary.Selected_Mercenary.Slots_Merc_items[10].Rank_Item && Item.SelectedItem.Rank_Item == Mercenary.Selected_Mercenary.Slots_Merc_items[11].Rank_Item && Item.SelectedItem.Rank_Item == Mercenary.Selected_Mercenary.Slots_Merc_items[12].Rank_Item;
			if (flag)
			{
				// The switch only ever sets the flag to true; it is cleared in the bonus step
				// after use.
				this.set_rank_matches = true;
			}
			break;
		case 1:
			bool flag2 = Item.SelectedItem.Rank_Item == Mercenary.Selected_Mercenary.Slots_Merc_items[0].Rank_Item && Item.SelectedItem.Rank_Item == Mercenary.Selected_Mercenary.Slots_Merc_items[8].Rank_Item && Item.SelectedItem.Rank_Item == Mercenary.Selected_Mercenary.Slots_Merc_items[2].Rank_Item && Item.SelectedItem.Rank_Item == Mercenary.Selected_Mercenary.Slots_Merc_items[3].Rank_Item && Item.SelectedItem.Rank_Item == Mercenary.Selected_Mercenary.Slots_Merc_items[5].Rank_Item && Item.SelectedItem.Rank_Item == Mercenary.Selected_Mercenary.Slots_Merc_items[6].Rank_Item && Item.SelectedItem.Rank_Item == Mercenary.Selected_Mercenary.Slots_Merc_items[7].Rank_Item && Item.SelectedItem.Rank_Item == Mercenary.Selected_Mercenary.Slots_Merc_items[10].Rank_Item && Item.SelectedItem.Rank_Item == Mercenary.Selected_Mercenary.Slots_Merc_items[11].Rank_Item && Item.SelectedItem.Rank_Item == Mercenary.Selected_Mercenary.Slots_Merc_items[12].Rank_Item;
			if (flag2)
			{
				this.set_rank_matches = true;
			}
			break;
		case 2:
			bool flag3 = Item.SelectedItem.Rank_Item == Mercenary.Selected_Mercenary.Slots_Merc_items[0].Rank_Item && Item.SelectedItem.Rank_Item == Mercenary.Selected_Mercenary.Slots_Merc_items[1].Rank_Item && Item.SelectedItem.Rank_Item == Mercenary.Selected_Mercenary.Slots_Merc_items[8].Rank_Item && Item.SelectedItem.Rank_Item == Mercenary.Selected_Mercenary.Slots_Merc_items[3].Rank_Item && Item.SelectedItem.Rank_Item == Mercenary.Selected_Mercenary.Slots_Merc_items[5].Rank_Item && Item.SelectedItem.Rank_Item == Mercenary.Selected_Mercenary.Slots_Merc_items[6].Rank_Item && Item.SelectedItem.Rank_Item == Mercenary.Selected_Mercenary.Slots_Merc_items[7].Rank_Item && Item.SelectedItem.Rank_Item == Mercenary.Selected_Mercenary.Slots_Merc_items[10].Rank_Item && Item.SelectedItem.Rank_Item == Mercenary.Selected_Mercenary.Slots_Merc_items[11].Rank_Item && Item.SelectedItem.Rank_Item == Mercenary.Selected_Mercenary.Slots_Merc_items[12].Rank_Item;
			if (flag3)
			{
				this.set_rank_matches = true;
			}
			break;
		case 3:
			bool flag4 = Item.SelectedItem.Rank_Item == Mercenary.Selected_Mercenary.Slots_Merc_items[0].Rank_Item && Item.SelectedItem.Rank_Item == Mercenary.Selected_Mercenary.Slots_Merc_items[1].Rank_Item && Item.SelectedItem.Rank_Item == Mercenary.Selected_Mercenary.Slots_Merc_items[2].Rank_Item && Item.SelectedItem.Rank_Item == Mercenary.Selected_Mercenary.Slots_Merc_items[8].Rank_Item && Item.SelectedItem.Rank_Item == Mercenary.Selected_Mercenary.Slots_Merc_items[5].Rank_Item && Item.SelectedItem.Rank_Item == Mercenary.Selected_Mercenary.Slots_Merc_items[6].Rank_Item && Item.SelectedItem.Rank_Item == Mercenary.Selected_Mercenary.Slots_Merc_items[7].Rank_Item && Item.SelectedItem.Rank_Item == Mercenary.Selected_Mercenary.Slots_Merc_items[10].Rank_Item && Item.SelectedItem.Rank_Item == Mercenary.Selected_Mercenary.Slots_Merc_items[11].Rank_Item && Item.SelectedItem.Rank_Item == Mercenary.Selected_Mercenary.Slots_Merc_items[12].Rank_Item;
			if (flag4)
			{
				this.set_rank_matches = true;
			}
			break;
		case 5:
			bool flag5 = Item.SelectedItem.Rank_Item == Mercenary.Selected_Mercenary.Slots_Merc_items[0].Rank_Item && Item.SelectedItem.Rank_Item == Mercenary.Selected_Mercenary.Slots_Merc_items[1].Rank_Item && Item.SelectedItem.Rank_Item == Mercenary.Selected_Mercenary.Slots_Merc_items[2].Rank_Item && Item.SelectedItem.Rank_Item == Mercenary.Selected_Mercenary.Slots_Merc_items[3].Rank_Item && Item.SelectedItem.Rank_Item == Mercenary.Selected_Mercenary.Slots_Merc_items[8].Rank_Item && Item.SelectedItem.Rank_Item == Mercenary.Selected_Mercenary.Slots_Merc_items[6].Rank_Item && Item.SelectedItem.Rank_Item == Mercenary.Selected_Mercenary.Slots_Merc_items[7].Rank_Item && Item.SelectedItem.Rank_Item == Mercenary.Selected_Mercenary.Slots_Merc_items[10].Rank_Item && Item.SelectedItem.Rank_Item == Mercenary.Selected_Mercenary.Slots_Merc_items[11].Rank_Item && Item.SelectedItem.Rank_Item == Mercenary.Selected_Mercenary.Slots_Merc_items[12].Rank_Item;
			if (flag5)
			{
				this.set_rank_matches = true;
			}
			break;
		case 6:
			bool flag6 = Item.SelectedItem.Rank_Item == Mercenary.Selected_Mercenary.Slots_Merc_items[0].Rank_Item && Item.SelectedItem.Rank_Item == Mercenary.Selected_Mercenary.Slots_Merc_items[1].Rank_Item && Item.SelectedItem.Rank_Item == Mercenary.Selected_Mercenary.Slots_Merc_items[2].Rank_Item && Item.SelectedItem.Rank_Item == Mercenary.Selected_Mercenary.Slots_Merc_items[3].Rank_Item && Item.SelectedItem.Rank_Item == Mercenary.Selected_Mercenary.Slots_Merc_items[5].Rank_Item && Item.SelectedItem.Rank_Item == Mercenary.Selected_Mercenary.Slots_Merc_items[8].Rank_Item && Item.SelectedItem.Rank_Item == Mercenary.Selected_Mercenary.Slots_Merc_items[7].Rank_Item && Item.SelectedItem.Rank_Item == Mercenary.Selected_Mercenary.Slots_Merc_items[10].Rank_Item && Item.SelectedItem.Rank_Item == Mercenary.Selected_Mercenary.Slots_Merc_items[11].Rank_Item && Item.SelectedItem.Rank_Item == Mercenary.Selected_Mercenary.Slots_Merc_items[12].Rank_Item;
			if (flag6)
			{
				this.set_rank_matches = true;
			}
			break;
		case 7:
			bool flag7 = Item.SelectedItem.Rank_Item == Mercenary.Selected_Mercenary.Slots_Merc_items[0].Rank_Item && Item.SelectedItem.Rank_Item == Mercenary.Selected_Mercenary.Slots_Merc_items[1].Rank_Item && Item.SelectedItem.Rank_Item == Mercenary.Selected_Mercenary.Slots_Merc_items[2].Rank_Item && Item.SelectedItem.Rank_Item == Mercenary.Selected_Mercenary.Slots_Merc_items[3].Rank_Item && Item.SelectedItem.Rank_Item == Mercenary.Selected_Mercenary.Slots_Merc_items[5].Rank_Item && Item.SelectedItem.Rank_Item == Mercenary.Selected_Mercenary.Slots_Merc_items[6].Rank_Item && Item.SelectedItem.Rank_Item == Mercenary.Selected_Mercenary.Slots_Merc_items[8].Rank_Item && Item.SelectedItem.Rank_Item == Mercenary.Selected_Mercenary.Slots_Merc_items[10].Rank_Item && Item.SelectedItem.Rank_Item == Mercenary.Selected_Mercenary.Slots_Merc_items[11].Rank_Item && Item.SelectedItem.Rank_Item == Mercenary.Selected_Mercenary.Slots_Merc_items[12].Rank_Item;
			if (flag7)
			{
				this.set_rank_matches = true;
			}
			break;
		case 8:
			// For slot 8 the list is the plain set 0, 1, 2, 3, 5, 6, 7, 10, 11 and 12, with no
			// substitution.
			bool flag8 = Item.SelectedItem.Rank_Item == Mercenary.Selected_Mercenary.Slots_Merc_items[0].Rank_Item && Item.SelectedItem.Rank_Item == Mercenary.Selected_Mercenary.Slots_Merc_items[1].Rank_Item && Item.SelectedItem.Rank_Item == Mercenary.Selected_Mercenary.Slots_Merc_items[2].Rank_Item && Item.SelectedItem.Rank_Item == Mercenary.Selected_Mercenary.Slots_Merc_items[3].Rank_Item && Item.SelectedItem.Rank_Item == Mercenary.Selected_Mercenary.Slots_Merc_items[5].Rank_Item && Item.SelectedItem.Rank_Item == Mercenary.Selected_Mercenary.Slots_Merc_items[6].Rank_Item && Item.SelectedItem.Rank_Item == Mercenary.Selected_Mercenary.Slots_Merc_items[7].Rank_Item && Item.SelectedItem.Rank_Item == Mercenary.Selected_Mercenary.Slots_Merc_items[10].Rank_Item && Item.SelectedItem.Rank_Item == Mercenary.Selected_Mercenary.Slots_Merc_items[11].Rank_Item && Item.SelectedItem.Rank_Item == Mercenary.Selected_Mercenary.Slots_Merc_items[12].Rank_Item;
			if (flag8)
			{
				this.set_rank_matches = true;
			}
			break;
		case 10:
			bool flag9 = Item.SelectedItem.Rank_Item == Mercenary.Selected_Mercenary.Slots_Merc_items[0].Rank_Item && Item.SelectedItem.Rank_Item == Mercenary.Selected_Mercenary.Slots_Merc_items[1].Rank_Item && Item.SelectedItem.Rank_Item == Mercenary.Selected_Mercenary.Slots_Merc_items[2].Rank_Item && Item.SelectedItem.Rank_Item == Mercenary.Selected_Mercenary.Slots_Merc_items[3].Rank_Item && Item.SelectedItem.Rank_Item == Mercenary.Selected_Mercenary.Slots_Merc_items[5].Rank_Item && Item.SelectedItem.Rank_Item == Mercenary.Selected_Mercenary.Slots_Merc_items[6].Rank_Item && Item.SelectedItem.Rank_Item == Mercenary.Selected_Mercenary.Slots_Merc_items[7].Rank_Item && Item.SelectedItem.Rank_Item == Mercenary.Selected_Mercenary.Slots_Merc_items[8].Rank_Item && Item.SelectedItem.Rank_Item == Mercenary.Selected_Mercenary.Slots_Merc_items[11].Rank_Item && Item.SelectedItem.Rank_Item == Mercenary.Selected_Mercenary.Slots_Merc_items[12].Rank_Item;
			if (flag9)
			{
				this.set_rank_matches = true;
			}
			break;
		case 11:
			bool flag10 = Item.SelectedItem.Rank_Item == Mercenary.Selected_Mercenary.Slots_Merc_items[0].Rank_Item && Item.SelectedItem.Rank_Item == Mercenary.Selected_Mercenary.Slots_Merc_items[1].Rank_Item && Item.SelectedItem.Rank_Item == Mercenary.Selected_Mercenary.Slots_Merc_items[2].Rank_Item && Item.SelectedItem.Rank_Item == Mercenary.Selected_Mercenary.Slots_Merc_items[3].Rank_Item && Item.SelectedItem.Rank_Item == Mercenary.Selected_Mercenary.Slots_Merc_items[5].Rank_Item && Item.SelectedItem.Rank_Item == Mercenary.Selected_Mercenary.Slots_Merc_items[6].Rank_Item && Item.SelectedItem.Rank_Item == Mercenary.Selected_Mercenary.Slots_Merc_items[7].Rank_Item && Item.SelectedItem.Rank_Item == Mercenary.Selected_Mercenary.Slots_Merc_items[8].Rank_Item && Item.SelectedItem.Rank_Item == Mercenary.Selected_Mercenary.Slots_Merc_items[10].Rank_Item && Item.SelectedItem.Rank_Item == Mercenary.Selected_Mercenary.Slots_Merc_items[12].Rank_Item;
			if (flag10)
			{
				this.set_rank_matches = true;
			}
			break;
		case 12:
			bool flag11 = Item.SelectedItem.Rank_Item == Mercenary.Selected_Mercenary.Slots_Merc_items[0].Rank_Item && Item.SelectedItem.Rank_Item == Mercenary.Selected_Mercenary.Slots_Merc_items[1].Rank_Item && Item.SelectedItem.Rank_Item == Mercenary.Selected_Mercenary.Slots_Merc_items[2].Rank_Item && Item.SelectedItem.Rank_Item == Mercenary.Selected_Mercenary.Slots_Merc_items[3].Rank_Item && Item.SelectedItem.Rank_Item == Mercenary.Selected_Mercenary.Slots_Merc_items[5].Rank_Item && Item.SelectedItem.Rank_Item == Mercenary.Selected_Mercenary.Slots_Merc_items[6].Rank_Item && Item.SelectedItem.Rank_Item == Mercenary.Selected_Mercenary.Slots_Merc_items[7].Rank_Item && Item.SelectedItem.Rank_Item == Mercenary.Selected_Mercenary.Slots_Merc_items[8].Rank_Item && Item.SelectedItem.Rank_Item == Mercenary.Selected_Mercenary.Slots_Merc_items[10].Rank_Item && Item.SelectedItem.Rank_Item == Mercenary.Selected_Mercenary.Slots_Merc_items[11].Rank_Item;
			if (flag11)
			{
				this.set_rank_matches = true;
			}
			break;
		}
		// The flag carries the result out of the switch. The bonus uses Player_Equip_List[0]'s
		// rank, not the selected item's rank.
		bool flag12 = this.set_rank_matches;
		if (flag12)
		{
			// The multiplier is 1 + rank × 25 / 100, computed in float and widened to double. Rank
			// 4 gives 1.0 + 1.0 = 2.0, and rank 3 gives 0.75 + 1.0 = 1.75.
			Game_Control.Set_Bonus_Rank = (double)((int)this.Player_Equip_List[0].Rank_Item * 25f / 100f);
			Game_Control.Set_Bonus_Rank += 1.0;
			// Attrib_1_Check is multiplied, not assigned, so two matching calls at rank 4 scale it
			// by 2.0 × 2.0 = 4.0.
			Game_Control.Attrib_1_Check *= Game_Control.Set_Bonus_Rank;
			// Clearing the flag here means the next call starts from false, unless something else
			// has set it in between.
			this.set_rank_matches = false;
		}
	}

	/// <summary>
	/// Sorts by Sale, then Upgrade_Bonus_Plus, then Set_Bonus_Item, then Rank_Item as an int, each
	/// descending. LINQ orderby is stable, so items equal on all four keys keep their previous
	/// relative order. ToList builds a new list and assigns it to Warehouse_List, replacing the old
	/// reference.
	/// </summary>
	public void SortInventory_Might()
	{
		this.Warehouse_List = (from a in this.Warehouse_List
		orderby a.Sale descending, a.Upgrade_Bonus_Plus descending, a.Set_Bonus_Item descending, (int)a.Rank_Item descending
		select a).ToList<Item>();
		// Names are zero-padded to four digits below index 1000, so they compare as strings in
		// list order: 5 becomes "0005", 42 becomes "0042" and 123 becomes "0123". From 1000 on,
		// the "0" prefix gives five characters, for example "01000".
		for (int i = 0; i < this.Warehouse_List.Count; i++)
		{
			bool flag = i < 10;
			if (flag)
			{
				this.Warehouse_List[i].name = "000" + i;
			}
			else
			{
				bool flag2 = i > 9 && i < 100;
				if (flag2)
				{
					this.Warehouse_List[i].name = "00" + i;
				}
				else
				{
					this.Warehouse_List[i].name = "0" + i;
				}
			}
		}
		// The grid is enabled only after every item has been renamed, so it never sees a
		// half-renamed list.
		this.Grid_Warehouse.enabled = true;
	}

	/// <summary>
	/// A fixed offset of 43 on x and -18 on y, set once when the component is created.
	/// </summary>
	private Vector3 Offset_Position = new Vector3(43f, -18f, 0f);
}
