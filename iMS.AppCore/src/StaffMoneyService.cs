/*
 * Records staff money entries tied to an order and reads staff and report data, forwarding each
 * call to an IStaffMoney object from DataFactory.
 */
using System.Data;
using Data.Entity;
using DataAccess.Core;
using DataAccess.Factory;

namespace iMS.AppCore
{
    public class StaffMoneyService
    {
        private readonly IStaffMoney dal = DataFactory.CreateObject<IStaffMoney>();

        public void Add(ModelStaffMoney staffMoneyModel, ModelOrderLog order)
        {
            dal.Add(staffMoneyModel, order);
        }

        public DataTable GetStaffByOrderCode(string orderCode)
        {
            // Only the first table of the returned DataSet is given back; any further tables are
            // dropped.
            return dal.GetStaffByOrderCode(orderCode).Tables[0];
        }

        public DataSet GetList(string where)
        {
            return dal.GetList(where);
        }

        public DataSet GetSaleList(string where)
        {
            return dal.GetSaleReportList(where);
        }

        public DataSet GetReportList(string strWhere)
        {
            return dal.GetReportListStaff(strWhere);
        }

    }
}
