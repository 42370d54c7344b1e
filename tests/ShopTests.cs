/*
 * Exercises the normal shop through the controller singleton. Each test opens tabs with InitShop
 * or by invoking tab buttons. It then checks which clone panel under the button panel is active,
 * which tab buttons are shown or clickable, and what the panels show.
 */
using Galletor.Hunter.Controller.HUD;
using Galletor.Hunter.Model.User;
using UnityEngine;
using Xunit;
using static Galletor.Hunter.Controller.Shop.ShopController;

public class ShopTests
{
    private static Transform Panels => Instance.View.ButtonPanel.transform;

    /// <summary>
    /// xUnit builds a new instance for each test, so every test begins with a freshly started game.
    /// </summary>
    public ShopTests()
    {
        Game.Start();
    }

    [Fact]
    public void OpensOnTheAskedTab()
    {
        Instance.InitShop(ShopType.Shop, SubNormalShopType.Treasure);
        // The second call switches tabs in an already open shop. The open tab's button is then
        // expected to be disabled while the others stay clickable.
        Instance.InitShop(ShopType.Shop, SubNormalShopType.BuyGold);
        Assert.Equal("BuyGoldPanel(Clone)", Game.Active(Panels));
        Assert.False(Instance.View.BuyGoldBtn.interactable);
        Assert.True(Instance.View.TreasureIconBtn.interactable);
        Assert.Equal("PlayerBar,Bottom", Game.Active(HUDController.Instance.View.transform));
    }

    [Fact]
    public void TabButtonsSwitchPanelsAndReuseThem()
    {
        Instance.InitShop(ShopType.Shop);
        var view = Instance.View;
        foreach (var tab in new[] { view.TreasureIconBtn, view.MonthCardBtn, view.GrowthBtn, view.BuyGoldBtn, view.ShopIconBtn, view.GrowthBtn })
            tab.onClick.Invoke();
        Assert.Equal("GrowthPanel(Clone)", Game.Active(Panels));
        // Five distinct tabs were clicked, with Growth clicked twice, so five children means each
        // panel was instantiated only once and then reused.
        Assert.Equal(5, Panels.childCount);
    }

    [Fact]
    public void ConfigShowsTabsAndTheGoldBuyCount()
    {
        Instance.InitConfigData(7, false, true);
        Instance.InitShop(ShopType.Shop);
        Instance.InitShop(ShopType.Shop, SubNormalShopType.BuyGold);
        Assert.False(Instance.View.GrowthBtn.gameObject.activeSelf);
        Assert.True(Instance.View.MonthCardBtn.gameObject.activeSelf);
        Assert.Equal("7", Game.Texts(Panels.FindChild("BuyGoldPanel(Clone)")));
    }

    [Fact]
    public void TheOpenTabAgainDoesNothing()
    {
        Instance.InitShop(ShopType.Shop);
        Instance.InitShop(ShopType.Shop, SubNormalShopType.BuyGold);
        Instance.InitConfigData(9, true, true);
        Instance.View.BuyGoldBtn.onClick.Invoke();
        // 5 is the buy count loaded by Game.Start. The newer 9 stays hidden because clicking the
        // tab that is already open does not rebuild it.
        Assert.Equal("5", Game.Texts(Panels.FindChild("BuyGoldPanel(Clone)")));
    }

    [Fact]
    public void TheNewbieGuideOpensTreasureAndMovesOn()
    {
        Instance.InitShop(ShopType.Shop);
        UserModel.Instance.NewHand = 22;
        Instance.InitShop(ShopType.Shop, SubNormalShopType.BuyGold);
        // With NewHand at 22, the guide overrides the asked tab, opens Treasure and advances
        // NewHand by one.
        Assert.Equal("TresurePanel(Clone)", Game.Active(Panels));
        Assert.Equal(23, UserModel.Instance.NewHand);
    }

    [Fact]
    public void AFreshViewIsBoundOnce()
    {
        Instance.InitShop(ShopType.Shop);
        var old = Instance.View;
        GameObject.Destroy(old.gameObject);
        Instance.InitShop(ShopType.Shop, SubNormalShopType.Treasure);
        // The destroyed view's button must not drive the new view, so the new view stays on
        // Treasure.
        old.ShopIconBtn.onClick.Invoke();
        Assert.Equal("TresurePanel(Clone)", Game.Active(Panels));
        Instance.View.BuyGoldBtn.onClick.Invoke();
        Assert.Equal("BuyGoldPanel(Clone)", Game.Active(Panels));
    }
}
