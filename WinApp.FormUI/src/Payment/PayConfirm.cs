/*
 * Declares a delegate carrying an OrderPayType followed by six decimal amounts.
 */
using System;
using System.Linq.Expressions;
using System.Windows.Forms;
using Data.Entity;
using Data.Entity.Enum;

namespace WinApp.FormUI.Payment
{
    /// <summary>
    /// All six amounts share one type, so swapped arguments still compile; callers must keep this
    /// exact order.
    /// </summary>
    public delegate void PayConfirmHandler(Data.Entity.Enum.OrderPayType ExpType, decimal PayMoney, decimal PayCard,
                                           decimal PayCash, decimal PayCredit, decimal PayVoucher, decimal moneyZero);
}
