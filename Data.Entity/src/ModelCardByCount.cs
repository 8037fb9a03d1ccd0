/*
 * Holds one count-based or period-based service bound to a card, in table CardByCount.
 * Rechargetype and GoodsCode are [Ignore], so rows loaded from the database have Rechargetype 0,
 * and NoLimit then infers an unlimited period card from the stored counts and end date. The text
 * properties format counts for display. They show a fixed label when NoLimit is true and the
 * number otherwise.
 */
using System;

namespace Data.Entity
{
    [DataTable("CardByCount")]
    public class ModelCardByCount : BaseModel
    {
        public ModelCardByCount() { }
        public ModelCardByCount(int goodsID, int classID, string msg, string goodsCode, decimal money,
            DateTime startTime, DateTime endTime, int totalCount, int overCount, int rechargetype)
        {
            GoodsID = goodsID; ClassID = classID; Msg = msg; GoodsCode = goodsCode; Money = money;
            StartTime = startTime; EndTime = endTime; TotalCount = totalCount; OverCount = overCount; Rechargetype = rechargetype;
            // The constructor does not set CardID, so callers must assign it before saving.
            CreateTime = DateTime.Now;
        }
        public string CardID { get; set; }
        public int GoodsID { get; set; }
        public int ClassID { get; set; }
        public string Msg { get; set; }
        public decimal Money { get; set; }
        public DateTime StartTime { get; set; }
        public DateTime EndTime { get; set; }
        public int TotalCount { get; set; }
        public int OverCount { get; set; }
        public DateTime CreateTime { get; set; }
        [Ignore] public string GoodsCode { get; set; }
        [Ignore] public int Rechargetype { get; set; }   // 1 per use, 2 month, 3 quarter, 4 year (0 = not known, row read from DB)
        [Ignore] public bool NoLimit
        {
            // Month, quarter and year plans (Rechargetype above 1) are unlimited. For a database
            // row (type 0), TotalCount 0 plus a real end date (year above 1900) means unlimited.
            // An unset DateTime has year 1, so that case stays limited. TotalCount 5 is limited,
            // and TotalCountText then gives "5".
            get { return Rechargetype > 1 || (Rechargetype == 0 && TotalCount == 0 && EndTime.Year > 1900); } // rows read from the database
        }
        [Ignore] public string TotalCountText { get { return NoLimit ? "不限" : TotalCount.ToString(); } }
        [Ignore] public string OverCountText { get { return NoLimit ? "不限" : OverCount.ToString(); } }
        [Ignore] public string RechargeTypeText
        {
            get { switch (Rechargetype) { case 2: return "按月充"; case 3: return "按季充"; case 4: return "按年充"; default: return "按次充"; } }
        }
    }
}
