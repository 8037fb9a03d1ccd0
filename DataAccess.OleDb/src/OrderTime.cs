/*
 * Stores and reads OrderTime records, each tied to a card and, through ServiceID, to a
 * TimingService row. Add inserts a record. Update closes the card's open record (State=0) by
 * writing its state and out-time fields. Exists reports whether a card already has an open record.
 * GetList and GetModel read records back, and Delete removes one by ID. Every statement goes
 * through the static OleDbHelper, so this class holds no connection or other state between calls.
 */
using System;
using System.Data;
using System.Text;
using System.Data.OleDb;
using Fx.DbHelper;
using Data.Entity;
using DataAccess.Core;

namespace DataAccess.OleDb
{
    /// <summary>
    /// 数据访问类:OrderTime
    /// </summary>
    public class OrderTime : IOrderTime
    {

        #region IOrderTime 成员

        /// <summary>
        /// Inserts one row. The affected-row count that ExecuteSql returns is not passed back, so
        /// the caller cannot tell from this method whether the insert succeeded.
        /// </summary>
        public void Add(ModelOrderTime model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OrderTime(");
            strSql.Append("OrderCode,CardID,CardName,CardType,MarchTime,State,StartID,StartName,CreateTime,ServiceID)");
            strSql.Append(" values (");
            strSql.Append("@OrderCode,@CardID,@CardName,@CardType,@MarchTime,@State,@StartID,@StartName,@CreateTime,@ServiceID)");
            // The OleDb provider binds parameters by position, not by name, so this array must
            // stay in the same order as the placeholders in the values list above.
            OleDbParameter[] parameters = {
					new OleDbParameter("@OrderCode", OleDbType.VarChar,255),
					new OleDbParameter("@CardID", OleDbType.VarChar,255),
					new OleDbParameter("@CardName", OleDbType.VarChar,255),
					new OleDbParameter("@CardType", OleDbType.Integer,4),
					new OleDbParameter("@MarchTime", OleDbType.Date),
					new OleDbParameter("@State", OleDbType.Integer,4),
					new OleDbParameter("@StartID", OleDbType.Integer,4),
					new OleDbParameter("@StartName", OleDbType.VarChar,255),
					new OleDbParameter("@CreateTime", OleDbType.Date),
                    new OleDbParameter("@ServiceID", OleDbType.Integer,4)};
            // Values are passed through unchanged; unlike Update, no null here is replaced with
            // DBNull or an empty string.
            parameters[0].Value = model.OrderCode;
            parameters[1].Value = model.CardID;
            parameters[2].Value = model.CardName;
            parameters[3].Value = model.CardType;
            parameters[4].Value = model.MarchTime;
            parameters[5].Value = model.State;
            parameters[6].Value = model.StartID;
            parameters[7].Value = model.StartName;
            parameters[8].Value = model.CreateTime;
            parameters[9].Value = model.ServiceID;
            OleDbHelper.ExecuteSql(strSql.ToString(),parameters);
        }

        public bool Update(ModelOrderTime model)
        {
            // Only rows for this card with State=0 are touched. If model.State is nonzero, the row
            // leaves that set, so a second call for the same card matches nothing and returns
            // false. If several open rows exist for the card, all of them are updated.
            string strSql = "update OrderTime set State=@State,OutTime=@OutTime,OutID=@OutID,OutName=@OutName where CardID=@CardID and State=0 ";
            // The order follows the placeholders as they appear in the statement, so @CardID,
            // which is used in the where clause, comes last.
            OleDbParameter[] parameters = {
					new OleDbParameter("@State", OleDbType.Integer,4),
					new OleDbParameter("@OutTime", OleDbType.Date),
					new OleDbParameter("@OutID", OleDbType.Integer,4),
					new OleDbParameter("@OutName", OleDbType.VarChar,255),
					new OleDbParameter("@CardID", OleDbType.VarChar,255)};
            parameters[0].Value = model.State;
            // Boxing to object lets ?? work; a null OutTime is sent as a database null instead of
            // a value.
            parameters[1].Value = (object)model.OutTime ?? DBNull.Value;
            parameters[2].Value = model.OutID;
            parameters[3].Value = model.OutName ?? String.Empty;
            // A null CardID becomes an empty string, which matches only rows whose CardID is
            // actually empty.
            parameters[4].Value = model.CardID ?? String.Empty;
            int iResult = OleDbHelper.ExecuteSql(strSql, parameters);
            return iResult > 0;
        }

        /// <summary>
        /// Joins the strWhere fragments with " and ". For example, {"State=0", "CardID='A1'"} gives
        /// " where State=0 and CardID='A1'". A null or empty array gives no where clause. The total
        /// row count comes back through resCount; the page count is filled in but then dropped.
        /// </summary>
        public DataSet GetList(int PageSize, int PageIndex, string[] strWhere, ref int resCount)
        {
            string where = "";
            if (strWhere != null)
            {
                foreach (string s in strWhere)
                {
                    where += where == "" ? "" : " and ";
                    where += s;
                }
            }
            string sWhere = where == "" ? "" : " where "+where;
            int pageCount = -1;
            // The joined select is handed to the pager as its source, and rows are sorted by ID in
            // descending order. The inner join leaves out any OrderTime row whose ServiceID has no
            // TimingService match.
            return OleDbHelper.ExecutePager(PageIndex, PageSize, "*",
                "select OrderTime.*, TimingService.ServiceName from OrderTime inner join TimingService on OrderTime.ServiceID = TimingService.ID",
                sWhere, "ID desc", ref pageCount, ref resCount);
        }

        /// <summary>
        /// Returns true only when a row with this ID existed and was removed.
        /// </summary>
        public bool Delete(int ID)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OrderTime ");
            strSql.Append(" where ID=@ID ");
            OleDbParameter[] parameters = {
					new OleDbParameter("@ID", OleDbType.Integer,4)};
            parameters[0].Value = ID;

            int iResult = OleDbHelper.ExecuteSql(strSql.ToString(), parameters);
            return iResult > 0;
        }

        /// <summary>
        /// Returns 1 when the card has no open (State=0) record and -1 when it has at least one. A
        /// null cardId is treated as empty, and single quotes are doubled so the value stays one
        /// literal; for example, A'1 becomes 'A''1'.
        /// </summary>
        public int Exists(string cardId)
        {
            string strSql = String.Format("select count(1) from OrderTime where CardID = '{0}' and  State=0 ", (cardId ?? String.Empty).Replace("'", "''"));
            object obj = OleDbHelper.GetSingle(strSql);
            // Both a null result and a count of "0" mean no open record exists.
            if (obj == null || obj.ToString() == "0")
            {
                return 1;
            }
            else
            {
                return -1;
            }
        }

        /// <summary>
        /// Returns null when no row has this ID. Otherwise it copies each column into a new model,
        /// and any null column leaves that property at its default.
        /// </summary>
        public ModelOrderTime GetModel(int ID)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select ID,OrderCode,CardID,CardName,CardType,MarchTime,State,OutTime,StartID,StartName,OutID,OutName,Remark,CreateTime,ServiceID from OrderTime ");
            strSql.Append(" where ID=@ID ");
            OleDbParameter[] parameters = {
					new OleDbParameter("@ID", OleDbType.Integer,4)};
            parameters[0].Value = ID;

            ModelOrderTime model = new ModelOrderTime();
            DataSet ds = OleDbHelper.Query(strSql.ToString(), parameters);
            if (ds.Tables[0].Rows.Count > 0)
            {
                DataRow dr = ds.Tables[0].Rows[0];
                // DBNull.Value.ToString() returns an empty string, so this check and the ones like
                // it skip null columns before int.Parse or DateTime.Parse run.
                if (dr["ID"].ToString() != "")
                {
                    model.ID = int.Parse(dr["ID"].ToString());
                }
                model.OrderCode = dr["OrderCode"].ToString();
                model.CardID = dr["CardID"].ToString();
                model.CardName = dr["CardName"].ToString();
                if (dr["CardType"].ToString() != "")
                {
                    model.CardType = int.Parse(dr["CardType"].ToString());
                }
                if (dr["MarchTime"].ToString() != "")
                {
                    // The date is turned into text with the current culture and then parsed back
                    // with the same culture.
                    model.MarchTime = DateTime.Parse(dr["MarchTime"].ToString());
                }
                if (dr["State"].ToString() != "")
                {
                    model.State = int.Parse(dr["State"].ToString());
                }
                if (dr["OutTime"].ToString() != "")
                {
                    model.OutTime = DateTime.Parse(dr["OutTime"].ToString());
                }
                if (dr["StartID"].ToString() != "")
                {
                    model.StartID = int.Parse(dr["StartID"].ToString());
                }
                model.StartName = dr["StartName"].ToString();
                if (dr["OutID"].ToString() != "")
                {
                    model.OutID = int.Parse(dr["OutID"].ToString());
                }
                model.OutName = dr["OutName"].ToString();
                model.Remark = dr["Remark"].ToString();
                if (dr["CreateTime"].ToString() != "")
                {
                    model.CreateTime = DateTime.Parse(dr["CreateTime"].ToString());
                }
                // ServiceID is tested against DBNull directly and converted with Convert.ToInt32,
                // without going through a string.
                if (dr["ServiceID"] != DBNull.Value)
                {
                    model.ServiceID = Convert.ToInt32(dr["ServiceID"]);
                }
                return model;
            }
            else
            {
                return null;
            }
        }

        #endregion
    }
}
