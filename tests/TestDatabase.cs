/*
 * Base class whose constructor runs before every test. It starts the shared UI thread and then,
 * once per test run, rebuilds the SQLite database from schema.sql and copies the report templates
 * to the folder the forms read them from. The static created flag, checked under a lock, makes
 * every later constructor return straight away.
 */
using System.IO;
using Fx.DbHelper;
using Mono.Data.Sqlite;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace iMS.Tests
{
    /// <summary>
    /// Makes a fresh database from the shipped schema once per test run, where config.ini points.
    /// </summary>
    public abstract class DatabaseTest
    {
        private static readonly object locker = new object();
        private static bool created;

        protected DatabaseTest()
        {
            Ui.Start();
            lock (locker)
            {
                // Returns for every test after the first, so all tests in a run share one database
                // and see each other's changes.
                if (created)
                {
                    return;
                }
                string file = DBConstConfig.DBPath + DBConstConfig.DBFile;
                Directory.CreateDirectory(DBConstConfig.DBPath);
                // Removes any database left from an earlier run, so the schema starts from an
                // empty file.
                File.Delete(file);
                using (SqliteConnection connection = new SqliteConnection("Data Source=" + file))
                {
                    connection.Open();
                    using (SqliteCommand command = connection.CreateCommand())
                    {
                        // The whole script is sent as one command text.
                        command.CommandText = File.ReadAllText(Path.Combine(DBConstConfig.DBPath, "schema.sql"));
                        command.ExecuteNonQuery();
                    }
                }
                // the forms load their report templates from ReportFiles beside the program: here the test host
                string templates = Path.Combine(System.Windows.Forms.Application.StartupPath, "ReportFiles");
                Directory.CreateDirectory(templates);
                foreach (string template in Directory.GetFiles(Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "ReportFiles")))
                {
                    File.Copy(template, Path.Combine(templates, Path.GetFileName(template)), true);
                }
                // Set only after every step has succeeded, so if one throws, the next test tries
                // the setup again.
                created = true;
            }
        }
    }
}
