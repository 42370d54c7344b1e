/*
 * A shop value type that holds no fields.
 */
namespace Galletor.Hunter.Model.VO.Global
{
    public class ShopVo
    {
    }
}
