/*
 * Byte-sized order kinds, matching the byte ModelOrderLog.OrderType property.
 */
namespace Data.Entity.Enum
{
    /// <summary>OrderLog.OrderType.</summary>
    public enum OrderType : byte
    {
        普通消费 = 0, 计次消费 = 1, 退货 = 2, 快速消费 = 3, 积分兑换 = 8
    }
}
