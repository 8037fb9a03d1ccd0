// Stand-in for the ADODB COM library (Microsoft ActiveX Data Objects): the Connection that CustomField opens for ADOX.
// It opens the database through the Jet stand-in (JetSqlite). Not the real library.
using System.Data.Common;
using JetSqlite;

namespace ADODB
{
    public enum ConnectOptionEnum
    {
        adConnectUnspecified = -1,
        adAsyncConnect = 16
    }

    public enum ObjectStateEnum
    {
        adStateClosed = 0,
        adStateOpen = 1
    }

    public class Connection
    {
        private JetConnection connection;

        public string ConnectionString { get; set; } = "";

        public int State
        {
            get { return (int)(connection == null ? ObjectStateEnum.adStateClosed : ObjectStateEnum.adStateOpen); }
        }

        /// <summary>Not in ADODB: the open connection of the Jet stand-in, used by the ADOX stand-in.</summary>
        public DbConnection DbConnection
        {
            get { return connection; }
        }

        /// <summary>Opens the database named by the OLE DB connection string; user and password are not used.</summary>
        public void Open(string ConnectionString = "", string UserID = "", string Password = "", int Options = -1)
        {
            if (!string.IsNullOrEmpty(ConnectionString))
            {
                this.ConnectionString = ConnectionString;
            }
            JetConnection c = new JetConnection(this.ConnectionString);
            c.Open();
            connection = c;
        }

        public void Close()
        {
            if (connection != null)
            {
                connection.Dispose();
                connection = null;
            }
        }
    }
}
