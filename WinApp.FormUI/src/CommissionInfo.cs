/*
 * Holds one staff commission entry for an order: the staff member, the shift, a calculation type
 * with its base amount, and the resulting money. Both filled constructors set every property
 * except OrderCode, which stays null until a caller assigns it afterwards.
 */
using System;
using Data.Entity;

namespace WinApp.FormUI
{
    public class CommissionInfo
    {
        /// <summary>
        /// 订单号(数据填充时添加)
        /// </summary>
        public string OrderCode { get; set; }
        /// <summary>
        /// GUID
        /// </summary>
        public string Guid { get; set; }
        /// <summary>
        /// 员工编号
        /// </summary>
        public int StaffNo { get; set; }
        /// <summary>
        /// 员工ID
        /// </summary>
        public int StaffID { get; set; }
        /// <summary>
        /// 员工名称
        /// </summary>
        public string StaffName { get; set; }
        /// <summary>
        /// 班次ID
        /// </summary>
        public int ClassID { get; set; }
        /// <summary>
        /// 班次名称
        /// </summary>
        public string ClassName { get; set; }
        /// <summary>
        /// 计算类别
        /// </summary>
        public int MoneyType { get; set; }
        /// <summary>
        /// 计算基数
        /// </summary>
        public decimal MoneyLimit { get; set; }
        /// <summary>
        /// 提成金额
        /// </summary>
        public decimal Money { get; set; }

        /// <summary>
        /// Leaves every string null and every number zero, for callers that set properties one by
        /// one.
        /// </summary>
        public CommissionInfo() { }

        /// <summary>
        /// Takes staffNo as its second argument; every other value maps one-to-one onto the
        /// property of the same meaning.
        /// </summary>
        public CommissionInfo(string guid,int staffNo, int staffID, string staffName, int classID, string className, int moneyType, decimal moneyLimit, decimal money)
        {
            Guid = guid;
            StaffNo = staffNo;
            StaffID = staffID;
            StaffName = staffName;
            ClassID = classID;
            ClassName = className;
            MoneyType = moneyType;
            MoneyLimit = moneyLimit;
            Money = money;
        }

        /// <summary>
        /// Same as the fuller constructor without staffNo, so StaffNo keeps its default of 0.
        /// </summary>
        public CommissionInfo(string guid, int staffID, string staffName, int classID, string className, int moneyType, decimal moneyLimit, decimal money)
        {
            Guid = guid;
            StaffID = staffID;
            StaffName = staffName;
            ClassID = classID;
            ClassName = className;
            MoneyType = moneyType;
            MoneyLimit = moneyLimit;
            Money = money;
        }
    }
}
