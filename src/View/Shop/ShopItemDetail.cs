/*
 * Fills one goods row and wires its buy button to ShopController.BuyExcItem, whose callback
 * reports whether the purchase went through.
 */
using UnityEngine;
using UnityEngine.UI;
using Galletor.Hunter.Controller.Shop;
using Galletor.Hunter.Model.VO.Common;

namespace Galletor.Hunter.View.Shop
{
    /// <summary>
    /// A special-shop goods row. A bought item shows one fewer remaining.
    /// </summary>
    public class ShopItemDetail : MonoBehaviour
    {
        public Text NameText, PriceText, RemainText;
        public Button BuyBtn;

        public void SetExcItemInfo(ExcShopVO item, ShopController.ShopType type, int remainNum)
        {
            NameText.text = item.name;
            PriceText.text = item.price.ToString();
            RemainText.text = remainNum.ToString();
            BuyBtn.onClick.AddListener(() => ShopController.Instance.BuyExcItem(item, bought =>
            {
                // The lambda captures remainNum, so every successful purchase lowers the same
                // count: a row that starts at 3 shows 2, then 1.
                if (bought)
                    RemainText.text = (--remainNum).ToString();
            }));
        }
    }
}
