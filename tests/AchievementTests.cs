/*
 * Tests drive the achievement scene through the PlayTest harness: Run sets a member, calls a
 * method or advances frames, and Show reads a member back as text. Each test first configures the
 * scene's single achievement with MakeAchievement. It then triggers a check, either by running 300
 * frames or by calling CheckAchievement.Start directly, and asserts on crystals, labels, the
 * unlock animation, the opened count and the games-service reports. Social.Reports and
 * Social.User.authenticated are static, so tests clear the reports and the signed-in test restores
 * the flag in finally, leaving later tests with a signed-out user.
 */
using UnityEngine;
using Xunit;

/// <summary>Achievements: the checks CheckAchievement runs every 5 s, the unlock and its reward, the panel.</summary>
public class AchievementTests : PlayTest
{
    /// <summary>The scene's one achievement, as its inspector would set it: play time (an empty save starts at 83 s), 10 crystals.</summary>
    void MakeAchievement(int seconds)
    {
        // typeAch picks what is measured, and Int_NeedForAch is the threshold that play time must
        // reach.
        Run("type Achievement#Achievements_0.typeAch time_in_game");
        Run("type Achievement#Achievements_0.Int_NeedForAch " + seconds);
        Run("type Achievement#Achievements_0.Reward 10");
        Run("type Achievement#Achievements_0.GooglePlay_Achiv_id ach_time");
        Run("type Achievement#Achievements_0.icon_ach.spriteName icon_time");
    }

    [Fact]
    public void ReachedCountUnlocksPaysCrystalsAndPlaysItsAnimation()
    {
        Social.Reports.Clear();
        // 85 s is above the 83 s an empty save starts with, so the achievement stays locked until
        // enough frames pass for play time to reach it and a periodic check to run.
        MakeAchievement(85);
        Assert.Equal("False", Show("Achievement#Achievements_0.isOpen"));
        Assert.Equal("", Run("frames 300"));
        Assert.Equal("True", Show("Achievement#Achievements_0.isOpen"));
        Assert.Equal("10", Show("Game_Control.Crystals"));
        // The [b] prefix is the label's bold markup, and 10 is the Reward set in MakeAchievement.
        Assert.Equal("[b]10", Show("Game_Control.Text_Crystal_iap_panel"));
        Assert.Equal("True", Show("CheckAchievement.Anim_get_achiev.isPlaying"));
        Assert.Equal("type_ach_time_in_game", Show("CheckAchievement.Name_Achiv_Anim"));
        Assert.Equal("icon_time", Show("CheckAchievement.Icon_ach_Anim"));
        Assert.Equal("icon_ach active", Show("Achievement#Achievements_0.icon_ach.gameObject"));
        Assert.Equal("1", Show("CheckAchievement.HowManyOpened"));
        Assert.Empty(Social.Reports); // the games service's user is not signed in
    }

    [Fact]
    public void SignedInUnlockIsReportedToTheGamesService()
    {
        Social.Reports.Clear();
        // Set before MakeAchievement and Start so the unlock takes the signed-in path.
        Social.User.authenticated = true;
        try
        {
            // 83 s equals the starting play time, so the check inside Start unlocks immediately,
            // without advancing frames.
            MakeAchievement(83);
            Run("call CheckAchievement.Start");
            // Exactly one report is expected: the GooglePlay id with 100.0 as its progress.
            Assert.Equal(new[] { new System.Collections.Generic.KeyValuePair<string, double>("ach_time", 100.0) }, Social.Reports);
        }
        finally { Social.User.authenticated = false; Social.Reports.Clear(); }
    }

    [Fact]
    public void PanelShowsTextRewardAndLockState()
    {
        MakeAchievement(83);
        // The panel shows whichever achievement was selected last, so selection has to come before
        // OpenAchievement_Panel.
        Run("call Achievement#Achievements_0.Select_Ach");
        Run("call CheckAchievement.OpenAchievement_Panel");
        Assert.Equal("an_OpenPanel", Show("Control_Panel#CheckAchievement.Target.playing"));
        Assert.Equal("type_ach_time_in_game", Show("CheckAchievement.Text_Info_Ach"));
        Assert.Equal("reward", Show("CheckAchievement.Text_reward")); // no text table: the key is the text
        Assert.Equal("Ach_Show_lock", Show("CheckAchievement.Text_Open_Ach"));
        // A locked achievement shows the Empty icon with the block image over it.
        Assert.Equal("Empty", Show("CheckAchievement.Icon_Ach"));
        Assert.Equal("Icon_Block_panel_ach active", Show("CheckAchievement.Icon_Block_panel_ach"));

        // Start unlocks the achievement, and selecting and reopening refreshes the panel from the
        // new state.
        Run("call CheckAchievement.Start");
        Run("call Achievement#Achievements_0.Select_Ach");
        Run("call CheckAchievement.OpenAchievement_Panel");
        Assert.Equal("Ach_Show_unlock", Show("CheckAchievement.Text_Open_Ach"));
        Assert.Equal("icon_time", Show("CheckAchievement.Icon_Ach"));
        Assert.Equal("Icon_Block_panel_ach inactive", Show("CheckAchievement.Icon_Block_panel_ach"));
    }

    [Fact]
    public void UnlockedAchievementIsNotPaidAgainByACheckOrARestart()
    {
        MakeAchievement(83);
        // Start pays the reward once, and the 300 frames that follow run more checks that must not
        // pay again.
        Run("call CheckAchievement.Start");
        Assert.Equal("10", Show("Game_Control.Crystals"));
        Run("frames 300");
        Assert.Equal("10", Show("Game_Control.Crystals"));
        Assert.Equal("1", Show("CheckAchievement.HowManyOpened"));
        // quit saves the game, so the restart below loads the unlocked state.
        Assert.Equal("saved, bye", Run("quit"));

        player = Start();
        // The threshold is raised to 85 s, yet isOpen is already true from the save, so Start
        // neither pays nor plays the animation.
        MakeAchievement(85);
        Assert.Equal("True", Show("Achievement#Achievements_0.isOpen"));
        Run("call CheckAchievement.Start");
        Assert.Equal("10", Show("Game_Control.Crystals"));
        Assert.Equal("[b]10", Show("Game_Control.Text_Crystal_iap_panel"));
        Assert.Equal("1", Show("CheckAchievement.HowManyOpened"));
        Assert.Equal("False", Show("CheckAchievement.Anim_get_achiev.isPlaying"));
    }
}
