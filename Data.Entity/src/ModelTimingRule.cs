using System;

namespace Data.Entity
{
    [DataTable("TimingRule")]
    public class ModelTimingRule : BaseModel      // only RuleName is attested
    {
        public string RuleName { get; set; }
    }
}
