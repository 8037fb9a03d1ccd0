/*
 * Exposes the whole TimingRule table as a DataSet through GetList; any further access to this
 * entity comes from the inherited OleDbAccess base class.
 */
using System.Data;
using Data.Entity;
using Fx.DbHelper;
using Fx.Common;
using System.Data.OleDb;

namespace DataAccess.OleDb
{
    /// <summary>
    /// 数据访问类:TimingRule
    /// </summary>
    public class TimingRule : OleDbAccess<Data.Entity.ModelTimingRule>, DataAccess.Core.ITimingRule, DataAccess.Core.IDbAccess<Data.Entity.ModelTimingRule>
    {
        #region ITimingRule 成员

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList()
        {
            string strSql = "SELECT * FROM TimingRule";
            return OleDbHelper.Query(strSql);
        }

        #endregion  ITimingRule 成员
    }
}
