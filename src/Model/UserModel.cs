/*
 * The player's numbers, each filled at login from its same-named key.
 */
using Galletor.Hunter.Framework.Common;

namespace Galletor.Hunter.Model.User
{
    public class UserModel : Singleton<UserModel>
    {
        public int Viplv, VipPoint, NewHand, Diamond, Smelting, Credit, contribution;
    }
}
