/*
 * Records one card recharge or charge in table RechargeLog. Money is the amount itself, MoneyInfo
 * holds a gift amount as text, and CountInfo holds the count details as pipe-separated fields.
 * Every constructor reaches the parameterless one, so CreateTime is always the time of creation.
 */
using System;
using Data.Entity.Enum;

namespace Data.Entity
{
    [DataTable("RechargeLog")]
    public class ModelRechargeLog : BaseModel
    {
        public ModelRechargeLog() { CreateTime = DateTime.Now; }
        /// <summary>
        /// Sets the recharge details through the member-less overload, then the member fields. The
        /// chain therefore also runs this() and stamps CreateTime.
        /// </summary>
        public ModelRechargeLog(int memID, string cardID, string memName, RechargeType type, decimal money,
            decimal giveMoney, string moneyInfo, string countInfo, int masterID, string masterName, string remark)
            : this(type, money, giveMoney, moneyInfo, countInfo, masterID, masterName, remark)
        {
            MemID = memID; CardID = cardID; MemName = memName;
        }
        /// <summary>
        /// Used when the member is not known yet. MemID stays 0 and CardID stays null until
        /// assigned.
        /// </summary>
        public ModelRechargeLog(RechargeType type, decimal money, decimal giveMoney, string moneyInfo,
            string countInfo, int masterID, string masterName, string remark) : this()
        {
            Type = type; Money = money; GiveMoney = giveMoney; MoneyInfo = moneyInfo; CountInfo = countInfo;
            MasterID = masterID; MasterName = masterName; Remark = remark;
        }
        public int MemID { get; set; }
        public string CardID { get; set; }
        public string MemName { get; set; }
        public RechargeType Type { get; set; }
        public decimal Money { get; set; }
        public string MoneyInfo { get; set; }        // gift amount as text, e.g. "20.00"
        public string CountInfo { get; set; }        // "0|goodsOrClassId|count|name|rechargeType"
        public int MasterID { get; set; }
        public string MasterName { get; set; }
        public string Remark { get; set; }
        public DateTime CreateTime { get; set; }
        /// <summary>
        /// [Ignore], so the gift amount is saved only if a caller also writes it into MoneyInfo.
        /// </summary>
        [Ignore] public decimal GiveMoney { get; set; }
    }
}
