/*
 * Fills eleven public static lookup tables, indexed 1 to 40, with craft click costs, gold and gem
 * craft costs, and per-index resource counts for crafting and disassembling. Each table is an
 * array of the Anti-Cheat Toolkit's Obscured wrapper types, and other scripts read it through the
 * class name, with no component reference. All values are written in a MonoBehaviour Awake, so the
 * tables hold data only after an instance of this component has woken in a loaded scene; code that
 * reads them earlier sees unassigned entries. The gold and gem cost tables are filled in two
 * stages: decimal strings first, then parsed into doubles.
 */
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;

/// <summary>
/// A MonoBehaviour only so that Unity calls Awake when an instance is loaded. Every table is
/// static, so each extra instance writes the same values into the shared arrays again, and nothing
/// is per-instance.
/// </summary>
public class Table_formula : MonoBehaviour
{
	/// <summary>
	/// Length 41 so entries 1 to 40 can be addressed directly by number; Awake never writes index
	/// 0. The values are written as plain double literals and converted implicitly into the wrapper
	/// type.
	/// </summary>
	public static ObscuredDouble[] Craft_Click_Cost = new ObscuredDouble[41];

	/// <summary>
	/// Parsed from CostCraft_String in Awake. It is read as a double because most of those values
	/// are far larger than long can hold.
	/// </summary>
	public static ObscuredDouble[] Craft_Gold_Cost = new ObscuredDouble[41];

	/// <summary>
	/// Parsed from CostCraft_gem_String in Awake, the same way Craft_Gold_Cost is parsed from
	/// CostCraft_String.
	/// </summary>
	public static ObscuredDouble[] Craft_Gold_Cost_Gem = new ObscuredDouble[41];

	/// <summary>
	/// Holds the decimal source text for Craft_Gold_Cost. Writing very large magnitudes as digit
	/// strings avoids long exponent literals. The arrays stay populated after parsing, so both
	/// forms can be read.
	/// </summary>
	public static ObscuredString[] CostCraft_String = new ObscuredString[41];

	/// <summary>
	/// Holds the decimal source text for Craft_Gold_Cost_Gem. Index 1 is "760", so
	/// Craft_Gold_Cost_Gem[1] becomes 760.0.
	/// </summary>
	public static ObscuredString[] CostCraft_gem_String = new ObscuredString[41];

	/// <summary>
	/// One of three parallel integer tables read together by index. Index n of Cost_Res_1,
	/// Cost_Res_2 and Cost_Res_3 together form one row of resource counts for crafting.
	/// </summary>
	public static ObscuredInt[] Cost_Res_1 = new ObscuredInt[41];

	public static ObscuredInt[] Cost_Res_2 = new ObscuredInt[41];

	public static ObscuredInt[] Cost_Res_3 = new ObscuredInt[41];

	/// <summary>
	/// Parallel to Disassemble_Res_2 and Disassemble_Res_3, matched by index like the Cost_Res
	/// tables, with one row of counts for disassembling.
	/// </summary>
	public static ObscuredInt[] Disassemble_Res_1 = new ObscuredInt[41];

	public static ObscuredInt[] Disassemble_Res_2 = new ObscuredInt[41];

	public static ObscuredInt[] Disassemble_Res_3 = new ObscuredInt[41];

	private void Awake()
	{
		// The click costs rise strictly from 60 at index 1 to 1,000,000 at index 40. Within runs
		// the step is constant: indices 31 to 35 each add 38,400, from 386,400 up to 540,000.
		Craft_Click_Cost[1] = 60.0;
		Craft_Click_Cost[2] = 150.0;
		Craft_Click_Cost[3] = 200.0;
		Craft_Click_Cost[4] = 360.0;
		Craft_Click_Cost[5] = 520.0;
		Craft_Click_Cost[6] = 1080.0;
		Craft_Click_Cost[7] = 1680.0;
		Craft_Click_Cost[8] = 2400.0;
		Craft_Click_Cost[9] = 3120.0;
		Craft_Click_Cost[10] = 3840.0;
		Craft_Click_Cost[11] = 5260.0;
		Craft_Click_Cost[12] = 6680.0;
		Craft_Click_Cost[13] = 8100.0;
		Craft_Click_Cost[14] = 12200.0;
		Craft_Click_Cost[15] = 16100.0;
		Craft_Click_Cost[16] = 20400.0;
		Craft_Click_Cost[17] = 24900.0;
		Craft_Click_Cost[18] = 29400.0;
		Craft_Click_Cost[19] = 33900.0;
		Craft_Click_Cost[20] = 36600.0;
		Craft_Click_Cost[21] = 49200.0;
		Craft_Click_Cost[22] = 61800.0;
		Craft_Click_Cost[23] = 71200.0;
		Craft_Click_Cost[24] = 80600.0;
		Craft_Click_Cost[25] = 90000.0;
		Craft_Click_Cost[26] = 117000.0;
		Craft_Click_Cost[27] = 144000.0;
		Craft_Click_Cost[28] = 212000.0;
		Craft_Click_Cost[29] = 280000.0;
		Craft_Click_Cost[30] = 348000.0;
		Craft_Click_Cost[31] = 386400.0;
		Craft_Click_Cost[32] = 424800.0;
		Craft_Click_Cost[33] = 463200.0;
		Craft_Click_Cost[34] = 501600.0;
		Craft_Click_Cost[35] = 540000.0;
		Craft_Click_Cost[36] = 621000.0;
		Craft_Click_Cost[37] = 702000.0;
		Craft_Click_Cost[38] = 801000.0;
		Craft_Click_Cost[39] = 900000.0;
		Craft_Click_Cost[40] = 1000000.0;
		// The gold cost strings grow by uneven factors: index 1 is "6", index 2 is "250" (about 41
		// times), and index 3 is "3750" (15 times). From index 32 on, every entry is 750 followed
		// by a run of zeros that grows with each index.
		CostCraft_String[1] = "6";
		CostCraft_String[2] = "250";
		CostCraft_String[3] = "3750";
		CostCraft_String[4] = "28000";
		CostCraft_String[5] = "310000";
		CostCraft_String[6] = "5000000";
		CostCraft_String[7] = "80000000";
		CostCraft_String[8] = "1500000000";
		CostCraft_String[9] = "30000000000";
		CostCraft_String[10] = "550000000000";
		CostCraft_String[11] = "12000000000000";
		CostCraft_String[12] = "270000000000000";
		CostCraft_String[13] = "6000000000000000";
		CostCraft_String[14] = "150000000000800000";
		CostCraft_String[15] = "3800000000000000000";
		CostCraft_String[16] = "95000000000000000000";
		CostCraft_String[17] = "2600000000000000000000";
		CostCraft_String[18] = "60000000000000000000000";
		CostCraft_String[19] = "2100000000000000000000000";
		CostCraft_String[20] = "65000000000000000000000000";
		CostCraft_String[21] = "2000000000000000000000000000";
		CostCraft_String[22] = "60000000000000000000000000000";
		CostCraft_String[23] = "2000000000000000000000000000000";
		CostCraft_String[24] = "68000000000000000000000000000000";
		CostCraft_String[25] = "2450000000000000000000000000000000";
		CostCraft_String[26] = "90000000000000000000000000000000000";
		CostCraft_String[27] = "3300000000000000000000000000000000000";
		CostCraft_String[28] = "130000000000000000000000000000000000000";
		CostCraft_String[29] = "4900000000000000000000000000000000000000";
		CostCraft_String[30] = "200000000000000000000000000000000000000000";
		CostCraft_String[31] = "8200000000000000000000000000000000000000000";
		CostCraft_String[32] = "750000000000000000000000000000000000000000000";
		CostCraft_String[33] = "750000000000000000000000000000000000000000000000";
		CostCraft_String[34] = "750000000000000000000000000000000000000000000000000";
		CostCraft_String[35] = "750000000000000000000000000000000000000000000000000000";
		CostCraft_String[36] = "750000000000000000000000000000000000000000000000000000000";
		CostCraft_String[37] = "750000000000000000000000000000000000000000000000000000000000";
		CostCraft_String[38] = "750000000000000000000000000000000000000000000000000000000000000";
		CostCraft_String[39] = "750000000000000000000000000000000000000000000000000000000000000000";
		CostCraft_String[40] = "750000000000000000000000000000000000000000000000000000000000000000000";
		// The first gem steps grow by about 62.5 times per index. For example, 760 × 62.5 =
		// 47,500, which is index 2, and 47,500 × 62.5 ≈ 2,968,750, close to the 2,980,000 stored
		// at index 3.
		CostCraft_gem_String[1] = "760";
		CostCraft_gem_String[2] = "47500";
		CostCraft_gem_String[3] = "2980000";
		CostCraft_gem_String[4] = "187000000";
		CostCraft_gem_String[5] = "11700000000";
		CostCraft_gem_String[6] = "734000000000";
		CostCraft_gem_String[7] = "46000000000000";
		CostCraft_gem_String[8] = "2880000000000000";
		CostCraft_gem_String[9] = "180000000000000000";
		CostCraft_gem_String[10] = "11300000000000000000";
		CostCraft_gem_String[11] = "710000000000000000000";
		CostCraft_gem_String[12] = "44500000000000000000000";
		CostCraft_gem_String[13] = "2780000000000000000000000";
		CostCraft_gem_String[14] = "174000000000000000000000000";
		CostCraft_gem_String[15] = "10900000000000000000000000000";
		CostCraft_gem_String[16] = "686000000000000000000000000000";
		CostCraft_gem_String[17] = "43000000000000000000000000000000";
		CostCraft_gem_String[18] = "2690000000000000000000000000000000";
		CostCraft_gem_String[19] = "168000000000000000000000000000000000";
		CostCraft_gem_String[20] = "10500000000000000000000000000000000000";
		CostCraft_gem_String[21] = "663000000000000000000000000000000000000";
		CostCraft_gem_String[22] = "41500000000000000000000000000000000000000";
		CostCraft_gem_String[23] = "2600000000000000000000000000000000000000000";
		CostCraft_gem_String[24] = "163000000000000000000000000000000000000000000";
		CostCraft_gem_String[25] = "10200000000000000000000000000000000000000000000";
		CostCraft_gem_String[26] = "641000000000000000000000000000000000000000000000";
		CostCraft_gem_String[27] = "40200000000000000000000000000000000000000000000000";
		CostCraft_gem_String[28] = "2510000000000000000000000000000000000000000000000000";
		CostCraft_gem_String[29] = "157000000000000000000000000000000000000000000000000000";
		CostCraft_gem_String[30] = "9890000000000000000000000000000000000000000000000000000";
		CostCraft_gem_String[31] = "619000000000000000000000000000000000000000000000000000000";
		CostCraft_gem_String[32] = "38800000000000000000000000000000000000000000000000000000000";
		CostCraft_gem_String[33] = "2430000000000000000000000000000000000000000000000000000000000";
		CostCraft_gem_String[34] = "152000000000000000000000000000000000000000000000000000000000000";
		CostCraft_gem_String[35] = "9560000000000000000000000000000000000000000000000000000000000000";
		CostCraft_gem_String[36] = "600000000000000000000000000000000000000000000000000000000000000000";
		CostCraft_gem_String[37] = "37500000000000000000000000000000000000000000000000000000000000000000";
		CostCraft_gem_String[38] = "2350000000000000000000000000000000000000000000000000000000000000000000";
		CostCraft_gem_String[39] = "147000000000000000000000000000000000000000000000000000000000000000000000";
		CostCraft_gem_String[40] = "50000000000000000000000000000000000000000000000000000000000000000000000000";
		Craft_Gold_Cost[1] = (ObscuredDouble)System.Convert.ToDouble(CostCraft_String[1]);
		Craft_Gold_Cost[2] = (ObscuredDouble)System.Convert.ToDouble(CostCraft_String[2]);
		Craft_Gold_Cost[3] = (ObscuredDouble)System.Convert.ToDouble(CostCraft_String[3]);
		Craft_Gold_Cost[4] = (ObscuredDouble)System.Convert.ToDouble(CostCraft_String[4]);
		Craft_Gold_Cost[5] = (ObscuredDouble)System.Convert.ToDouble(CostCraft_String[5]);
		Craft_Gold_Cost[6] = (ObscuredDouble)System.Convert.ToDouble(CostCraft_String[6]);
		Craft_Gold_Cost[7] = (ObscuredDouble)System.Convert.ToDouble(CostCraft_String[7]);
		Craft_Gold_Cost[8] = (ObscuredDouble)System.Convert.ToDouble(CostCraft_String[8]);
		Craft_Gold_Cost[9] = (ObscuredDouble)System.Convert.ToDouble(CostCraft_String[9]);
		Craft_Gold_Cost[10] = (ObscuredDouble)System.Convert.ToDouble(CostCraft_String[10]);
		Craft_Gold_Cost[11] = (ObscuredDouble)System.Convert.ToDouble(CostCraft_String[11]);
		Craft_Gold_Cost[12] = (ObscuredDouble)System.Convert.ToDouble(CostCraft_String[12]);
		Craft_Gold_Cost[13] = (ObscuredDouble)System.Convert.ToDouble(CostCraft_String[13]);
		Craft_Gold_Cost[14] = (ObscuredDouble)System.Convert.ToDouble(CostCraft_String[14]);
		Craft_Gold_Cost[15] = (ObscuredDouble)System.Convert.ToDouble(CostCraft_String[15]);
		Craft_Gold_Cost[16] = (ObscuredDouble)System.Convert.ToDouble(CostCraft_String[16]);
		Craft_Gold_Cost[17] = (ObscuredDouble)System.Convert.ToDouble(CostCraft_String[17]);
		Craft_Gold_Cost[18] = (ObscuredDouble)System.Convert.ToDouble(CostCraft_String[18]);
		Craft_Gold_Cost[19] = (ObscuredDouble)System.Convert.ToDouble(CostCraft_String[19]);
		Craft_Gold_Cost[20] = (ObscuredDouble)System.Convert.ToDouble(CostCraft_String[20]);
		Craft_Gold_Cost[21] = (ObscuredDouble)System.Convert.ToDouble(CostCraft_String[21]);
		Craft_Gold_Cost[22] = (ObscuredDouble)System.Convert.ToDouble(CostCraft_String[22]);
		Craft_Gold_Cost[23] = (ObscuredDouble)System.Convert.ToDouble(CostCraft_String[23]);
		Craft_Gold_Cost[24] = (ObscuredDouble)System.Convert.ToDouble(CostCraft_String[24]);
		Craft_Gold_Cost[25] = (ObscuredDouble)System.Convert.ToDouble(CostCraft_String[25]);
		Craft_Gold_Cost[26] = (ObscuredDouble)System.Convert.ToDouble(CostCraft_String[26]);
		Craft_Gold_Cost[27] = (ObscuredDouble)System.Convert.ToDouble(CostCraft_String[27]);
		Craft_Gold_Cost[28] = (ObscuredDouble)System.Convert.ToDouble(CostCraft_String[28]);
		Craft_Gold_Cost[29] = (ObscuredDouble)System.Convert.ToDouble(CostCraft_String[29]);
		Craft_Gold_Cost[30] = (ObscuredDouble)System.Convert.ToDouble(CostCraft_String[30]);
		Craft_Gold_Cost[31] = (ObscuredDouble)System.Convert.ToDouble(CostCraft_String[31]);
		Craft_Gold_Cost[32] = (ObscuredDouble)System.Convert.ToDouble(CostCraft_String[32]);
		Craft_Gold_Cost[33] = (ObscuredDouble)System.Convert.ToDouble(CostCraft_String[33]);
		Craft_Gold_Cost[34] = (ObscuredDouble)System.Convert.ToDouble(CostCraft_String[34]);
		Craft_Gold_Cost[35] = (ObscuredDouble)System.Convert.ToDouble(CostCraft_String[35]);
		Craft_Gold_Cost[36] = (ObscuredDouble)System.Convert.ToDouble(CostCraft_String[36]);
		Craft_Gold_Cost[37] = (ObscuredDouble)System.Convert.ToDouble(CostCraft_String[37]);
		Craft_Gold_Cost[38] = (ObscuredDouble)System.Convert.ToDouble(CostCraft_String[38]);
		Craft_Gold_Cost[39] = (ObscuredDouble)System.Convert.ToDouble(CostCraft_String[39]);
		Craft_Gold_Cost[40] = (ObscuredDouble)System.Convert.ToDouble(CostCraft_String[40]);
		// Same parse as the gold table. The largest gem string, at index 40, is around 5 × 10^73,
		// which is well inside the range of double (about 1.8 × 10^308), so no entry overflows.
		Craft_Gold_Cost_Gem[1] = (ObscuredDouble)System.Convert.ToDouble(CostCraft_gem_String[1]);
		Craft_Gold_Cost_Gem[2] = (ObscuredDouble)System.Convert.ToDouble(CostCraft_gem_String[2]);
		Craft_Gold_Cost_Gem[3] = (ObscuredDouble)System.Convert.ToDouble(CostCraft_gem_String[3]);
		Craft_Gold_Cost_Gem[4] = (ObscuredDouble)System.Convert.ToDouble(CostCraft_gem_String[4]);
		Craft_Gold_Cost_Gem[5] = (ObscuredDouble)System.Convert.ToDouble(CostCraft_gem_String[5]);
		Craft_Gold_Cost_Gem[6] = (ObscuredDouble)System.Convert.ToDouble(CostCraft_gem_String[6]);
		Craft_Gold_Cost_Gem[7] = (ObscuredDouble)System.Convert.ToDouble(CostCraft_gem_String[7]);
		Craft_Gold_Cost_Gem[8] = (ObscuredDouble)System.Convert.ToDouble(CostCraft_gem_String[8]);
		Craft_Gold_Cost_Gem[9] = (ObscuredDouble)System.Convert.ToDouble(CostCraft_gem_String[9]);
		Craft_Gold_Cost_Gem[10] = (ObscuredDouble)System.Convert.ToDouble(CostCraft_gem_String[10]);
		Craft_Gold_Cost_Gem[11] = (ObscuredDouble)System.Convert.ToDouble(CostCraft_gem_String[11]);
		Craft_Gold_Cost_Gem[12] = (ObscuredDouble)System.Convert.ToDouble(CostCraft_gem_String[12]);
		Craft_Gold_Cost_Gem[13] = (ObscuredDouble)System.Convert.ToDouble(CostCraft_gem_String[13]);
		Craft_Gold_Cost_Gem[14] = (ObscuredDouble)System.Convert.ToDouble(CostCraft_gem_String[14]);
		Craft_Gold_Cost_Gem[15] = (ObscuredDouble)System.Convert.ToDouble(CostCraft_gem_String[15]);
		Craft_Gold_Cost_Gem[16] = (ObscuredDouble)System.Convert.ToDouble(CostCraft_gem_String[16]);
		Craft_Gold_Cost_Gem[17] = (ObscuredDouble)System.Convert.ToDouble(CostCraft_gem_String[17]);
		Craft_Gold_Cost_Gem[18] = (ObscuredDouble)System.Convert.ToDouble(CostCraft_gem_String[18]);
		Craft_Gold_Cost_Gem[19] = (ObscuredDouble)System.Convert.ToDouble(CostCraft_gem_String[19]);
		Craft_Gold_Cost_Gem[20] = (ObscuredDouble)System.Convert.ToDouble(CostCraft_gem_String[20]);
		Craft_Gold_Cost_Gem[21] = (ObscuredDouble)System.Convert.ToDouble(CostCraft_gem_String[21]);
		Craft_Gold_Cost_Gem[22] = (ObscuredDouble)System.Convert.ToDouble(CostCraft_gem_String[22]);
		Craft_Gold_Cost_Gem[23] = (ObscuredDouble)System.Convert.ToDouble(CostCraft_gem_String[23]);
		Craft_Gold_Cost_Gem[24] = (ObscuredDouble)System.Convert.ToDouble(CostCraft_gem_String[24]);
		Craft_Gold_Cost_Gem[25] = (ObscuredDouble)System.Convert.ToDouble(CostCraft_gem_String[25]);
		Craft_Gold_Cost_Gem[26] = (ObscuredDouble)System.Convert.ToDouble(CostCraft_gem_String[26]);
		Craft_Gold_Cost_Gem[27] = (ObscuredDouble)System.Convert.ToDouble(CostCraft_gem_String[27]);
		Craft_Gold_Cost_Gem[28] = (ObscuredDouble)System.Convert.ToDouble(CostCraft_gem_String[28]);
		Craft_Gold_Cost_Gem[29] = (ObscuredDouble)System.Convert.ToDouble(CostCraft_gem_String[29]);
		Craft_Gold_Cost_Gem[30] = (ObscuredDouble)System.Convert.ToDouble(CostCraft_gem_String[30]);
		Craft_Gold_Cost_Gem[31] = (ObscuredDouble)System.Convert.ToDouble(CostCraft_gem_String[31]);
		Craft_Gold_Cost_Gem[32] = (ObscuredDouble)System.Convert.ToDouble(CostCraft_gem_String[32]);
		Craft_Gold_Cost_Gem[33] = (ObscuredDouble)System.Convert.ToDouble(CostCraft_gem_String[33]);
		Craft_Gold_Cost_Gem[34] = (ObscuredDouble)System.Convert.ToDouble(CostCraft_gem_String[34]);
		Craft_Gold_Cost_Gem[35] = (ObscuredDouble)System.Convert.ToDouble(CostCraft_gem_String[35]);
		Craft_Gold_Cost_Gem[36] = (ObscuredDouble)System.Convert.ToDouble(CostCraft_gem_String[36]);
		Craft_Gold_Cost_Gem[37] = (ObscuredDouble)System.Convert.ToDouble(CostCraft_gem_String[37]);
		Craft_Gold_Cost_Gem[38] = (ObscuredDouble)System.Convert.ToDouble(CostCraft_gem_String[38]);
		Craft_Gold_Cost_Gem[39] = (ObscuredDouble)System.Convert.ToDouble(CostCraft_gem_String[39]);
		Craft_Gold_Cost_Gem[40] = (ObscuredDouble)System.Convert.ToDouble(CostCraft_gem_String[40]);
		// Zero at indices 1 to 4. Indices 5 to 8 and 9 to 12 both repeat 6, 8, 12, 14. Indices 13
		// to 20 cycle 4, 6, 8, 10 twice. From 21 to 40 the block 2, 4, 8, 10 repeats every four
		// indices.
		Cost_Res_1[1] = 0;
		Cost_Res_1[2] = 0;
		Cost_Res_1[3] = 0;
		Cost_Res_1[4] = 0;
		Cost_Res_1[5] = 6;
		Cost_Res_1[6] = 8;
		Cost_Res_1[7] = 12;
		Cost_Res_1[8] = 14;
		Cost_Res_1[9] = 6;
		Cost_Res_1[10] = 8;
		Cost_Res_1[11] = 12;
		Cost_Res_1[12] = 14;
		Cost_Res_1[13] = 4;
		Cost_Res_1[14] = 6;
		Cost_Res_1[15] = 8;
		Cost_Res_1[16] = 10;
		Cost_Res_1[17] = 4;
		Cost_Res_1[18] = 6;
		Cost_Res_1[19] = 8;
		Cost_Res_1[20] = 10;
		Cost_Res_1[21] = 2;
		Cost_Res_1[22] = 4;
		Cost_Res_1[23] = 8;
		Cost_Res_1[24] = 10;
		Cost_Res_1[25] = 2;
		Cost_Res_1[26] = 4;
		Cost_Res_1[27] = 8;
		Cost_Res_1[28] = 10;
		Cost_Res_1[29] = 2;
		Cost_Res_1[30] = 4;
		Cost_Res_1[31] = 8;
		Cost_Res_1[32] = 10;
		Cost_Res_1[33] = 2;
		Cost_Res_1[34] = 4;
		Cost_Res_1[35] = 8;
		Cost_Res_1[36] = 10;
		Cost_Res_1[37] = 2;
		Cost_Res_1[38] = 4;
		Cost_Res_1[39] = 8;
		Cost_Res_1[40] = 10;
		// Zero for indices 1 to 8 and a flat 4 for every index from 9 to 40.
		Cost_Res_2[1] = 0;
		Cost_Res_2[2] = 0;
		Cost_Res_2[3] = 0;
		Cost_Res_2[4] = 0;
		Cost_Res_2[5] = 0;
		Cost_Res_2[6] = 0;
		Cost_Res_2[7] = 0;
		Cost_Res_2[8] = 0;
		Cost_Res_2[9] = 4;
		Cost_Res_2[10] = 4;
		Cost_Res_2[11] = 4;
		Cost_Res_2[12] = 4;
		Cost_Res_2[13] = 4;
		Cost_Res_2[14] = 4;
		Cost_Res_2[15] = 4;
		Cost_Res_2[16] = 4;
		Cost_Res_2[17] = 4;
		Cost_Res_2[18] = 4;
		Cost_Res_2[19] = 4;
		Cost_Res_2[20] = 4;
		Cost_Res_2[21] = 4;
		Cost_Res_2[22] = 4;
		Cost_Res_2[23] = 4;
		Cost_Res_2[24] = 4;
		Cost_Res_2[25] = 4;
		Cost_Res_2[26] = 4;
		Cost_Res_2[27] = 4;
		Cost_Res_2[28] = 4;
		Cost_Res_2[29] = 4;
		Cost_Res_2[30] = 4;
		Cost_Res_2[31] = 4;
		Cost_Res_2[32] = 4;
		Cost_Res_2[33] = 4;
		Cost_Res_2[34] = 4;
		Cost_Res_2[35] = 4;
		Cost_Res_2[36] = 4;
		Cost_Res_2[37] = 4;
		Cost_Res_2[38] = 4;
		Cost_Res_2[39] = 4;
		Cost_Res_2[40] = 4;
		// Zero for indices 1 to 12 and a flat 6 for every index from 13 to 40. With the two tables
		// above, index 13 is the first row in which all three craft counts are nonzero (4, 4, 6).
		Cost_Res_3[1] = 0;
		Cost_Res_3[2] = 0;
		Cost_Res_3[3] = 0;
		Cost_Res_3[4] = 0;
		Cost_Res_3[5] = 0;
		Cost_Res_3[6] = 0;
		Cost_Res_3[7] = 0;
		Cost_Res_3[8] = 0;
		Cost_Res_3[9] = 0;
		Cost_Res_3[10] = 0;
		Cost_Res_3[11] = 0;
		Cost_Res_3[12] = 0;
		Cost_Res_3[13] = 6;
		Cost_Res_3[14] = 6;
		Cost_Res_3[15] = 6;
		Cost_Res_3[16] = 6;
		Cost_Res_3[17] = 6;
		Cost_Res_3[18] = 6;
		Cost_Res_3[19] = 6;
		Cost_Res_3[20] = 6;
		Cost_Res_3[21] = 6;
		Cost_Res_3[22] = 6;
		Cost_Res_3[23] = 6;
		Cost_Res_3[24] = 6;
		Cost_Res_3[25] = 6;
		Cost_Res_3[26] = 6;
		Cost_Res_3[27] = 6;
		Cost_Res_3[28] = 6;
		Cost_Res_3[29] = 6;
		Cost_Res_3[30] = 6;
		Cost_Res_3[31] = 6;
		Cost_Res_3[32] = 6;
		Cost_Res_3[33] = 6;
		Cost_Res_3[34] = 6;
		Cost_Res_3[35] = 6;
		Cost_Res_3[36] = 6;
		Cost_Res_3[37] = 6;
		Cost_Res_3[38] = 6;
		Cost_Res_3[39] = 6;
		Cost_Res_3[40] = 6;
		// Indices 1 to 4 give 2, 4, 6, 12, and 5 to 8 give 2, 4, 6, 8. After that the value is 2,
		// except at indices 12, 16 and 28, which give 4.
		Disassemble_Res_1[1] = 2;
		Disassemble_Res_1[2] = 4;
		Disassemble_Res_1[3] = 6;
		Disassemble_Res_1[4] = 12;
		Disassemble_Res_1[5] = 2;
		Disassemble_Res_1[6] = 4;
		Disassemble_Res_1[7] = 6;
		Disassemble_Res_1[8] = 8;
		Disassemble_Res_1[9] = 2;
		Disassemble_Res_1[10] = 2;
		Disassemble_Res_1[11] = 2;
		Disassemble_Res_1[12] = 4;
		Disassemble_Res_1[13] = 2;
		Disassemble_Res_1[14] = 2;
		Disassemble_Res_1[15] = 2;
		Disassemble_Res_1[16] = 4;
		Disassemble_Res_1[17] = 2;
		Disassemble_Res_1[18] = 2;
		Disassemble_Res_1[19] = 2;
		Disassemble_Res_1[20] = 2;
		Disassemble_Res_1[21] = 2;
		Disassemble_Res_1[22] = 2;
		Disassemble_Res_1[23] = 2;
		Disassemble_Res_1[24] = 2;
		Disassemble_Res_1[25] = 2;
		Disassemble_Res_1[26] = 2;
		Disassemble_Res_1[27] = 2;
		Disassemble_Res_1[28] = 4;
		Disassemble_Res_1[29] = 2;
		Disassemble_Res_1[30] = 2;
		Disassemble_Res_1[31] = 2;
		Disassemble_Res_1[32] = 2;
		Disassemble_Res_1[33] = 2;
		Disassemble_Res_1[34] = 2;
		Disassemble_Res_1[35] = 2;
		Disassemble_Res_1[36] = 2;
		Disassemble_Res_1[37] = 2;
		Disassemble_Res_1[38] = 2;
		Disassemble_Res_1[39] = 2;
		Disassemble_Res_1[40] = 2;
		// Zero for indices 1 to 4. From 5 to 36 it repeats 2, 2, 4, 4 every four indices. Indices
		// 37 to 40 break that pattern with 4, 4, 6, 6.
		Disassemble_Res_2[1] = 0;
		Disassemble_Res_2[2] = 0;
		Disassemble_Res_2[3] = 0;
		Disassemble_Res_2[4] = 0;
		Disassemble_Res_2[5] = 2;
		Disassemble_Res_2[6] = 2;
		Disassemble_Res_2[7] = 4;
		Disassemble_Res_2[8] = 4;
		Disassemble_Res_2[9] = 2;
		Disassemble_Res_2[10] = 2;
		Disassemble_Res_2[11] = 4;
		Disassemble_Res_2[12] = 4;
		Disassemble_Res_2[13] = 2;
		Disassemble_Res_2[14] = 2;
		Disassemble_Res_2[15] = 4;
		Disassemble_Res_2[16] = 4;
		Disassemble_Res_2[17] = 2;
		Disassemble_Res_2[18] = 2;
		Disassemble_Res_2[19] = 4;
		Disassemble_Res_2[20] = 4;
		Disassemble_Res_2[21] = 2;
		Disassemble_Res_2[22] = 2;
		Disassemble_Res_2[23] = 4;
		Disassemble_Res_2[24] = 4;
		Disassemble_Res_2[25] = 2;
		Disassemble_Res_2[26] = 2;
		Disassemble_Res_2[27] = 4;
		Disassemble_Res_2[28] = 4;
		Disassemble_Res_2[29] = 2;
		Disassemble_Res_2[30] = 2;
		Disassemble_Res_2[31] = 4;
		Disassemble_Res_2[32] = 4;
		Disassemble_Res_2[33] = 2;
		Disassemble_Res_2[34] = 2;
		Disassemble_Res_2[35] = 4;
		Disassemble_Res_2[36] = 4;
		Disassemble_Res_2[37] = 4;
		Disassemble_Res_2[38] = 4;
		Disassemble_Res_2[39] = 6;
		Disassemble_Res_2[40] = 6;
		// Zero for indices 1 to 8. Indices 9 to 12 give 2, 4, 4, 6. From 13 to 36 the block 2, 4,
		// 4, 8 repeats every four indices. The last block, 37 to 40, is 4, 6, 6, 10, the largest
		// disassembly counts in the file.
		Disassemble_Res_3[1] = 0;
		Disassemble_Res_3[2] = 0;
		Disassemble_Res_3[3] = 0;
		Disassemble_Res_3[4] = 0;
		Disassemble_Res_3[5] = 0;
		Disassemble_Res_3[6] = 0;
		Disassemble_Res_3[7] = 0;
		Disassemble_Res_3[8] = 0;
		Disassemble_Res_3[9] = 2;
		Disassemble_Res_3[10] = 4;
		Disassemble_Res_3[11] = 4;
		Disassemble_Res_3[12] = 6;
		Disassemble_Res_3[13] = 2;
		Disassemble_Res_3[14] = 4;
		Disassemble_Res_3[15] = 4;
		Disassemble_Res_3[16] = 8;
		Disassemble_Res_3[17] = 2;
		Disassemble_Res_3[18] = 4;
		Disassemble_Res_3[19] = 4;
		Disassemble_Res_3[20] = 8;
		Disassemble_Res_3[21] = 2;
		Disassemble_Res_3[22] = 4;
		Disassemble_Res_3[23] = 4;
		Disassemble_Res_3[24] = 8;
		Disassemble_Res_3[25] = 2;
		Disassemble_Res_3[26] = 4;
		Disassemble_Res_3[27] = 4;
		Disassemble_Res_3[28] = 8;
		Disassemble_Res_3[29] = 2;
		Disassemble_Res_3[30] = 4;
		Disassemble_Res_3[31] = 4;
		Disassemble_Res_3[32] = 8;
		Disassemble_Res_3[33] = 2;
		Disassemble_Res_3[34] = 4;
		Disassemble_Res_3[35] = 4;
		Disassemble_Res_3[36] = 8;
		// This is the last block, and the only one where all three disassembly tables rise
		// together. For index 40 the row is Disassemble_Res_1 = 2, Disassemble_Res_2 = 6 and
		// Disassemble_Res_3 = 10.
		Disassemble_Res_3[37] = 4;
		Disassemble_Res_3[38] = 6;
		Disassemble_Res_3[39] = 6;
		Disassemble_Res_3[40] = 10;
	}
}
