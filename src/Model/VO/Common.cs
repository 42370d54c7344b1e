/*
 * Rows of the recharge and special-shop tables, mapped from JSON by field name.
 */
namespace Galletor.Hunter.Model.VO.Common
{
    public class RechargeVO
    {
        public int id, type, diamond, money;
    }

    public class ExcShopVO
    {
        public int id, type, price;
        public string name;
    }
}
