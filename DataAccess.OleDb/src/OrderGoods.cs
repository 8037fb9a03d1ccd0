/*
 * Writes order line items to the OrderGoods table and reads them back, all through OleDbHelper.
 * Add turns each model in the list into one parameterised insert, and the whole batch runs in a
 * single transaction, so either every row is stored or none is. GetList builds a select with an
 * optional caller-supplied condition, while GetListCollect runs whatever query text it is given;
 * both return the rows in Tables[0] of a DataSet.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using Data.Entity;
using DataAccess.Core;
using Fx.DbHelper;
namespace DataAccess.OleDb
{
    /// <summary>
    /// 数据访问类:OrderGoods
    /// </summary>
    public class OrderGoods : IOrderGoods
    {
        /// <summary>
        /// 在一个事务中添加多条记录
        /// </summary>
        public bool Add(List<ModelOrderGoods> list)
        {
            // Each entry pairs the same insert text with that row's own parameter array, which is
            // the Key/Value shape ExecuteSqlTranPara reads.
            ArrayList listSql = new ArrayList();
            string strSql = "insert into OrderGoods(OrderCode,[Type],GoodsID,GoodsCode,GoodsName,[Number],Price,CreateTime,MasterID,MasterName,Remark) values(@OrderCode,@Type,@GoodsID,@GoodsCode,@GoodsName,@Number,@Price,@CreateTime,@MasterID,@MasterName,@Remark)";
            foreach (ModelOrderGoods model in list)
            {
                // OLE DB binds by position, so this array must keep the same order as the
                // placeholders in the values list; the names play no part in matching.
                OleDbParameter[] parameters = {
                    new OleDbParameter("@OrderCode", model.OrderCode),
                    new OleDbParameter("@Type", model.Type),
                    new OleDbParameter("@GoodsID", model.GoodsID),
                    new OleDbParameter("@GoodsCode", model.GoodsCode),
                    new OleDbParameter("@GoodsName", model.GoodsName),
                    new OleDbParameter("@Number", model.Number),
                    new OleDbParameter("@Price", model.Price),
                    new OleDbParameter("@CreateTime", OleDbType.Date) { Value = model.CreateTime },
                    new OleDbParameter("@MasterID", model.MasterID),
                    new OleDbParameter("@MasterName", model.MasterName),
                    new OleDbParameter("@Remark", model.Remark)};
                listSql.Add(new DictionaryEntry(strSql, parameters));
            }
            // A failing insert makes this return false rather than throw, and the rollback undoes
            // rows already inserted in the batch; an empty list returns true without opening a
            // connection.
            return OleDbHelper.ExecuteSqlTranPara(listSql);
        }

        public DataSet GetList(string strWhere)
        {
            string strSql = "select * from OrderGoods";
            // strWhere must not be null, since Trim is called on it; an empty or blank string
            // selects every row.
            if (strWhere.Trim() != "")
            {
                strSql += " where " + strWhere;
            }
            return OleDbHelper.Query(strSql);
        }

        public DataSet GetListCollect(string sql)
        {
            return OleDbHelper.Query(sql);
        }
    }
}
