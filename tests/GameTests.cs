/*
 * Checks that the game controllers start on an empty save, and that the gold, crystal and level
 * texts come back after a quit and restart on the same PLAY_DATA folder. It then writes a larger
 * save through ObscuredPrefs between runs and checks that two restarts in a row show it unchanged.
 */
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using Xunit;

/// <summary>The game controllers, started together as Play starts them.</summary>
public class GameTests : PlayTest
{
    [Fact]
    public void GameStartsOnAnEmptySaveAndARestartLoadsWhatQuitSaved()
    {
        // An empty result means the startup frames printed nothing.
        Assert.Equal("", Run("frames 600"));
        Assert.Equal("Game_Control (Game_Control)", Show("Game_Control.GC"));
        Assert.Equal("Control_Click (Control_Click)", Show("Control_Click.CC"));
        Assert.Equal("Statistic (Statistic)", Show("Statistic.Stat"));
        Run("call Control_Click.CheckExp 0");
        Run("call Game_Control.Save");
        string[] shown = { Show("Game_Control.Text_Gold"), Show("Game_Control.Text_Crystal_iap_panel"), Show("Game_Control.Text_Level_Player_Root") };
        Assert.Equal("saved, bye", Run("quit"));

        // Start keeps the folder set once in the PlayTest constructor, so the new game reads what
        // quit saved.
        player = Start();
        Assert.Equal("", Run("frames 600"));
        Assert.Equal(shown, new[] { Show("Game_Control.Text_Gold"), Show("Game_Control.Text_Crystal_iap_panel"), Show("Game_Control.Text_Level_Player_Root") });
        // CheckExp was called with 0 before the save. After the restart the experience reads 10.
        Assert.Equal("10", Show("Control_Click.CurrentExp"));

        // A save that a longer game left: gold, crystals and level are shown, and kept through quit.
        Assert.Equal("saved, bye", Run("quit"));
        // These values are written after quit, so the quit's own save cannot overwrite them.
        // PlayerPrefs.Save writes them out before the next start.
        ObscuredPrefs.SetDouble("Gold", 1234567);
        ObscuredPrefs.SetInt("Crystals", 77);
        ObscuredPrefs.SetInt("Player_Level", 5);
        PlayerPrefs.Save();
        // The second pass reads what the first pass's quit saved back.
        for (int restart = 0; restart < 2; restart++)
        {
            player = Start();
            Assert.Equal("", Run("frames 600"));
            // Each text carries a "[b]" prefix, and gold is formatted by Info_out.FormatNumber.
            Assert.Equal("[b]" + Info_out.FormatNumber(1234567), Show("Game_Control.Text_Gold"));
            Assert.Equal("[b]77", Show("Game_Control.Text_Crystal_iap_panel"));
            Assert.Equal("[b]5", Show("Game_Control.Text_Level_Player_Root"));
            Assert.Equal("saved, bye", Run("quit"));
        }
    }
}
