namespace Data.Entity.Enum
{
    // PointLog.Type: the three enums below share one column; their values are distinct.
    public enum InPointType { 消费累计积分 = 0, 退货扣除积分 = 1 }
}
