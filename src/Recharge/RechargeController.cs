/*
 * Fetches the player's recharge data from the server and builds the recharge screen from it: a VIP
 * progress area and a grid of purchase rows. Init sends the request, and only its callback stores
 * the response, fills the view and shows it, so the view never appears before data arrives. The
 * response fields doubleDiamonds and ismonthRecharge are shared state that SetRecharge reads while
 * building rows.
 */
using Galletor.Hunter.Util;
using UnityEngine;
using Galletor.Hunter.View.Recharge;
using System;
using Galletor.Hunter.Framework.IO;
using Framework.Data;
using System.Collections.Generic;
using UnityEngine.UI;
using Galletor.Hunter.Model.Vip;
using Galletor.Hunter.Model.User;
using UnityConsoleLog;
using Galletor.Hunter.Model.VO.Common;
using Galletor.Hunter.Controller.HUD;
using Galletor.Hunter.Controller.Shop;
using Galletor.Hunter.Framework.Common;
using Galletor.Hunter.Framework.Language;
using System.Linq;

namespace Galletor.Hunter.Controller.Recharge
{
    public class RechargeController : BasicSceneController<RechargeView>
    {




        /// <summary>
        /// These numeric values are compared against the integer type field of recharge entries.
        /// </summary>
        public enum RechargeType
        {
            MONTHCARD28 = 0,
            MONTHCARD88 = 2,
            GROWTH = 3,
        }

        public RechargeController()
        {
        }

        /// <summary>
        /// Single shared instance handed out through Instance.
        /// </summary>
        private static readonly RechargeController mInstance = new RechargeController();

        public static RechargeController Instance
        {
            get { return mInstance; }
        }

        /// <summary>
        /// Diamond amounts taken from the server response; a row whose diamond amount appears in
        /// this list is initialised with the double flag set.
        /// </summary>
        private int[] doubleDiamonds;
        private bool ismonthRecharge = false;//是否已经开通月卡
        public void Init()
        {
            Framework.Net.HTTP.JsonAct("?act=Recharge.showRechargeList", null, ret =>
            {
                // Both fields must be set before SetRecharge runs below, since it reads them while
                // building rows.
                doubleDiamonds = ret.data["diamonds"].GetType<int[]>();
                ismonthRecharge = (int)ret.data["isMonthRecharge"] == 1;
                SetNextInfo();
                SetSlider();
                SetRecharge();

                // The HUD state is set together with showing the view, after all content has been
                // filled in.
                HUDController.Instance.SetHudState(HUDViewState.PlayerBar | HUDViewState.TopBtns | HUDViewState.Bottom);
                this.View.Show();
            });

            
        }

        //设置VIP下一等级信息
        private void SetNextInfo()
        {
            // VIP下一等级信息
            VIPVo nextVipInfo = StaticHttpData.Instance.GetVipByVipLevel(UserModel.Instance.Viplv+1);

            // Past the highest level listed in static data there is no next level, so the whole
            // VipInfo block is hidden and none of the texts are set.
            if (nextVipInfo == null)
            {
                View.CachedTransform.FindChild("MainPanel/VipInfo").gameObject.SetActive(false);
                return;
            }

            // Amount still needed to reach the next level, e.g. a next level needing 300 with 150
            // points shows 150.
            View.diamondNumText.text = (nextVipInfo.recharge - UserModel.Instance.VipPoint).ToString();
            View.diamondText1.text = Singleton<LanguageSystem>.Instance.getText("Vip", "next recharge1");
            View.diamondText2.text = Singleton<LanguageSystem>.Instance.getText("Vip", "next recharge2") + "VIP" + (UserModel.Instance.Viplv + 1).ToString();
        }

        //设置当前进度条
        private void SetSlider()
        {
            VIPVo curVipInfo = StaticHttpData.Instance.GetVipByVipLevel(UserModel.Instance.Viplv);
            VIPVo nextVipInfo = StaticHttpData.Instance.GetVipByVipLevel(UserModel.Instance.Viplv + 1);
            // At the top level the bar is shown full and the label repeats the current level's
            // threshold on both sides, e.g. "500/500".
            if (nextVipInfo == null)
            {
                View.VipSlider.value = 1;
                View.VipSlider.transform.FindChild("Text").GetComponent<Text>().text = curVipInfo.recharge + "/" + curVipInfo.recharge;
            }
            else
            {
                // The float cast avoids integer division; 150 points against a 300 threshold gives
                // 0.5 and the label "150/300".
                View.VipSlider.value = (float)UserModel.Instance.VipPoint / nextVipInfo.recharge;
               View.VipSlider.transform.FindChild("Text").GetComponent<Text>().text = UserModel.Instance.VipPoint + "/" + nextVipInfo.recharge;
            }
        }

        //设置充值表格
        private void SetRecharge()
        {
            // Clears rows from any earlier build so that calling Init again does not duplicate
            // them.
            DisplayUtils.DestoryAllChildren(View.Grid.transform);
            List<RechargeVO> infoList =  StaticHttpData.Instance.GetAllRechargeList();
            for (int i = 0; i < infoList.Count; i++)
            {
                //只显示充钱获得晶钻的选项
                if (infoList[i].type != (int)ShopController.ShopType.Shop)
                    continue;
                

                if (infoList[i].type == (int)RechargeType.MONTHCARD28 && ismonthRecharge)
                {
                    //已经开通月卡
                    continue;
                }

                // Each entry that passes the filters above gets its own row instantiated from the
                // prefab under the grid.
                GameObject detail = DisplayUtils.CreateUiToParent("GUI/Recharge/RechargeDetail", View.Grid.transform);
                if(infoList[i].type == (int)RechargeType.MONTHCARD28)
                {
                    detail.GetComponent<RechargeDetail>().InitMonthCard(infoList[i],ismonthRecharge);
                }else
                    detail.GetComponent<RechargeDetail>().Init(infoList[i],doubleDiamonds.Contains(infoList[i].diamond));
            }
        }
    }
}
