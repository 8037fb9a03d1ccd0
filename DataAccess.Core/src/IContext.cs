using System;
using System.Collections;
using System.Data;

namespace DataAccess.Core
{
    /// <summary>
    /// 初始数据接口
    /// </summary>
    [Impl("Context")]
    public interface IContext
    {
        /// <summary>
        /// The condition string is passed straight through as the report filter.
        /// </summary>
        DataSet GetTotalReportData(string condition);

        /// <summary>
        /// 批量导入初始化
        /// </summary>
        /// <param name="sqlArray"> 更新的sql数组</param>
        /// <param name="action">进度管理</param>
        /// <returns>是否导入成功</returns>
        bool ExecBatchImport(ArrayList sqlArray, Action<int> action);

        #region -- clear --

        /// <summary>
        /// 清空系统所有初始数据
        /// </summary>
        /// <returns>是否清空成功</returns>
        bool ClearAllData();

        /// <summary>
        /// 清空流水账目数据
        /// </summary>
        /// <returns>是否清空成功</returns>
        bool ClearTransactionData();

        /// <summary>
        /// 清空库存数据
        /// </summary>
        /// <returns>是否清空成功</returns>
        bool ClearStockData();

        /// <summary>
        /// 清空日志数据
        /// </summary>
        /// <returns>是否清空成功</returns>
        bool ClearLogData();

        #endregion
    }
}
