/*
 * Looks up staff classes by name, lists them with a caller-supplied filter, and deletes a class
 * together with its dependent rows. Delete passes three statements to OleDbHelper as one
 * transaction list, removing the class itself plus the Staff and StaffMoney rows whose ClassID
 * points at it.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.OleDb;
using System.Text;
using Data.Entity;
using DataAccess.Core;
using Fx.DbHelper;
namespace DataAccess.OleDb
{
    /// <summary>
    /// 数据访问类:StaffClass
    /// </summary>
    public class StaffClass : OleDbAccess<ModelStaffClass>, IStaffClass
    {
        public bool Exists(string className)
        {
            var strSql = new StringBuilder();
            strSql.Append("select count(1) from StaffClass");
            strSql.Append(" where ClassName=@ClassName ");
            var parameters = new[] {
					new OleDbParameter("@ClassName", OleDbType.VarChar,50)};
            parameters[0].Value = className;
            return OleDbHelper.Exists(strSql.ToString(), parameters);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public override int Delete(int ID)
        {
            // All three deletes key on the same class ID and are handed over together, so the
            // class and its staff and money rows go in a single transaction call.
            var strSql = "delete from StaffClass where ID=" + ID;
            var strSql1 = "delete from Staff where ClassID=" + ID;
            var strSql2 = "delete from StaffMoney where ClassID=" + ID;
            bool result = OleDbHelper.ExecuteSqlTran(new ArrayList { strSql, strSql1, strSql2 });
            // Maps the transaction's boolean outcome to 1 on success and -1 on failure; the result
            // is not a row count.
            return (!result) ? -1 : 1;
        }

        public DataSet GetList(string strWhere)
        {
            var strSql = new StringBuilder();
            strSql.Append("select ID,ClassName,MoneyType,MoneyLimit,Remark ");
            strSql.Append(" FROM StaffClass ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return OleDbHelper.Query(strSql.ToString());
        }
    }
}
