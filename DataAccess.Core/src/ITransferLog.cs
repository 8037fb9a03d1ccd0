using Data.Entity;

namespace DataAccess.Core
{
    /// <summary>
    /// 转卡日志数据访问接口
    /// </summary>
    [Impl("TransferLog")]
    public interface ITransferLog
    {
        /// <summary>
        /// 添加
        /// </summary>
        /// <param name="model">转卡日志实体</param>
        /// <returns>添加是否成功</returns>
        bool Add(ModelTransferLog model);
    }
}
