/*
 * Staff member row in table Staff, with class, contact details and remark. Sex is text. The
 * constructor fills every stored column except ID.
 */
using System;

namespace Data.Entity
{
    [DataTable("Staff")]
    public class ModelStaff : BaseModel
    {
        public ModelStaff() { }
        public ModelStaff(int classID, string name, string sex, string telephone, string address, string remark)
        {
            ClassID = classID; Name = name; Sex = sex; Telephone = telephone; Address = address; Remark = remark;
        }
        public int ClassID { get; set; }
        public string Name { get; set; }
        public string Sex { get; set; }
        public string Telephone { get; set; }
        public string Address { get; set; }
        public string Remark { get; set; }
    }
}
