/*
 * Writes and reads point-change log entries. Add inserts one PointLog row with bound parameters.
 * GetList joins PointLog to MemCard on CardID, adds the card's CardmianID column, and returns the
 * result as a DataSet.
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
    /// 数据访问类:PointLog
    /// </summary>
    public class PointLog : IPointLog
    {

        #region IPointLog 成员

        public void Add(ModelAdPointLog model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into PointLog(");
            strSql.Append("CardID,MemName,Point,Type,Info,CreateTime,MasterID,MasterName)");
            strSql.Append(" values (");
            strSql.Append("@CardID,@MemName,@Point,@Type,@Info,@CreateTime,@MasterID,@MasterName)");

            // Parameters bind by position, so their order must match the column list; MasterName
            // is sized 50, unlike the other text fields, which are 255.
            OleDbParameter[] parameters = {
					new OleDbParameter("@CardID", OleDbType.VarChar,255),
					new OleDbParameter("@MemName", OleDbType.VarChar,255),
					new OleDbParameter("@Point", OleDbType.Decimal),
					new OleDbParameter("@Type", OleDbType.Integer,4),
					new OleDbParameter("@Info", OleDbType.VarChar,255),
					new OleDbParameter("@CreateTime", OleDbType.Date),
					new OleDbParameter("@MasterID", OleDbType.Integer,4),
					new OleDbParameter("@MasterName", OleDbType.VarChar,50)};
            parameters[0].Value = model.CardID;
            // Only MemName has its null replaced with an empty string; the other values are passed
            // as they are.
            parameters[1].Value = model.MemName ?? String.Empty;

            parameters[2].Value = model.Point;
            parameters[3].Value = model.Type;
            parameters[4].Value = model.Info;
            parameters[5].Value = model.CreateTime;
            parameters[6].Value = model.MasterID;
            parameters[7].Value = model.MasterName;
            OleDbHelper.ExecuteSql(strSql.ToString(), parameters);
        }

        /// <summary>
        /// strWhere must not be null, because Trim would throw on it. A blank string returns every
        /// joined row. Any other text is appended verbatim after "where". The inner join leaves out
        /// log rows whose CardID has no MemCard row.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select PointLog.ID,PointLog.CardID,PointLog.MemName,PointLog.Point,PointLog.Type,PointLog.Info,PointLog.CreateTime,PointLog.MasterID,PointLog.MasterName,MemCard.CardmianID ");
            strSql.Append(" FROM PointLog INNER JOIN MemCard on PointLog.CardID=MemCard.CardID ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return OleDbHelper.Query(strSql.ToString());
        }

        #endregion
    }
}
