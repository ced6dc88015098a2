/*
 * Plays the tutorial and the main interface through PlayTest's Run and Show, restarting with
 * seeded ObscuredPrefs to begin at a chosen tutorial stage. The tutorial tests follow
 * Game_Control.Tutorial_Step from 0 to 7, through the name window, the fight, the forge and the
 * last stage, and check what each stage saves. The rest check panel animations and the back key,
 * settings and statistics that survive a restart, the name length check and the exit button.
 */
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using Xunit;

/// <summary>The tutorial, the panels, the settings, the statistics, the player's name, saving and leaving.</summary>
public class TutorialTests : PlayTest
{
    /// <summary>
    /// The 40 frames let StepTimer run out first, since Tutorial_Control's Update drops a tap that
    /// arrives while the timer is above zero instead of queuing it; a tap reaches Tutorial_Step
    /// only through a raycast hit on Tutorial_Click_Button.
    /// </summary>
    void Tap(int times)
    {
        for (int i = 0; i < times; i++) { Run("frames 40"); Run("tap Tutorial_Click_Button"); }
    }

    [Fact]
    public void NewGameStartsTheTutorialAndTapsAndTheNameMoveItOn()
    {
        Run("frames 100");
        Assert.Equal("0", Show("Game_Control.Tutorial_Step"));
        Assert.Equal("tutorial_1_1", Show("Tutorial_Control.Text_Frank_speak"));
        Tap(1);
        Assert.Equal("tutorial_1_2", Show("Tutorial_Control.Text_Blacksmith_speak"));
        Tap(1);
        Run("frames 200");
        Assert.Equal("tutorial_1_3", Show("Tutorial_Control.Text_Blacksmith_speak"));
        // Eight more taps end the stage at CurrentStep 12, where the tap button is hidden and the
        // name window is open.
        Tap(8);
        Assert.Equal("12", Show("Tutorial_Control.CurrentStep"));
        Assert.Equal("Tutorial_Click_Button inactive", Show("Tutorial_Control.Tutorial_Click_Button"));
        Assert.Equal("Target active", Show("Control_Panel#Tutorial_Control.Target.gameObject"));

        // Confirming a name is what moves the saved stage from 0 to 1 and starts stage 2's
        // dialogue; the name window must be closed 20 frames later.
        Run("type Game_Control.Text_Input_Name Hero");
        Run("call Game_Control.SelectName");
        Assert.Equal("[b]Hero", Show("Game_Control.Text_Name_Player"));
        Assert.Equal("1", Show("Game_Control.Tutorial_Step"));
        Assert.Equal("tutorial_2_1", Show("Tutorial_Control.Text_Frank_speak"));
        Run("frames 20");
        Assert.Equal("Target inactive", Show("Control_Panel#Tutorial_Control.Target.gameObject"));
        // Quitting saves, so the prefs read back step 1 and the name without another start.
        Assert.Equal("saved, bye", Run("quit"));
        Assert.Equal(1, ObscuredPrefs.GetInt("Tutorial_Step"));
        Assert.Equal("Hero", ObscuredPrefs.GetString("PlayerName"));
    }

    [Fact]
    public void TheTutorialsFightIsWonByTappingTheMonsterAndMovesOnToTheForge()
    {
        // Seeding Tutorial_Step in Restart's setup starts the game at stage 1, the fight.
        Restart(() => ObscuredPrefs.SetInt("Tutorial_Step", 1));
        Run("frames 100");
        // Both loops are capped, at 20 tutorial taps and 400 monster taps, so a stage that never
        // advances fails the asserts instead of hanging. Each monster tap must print nothing.
        for (int i = 0; i < 20 && !Game_Control.GC.Monter_Click_Button.activeSelf; i++) Tap(1);
        for (int i = 0; i < 400 && Game_Control.CurrentMonsterKill < 6; i++) { Assert.Equal("", Run("tap Monster_Click_Button")); Run("frames 3"); }
        Assert.Equal("6", Show("Game_Control.CurrentMonsterKill"));
        Assert.Equal("Monster_Click_Button inactive", Show("Game_Control.Monter_Click_Button"));
        // After the sixth kill the monster button hides, and 150 frames later the stage has moved
        // on to 2.
        Assert.Equal("", Run("frames 150"));
        Assert.Equal("2", Show("Game_Control.Tutorial_Step"));
        Assert.Equal("tutorial_3_1", Show("Tutorial_Control.Text_Frank_speak"));
    }

    [Fact]
    public void SavedStepResumesACraftMovesItOnAndTheLastStepShowsTheMainInterface()
    {
        // Step 2 resumes at the forge; one tap and then starting a craft in the first weapon slot
        // move it to 3.
        Restart(() => ObscuredPrefs.SetInt("Tutorial_Step", 2));
        Run("frames 100");
        Assert.Equal("tutorial_3_1", Show("Tutorial_Control.Text_Frank_speak"));
        Tap(1);
        Run("tap Craft_Slot_Weapon_0");
        Run("call Craft_Control.BeginCraft");
        Assert.Equal("3", Show("Game_Control.Tutorial_Step"));
        Assert.Equal("tutorial_4_1", Show("Tutorial_Control.Text_Frank_speak"));

        // Step 6 is the last stage, with the player portrait hidden until the tutorial ends at
        // step 7 and 70 frames pass.
        Restart(() => ObscuredPrefs.SetInt("Tutorial_Step", 6));
        Run("frames 100");
        Assert.Equal("tutorial_6_1", Show("Tutorial_Control.Text_Frank_speak"));
        Assert.Equal("Portrait_Player inactive", Show("Game_Control.Portrait_Player"));
        Tap(1);
        Run("frames 100");
        Tap(3);
        Assert.Equal("7", Show("Game_Control.Tutorial_Step"));
        Run("frames 70");
        Assert.Equal("Portrait_Player active", Show("Game_Control.Portrait_Player"));
        Assert.Equal("Tutorial_Control inactive", Show("Tutorial_Control"));
        // A plain start without seeding must keep the tutorial off and the monster button on,
        // which shows step 7 was saved on quit.
        Run("quit");
        player = Start();
        Run("frames 100");
        Assert.Equal("Tutorial_Control inactive", Show("Tutorial_Control"));
        Assert.Equal("Monster_Click_Button active", Show("Game_Control.Monter_Click_Button"));
    }

    [Fact]
    public void TheFirstPhaseHidesTheMonsterAndTheBackKeyOpensAndClosesTheExitWindow()
    {
        Run("frames 100");
        // In the first stage the monster button is inactive, so the tap finds no object.
        Assert.Equal("? no active object to tap", Run("tap Monster_Click_Button"));
        // Escape opens the exit window and a second Escape closes it; each gets 20 frames for its
        // animation and must print nothing.
        Run("key Escape");
        Assert.Equal("", Run("frames 20"));
        Assert.Equal("Panel_ExitGame (Control_Panel)", Show("Control_Panel.openedPanel_1"));
        Run("key Escape");
        Assert.Equal("", Run("frames 20"));
        Assert.Equal("null", Show("Control_Panel.openedPanel_1"));
        Assert.Equal("Target inactive", Show("Control_Panel#Panel_ExitGame.Target.gameObject"));
    }

    [Fact]
    public void PanelsOpenAndCloseOverTheirAnimations()
    {
        Run("frames 60");
        Run("call Control_Panel.OpenPanel");
        // Opening sets openedPanel_1 at once and plays the Target animation; _windows_animated
        // stays true while it plays and clears within 15 frames.
        Assert.Equal("True", Show("Control_Panel.Target.isPlaying"));
        Assert.Equal("Target active", Show("Control_Panel.Target.gameObject"));
        Assert.Equal("Control_Panel (Control_Panel)", Show("Control_Panel.openedPanel_1"));
        Assert.Equal("True", Show("Control_Panel._windows_animated"));
        Run("frames 15");
        Assert.Equal("False", Show("Control_Panel._windows_animated"));
        // Closing clears openedPanel_1 at once, but Target goes inactive only after the close
        // animation, 15 frames later.
        Run("call Control_Panel.ClosePanel");
        Assert.Equal("null", Show("Control_Panel.openedPanel_1"));
        Run("frames 15");
        Assert.Equal("Target inactive", Show("Control_Panel.Target.gameObject"));

        // The craft panel's close also hides Craft_tab_folder straight away, before its own Target
        // goes inactive.
        Run("call Control_Panel#Button_Close_Craft_Panel.OpenPanel");
        Run("frames 15");
        Run("call Control_Panel#Button_Close_Craft_Panel.ClosePanel");
        Assert.Equal("Craft_tab_folder inactive", Show("Game_Control.Craft_tab_folder.gameObject"));
        Run("frames 15");
        Assert.Equal("Target inactive", Show("Control_Panel#Button_Close_Craft_Panel.Target.gameObject"));
    }

    [Fact]
    public void NamedWindowsOpenAndCloseAndTheTabsAreSelected()
    {
        Run("frames 60");
        Run("call Control_Panel#Button_Inventory.OpenPanel");
        Assert.Equal("Button_Inventory (Control_Panel)", Show("Control_Panel.openedPanel_1"));
        Run("frames 20");
        Run("call Control_Panel#Button_Close_inventory.ClosePanel");
        Assert.Equal("null", Show("Control_Panel.openedPanel_1"));
        // Empty output means the tab calls raised no error; the craft tab is then remembered in
        // prev_tab_in_craft.
        Assert.Equal("", Run("call Control_Panel#SubPanel_Settings.Tab_Select_Settings"));
        Assert.Equal("", Run("call Control_Panel#SubPanel_Weapon.Tab_Select_Craft"));
        Assert.Equal("SubPanel_Weapon (Control_Panel)", Show("Control_Panel.prev_tab_in_craft"));
    }

    [Fact]
    public void DoneButtonHidesItselfAndTheWindowsAndTheForgeGoOn()
    {
        // Starts past the tutorial with 1000 gold. Two crafts in a row check that the done button
        // leaves the forge usable, with Warehouse_Have counting 1 and then 2.
        RestartPastTutorial(() => ObscuredPrefs.SetDouble("Gold", 1000), 30);
        for (int craft = 0; craft < 2; craft++)
        {
            Run("tap Craft_Slot_Weapon_0");
            Run("call Craft_Control.BeginCraft");
            Run("frames 30");
            TapTheForgeUntil("60");
            Assert.Equal("", Run("call Control_Panel#Button_DoneCraft.OpenPanel"));
            Assert.Equal("", Run("frames 30"));
            Assert.Equal((craft + 1).ToString(), Show("Game_Control.Warehouse_Have"));
            Run("call Control_Panel#Button_Inventory.OpenPanel");
            Assert.Equal("Target active", Show("Control_Panel#Button_Inventory.Target.gameObject"));
            Run("frames 20");
            Run("call Control_Panel#Button_Close_inventory.ClosePanel");
            Run("frames 20");
            Assert.Equal("Target inactive", Show("Control_Panel#Button_Close_inventory.Target.gameObject"));
        }
    }

    [Fact]
    public void SettingsAreKeptAndLoadedOnTheNextStart()
    {
        // Every setting is switched off or changed before quitting, so the second start can show
        // each value came back from saved prefs.
        Run("frames 10");
        Run("call Music.Music_Off");
        Run("call Music.Sound_Off");
        Run("call Music.Vibro_Off");
        Assert.Equal("False", Show("Music.AS.isPlaying"));
        Run("call Quality.SelectQuality_High");
        Assert.Equal("Button Turquoise A2", Show("Quality.Button_Quality_High"));
        Run("call UISlider#UISoundVolume.set_value 0.25");
        Assert.Equal("0.25", Show("NGUITools.soundVolume"));
        // The label gets other text first, so the check proves the language switch rewrote it.
        Run("type UILabel#Text_Part_Version.text old");
        Run("call LanguageSelect.Rus_Language");
        Assert.Equal("Version_info", Show("LanguageSelect.Text_Part_Version"));
        Run("quit");

        player = Start();
        Run("frames 10");
        Assert.Equal(new[] { "False", "False", "False", "False" },
            new[] { Show("Game_Control.Music"), Show("Game_Control.Sound"), Show("Game_Control.vibro"), Show("Music.AS.isPlaying") });
        // The High choice reads back as Quality_value 1 and the language as Russian, with its
        // check mark under the Russian icon.
        Assert.Equal("1", Show("Quality.Quality_value"));
        Assert.Equal("Russian", Show("Localization.language"));
        Assert.Equal("Icon_Russian (Transform)", Show("Game_Control.Galka_Language.transform.parent"));
        // Switching back must restart the music within two frames and save English.
        Run("call Music.Music_On");
        Run("call Quality.SelectQuality_Medium");
        Run("call LanguageSelect.Eng_Language");
        Run("frames 2");
        Assert.Equal("True", Show("Music.AS.isPlaying"));
        Assert.Equal("Button Turquoise A2", Show("Quality.Button_Quality_Medium"));
        Assert.Equal("English", ObscuredPrefs.GetString("Language"));
    }

    [Fact]
    public void StatisticsLoadCountPlayTimeAndShowIt()
    {
        Restart(() =>
        {
            ObscuredPrefs.SetDouble("Stat_Total_Time_In_Game", 4000);
            ObscuredPrefs.SetInt("Stat_Kill_Monster", 12);
        });
        Assert.StartsWith("[/i]", Show("Statistic.Text_Stat_total_time_in_game"));
        Run("frames 600");
        // 600 frames add about ten seconds, so 4000 becomes about 4010, and after Save the label
        // shows 4010 s as 01:06:50, one hour, six minutes and fifty seconds.
        Assert.InRange(double.Parse(Show("Statistic.Stat_Total_Time_In_Game")), 4009.9, 4010.1);
        Run("call Game_Control.Save");
        Assert.Equal("Stat_total_time_in_game01:06:50", Show("Statistic.Text_Stat_total_time_in_game"));
        Assert.Equal("Stat_kill_monster", Show("Statistic.Text_Stat_kill_monster"));
        Assert.Equal("12", Show("Statistic.Stat_Kill_Monster"));
    }

    [Fact]
    public void AShortNameIsRefusedAndALongerOneLetsTheButtonBack()
    {
        // A one-letter name turns the OK button's collider off, and a four-letter name turns it
        // back on with the sprite set here still on the button.
        Run("type UISprite#Button_Ok_Name.spriteName Button Turquoise A2");
        Run("type Game_Control.Text_Input_Name A");
        Run("call Game_Control.CheckLenghtName");
        Assert.Equal("False", Show("BoxCollider#Button_Ok_Name.enabled"));
        Run("type Game_Control.Text_Input_Name Hero");
        Run("call Game_Control.CheckLenghtName");
        Assert.Equal("True", Show("BoxCollider#Button_Ok_Name.enabled"));
        Assert.Equal("Button Turquoise A2", Show("Game_Control.Button_Ok_Name"));
    }

    [Fact]
    public void ExitButtonSavesAndQuits()
    {
        Run("frames 600");
        // Exit_Game quits on the next frame, and a fresh start must reload a play time between 93
        // and 94.
        Run("call Game_Control.Exit_Game");
        Assert.Equal("Application.Quit", Run("frames 1"));
        Assert.True(player.Quit);
        player = Start();
        Assert.InRange(double.Parse(Show("Statistic.Stat_Total_Time_In_Game")), 93, 94);
    }
}
