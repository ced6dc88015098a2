/*
 * Declares Item's static colours and flag, shared by all items, and per-item fields.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

public partial class Item : MonoBehaviour {
	/// <summary>
	/// Opaque grey, beside equip_color's opaque white.
	/// </summary>
	public static Color empty_color = new Color (0.46f, 0.46f, 0.46f, 1);
	public static Color equip_color = new Color (1f,1f, 1f, 1);
	public static ObscuredBool check_anim=false;
	public ObscuredDouble attrib_difference;
	public bool _Placed;
	public int Sale, Upgrade_Bonus_Plus, Set_Bonus_Item;
}
