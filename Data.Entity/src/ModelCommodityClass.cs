/*
 * Goods category row in table GoodsClass, with name and parent class.
 */
using System;

namespace Data.Entity
{
    [DataTable("GoodsClass")]
    public class ModelCommodityClass : BaseModel
    {
        public string ClassName { get; set; }
        public int ParentID { get; set; }
    }
}
