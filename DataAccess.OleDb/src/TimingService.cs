/*
 * Lists timing services together with the RuleName of their rule. Because the join is inner, a
 * service whose RuleID matches no TimingRule row is left out. Other access to this entity is
 * inherited from OleDbAccess.
 */
using System.Data;
using Data.Entity;
using Fx.DbHelper;
using Fx.Common;
using System.Data.OleDb;

namespace DataAccess.OleDb
{
    /// <summary>
    /// 数据访问类:TimingService
    /// </summary>
    public class TimingService : OleDbAccess<Data.Entity.ModelTimingService>, DataAccess.Core.ITimingService, DataAccess.Core.IDbAccess<Data.Entity.ModelTimingService>
    {
        #region  ITimingService 成员

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList()
        {
            string strSql = "SELECT TimingService.*, TimingRule.RuleName From TimingService inner join TimingRule on TimingService.RuleID = TimingRule.ID";
            return OleDbHelper.Query(strSql);
        }

        #endregion
    }
}
