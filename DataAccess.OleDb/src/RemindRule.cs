/*
 * Stores and edits reminder rules in an OleDb database, and turns the rules that fall due on a
 * given day into RemindLog entries. Add, Update, Delete and GetList send SQL through OleDbHelper.
 * ProcessRemind selects the rules due for the date and first clears any log that rule already has
 * for that date through RemindLog. It then builds an XML body for each rule, filled from the
 * rule's own query when it has one, and writes all inserts in a single transaction at the end.
 * Quote doubles single quotes for values placed straight into those insert strings.
 */
using System;
using System.Collections;
using System.Text;
using System.Data;
using System.Data.OleDb;
using System.Xml;
using Data.Entity;
using DataAccess.Core;
using Fx.DbHelper;

namespace DataAccess.OleDb
{
    /// <summary>
    /// 提醒规则
    /// </summary>
    public class RemindRule : OleDbAccess<ModelRemindRule>, IRemindRule
    {
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public override int Add(ModelRemindRule model)
        {
            var strSql = new StringBuilder();
            strSql.Append("insert into RemindRule(");
            strSql.Append("Title,Content,MemID,[Type],[Date],[Rule],[RuleSql],CreateTime)");
            strSql.Append(" values (");
            strSql.Append("@Title,@Content,@MemID,@Type,@Date,@Rule,@RuleSql,@CreateTime)");
            // OleDb binds parameters by position rather than by name, so this array must keep the
            // same order as the placeholders in the SQL text.
            OleDbParameter[] parameters = {
					new OleDbParameter("@Title", OleDbType.VarChar,50),
					new OleDbParameter("@Content", OleDbType.VarChar,200),
					new OleDbParameter("@MemID", OleDbType.VarChar,255),
					new OleDbParameter("@Type", OleDbType.TinyInt),
					new OleDbParameter("@Date", OleDbType.VarChar,50),
					new OleDbParameter("@Rule", OleDbType.VarChar),
					new OleDbParameter("@RuleSql", OleDbType.VarChar),
					new OleDbParameter("@CreateTime", OleDbType.Date)};
            parameters[0].Value = model.Title;
            parameters[1].Value = model.Content;
            parameters[2].Value = model.MemID;
            parameters[3].Value = model.Type;
            parameters[4].Value = model.Date;
            parameters[5].Value = model.Rule;
            parameters[6].Value = model.RuleSql;
            // CreateTime comes from the clock, so any value set on the model is ignored.
            parameters[7].Value = DateTime.Now;

            return OleDbHelper.ExecuteSql(strSql.ToString(), parameters);
        }


        /// <summary>
        /// Update writes every editable column for the row matching ID and leaves CreateTime
        /// unchanged.
        /// </summary>
        public override int Update(ModelRemindRule model)
        {
            var strSql = new StringBuilder();
            strSql.Append("update RemindRule set ");
            strSql.Append("Title=@Title,");
            strSql.Append("Content=@Content,");
            strSql.Append("MemID=@MemID,");
            strSql.Append("[Type]=@Type,");
            strSql.Append("[Date]=@Date,");
            strSql.Append("[Rule]=@Rule,");
            strSql.Append("RuleSql=@RuleSql");
            strSql.Append(" where ID=@ID ");
            // @ID is last because it appears last in the SQL text, and binding is positional.
            OleDbParameter[] parameters = {
					new OleDbParameter("@Title", OleDbType.VarChar,50),
					new OleDbParameter("@Content", OleDbType.VarChar,200),
					new OleDbParameter("@MemID", OleDbType.VarChar,255),
					new OleDbParameter("@Type", OleDbType.TinyInt),
					new OleDbParameter("@Date", OleDbType.VarChar,50),
					new OleDbParameter("@Rule", OleDbType.VarChar),
					new OleDbParameter("@RuleSql", OleDbType.VarChar),
					new OleDbParameter("@ID", OleDbType.Integer,4)};
            parameters[0].Value = model.Title;
            parameters[1].Value = model.Content;
            parameters[2].Value = model.MemID;
            parameters[3].Value = model.Type;
            parameters[4].Value = model.Date;
            parameters[5].Value = model.Rule;
            parameters[6].Value = model.RuleSql;
            parameters[7].Value = model.ID;
            return OleDbHelper.ExecuteSql(strSql.ToString(), parameters);
        }
        /// <summary>
        /// 删除一条数据
        /// </summary>
        public override int Delete(int ID)
        {
            var strSql = "delete from RemindRule where ID=" + ID;
            var strSql1 = "delete from RemindLog where RuleID=" + ID;
            // Both deletes run in one transaction so a rule's log rows go with it, and the
            // helper's bool result becomes 1 on success and 0 otherwise.
            return !OleDbHelper.ExecuteSqlTran(new ArrayList { strSql, strSql1 }) ? 0 : 1;
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            var strSql = new StringBuilder();
            strSql.Append("select * ");
            strSql.Append(" FROM RemindRule ");
            // A blank or whitespace-only filter returns every row, and strWhere must not be null
            // because Trim is called on it.
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return OleDbHelper.Query(strSql.ToString());
        }

        /// <summary>
        /// 处理每天的提醒规则
        /// </summary>
        /// <param name="dateTime">指定当前日期</param>
        public void ProcessRemind(DateTime dateTime)
        {
            // Type 0 is a one-off date, 1 is every day, 2 is weekdays in a comma list and 3 is
            // days of the month in a comma list. The like pattern needs commas on both sides, so
            // Date must be stored like ",1,3,5,".
            var sql = "select * from RemindRule where (Type=0 and Date='{0}')  or type = 1 or (type = 2 and Date like '%,{1},%') or (type = 3 and Date like '%,{2},%')";
            // Sunday maps to 7 instead of 0, giving Monday 1 through Sunday 7, so Sunday the 14th
            // fills {1} with 7 and {2} with 14.
            sql = string.Format(sql, dateTime.ToShortDateString(), (dateTime.DayOfWeek == DayOfWeek.Sunday ? 7 : (int)dateTime.DayOfWeek).ToString(), (dateTime.Day).ToString());
            var dt = OleDbHelper.Query(sql).Tables[0];
            var arrayList = new ArrayList();
            var xmlDoc = new XmlDocument();
            foreach (DataRow dr in dt.Rows)
            {
                // The old log for this rule and date is deleted immediately, outside the final
                // transaction, so rerunning a day replaces entries instead of duplicating them.
                if (new RemindLog().Exists(int.Parse(dr["ID"].ToString()), dateTime))
                {
                    new RemindLog().Delete(int.Parse(dr["ID"].ToString()), dateTime);
                }
                var ruleSql = dr["RuleSql"].ToString();
                var rule = dr["Rule"].ToString();
                // With no RuleSql, the log body holds only the rule's Content text.
                if (ruleSql == "")
                {
                    var xml = "<root><content>" + dr["Content"].ToString() + "</content></root>";
                    arrayList.Add(string.Format("insert into RemindLog(RuleID,Title,Content,CreateTime) values({0},'{1}','{2}','{3}')", dr["ID"].ToString(), Quote(dr["Title"].ToString()), Quote(xml), dateTime.ToShortDateString()));
                }
                else
                {
                    // The Show attribute of Rule's root holds alternating alias and expression
                    // items. For example, "Name|u.UserName|Age|u.Age" becomes "u.UserName as
                    // Name,u.Age as Age", which then replaces #Field# in RuleSql.
                    xmlDoc.LoadXml(rule);
                    var fieldInfos = xmlDoc.DocumentElement.Attributes["Show"].InnerText.Split("|".ToCharArray());
                    var fields = new StringBuilder();
                    // The loop reads items in pairs and expects an even count.
                    for (var i = 0; i < fieldInfos.Length; i += 2)
                    {
                        fields.AppendFormat("{0} as {1}", fieldInfos[i + 1], fieldInfos[i]);
                        if (i != fieldInfos.Length - 2)
                        {
                            fields.Append(",");
                        }
                    }
                    ruleSql = ruleSql.Replace("#Field#", fields.ToString());
                    var dt1 = OleDbHelper.Query(ruleSql).Tables[0];
                    var col = new StringBuilder();
                    // Each result row becomes an R element with one C element per column, holding
                    // the column name and the escaped value.
                    foreach (DataRow dr1 in dt1.Rows)
                    {
                        col.Append("<R>");
                        foreach (DataColumn dc in dt1.Columns)
                        {
                            col.AppendFormat("<C Text=\"{0}\" Value=\"{1}\" />", dc.ColumnName, System.Security.SecurityElement.Escape(dr1[dc.ColumnName].ToString()));
                        }
                        col.Append("</R>");
                    }
                    var xml2 = "<root><content>" + dr["Content"].ToString() + "</content>" + col + "</root>";
                    // This branch formats the date as yyyy/MM/dd with literal slashes, while the
                    // other branch uses the culture-dependent short date string.
                    arrayList.Add(string.Format("insert into RemindLog(RuleID,Title,Content,CreateTime) values({0},'{1}','{2}','{3}')", dr["ID"].ToString(), Quote(dr["Title"].ToString()), Quote(xml2), dateTime.ToString("yyyy'/'MM'/'dd")));

                }
            }
            // All inserts are committed together, and the helper's result is not checked.
            OleDbHelper.ExecuteSqlTran(arrayList);
        }

        private static string Quote(string value)
        {
            // Doubling single quotes lets a value sit inside a '...' literal, and null passes
            // through as null.
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
