/*
 * Checks the recharge screen against the sample data; xUnit builds a new instance for each test,
 * so each test starts from a fresh login.
 */
using Galletor.Hunter.Controller.HUD;
using Galletor.Hunter.Model.User;
using Xunit;
using static Galletor.Hunter.Controller.Recharge.RechargeController;

public class RechargeTests
{
    public RechargeTests()
    {
        Game.Start();
    }

    [Fact]
    public void ShowsTheNextLevelTheBarAndOneRowPerDiamondPack()
    {
        Instance.Init();
        // The second Init must not add rows: the grid still holds three, one per diamond pack.
        Instance.Init();
        var view = Instance.View;
        Assert.Equal("180", view.diamondNumText.text);
        Assert.EndsWith("VIP2", view.diamondText2.text);
        // The slider text 320/500 matches the value 320 / 500 = 0.64, which is compared to three
        // decimals.
        Assert.Equal(0.64f, view.VipSlider.value, 3);
        Assert.Equal("320/500", Game.Texts(view.VipSlider.transform));
        var grid = view.Grid.transform;
        Assert.Equal(3, grid.childCount);
        Assert.Equal("DiamondText,MoneyText", Game.Active(grid.GetChild(0)));
        Assert.Equal("DiamondText,MoneyText,DoubleMark", Game.Active(grid.GetChild(1)));
        Assert.Equal("300 30", Game.Texts(grid.GetChild(1)));
        Assert.Equal("PlayerBar,TopBtns,Bottom", Game.Active(HUDController.Instance.View.transform));
    }

    [Fact]
    public void AtTheTopLevelTheBarIsFullAndTheNextLevelHidden()
    {
        // Set after Game.Start, since its login would otherwise overwrite them.
        UserModel.Instance.Viplv = 3;
        UserModel.Instance.VipPoint = 900;
        Instance.Init();
        Assert.False(Instance.View.CachedTransform.FindChild("MainPanel/VipInfo").gameObject.activeSelf);
        Assert.Equal(1f, Instance.View.VipSlider.value);
        Assert.Equal("800/800", Game.Texts(Instance.View.VipSlider.transform));
    }
}
