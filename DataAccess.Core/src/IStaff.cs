/*
 * Extends IDbAccess for ModelStaff with a name existence check that also takes a where string, and
 * a filtered list.
 */
using System.Data;
using Data.Entity;

namespace DataAccess.Core
{
    /// <summary>
    /// 员工表接口
    /// </summary>
    [Impl("Staff")]
    public interface IStaff : IDbAccess<ModelStaff>
    {
        bool Exists(string staffName, string where);
        /// <summary>
        /// 列表
        /// </summary>
        DataSet GetList(string strWhere);
    }
}
