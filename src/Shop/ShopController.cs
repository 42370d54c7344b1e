/*
 * Runs the shop screen, which switches between a normal shop with five tabbed sub-panels and
 * special shops (smelt, arena, contribution) that share one separately created panel. InitShop is
 * the entry point, while the tab buttons bound in OnBind switch tabs afterwards. _type and
 * _subType record what is showing and let ShowNormalShop skip redundant switches. Special-shop
 * goods come from a server request and are filtered against static shop data; BuyExcItem checks
 * the matching currency locally before sending a purchase request.
 */
using System;
using System.Collections.Generic;
using Framework.Data;
using LitJson;
using UnityConsoleLog;
using UnityEngine;
using UnityEngine.UI;
using Galletor.Hunter.Controller.HUD;
using Galletor.Hunter.Controller.NewHand;
using Galletor.Hunter.Framework.Common;
using Galletor.Hunter.Framework.Dialog;
using Galletor.Hunter.Framework.IO;
using Galletor.Hunter.Framework.Language;
using Galletor.Hunter.Framework.Net;
using Galletor.Hunter.Manager;
using Galletor.Hunter.Model.User;
using Galletor.Hunter.Model.VO.Common;
using Galletor.Hunter.Model.VO.Global;
using Galletor.Hunter.Util;
using Galletor.Hunter.View.Shop;

namespace Galletor.Hunter.Controller.Shop
{
    public class ShopController : BasicSceneController<ShopView>
    {
        /// <summary>
        /// Integer values are compared with the type field of static shop items and passed as the
        /// notice type, so they must match the server's numbering.
        /// </summary>
        public enum ShopType : int
        {
            Shop = 1,
            Smelt = 2,
            Arena = 3,
            Contribute = 4,
        }

        /// <summary>
        /// Normal through Growth double as indexes into _normalSubPanels and as the tab index
        /// passed to SelectTabBtn. None is never used as an index; it is the start value of
        /// _subType so that the first ShowNormalShop call is not skipped.
        /// </summary>
        public enum SubNormalShopType : int
        {
            None = 100,
            Normal = 0,
            Treasure = 1,
            BuyGold = 2,
            MonthCard = 3,
            Growth = 4        //成长计划
        }


        /// <summary>
        /// Array order must follow the enum values 0 to 4, because ShowNormalShop indexes this
        /// array with the sub-type cast to int.
        /// </summary>
        private ShopController() { _normalSubPanels = new SubNormalShopEntity[]
        {
            new SubNormalShopEntity(SubNormalShopType.Normal, typeof(NormalShopPanel), "GUI/Shop/ShopPanel"),
            new SubNormalShopEntity(SubNormalShopType.Treasure, typeof(TreasureView), "GUI/Shop/TresurePanel"),
            new SubNormalShopEntity(SubNormalShopType.BuyGold, typeof(BuyGoldView), "GUI/Shop/BuyGoldPanel"),
            new SubNormalShopEntity(SubNormalShopType.MonthCard, typeof(MonthCardPanel), "GUI/Shop/MonthCardPanel"),
            new SubNormalShopEntity(SubNormalShopType.Growth, typeof(GrowthPanel), "GUI/Shop/GrowthPanel"),
        };
        }

        private static readonly ShopController mInstance = new ShopController();

        private GameObject _excShopPanel;
        /// <summary> 限时商店界面 </summary>
        private GameObject excShopPanel
        {
            get { return _excShopPanel; }
            // Keeping _cachedShopTf in step with the panel lets the request callback and
            // RefershTopInfo search it directly; assigning null clears both.
            set
            {
                _excShopPanel = value;
                _cachedShopTf = value == null ? null : value.transform;
            }
        }
        private Transform _cachedShopTf;

        private GameObject _normalPanel;

        private GameObject _chestPanel;

        private GameObject _buyGoldPanel;

        private GameObject _monthCardPanel;

        private GameObject _growthPanel;

        /// <summary>
        /// Sub-panel entries, each creating its panel lazily the first time its tab is shown.
        /// </summary>
        private SubNormalShopEntity[] _normalSubPanels;
        private SubNormalShopType _subType = SubNormalShopType.None;

        private JsonData _shopJson;
        /// <summary>
        /// Shop type currently shown; BuyExcItem, CreateExcItem and RefershTopInfo all read it, so
        /// it must be set before they run.
        /// </summary>
        private ShopType _type;
        private ShopVo _shopInfo;

        // 购买黄金剩余的次数
        public int BuyGoldTime;

        //是否开启 月度卡 和 成长计划
        private bool _rechargeMonthActivity = false, _growthActivity = false;
        
        public static ShopController Instance
        {
            get { return mInstance; }
        }

        /// <summary>
        /// Stores server config; the two activity flags take effect on the next InitShop, which
        /// passes them to View.Init, so this should run before InitShop.
        /// </summary>
        public void InitConfigData(int buyGoldNum,bool growthActivity, bool rechargeMonthActivity)
        {
            BuyGoldTime = buyGoldNum;
            _growthActivity = growthActivity;
            _rechargeMonthActivity = rechargeMonthActivity;
        }

        /// <summary>
        /// 显示商店面板
        /// type为寻宝的时候，点进去默认是寻宝面板
        /// </summary>
        /// <param name="type"></param>
        /// <param name="subType"></param>
        public void InitShop(ShopType type, SubNormalShopType subType = SubNormalShopType.Normal)
        {
            this.View.Show();
            View.Init(_growthActivity, _rechargeMonthActivity);
            HUDController.Instance.SetHudState(HUDViewState.PlayerBar | HUDViewState.Bottom);
            // A special panel left over from a different shop type is destroyed so that
            // CreateExcShop builds a fresh one; for the same type the existing panel is reused.
            if (excShopPanel != null && type != this._type)
            {
                GameObject.Destroy(excShopPanel);
                this.excShopPanel = null;
            }
            if (type != ShopType.Shop)
            {
                CreateExcShop(type, this.View.gameObject);
            }
            else if(UserModel.Instance.NewHand == 22 || UserModel.Instance.NewHand == 23)
            {
                // During tutorial steps 22 and 23 the requested sub-type is ignored, the Treasure
                // tab is forced, and the tutorial controller is advanced.
                ShowNormalShop(SubNormalShopType.Treasure);
                NewHandsController.Instance.ClickBG(string.Empty);
            }
            else
            {
                ShowNormalShop(subType);
            }
        }

        /// <summary>
        /// Each tab button maps to one sub-type through a small wrapper, so ShowNormalShop does the
        /// switching for all of them.
        /// </summary>
        protected override void OnBind(ShopView view)
        {
            base.OnBind(view);
            View.ShopIconBtn.onClick.AddListener(this.CreateNormalShop);
            View.TreasureIconBtn.onClick.AddListener(this.CreateChestPanel);
            
            View.BuyGoldBtn.onClick.AddListener(this.CreateBuyGoldPanel);

            View.MonthCardBtn.onClick.AddListener(this.CreateMonthCardPanel);
            
            View.GrowthBtn.onClick.AddListener(this.CreateGrowthPanel);
        }

        /// <summary>
        /// Removing every listener keeps a later OnBind from adding second copies of each handler.
        /// </summary>
        protected override void OnUnbind(ShopView view)
        {
            base.OnUnbind(view);
            View.ShopIconBtn.onClick.RemoveAllListeners();
            View.TreasureIconBtn.onClick.RemoveAllListeners();
            View.BuyGoldBtn.onClick.RemoveAllListeners();
            View.MonthCardBtn.onClick.RemoveAllListeners();
            View.GrowthBtn.onClick.RemoveAllListeners();
        }

        private void ShowNormalShop(SubNormalShopType subType)
        {
            // Clicking the tab already showing does nothing; after a special shop _type is no
            // longer Shop, so returning to the same tab still runs the switch.
            if (_type == ShopType.Shop && _subType == subType)
                return;
            _type = ShopType.Shop;
            _subType = subType;
            View.SelectTabBtn((int)subType);
            // Creates the sub-panel if needed and re-runs its view Init on every switch.
            this._normalSubPanels[(int)subType].Init(View.ButtonPanel.transform);
            // Activates only the selected sub-panel; panels whose tab was never opened are still
            // null and are skipped.
            var i = _normalSubPanels.Length;
            while (i-- > 0)
            {
                if (_normalSubPanels[i].Panel != null)
                {
                    _normalSubPanels[i].Panel.SetActive(i == (int)subType);
                }
            }
            // Hides any special-shop panel so it does not stay visible over the normal shop.
            if (excShopPanel)
                excShopPanel.SetActive(false);
            View.ShopPanel.SetActive(true);
        }

        private void CreateNormalShop()
        {
            ShowNormalShop(SubNormalShopType.Normal);
        }

        private void CreateChestPanel()
        {
            ShowNormalShop(SubNormalShopType.Treasure);
        }

        private void CreateBuyGoldPanel()
        {
            ShowNormalShop(SubNormalShopType.BuyGold);
        }

        private void CreateMonthCardPanel()
        {
            ShowNormalShop(SubNormalShopType.MonthCard);
        }

        private void CreateGrowthPanel()
        {
            ShowNormalShop(SubNormalShopType.Growth);
        }

        /// <summary>
        /// 创建熔炼、声望、工会贡献商店
        /// </summary>
        /// <param name="type"></param>
        /// <param name="parent"></param>
        private void CreateExcShop(ShopType type, GameObject parent)
        {
            // Setting _type first matters, because the request callback reads it through
            // RefershTopInfo and CreateExcItem.
            _type = type;
            View.ShopPanel.SetActive(false);
            if (excShopPanel == null)
            {
                this.excShopPanel = DisplayUtils.CreateUiToParent("GUI/Shop/ShopPanel", parent.transform);
                // A zero sizeDelta makes the panel match its anchor rectangle within the parent.
                excShopPanel.GetComponent<RectTransform>().sizeDelta = Vector2.zero;
            }
            else
            {
                excShopPanel.SetActive(true);
            }
            // Texts and goods are filled only when the response arrives; until then a reused panel
            // keeps its previous contents.
            HTTP.JsonAct("?act=ExcShop.main", null, ret =>
                {
                    _cachedShopTf.FindChild("TopTips/Text").GetComponent<Text>().text = StaticHttpData.Instance.GetRandomNoticeByType((int)type);
                    // Within the shared prefab, the special shop hides the Buttom child and shows
                    // SpecialItemMask, whose grid receives the goods rows.
                    _cachedShopTf.FindChild("Buttom").gameObject.SetActive(false);
                    RefershTopInfo();
                    _cachedShopTf.FindChild("SpecialItemMask").gameObject.SetActive(true);
                    var grid = _cachedShopTf.FindChild("SpecialItemMask/Rect/Grid");
                    var goodsList = ret.data["goodsList"].asList();
                    this.CreateExcItem(grid, goodsList);
                });

        }
        /// <summary> 创建限时商店 商品列表 </summary>
        private void CreateExcItem(Transform parent, List<JsonData> goodsList)
        {
            DisplayUtils.DestoryAllChildren(parent);
            for (int i = 0; i < goodsList.Count; i++)
            {
                // Each goods entry from the server carries an id and a remaining count; the id is
                // resolved to the static item definition.
                var item = StaticHttpData.Instance.GetExcShopBySid((int)goodsList[i]["id"]);
                // Goods whose static type differs from the open shop are skipped, so only that
                // shop's goods are listed.
                if (item.type != (int)this._type) continue;
                int remainNum = (int)goodsList[i]["remainNum"];
                var itemGo = DisplayUtils.CreateUiToParent("GUI/Shop/SpecialItem", parent);
                itemGo.GetComponent<ShopItemDetail>().SetExcItemInfo(item, this._type, remainNum);
            }
        }


        /// <summary>
        /// Only special shops have a currency line, once their panel exists. The panel is left as is
        /// when it has no TopInfo child.
        /// </summary>
        private void RefershTopInfo()
        {
            if (this._type == ShopType.Shop || excShopPanel == null)
                return;
            if (excShopPanel.transform.FindChild("TopInfo") == null)
                return;
            var topInfoGo = _cachedShopTf.FindChild("TopInfo").gameObject;
            var topInfoTf = topInfoGo.transform;
            switch (_type)
            {
                case ShopType.Shop:
                    topInfoGo.SetActive(false);
                    break;
                case ShopType.Smelt:
                    var spritePath = "icon/common/icon_smelt_60x60";
                    topInfoGo.SetActive(true);
                    topInfoTf.FindChild("Image").GetComponent<Image>().overrideSprite = Resources.Load<Sprite>(spritePath);
                    topInfoTf.FindChild("NumText").GetComponent<Text>().text = UserModel.Instance.Smelting.ToString();
                    break;
                case ShopType.Arena:
                    spritePath = "icon/common/icon_credit_60x60";
                    topInfoGo.SetActive(true);
                    topInfoTf.FindChild("Image").GetComponent<Image>().overrideSprite = Resources.Load<Sprite>(spritePath);
                    topInfoTf.FindChild("NumText").GetComponent<Text>().text = UserModel.Instance.Credit.ToString();
                    break;
                case ShopType.Contribute:
                    spritePath = "icon/common/icon_contribution_60x60";
                    topInfoGo.SetActive(true);
                    topInfoTf.FindChild("Image").GetComponent<Image>().overrideSprite = Resources.Load<Sprite>(spritePath);
                    topInfoTf.FindChild("NumText").GetComponent<Text>().text = UserModel.Instance.contribution.ToString();
                    break;
            }
        }

        public void BuyExcItem(ExcShopVO buyItem, Action<bool> callback)
        {
            // The price is compared with the currency belonging to the current shop type; on a
            // shortage an error sound and dialog play, the callback receives false and no request
            // is sent.
            switch (this._type)
            {
                case ShopType.Shop:
                    if (buyItem.price > UserModel.Instance.Diamond)
                    {
                        AudioManager.Instance.PlayError();
                        DialogSystem.Instance.ShowConfirmDialog("王者您钻石不够啊！");
                        callback(false);
                        return;
                    }
                    break;
                case ShopType.Smelt:
                    if (buyItem.price > UserModel.Instance.Smelting)
                    {
                        AudioManager.Instance.PlayError();
                        DialogSystem.Instance.ShowConfirmDialog("王者您熔炼值不够啊！");
                        callback(false);
                        return;
                    }
                    break;
                case ShopType.Arena:
                    if (buyItem.price > UserModel.Instance.Credit)
                    {
                        AudioManager.Instance.PlayError();
                        DialogSystem.Instance.ShowConfirmDialog("王者您的声望不够啊！");
                        callback(false);
                        return;
                    }
                    break;
                case ShopType.Contribute:
                    if (buyItem.price > UserModel.Instance.contribution)
                    {
                        AudioManager.Instance.PlayError();
                        DialogSystem.Instance.ShowConfirmDialog("王者您的贡献不够啊！");
                        callback(false);
                        return;
                    }
                    break;
            }

            // The item id is the only form field sent with the purchase.
            WWWForm form = new WWWForm();
            form.AddField("id", buyItem.id);
            HTTP.JsonAct("?act=ExcShop.buy", form, ret =>
                {
                    // The callback receives true when the response arrives; no local currency
                    // value is changed here.
                    callback(true);
                });
        }


        /// <summary>
        /// Refreshing on each show re-reads the currency count from UserModel for the open special
        /// shop.
        /// </summary>
        protected override void OnViewShown()
        {
            base.OnViewShown();
            this.RefershTopInfo();
        }

        /// <summary>
        /// Binds one sub-type to its prefab path and view type, and holds the panel once it has
        /// been created.
        /// </summary>
        private class SubNormalShopEntity
        {

            private Type _viewType;
            private readonly string _prefabPath;
            private SubNormalShopType _type;

            /// <summary> 构造函数 </summary>
            /// <param name="type">对应的子类型</param>
            /// <param name="viewType">对应的视图类型</param>
            /// <param name="prefabPath">使用的UIPrefab路径</param>
            public SubNormalShopEntity(SubNormalShopType type, Type viewType, string prefabPath)
            {
                this._type = type;
                this._viewType = viewType;
                this._prefabPath = prefabPath;
            }

            /// <summary> 子面板 </summary>
            public GameObject Panel { get; private set; }

            /// <summary> 加载面板 </summary>
            public void Init(Transform parent)
            {
                // The panel is instantiated once and kept; the view component is then fetched by
                // the type's name and cast to SubNormalShopPanel, so each registered view type
                // must derive from it or the Init call fails with a null reference.
                if (this.Panel == null)
                {
                    this.Panel = DisplayUtils.CreateUiToParent(_prefabPath, parent);
                    this.Panel.GetComponent<RectTransform>().sizeDelta = Vector2.zero;
                }
                (this.Panel.GetComponent(_viewType.Name) as SubNormalShopPanel).Init();
            }

        }
    }
}
