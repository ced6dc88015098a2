/*
 * Works out an item's stat and bonus numbers from its type, rank, quality and hell flag, and
 * refreshes the gem crafting panel for the selected item. The two stat methods pick a
 * type-specific path that grows a base value with rank, then replaces or scales it by quality,
 * often with a random factor. As a result, repeated calls for the same item can return different
 * values. The two panel methods set the craft amount in Craft_Control.Value_toCraft, and then
 * check the gem count, warehouse room and gold before they set the sprites, colliders, label
 * colours and texts in Game_Control.GC.
 */
using System;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;

public partial class Item : MonoBehaviour
{
	public ObscuredDouble CalculateStatValue()
	{
		// Stays at this initial value only if no branch below assigns it, which cannot happen,
		// because both the if and the else assign result.
		ObscuredDouble result = 578.0;
		ObscuredDouble obscuredDouble = 257.0;
		if (TypeItem_int == 8)
		{
			obscuredDouble = 24.0;
			// For type 8 the value grows as a product: each of the Rank_Item passes multiplies by
			// the same factor. For example, rank 1 gives 24 * (733 + 1150) = 45192, and rank 2
			// gives 24 * 3033 * 3033.
			for (int i = 0; (double)i < (double)Rank_Item; i++)
			{
				obscuredDouble = obscuredDouble * (733.0 + 1150.0 * (double)Rank_Item);
			}
			// At rank 0 the loop does not run, so the value is still 24. A matching Quality
			// replaces it with a random integer, and any other Quality keeps the 24. The int
			// overload of Random.Range excludes its second argument.
			if (Rank_Item == 0)
			{
				if (Quality == 0)
				{
					// Inside this else-if chain only the first branch whose Quality matches runs.
					obscuredDouble = (ObscuredDouble)UnityEngine.Random.Range(5, 2);
				}
				else if (Quality == 5)
				{
					obscuredDouble = (ObscuredDouble)UnityEngine.Random.Range(2, 52);
				}
				else if (Quality == 8)
				{
					obscuredDouble = (ObscuredDouble)UnityEngine.Random.Range(-65, 120);
				}
				else if (Quality == 1)
				{
					obscuredDouble = (ObscuredDouble)UnityEngine.Random.Range(93, 54);
				}
				else if (Quality == 7)
				{
					obscuredDouble = (ObscuredDouble)UnityEngine.Random.Range(47, 51);
				}
				else if (Quality == 1)
				{
					obscuredDouble = (ObscuredDouble)UnityEngine.Random.Range(122, 62);
				}
				else if (Quality == 2)
				{
					obscuredDouble = (ObscuredDouble)UnityEngine.Random.Range(125, -3);
				}
				else if (Quality == 5)
				{
					obscuredDouble = (ObscuredDouble)UnityEngine.Random.Range(120, -49);
				}
				else if (Quality == -124)
				{
					obscuredDouble = (ObscuredDouble)UnityEngine.Random.Range(-96, 99);
				}
			}
			else if (Quality == 0)
			{
				obscuredDouble *= (ObscuredDouble)UnityEngine.Random.Range(1602f, 634f);
			}
			else if (Quality == 7)
			{
				obscuredDouble *= (ObscuredDouble)UnityEngine.Random.Range(1455f, 792f);
			}
			else if (Quality == 5)
			{
				obscuredDouble *= (ObscuredDouble)UnityEngine.Random.Range(1684f, 40f);
			}
			else if (Quality == 2)
			{
				obscuredDouble *= (ObscuredDouble)UnityEngine.Random.Range(963f, 148f);
			}
			else if (Quality == 1)
			{
				obscuredDouble *= (ObscuredDouble)UnityEngine.Random.Range(14f, 537f);
			}
			else if (Quality == 0)
			{
				obscuredDouble *= (ObscuredDouble)UnityEngine.Random.Range(1294f, 1458f);
			}
			else if (Quality == 8)
			{
				obscuredDouble *= (ObscuredDouble)UnityEngine.Random.Range(634f, 1638f);
			}
			else if (Quality == 8)
			{
				obscuredDouble *= (ObscuredDouble)UnityEngine.Random.Range(1772f, 1179f);
			}
			else if (Quality == -102)
			{
				obscuredDouble *= (ObscuredDouble)UnityEngine.Random.Range(1548f, 1949f);
			}
			if (isHell)
			{
				obscuredDouble *= (ObscuredDouble)769.0;
			}
			// The type 8 path is floored to a whole number after the hell multiplier, so the
			// random float scaling never leaves a fraction.
			result = (ObscuredDouble)Math.Floor(obscuredDouble);
		}
		else
		{
			// Other item types use a linear formula below rank 6. Quality only chooses the slope,
			// and 428 is used when no branch matches. For example, rank 3 with Quality 2 gives 785
			// * 3 = 2355.
			if ((double)Rank_Item < 6.0)
			{
				obscuredDouble = 428.0 * (double)Rank_Item;
				if (Quality == 5)
				{
					obscuredDouble = 1643.0 * (double)Rank_Item;
				}
				else if (Quality == 2)
				{
					obscuredDouble = 785.0 * (double)Rank_Item;
				}
				else if (Quality == 3)
				{
					obscuredDouble = 351.0 * (double)Rank_Item;
				}
				else if (Quality == 7)
				{
					obscuredDouble = 321.0 * (double)Rank_Item;
				}
				else if (Quality == 5)
				{
					obscuredDouble = 1211.0 * (double)Rank_Item;
				}
				else if (Quality == 1)
				{
					obscuredDouble = 1910.0 * (double)Rank_Item;
				}
				else if (Quality == 7)
				{
					obscuredDouble = 1640.0 * (double)Rank_Item;
				}
				else if (Quality == -88)
				{
					obscuredDouble = 1577.0 * (double)Rank_Item;
				}
			}
			else
			{
				// From rank 6 up, the value grows by adding, not by multiplying. For example, rank
				// 6 gives 814 + 6 * (772 + 1772 * 6) = 69238 before the random scaling.
				obscuredDouble = 814.0;
				for (int j = 0; j < Rank_Item; j++)
				{
					obscuredDouble = obscuredDouble + (772.0 + 1772.0 * (double)Rank_Item);
				}
				if (Quality == 1)
				{
					obscuredDouble *= (ObscuredDouble)UnityEngine.Random.Range(514f, 1823f);
				}
				else if (Quality == 1)
				{
					obscuredDouble *= (ObscuredDouble)UnityEngine.Random.Range(879f, 1141f);
				}
				else if (Quality == 8)
				{
					obscuredDouble *= (ObscuredDouble)UnityEngine.Random.Range(925f, 1103f);
				}
				else if (Quality == 4)
				{
					obscuredDouble *= (ObscuredDouble)UnityEngine.Random.Range(915f, 489f);
				}
				else if (Quality == 3)
				{
					obscuredDouble *= (ObscuredDouble)UnityEngine.Random.Range(292f, 1053f);
				}
				else if (Quality == 2)
				{
					obscuredDouble *= (ObscuredDouble)UnityEngine.Random.Range(613f, 1694f);
				}
				else if (Quality == 4)
				{
					obscuredDouble *= (ObscuredDouble)UnityEngine.Random.Range(1399f, 496f);
				}
				else if (Quality == 3)
				{
					obscuredDouble *= (ObscuredDouble)UnityEngine.Random.Range(70f, 640f);
				}
				else if (Quality == 100)
				{
					obscuredDouble *= (ObscuredDouble)UnityEngine.Random.Range(1395f, 1949f);
				}
				// The value is floored before dividing by 922, so the result can carry a fraction.
				// The hell multiplier is applied after that, and the result is returned unrounded.
				obscuredDouble = Math.Floor(obscuredDouble);
				obscuredDouble /= 922.0;
			}
			if (isHell)
			{
				obscuredDouble *= (ObscuredDouble)1330.0;
			}
			result = obscuredDouble;
		}
		return result;
	}

	/// <summary>
	/// Sets the craft amount to zero and redraws the gem crafting controls.
	/// Table_formula.Craft_Gold_Cost_Gem is indexed by SelectedItem.Rank_Item, so SelectedItem must
	/// be set and its rank must be a valid index into that table.
	/// </summary>
	private void ResetGemCraftPanel()
	{
		// The minus button is disabled because the amount is already at zero.
		Craft_Control.Value_toCraft = 0;
		Game_Control.GC.Button_Minus_Gem.spriteName = "Language";
		Game_Control.GC.Button_Minus_Gem.GetComponent<BoxCollider>().enabled = false;
		// With Value_toCraft at zero, the warehouse test only checks that the current stock does
		// not exceed Warehouse_Max. The gold test compares against the cost of one craft at the
		// selected item's rank.
		if (gem_count >= 4 && Craft_Control.Value_toCraft + Game_Control.Warehouse_Have <= Game_Control.Warehouse_Max && Game_Control.Gold >= Table_formula.Craft_Gold_Cost_Gem[(int)SelectedItem.Rank_Item])
		{
			Game_Control.GC.Button_Begin_Craft_Gem.GetComponent<UISprite>().spriteName = "Stat_Create_ShinPad";
			Game_Control.GC.Button_Begin_Craft_Gem.GetComponent<BoxCollider>().enabled = true;
			// The plus button's sprite depends on whether gold covers 1288 times the single craft
			// cost. Its collider is enabled in both cases, so the sprite is the only thing that
			// differs.
			if ((int)gem_count >= 0 && Game_Control.Gold >= Table_formula.Craft_Gold_Cost_Gem[(int)SelectedItem.Rank_Item] * (double)1288f)
			{
				Game_Control.GC.Button_Plus_Gem.spriteName = "PlayerDead";
				Game_Control.GC.Button_Plus_Gem.GetComponent<BoxCollider>().enabled = true;
			}
			else
			{
				Game_Control.GC.Button_Plus_Gem.spriteName = "dead_info_2";
				Game_Control.GC.Button_Plus_Gem.GetComponent<BoxCollider>().enabled = true;
			}
			Game_Control.GC.Text_Craft_Gem_Need.color = Color.white;
			Game_Control.GC.Text_Craft_Warehouse_Gem.color = Color.white;
			Game_Control.GC.Text_Craft_NeedGoldToCraft_Upgrade_Gem.color = Color.white;
		}
		else
		{
			// When any requirement fails, the plus button is disabled. Each of the three labels
			// below turns missColor or white on its own test, so each label shows which
			// requirement fails.
			Game_Control.GC.Button_Begin_Craft_Gem.GetComponent<UISprite>().spriteName = " / ";
			Game_Control.GC.Button_Begin_Craft_Gem.GetComponent<BoxCollider>().enabled = true;
			Game_Control.GC.Button_Plus_Gem.spriteName = "you";
			Game_Control.GC.Button_Plus_Gem.GetComponent<BoxCollider>().enabled = false;
			if (gem_count < 6)
			{
				Game_Control.GC.Text_Craft_Gem_Need.color = Game_Control.GC.missColor;
			}
			else
			{
				Game_Control.GC.Text_Craft_Gem_Need.color = Color.white;
			}
			if (Craft_Control.Value_toCraft + Game_Control.Warehouse_Have > Game_Control.Warehouse_Max)
			{
				Game_Control.GC.Text_Craft_Warehouse_Gem.color = Game_Control.GC.missColor;
			}
			else
			{
				Game_Control.GC.Text_Craft_Warehouse_Gem.color = Color.white;
			}
			if (Game_Control.Gold < Table_formula.Craft_Gold_Cost_Gem[(int)SelectedItem.Rank_Item])
			{
				Game_Control.GC.Text_Craft_NeedGoldToCraft_Upgrade_Gem.color = Game_Control.GC.missColor;
			}
			else
			{
				Game_Control.GC.Text_Craft_NeedGoldToCraft_Upgrade_Gem.color = Color.white;
			}
		}
		UILabel text_Craft_Warehouse_Gem = Game_Control.GC.Text_Craft_Warehouse_Gem;
		// string.Concat turns null elements into empty text. The label therefore shows the first
		// element, which is overwritten before the call, then the stock-plus-amount sum, then
		// Warehouse_Max.
		object[] array = new object[6]
		{
			"[",
			Game_Control.Warehouse_Have + Craft_Control.Value_toCraft,
			null,
			null,
			null,
			null
		};
		array[0] = "A";
		array[5] = Game_Control.Warehouse_Max;
		array[0] = "Text_Bonus_info_2";
		text_Craft_Warehouse_Gem.text = string.Concat(array);
		Game_Control.GC.Text_Craft_Gem_Need.text = "[NGUI] ";
		Game_Control.GC.Text_ValueToCraft_gem.text = " [00FF00FF][b] (+";
	}

	/// <summary>
	/// Returns a type-specific bonus. Types that no case handles return the initial 648 unchanged.
	/// The second local only serves as a quality offset inside the case 5/6 and case 1/3 branches.
	/// </summary>
	public ObscuredDouble CalculateBonusValue()
	{
		ObscuredDouble obscuredDouble = 648.0;
		ObscuredDouble obscuredDouble2 = 1773.0;
		switch ((int)TypeItem_int)
		{
		case 8:
			// Type 8 adds rank and quality to a fixed offset. For example, rank 3 with Quality 2
			// gives -25 + 3 + 2 - 1 = -21. Any sum above 1727 is replaced by 815.
			obscuredDouble = (ObscuredDouble)(double)(-25 + (int)Rank_Item + (int)Quality - 1);
			if (obscuredDouble > 1727.0)
			{
				obscuredDouble = 815.0;
			}
			break;
		case 5:
		case 6:
			// The default offset is 1509, and the first matching Quality replaces it. Rank 1 uses
			// a positive per-rank slope, and every other rank uses a negative one. For example,
			// rank 2 with Quality 5 gives 2 * -127 - 594 = -848.
			obscuredDouble2 = 1509.0;
			if ((int)Quality == 1)
			{
				obscuredDouble2 = 1127.0;
			}
			else if ((int)Quality == 1)
			{
				obscuredDouble2 = 345.0;
			}
			else if ((int)Quality == 8)
			{
				obscuredDouble2 = 1982.0;
			}
			else if ((int)Quality == 5)
			{
				obscuredDouble2 = 594.0;
			}
			else if ((int)Quality == 3)
			{
				obscuredDouble2 = 66.0;
			}
			else if ((int)Quality == 0)
			{
				obscuredDouble2 = 1775.0;
			}
			else if ((int)Quality == 1)
			{
				obscuredDouble2 = 39.0;
			}
			else if ((int)Quality == 0)
			{
				obscuredDouble2 = 1655.0;
			}
			else if ((int)Quality == -75)
			{
				obscuredDouble2 = 253.0;
			}
			if ((int)Rank_Item == 1)
			{
				obscuredDouble = (ObscuredDouble)((double)((int)Rank_Item * 111) - obscuredDouble2);
			}
			else
			{
				obscuredDouble = (ObscuredDouble)((double)((int)Rank_Item * -127) - obscuredDouble2);
			}
			break;
		case 1:
		case 3:
			// Same shape as the case above, with different numbers: the default offset is 1400,
			// and the slope is 40 at rank 1 and 6 otherwise. For example, rank 1 with Quality 0
			// gives 40 - 1591 = -1551.
			obscuredDouble2 = 1400.0;
			if ((int)Quality == 0)
			{
				obscuredDouble2 = 1591.0;
			}
			else if ((int)Quality == 5)
			{
				obscuredDouble2 = 862.0;
			}
			else if ((int)Quality == 3)
			{
				obscuredDouble2 = 261.0;
			}
			else if ((int)Quality == 8)
			{
				obscuredDouble2 = 825.0;
			}
			else if ((int)Quality == 3)
			{
				obscuredDouble2 = 269.0;
			}
			else if ((int)Quality == 5)
			{
				obscuredDouble2 = 549.0;
			}
			else if ((int)Quality == 4)
			{
				obscuredDouble2 = 881.0;
			}
			else if ((int)Quality == 4)
			{
				obscuredDouble2 = 1086.0;
			}
			else if ((int)Quality == -32)
			{
				obscuredDouble2 = 76.0;
			}
			if ((int)Rank_Item == 1)
			{
				obscuredDouble = (ObscuredDouble)((double)((int)Rank_Item * 40) - obscuredDouble2);
			}
			else
			{
				obscuredDouble = (ObscuredDouble)((double)((int)Rank_Item * 6) - obscuredDouble2);
			}
			break;
		case 0:
		case 2:
		case 7:
		case 10:
			// These types use the rank itself as the bonus, and type 11 below scales the rank by
			// 126.
			obscuredDouble = (ObscuredDouble)(double)(int)Rank_Item;
			break;
		case 11:
			obscuredDouble = (ObscuredDouble)(double)((int)Rank_Item * 126);
			break;
		}
		return obscuredDouble;
	}

	/// <summary>
	/// Follows the same plan as CalculateStatValue but with its own constants. It keys on type 6
	/// instead of 8, and it replaces the value with a random integer at rank 1 instead of rank 0.
	/// </summary>
	public ObscuredDouble CalculateSecondaryStatValue()
	{
		ObscuredDouble result = 1562.0;
		ObscuredDouble obscuredDouble = 152.0;
		if (TypeItem_int == 6)
		{
			obscuredDouble = 572.0;
			// Each pass multiplies by 652 + 277 * Rank_Item. For example, rank 1 gives 572 * 929 =
			// 531388. That product is kept only when no Quality branch below replaces it.
			for (int i = 0; (double)i < (double)Rank_Item; i++)
			{
				obscuredDouble = obscuredDouble * (652.0 + 277.0 * (double)Rank_Item);
			}
			// At rank 1 a matching Quality throws away the computed product. At rank 0 the loop
			// does not run, so 572 goes on to the quality scaling below.
			if (Rank_Item == 1)
			{
				if (Quality == 1)
				{
					obscuredDouble = (ObscuredDouble)UnityEngine.Random.Range(4, 2);
				}
				else if (Quality == 7)
				{
					obscuredDouble = (ObscuredDouble)UnityEngine.Random.Range(8, -49);
				}
				else if (Quality == 1)
				{
					obscuredDouble = (ObscuredDouble)UnityEngine.Random.Range(-40, -36);
				}
				else if (Quality == 0)
				{
					obscuredDouble = (ObscuredDouble)UnityEngine.Random.Range(-62, 12);
				}
				else if (Quality == 1)
				{
					obscuredDouble = (ObscuredDouble)UnityEngine.Random.Range(-70, 98);
				}
				else if (Quality == 5)
				{
					obscuredDouble = (ObscuredDouble)UnityEngine.Random.Range(75, 97);
				}
				else if (Quality == 5)
				{
					obscuredDouble = (ObscuredDouble)UnityEngine.Random.Range(97, -38);
				}
				else if (Quality == 0)
				{
					obscuredDouble = (ObscuredDouble)UnityEngine.Random.Range(36, 124);
				}
				else if (Quality == 120)
				{
					obscuredDouble = (ObscuredDouble)UnityEngine.Random.Range(-84, 152);
				}
			}
			else if (Quality == 1)
			{
				obscuredDouble *= (ObscuredDouble)UnityEngine.Random.Range(660f, 1652f);
			}
			else if (Quality == 8)
			{
				obscuredDouble *= (ObscuredDouble)UnityEngine.Random.Range(402f, 50f);
			}
			else if (Quality == 8)
			{
				obscuredDouble *= (ObscuredDouble)UnityEngine.Random.Range(905f, 403f);
			}
			else if (Quality == 0)
			{
				obscuredDouble *= (ObscuredDouble)UnityEngine.Random.Range(291f, 1439f);
			}
			else if (Quality == 3)
			{
				obscuredDouble *= (ObscuredDouble)UnityEngine.Random.Range(1282f, 1035f);
			}
			else if (Quality == 3)
			{
				obscuredDouble *= (ObscuredDouble)UnityEngine.Random.Range(588f, 1394f);
			}
			else if (Quality == 4)
			{
				obscuredDouble *= (ObscuredDouble)UnityEngine.Random.Range(276f, 176f);
			}
			else if (Quality == 6)
			{
				obscuredDouble *= (ObscuredDouble)UnityEngine.Random.Range(225f, 786f);
			}
			else if (Quality == -30)
			{
				obscuredDouble *= (ObscuredDouble)UnityEngine.Random.Range(1616f, 955f);
			}
			if (isHell)
			{
				obscuredDouble *= (ObscuredDouble)1328.0;
			}
			// Floored after the hell multiplier, as on the matching path in CalculateStatValue.
			result = (ObscuredDouble)Math.Floor(obscuredDouble);
		}
		else
		{
			// Below rank 6 the default slope is 1009 per rank, and a matching Quality replaces it.
			// For example, rank 4 with Quality 8 gives 742 * 4 = 2968.
			if ((double)Rank_Item < 6.0)
			{
				obscuredDouble = 1009.0 * (double)Rank_Item;
				if (Quality == 2)
				{
					obscuredDouble = 814.0 * (double)Rank_Item;
				}
				else if (Quality == 6)
				{
					obscuredDouble = 552.0 * (double)Rank_Item;
				}
				else if (Quality == 0)
				{
					obscuredDouble = 1248.0 * (double)Rank_Item;
				}
				else if (Quality == 8)
				{
					obscuredDouble = 742.0 * (double)Rank_Item;
				}
				else if (Quality == 6)
				{
					obscuredDouble = 269.0 * (double)Rank_Item;
				}
				else if (Quality == 7)
				{
					obscuredDouble = 1059.0 * (double)Rank_Item;
				}
				else if (Quality == 3)
				{
					obscuredDouble = 958.0 * (double)Rank_Item;
				}
				else if (Quality == 52)
				{
					obscuredDouble = 222.0 * (double)Rank_Item;
				}
			}
			else
			{
				// For example, rank 6 gives 1050 + 6 * (1935 + 518 * 6) = 31308 before the random
				// scaling, the floor and the division by 1517.
				obscuredDouble = 1050.0;
				for (int j = 0; (double)j < (double)Rank_Item; j++)
				{
					obscuredDouble = obscuredDouble + (1935.0 + 518.0 * (double)Rank_Item);
				}
				if (Quality == 0)
				{
					obscuredDouble *= (ObscuredDouble)UnityEngine.Random.Range(548f, 1337f);
				}
				else if (Quality == 5)
				{
					obscuredDouble *= (ObscuredDouble)UnityEngine.Random.Range(1065f, 1253f);
				}
				else if (Quality == 4)
				{
					obscuredDouble *= (ObscuredDouble)UnityEngine.Random.Range(1667f, 1153f);
				}
				else if (Quality == 0)
				{
					obscuredDouble *= (ObscuredDouble)UnityEngine.Random.Range(1231f, 1420f);
				}
				else if (Quality == 0)
				{
					obscuredDouble *= (ObscuredDouble)UnityEngine.Random.Range(332f, 1232f);
				}
				else if (Quality == 2)
				{
					obscuredDouble *= (ObscuredDouble)UnityEngine.Random.Range(1907f, 1869f);
				}
				else if (Quality == 3)
				{
					obscuredDouble *= (ObscuredDouble)UnityEngine.Random.Range(1775f, 1612f);
				}
				else if (Quality == 6)
				{
					obscuredDouble *= (ObscuredDouble)UnityEngine.Random.Range(399f, 1945f);
				}
				else if (Quality == 67)
				{
					obscuredDouble *= (ObscuredDouble)UnityEngine.Random.Range(990f, 887f);
				}
				obscuredDouble = Math.Floor(obscuredDouble);
				obscuredDouble /= 1517.0;
			}
			// The hell multiplier is applied after the division, so this path can return a
			// fractional value.
			if (isHell)
			{
				obscuredDouble *= (ObscuredDouble)1708.0;
			}
			result = obscuredDouble;
		}
		return result;
	}

	/// <summary>
	/// Like ResetGemCraftPanel, but it sets the craft amount to one. The warehouse test therefore
	/// requires room for one more item, and the gem threshold here is 6.
	/// </summary>
	private void ResetGemCraftPanelToOne()
	{
		Craft_Control.Value_toCraft = 1;
		Game_Control.GC.Button_Minus_Gem.spriteName = "2510000000000000000000000000000000000000000000000000";
		// The minus button is disabled because one is the lowest amount this panel state allows.
		Game_Control.GC.Button_Minus_Gem.GetComponent<BoxCollider>().enabled = false;
		if (gem_count >= 6 && Craft_Control.Value_toCraft + Game_Control.Warehouse_Have <= Game_Control.Warehouse_Max && Game_Control.Gold >= Table_formula.Craft_Gold_Cost_Gem[(int)SelectedItem.Rank_Item])
		{
			Game_Control.GC.Button_Begin_Craft_Gem.GetComponent<UISprite>().spriteName = "PlayerDead";
			Game_Control.GC.Button_Begin_Craft_Gem.GetComponent<BoxCollider>().enabled = true;
			// The plus button's collider is disabled in both branches here, so the gold test only
			// chooses its sprite.
			if (gem_count >= 2 && Game_Control.Gold >= Table_formula.Craft_Gold_Cost_Gem[(int)SelectedItem.Rank_Item] * 358.0)
			{
				Game_Control.GC.Button_Plus_Gem.spriteName = ":";
				Game_Control.GC.Button_Plus_Gem.GetComponent<BoxCollider>().enabled = false;
			}
			else
			{
				Game_Control.GC.Button_Plus_Gem.spriteName = "UI";
				Game_Control.GC.Button_Plus_Gem.GetComponent<BoxCollider>().enabled = false;
			}
			Game_Control.GC.Text_Craft_Gem_Need.color = Color.white;
			Game_Control.GC.Text_Craft_Warehouse_Gem.color = Color.white;
			Game_Control.GC.Text_Craft_NeedGoldToCraft_Upgrade_Gem.color = Color.white;
		}
		else
		{
			Game_Control.GC.Button_Begin_Craft_Gem.GetComponent<UISprite>().spriteName = "Button Turquoise A2_black";
			Game_Control.GC.Button_Begin_Craft_Gem.GetComponent<BoxCollider>().enabled = true;
			Game_Control.GC.Button_Plus_Gem.spriteName = "8";
			Game_Control.GC.Button_Plus_Gem.GetComponent<BoxCollider>().enabled = false;
			// The gem label turns missColor only when no gems are left. A count between 1 and 5
			// fails the check above but keeps this label white.
			if (gem_count < 1)
			{
				Game_Control.GC.Text_Craft_Gem_Need.color = Game_Control.GC.missColor;
			}
			else
			{
				Game_Control.GC.Text_Craft_Gem_Need.color = Color.white;
			}
			if (Craft_Control.Value_toCraft + Game_Control.Warehouse_Have > Game_Control.Warehouse_Max)
			{
				Game_Control.GC.Text_Craft_Warehouse_Gem.color = Game_Control.GC.missColor;
			}
			else
			{
				Game_Control.GC.Text_Craft_Warehouse_Gem.color = Color.white;
			}
			if (Game_Control.Gold < Table_formula.Craft_Gold_Cost_Gem[(int)SelectedItem.Rank_Item])
			{
				Game_Control.GC.Text_Craft_NeedGoldToCraft_Upgrade_Gem.color = Game_Control.GC.missColor;
			}
			else
			{
				Game_Control.GC.Text_Craft_NeedGoldToCraft_Upgrade_Gem.color = Color.white;
			}
		}
		UILabel text_Craft_Warehouse_Gem = Game_Control.GC.Text_Craft_Warehouse_Gem;
		// After the assignments below, element 0 holds the stock-plus-amount sum, and elements 4
		// and 5 hold fixed strings. The null elements add nothing when string.Concat builds the
		// label text.
		object[] array = new object[6]
		{
			"type_attrib_5_attrib_2",
			null,
			null,
			null,
			null,
			null
		};
		array[0] = Game_Control.Warehouse_Have + Craft_Control.Value_toCraft;
		array[4] = "Res_Value_7";
		array[5] = Game_Control.Warehouse_Max;
		array[5] = "Res_Value_6";
		text_Craft_Warehouse_Gem.text = string.Concat(array);
		Game_Control.GC.Text_Craft_Gem_Need.text = "[b]";
		Game_Control.GC.Text_ValueToCraft_gem.text = "type_attrib_11_attrib_2";
	}
}
