// Stand-in for the Microsoft Jet 4.0 OLE DB engine: commands and positional parameters over SQLite. Not the real engine.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using Mono.Data.Sqlite;

namespace JetSqlite
{
    public sealed class JetCommand : DbCommand
    {
        private readonly JetParameterCollection parameters = new JetParameterCollection();
        private JetConnection connection;

        public override string CommandText { get; set; }
        public override int CommandTimeout { get; set; } = 30;
        public override CommandType CommandType { get; set; } = CommandType.Text;
        public override bool DesignTimeVisible { get; set; }
        public override UpdateRowSource UpdatedRowSource { get; set; }

        protected override DbConnection DbConnection
        {
            get { return connection; }
            set { connection = (JetConnection)value; }
        }

        protected override DbParameterCollection DbParameterCollection { get { return parameters; } }

        protected override DbTransaction DbTransaction
        {
            get { return connection != null ? connection.Transaction : null; }
            // The value given is dropped. The real OleDbCommand instead throws
            // InvalidOperationException when its connection has a pending local transaction that
            // the command's Transaction does not name.
            set
            {
                // 命令总在连接当前的事务中执行
            }
        }

        /// <summary>
        /// Cancel does nothing here, so a SQLite statement that is running is not interrupted,
        /// whereas OleDbCommand.Cancel asks the provider to stop the command.
        /// </summary>
        public override void Cancel()
        {
        }

        public override void Prepare()
        {
        }

        protected override DbParameter CreateDbParameter()
        {
            return new JetParameter();
        }

        /// <summary>Translates the text and binds the parameters by position.</summary>
        private SqliteCommand Build(out JetStatement statement)
        {
            if (connection == null || connection.State != ConnectionState.Open)
            {
                throw new InvalidOperationException("ExecuteReader requires an open and available Connection.");
            }
            if (string.IsNullOrEmpty(CommandText))
            {
                throw new InvalidOperationException("Command text was not set for the command object.");
            }
            statement = JetSql.Translate(CommandText, connection.Schema);
            if (statement.ParameterCount > parameters.Count)
            {
                throw new JetException("No value given for one or more required parameters.");
            }
            SqliteCommand cmd = connection.Inner.CreateCommand();
            cmd.CommandText = statement.Sql;
            cmd.CommandTimeout = CommandTimeout;
            if (connection.Transaction != null)
            {
                cmd.Transaction = connection.Transaction.Inner;
            }
            for (int i = 0; i < statement.ParameterCount; i++)
            {
                cmd.Parameters.Add(new SqliteParameter("@p" + i, ((JetParameter)parameters[i]).StoredValue()));
            }
            return cmd;
        }

        private static bool IsChange(string verb)
        {
            return verb == "INSERT" || verb == "UPDATE" || verb == "DELETE";
        }

        private static bool IsDdl(string verb)
        {
            return verb == "CREATE" || verb == "ALTER" || verb == "DROP";
        }

        public override int ExecuteNonQuery()
        {
            JetStatement statement;
            using (SqliteCommand cmd = Build(out statement))
            {
                return Run(cmd, statement);
            }
        }

        private int Run(SqliteCommand cmd, JetStatement statement)
        {
            int affected;
            try
            {
                affected = cmd.ExecuteNonQuery();
            }
            catch (SqliteException e)
            {
                throw new JetException(e.Message, e);
            }
            if (affected > 0 && (statement.Verb == "INSERT" || statement.Verb == "UPDATE"))
            {
                // 写入日期列的文本按日期保存，写入整数列的小数取整
                string fixup = connection.Schema.FixupSql(statement.Table);
                if (fixup != null)
                {
                    using (SqliteCommand fix = connection.Inner.CreateCommand())
                    {
                        fix.CommandText = fixup;
                        fix.Transaction = cmd.Transaction;
                        fix.ExecuteNonQuery();
                    }
                }
            }
            if (IsDdl(statement.Verb))
            {
                connection.RefreshSchema();
            }
            return IsChange(statement.Verb) ? affected : -1;
        }

        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
        {
            JetStatement statement;
            JetConnection c = connection;
            Action onClose = (behavior & CommandBehavior.CloseConnection) != 0 ? new Action(() => c.Close()) : null;
            using (SqliteCommand cmd = Build(out statement))
            {
                if (IsChange(statement.Verb) || IsDdl(statement.Verb))
                {
                    // DataAdapter.Fill 也会执行 INSERT/UPDATE/DELETE
                    return JetDataReader.Empty(Run(cmd, statement), onClose);
                }
                try
                {
                    using (SqliteDataReader reader = cmd.ExecuteReader())
                    {
                        return JetDataReader.Read(reader, statement, connection.Schema, onClose);
                    }
                }
                catch (SqliteException e)
                {
                    throw new JetException(e.Message, e);
                }
            }
        }

        public override object ExecuteScalar()
        {
            using (DbDataReader reader = ExecuteDbDataReader(CommandBehavior.Default))
            {
                return reader.Read() && reader.FieldCount > 0 ? reader.GetValue(0) : null;
            }
        }
    }

    public sealed class JetParameter : DbParameter
    {
        private DbType dbType = DbType.Object;

        public override DbType DbType { get { return dbType; } set { dbType = value; } }
        public override ParameterDirection Direction { get; set; } = ParameterDirection.Input;
        public override bool IsNullable { get; set; } = true;
        public override string ParameterName { get; set; } = "";
        public override int Size { get; set; }
        public override string SourceColumn { get; set; } = "";
        public override bool SourceColumnNullMapping { get; set; }
        public override DataRowVersion SourceVersion { get; set; } = DataRowVersion.Current;
        public override object Value { get; set; }

        public override void ResetDbType()
        {
            dbType = DbType.Object;
        }

        /// <summary>
        /// The value as it is stored: dates as "yyyy-MM-dd HH:mm:ss" (also text in a date-typed parameter, as OLE DB converts
        /// it), enums and booleans as integers, decimals as doubles.
        /// </summary>
        internal object StoredValue()
        {
            object v = Value;
            if (v == null || v is DBNull)
            {
                return DBNull.Value;
            }
            if (v is DateTime)
            {
                return JetDate.ToText((DateTime)v);
            }
            if (v is string)
            {
                DateTime d;
                if ((dbType == DbType.Date || dbType == DbType.DateTime || dbType == DbType.DateTime2) && JetDate.TryParse((string)v, false, out d))
                {
                    return JetDate.ToText(d);
                }
                return v;
            }
            if (v is Enum)
            {
                return Convert.ToInt64(v);
            }
            if (v is bool)
            {
                return (bool)v ? 1L : 0L;
            }
            if (v is decimal || v is float || v is double)
            {
                return Convert.ToDouble(v);
            }
            if (v is byte[])
            {
                return v;
            }
            if (v is IConvertible && ((IConvertible)v).GetTypeCode() >= TypeCode.SByte && ((IConvertible)v).GetTypeCode() <= TypeCode.UInt64)
            {
                return Convert.ToInt64(v);
            }
            return Convert.ToString(v);
        }
    }

    public sealed class JetParameterCollection : DbParameterCollection
    {
        private readonly List<JetParameter> list = new List<JetParameter>();

        public override int Count { get { return list.Count; } }
        public override object SyncRoot { get { return ((ICollection)list).SyncRoot; } }

        public override int Add(object value)
        {
            list.Add((JetParameter)value);
            return list.Count - 1;
        }

        public override void AddRange(Array values)
        {
            foreach (object value in values)
            {
                Add(value);
            }
        }

        public override void Clear() { list.Clear(); }
        public override bool Contains(object value) { return list.Contains(value as JetParameter); }
        public override bool Contains(string value) { return IndexOf(value) >= 0; }
        public override void CopyTo(Array array, int index) { ((ICollection)list).CopyTo(array, index); }
        public override IEnumerator GetEnumerator() { return list.GetEnumerator(); }
        public override int IndexOf(object value) { return list.IndexOf(value as JetParameter); }
        public override int IndexOf(string parameterName) { return list.FindIndex(p => p.ParameterName == parameterName); }
        public override void Insert(int index, object value) { list.Insert(index, (JetParameter)value); }
        public override void Remove(object value) { list.Remove(value as JetParameter); }
        public override void RemoveAt(int index) { list.RemoveAt(index); }
        public override void RemoveAt(string parameterName) { list.RemoveAt(IndexOf(parameterName)); }
        protected override DbParameter GetParameter(int index) { return list[index]; }
        protected override DbParameter GetParameter(string parameterName) { return list[IndexOf(parameterName)]; }
        protected override void SetParameter(int index, DbParameter value) { list[index] = (JetParameter)value; }
        protected override void SetParameter(string parameterName, DbParameter value) { list[IndexOf(parameterName)] = (JetParameter)value; }
    }

    public sealed class JetDataAdapter : DbDataAdapter
    {
        public JetDataAdapter()
        {
        }

        public JetDataAdapter(DbCommand selectCommand)
        {
            SelectCommand = selectCommand;
        }
    }

    /// <summary>The provider factory, registered under the invariant name JetSqlite in the program's config file.</summary>
    public sealed class JetSqliteFactory : DbProviderFactory
    {
        public static readonly JetSqliteFactory Instance = new JetSqliteFactory();

        public override DbConnection CreateConnection() { return new JetConnection(); }
        public override DbCommand CreateCommand() { return new JetCommand(); }
        public override DbParameter CreateParameter() { return new JetParameter(); }
        public override DbDataAdapter CreateDataAdapter() { return new JetDataAdapter(); }
        public override DbConnectionStringBuilder CreateConnectionStringBuilder() { return new DbConnectionStringBuilder(); }
    }
}
