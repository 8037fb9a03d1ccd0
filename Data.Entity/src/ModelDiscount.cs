/*
 * Per-level discount for one goods item, stored in table GoodsDiscount.
 */
using System;

namespace Data.Entity
{
    [DataTable("GoodsDiscount")]
    public class ModelDiscount : BaseModel
    {
        public int GoodsID { get; set; }
        public int LevelID { get; set; }
        public decimal Discount { get; set; }
    }
}
