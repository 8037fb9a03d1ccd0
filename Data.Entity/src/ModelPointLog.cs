using System;

namespace Data.Entity
{
    /// <summary>Only its nested enum is used (SmsTemplate / message event ids).</summary>
    public class ModelPointLog : BaseModel
    {
        public enum EventType { 消费 = 1, 充值 = 2, 充次 = 3, 积分兑换现金 = 4, 积分兑换礼品 = 5, 计次消费 = 6, 会员登记 = 7, 生日 = 8 }
    }
}
