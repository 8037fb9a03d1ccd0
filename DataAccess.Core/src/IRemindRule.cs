using System;
using System.Data;
using Data.Entity;

namespace DataAccess.Core
{
    /// <summary>
    /// 消息规则数据访问接口协议
    /// </summary>
    [Impl("RemindRule")]
    public interface IRemindRule : IDbAccess<ModelRemindRule>
    {
        /// <summary>
        /// 获取列表
        /// </summary>
        /// <param name="strWhere">过滤查询条件</param>
        /// <returns>得到的条件记录</returns>
        DataSet GetList(string strWhere);

        /// <summary>
        /// 消息处理提醒
        /// </summary>
        /// <param name="Date">本次执行规则的时间(以分钟为精度)</param>
        void ProcessRemind(DateTime Date);
    }
}
