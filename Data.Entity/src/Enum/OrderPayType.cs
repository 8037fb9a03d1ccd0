namespace Data.Entity.Enum
{
    /// <summary>OrderLog.PayType. Codes 1,2,3,4,5,10,11,100 are the ones the UI combos use.</summary>
    public enum OrderPayType
    {
        储值卡 = 1,      // "余额" (stored-value balance)
        现金 = 2,
        银行卡 = 3,
        代金券 = 4,
        会员账户 = 5,    // "联合" (split payment; DAL deducts only the card part)
        微信支付 = 6,
        支付宝支付 = 7,
        Credit = 10,     // 挂账
        Temp = 11,       // 挂单
        CountPay = 100   // 计次
    }
}
