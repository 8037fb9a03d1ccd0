/*
 * Models one line of an order in table OrderDetail, linked to ModelOrderLog by OrderCode.
 * IsServiceGoods and StaffMoneyList are [Ignore]. They carry, in memory only, whether the line is
 * a service and which staff commissions go with it, for callers to save separately.
 */
using System;
using System.Collections.Generic;

namespace Data.Entity
{
    [DataTable("OrderDetail")]
    public class ModelOrderDetail : BaseModel
    {
        /// <summary>
        /// Creates the list so callers can add commissions without a null check.
        /// </summary>
        public ModelOrderDetail() { StaffMoneyList = new List<ModelStaffMoney>(); }
        public ModelOrderDetail(string orderCode, int goodsID, string goodsCode, string goodsName,
            decimal price, decimal discountPrice, decimal number, bool isServiceGoods) : this()
        {
            OrderCode = orderCode; GoodsID = goodsID; GoodsCode = goodsCode; GoodsName = goodsName;
            Price = price; DiscountPrice = discountPrice; Number = number; IsServiceGoods = isServiceGoods;
        }
        public string OrderCode { get; set; }
        public int GoodsID { get; set; }
        public string GoodsCode { get; set; }
        public string GoodsName { get; set; }
        public decimal Price { get; set; }
        public decimal Percent { get; set; }
        public decimal DiscountPrice { get; set; }   // line total after discount
        public decimal Number { get; set; }
        [Ignore] public bool IsServiceGoods { get; set; }
        [Ignore] public List<ModelStaffMoney> StaffMoneyList { get; set; }
    }
}
