/*
 * Passes card staff-money records straight through to an ICardStaffMoney data access object: Add
 * stores one model, and both list methods hand the caller's where clause on unchanged.
 */
using DataAccess.Factory;
using DataAccess.Core;
using System.Data;
using Data.Entity;

namespace iMS.AppCore
{
    public class CardStaffMoneyService
    {
        private readonly ICardStaffMoney dal = DataFactory.CreateObject<ICardStaffMoney>();

        public bool Add(ModelCardStaffMoney model)
        {
            return this.dal.Add(model);
        }

        public DataSet GetList(string strWhere)
        {
            return this.dal.GetList(strWhere);
        }

        public DataSet GetListC(string strWhere)
        {
            return this.dal.GetListC(strWhere);
        }
    }
}
