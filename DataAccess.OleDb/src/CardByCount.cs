/*
 * Keeps per-card count records in the CardByCount table and reads them back, passing SQL text to
 * OleDbHelper for execution. Add and Update bind the model's values through OleDb parameter
 * arrays. Delete and the GetList queries build SQL by concatenation instead: integer IDs go in as
 * numeric literals, and card IDs go in as quoted strings with each single quote doubled. Delete
 * also subtracts the removed record's totals from the matching MemCard row, and sends both
 * statements in one call to ExecuteSqlTran.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using Data.Entity;
using DataAccess.Core;
using Fx.DbHelper;

namespace DataAccess.OleDb
{
    /// <summary>
    /// 数据访问Dal:CardByCount
    /// </summary>
    public class CardByCount : OleDbAccess<ModelCardByCount>, ICardByCount
    {
        /// <summary>
        /// 增加一条数据
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public override int Add(ModelCardByCount model)
        {
            var strSql = new StringBuilder();
            strSql.Append("insert into CardByCount(");
            strSql.Append(
                "ID,CardID,GoodsID,ClassID,StartTime,EndTime,OverCount,CreateTime,IsClass)");
            strSql.Append(" values (");
            strSql.Append(
                "@ID,@CardID,@GoodsID,@ClassID,@StartTime,@EndTime,@OverCount,@CreateTime,@IsClass)");

            // OleDb binds parameters by position rather than by name, so this array must follow
            // the order of the placeholders in the insert text.
            var parameters = new[]{
					new System.Data.OleDb.OleDbParameter("@ID", System.Data.OleDb.OleDbType.Integer,4),
					new System.Data.OleDb.OleDbParameter("@CardID", System.Data.OleDb.OleDbType.VarChar,50),
					new System.Data.OleDb.OleDbParameter("@GoodsID", System.Data.OleDb.OleDbType.Integer,4),
					new System.Data.OleDb.OleDbParameter("@ClassID", System.Data.OleDb.OleDbType.Integer,4),
					new System.Data.OleDb.OleDbParameter("@StartTime", System.Data.OleDb.OleDbType.Date),
					new System.Data.OleDb.OleDbParameter("@EndTime", System.Data.OleDb.OleDbType.Date),
					new System.Data.OleDb.OleDbParameter("@OverCount", System.Data.OleDb.OleDbType.Integer,4),
					new System.Data.OleDb.OleDbParameter("@CreateTime", System.Data.OleDb.OleDbType.Date),
					new System.Data.OleDb.OleDbParameter("@IsClass", System.Data.OleDb.OleDbType.Boolean)};
            parameters[0].Value = model.ID;
            parameters[1].Value = model.CardID;
            parameters[2].Value = model.GoodsID;
            parameters[3].Value = model.ClassID;
            parameters[4].Value = model.StartTime;
            parameters[5].Value = model.EndTime;
            parameters[6].Value = model.OverCount;
            // CreateTime comes from the local clock at insert time, not from the model.
            parameters[7].Value = System.DateTime.Now;
            // IsClass is derived from ClassID, not read from the model: ClassID 0 stores false,
            // and any other value, for example 3, stores true.
            parameters[8].Value = model.ClassID != 0;
            return OleDbHelper.ExecuteSql(strSql.ToString(), parameters);
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public override int Update(ModelCardByCount model)
        {
            var strSql = new StringBuilder();
            strSql.Append("update CardByCount set ");
            strSql.Append("ID=@ID,");
            strSql.Append("CardID=@CardID,");
            strSql.Append("GoodsID=@GoodsID,");
            strSql.Append("ClassID=@ClassID,");
            strSql.Append("StartTime=@StartTime,");
            strSql.Append("EndTime=@EndTime,");
            strSql.Append("OverCount=@OverCount");
            strSql.Append(" where ID=@ID ");
            // Binding is positional, so @ID needs two entries: the first fills the SET clause and
            // the eighth fills the WHERE clause.
            var parameters = new[]{
					new System.Data.OleDb.OleDbParameter("@ID", System.Data.OleDb.OleDbType.Integer,4),
					new System.Data.OleDb.OleDbParameter("@CardID", System.Data.OleDb.OleDbType.VarChar,50),
					new System.Data.OleDb.OleDbParameter("@GoodsID", System.Data.OleDb.OleDbType.Integer,4),
					new System.Data.OleDb.OleDbParameter("@ClassID", System.Data.OleDb.OleDbType.Integer,4),
					new System.Data.OleDb.OleDbParameter("@StartTime", System.Data.OleDb.OleDbType.Date),
					new System.Data.OleDb.OleDbParameter("@EndTime", System.Data.OleDb.OleDbType.Date),
					new System.Data.OleDb.OleDbParameter("@OverCount", System.Data.OleDb.OleDbType.Integer,4),
					new System.Data.OleDb.OleDbParameter("@ID", System.Data.OleDb.OleDbType.Integer,4)};
            parameters[0].Value = model.ID;
            parameters[1].Value = model.CardID;
            parameters[2].Value = model.GoodsID;
            parameters[3].Value = model.ClassID;
            parameters[4].Value = model.StartTime;
            parameters[5].Value = model.EndTime;
            parameters[6].Value = model.OverCount;
            // This value selects the row to update, so the model's ID has to match an existing
            // record.
            parameters[7].Value = model.ID;

            return OleDbHelper.ExecuteSql(strSql.ToString(), parameters);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public override int Delete(int ID)
        {
            // ID is an int, so the concatenation can only produce a numeric literal.
            string sql = "select CardID,TotalCount,OverCount from CardByCount where ID=" + ID;
            var dt = OleDbHelper.Query(sql).Tables[0];
            // Returns 1 without changing anything when no row, or more than one row, has this ID.
            // That is the same value returned after a deletion.
            if (dt.Rows.Count != 1)
            {
                return 1;
            }

            var cardid = dt.Rows[0]["CardID"].ToString();
            // An empty count column reads as DBNull, whose ToString gives an empty string, so
            // int.Parse throws a FormatException here.
            var total = int.Parse(dt.Rows[0]["TotalCount"].ToString());
            var over = int.Parse(dt.Rows[0]["OverCount"].ToString());

            // Reverses the record's counts on the card. For example, TotalCount 10 and OverCount 4
            // lower MemCard's TotalCount by 10 and its OverCount by 4. Doubling quotes turns a
            // card ID of A'1 into the literal 'A''1'.
            var updateSql = "update MemCard set TotalCount=TotalCount-" + total + ",OverCount=OverCount-" + over + " where CardID='" + cardid.Replace("'", "''") + "'";
            var deleteSql = "delete from CardByCount where ID=" + ID;

            // The MemCard update is listed before the delete, and both go to ExecuteSqlTran in a
            // single call.
            OleDbHelper.ExecuteSqlTran(new System.Collections.ArrayList { updateSql, deleteSql });

            return 1;
        }

        /// <summary>
        /// 获取商品分类下和账户相关的计次消费列表
        /// </summary>
        /// <param name="goodsId">商品分类</param>
        /// <param name="cardId">账户</param>
        /// <returns></returns>
        public DataSet GetList(int goodsId, string cardId)
        {
            var strSql = new System.Text.StringBuilder();
            strSql.Append(
                @"select ID,CardID,GoodsID,ClassID,Msg,Money,StartTime,EndTime,TotalCount,OverCount,CreateTime ");
            strSql.Append(" FROM CardByCount WHERE");
            strSql.Append(" Goodsid=" + goodsId);
            // A null cardId throws a NullReferenceException at Replace before any query runs.
            strSql.Append(" and CardId='" + cardId.Replace("'", "''") + "'");
            return OleDbHelper.Query(strSql.ToString());
        }

        /// <summary>
        /// 获取类别下和账户相关的计次消费列表
        /// </summary>
        /// <param name="classId">类别</param>
        /// <param name="cardId">账户</param>
        /// <returns></returns>
        public DataSet GetList(int classId, string cardId, int mark)
        {
            var strSql = new System.Text.StringBuilder();
            strSql.Append(
                @"select ID,CardID,GoodsID,ClassID,Msg,Money,StartTime,EndTime,TotalCount,OverCount,CreateTime ");
            strSql.Append(" FROM CardByCount WHERE");
            // Filters on ClassID where the two-argument overload filters on GoodsID. The extra int
            // parameter is what lets the compiler tell the two overloads apart.
            strSql.Append(" ClassID=" + classId);
            strSql.Append(" and CardId='" + cardId.Replace("'", "''") + "'");
            return OleDbHelper.Query(strSql.ToString());
        }
        /// <summary>
        /// 获取某一类别下的计次优惠列表
        /// </summary>
        /// <param name="goodsId">类别Id</param>
        /// <returns></returns>
        public DataSet GetList(int goodsId)
        {
            var strSql = new System.Text.StringBuilder();
            strSql.Append(
                @"select ID,CardID,GoodsID,ClassID,Msg,Money,StartTime,EndTime,TotalCount,OverCount,CreateTime ");
            strSql.Append(" FROM CardByCount WHERE" );
            // There is no card filter here, so the result holds the matching records for every
            // card.
            strSql.Append(" Goodsid=" + goodsId);
            return OleDbHelper.Query(strSql.ToString());
        }
    }
}
