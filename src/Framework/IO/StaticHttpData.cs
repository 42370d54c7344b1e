/*
 * Holds the static tables from the login answer. Init must run before any getter, since each one
 * reads the lists it fills, and a later Init replaces them all. Lookups search the lists in order
 * and take the first match; a sid with no row gives null.
 */
using System.Collections.Generic;
using Framework.Data;
using LitJson;
using Galletor.Hunter.Framework.Common;
using Galletor.Hunter.Model.Vip;
using Galletor.Hunter.Model.VO.Common;

namespace Galletor.Hunter.Framework.IO
{
    public class StaticHttpData : Singleton<StaticHttpData>
    {
        private List<VIPVo> _vips;
        private List<RechargeVO> _recharges;
        private List<ExcShopVO> _excShop;
        private List<JsonData> _notices;

        public void Init(JsonData data)
        {
            _vips = data["vip"].GetType<List<VIPVo>>();
            _recharges = data["recharge"].GetType<List<RechargeVO>>();
            _excShop = data["excShop"].GetType<List<ExcShopVO>>();
            _notices = data["notice"].asList();
        }

        /// <summary> Null past the top level. </summary>
        public VIPVo GetVipByVipLevel(int lv)
        {
            return _vips.Find(vip => vip.lv == lv);
        }

        public List<RechargeVO> GetAllRechargeList()
        {
            return _recharges;
        }

        /// <summary> One notice text of that type, picked at random. </summary>
        public string GetRandomNoticeByType(int type)
        {
            var notices = _notices.FindAll(notice => (int)notice["type"] == type);
            // Range excludes its max, so the index runs from 0 to Count-1; with no notice of that
            // type, Range(0, 0) gives 0 and indexing the empty list throws.
            return (string)notices[UnityEngine.Random.Range(0, notices.Count)]["text"];
        }

        public ExcShopVO GetExcShopBySid(int sid)
        {
            return _excShop.Find(item => item.id == sid);
        }
    }
}
