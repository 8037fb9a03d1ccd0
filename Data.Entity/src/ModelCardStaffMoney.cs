/*
 * Records a staff member's commission amount with its time, in table CardStaffMoney.
 */
using System;

namespace Data.Entity
{
    [DataTable("CardStaffMoney")]
    public class ModelCardStaffMoney : BaseModel
    {
        public int StaffID { get; set; }
        public DateTime CreateTime { get; set; }
        public decimal StaffMoney { get; set; }
    }
}
