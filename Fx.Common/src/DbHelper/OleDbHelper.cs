/*
 * Runs SQL against the database set up in DBConstConfig, creating a fresh connection for each call
 * from a provider factory that is looked up once and then reused. Every query path goes through
 * PrepareCommand, which opens the connection, attaches the optional transaction and copies caller
 * parameters into provider-made ones. Single-statement methods log failures to ErrorLog and
 * rethrow, whereas the transaction methods log, roll back and return false. Paging asks for the
 * top rows up to the end of the wanted page and lets the data adapter skip the earlier ones.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.Common;
using Fx.Common;

namespace Fx.DbHelper
{
    /// <summary>
    /// Access 数据库访问类。
    /// 通过 DbProviderFactories 取得数据提供程序(DBConstConfig.ProviderName)，连接字符串为 DBConstConfig.ConnectionString。
    /// 参数传 OleDbParameter[](按 DbParameter 接收)：OLE DB 按位置绑定参数，参数值按数组顺序交给提供程序，名称不起作用。
    /// </summary>
    public static class OleDbHelper
    {
        /// <summary>
        /// Filled by Factory on first use and reused afterwards.
        /// </summary>
        private static DbProviderFactory factory;

        private static DbProviderFactory Factory
        {
            get
            {
                if (factory == null)
                {
                    factory = DbProviderFactories.GetFactory(DBConstConfig.ProviderName);
                }
                return factory;
            }
        }

        private static DbConnection CreateConnection()
        {
            // Each call returns a new, closed connection; PrepareCommand or the transaction
            // methods open it, and the callers' using blocks close it.
            DbConnection connection = Factory.CreateConnection();
            connection.ConnectionString = DBConstConfig.ConnectionString;
            return connection;
        }

        #region 执行简单SQL语句

        /// <summary>
        /// 执行SQL语句，返回影响的记录数
        /// </summary>
        public static int ExecuteSql(string sql)
        {
            // Null means PrepareCommand adds no parameters.
            return ExecuteSql(sql, null);
        }

        /// <summary>
        /// 执行带参数的SQL语句，返回影响的记录数
        /// </summary>
        public static int ExecuteSql(string sql, params DbParameter[] parameters)
        {
            // Connection and command are disposed when the statement finishes or fails, so no
            // connection is kept between calls.
            using (DbConnection connection = CreateConnection())
            using (DbCommand cmd = connection.CreateCommand())
            {
                try
                {
                    PrepareCommand(cmd, connection, null, sql, parameters);
                    return cmd.ExecuteNonQuery();
                }
                catch (Exception e)
                {
                    // Logs the message together with the SQL text, then rethrows so the caller
                    // still sees the original exception.
                    ErrorLog.Add("数据库", e.Message + "\nSQL:" + sql, "Fx.DbHelper.OleDbHelper.ExecuteSql");
                    throw;
                }
            }
        }

        /// <summary>
        /// 执行多条SQL语句，实现数据库事务。成功返回 true，失败回滚并返回 false
        /// </summary>
        /// <param name="sqlList">多条SQL语句(string 或 StringBuilder)</param>
        public static bool ExecuteSqlTran(ArrayList sqlList)
        {
            return ExecuteSqlTran(sqlList, null);
        }

        /// <summary>
        /// 执行多条SQL语句，实现数据库事务。每执行一条调用一次 progress(已执行条数)
        /// </summary>
        public static bool ExecuteSqlTran(ArrayList sqlList, Action<int> progress)
        {
            // A null or empty list counts as success and no connection is opened.
            if (sqlList == null || sqlList.Count == 0)
            {
                return true;
            }
            // Declared outside the loop so the catch block can log the statement that was running
            // when the failure happened.
            string sql = "";
            using (DbConnection connection = CreateConnection())
            {
                // Opened here because BeginTransaction needs an open connection; PrepareCommand
                // then finds it open and leaves it alone.
                connection.Open();
                using (DbTransaction trans = connection.BeginTransaction())
                using (DbCommand cmd = connection.CreateCommand())
                {
                    try
                    {
                        for (int i = 0; i < sqlList.Count; i++)
                        {
                            // Items go through ToString, so both string and StringBuilder work;
                            // null or blank items are skipped but still counted for progress.
                            sql = sqlList[i] == null ? "" : sqlList[i].ToString();
                            if (sql.Trim().Length > 0)
                            {
                                PrepareCommand(cmd, connection, trans, sql, null);
                                cmd.ExecuteNonQuery();
                            }
                            if (progress != null)
                            {
                                // Reports the 1-based count of items processed: after the third of
                                // five items progress receives 3, whether or not that item held
                                // SQL.
                                progress(i + 1);
                            }
                        }
                        trans.Commit();
                        return true;
                    }
                    catch (Exception e)
                    {
                        // Undoes every statement run so far in this call; the exception is not
                        // rethrown, so callers see only false and the reason is in the log.
                        trans.Rollback();
                        ErrorLog.Add("数据库", e.Message + "\nSQL:" + sql, "Fx.DbHelper.OleDbHelper.ExecuteSqlTran");
                        return false;
                    }
                }
            }
        }

        /// <summary>
        /// 执行多条带参数的SQL语句，实现数据库事务。成功返回 true，失败回滚并返回 false
        /// </summary>
        /// <param name="sqlList">DictionaryEntry 的列表，Key 为SQL语句(string 或 StringBuilder)，Value 为 OleDbParameter[] 或 null</param>
        public static bool ExecuteSqlTranPara(ArrayList sqlList)
        {
            if (sqlList == null || sqlList.Count == 0)
            {
                return true;
            }
            string sql = "";
            using (DbConnection connection = CreateConnection())
            {
                connection.Open();
                using (DbTransaction trans = connection.BeginTransaction())
                using (DbCommand cmd = connection.CreateCommand())
                {
                    try
                    {
                        // Every item must be a DictionaryEntry; any other item fails the cast,
                        // which the catch handles like a statement error.
                        foreach (DictionaryEntry entry in sqlList)
                        {
                            sql = entry.Key.ToString();
                            // A Value that is not a DbParameter[], including null, becomes null
                            // through as, so that statement runs without parameters; the one
                            // command is reused because PrepareCommand clears its parameters each
                            // time.
                            PrepareCommand(cmd, connection, trans, sql, entry.Value as DbParameter[]);
                            cmd.ExecuteNonQuery();
                        }
                        trans.Commit();
                        return true;
                    }
                    catch (Exception e)
                    {
                        trans.Rollback();
                        ErrorLog.Add("数据库", e.Message + "\nSQL:" + sql, "Fx.DbHelper.OleDbHelper.ExecuteSqlTranPara");
                        return false;
                    }
                }
            }
        }

        /// <summary>
        /// 执行一条计算查询结果语句，返回查询结果(第一行第一列)；没有结果或为 DBNull 时返回 null
        /// </summary>
        public static object GetSingle(string sql)
        {
            // Null or blank text returns null without touching the database.
            if (string.IsNullOrEmpty(sql) || sql.Trim() == "")
            {
                return null;
            }
            return GetSingle(sql, null);
        }

        private static object GetSingle(string sql, DbParameter[] parameters)
        {
            using (DbConnection connection = CreateConnection())
            using (DbCommand cmd = connection.CreateCommand())
            {
                try
                {
                    PrepareCommand(cmd, connection, null, sql, parameters);
                    object obj = cmd.ExecuteScalar();
                    // Both "no rows" (null) and a database NULL in the first cell become null, so
                    // callers cannot tell them apart.
                    if (obj == null || obj == DBNull.Value)
                    {
                        return null;
                    }
                    return obj;
                }
                catch (Exception e)
                {
                    ErrorLog.Add("数据库", e.Message + "\nSQL:" + sql, "Fx.DbHelper.OleDbHelper.GetSingle");
                    throw;
                }
            }
        }

        /// <summary>
        /// 是否存在：第一行第一列不为空且不为0
        /// </summary>
        public static bool Exists(string sql)
        {
            return Exists(sql, null);
        }

        /// <summary>
        /// 是否存在(带参数)：第一行第一列不为空且不为0
        /// </summary>
        public static bool Exists(string sql, params DbParameter[] parameters)
        {
            // Goes to the private overload, so a blank sql reaches the database and errors are
            // logged and rethrown.
            object obj = GetSingle(sql, parameters);
            if (obj == null)
            {
                return false;
            }
            // Numeric results count as true only when non-zero, e.g. count(*) of 0 gives false and
            // 3 gives true; any other non-null type, such as a string or a date, gives true.
            switch (Type.GetTypeCode(obj.GetType()))
            {
                case TypeCode.Byte:
                case TypeCode.SByte:
                case TypeCode.Int16:
                case TypeCode.UInt16:
                case TypeCode.Int32:
                case TypeCode.UInt32:
                case TypeCode.Int64:
                case TypeCode.UInt64:
                case TypeCode.Single:
                case TypeCode.Double:
                case TypeCode.Decimal:
                    return Convert.ToDecimal(obj) != 0;
                default:
                    return true;
            }
        }

        /// <summary>
        /// 执行查询语句，返回DataSet(结果在 Tables[0])
        /// </summary>
        public static DataSet Query(string sql)
        {
            return Query(sql, null);
        }

        /// <summary>
        /// 执行带参数的查询语句，返回DataSet(结果在 Tables[0])
        /// </summary>
        public static DataSet Query(string sql, params DbParameter[] parameters)
        {
            using (DbConnection connection = CreateConnection())
            using (DbCommand cmd = connection.CreateCommand())
            {
                try
                {
                    PrepareCommand(cmd, connection, null, sql, parameters);
                    // Rows land in a table named "ds", which is Tables[0] because the DataSet
                    // starts empty.
                    DataSet ds = new DataSet();
                    DbDataAdapter da = Factory.CreateDataAdapter();
                    da.SelectCommand = cmd;
                    da.Fill(ds, "ds");
                    return ds;
                }
                catch (Exception e)
                {
                    ErrorLog.Add("数据库", e.Message + "\nSQL:" + sql, "Fx.DbHelper.OleDbHelper.Query");
                    throw;
                }
            }
        }

        #endregion

        #region 分页

        /// <summary>
        /// 分页查询
        /// </summary>
        /// <param name="pageIndex">页码，0和1都是第一页，超过总页数时取最后一页</param>
        /// <param name="pageSize">每页条数</param>
        /// <param name="fields">显示的字段，如 *</param>
        /// <param name="query">查询语句，如 select * from Goods</param>
        /// <param name="where">条件，为空或以 " where " 开头</param>
        /// <param name="orderBy">排序，如 ID desc</param>
        /// <param name="pageCount">总页数</param>
        /// <param name="recordCount">总记录数</param>
        public static DataSet ExecutePager(int pageIndex, int pageSize, string fields, string query, string where, string orderBy, ref int pageCount, ref int recordCount)
        {
            // 作为子查询，排序字段在联接查询中也不会有歧义
            string from = " from (" + query + " " + where + ") t";
            // Counts over the same subquery the page is cut from, so recordCount matches the paged
            // rows; a null result converts to 0.
            recordCount = Convert.ToInt32(GetSingle("select count(*)" + from));
            // fields must not start with select, since Page adds "select top n"; fields "*" with
            // orderBy "ID desc" gives "select top n * from (...) t order by ID desc".
            return Page(fields + from + " order by " + orderBy, recordCount, pageIndex, pageSize, out pageCount);
        }

        /// <summary>
        /// 满足条件的总记录数
        /// </summary>
        /// <param name="table">表名</param>
        /// <param name="where">条件，多个条件以 and 连接</param>
        /// <param name="pageSize">每页条数(未用)</param>
        public static int GetTableTotal(string table, string[] where, int pageSize)
        {
            // With no usable conditions every row is counted.
            return Convert.ToInt32(GetSingle("select count(*) from " + table + Where(where)));
        }

        /// <summary>
        /// 分页取表中数据
        /// </summary>
        /// <param name="table">表名</param>
        /// <param name="columns">字段</param>
        /// <param name="where">条件，多个条件以 and 连接</param>
        /// <param name="orderField">排序字段</param>
        /// <param name="ascending">true 升序 false 降序</param>
        /// <param name="pageSize">每页条数</param>
        /// <param name="pageIndex">页码，0和1都是第一页</param>
        public static DataSet GetTable(string table, string[] columns, string[] where, string orderField, bool ascending, int pageSize, int pageIndex)
        {
            // A null or empty columns array selects all fields.
            string fields = columns == null || columns.Length == 0 ? "*" : string.Join(",", columns);
            int recordCount = GetTableTotal(table, where, pageSize);
            int pageCount;
            // orderField goes straight into the order by clause, followed by asc or desc from
            // ascending.
            return Page(fields + " from " + table + Where(where) + " order by " + orderField + (ascending ? " asc" : " desc"),
                recordCount, pageIndex, pageSize, out pageCount);
        }

        private static string Where(string[] where)
        {
            // Gives "" when no condition has text, otherwise a string beginning " where " that
            // appends right after the table name: {"A=1", "", "B=2"} gives " where A=1 and B=2".
            string result = "";
            if (where != null)
            {
                foreach (string item in where)
                {
                    if (!string.IsNullOrEmpty(item) && item.Trim() != "")
                    {
                        result += (result == "" ? " where " : " and ") + item;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// 取第 pageIndex 页：select top (到本页末的条数) + sql，再跳过前面各页
        /// </summary>
        private static DataSet Page(string sql, int recordCount, int pageIndex, int pageSize, out int pageCount)
        {
            // Non-positive page sizes fall back to 10, which also keeps the division below from
            // being by zero.
            if (pageSize <= 0)
            {
                pageSize = 10;
            }
            // Ceiling division: 25 records with pageSize 10 gives (25+9)/10 = 3 pages, and 0
            // records gives 0 pages.
            pageCount = (recordCount + pageSize - 1) / pageSize;
            // A page past the end is pulled back to the last one; with 0 pages the next check then
            // raises it to 1.
            if (pageIndex > pageCount)
            {
                pageIndex = pageCount;
            }
            if (pageIndex < 1)
            {
                pageIndex = 1;
            }
            // Asks for every row up to the end of the wanted page: page 3 with size 10 gives
            // "select top 30 ...".
            sql = "select top " + pageIndex * pageSize + " " + sql;
            using (DbConnection connection = CreateConnection())
            using (DbCommand cmd = connection.CreateCommand())
            {
                try
                {
                    PrepareCommand(cmd, connection, null, sql, null);
                    DataSet ds = new DataSet();
                    DbDataAdapter da = Factory.CreateDataAdapter();
                    da.SelectCommand = cmd;
                    // Skips the earlier pages and keeps at most pageSize rows: page 3 of size 10
                    // starts at row 20 and keeps rows 20 to 29, while a last page may hold fewer.
                    da.Fill(ds, (pageIndex - 1) * pageSize, pageSize, "ds");
                    return ds;
                }
                catch (Exception e)
                {
                    // Logged under the ExecutePager source name even when reached from GetTable.
                    ErrorLog.Add("数据库", e.Message + "\nSQL:" + sql, "Fx.DbHelper.OleDbHelper.ExecutePager");
                    throw;
                }
            }
        }

        #endregion

        /// <summary>
        /// 准备命令：打开连接，设置语句和事务，按顺序复制参数值(null 为 DBNull)
        /// 参数每次重新创建，同一个参数数组可以用于多次执行
        /// </summary>
        private static void PrepareCommand(DbCommand cmd, DbConnection connection, DbTransaction trans, string sql, DbParameter[] parameters)
        {
            // Connections already opened by the transaction methods are left as they are; the
            // single-statement methods get theirs opened here.
            if (connection.State != ConnectionState.Open)
            {
                connection.Open();
            }
            cmd.Connection = connection;
            cmd.CommandText = sql;
            cmd.CommandType = CommandType.Text;
            // Set only when given, so commands outside a transaction carry none.
            if (trans != null)
            {
                cmd.Transaction = trans;
            }
            // Clearing first lets one command run several statements in turn without leftover
            // parameters.
            cmd.Parameters.Clear();
            if (parameters == null)
            {
                return;
            }
            foreach (DbParameter parameter in parameters)
            {
                // New provider parameters are made instead of adding the caller's objects, so the
                // same array can be passed again; only the name, the value and a date type carry
                // over, not other settings such as size.
                DbParameter p = Factory.CreateParameter();
                p.ParameterName = parameter.ParameterName;
                // A C# null becomes DBNull so the provider sends a database NULL.
                p.Value = parameter.Value ?? DBNull.Value;
                // 日期类型的参数传字符串时按日期处理
                if (parameter.DbType == DbType.Date || parameter.DbType == DbType.DateTime)
                {
                    p.DbType = parameter.DbType;
                }
                cmd.Parameters.Add(p);
            }
        }
    }
}
