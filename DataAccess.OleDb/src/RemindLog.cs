/*
 * Checks, deletes and lists RemindLog rows through OleDbHelper, matching each row by rule ID and
 * by the day in CreateTime. Exists and Delete bind parameters, while the single-date GetList puts
 * the date straight into the SQL text. The paged GetList passes the caller's filter array through
 * to the helper's count and page queries.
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
    /// 数据访问类:RemindLog
    /// </summary>
    public class RemindLog : IRemindLog
    {
        #region IRemindLog 成员

        public bool Exists(int ruleID, DateTime date)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) from RemindLog");
            strSql.Append(" where RuleID=@RuleID and CreateTime=@CreateTime");
            OleDbParameter[] parameters = {
					new OleDbParameter("@RuleID", OleDbType.Integer,4),
                    new OleDbParameter("@CreateTime",OleDbType.Date)};

            parameters[0].Value = ruleID;
            // The quoted slashes force a '/' separator whatever the current culture uses, and the
            // time of day is dropped, so matching relies on CreateTime holding only a date.
            parameters[1].Value = date.ToString("yyyy'/'MM'/'dd");
                
            return OleDbHelper.Exists(strSql.ToString(), parameters);
        }

        public void Delete(int RuleID, DateTime date)
        {
            string sql = "delete from RemindLog where RuleID=@RuleID and CreateTime=@CreateTime";
            OleDbParameter[] parameters = {
					new OleDbParameter("@RuleID", OleDbType.Integer,4),
                    new OleDbParameter("@CreateTime",OleDbType.Date)};
            parameters[0].Value = RuleID;
            // Same date formatting as Exists, so Delete removes the same rows that Exists counts.
            parameters[1].Value = date.ToString("yyyy'/'MM'/'dd");
            OleDbHelper.ExecuteSql(sql, parameters);
        }

        public DataSet GetList(DateTime dateTime)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT * ");
            strSql.Append(" FROM RemindLog ");
            // The date goes inside # delimiters in the same format as the bound methods, so all
            // three match the same rows.
            strSql.Append(" WHERE CreateTime=#" + dateTime.ToString("yyyy'/'MM'/'dd") + "#");
            strSql.Append(" Order By ID desc");
            return OleDbHelper.Query(strSql.ToString());
        }

        #endregion

        #region IPageable 成员

        public DataSet GetList(int PageSize, int PageIndex, string[] strWhere, out int resCount)
        {
            string strTable = "RemindLog";
            string[] strCol = { "*" };
            // The total is filled before the page query, using the same filter array, so both
            // apply the same conditions.
            resCount = OleDbHelper.GetTableTotal(strTable, strWhere, PageSize);
            return OleDbHelper.GetTable(strTable, strCol, strWhere, "ID", false, PageSize, PageIndex);
        }

        #endregion
    }
}
