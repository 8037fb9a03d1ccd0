/*
 * Models an order header in table OrderLog: who bought, totals, discount, payment type and info,
 * points given, activities applied and change returned. Detail lines live in ModelOrderDetail
 * under the same OrderCode. A private Hashtable behind the string indexer lets callers attach
 * extra values to an order for printing. Mapping skips the indexer, so those values are never
 * stored. The two full constructors differ only in Recash and in taking the payment type as an
 * enum or an int.
 */
using System;
using System.Collections;
using Data.Entity.Enum;

namespace Data.Entity
{
    [DataTable("OrderLog")]
    public class ModelOrderLog : BaseModel
    {
        /// <summary>
        /// Each order has its own table. Reading a key that was never set returns null rather than
        /// throwing.
        /// </summary>
        private readonly Hashtable extra = new Hashtable();
        /// <summary>
        /// Only this form stamps CreateTime with the current time. The other constructors take it
        /// as an argument.
        /// </summary>
        public ModelOrderLog() { CreateTime = DateTime.Now; }
        public ModelOrderLog(string orderCode, byte orderType, int memID, string cardID, string memName,
            decimal totalNumber, decimal totalMoney, decimal discountMoney, string payInfo, int gavePoint,
            DateTime createTime, int masterID, string masterName, OrderPayType payType, string actIDs, string remark)
        {
            OrderCode = orderCode; OrderType = orderType; MemID = memID; CardID = cardID; MemName = memName;
            TotalNumber = totalNumber; TotalMoney = totalMoney; DiscountMoney = discountMoney; PayInfo = payInfo;
            GavePoint = gavePoint; CreateTime = createTime; MasterID = masterID; MasterName = masterName;
            PayType = payType; ActIDs = actIDs; Remark = remark;
        }
        /// <summary>
        /// Casts the int payType to OrderPayType without a range check, so a code such as 8 is kept
        /// as an unnamed value. Only this overload sets Recash, and the other leaves it 0.
        /// </summary>
        public ModelOrderLog(string orderCode, byte orderType, int memID, string cardID, string memName,
            decimal totalNumber, decimal totalMoney, decimal discountMoney, string payInfo, int gavePoint,
            decimal recash, DateTime createTime, int masterID, string masterName, int payType, string actIDs, string remark)
            : this(orderCode, orderType, memID, cardID, memName, totalNumber, totalMoney, discountMoney, payInfo,
                   gavePoint, createTime, masterID, masterName, (OrderPayType)payType, actIDs, remark)
        {
            Recash = recash;
        }
        public string OrderCode { get; set; }
        /// <summary>
        /// Byte, matching the byte-based OrderType enum; callers cast between them.
        /// </summary>
        public byte OrderType { get; set; }
        public int MemID { get; set; }
        public string CardID { get; set; }
        public string MemName { get; set; }
        public decimal TotalNumber { get; set; }
        public decimal TotalMoney { get; set; }
        public decimal DiscountMoney { get; set; }
        public string PayInfo { get; set; }
        public int GavePoint { get; set; }
        public DateTime CreateTime { get; set; }
        public int MasterID { get; set; }
        public string MasterName { get; set; }
        public OrderPayType PayType { get; set; }
        public string ActIDs { get; set; }
        public string Remark { get; set; }
        public decimal Recash { get; set; }
        /// <summary>Extra values (Printing.OrderQuickPrint reads order["ServiceInfo"], order["TimingInfo"]).</summary>
        [Ignore]
        public object this[string key]
        {
            get { return extra[key]; }
            set { extra[key] = value; }
        }
    }
}
