// Stand-in for the Microsoft Jet 4.0 OLE DB engine: a connection to the database file, which is SQLite here. Not the real engine.
using System;
using System.Data;
using System.Data.Common;
using System.IO;
using Mono.Data.Sqlite;

namespace JetSqlite
{
    /// <summary>Errors raised by the stand-in, with Jet's wording where the code may meet them.</summary>
    public sealed class JetException : DbException
    {
        /// <summary>
        /// This derives from DbException only, so a catch for OleDbException, which the real
        /// provider raises, does not see these errors.
        /// </summary>
        public JetException(string message) : base(message)
        {
        }

        public JetException(string message, Exception inner) : base(message, inner)
        {
        }
    }

    /// <summary>
    /// Takes an OLE DB connection string ("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=...;Jet OLEDB:Database Password=..."):
    /// Data Source is the database file; Provider and the password are ignored (SQLite has no password).
    /// </summary>
    public sealed class JetConnection : DbConnection
    {
        private string connectionString = "";
        private SqliteConnection inner;
        private JetTransaction transaction;

        static JetConnection()
        {
            foreach (Type t in new[] { typeof(JetMonth), typeof(JetDay), typeof(JetYear), typeof(JetCDate), typeof(JetNormDate),
                typeof(JetNow), typeof(JetToday), typeof(JetDateAdd), typeof(JetLeft), typeof(JetRight) })
            {
                SqliteFunction.RegisterFunction(t);
            }
        }

        public JetConnection()
        {
        }

        public JetConnection(string connectionString)
        {
            ConnectionString = connectionString;
        }

        public override string ConnectionString
        {
            get { return connectionString; }
            set { connectionString = value ?? ""; }
        }

        /// <summary>The database file named by Data Source.</summary>
        public string FileName
        {
            get
            {
                DbConnectionStringBuilder builder = new DbConnectionStringBuilder { ConnectionString = connectionString };
                object file;
                return builder.TryGetValue("Data Source", out file) ? Convert.ToString(file) : "";
            }
        }

        public override string Database { get { return ""; } }
        public override string DataSource { get { return FileName; } }
        /// <summary>
        /// This is a fixed value even on a closed connection. OleDbConnection asks the provider for
        /// it and throws when the connection is closed.
        /// </summary>
        public override string ServerVersion { get { return "04.00.0000"; } }
        public override ConnectionState State { get { return inner == null ? ConnectionState.Closed : ConnectionState.Open; } }

        internal SqliteConnection Inner { get { return inner; } }
        internal JetSchema Schema { get; private set; }
        internal JetTransaction Transaction { get { return transaction; } set { transaction = value; } }

        public override void Open()
        {
            if (inner != null)
            {
                throw new InvalidOperationException("The connection is already open.");
            }
            string file = FileName;
            if (file.Length == 0 || !File.Exists(file))
            {
                // Jet 不会新建数据库文件
                throw new JetException("Could not find file '" + file + "'.");
            }
            SqliteConnection c = new SqliteConnection("Data Source=" + file);
            c.Open();
            try
            {
                Schema = JetSchema.For(c, Path.GetFullPath(file));
            }
            catch
            {
                c.Dispose();
                throw;
            }
            inner = c;
        }

        /// <summary>Reads the schema again after DDL on this connection.</summary>
        internal void RefreshSchema()
        {
            Schema = JetSchema.For(inner, Path.GetFullPath(FileName));
        }

        public override void Close()
        {
            if (transaction != null)
            {
                transaction.Rollback();
            }
            if (inner != null)
            {
                inner.Dispose();
                inner = null;
            }
        }

        public override void ChangeDatabase(string databaseName)
        {
            throw new NotSupportedException();
        }

        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
        {
            if (inner == null)
            {
                throw new InvalidOperationException("The connection is not open.");
            }
            if (transaction != null)
            {
                throw new InvalidOperationException("A transaction is already active on this connection.");
            }
            transaction = new JetTransaction(this, inner.BeginTransaction(), isolationLevel);
            return transaction;
        }

        protected override DbCommand CreateDbCommand()
        {
            return new JetCommand { Connection = this };
        }

        protected override DbProviderFactory DbProviderFactory
        {
            get { return JetSqliteFactory.Instance; }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                Close();
            }
            base.Dispose(disposing);
        }
    }

    public sealed class JetTransaction : DbTransaction
    {
        private JetConnection connection;
        private SqliteTransaction inner;
        private readonly IsolationLevel level;

        internal JetTransaction(JetConnection connection, SqliteTransaction inner, IsolationLevel level)
        {
            this.connection = connection;
            this.inner = inner;
            this.level = level;
        }

        internal SqliteTransaction Inner { get { return inner; } }

        public override IsolationLevel IsolationLevel { get { return level == IsolationLevel.Unspecified ? IsolationLevel.ReadCommitted : level; } }
        protected override DbConnection DbConnection { get { return connection; } }

        public override void Commit()
        {
            if (inner == null)
            {
                throw new InvalidOperationException("The transaction has already been committed or rolled back.");
            }
            inner.Commit();
            End();
        }

        public override void Rollback()
        {
            if (inner == null)
            {
                throw new InvalidOperationException("The transaction has already been committed or rolled back.");
            }
            inner.Rollback();
            End();
        }

        private void End()
        {
            inner.Dispose();
            inner = null;
            connection.Transaction = null;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && inner != null)
            {
                Rollback();
            }
            base.Dispose(disposing);
        }
    }
}
