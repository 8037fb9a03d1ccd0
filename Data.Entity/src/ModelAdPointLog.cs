/*
 * Holds one point change for a member card in table PointLog, with the operator who made it.
 */
using System;
using Data.Entity.Enum;

namespace Data.Entity
{
    [DataTable("PointLog")]
    public class ModelAdPointLog : BaseModel
    {
        /// <summary>
        /// This form stamps CreateTime with the current time. The full constructor instead takes an
        /// explicit createTime, so callers can backdate the entry or keep it in step with a related
        /// order.
        /// </summary>
        public ModelAdPointLog() { CreateTime = DateTime.Now; }
        public ModelAdPointLog(string cardID, string memName, decimal point, PointLogType type, string info,
            DateTime createTime, int masterID, string masterName)
        {
            CardID = cardID; MemName = memName; Point = point; Type = type; Info = info;
            CreateTime = createTime; MasterID = masterID; MasterName = masterName;
        }
        public string CardID { get; set; }
        public string MemName { get; set; }
        public decimal Point { get; set; }
        public PointLogType Type { get; set; }
        public string Info { get; set; }
        public DateTime CreateTime { get; set; }
        public int MasterID { get; set; }
        public string MasterName { get; set; }
    }
}
