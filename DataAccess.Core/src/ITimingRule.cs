using System.Data;
using Data.Entity;

namespace DataAccess.Core
{
    /// <summary>
    /// 定时规则数据访问接口协议
    /// </summary>
    [Impl("TimingRule")]
    public interface ITimingRule : IDbAccess<ModelTimingRule>
    {
        /// <summary>
        /// 获取定时规则列表
        /// </summary>
        /// <returns>返回找到的记录</returns>
        DataSet GetList();
    }
}
