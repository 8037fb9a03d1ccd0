/*
 * Forwards whole-database operations to an IContext data access object: the overall report query,
 * batch import of a list of SQL statements, and clearing all data, transactions, stock or logs.
 * Each clear method returns the data layer's success flag unchanged.
 */
using System;
using System.Data;
using DataAccess.Factory;
using DataAccess.Core;

namespace iMS.AppCore
{
    public class ContextService
    {
        private readonly IContext dal = DataFactory.CreateObject<IContext>();

        public DataSet GetOverallReportData(string condition)
        {
            return dal.GetTotalReportData(condition);
        }
        /// <summary>
        /// 执行批量导入
        /// </summary>
        public bool ExecBatchImport(System.Collections.ArrayList sqlArray, Action<int> action)
        {
            // The action callback is passed to the data layer unchanged, and its int argument is
            // supplied from there.
            return dal.ExecBatchImport(sqlArray,action);
        }

        /// <summary>
        /// 清空全部数据
        /// </summary>
        public bool ClearAllData()
        {
            return dal.ClearAllData();
        }
        /// <summary>
        /// 清除交易记录
        /// </summary>
        /// <returns></returns>
        public bool ClearTransactionData()
        {
            return dal.ClearTransactionData();
        }
        /// <summary>
        /// 清除库存
        /// </summary>
        public bool ClearStockData()
        {
            return dal.ClearStockData();
        }
        /// <summary>
        /// 清空日志数据
        /// </summary>
        public bool ClearLogData()
        {
            return dal.ClearLogData();
        }
    }
}
