/*
 * Writes system log entries, lists them page by page and removes old ones, each through an ISysLog
 * object created by DataFactory.
 */
using System.Data;
using Data.Entity;
using DataAccess.Core;
using DataAccess.Factory;

namespace iMS.AppCore
{
    public class SysLogService
    {
        private readonly ISysLog dal = DataFactory.CreateObject<ISysLog>();

        /// <summary>
        /// 添加一条数据
        /// </summary>
        public void Add(ModelSysLog model)
        {
            dal.Add(model);
        }

        /// <summary>
        /// 获得分页数据列表
        /// </summary>
        public DataSet GetList(int PageSize, int PageIndex, string[] strWhere, ref int resCount)
        {
            return dal.GetList(PageSize, PageIndex, strWhere, ref resCount);
        }

        /// <summary>
        /// 清理指定天数之前的日志
        /// </summary>
        /// <returns>影响行数</returns>
        public int ClearLogBeforeDays(int days)
        {
            // days goes through without a range check, so zero or negative values reach the data
            // layer unchanged.
            return dal.ClearLogBeforeDays(days);
        }
    }
}
