using System.Data;
using Data.Entity;

namespace DataAccess.Core
{
    /// <summary>
    /// 系统日志数据访问接口
    /// </summary>
    [Impl("SysLog")]
    public interface ISysLog : IDbAccess<ModelSysLog>
    {
        /// <summary>
        /// 获得分页日志数据
        /// </summary>
        /// <param name="PageSize">页大小</param>
        /// <param name="PageIndex">页下标</param>
        /// <param name="strWhere">过滤条件</param>
        /// <param name="resCount">返回总记录数</param>
        /// <returns>数据集</returns>
        DataSet GetList(int PageSize, int PageIndex, string[] strWhere, ref int resCount);

        /// <summary>
        /// 清理Days前的数据
        /// </summary>
        /// <param name="days">天数</param>
        /// <returns>清理的条数</returns>
        int ClearLogBeforeDays(int days);
    }
}
