using UnityEngine;
using Galletor.Hunter.Controller.Shop;
using Galletor.Hunter.Framework.IO;
using Galletor.Hunter.Framework.Net;
using Galletor.Hunter.Model.User;

namespace Galletor.Hunter
{
    /// <summary>
    /// The component that the first scene holds: loads the player, the static tables and the shop config.
    /// </summary>
    public class GameMain : MonoBehaviour
    {
        private void Awake()
        {
            HTTP.JsonAct("?act=User.login", null, ret =>
            {
                // Each field of UserModel is named as its key in the answer.
                foreach (var field in typeof(UserModel).GetFields())
                    field.SetValue(UserModel.Instance, (int)ret.data["user"][field.Name]);
                StaticHttpData.Instance.Init(ret.data["static"]);
                var shop = ret.data["shop"];
                ShopController.Instance.InitConfigData((int)shop["buyGoldNum"], (bool)shop["growthActivity"], (bool)shop["rechargeMonthActivity"]);
            });
        }
    }
}
