/*
 * Timing service row in table TimingService, linked to a TimingRule through RuleID.
 */
using System;

namespace Data.Entity
{
    [DataTable("TimingService")]
    public class ModelTimingService : BaseModel   // ServiceName, RuleID attested
    {
        public string ServiceName { get; set; }
        public int RuleID { get; set; }
    }
}
