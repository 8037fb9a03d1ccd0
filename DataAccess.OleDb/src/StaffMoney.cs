/*
 * Records and reports staff commission entries in the StaffMoney table. Add writes one entry tied
 * to an order, GetStaffByOrderCode reads entries back by that order code, and the report methods
 * total money per staff member or join entries to order lines. Model and order text placed
 * directly in SQL goes through Quote.
 */
using System;
using System.Text;
using System.Data;
using Data.Entity;
using DataAccess.Core;
using Fx.DbHelper;
namespace DataAccess.OleDb
{
    /// <summary>
    /// 数据访问类:StaffMoney
    /// </summary>
    public class StaffMoney:IStaffMoney
    {


        public DataSet GetReportListStaff(string strWhere)
        {
            var strSql = new StringBuilder();
            strSql.Append("select StaffID,StaffName,ClassName,sum(Money) as TotalMoney from StaffMoney ");
            if (strWhere != "")
                strSql.Append(" where " + strWhere);
            // The filter must sit before group by, so it is appended in between; grouping yields
            // one row per staff ID, name and class, with TotalMoney summing their Money values.
            strSql.Append(" group by StaffID,StaffName,ClassName");
            return OleDbHelper.Query(strSql.ToString());
        }

        /// <summary>
        /// 员工销售提成统计
        /// </summary>
        public DataSet GetSaleReportList(string strWhere)
        {
            var strSql = new StringBuilder();
            // The left join keeps every StaffMoney row and attaches order-line price and quantity
            // only where both goods ID and order code match; other rows get nulls there.
            strSql.Append("select StaffMoney.*,OrderDetail.Price,OrderDetail.Number,OrderDetail.DiscountPrice from (StaffMoney left join OrderDetail on StaffMoney.GoodsID = OrderDetail.GoodsID and StaffMoney.OrderCode = OrderDetail.OrderCode)");
            if (strWhere != "")
                strSql.Append(" where " + strWhere);
            return OleDbHelper.Query(strSql.ToString());
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            var strSql = new StringBuilder();
            strSql.Append("select * ");
            strSql.Append(" FROM StaffMoney ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return OleDbHelper.Query(strSql.ToString());
        }

        public void Add(ModelStaffMoney StaffMoneyModel, ModelOrderLog order)
        {
            var strSql = "insert into StaffMoney([StaffID],[StaffName],[ClassID],[ClassName],[MoneyLimit],[Money],[OrderCode],[GoodsID],[GoodsName],[CreateTime]) ";
            strSql += " values({0},'{1}',{2},'{3}',{4},{5},'{6}',{7},'{8}','{9}')";
            // GoodsID is always 0 with a fixed goods name, and CreateTime comes from the order,
            // formatted with quoted slashes and colons so the separators stay fixed regardless of
            // culture.
            strSql = string.Format(strSql, StaffMoneyModel.StaffID, Quote(StaffMoneyModel.StaffName), StaffMoneyModel.ClassID, Quote(StaffMoneyModel.ClassName), StaffMoneyModel.MoneyLimit, StaffMoneyModel.Money, Quote(order.OrderCode), 0, "快速消费", order.CreateTime.ToString("yyyy'/'MM'/'dd HH':'mm':'ss"));    
            OleDbHelper.Query(strSql);
        }

        public DataSet GetStaffByOrderCode(string orderCode)
        {
            return OleDbHelper.Query("select * from StaffMoney  where OrderCode='"+Quote(orderCode)+"'");

        }

        private static string Quote(string value)
        {
            // Doubling each single quote keeps the value inside its quoted SQL literal, e.g.
            // O'Neil becomes O''Neil; null passes through unchanged.
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
