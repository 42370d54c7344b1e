using UnityEngine;
using UnityEngine.UI;
using Galletor.Hunter.Framework.Common;

namespace Galletor.Hunter.View.Shop
{
    public class ShopView : BasicView
    {
        public Button ShopIconBtn, TreasureIconBtn, BuyGoldBtn, MonthCardBtn, GrowthBtn;
        public GameObject ButtonPanel, ShopPanel;

        /// <summary> The Growth and MonthCard tabs show only while their activity is on. </summary>
        public void Init(bool growthActivity, bool rechargeMonthActivity)
        {
            GrowthBtn.gameObject.SetActive(growthActivity);
            MonthCardBtn.gameObject.SetActive(rechargeMonthActivity);
        }

        /// <summary> The tab of that SubNormalShopType is the selected one and not interactable. </summary>
        public void SelectTabBtn(int index)
        {
            var tabs = new[] { ShopIconBtn, TreasureIconBtn, BuyGoldBtn, MonthCardBtn, GrowthBtn };
            for (int i = 0; i < tabs.Length; i++)
                tabs[i].interactable = i != index;
        }
    }
}
