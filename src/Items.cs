// Item type numbers that Game_Control.CheckBonusCraft compares with ItemCraft_Type,
// type_attrib_3 and gem_inside_type (gem types 20..23 as Item shows them).
public static class Items
{
	public const int armor = 0, belt = 1, boots = 2, bracer = 3, helmet = 5, shinpad = 6, shoulderpad = 7, wep_axe = 8, Necklace = 10, ring = 11;
	public const int wep_axe_norefining = 12, helmet_norefining = 13, boots_norefining = 14, armor_norefining = 15;
	public const int Gem_Damage = 20, Gem_Crit_Chance = 21, Gem_Gold = 22, Gem_All = 23;
}
