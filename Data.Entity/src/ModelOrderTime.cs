/*
 * Tracks one timed session in table OrderTime: who it is for, start and end times, state, the
 * staff who started and ended it, and the timing service used.
 */
using System;

namespace Data.Entity
{
    [DataTable("OrderTime")]
    public class ModelOrderTime : BaseModel
    {
        public string OrderCode { get; set; }
        public string CardID { get; set; }
        public string CardName { get; set; }
        public int CardType { get; set; }            // 0 member, 1 walk-in
        public DateTime MarchTime { get; set; }      // start time
        public int State { get; set; }               // 0 running, 1 ended
        /// <summary>
        /// Nullable, so a running session can hold no end time.
        /// </summary>
        public DateTime? OutTime { get; set; }       // only ever read/written by hand-written code
        public int StartID { get; set; }
        public string StartName { get; set; }
        public int OutID { get; set; }
        public string OutName { get; set; }
        public string Remark { get; set; }
        public DateTime CreateTime { get; set; }
        public int ServiceID { get; set; }           // -> TimingService.ID
    }
}
