using System.Data;
using Data.Entity;

namespace DataAccess.Core
{
    /// <summary>
    /// 商品分类表接口
    /// </summary>
    [Impl("CommodityClass")]
    public interface ICommodityClass : IDbAccess<ModelCommodityClass>
    {
        /// <summary>
        /// Checks by Id, unlike most Exists methods here, which check by name or code.
        /// </summary>
        bool Exist(int ID);

        /// <summary>
        /// 获取列表
        /// </summary>
        /// <param name="strWhere">查询条件</param>
        /// <returns>商品分类集</returns>
        DataSet GetList(string strWhere);
    }
}
