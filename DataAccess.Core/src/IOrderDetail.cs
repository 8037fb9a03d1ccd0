/*
 * Declares access to ModelOrderDetail rows. It offers a void Add, plus queries that take a where
 * string, an sql string or an order code, each returning a DataSet.
 */
using System.Data;
using Data.Entity;

namespace DataAccess.Core
{
    /// <summary>
    /// 订单详单
    /// </summary>
    [Impl("OrderDetail")]
    public interface IOrderDetail
    {
        void Add(ModelOrderDetail model);

        DataSet GetList(string strWhere);

        DataSet GetListCollect(string sql);

        DataSet GetListLendMoney(string orderCode);

        DataSet GetOrderDetailByOrderCode(string orderCode);

    }
}
