using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using Xunit;

/// <summary>The forge and the items (issue 5): craft, inventory, forge upgrade and gems, from a save past the tutorial.</summary>
public class ForgeTests : PlayTest
{
    /// <summary>Restarts on a save past the tutorial holding this much gold (and the given extra values).</summary>
    void StartPastTutorial(double gold, int warehouseMax = 20)
    {
        Run("quit");
        ObscuredPrefs.SetInt("Tutorial_Step", 7);
        ObscuredPrefs.SetDouble("Gold", gold);
        ObscuredPrefs.SetInt("Warehouse_Max", warehouseMax);
        PlayerPrefs.Save();
        player = Start();
        Run("frames 30");
    }

    /// <summary>Chooses the rank-1 slot of the forge, as a tap on it does.</summary>
    void SelectRankOne()
    {
        Run("type Craft_Control.CurrentRank_ItemCraft 1");
        Run("call Craft_Control.OnPress");
    }

    [Fact]
    public void CraftTakesGoldTapsFillTheForgeAndTheItemGoesToTheInventory()
    {
        StartPastTutorial(1000);
        SelectRankOne();
        Assert.Equal("Button Turquoise A2", Show("Game_Control.Button_Begin_Craft_panel"));
        Run("call Craft_Control.BeginCraft");
        Assert.Equal("994", Show("Game_Control.Gold"));
        Assert.Equal("60", Show("Control_Click.Need_Craft"));
        for (int i = 0; i < 120 && Show("Control_Click.Current_progress") != "60"; i++) Run("tap Craft_Click_Button");
        Assert.Equal("[b]60 / 60 (100%)", Show("Control_Click.Text_Craft_Progress"));
        Assert.Equal("Craft_Progress_gameobject inactive", Show("Game_Control.Craft_Progress_gameobject"));
        Assert.Equal("", Run("call Control_Click.CompleteCraft"));
        Assert.Equal("1", Show("Game_Control.Warehouse_Have"));
        Assert.Equal("1", Show("Game_Control.Warehouse_List.0.Rank_Item"));
        Assert.Equal("False", Show("Game_Control.CraftInProcess"));
    }

    [Fact]
    public void BeginIsRefusedWithoutGoldOrRoomInTheInventory()
    {
        StartPastTutorial(5);
        SelectRankOne();
        Assert.Equal("Button Turquoise A2_black", Show("Game_Control.Button_Begin_Craft_panel"));

        StartPastTutorial(1000, 0);
        SelectRankOne();
        Assert.Equal("Button Turquoise A2_black", Show("Game_Control.Button_Begin_Craft_panel"));
        Run("tap Button_Begin_Craft_panel");
        Assert.Equal("1000", Show("Game_Control.Gold"));
        Assert.Equal("False", Show("Game_Control.CraftInProcess"));
    }

    [Fact]
    public void ForgeUpgradeTakesItsResourcesFillsOverTapsAndCompletes()
    {
        Run("quit");
        ObscuredPrefs.SetInt("Res_Value_1", 100);
        foreach (int type in new[] { 0, 1, 2, 3, 5, 6, 7, 8, 10, 11 }) ObscuredPrefs.SetInt("Curr_Exp_Craft_" + type, 10);
        StartPastTutorial(0);
        Run("call Game_Control.CheckHowMuchResNeedToUpgradeForge");
        Assert.Equal("Znak_Ready_Upgrade_Forge active", Show("Game_Control.Znak_Ready_Upgrade_Forge"));
        Run("call Game_Control.Upgrade_Forge");
        Assert.Equal("30", Show("Game_Control.Res_Value_1"));
        for (int i = 0; i < 300 && Show("Game_Control.UpgradeForgeinProcess") == "True"; i++) Run("tap Craft_Click_Button");
        Assert.Equal("2", Show("Game_Control.Level_Forge"));
        Assert.Equal("Button_Start_Craft inactive", Show("Game_Control.Button_Start_Craft"));
        Run("frames 60");
        Assert.Equal("Button_Start_Craft active", Show("Game_Control.Button_Start_Craft"));
    }
}
