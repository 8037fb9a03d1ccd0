/*
 * Recharge log type codes, where Chinese and English names share values such as 1, 2 and 6.
 */
namespace Data.Entity.Enum
{
    /// <summary>RechargeLog.Type (codes from FormOverallReport).</summary>
    public enum RechargeType
    {
        开卡收费 = 0, 现金充值 = 1, BasicInfo = 1, 现金充次 = 2, 计次卡充次 = 2, 扣款 = 3,
        积分兑换储值卡 = 4,
        初始金额 = 5, 银联充值 = 6, Credit = 6, 银联充次 = 7
    }
}
