using System;
using System.IO;
using Fx.Common;

namespace Fx.DbHelper
{
    /// <summary>
    /// 数据库连接配置，读取程序目录下 config.ini 的 [connect] 节：
    /// Provider  ADO.NET 数据提供程序的固定名称(Windows 下为 System.Data.OleDb)
    /// DBPath    数据库所在目录，相对程序目录，默认 Data
    /// DBFile    数据库文件名，默认 iMS.db
    /// DBPassword 数据库密码，可空
    /// </summary>
    public static class DBConstConfig
    {
        private const string Section = "connect";

        static DBConstConfig()
        {
            IniFile ini = new IniFile();

            string provider = ini.ReadValue(Section, "Provider");
            ProviderName = provider == "" ? "System.Data.OleDb" : provider;

            string path = ini.ReadValue(Section, "DBPath");
            path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, path == "" ? "Data" : path);
            if (!path.EndsWith(Path.DirectorySeparatorChar.ToString()))
            {
                path += Path.DirectorySeparatorChar;
            }
            DBPath = path;

            string file = ini.ReadValue(Section, "DBFile");
            DBFile = file == "" ? "iMS.db" : file;

            string password = ini.ReadValue(Section, "DBPassword");
            ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + DBPath + DBFile
                + (password == "" ? "" : ";Jet OLEDB:Database Password=" + password);
        }

        /// <summary>
        /// 数据提供程序名称，DbProviderFactories.GetFactory 用
        /// </summary>
        public static string ProviderName { get; private set; }

        /// <summary>
        /// 数据库目录，以目录分隔符结尾
        /// </summary>
        public static string DBPath { get; private set; }

        /// <summary>
        /// 数据库文件名
        /// </summary>
        public static string DBFile { get; private set; }

        /// <summary>
        /// OLE DB 连接字符串
        /// </summary>
        public static string ConnectionString { get; private set; }
    }
}
