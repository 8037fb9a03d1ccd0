/*
 * Represents one line of an order: a quantity of a commodity, with an optional discount or count
 * id, plus staff-money and commission lists for that line. Each constructor gives the line a new
 * GUID string and fills a different subset of the fields.
 */
using System;
using System.Collections.Generic;
using Data.Entity;

namespace WinApp.FormUI.Payment
{
    public class Order
    {
        public Order(decimal number, decimal percent, ModelCommodity ginfo)
        {
            this.Guid = System.Guid.NewGuid().ToString();
            this.Number = number;
            this.GInfo = ginfo;
            // Only this constructor sets Discount; the others leave it at zero.
            this.Discount = percent;
        }
        public Order(decimal number, ModelCommodity modelCommodity)
        {
            this.Guid = System.Guid.NewGuid().ToString();
            this.Number = number;
            this.GInfo = modelCommodity;
        }

        /// <summary>
        /// The int number is widened to decimal, and CountID is set only here.
        /// </summary>
        public Order(int number, int countid, ModelCommodity ginfo)
        {
            this.Guid = System.Guid.NewGuid().ToString();
            this.Number = number;
            this.CountID = countid;
            this.GInfo = ginfo;
        }

        public bool UpdatePoint { get; set; }

        //消费单ID，订单明细ID
        public string Guid { get; set; }

        /// <summary>
        /// Starts as an empty list, so callers can add entries at once, but the setter can replace
        /// it, even with null.
        /// </summary>
        List<ModelStaffMoney> list = new List<ModelStaffMoney>();

        public List<ModelStaffMoney> StaffMoneyList
        {
            get { return list; }
            set { list = value; }
        }

        public decimal Number { get; set; }

        //订单服务的次数记录
        public int CountID { get; set; }

        //下单时的折扣
        public decimal Discount { get; set; }

        //折后价
        public decimal DiscountPrice { get; set; }

        public ModelCommodity GInfo { get; set; }

        /// <summary>
        /// Same pattern as StaffMoneyList.
        /// </summary>
        List<CommissionInfo> commissions = new List<CommissionInfo>();

        public List<CommissionInfo> Commissions
        {
            get { return commissions; }
            set { commissions = value; }
        }
    }
}
