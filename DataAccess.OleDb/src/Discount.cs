/*
 * Manages per-level discounts for goods in the GoodsDiscount table. Unlike the other classes here
 * it does not derive from OleDbAccess, and as an internal class it is reachable only inside this
 * assembly. Reads use parameters or concatenated IDs, and Add and Update go through
 * OleDbHelper.ExecuteSql with positional parameters.
 */
using System;
using System.Data;
using System.Text;
using System.Data.OleDb;
using Fx.DbHelper;
using Data.Entity;

namespace DataAccess.OleDb
{
    /// <summary>
    /// 数据访问类:GoodsDiscount
    /// </summary>
    internal class Discount : DataAccess.Core.IDiscount
    {
        #region IDiscount 成员


        /// <summary>
        /// 根据提供的商品ID和会员等级ID返加相应的折扣
        /// </summary>
        public DataSet GetItem(Int32 GoodsID,Int32 LevelID)
        {
            // Returns the rows matching both IDs as a DataSet. The table is empty when no discount
            // is stored for that goods and level pair.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select ID,GoodsID,LevelID,Discount from GoodsDiscount ");
            strSql.Append(" where GoodsID=@GoodsID and LevelID=@LevelID ");
            OleDbParameter[] parameters = {
                    new OleDbParameter("@GoodsID", OleDbType.Integer,4),
                    new OleDbParameter("@LevelID", OleDbType.Integer,4)
                                  };
            parameters[0].Value = GoodsID;
            parameters[1].Value = LevelID;
            return OleDbHelper.Query(strSql.ToString(), parameters);
        }

        /// <summary>
        /// 根据商品ID获返加是否有折扣的会员等级
        /// </summary>
        /// <param name="GoodsID">商品ID</param>
        /// <returns>数据列表</returns>
        public DataSet GetListC(int GoodsID)
        {
            // The left join keeps every CardLevel row, and C.Discount is null for levels without a
            // GoodsDiscount row for this goods. This lets callers tell levels with a specific
            // discount from those with only the level Percent. GoodsID is concatenated into the
            // subquery.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select CardLevel.ID,CardLevel.LevelName,CardLevel.Percent,C.Discount");
            strSql.Append("  from CardLevel left join (Select Discount,LevelID from GoodsDiscount where GoodsID=" + GoodsID + ") as C on C.LevelID=CardLevel.ID");
            return OleDbHelper.Query(strSql.ToString());
        }

        /// <summary>
        /// 删除指定的商品折扣
        /// </summary>
        /// <param name="ID">折扣ID</param>
        public void Delete(int ID)
        {
            // Removes a discount by its own row ID, not by goods or level.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from GoodsDiscount where ID=" + ID);
            OleDbHelper.Query(strSql.ToString());
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public void Add(ModelDiscount model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into GoodsDiscount(");
            strSql.Append("GoodsID,LevelID,[Discount])");
            strSql.Append(" values (");
            strSql.Append("@GoodsID,@LevelID,@Discount)");
            // Parameter order follows the placeholder order GoodsID, LevelID, Discount, because
            // OleDb binds by position.
            OleDbParameter[] parameters = {
					new OleDbParameter("@GoodsID", OleDbType.Integer,4),
					new OleDbParameter("@LevelID", OleDbType.Integer,4),
					new OleDbParameter("@Discount", OleDbType.Decimal)};
            parameters[0].Value = model.GoodsID;
            parameters[1].Value = model.LevelID;
            parameters[2].Value = model.Discount;

            OleDbHelper.ExecuteSql(strSql.ToString(), parameters);
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public void Update(ModelDiscount model)
        {
            // Rewrites goods, level and discount for the row with model.ID. @ID is last in the
            // array because its placeholder is last in the text.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update GoodsDiscount set ");
            strSql.Append("GoodsID=@GoodsID,");
            strSql.Append("LevelID=@LevelID,");
            strSql.Append("[Discount]=@Discount");
            strSql.Append(" where ID=@ID");
            OleDbParameter[] parameters = {
					new OleDbParameter("@GoodsID", OleDbType.Integer,4),
					new OleDbParameter("@LevelID", OleDbType.Integer,4),
					new OleDbParameter("@Discount", OleDbType.Decimal),
					new OleDbParameter("@ID", OleDbType.Integer,4)};
            parameters[0].Value = model.GoodsID;
            parameters[1].Value = model.LevelID;
            parameters[2].Value = model.Discount;
            parameters[3].Value = model.ID;

            OleDbHelper.ExecuteSql(strSql.ToString(), parameters);
        }

        #endregion
    }
}
