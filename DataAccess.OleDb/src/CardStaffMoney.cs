/*
 * Records money amounts against staff members in the CardStaffMoney table and lists them. Add
 * inserts one row with OleDb parameters. The two list methods join Staff to show the staff name
 * and append the caller's filter text unchanged as the where clause.
 */
using System;
using System.Data;
using System.Text;
using Data.Entity;
using DataAccess.Core;
using Fx.DbHelper;
using System.Linq;

namespace DataAccess.OleDb
{
    /// <summary>
    /// 数据访问类:CardStaffMoney
    /// </summary>
    internal class CardStaffMoney : ICardStaffMoney
    {
        /// <summary>
        /// 增加一条数据
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public bool Add(ModelCardStaffMoney model)
        {
            var strSql = new StringBuilder();
            strSql.Append("insert into CardStaffMoney(");
            strSql.Append("StaffID,CreateTime,StaffMoney)");
            strSql.Append(" values (");
            strSql.Append("@StaffID,@CreateTime,@StaffMoney)");
            // OLE DB binds these parameters by position rather than by name, so the array order
            // must match the order of the placeholders in the values list.
            var parameters = new[]{
					new System.Data.OleDb.OleDbParameter("@StaffID", System.Data.OleDb.OleDbType.Integer,4),
					new System.Data.OleDb.OleDbParameter("@CreateTime", System.Data.OleDb.OleDbType.Date),
					new System.Data.OleDb.OleDbParameter("@StaffMoney",System.Data.OleDb.OleDbType.Decimal)};
            parameters[0].Value = model.StaffID;
            parameters[1].Value = model.CreateTime;
            parameters[2].Value = model.StaffMoney;

            // The result is true when at least one row was inserted.
            return OleDbHelper.ExecuteSql(strSql.ToString(), parameters) > 0;
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            var strSql = new StringBuilder();
            strSql.AppendLine(@"select m.ID, m.StaffID, s.Name as StaffName, CreateTime,StaffMoney");
            strSql.AppendLine(@"from CardStaffMoney m");
            strSql.AppendLine(@"inner join Staff s on m.StaffID = s.ID");
            // An empty or all-whitespace filter leaves out the where clause. A null filter throws
            // at Trim.
            if (strWhere.Trim() != "")
            {
                strSql.AppendLine(" where " + strWhere);
            }
            return OleDbHelper.Query(strSql.ToString());
        }
        /// <summary>
        /// 获得数据列表 优惠之后(dataset)
        /// </summary>
        public DataSet GetListC(string strWhere)
        {
            var strSql = new StringBuilder();
            // The left join keeps rows whose StaffID has no Staff row, with StaffName null.
            // GetList's inner join drops those rows.
            strSql.Append(
                @"select CardStaffMoney.CreateTime,CardStaffMoney.StaffMoney, Staff.Name as StaffName from (CardStaffMoney left join Staff on CardStaffMoney.StaffID=Staff.ID)");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return OleDbHelper.Query(strSql.ToString());
        }

    }
}
