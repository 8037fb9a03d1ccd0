using System;

namespace Data.Entity
{
    [DataTable("CardLevel")]
    public class ModelMemberLevel : BaseModel
    {
        public string LevelName { get; set; }
        public string NeedPoint { get; set; }        // string: callers do int.Parse(level.NeedPoint)
        public decimal Point { get; set; }           // money per point
        public decimal Percent { get; set; }         // discount rate, 1 = none
    }
}
