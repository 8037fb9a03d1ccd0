/*
 * Extends IDbAccess for ModelStaffClass with an existence check by class name and a where-filtered
 * DataSet list.
 */
using System.Data;
using Data.Entity;

namespace DataAccess.Core
{
    /// <summary>
    /// 员工分类接口
    /// </summary>
    [Impl("StaffClass")]
    public interface IStaffClass : IDbAccess<ModelStaffClass>
    {
        bool Exists(string className);

        DataSet GetList(string strWhere);
    }
}
