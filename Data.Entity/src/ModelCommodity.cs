/*
 * Models a goods or service item in table Goods, with stock and sold quantities, sale, purchase
 * and bargain prices, point settings and staff commission rules. Its ID comes from BaseModel and
 * is left out of INSERT and UPDATE.
 */
using System;

namespace Data.Entity
{
    [DataTable("Goods")]
    public class ModelCommodity : BaseModel
    {
        public string GoodsCode { get; set; }
        public int ClassID { get; set; }
        public string Name { get; set; }
        public string NameCode { get; set; }
        public string Unit { get; set; }
        /// <summary>
        /// Quantities are decimal, so stock and sales may hold fractional units.
        /// </summary>
        public decimal Number { get; set; }
        public decimal SaleNumber { get; set; }
        public decimal Price { get; set; }
        public int Point { get; set; }
        public decimal MinPercent { get; set; }
        public int GoodsType { get; set; }           // 0 stock goods, != 0 service item
        public int IsPoint { get; set; }
        public DateTime CreateTime { get; set; }
        public decimal BuyPrice { get; set; }
        public decimal BarginPrice { get; set; }
        public int MoneyType { get; set; }           // commission: 1 = rate x price, 2 = fixed
        public decimal MoneyLimit { get; set; }
    }
}
