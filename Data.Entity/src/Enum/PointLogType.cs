/*
 * Point log kinds, with Chinese and English names sharing codes.
 */
namespace Data.Entity.Enum
{
    public enum PointLogType { 消费累计积分 = 0, 退货扣除积分 = 1, 礼品兑换 = 2, ConvertGoods = 2, 积分转现金 = 3, ChangeHand = 4, 申请入会 = 5 }
}
