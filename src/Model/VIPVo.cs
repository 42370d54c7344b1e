/*
 * One VIP table row, filled from JSON by matching field names.
 */
namespace Galletor.Hunter.Model.Vip
{
    public class VIPVo
    {
        public int lv, recharge;
    }
}
