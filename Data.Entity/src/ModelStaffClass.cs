/*
 * Staff class in table StaffClass, holding a commission mode (MoneyType) and limit (MoneyLimit)
 * for its members.
 */
using System;

namespace Data.Entity
{
    [DataTable("StaffClass")]
    public class ModelStaffClass : BaseModel
    {
        public ModelStaffClass() { }
        public ModelStaffClass(string className, int moneyType, decimal moneyLimit, string remark)
        {
            ClassName = className; MoneyType = moneyType; MoneyLimit = moneyLimit; Remark = remark;
        }
        public string ClassName { get; set; }
        public int MoneyType { get; set; }           // UI: 2 = rate ("scale"), 1 = fixed
        public decimal MoneyLimit { get; set; }
        public string Remark { get; set; }
    }
}
