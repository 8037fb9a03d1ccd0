/*
 * Maps payment type codes to display names. Codes not listed, such as 0, 8 or 9, give an empty
 * string. The enum overload casts to int, so it only names enum members whose numeric values match
 * these codes.
 */
using Data.Entity.Enum;

namespace WinApp.FormUI.Helpers
{
    /// <summary>
    /// 付款方式名称
    /// </summary>
    public static class PayHelper
    {
        public static string ToPayName(int payType)
        {
            switch (payType)
            {
                case 1: return "余额";
                case 2: return "现金";
                case 3: return "银行卡";
                case 4: return "代金券";
                case 5: return "联合";
                case 6: return "微信支付";
                case 7: return "支付宝支付";
                case 10: return "挂账";
                case 11: return "挂单";
                case 100: return "计次";
                default: return "";
            }
        }

        public static string ToPayName(OrderPayType payType)
        {
            return ToPayName((int)payType);
        }
    }
}
