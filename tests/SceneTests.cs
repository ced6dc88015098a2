/*
 * Runs the full scene past the tutorial to check that saved equipment and talents reload into
 * their own slots and that mercenary paging wraps at both ends. Each test seeds prefs through
 * RestartPastTutorial, drives the game with Run and reads it back with Show.
 */
using CodeStage.AntiCheat.ObscuredTypes;
using Xunit;

/// <summary>Play's own scene: enough slots, each element's own number and the objects fields share, with no scene value typed.</summary>
public class SceneTests : PlayTest
{
    [Fact]
    public void AnEquippedItemAndATalentLevelComeBackInTheirOwnPlacesOnly()
    {
        RestartPastTutorial(() => { ObscuredPrefs.SetDouble("Gold", 1000); ObscuredPrefs.SetInt("Crystals", 5); ObscuredPrefs.SetInt("Player_Level", 3); }, 30);
        Run("tap Craft_Slot_Weapon_0");
        // Three crafts of the weapon in slot 0, each begun and completed at once, fill the
        // warehouse to 3.
        for (int i = 0; i < 3; i++) { Run("call Craft_Control.BeginCraft"); Assert.Equal("", Run("call Control_Click.CompleteCraft")); }
        Assert.Equal("3", Show("Game_Control.Warehouse_Have"));
        Run("call Game_Control.Warehouse_List.1.ShowInfoItem");
        Assert.Equal("", Run("call Game_Control.Equip_Item"));
        Run("call Game_Control.BuyTalantsForCrystals");
        Run("call Game_Control.Talants_List.1.Select");
        Run("call Game_Control.UpgradeTalant");
        Run("quit");

        player = Start();
        Assert.Equal("", Run("frames 30"));
        // The equipped item must come back in player slot 8 only: player slot 0 and mercenary 1's
        // slot 8 stay 0, and the warehouse is down to 2.
        Assert.Equal("2", Show("Game_Control.Player_Equip_List.8.ItemID"));
        Assert.Equal(new[] { "0", "0", "2" }, new[] { Show("Game_Control.Player_Equip_List.0.ItemID"), Show("Game_Control.AllMercenary.1.Slots_Merc_items.8.ItemID"), Show("Game_Control.Warehouse_Have") });
        Assert.Equal(new[] { "0", "1", "0" }, new[] { Show("Game_Control.Talants_List.0.Level"), Show("Game_Control.Talants_List.1.Level"), Show("Game_Control.Talants_List.2.Level") });
    }

    [Fact]
    public void TwoBlacksmithPacksStartAndRunAndTheMercenariesPageRound()
    {
        Assert.Equal("", RestartPastTutorial(() => ObscuredPrefs.SetInt("Value_Donate_Blacksmith_Pack", 2), 600));
        Run("call Game_Control.AllMercenary.1.Select_This_Mercenary True");
        // Starting from mercenary 1, 24 steps right land on 0, so the list wraps after 24, and one
        // step left from 0 goes back to 24.
        for (int i = 0; i < 24; i++) Assert.Equal("", Run("call Game_Control.Mercenary_Right_Button"));
        Assert.Equal("AllMercenary_0 (Mercenary)", Show("Mercenary.Selected_Mercenary"));
        Assert.Equal("", Run("call Game_Control.Mercenary_Left_Button"));
        Assert.Equal("AllMercenary_24 (Mercenary)", Show("Mercenary.Selected_Mercenary"));
    }
}
