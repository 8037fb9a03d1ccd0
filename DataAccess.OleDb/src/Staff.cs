/*
 * Answers two questions about the Staff table through OleDbHelper: whether a staff name exists,
 * optionally narrowed by an extra condition, and which rows match a caller-supplied filter.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.OleDb;
using Data.Entity;
using DataAccess.Core;
using Fx.DbHelper;
namespace DataAccess.OleDb
{
	/// <summary>
	/// 数据访问类:Staff
	/// </summary>
	public class Staff:OleDbAccess<ModelStaff>,IStaff
	{
		#region  BasicMethod
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        /// <param name="staffName">员工名称</param>
        /// <param name="where">SQL条件查询</param>
        public bool Exists(string staffName, string where)
        {
            var strSql = new StringBuilder();
            strSql.Append("select count(1) from Staff");
            strSql.Append(" where [Name]=@Name ");
            // Only the empty string skips the extra clause; any other text is appended as raw SQL
            // after an and, e.g. "ClassID=3" gives "where [Name]=@Name and ClassID=3".
            if (@where != "")
            {
                strSql.Append(" and " + @where);
            }
            var parameters = new[] {
					new OleDbParameter("@Name", OleDbType.VarChar,50)};
            parameters[0].Value = staffName;
            return OleDbHelper.Exists(strSql.ToString(), parameters);
        }

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			var strSql=new StringBuilder();
			strSql.Append("select ID,ClassID,Name,Sex,Telephone,Address,Remark ");
			strSql.Append(" FROM Staff ");
			// A whitespace-only filter counts as no filter; strWhere must not be null because Trim
			// is called on it.
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			return OleDbHelper.Query(strSql.ToString());
		}

		#endregion  BasicMethod
    }
}
