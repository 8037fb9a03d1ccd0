/*
 * Declares two delegates with identical signatures: a commodity, then its price, quantity and
 * total, all passed as strings.
 */
using System.Windows.Forms;
using Data.Entity;

namespace WinApp.FormUI.FormsProduct
{
    /// <summary>
    /// Matching signatures do not make these delegate types convertible to each other; a method
    /// group fits either one.
    /// </summary>
    public delegate void GoodsRefreshList(Data.Entity.ModelCommodity commodity, string buyPrice, string number, string sumMoney);
    public delegate void GoodsModifyList(Data.Entity.ModelCommodity commodity, string buyPrice, string number, string sumMoney);
}
