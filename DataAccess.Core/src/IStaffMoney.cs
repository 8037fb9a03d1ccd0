/*
 * Declares staff money access bound by Impl to StaffMoney. Add takes the staff money entry
 * together with its ModelOrderLog, one query takes an order code, and the others take where
 * strings.
 */
using System.Data;
using Data.Entity;

namespace DataAccess.Core
{
    /// <summary>
    /// 员工拓展业绩接口
    /// </summary>
    [Impl("StaffMoney")]
    public interface IStaffMoney
    {
        DataSet GetReportListStaff(string strWhere);

        DataSet GetSaleReportList(string strWhere);

        DataSet GetList(string strwhere);

        void Add(ModelStaffMoney StaffMoneyModel, ModelOrderLog order);

        DataSet GetStaffByOrderCode(string orderCode);

    }

}
