/*
 * The buy-gold tab; each Init call shows ShopController's BuyGoldTime as text.
 */
using UnityEngine.UI;
using Galletor.Hunter.Controller.Shop;

namespace Galletor.Hunter.View.Shop
{
    public class BuyGoldView : SubNormalShopPanel
    {
        public Text BuyTimeText;

        public override void Init()
        {
            BuyTimeText.text = ShopController.Instance.BuyGoldTime.ToString();
        }
    }
}
