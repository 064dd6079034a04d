/*
 * OpenShop loads the menu with the given saved keys and silver, opens the shop and waits for it to
 * show. The tests then tap panels and the buy, equip and view buttons. They check the saved keys
 * (named like DesertEagleBlackBuy and ColtGoldEquipped), the ThaMoney silver, the alerts shown and
 * the names of the panels' textures.
 */
using UnityEngine;
using Xunit;

public class ShopTests : Game
{
    /// <summary>The main menu with this much saved silver and these keys, and the shop open.</summary>
    static void OpenShop(int silver, params string[] keys)
    {
        Load("MainMenu", keys);
        // Silver is put both in the saved key and in the static counter, so the saved and shown
        // amounts agree.
        PlayerPrefs.SetInt("ThaMoney", silver);
        MoneyControl.moneycounter = silver;
        Tap("ButtonShop");
        Wait(0.5f);
    }

    [Fact]
    public void OpeningShowsThePanelsAndLeavingBringsTheMenuBack()
    {
        OpenShop(0);
        Assert.True(Shows("ColtPanel") && Shows("EvilWingPanel") && Shows("ButtonBuy") && Shows("ButtonLeaveShop") && Shows("CurrentSilver"));
        Assert.False(Shows("ButtonStart") || Shows("ButtonShop") || Shows("PreviewColt"));
        Tap("ButtonLeaveShop");
        Wait(0.5f);
        Assert.True(Shows("ButtonStart") && Shows("ButtonShop"));
        Assert.False(Shows("ColtPanel") || Shows("ButtonBuy"));
    }

    [Fact]
    public void ATappedPanelIsTheOneSelectedAndTheMarkerMovesOntoIt()
    {
        OpenShop(0);
        Tap("ColtPanel");
        Tap("StingerPanel");
        Wait(0.1f);
        Assert.True(StingerPanel.stingerselected);
        // Selecting one panel clears the flag of the panel selected before it.
        Assert.False(ColtPanel.coltbselected);
        // The TapSelected marker takes the selected panel's inset.
        Assert.Equal(GameObject.Find("StingerPanel").GetComponent<GUITexture>().pixelInset,
            GameObject.Find("TapSelected").GetComponent<GUITexture>().pixelInset);
    }

    [Fact]
    public void ViewShowsTheSelectedWeaponAlone()
    {
        OpenShop(0);
        Tap("ButtonView");
        // View with nothing selected raises its alert.
        Assert.True(Shows("MessageAlert[NothingSelected]"));
        Tap("MessageAlert[NothingSelected]");
        Wait(0.1f);
        Tap("GoldColtPanel");
        Tap("ButtonView");
        Tap("StingerPanel");
        Tap("ButtonView");
        Wait(0.1f);
        // Only the preview of the last viewed weapon shows.
        Assert.True(Shows("PreviewStinger"));
        Assert.False(Shows("PreviewGoldColt"));
    }

    [Fact]
    public void BuyingTakesThePriceAndShowsTheBoughtArt()
    {
        OpenShop(7000);
        Tap("DesertEaglePanel");
        Tap("ButtonBuy");
        Assert.True(Shows("MessageAlert[ConfirmPurchase]") && Shows("MessageAlert[ConfirmClose]"));
        // The panel is hidden while the confirmation is open.
        Assert.False(Shows("DesertEaglePanel"));
        Tap("MessageAlert[ConfirmPurchase]");
        Wait(0.1f);
        // 7000 less the Desert Eagle's price of 6000 leaves 1000.
        Assert.Equal(1000, PlayerPrefs.GetInt("ThaMoney"));
        Assert.True(PlayerPrefs.HasKey("DesertEagleBlackBuy"));
        Assert.False(Shows("MessageAlert[ConfirmPurchase]"));
        Assert.Equal("debbought", Art("DesertEaglePanel"));
        Assert.Equal("1000", GameObject.Find("CurrentSilver").GetComponent<GUIText>().text);
    }

    [Theory]
    [InlineData("DesertEaglePanel", 5999, "", "MessageAlert[NotEnoughSilver]")]
    [InlineData("GoldColtPanel", 9000, "ColtGoldBuy", "MessageAlert[AlreadyBought]")]
    [InlineData("RevolverPanel", 90000, "", "MessageAlert[Demo]")]
    public void ARefusedBuyRaisesItsAlertWhichClosesBackToTheShop(string panel, int silver, string owned, string alert)
    {
        // An empty owned value starts with no keys. 5999 is one short of the price, and the
        // Revolver is refused as a demo whatever the silver.
        OpenShop(silver, owned == "" ? new string[0] : new[] { owned });
        Tap(panel);
        Tap("ButtonBuy");
        Assert.True(Shows(alert));
        Assert.False(Shows("MessageAlert[ConfirmPurchase]") || Shows(panel));
        Tap(alert);
        Wait(0.1f);
        Assert.False(Shows(alert));
        Assert.True(Shows(panel));
        // A refused buy leaves the silver unchanged.
        Assert.Equal(silver, PlayerPrefs.GetInt("ThaMoney"));
    }

    [Fact]
    public void TheCloseButtonClosesTheConfirmationWithoutBuying()
    {
        OpenShop(7000);
        Tap("StingerPanel");
        Tap("ButtonBuy");
        Tap("MessageAlert[ConfirmClose]");
        Wait(0.1f);
        Assert.False(Shows("MessageAlert[ConfirmPurchase]") || Shows("MessageAlert[ConfirmClose]"));
        Assert.True(Shows("StingerPanel"));
        Assert.False(PlayerPrefs.HasKey("StingerBuy"));
        // Closing the confirmation takes no silver.
        Assert.Equal(7000, PlayerPrefs.GetInt("ThaMoney"));
    }

    [Fact]
    public void AFirstRunEquipsTheBlackColtAndTheThrowingKnife()
    {
        OpenShop(0);
        // With no keys saved, opening the shop ends with the black Colt and the throwing knife
        // equipped.
        Assert.True(PlayerPrefs.HasKey("ColtBlackEquipped") && PlayerPrefs.HasKey("ThrowKnifeEquipped"));
        Assert.Equal("coltbequipped", Art("ColtPanel"));
        Assert.Equal("tkequipped", Art("ThrowingKnifePanel"));
    }

    [Fact]
    public void AnOwnedGunOrKnifeIsEquippedAloneInItsGroup()
    {
        // Equipping works by group: the gold Colt replaces the black Colt, and the Stinger
        // replaces the throwing knife. The black Colt panel then falls back to its bought art.
        OpenShop(0, "ColtGoldBuy", "StingerBuy");
        Tap("GoldColtPanel");
        Tap("ButtonEquip");
        Tap("StingerPanel");
        Tap("ButtonEquip");
        Wait(0.1f);
        Assert.True(PlayerPrefs.HasKey("ColtGoldEquipped") && PlayerPrefs.HasKey("StingerEquipped"));
        Assert.False(PlayerPrefs.HasKey("ColtBlackEquipped") || PlayerPrefs.HasKey("ThrowKnifeEquipped"));
        Assert.Equal("coltgequipped", Art("GoldColtPanel"));
        Assert.Equal("stingerequipped", Art("StingerPanel"));
        Assert.Equal("coltbbought", Art("ColtPanel"));
    }

    [Fact]
    public void EquippingOneNotBoughtSaysGoBuyFirst()
    {
        OpenShop(0);
        Tap("GoldDesertEaglePanel");
        Tap("ButtonEquip");
        Assert.True(Shows("MessageAlert[GoBuyFirst]"));
        // The refused equip leaves the black Colt equipped.
        Assert.False(PlayerPrefs.HasKey("DesertEagleGoldEquipped"));
        Assert.True(PlayerPrefs.HasKey("ColtBlackEquipped"));
        Tap("MessageAlert[GoBuyFirst]");
        Wait(0.1f);
        Assert.True(Shows("GoldDesertEaglePanel"));
    }
}
