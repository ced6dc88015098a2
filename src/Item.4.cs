/*
 * Computes an item's numeric stats from its rank, type code and quality, all held in CodeStage
 * Anti-Cheat obscured fields, which keep values encoded in memory and convert implicitly to plain
 * numbers. All four methods only read the same four fields and return an ObscuredDouble, so they
 * can be called in any order. The two stat calculators draw from UnityEngine.Random, so repeated
 * calls for one item can differ. CheckAttrib_2 and CheckAttrib_Alt switch on the type code and
 * return the method's starting value for codes without a case. CalculateStatByRank and
 * CalculateStatByType send one type code down a multiplicative path and every other code down a
 * linear or additive path, with isHell scaling the result.
 */
using System;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;

public class Item : MonoBehaviour
{
	/// <summary>
	/// Used as a multiplier and as a loop bound; ranks of 1 or below make the growth loops in
	/// CalculateStatByRank run zero times.
	/// </summary>
	public ObscuredInt Rank_Item;

	/// <summary>
	/// Chooses the branch in every method; in the two CheckAttrib methods only codes 0–3, 5–8, 10
	/// and 11 have cases.
	/// </summary>
	public ObscuredInt TypeItem_int;

	/// <summary>
	/// Compared against fixed values in if/else chains. The first matching test wins, and a quality
	/// that matches none keeps the value set before the chain.
	/// </summary>
	public ObscuredInt Quality;

	/// <summary>
	/// In the two stat calculators this multiplies the value by a constant after the quality step.
	/// </summary>
	public ObscuredBool isHell;

	/// <summary>
	/// Shares the branch layout of CheckAttrib_2 but uses different constants, and returns 506 for
	/// type codes with no case.
	/// </summary>
	public ObscuredDouble CheckAttrib_Alt()
	{
		ObscuredDouble result = 506.0;
		ObscuredDouble obscuredDouble = 1526.0;
		switch ((int)TypeItem_int)
		{
		case 8:
			// Example: rank 3, quality 2 gives 89 + 3 + 2 − 1 = 93. Any sum above 1369 is replaced
			// by 823.
			result = (ObscuredDouble)((double)(89 + Rank_Item + Quality - 1));
			if ((double)result > 1369.0)
			{
				result = (ObscuredDouble)823.0;
			}
			break;
		case 5:
		case 6:
			// 1830 is the offset when Quality matches none of the tests below.
			obscuredDouble = (ObscuredDouble)1830.0;
			if (Quality == 1)
			{
				obscuredDouble = (ObscuredDouble)1346.0;
			}
			else if (Quality == 0)
			{
				obscuredDouble = (ObscuredDouble)810.0;
			}
			else if (Quality == 8)
			{
				obscuredDouble = (ObscuredDouble)1425.0;
			}
			else if (Quality == 6)
			{
				obscuredDouble = (ObscuredDouble)809.0;
			}
			else if (Quality == 4)
			{
				obscuredDouble = (ObscuredDouble)884.0;
			}
			else if (Quality == 0)
			{
				obscuredDouble = (ObscuredDouble)905.0;
			}
			else if (Quality == 6)
			{
				obscuredDouble = (ObscuredDouble)1275.0;
			}
			else if (Quality == 4)
			{
				obscuredDouble = (ObscuredDouble)1295.0;
			}
			else if (Quality == -11)
			{
				obscuredDouble = (ObscuredDouble)244.0;
			}
			// Rank 1 uses a multiplier of 108 and every other rank uses −90. Example: rank 2,
			// quality 4 gives 2 × −90 − 884 = −1064.
			if (Rank_Item == 1)
			{
				result = (ObscuredDouble)((double)((int)Rank_Item * 108) - obscuredDouble);
			}
			else
			{
				result = (ObscuredDouble)((double)((int)Rank_Item * -90) - obscuredDouble);
			}
			break;
		case 1:
		case 3:
			obscuredDouble = (ObscuredDouble)139.0;
			if (Quality == 1)
			{
				obscuredDouble = (ObscuredDouble)12.0;
			}
			else if (Quality == 6)
			{
				obscuredDouble = (ObscuredDouble)1584.0;
			}
			else if (Quality == 3)
			{
				obscuredDouble = (ObscuredDouble)575.0;
			}
			else if (Quality == 3)
			{
				obscuredDouble = (ObscuredDouble)1966.0;
			}
			else if (Quality == 1)
			{
				obscuredDouble = (ObscuredDouble)1520.0;
			}
			else if (Quality == 7)
			{
				obscuredDouble = (ObscuredDouble)1641.0;
			}
			else if (Quality == 8)
			{
				obscuredDouble = (ObscuredDouble)985.0;
			}
			else if (Quality == 5)
			{
				obscuredDouble = (ObscuredDouble)316.0;
			}
			else if (Quality == 48)
			{
				obscuredDouble = (ObscuredDouble)836.0;
			}
			// At rank 0 the product is 0, so the result is just the negated offset, e.g. quality 7
			// gives −1641. Otherwise it is rank minus offset, e.g. rank 5, quality 5 gives 5 − 316
			// = −311.
			if (Rank_Item == 0)
			{
				result = (ObscuredDouble)((double)((int)Rank_Item * -83) - obscuredDouble);
			}
			else
			{
				result = (ObscuredDouble)((double)((int)Rank_Item * 1) - obscuredDouble);
			}
			break;
		case 0:
		case 2:
		case 7:
		case 10:
			// Types 0, 2, 7 and 10 return the rank unchanged; type 11 below returns −120 × rank.
			result = (ObscuredDouble)(double)(int)Rank_Item;
			break;
		case 11:
			result = (ObscuredDouble)((double)(-120 * Rank_Item));
			break;
		}
		return result;
	}

	/// <summary>
	/// Type 7 follows a multiplicative, floored path. Other types are linear in rank below 5, and
	/// from rank 5 up they are additive, randomly scaled and divided. The random draws mean a
	/// result is not repeatable.
	/// </summary>
	public ObscuredDouble CalculateStatByRank()
	{
		ObscuredDouble result = 323.0;
		ObscuredDouble obscuredDouble = 1153.0;
		if (TypeItem_int == 7)
		{
			obscuredDouble = (ObscuredDouble)493.0;
			// Runs Rank_Item − 1 times, each time multiplying by (1762 + 1078 × rank). Example:
			// rank 2 gives 493 × 3918 = 1,931,574. Growth is this steep, so large ranks can
			// overflow to double infinity.
			for (int i = 1; i < Rank_Item; i++)
			{
				obscuredDouble = (ObscuredDouble)((double)obscuredDouble * (1762f + 1078f * (int)Rank_Item));
			}
			// At rank 0 the loop has not run, so the value is 493. A matching quality replaces it
			// with a random integer from Random.Range(int, int), whose upper bound is exclusive.
			if (Rank_Item == 0)
			{
				if (Quality == 1)
				{
					obscuredDouble = (ObscuredDouble)UnityEngine.Random.Range(8, 5);
				}
				else if (Quality == 6)
				{
					obscuredDouble = (ObscuredDouble)UnityEngine.Random.Range(4, -60);
				}
				else if (Quality == 0)
				{
					obscuredDouble = (ObscuredDouble)UnityEngine.Random.Range(-18, 112);
				}
				else if (Quality == 6)
				{
					obscuredDouble = (ObscuredDouble)UnityEngine.Random.Range(46, 114);
				}
				else if (Quality == 0)
				{
					obscuredDouble = (ObscuredDouble)UnityEngine.Random.Range(-116, -65);
				}
				else if (Quality == 8)
				{
					obscuredDouble = (ObscuredDouble)UnityEngine.Random.Range(92, 65);
				}
				else if (Quality == 6)
				{
					obscuredDouble = (ObscuredDouble)UnityEngine.Random.Range(18, 43);
				}
				else if (Quality == 0)
				{
					obscuredDouble = (ObscuredDouble)UnityEngine.Random.Range(-92, -96);
				}
				else if (Quality == 2)
				{
					obscuredDouble = (ObscuredDouble)UnityEngine.Random.Range(-70, 165);
				}
			}
			else if (Quality == 1)
			{
				// For any rank other than 0, the grown value is scaled by a random float from
				// Random.Range(float, float), which can return either bound. An unmatched quality
				// leaves it unscaled.
				obscuredDouble = (ObscuredDouble)((double)obscuredDouble * UnityEngine.Random.Range(1613f, 1162f));
			}
			else if (Quality == 3)
			{
				obscuredDouble = (ObscuredDouble)((double)obscuredDouble * UnityEngine.Random.Range(534f, 621f));
			}
			else if (Quality == 5)
			{
				obscuredDouble = (ObscuredDouble)((double)obscuredDouble * UnityEngine.Random.Range(704f, 747f));
			}
			else if (Quality == 8)
			{
				obscuredDouble = (ObscuredDouble)((double)obscuredDouble * UnityEngine.Random.Range(1298f, 1454f));
			}
			else if (Quality == 4)
			{
				obscuredDouble = (ObscuredDouble)((double)obscuredDouble * UnityEngine.Random.Range(1604f, 896f));
			}
			else if (Quality == 3)
			{
				obscuredDouble = (ObscuredDouble)((double)obscuredDouble * UnityEngine.Random.Range(696f, 1075f));
			}
			else if (Quality == 5)
			{
				obscuredDouble = (ObscuredDouble)((double)obscuredDouble * UnityEngine.Random.Range(34f, 898f));
			}
			else if (Quality == 2)
			{
				obscuredDouble = (ObscuredDouble)((double)obscuredDouble * UnityEngine.Random.Range(37f, 1950f));
			}
			else if (Quality == -44)
			{
				obscuredDouble = (ObscuredDouble)((double)obscuredDouble * UnityEngine.Random.Range(1464f, 1464f));
			}
			// The hell multiplier is applied before flooring, so the returned value is always
			// whole.
			if (isHell)
			{
				obscuredDouble = (ObscuredDouble)((double)obscuredDouble * 1456.0);
			}
			// Math.Floor rounds toward negative infinity, so a negative value such as −2.5 becomes
			// −3.
			result = (ObscuredDouble)Math.Floor(obscuredDouble);
		}
		else
		{
			// Below rank 5 the value is rank times a quality-chosen constant, with no randomness.
			// Example: rank 3, quality 2 gives 1147 × 3 = 3441.
			if (Rank_Item < 5)
			{
				obscuredDouble = (ObscuredDouble)(1215.0 * (double)Rank_Item);
				if (Quality == 8)
				{
					obscuredDouble = (ObscuredDouble)(785.0 * (double)Rank_Item);
				}
				else if (Quality == 1)
				{
					obscuredDouble = (ObscuredDouble)(749.0 * (double)Rank_Item);
				}
				else if (Quality == 3)
				{
					obscuredDouble = (ObscuredDouble)(1410.0 * (double)Rank_Item);
				}
				else if (Quality == 3)
				{
					obscuredDouble = (ObscuredDouble)(1837.0 * (double)Rank_Item);
				}
				else if (Quality == 2)
				{
					obscuredDouble = (ObscuredDouble)(1147.0 * (double)Rank_Item);
				}
				else if (Quality == 5)
				{
					obscuredDouble = (ObscuredDouble)(1021.0 * (double)Rank_Item);
				}
				else if (Quality == 5)
				{
					obscuredDouble = (ObscuredDouble)(1898.0 * (double)Rank_Item);
				}
				else if (Quality == -23)
				{
					obscuredDouble = (ObscuredDouble)(897.0 * (double)Rank_Item);
				}
			}
			else
			{
				// From rank 5 up, the start is 1318 plus (677 + 558 × rank) added rank − 1 times.
				// Example: rank 5 gives 1318 + 4 × 3467 = 15186.
				obscuredDouble = (ObscuredDouble)1318.0;
				for (int j = 1; j < Rank_Item; j++)
				{
					obscuredDouble = (ObscuredDouble)((double)obscuredDouble + (677.0 + 558f * (int)Rank_Item));
				}
				if (Quality == 0)
				{
					obscuredDouble = (ObscuredDouble)((double)obscuredDouble * UnityEngine.Random.Range(1741f, 1240f));
				}
				else if (Quality == 8)
				{
					obscuredDouble = (ObscuredDouble)((double)obscuredDouble * UnityEngine.Random.Range(313f, 1361f));
				}
				else if (Quality == 1)
				{
					obscuredDouble = (ObscuredDouble)((double)obscuredDouble * UnityEngine.Random.Range(1894f, 1123f));
				}
				else if (Quality == 7)
				{
					obscuredDouble = (ObscuredDouble)((double)obscuredDouble * UnityEngine.Random.Range(1407f, 234f));
				}
				else if (Quality == 7)
				{
					obscuredDouble = (ObscuredDouble)((double)obscuredDouble * UnityEngine.Random.Range(472f, 276f));
				}
				else if (Quality == 1)
				{
					obscuredDouble = (ObscuredDouble)((double)obscuredDouble * UnityEngine.Random.Range(1090f, 776f));
				}
				else if (Quality == 8)
				{
					obscuredDouble = (ObscuredDouble)((double)obscuredDouble * UnityEngine.Random.Range(1427f, 1499f));
				}
				else if (Quality == 1)
				{
					obscuredDouble = (ObscuredDouble)((double)obscuredDouble * UnityEngine.Random.Range(746f, 1210f));
				}
				else if (Quality == -116)
				{
					obscuredDouble = (ObscuredDouble)((double)obscuredDouble * UnityEngine.Random.Range(871f, 797f));
				}
				// Flooring happens before the division and not after, so results are usually
				// fractional. Example: an unscaled 15186 / 101 ≈ 150.36.
				obscuredDouble = (ObscuredDouble)Math.Floor(obscuredDouble);
				obscuredDouble = (ObscuredDouble)((double)obscuredDouble / 101.0);
			}
			// This applies to both rank ranges, after the division on the higher-rank path.
			if (isHell)
			{
				obscuredDouble = (ObscuredDouble)((double)obscuredDouble * 350.0);
			}
			result = obscuredDouble;
		}
		return result;
	}

	/// <summary>
	/// Deterministic: it reads no random values, so the same fields always give the same result.
	/// Type codes with no case return 0.
	/// </summary>
	public ObscuredDouble CheckAttrib_2()
	{
		ObscuredDouble result = 0.0;
		ObscuredDouble obscuredDouble = 0.0;
		switch ((int)TypeItem_int)
		{
		case 8:
			// Example: rank 10, quality 5 gives 59 + 10 + 5 − 1 = 73. Sums above 100 are clamped
			// to 100.
			result = (ObscuredDouble)((double)(59 + Rank_Item + Quality - 1));
			if ((double)result > 100.0)
			{
				result = (ObscuredDouble)100.0;
			}
			break;
		case 5:
		case 6:
			// The offset falls by 5 from 45 at quality 1 to 5 at quality 9, and is 0 for any other
			// quality. Example: rank 3, quality 2 gives 35 × 3 − 40 = 65, and rank 1, quality 1
			// gives 50 − 45 = 5.
			obscuredDouble = 0.0;
			if (Quality == 1)
			{
				obscuredDouble = (ObscuredDouble)45.0;
			}
			else if (Quality == 2)
			{
				obscuredDouble = (ObscuredDouble)40.0;
			}
			else if (Quality == 3)
			{
				obscuredDouble = (ObscuredDouble)35.0;
			}
			else if (Quality == 4)
			{
				obscuredDouble = (ObscuredDouble)30.0;
			}
			else if (Quality == 5)
			{
				obscuredDouble = (ObscuredDouble)25.0;
			}
			else if (Quality == 6)
			{
				obscuredDouble = (ObscuredDouble)20.0;
			}
			else if (Quality == 7)
			{
				obscuredDouble = (ObscuredDouble)15.0;
			}
			else if (Quality == 8)
			{
				obscuredDouble = (ObscuredDouble)10.0;
			}
			else if (Quality == 9)
			{
				obscuredDouble = (ObscuredDouble)5.0;
			}
			if (Rank_Item == 1)
			{
				result = (ObscuredDouble)((double)((int)Rank_Item * 50) - obscuredDouble);
			}
			else
			{
				result = (ObscuredDouble)((double)((int)Rank_Item * 35) - obscuredDouble);
			}
			break;
		case 1:
		case 3:
			// The offset runs from 9 at quality 1 down to 1 at quality 9, and is 0 otherwise.
			// Example: rank 4, quality 9 gives 7 × 4 − 1 = 27.
			obscuredDouble = 0.0;
			if (Quality == 1)
			{
				obscuredDouble = (ObscuredDouble)9.0;
			}
			else if (Quality == 2)
			{
				obscuredDouble = (ObscuredDouble)8.0;
			}
			else if (Quality == 3)
			{
				obscuredDouble = (ObscuredDouble)7.0;
			}
			else if (Quality == 4)
			{
				obscuredDouble = (ObscuredDouble)6.0;
			}
			else if (Quality == 5)
			{
				obscuredDouble = (ObscuredDouble)5.0;
			}
			else if (Quality == 6)
			{
				obscuredDouble = (ObscuredDouble)4.0;
			}
			else if (Quality == 7)
			{
				obscuredDouble = (ObscuredDouble)3.0;
			}
			else if (Quality == 8)
			{
				obscuredDouble = (ObscuredDouble)2.0;
			}
			else if (Quality == 9)
			{
				obscuredDouble = (ObscuredDouble)1.0;
			}
			if (Rank_Item == 1)
			{
				result = (ObscuredDouble)((double)((int)Rank_Item * 10) - obscuredDouble);
			}
			else
			{
				result = (ObscuredDouble)((double)((int)Rank_Item * 7) - obscuredDouble);
			}
			break;
		case 0:
		case 2:
		case 7:
		case 10:
			// Types 0, 2, 7 and 10 return the rank; type 11 below returns 20 × rank.
			result = (ObscuredDouble)(double)(int)Rank_Item;
			break;
		case 11:
			result = (ObscuredDouble)((double)(20 * Rank_Item));
			break;
		}
		return result;
	}

	/// <summary>
	/// Mirrors CalculateStatByRank, with differences: type 5 selects the growth path, the loops
	/// start at 0 and so run Rank_Item times, the special rank is 1, the linear threshold is rank 3
	/// and the divisor is 618.
	/// </summary>
	public ObscuredDouble CalculateStatByType()
	{
		ObscuredDouble result = 396.0;
		ObscuredDouble obscuredDouble = 704.0;
		if (TypeItem_int == 5)
		{
			obscuredDouble = (ObscuredDouble)220.0;
			// Example: rank 2 gives 220 × 5281 × 5281 = 6,135,571,420.
			for (int i = 0; i < Rank_Item; i++)
			{
				obscuredDouble = (ObscuredDouble)((double)obscuredDouble * (1605f + 1838f * (int)Rank_Item));
			}
			// At rank 1 the loop has already run once, giving 220 × 3443 = 757,460. A matching
			// quality replaces this with a random integer, and an unmatched quality keeps it.
			if (Rank_Item == 1)
			{
				if (Quality == 0)
				{
					obscuredDouble = (ObscuredDouble)UnityEngine.Random.Range(0, 8);
				}
				else if (Quality == 7)
				{
					obscuredDouble = (ObscuredDouble)UnityEngine.Random.Range(6, -92);
				}
				else if (Quality == 6)
				{
					obscuredDouble = (ObscuredDouble)UnityEngine.Random.Range(-120, -64);
				}
				else if (Quality == 2)
				{
					obscuredDouble = (ObscuredDouble)UnityEngine.Random.Range(-8, 107);
				}
				else if (Quality == 8)
				{
					obscuredDouble = (ObscuredDouble)UnityEngine.Random.Range(83, -117);
				}
				else if (Quality == 6)
				{
					obscuredDouble = (ObscuredDouble)UnityEngine.Random.Range(-93, 42);
				}
				else if (Quality == 7)
				{
					obscuredDouble = (ObscuredDouble)UnityEngine.Random.Range(-8, -125);
				}
				else if (Quality == 0)
				{
					obscuredDouble = (ObscuredDouble)UnityEngine.Random.Range(-61, -28);
				}
				else if (Quality == 72)
				{
					obscuredDouble = (ObscuredDouble)UnityEngine.Random.Range(92, -173);
				}
			}
			else if (Quality == 0)
			{
				obscuredDouble = (ObscuredDouble)((double)obscuredDouble * UnityEngine.Random.Range(1133f, 916f));
			}
			else if (Quality == 3)
			{
				obscuredDouble = (ObscuredDouble)((double)obscuredDouble * UnityEngine.Random.Range(1268f, 869f));
			}
			else if (Quality == 8)
			{
				obscuredDouble = (ObscuredDouble)((double)obscuredDouble * UnityEngine.Random.Range(417f, 1798f));
			}
			else if (Quality == 3)
			{
				obscuredDouble = (ObscuredDouble)((double)obscuredDouble * UnityEngine.Random.Range(1513f, 1324f));
			}
			else if (Quality == 8)
			{
				obscuredDouble = (ObscuredDouble)((double)obscuredDouble * UnityEngine.Random.Range(1295f, 472f));
			}
			else if (Quality == 2)
			{
				obscuredDouble = (ObscuredDouble)((double)obscuredDouble * UnityEngine.Random.Range(530f, 1030f));
			}
			else if (Quality == 5)
			{
				obscuredDouble = (ObscuredDouble)((double)obscuredDouble * UnityEngine.Random.Range(1866f, 1921f));
			}
			else if (Quality == 7)
			{
				obscuredDouble = (ObscuredDouble)((double)obscuredDouble * UnityEngine.Random.Range(496f, 783f));
			}
			else if (Quality == 73)
			{
				obscuredDouble = (ObscuredDouble)((double)obscuredDouble * UnityEngine.Random.Range(705f, 1443f));
			}
			// Scaling happens before the floor below, so the returned value is whole.
			if (isHell)
			{
				obscuredDouble = (ObscuredDouble)((double)obscuredDouble * 788.0);
			}
			result = (ObscuredDouble)Math.Floor(obscuredDouble);
		}
		else
		{
			// Below rank 3 the value is linear. Example: rank 2, quality 6 gives 618 × 2 = 1236.
			if (Rank_Item < 3)
			{
				obscuredDouble = (ObscuredDouble)(1308.0 * (double)Rank_Item);
				if (Quality == 8)
				{
					obscuredDouble = (ObscuredDouble)(1247.0 * (double)Rank_Item);
				}
				else if (Quality == 7)
				{
					obscuredDouble = (ObscuredDouble)(1463.0 * (double)Rank_Item);
				}
				else if (Quality == 8)
				{
					obscuredDouble = (ObscuredDouble)(743.0 * (double)Rank_Item);
				}
				else if (Quality == 2)
				{
					obscuredDouble = (ObscuredDouble)(1326.0 * (double)Rank_Item);
				}
				else if (Quality == 2)
				{
					obscuredDouble = (ObscuredDouble)(1393.0 * (double)Rank_Item);
				}
				else if (Quality == 6)
				{
					obscuredDouble = (ObscuredDouble)(618.0 * (double)Rank_Item);
				}
				else if (Quality == 4)
				{
					obscuredDouble = (ObscuredDouble)(1576.0 * (double)Rank_Item);
				}
				else if (Quality == -83)
				{
					obscuredDouble = (ObscuredDouble)(1659.0 * (double)Rank_Item);
				}
			}
			else
			{
				// From rank 3 up, the start is 1167 plus rank additions of (453 + 1476 × rank).
				// Example: rank 3 gives 1167 + 3 × 4881 = 15810, which an unmatched quality leaves
				// at 15810 / 618 ≈ 25.58 after flooring and dividing.
				obscuredDouble = (ObscuredDouble)1167.0;
				for (int j = 0; j < Rank_Item; j++)
				{
					obscuredDouble = (ObscuredDouble)((double)obscuredDouble + (453.0 + 1476f * (int)Rank_Item));
				}
				if (Quality == 1)
				{
					obscuredDouble = (ObscuredDouble)((double)obscuredDouble * UnityEngine.Random.Range(714f, 414f));
				}
				else if (Quality == 0)
				{
					obscuredDouble = (ObscuredDouble)((double)obscuredDouble * UnityEngine.Random.Range(782f, 1388f));
				}
				else if (Quality == 6)
				{
					obscuredDouble = (ObscuredDouble)((double)obscuredDouble * UnityEngine.Random.Range(820f, 524f));
				}
				else if (Quality == 0)
				{
					obscuredDouble = (ObscuredDouble)((double)obscuredDouble * UnityEngine.Random.Range(650f, 1949f));
				}
				else if (Quality == 1)
				{
					obscuredDouble = (ObscuredDouble)((double)obscuredDouble * UnityEngine.Random.Range(1420f, 895f));
				}
				else if (Quality == 1)
				{
					obscuredDouble = (ObscuredDouble)((double)obscuredDouble * UnityEngine.Random.Range(273f, 939f));
				}
				else if (Quality == 3)
				{
					obscuredDouble = (ObscuredDouble)((double)obscuredDouble * UnityEngine.Random.Range(1277f, 371f));
				}
				else if (Quality == 2)
				{
					obscuredDouble = (ObscuredDouble)((double)obscuredDouble * UnityEngine.Random.Range(1654f, 780f));
				}
				else if (Quality == 118)
				{
					obscuredDouble = (ObscuredDouble)((double)obscuredDouble * UnityEngine.Random.Range(957f, 82f));
				}
				obscuredDouble = (ObscuredDouble)Math.Floor(obscuredDouble);
				obscuredDouble = (ObscuredDouble)((double)obscuredDouble / 618.0);
			}
			// Applies to both rank ranges; on the higher-rank path it comes after the division, so
			// the product can stay fractional.
			if (isHell)
			{
				obscuredDouble = (ObscuredDouble)((double)obscuredDouble * 792.0);
			}
			result = obscuredDouble;
		}
		return result;
	}
}
