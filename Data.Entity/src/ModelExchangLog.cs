/*
 * Records one gift redemption in table ExchangLog. It keeps a snapshot of the member, the gift
 * code and name, the quantity, the points spent and the operator, so a later change to the gift
 * does not alter the entry.
 */
using System;

namespace Data.Entity
{
    [DataTable("ExchangLog")]
    public class ModelExchangLog : BaseModel
    {
        public int MemID { get; set; }
        public string MemCardID { get; set; }
        public string MemName { get; set; }
        public int GoodsID { get; set; }             // -> ExchangGift.ID
        public string GoodsCode { get; set; }        // ExchangGift.GiftCode
        public string GoodsName { get; set; }
        public int Number { get; set; }
        public int Point { get; set; }
        public int MasterID { get; set; }
        public string MasterName { get; set; }
        public DateTime CreateTime { get; set; }
    }
}
