/*
 * Point log type code, reusing value 2 for goods exchange.
 */
namespace Data.Entity.Enum
{
    public enum IntegralLogType { ConvertGoods = 2 }
}
