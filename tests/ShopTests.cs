/*
 * Checks the shop and the rewarded videos by sending commands through Run and reading values as
 * text through Show, both from PlayTest. The store tests check that a crystal purchase pays out
 * only when it is paid and its receipt passes, and that a grant survives a restart. Other tests
 * spend crystals on packs and auto-clickers. The ad tests lean on Advertisement: each Show ends
 * Finished unless EndNextAs picked the next result, and that pick lasts for one ad only.
 */
using CodeStage.AntiCheat.ObscuredTypes;
using Xunit;

/// <summary>The shop (Unity_IAP) over the store stand-in, and the rewarded videos (VideoPlay) over the ads stand-in.</summary>
public class ShopTests : PlayTest
{
    const string Product = "crystal_";

    [Fact]
    public void StoreStartsWithTheGamesProducts()
    {
        for (int i = 0; i < 6; i++) Assert.EndsWith("." + Product + (i + 1), Show("Unity_IAP.iap.products.all." + i + ".definition.id"));
        Assert.Equal("$0.01", Show("Unity_IAP.Text_Cost_Crystal_1"));
        Assert.Equal("$0.01", Show("Unity_IAP.Text_Cost_Crystal_6"));
    }

    [Fact]
    public void EachBuyButtonStartsItsPurchaseAndAnUnpaidOneGrantsNothing()
    {
        string[] buttons = { "Buy_Crystal_1", "Buy_Crystal_2", "Buy_Crystal_3", "Buy_Crystal_4", "BuyCrystal_5", "Buy_Crystal_6" };
        for (int i = 0; i < buttons.Length; i++)
        {
            // Each unpaid attempt must name its own product, so a button wired to another product
            // fails the pattern; the crystal count must still be 0 after all six.
            Assert.Matches("^InitiatePurchase \\S+\\." + Product + (i + 1) + ": unpaid$", Run("call Unity_IAP." + buttons[i]));
            Assert.Equal("%", Show("Unity_IAP.Text_Status_Purchase"));
        }
        Assert.Equal("0", Show("Game_Control.Crystals"));
    }

    [Fact]
    public void APaidPurchaseWhoseReceiptIsRefusedGrantsNothing()
    {
        // PayNext marks only the next purchase as paid, so the Buy_Crystal_2 attempt afterwards
        // reports unpaid again. The paid purchase still grants nothing because its receipt is
        // refused.
        Run("call UnityPurchasing.PayNext");
        Assert.Contains("." + Product + "1: paid", Run("call Unity_IAP.Buy_Crystal_1"));
        Assert.Equal("Purchase_status_fail", Show("Unity_IAP.Text_Status_Purchase"));
        Assert.Equal("0", Show("Game_Control.Crystals"));
        Assert.Matches("^InitiatePurchase \\S+\\." + Product + "2: unpaid$", Run("call Unity_IAP.Buy_Crystal_2"));
    }

    [Fact]
    public void BehindTheValidatorAPaidProductGrantsItsCrystalsOnce()
    {
        string id = Show("Unity_IAP.iap.products.all.0.definition.id");
        // With success set to True, OnSucess grants the product, but calling it twice for the
        // first product must leave 20 crystals, not 40, and the restart shows the grant was saved.
        Run("type Unity_IAP.success True");
        Run("call Unity_IAP.OnSucess " + id);
        Run("call Unity_IAP.OnSucess " + id);
        Assert.Equal("20", Show("Game_Control.Crystals"));
        Restart(() => { });
        Assert.Equal("20", Show("Game_Control.Crystals"));
    }

    [Fact]
    public void CrystalsBuyAPackWhileTheyLast()
    {
        // With 250 crystals the blacksmith pack takes 200, leaving 50, and its next price reads
        // 300. The warrior pack and the blacksmith auto-clicker then find too few crystals and
        // stay unbought.
        Run("type Game_Control.Crystals 250");
        Run("call Unity_IAP.Activate_Blacksmith_Pack");
        Assert.Equal("50", Show("Game_Control.Crystals"));
        Assert.Equal("1", Show("Game_Control.Value_Donate_Blacksmith_Pack"));
        Assert.Equal("[b]300", Show("Game_Control.Text_Cost_Purchase_Blacksmith_Pack"));
        Run("call Unity_IAP.Activate_Warrior_Pack");
        Assert.Equal("50", Show("Game_Control.Crystals"));
        Assert.Equal("0", Show("Game_Control.Value_Donate_Warrior_Pack"));
        Run("call Unity_IAP.Activate_Autoclicker_Blacksmith");
        Assert.Equal("50", Show("Game_Control.Crystals"));
        Assert.Equal("0", Show("Game_Control.Value_Donate_Autoclicker_Blacksmith"));
    }

    [Fact]
    public void AutoClickersBoughtForCrystalsWorkByThemselvesAndStayBought()
    {
        // The two auto-clickers together take 400 of the 450 crystals, leaving 50, and the craft
        // auto-clicker price label moves from 200 to 300. Progress after 30 frames with no tap
        // shows the craft clicker works on its own.
        RestartPastTutorial(() => { ObscuredPrefs.SetInt("Crystals", 450); ObscuredPrefs.SetDouble("Gold", 1000); });
        Assert.Equal("[b]200", Show("Game_Control.Text_Cost_Purchase_Autoclicker_Craft"));
        Run("call Unity_IAP.Activate_Autoclicker_Blacksmith");
        Run("call Unity_IAP.Activate_Autoclicker_Monster");
        Assert.Equal("50", Show("Game_Control.Crystals"));
        Assert.Equal("[b]300", Show("Game_Control.Text_Cost_Purchase_Autoclicker_Craft"));
        Run("tap Craft_Slot_Weapon_0");
        Run("call Game_Control.Craft_Slot_Weapon.0.BeginCraft");
        Assert.Equal("", Run("frames 30"));
        Assert.True(double.Parse(Show("Control_Click.Current_progress")) > 0);
        RestartPastTutorial(() => { });
        Assert.Equal("50", Show("Game_Control.Crystals"));
        foreach (string clicker in new[] { "Craft", "Monster" }) Assert.Equal("True", Show("Game_Control.Auto" + clicker + "_activate"));
        Assert.Equal("1", Show("Game_Control.Value_Donate_Autoclicker_Blacksmith"));
        Assert.Equal("1", Show("Game_Control.Value_Donate_Autoclicker_Monster"));
    }

    [Fact]
    public void VideoButtonsShowWhenAnAdIsReady()
    {
        // The sprite and the button are changed first, so the checks prove that one frame with a
        // ready ad put them back; IsReady reports ready once Initialize has stored a game id.
        Run("type VideoPlay.Button_ShowVideo.spriteName Button Turquoise A2_black");
        Run("call NGUITools.SetActive VideoPlay.Button_Free_Crystals false");
        Run("frames 1");
        Assert.Equal("Button Turquoise A2", Show("VideoPlay.Button_ShowVideo"));
        Assert.Equal("Button Turquoise A2", Show("VideoPlay.Button_ShowVideo_Crystal"));
        Assert.Equal("Button_Free_Crystals active", Show("VideoPlay.Button_Free_Crystals"));
    }

    [Fact]
    public void AnAdWatchedToTheEndPaysATalentPointOrACrystal()
    {
        // Every ad here ends Finished. ShowVideo adds a talent point and ShowVideo_Crystal a
        // crystal; two calls each of ShowVideo_5 and ShowVideo_3 add one crystal per call, taking
        // the count from 1 to 3 and then to 5.
        Run("call VideoPlay.ShowVideo");
        Assert.Equal("1", Show("Game_Control.FreePointSkill"));
        Run("call VideoPlay.ShowVideo_Crystal");
        Assert.Equal("1", Show("Game_Control.Crystals"));
        Assert.Equal("[b]1", Show("Game_Control.Text_Crystal_iap_panel"));
        Run("call VideoPlay.ShowVideo_5");
        Run("call VideoPlay.ShowVideo_5");
        Assert.Equal("3", Show("Game_Control.Crystals"));
        Run("call VideoPlay.ShowVideo_3");
        Run("call VideoPlay.ShowVideo_3");
        Assert.Equal("5", Show("Game_Control.Crystals"));
    }

    [Fact]
    public void ASkippedOrFailedAdPaysNothing()
    {
        // The skipped and the failed ad must pay nothing. Show resets the next result to Finished
        // after each ad, so the third call pays a talent point without another EndNextAs.
        Run("call Advertisement.EndNextAs Skipped");
        Run("call VideoPlay.ShowVideo_Crystal");
        Run("call Advertisement.EndNextAs Failed");
        Run("call VideoPlay.ShowVideo");
        Assert.Equal("0", Show("Game_Control.Crystals"));
        Assert.Equal("0", Show("Game_Control.FreePointSkill"));
        Run("call VideoPlay.ShowVideo");
        Assert.Equal("1", Show("Game_Control.FreePointSkill"));
    }
}
