/*
 * Drives Link through "call" and checks the OpenURL lines it prints, the star colours and button
 * sprites that Show reads, and the feedback panel's state. The star tests first set
 * value_stars_feedback with "type", then call the method that reads it. The panel checks run
 * frames after each open or close before reading activeSelf. The last test reads the obscured
 * values and their keys on both sides of frame counts to find when they are re-keyed.
 */
using Xunit;

/// <summary>The link buttons, the star rating and its feedback panel, and the anti-cheat re-keying.</summary>
public class LinkTests : PlayTest
{
    /// <summary>
    /// Colours of a lit and an unlit star: both white, with alpha 1 and 0.3.
    /// </summary>
    const string Lit = "RGBA(1.000, 1.000, 1.000, 1.000)", Dim = "RGBA(1.000, 1.000, 1.000, 0.300)";

    [Fact]
    public void EachLinkButtonOpensItsAddress()
    {
        // Only the prefix is checked, because the package id follows it.
        Assert.StartsWith("OpenURL: market://details?id=", Run("call Link.OpenGameGooglePlayLink"));
        Assert.Equal("OpenURL: https://social.example/group", Run("call Link.VK_Group"));
        Assert.Equal("OpenURL: https://social.example/author", Run("call Link.VK_Author"));
        Assert.Equal("OpenURL: InventorySlot_isHell", Run("call Link.OpenHell"));
    }

    [Fact]
    public void StarsArePreviewedThenMarkedAndTheRatingKept()
    {
        // With 1, a preview lights star 0, leaves star 2 dim and sets the "Tutorial_Step" sprite.
        Run("type Link.value_stars_feedback 1");
        Run("call Link.Preview_Stars");
        Assert.Equal(Lit, Show("Game_Control.Stars_Feedback.0.color"));
        Assert.Equal(Dim, Show("Game_Control.Stars_Feedback.2.color"));
        Assert.Equal("Tutorial_Step", Show("Link.Button_Next_Feedback.spriteName"));

        // With 3, stars 0 to 2 are lit and star 3 is dim. The value is kept in Total_select_star.
        Run("type Link.value_stars_feedback 3");
        Run("call Link.SelectStars");
        Assert.Equal(Lit, Show("Game_Control.Stars_Feedback.2.color"));
        Assert.Equal(Dim, Show("Game_Control.Stars_Feedback.3.color"));
        Assert.Equal("Button Turquoise A2_Green", Show("Link.Button_Next_Feedback.spriteName"));
        Assert.Equal("3", Show("Link.Total_select_star"));
    }

    [Fact]
    public void FourStarsOrMoreOpenTheStorePageAndCloseTheFeedbackPanel()
    {
        Run("call Control_Click.ShowFeedBack");
        // The panel is read only after 20 frames.
        Run("frames 20");
        Assert.Equal("True", Show("Control_Click.Panel_Feedback.Target.gameObject.activeSelf"));
        Run("type Link.value_stars_feedback 4");
        Run("call Link.SelectStars");
        // At 4 stars AnalizeFeedback opens the store page and, 20 frames later, the panel is
        // closed and openedPanel_1 is null.
        Assert.StartsWith("OpenURL: market://details?id=", Run("call Link.AnalizeFeedback"));
        Run("frames 20");
        Assert.Equal("False", Show("Control_Click.Panel_Feedback.Target.gameObject.activeSelf"));
        Assert.Equal("null", Show("Control_Panel.openedPanel_1"));
    }

    [Fact]
    public void FewerStarsSwapTheStarPickerForTheBadFeedbackHint()
    {
        Run("type Link.value_stars_feedback 3");
        Run("call Link.SelectStars");
        // AnalizeFeedback_4 leaves the bad-feedback hint hidden.
        Run("call Link.AnalizeFeedback_4");
        Assert.Equal("False", Show("Link.Bad_Feedback.activeSelf"));
        // At 3 stars AnalizeFeedback prints nothing and swaps the star picker for the hint.
        Assert.Equal("", Run("call Link.AnalizeFeedback"));
        Assert.Equal("True", Show("Link.Bad_Feedback.activeSelf"));
        Assert.Equal("False", Show("Link.Select_Stars.activeSelf"));
    }

    [Fact]
    public void FeedbackButtonsOpenTheirLinksAndSwitchThePanels()
    {
        Run("type Link.value_stars_feedback 2");
        Run("call Link.Mark_Stars");
        // Mark_Stars with 2 sets the "OnPan" sprite.
        Assert.Equal("OnPan", Show("Link.Button_Next_Feedback.spriteName"));
        Assert.Equal("OpenURL: [", Run("call Link.AnalizeFeedback_5"));
        Run("frames 20");
        Assert.Equal("Panel_Feedback (Control_Panel)", Show("Control_Panel.openedPanel_1"));
        Assert.Equal("True", Show("Control_Click.Panel_Feedback.Target.gameObject.activeSelf"));
        // SwitchOpenedPanel closes the panel that is open, which clears openedPanel_1.
        Run("call Link.SwitchOpenedPanel");
        Run("frames 20");
        Assert.Equal("null", Show("Control_Panel.openedPanel_1"));
        Assert.Equal("False", Show("Control_Click.Panel_Feedback.Target.gameObject.activeSelf"));
        Assert.Equal("OpenURL: an_Slots_inventory_down", Run("call Link.AnalizeFeedback_1"));
    }

    [Fact]
    public void AntiCheatReKeysTheObscuredValuesEveryFewSecondsAndKeepsThem()
    {
        Run("type Game_Control.Gold 12345");
        Run("type Game_Control.Crystals 77");
        string[] values = { "Game_Control.Gold", "Game_Control.Crystals", "Game_Control.Player_Level", "Control_Click.CurrentExp", "Game_Control.Res_Value_1" };
        // The keys change between 590 and 610 frames, while every value stays the same.
        Run("frames 590");
        string[] before = System.Array.ConvertAll(values, v => Show(v)), keys = System.Array.ConvertAll(values, v => Show(v + ".key"));
        Run("frames 20");
        for (int i = 0; i < values.Length; i++)
        {
            Assert.Equal(before[i], Show(values[i]));
            Assert.NotEqual(keys[i], Show(values[i] + ".key"));
        }
        Assert.Equal("12345", before[0]);
        keys = System.Array.ConvertAll(values, v => Show(v + ".key"));
        // The crystal key holds through frame 880 and changes again by frame 910.
        Run("frames 270");
        Assert.Equal(keys[1], Show("Game_Control.Crystals.key"));
        Run("frames 30");
        Assert.NotEqual(keys[1], Show("Game_Control.Crystals.key"));
        Assert.Equal("77", Show("Game_Control.Crystals"));
    }
}
