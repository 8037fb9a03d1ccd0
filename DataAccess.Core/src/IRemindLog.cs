using System;
using System.Data;
using Data.Entity;

namespace DataAccess.Core
{
    /// <summary>
    /// 消息日志数据访问接口
    /// </summary>
    [Impl("RemindLog")]
    public interface IRemindLog
    {
        /// <summary>
        /// 判断于指定日期是否指定消息规则已发送消息
        /// </summary>
        /// <param name="ruleID">消息规则Id</param>
        /// <param name="date">日期</param>
        /// <returns>存在为true</returns>
        bool Exists(int ruleID, DateTime date);

        /// <summary>
        /// 获得特殊日期的消息日志
        /// </summary>
        /// <param name="dateTime">日期</param>
        /// <returns>消息日志数据集</returns>
        DataSet GetList(DateTime dateTime);

        /// <summary>
        /// 获取分页列表信息
        /// </summary>
        /// <param name="PageSize">页面记录数量</param>
        /// <param name="PageIndex">当前页面下标</param>
        /// <param name="strWhere">查询条件</param>
        /// <param name="resCount">满足条件的总记录数</param>
        /// <returns>数据集</returns>
        DataSet GetList(int PageSize, int PageIndex, string[] strWhere, out int resCount);
    }
}
