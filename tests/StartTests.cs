/*
 * Checks that Game.Start loads the player's smelting balance, the VIP table and the shop's
 * buy-gold count.
 */
using Galletor.Hunter.Controller.Shop;
using Galletor.Hunter.Framework.IO;
using Galletor.Hunter.Model.User;
using Xunit;

public class StartTests
{
    [Fact]
    public void GameMainLoadsThePlayerTheTablesAndTheShopConfig()
    {
        // Zeroed first, so the asserted values must come from the start.
        UserModel.Instance.Smelting = ShopController.Instance.BuyGoldTime = 0;
        Game.Start();
        Assert.Equal(120, UserModel.Instance.Smelting);
        Assert.Equal(500, StaticHttpData.Instance.GetVipByVipLevel(2).recharge);
        Assert.Equal(5, ShopController.Instance.BuyGoldTime);
    }
}
