/*
 * Exercises the exchange shops opened by InitShop with a ShopType. The tests check the tip and
 * currency line, grid rows of goods, buying against each shop's own currency, when the ShopPanel
 * clone is rebuilt, and how a failed server answer is shown.
 */
using System.IO;
using Galletor.Hunter.Framework.Net;
using Galletor.Hunter.Model.User;
using Galletor.Hunter.Model.VO.Common;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Galletor.Hunter.Controller.Shop.ShopController;

public class SpecialShopTests
{
    private static Transform Panel => Instance.View.transform.FindChild("ShopPanel(Clone)");
    private static Transform Grid => Panel.FindChild("SpecialItemMask/Rect/Grid");

    public SpecialShopTests()
    {
        Game.Start();
    }

    [Fact]
    public void ListsTheGoodsOfItsTypeWithTheCurrencyLine()
    {
        Instance.InitShop(ShopType.Arena);
        // The normal shop's panel is expected to stay hidden while an exchange shop is open.
        Assert.False(Instance.View.ShopPanel.activeSelf);
        Assert.Equal("声望可兑换稀有道具", Game.Texts(Panel.FindChild("TopTips")));
        Assert.Equal("80", Game.Texts(Panel.FindChild("TopInfo")));
        Assert.Equal("icon_credit_60x60", Panel.FindChild("TopInfo/Image").GetComponent<Image>().overrideSprite.name);
        Assert.False(Panel.FindChild("Buttom").gameObject.activeSelf);
        Assert.Equal(1, Grid.childCount);
        // Each grid row reads as name, price and remaining count.
        Assert.Equal("声望徽章 60 5", Game.Texts(Grid.GetChild(0)));
    }

    [Fact]
    public void BuyingShowsOneFewerRemaining()
    {
        Instance.InitShop(ShopType.Smelt);
        Grid.FindChild("SpecialItem(Clone)/BuyBtn").GetComponent<Button>().onClick.Invoke();
        Assert.Equal("熔炼石 100 2", Game.Texts(Grid.GetChild(0)));
    }

    [Fact]
    public void EachShopChecksItsOwnCurrency()
    {
        var user = UserModel.Instance;
        foreach (var (type, money) in new[] { (ShopType.Shop, user.Diamond), (ShopType.Smelt, user.Smelting), (ShopType.Arena, user.Credit), (ShopType.Contribute, user.contribution) })
        {
            Instance.InitShop(type);
            bool? bought = null;
            // A price one above the balance must fail with a message and a sound. A price equal to
            // the balance must succeed, so the check allows spending the whole balance.
            Instance.BuyExcItem(new ExcShopVO { id = 101, price = money + 1 }, ok => bought = ok);
            Assert.False(bought);
            Assert.EndsWith("不够啊！", Game.Texts(Game.LastRoot()));
            var sound = GameObject.Scene.FindChild("AudioManager").GetComponent<AudioSource>();
            Assert.True(sound.isPlaying);
            // Reset so the failure in the next shop has to start the sound again.
            sound.isPlaying = false;
            Instance.BuyExcItem(new ExcShopVO { id = 101, price = money }, ok => bought = ok);
            Assert.True(bought);
        }
    }

    [Fact]
    public void ThePanelIsRebuiltOnlyWhenTheTypeChanges()
    {
        Instance.InitShop(ShopType.Smelt);
        var first = Panel;
        Instance.InitShop(ShopType.Smelt);
        Assert.Same(first, Panel);
        Instance.InitShop(ShopType.Contribute);
        // A destroyed Unity object compares as false, so this checks that the old panel was
        // destroyed when the type changed.
        Assert.False(first);
        Assert.StartsWith("公会宝箱", Game.Texts(Grid.GetChild(0)));
    }

    [Fact]
    public void AFailedAnswerShowsTheErrorAndCallsNothingBack()
    {
        Instance.InitShop(ShopType.Smelt);
        // Serves requests from a new empty directory, so the Arena load is expected to fail with
        // 404 and add nothing to the panel.
        HTTP.ServerUrl = new GameServer(Directory.CreateTempSubdirectory().FullName).Url;
        Instance.InitShop(ShopType.Arena);
        Assert.Equal("404 Not Found", Game.Texts(Game.LastRoot()));
        Assert.Equal(0, Panel.childCount);
    }
}
