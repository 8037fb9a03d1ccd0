/*
 * Records a balance transfer between two member cards in table TransferLog. It stores the source
 * member's id, card and name, then the same for the receiving member, plus the amount and the
 * operator. The names are snapshots taken at the time of the transfer.
 */
using System;

namespace Data.Entity
{
    [DataTable("TransferLog")]
    public class ModelTransferLog : BaseModel
    {
        public ModelTransferLog() { }
        /// <summary>
        /// Every stored column is set here except ID, which the database assigns.
        /// </summary>
        public ModelTransferLog(int memID, string cardID, string memName, int gaveMemID, string gaveCardID,
            string gaveMemName, decimal money, DateTime createTime, int masterID, string masterName)
        {
            MemID = memID; CardID = cardID; MemName = memName; GaveMemID = gaveMemID; GaveCardID = gaveCardID;
            GaveMemName = gaveMemName; Money = money; CreateTime = createTime; MasterID = masterID; MasterName = masterName;
        }
        public int MemID { get; set; }
        public string CardID { get; set; }
        public string MemName { get; set; }
        public int GaveMemID { get; set; }
        public string GaveCardID { get; set; }
        public string GaveMemName { get; set; }
        public decimal Money { get; set; }
        public DateTime CreateTime { get; set; }
        public int MasterID { get; set; }
        public string MasterName { get; set; }
    }
}
