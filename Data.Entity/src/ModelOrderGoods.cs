/*
 * Records one stock movement line in table OrderGoods, with quantity, price, operator and remark.
 */
using System;

namespace Data.Entity
{
    [DataTable("OrderGoods")]
    public class ModelOrderGoods : BaseModel
    {
        public string OrderCode { get; set; }
        public int Type { get; set; }                // TStock: 0 purchase, 1 return
        public int GoodsID { get; set; }
        public string GoodsCode { get; set; }
        public string GoodsName { get; set; }
        public decimal Number { get; set; }
        public decimal Price { get; set; }
        public DateTime CreateTime { get; set; }
        public int MasterID { get; set; }
        public string MasterName { get; set; }
        public string Remark { get; set; }
    }
}
