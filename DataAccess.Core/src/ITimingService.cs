using System.Data;
using Data.Entity;

namespace DataAccess.Core
{
    /// <summary>
    /// 定时服务访问接口
    /// </summary>
    [Impl("TimingService")]
    public interface ITimingService : IDbAccess<ModelTimingService>
    {
        /// <summary>
        /// 获取列表DataSet
        /// </summary>
        /// <returns>数据集</returns>
        DataSet GetList();
    }
}
