/*
 * Reads the SysLog table one page at a time and deletes log rows older than a number of days.
 * Paging is handed to OleDbHelper.ExecutePager, newest ID first, with the total matching row count
 * returned through resCount.
 */
using System;
using System.Globalization;
using System.Data;
using System.Data.OleDb;
using Data.Entity;
using DataAccess.Core;
using Fx.DbHelper;
using Fx.Common;
namespace DataAccess.OleDb
{
	/// <summary>
	/// 数据访问类:SysLog
	/// </summary>
	public class SysLog:OleDbAccess<ModelSysLog>,ISysLog
	{
		#region  BasicMethod
        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public DataSet GetList(int PageSize, int PageIndex, string[] strWhere, ref int resCount)
        {
            var Where = "";
            if (strWhere != null)
            {
                for (var i = 0; i < strWhere.Length; i++)
                {
                    var item = strWhere[i];
                    // Conditions are joined with and, e.g. {"A=1","B=2"} becomes "A=1 and B=2"; a
                    // null or empty array leaves whereStr empty.
                    Where += Where == "" ? "" : " and ";
                    Where += item;
                }
            }
            var whereStr = Where == "" ? "" : " where " + Where;
            var pageCount = -1;
            return OleDbHelper.ExecutePager(PageIndex, PageSize, "*", "select * from SysLog", whereStr, "ID desc",
                                            ref pageCount, ref resCount);
        }
        /// <summary>
        /// 清理指定天数之前的日志
        /// </summary>
        /// <returns>影响行数</returns>
        public int ClearLogBeforeDays(int days)
        {
            // The # delimiters mark a date literal; the cutoff is the current time minus days,
            // formatted with the invariant culture.
            var strSql = "delete from syslog where CreateTime < #" + DateTime.Now.AddDays(-days).ToString(CultureInfo.InvariantCulture) + "#";
            return OleDbHelper.ExecuteSql(strSql);
        }
		#endregion  BasicMethod
    }
}
