/*
 * Drives the forge and item flows through the game's command interface: Run sends taps, calls,
 * field writes and frame steps, and Show reads a value back as a string for comparison. Each test
 * seeds ObscuredPrefs and then restarts on a save past the tutorial, so the game loads those
 * values. The order of steps follows the game's own flow: pick a slot, begin, tap the forge, then
 * open the done panel. The helpers fix Random's seed before CompleteCraft so a crafted item's
 * attributes and gem slot come out the same on every run.
 */
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using Xunit;

/// <summary>The forge and the items: craft, inventory, forge upgrade and gems, from a save past the tutorial.</summary>
public class ForgeTests : PlayTest
{
    /// <summary>Restarts on a save past the tutorial holding this much gold (and the given extra values).</summary>
    void StartPastTutorial(double gold, int warehouseMax = 20)
    {
        RestartPastTutorial(() =>
        {
            ObscuredPrefs.SetDouble("Gold", gold);
            // warehouseMax defaults to 20 free places; passing 0 or 1 builds a full inventory for
            // the refusal tests.
            ObscuredPrefs.SetInt("Warehouse_Max", warehouseMax);
        }, 30);
    }

    /// <summary>Chooses the forge's first weapon slot (rank 1) with a tap on it.</summary>
    void SelectRankOne()
    {
        Run("tap Craft_Slot_Weapon_0");
    }

    [Fact]
    public void CraftTakesGoldTapsFillTheForgeAndTheItemGoesToTheInventory()
    {
        // The rank-1 craft costs 6 gold, so 1000 becomes the 994 asserted below.
        StartPastTutorial(1000);
        SelectRankOne();
        Assert.Equal("Button Turquoise A2", Show("Game_Control.Button_Begin_Craft_panel"));
        Run("call Craft_Control.BeginCraft");
        Assert.Equal("994", Show("Game_Control.Gold"));
        Assert.Equal("60", Show("Control_Click.Need_Craft"));
        // Taps until the progress reaches 60, the Need_Craft value read just above.
        TapTheForgeUntil("60");
        Assert.Equal("[b]60 / 60 (100%)", Show("Control_Click.Text_Craft_Progress"));
        Assert.Equal("Craft_Progress_gameobject inactive", Show("Game_Control.Craft_Progress_gameobject"));
        // An empty reply from Run is asserted wherever a call must go through without an error.
        Assert.Equal("", Run("call Control_Panel#Button_DoneCraft.OpenPanel"));
        // The 20 frames let the done panel finish before the warehouse and the CraftInProcess flag
        // are read.
        Assert.Equal("", Run("frames 20"));
        Assert.Equal("Button_DoneCraft inactive", Show("Game_Control.Button_DoneCraft"));
        Assert.Equal("1", Show("Game_Control.Warehouse_Have"));
        Assert.Equal("1", Show("Game_Control.Warehouse_List.0.Rank_Item"));
        Assert.Equal("False", Show("Game_Control.CraftInProcess"));
    }

    [Fact]
    public void BeginIsRefusedWithoutGoldOrRoomInTheInventory()
    {
        // 5 gold is below the 6 a rank-1 craft costs, so the begin button shows its black sprite.
        StartPastTutorial(5);
        SelectRankOne();
        Assert.Equal("Button Turquoise A2_black", Show("Game_Control.Button_Begin_Craft_panel"));

        // A second restart in the same test gives enough gold but 0 warehouse room, so the button
        // is black for the other reason.
        StartPastTutorial(1000, 0);
        SelectRankOne();
        Assert.Equal("Button Turquoise A2_black", Show("Game_Control.Button_Begin_Craft_panel"));
        // Tapping the black button must neither charge gold nor start a craft.
        Run("tap Button_Begin_Craft_panel");
        Assert.Equal("1000", Show("Game_Control.Gold"));
        Assert.Equal("False", Show("Game_Control.CraftInProcess"));
    }

    [Fact]
    public void ForgeUpgradeTakesItsResourcesFillsOverTapsAndCompletes()
    {
        // Quitting first means the prefs written next are read on the restart rather than
        // overwritten by the running game.
        Run("quit");
        ObscuredPrefs.SetInt("Res_Value_1", 100);
        // Gives each listed craft type 10 experience, which with 100 of resource 1 is enough for
        // the ready mark to appear.
        foreach (int type in new[] { 0, 1, 2, 3, 5, 6, 7, 8, 10, 11 }) ObscuredPrefs.SetInt("Curr_Exp_Craft_" + type, 10);
        StartPastTutorial(0);
        Run("call Game_Control.CheckHowMuchResNeedToUpgradeForge");
        Assert.Equal("Znak_Ready_Upgrade_Forge active", Show("Game_Control.Znak_Ready_Upgrade_Forge"));
        Run("call Game_Control.Upgrade_Forge");
        // The forge upgrade takes 70 of resource 1, leaving 30 of the 100 seeded above.
        Assert.Equal("30", Show("Game_Control.Res_Value_1"));
        // The upgrade needs 150 taps, more than the 60 of a craft.
        TapTheForgeUntil("150");
        Assert.Equal("2", Show("Game_Control.Level_Forge"));
        // Completing the upgrade resets the weapon craft experience to 0.
        Assert.Equal("0", Show("Game_Control.Curr_Exp_Craft_Weapon"));
        Assert.Equal("Button_Start_Craft inactive", Show("Game_Control.Button_Start_Craft"));
        // The start-craft button comes back only after the frames pass, not at the moment the
        // level changes.
        Run("frames 70");
        Assert.Equal("Button_Start_Craft active", Show("Game_Control.Button_Start_Craft"));
    }

    /// <summary>A weapon of rank 1 made at the forge (the Done button's CompleteCraft, the dice fixed).</summary>
    void MakeWeapon()
    {
        SelectRankOne();
        Run("call Random.InitState 2");
        // CompleteCraft is called directly, skipping gold and taps, so the helper works at 0 gold.
        Assert.Equal("", Run("call Control_Click.CompleteCraft"));
    }

    [Fact]
    public void InventoryShowsAnItemThatEquipsRaisingDamageAndComesOffAgain()
    {
        StartPastTutorial(0);
        MakeWeapon();
        Run("call Control_Panel.OpenPanel");
        Run("frames 20");
        Assert.Equal("Control_Panel (Control_Panel)", Show("Control_Panel.openedPanel_1"));
        Assert.Equal("", Run("call Game_Control.Warehouse_List.0.ShowInfoItem"));
        // The name key follows the weapon's type 8 and rank 1.
        Assert.Equal("[b]name_8_1", Show("Game_Control.Inv_Text_NameItem"));
        Assert.Equal("1", Show("Control_Click.Damage"));
        // The attack is read before equipping, since the item leaves the warehouse once it is
        // equipped.
        string attack = Show("Game_Control.Warehouse_List.0.Attrib_1");
        Assert.Equal("", Run("call Game_Control.Equip_Item"));
        Assert.Equal(attack, Show("Control_Click.Damage"));
        // Damage starts at 1, so this guards against the equip check passing without a change.
        Assert.NotEqual("1", attack);
        Assert.Equal("0", Show("Game_Control.Warehouse_Have"));
        // Equip slot 8 holds the weapon, the same index as its type.
        Assert.Equal("", Run("call Game_Control.Player_Equip_List.8.ShowInfoItem"));
        Assert.Equal("", Run("call Game_Control.Unequip_Item"));
        Assert.Equal("1", Show("Control_Click.Damage"));
        Assert.Equal("1", Show("Game_Control.Warehouse_Have"));
    }

    [Fact]
    public void SeveralItemsSortInEachOrderAndTheNextCraftIsDone()
    {
        StartPastTutorial(1000);
        MakeWeapon();
        Run("tap Craft_Slot_Armor_0");
        Run("call Control_Click.CompleteCraft");
        // Four presses show the button cycling type, quality, might and back to type.
        foreach (string order in new[] { "sort_type", "sort_quality", "sort_might", "sort_type" })
        {
            Assert.Equal("", Run("call Game_Control.SelectSort"));
            Assert.Equal(order, Show("Game_Control.Text_Sort_button"));
            // The grid lays the warehouse out by name, so names must sort in the list's order.
            Assert.True(string.CompareOrdinal(Show("Game_Control.Warehouse_List.9.name"), Show("Game_Control.Warehouse_List.10.name")) < 0);
        }
        // With the type order back, the type-8 weapon comes first.
        Assert.Equal("8", Show("Game_Control.Warehouse_List.0.TypeItem_int"));
        // The seeded 1000 gold pays for a third, normal craft after the two made directly.
        Run("call Craft_Control.BeginCraft");
        TapTheForgeUntil("60");
        Assert.Equal("", Run("call Control_Panel#Button_DoneCraft.OpenPanel"));
        Assert.Equal("3", Show("Game_Control.Warehouse_Have"));
        Assert.Equal("False", Show("Game_Control.CraftInProcess"));
    }

    /// <summary>Break all breaks the items of quality 1, which a new game ticks.</summary>
    [Fact]
    public void InventoryThrowsOutAndBreaksOneOrAllForMaterials()
    {
        StartPastTutorial(0);
        MakeWeapon();
        Run("call Game_Control.Warehouse_List.0.ShowInfoItem");
        // False throws the item out without materials, so resource 1 stays at 0.
        Run("call Game_Control.BreakItem False");
        Assert.Equal("0", Show("Game_Control.Warehouse_Have"));
        Assert.Equal("0", Show("Game_Control.Res_Value_1"));

        MakeWeapon();
        Run("call Game_Control.Warehouse_List.0.ShowInfoItem");
        // True breaks the item into 2 of resource 1.
        Run("call Game_Control.BreakItem True");
        Assert.Equal("2", Show("Game_Control.Res_Value_1"));
        MakeWeapon();
        Run("call Game_Control.BreakAllItem");
        Assert.Equal("0", Show("Game_Control.Warehouse_Have"));
        // The second weapon breaks for another 2, making 4.
        Assert.Equal("4", Show("Game_Control.Res_Value_1"));
    }

    [Fact]
    public void TheTickedGemSlotFilterIsStillTickedAfterARestart()
    {
        StartPastTutorial(0);
        // An empty setup lambda on the restart means only the saved tick can make the box come
        // back ticked.
        Assert.Equal("", Run("tap checkbox_have_slot"));
        Restart(() => { });
        Assert.Equal("", Run("frames 30"));
        Assert.Equal("True", Show("Game_Control.checkbox_have_slot.value"));
    }

    [Fact]
    public void ATickedQualityIsSavedAndBreakAllBreaksOnlyTheTickedOnes()
    {
        StartPastTutorial(0);
        MakeWeapon();
        // Tapping the object named 0 unticks quality 1, which a new game ticks, and writes false
        // to its pref.
        Assert.Equal("", Run("tap 0"));
        Assert.False(ObscuredPrefs.GetBool("checkbox_value_0", true));
        Run("call Game_Control.BreakAllItem");
        // With quality 1 unticked, break all leaves the weapon in place.
        Assert.Equal("1", Show("Game_Control.Warehouse_Have"));
        Run("frames 60");
        // The tap ticks quality 1 again, so the next break all removes the weapon.
        Assert.Equal("", Run("tap 0"));
        Assert.True(ObscuredPrefs.GetBool("checkbox_value_0", false));
        Run("call Game_Control.BreakAllItem");
        Assert.Equal("0", Show("Game_Control.Warehouse_Have"));
    }

    [Fact]
    public void MoreRoomCostsCrystalsAndIsRefusedWithoutThem()
    {
        Run("quit");
        // 12 crystals are seeded; one room upgrade takes 5 and raises the maximum from 20 to 21.
        ObscuredPrefs.SetInt("Crystals", 12);
        StartPastTutorial(0);
        Run("call Game_Control.UpgradeInventory");
        Assert.Equal("21", Show("Game_Control.Warehouse_Max"));
        Assert.Equal("7", Show("Game_Control.Crystals"));
        // With 7 crystals left, the second call changes neither the room nor the crystals.
        Run("call Game_Control.UpgradeInventory");
        Assert.Equal("21", Show("Game_Control.Warehouse_Max"));
        Assert.Equal("7", Show("Game_Control.Crystals"));
    }

    /// <summary>A gem of type 20, rank 1 into the warehouse, as a dropped gem is added.</summary>
    void AddGem()
    {
        // Sets the gem type and rank that AddItemToWarehouse reads for the new entry.
        Run("type Control_Click.NewGem_Type 20");
        Run("type Control_Click.NewGemRank 1");
        Run("call Game_Control.AddItemToWarehouse 3");
    }

    [Fact]
    public void GemUpgradeTakesThreeGemsAndGoldAndTapsMakeOneOfTheNextRank()
    {
        StartPastTutorial(1000);
        // Three gems of one type and rank stack into a single warehouse entry with a count of 3.
        for (int i = 0; i < 3; i++) AddGem();
        Assert.Equal("3", Show("Game_Control.Warehouse_List.0.gem_count"));
        Run("call Control_Panel#Button_Close_Gem_Panel.OpenPanel");
        Run("frames 20");
        Assert.Equal("", Run("call Game_Control.Warehouse_List.0.ShowInfoItem"));
        // The usable sprite shows that three gems and 1000 gold meet the upgrade's needs.
        Assert.Equal("Button Turquoise A2", Run("call GameObject#Button_Begin_Craft_Gem.GetComponent UISprite"));
        Assert.Equal("", Run("call Game_Control.StartUpgradeGem"));
        // Starting the gem upgrade takes 760 gold of the 1000.
        Assert.Equal("240", Show("Game_Control.Gold"));
        Run("frames 20");
        // All three gems leave the warehouse while the upgrade runs.
        Assert.Equal("0", Show("Game_Control.Warehouse_Have"));
        // A gem upgrade needs 300 taps.
        TapTheForgeUntil("300");
        Assert.Equal("False", Show("Game_Control.UpgradeGeminProcess"));
        Assert.Equal("2", Show("Game_Control.Warehouse_List.0.Rank_Item"));
        // The three rank-1 gems become one gem of rank 2.
        Assert.Equal("1", Show("Game_Control.Warehouse_List.0.gem_count"));
    }

    /// <summary>An equipped weapon with a free gem slot (the dice fixed), and a gem set into it from the warehouse.</summary>
    void SetGemIntoEquippedWeapon()
    {
        SelectRankOne();
        // Seed 1 makes the crafted weapon come out with a free gem slot, which the next line
        // asserts.
        Run("call Random.InitState 1");
        Run("call Control_Click.CompleteCraft");
        Assert.Equal("True", Show("Game_Control.Warehouse_List.0.have_slot_for_gem"));
        Run("call Game_Control.Warehouse_List.0.ShowInfoItem");
        Run("call Game_Control.Equip_Item");
        AddGem();
        Run("call Game_Control.Warehouse_List.0.ShowInfoItem");
        Assert.Equal("", Run("call Game_Control.Gem_Equip"));
        Assert.Equal("", Run("call Game_Control.Player_Equip_List.8.ShowInfoItem"));
        Assert.Equal("True", Show("Game_Control.Player_Equip_List.8._gem_inside"));
        Assert.Equal("20", Show("Game_Control.Player_Equip_List.8.gem_inside_type"));
        // The gem left the warehouse, so it is empty again.
        Assert.Equal("0", Show("Game_Control.Warehouse_Have"));
        // Cancelling the incrustation view and reopening the equipped weapon's info points the
        // later withdraw at that weapon.
        Run("call Game_Control.Cancel_Incrustation");
        Run("call Game_Control.Player_Equip_List.8.ShowInfoItem");
    }

    [Fact]
    public void GemGoesIntoAnItemsFreeSlotAndComesBackToTheWarehouse()
    {
        StartPastTutorial(0);
        SetGemIntoEquippedWeapon();
        Assert.Equal("", Run("call Game_Control.Gem_withdraw"));
        Assert.Equal("False", Show("Game_Control.Player_Equip_List.8._gem_inside"));
        Assert.Equal("1", Show("Game_Control.Warehouse_Have"));
        Assert.Equal("True", Show("Game_Control.Warehouse_List.0._isGem"));
        Assert.Equal("20", Show("Game_Control.Warehouse_List.0.TypeItem_int"));
    }

    [Fact]
    public void GemStaysInTheItemWhileTheWarehouseIsFull()
    {
        // A warehouse of one place lets a single extra gem fill it.
        StartPastTutorial(0, 1);
        SetGemIntoEquippedWeapon();
        // This second gem fills the only free place.
        AddGem();
        Assert.Equal("1", Show("Game_Control.Warehouse_Have"));
        Run("call Game_Control.Player_Equip_List.8.ShowInfoItem");
        // The withdraw is refused: the gem stays in the weapon and the stacked count stays at 1.
        Run("call Game_Control.Gem_withdraw");
        Assert.Equal("True", Show("Game_Control.Player_Equip_List.8._gem_inside"));
        Assert.Equal("1", Show("Game_Control.Warehouse_List.0.gem_count"));
    }
}
