/*
 * Tracks the counts of one count-card item on an order: total, remaining, used in this order, and
 * the staff commission entries attached to it. Built from a ModelCardByCount, it turns an
 * unlimited card into int.MaxValue totals, keeps the unlimited flag in NoLimit and starts the
 * current count at zero.
 */
using System.Collections.Generic;
using Data.Entity;

namespace WinApp.FormUI
{
    /// <summary>
    /// 次数订单详情
    /// </summary>
    public class OrderCountInfo
    {
        /// <summary>
        /// Starts as an empty list, so StaffList is not null unless a caller assigns null through
        /// its setter.
        /// </summary>
        private List<CommissionInfo> list = new List<CommissionInfo>();
        public int CountID { get; set; }
        /// <summary>
        /// 该次卡次数
        /// </summary>
        public int TotalCount { get; set; }
        /// <summary>
        /// 剩余次数
        /// </summary>
        public int OverCount { get; set; }
        /// <summary>
        /// 本次消费次数
        /// </summary>
        public int CurrentCount { get; set; }
        /// <summary>
        /// 不限次
        /// </summary>
        public bool NoLimit { get; private set; }
        
        public List<CommissionInfo> StaffList
        {
            get { return list; }
            set { list = value; }
        }
        
        /// <summary>
        /// Copies the four counts as given; NoLimit is not set here and stays false.
        /// </summary>
        public OrderCountInfo(int countid, int totalcount, int overcount, int currentcount, bool isclass)
        {
            CountID = countid;
            TotalCount = totalcount;
            OverCount = overcount;
            CurrentCount = currentcount;
        }

        public OrderCountInfo(ModelCardByCount counting)
        {
            this.CountID = counting.ID;
            // For an unlimited card, both TotalCount and OverCount become int.MaxValue instead of
            // the stored counts, and NoLimit records the flag itself.
            this.TotalCount = counting.NoLimit ? int.MaxValue : counting.TotalCount;
            this.OverCount = counting.NoLimit ? int.MaxValue : counting.OverCount;
            this.CurrentCount = 0;
            this.NoLimit = counting.NoLimit;
        }
    }
}
