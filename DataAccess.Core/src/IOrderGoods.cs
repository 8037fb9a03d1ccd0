/*
 * Declares access to order goods lines. Add takes a whole List of ModelOrderGoods and reports
 * success as a bool, and two queries return DataSets.
 */
using System.Collections.Generic;
using System.Data;
using Data.Entity;

namespace DataAccess.Core
{
    /// <summary>
    /// OrderGoods 订单商品详单数据访问
    /// </summary>
    [Impl("OrderGoods")]
    public interface IOrderGoods
    {
        bool Add(List<ModelOrderGoods> list);

        DataSet GetList(string strWhere);

        DataSet GetListCollect(string sql);
    }
}
