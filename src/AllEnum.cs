/// <summary>
/// The item types of the craft slots, numbered as CurrentType_ItemCraft holds them (the slot
/// sprites are "item_TYPE_RANK"). Written for Craft_Control's switch on the type; constants,
/// since the switch reads an ObscuredInt.
/// </summary>
public static class AllEnum
{
	public static class Type_Item
	{
		public const int Armor = 0, Belt = 1, Boots = 2, Bracer = 3, Craft = 4, Helmet = 5, ShinPad = 6, ShoulderPad = 7, Weapon = 8, Windows = 9, Necklace = 10, Ring = 11;
	}
}
