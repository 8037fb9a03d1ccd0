/*
 * Records one commission earned by a staff member on an order line, in table StaffMoney. It keeps
 * the staff and class names and the order and goods references.
 */
using System;

namespace Data.Entity
{
    [DataTable("StaffMoney")]
    public class ModelStaffMoney : BaseModel
    {
        public ModelStaffMoney() { }
        /// <summary>
        /// Sets only the staff and amount fields. OrderCode, GoodsID, GoodsName and CreateTime must
        /// be filled before saving.
        /// </summary>
        public ModelStaffMoney(int staffID, string staffName, int classID, string className, decimal moneyLimit, decimal money)
        {
            StaffID = staffID; StaffName = staffName; ClassID = classID; ClassName = className; MoneyLimit = moneyLimit; Money = money;
        }
        public int StaffID { get; set; }
        public string StaffName { get; set; }
        public int ClassID { get; set; }
        public string ClassName { get; set; }
        public decimal MoneyLimit { get; set; }
        public decimal Money { get; set; }
        public string OrderCode { get; set; }
        public int GoodsID { get; set; }
        public string GoodsName { get; set; }
        public DateTime CreateTime { get; set; }
    }
}
