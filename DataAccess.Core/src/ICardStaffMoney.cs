using System.Data;
using Data.Entity;

namespace DataAccess.Core
{
    /// <summary>
    /// 员工拓展业绩职责
    /// </summary>
    [Impl("CardStaffMoney")]
    public interface ICardStaffMoney
    {
        /// <summary>
        /// 拓展业绩添加
        /// </summary>
        /// <param name="model">拓展业绩实体</param>
        bool Add(ModelCardStaffMoney model);

        /// <summary>
        /// 获取列表
        /// </summary>
        DataSet GetList(string strWhere);

        /// <summary>
        /// Same filter string as GetList, but a separate query; the two result shapes need not
        /// match.
        /// </summary>
        DataSet GetListC(string strWhere);
    }
}
