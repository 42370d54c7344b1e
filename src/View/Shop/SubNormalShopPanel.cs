/*
 * Base of the normal shop's sub-panels: Init does nothing unless a panel overrides it, as
 * BuyGoldView does; the four below add nothing.
 */
using UnityEngine;

namespace Galletor.Hunter.View.Shop
{
    public class SubNormalShopPanel : MonoBehaviour
    {
        public virtual void Init()
        {
        }
    }

    public class NormalShopPanel : SubNormalShopPanel
    {
    }

    public class TreasureView : SubNormalShopPanel
    {
    }

    public class MonthCardPanel : SubNormalShopPanel
    {
    }

    public class GrowthPanel : SubNormalShopPanel
    {
    }
}
