/*
 * Reads and writes OrderDetail rows through OleDbHelper. Add inserts one ModelOrderDetail with
 * parameters. The read methods return DataSets: by free WHERE text, by a whole SQL string, by the
 * lines of a credit order, or by the export columns of one order. Only the declared stored columns
 * are written. IsServiceGoods and StaffMoneyList are dropped, so callers save commissions
 * separately. No method here opens a transaction, so inserting an order's lines is not atomic with
 * its header.
 */
using System;
using System.Data;
using System.Data.OleDb;
using Data.Entity;
using DataAccess.Core;
using Fx.DbHelper;
namespace DataAccess.OleDb
{
    /// <summary>
    /// 数据访问类:OrderDetail
    /// </summary>
    public class OrderDetail : IOrderDetail
    {
        public void Add(ModelOrderDetail model)
        {
            // Percent and Number are bracketed because they are reserved words in Jet SQL. ID is
            // left out, since the database assigns it.
            string strSql = "insert into OrderDetail(OrderCode,GoodsID,GoodsCode,GoodsName,Price,[Percent],DiscountPrice,[Number]) values(@OrderCode,@GoodsID,@GoodsCode,@GoodsName,@Price,@Percent,@DiscountPrice,@Number)";
            // OleDb binds parameters by position, not name, so this array must keep the same order
            // as the VALUES list.
            OleDbParameter[] parameters = {
                    new OleDbParameter("@OrderCode", model.OrderCode),
                    new OleDbParameter("@GoodsID", model.GoodsID),
                    new OleDbParameter("@GoodsCode", model.GoodsCode),
                    new OleDbParameter("@GoodsName", model.GoodsName),
                    new OleDbParameter("@Price", model.Price),
                    new OleDbParameter("@Percent", model.Percent),
                    new OleDbParameter("@DiscountPrice", model.DiscountPrice),
                    new OleDbParameter("@Number", model.Number)};
            OleDbHelper.ExecuteSql(strSql, parameters);
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            string strSql = "select * from OrderDetail";
            // strWhere must not be null. Empty or whitespace text returns every row, and any other
            // text is appended verbatim as the condition.
            if (strWhere.Trim() != "")
            {
                strSql += " where " + strWhere;
            }
            return OleDbHelper.Query(strSql);
        }

        /// <summary>
        /// 统计查询，参数为完整的SQL语句
        /// </summary>
        public DataSet GetListCollect(string sql)
        {
            // Runs the given SQL unchanged, for report queries built by callers.
            return OleDbHelper.Query(sql);
        }

        /// <summary>
        /// 挂账订单的明细
        /// </summary>
        public DataSet GetListLendMoney(string orderCode)
        {
            // PayType 10 is OrderPayType.Credit, so a non-credit order code returns an empty
            // table.
            string strSql = "select OrderDetail.* from OrderDetail inner join OrderLog on OrderDetail.OrderCode = OrderLog.OrderCode where OrderLog.PayType = 10 and OrderDetail.OrderCode = @OrderCode";
            return OleDbHelper.Query(strSql, new OleDbParameter[] { new OleDbParameter("@OrderCode", orderCode) });
        }

        /// <summary>
        /// 获得订单明细：商品编号、名称、单价、数量、合计（消费记录按此列序导出）
        /// </summary>
        public DataSet GetOrderDetailByOrderCode(string orderCode)
        {
            // Column order and the ID sort are what exports rely on; ID order keeps lines in
            // insertion order.
            string strSql = "select GoodsCode,GoodsName,Price,[Number],DiscountPrice from OrderDetail where OrderCode = @OrderCode order by ID";
            return OleDbHelper.Query(strSql, new OleDbParameter[] { new OleDbParameter("@OrderCode", orderCode) });
        }
    }
}
