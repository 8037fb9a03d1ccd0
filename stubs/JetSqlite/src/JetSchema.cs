// Stand-in for the Microsoft Jet 4.0 OLE DB engine: the column types of the SQLite database. Not the real engine.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Mono.Data.Sqlite;

namespace JetSqlite
{
    /// <summary>The .NET type a column reads as: the Access type behind each declared SQLite type.</summary>
    internal enum JetKind
    {
        Unknown, Int32, Byte, Int16, Int64, Decimal, Double, DateTime, Boolean, String
    }

    /// <summary>
    /// Tables and declared column types of one database file, read once per schema version.
    /// </summary>
    internal sealed class JetSchema
    {
        private static readonly Dictionary<string, JetSchema> cache = new Dictionary<string, JetSchema>();

        private readonly long version;
        private readonly Dictionary<string, Dictionary<string, JetKind>> tables =
            new Dictionary<string, Dictionary<string, JetKind>>(StringComparer.OrdinalIgnoreCase);
        private readonly HashSet<string> keys = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
        private readonly Dictionary<string, string> fixups = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        private JetSchema(SqliteConnection connection, long version)
        {
            this.version = version;
            List<string> names = new List<string>();
            using (SqliteCommand cmd = connection.CreateCommand())
            {
                cmd.CommandText = "SELECT name FROM sqlite_master WHERE type IN ('table','view') AND name NOT LIKE 'sqlite_%'";
                using (SqliteDataReader r = cmd.ExecuteReader())
                {
                    while (r.Read())
                    {
                        names.Add(r.GetString(0));
                    }
                }
                foreach (string name in names)
                {
                    Dictionary<string, JetKind> columns = new Dictionary<string, JetKind>(StringComparer.OrdinalIgnoreCase);
                    cmd.CommandText = "PRAGMA table_info([" + name + "])";
                    using (SqliteDataReader r = cmd.ExecuteReader())
                    {
                        while (r.Read())
                        {
                            columns[r.GetString(1)] = KindOf(r.IsDBNull(2) ? "" : r.GetString(2));
                            if (r.GetInt64(5) != 0)
                            {
                                keys.Add(name + "." + r.GetString(1));
                            }
                        }
                    }
                    tables[name] = columns;
                }
            }
        }

        /// <summary>The schema of the connection's database, reloaded when its schema version has changed.</summary>
        public static JetSchema For(SqliteConnection connection, string file)
        {
            long version;
            using (SqliteCommand cmd = connection.CreateCommand())
            {
                cmd.CommandText = "PRAGMA schema_version";
                version = Convert.ToInt64(cmd.ExecuteScalar());
            }
            lock (cache)
            {
                JetSchema schema;
                if (!cache.TryGetValue(file, out schema) || schema.version != version)
                {
                    schema = new JetSchema(connection, version);
                    cache[file] = schema;
                }
                return schema;
            }
        }

        /// <summary>Declared SQLite type to kind (see the schema file's type contract).</summary>
        public static JetKind KindOf(string declared)
        {
            string t = (declared ?? "").Trim().ToUpperInvariant();
            int paren = t.IndexOf('(');
            if (paren >= 0)
            {
                t = t.Substring(0, paren).Trim();
            }
            switch (t)
            {
                case "": return JetKind.Unknown;
                case "TINYINT": case "BYTE": return JetKind.Byte;
                case "SMALLINT": case "SHORT": return JetKind.Int16;
                case "BIGINT": return JetKind.Int64;
                case "CURRENCY": case "MONEY": case "DECIMAL": case "NUMERIC": return JetKind.Decimal;
                case "DOUBLE": case "REAL": case "FLOAT": case "SINGLE": return JetKind.Double;
                case "DATETIME": case "DATE": case "TIME": case "TIMESTAMP": return JetKind.DateTime;
                case "BIT": case "BOOL": case "BOOLEAN": case "YESNO": return JetKind.Boolean;
            }
            if (t.Contains("INT") || t == "LONG" || t == "COUNTER" || t == "AUTOINCREMENT")
            {
                return JetKind.Int32;
            }
            return JetKind.String;
        }

        public bool HasTable(string name)
        {
            return tables.ContainsKey(name);
        }

        /// <summary>
        /// The kind of a column name: looked up in the given tables first, then in all tables.
        /// </summary>
        public JetKind ColumnKind(string column, IEnumerable<string> inTables)
        {
            foreach (string table in inTables)
            {
                Dictionary<string, JetKind> columns;
                JetKind kind;
                if (tables.TryGetValue(table, out columns) && columns.TryGetValue(column, out kind))
                {
                    return kind;
                }
            }
            foreach (Dictionary<string, JetKind> columns in tables.Values)
            {
                JetKind kind;
                if (columns.TryGetValue(column, out kind))
                {
                    return kind;
                }
            }
            return JetKind.Unknown;
        }

        /// <summary>A column that is a date wherever it exists (text written to it is read as a date).</summary>
        public bool IsDateColumn(string column)
        {
            bool found = false;
            foreach (Dictionary<string, JetKind> columns in tables.Values)
            {
                JetKind kind;
                if (columns.TryGetValue(column, out kind))
                {
                    if (kind != JetKind.DateTime)
                    {
                        return false;
                    }
                    found = true;
                }
            }
            return found;
        }

        /// <summary>
        /// The statement run after an INSERT or UPDATE on a table: Jet stores what is written into a date column as a
        /// date and what is written into a Long/Byte column as a whole number; SQLite keeps the text or the fraction.
        /// Null when the table needs none.
        /// </summary>
        public string FixupSql(string table)
        {
            Dictionary<string, JetKind> columns;
            if (table == null || !tables.TryGetValue(table, out columns))
            {
                return null;
            }
            lock (fixups)
            {
                string sql;
                if (fixups.TryGetValue(table, out sql))
                {
                    return sql;
                }
                List<string> sets = new List<string>(), conditions = new List<string>();
                foreach (KeyValuePair<string, JetKind> c in columns)
                {
                    string col = "[" + c.Key + "]", condition;
                    if (keys.Contains(table + "." + c.Key))
                    {
                        continue;
                    }
                    if (c.Value == JetKind.DateTime)
                    {
                        condition = "(typeof(" + col + ")='text' AND " + col +
                            " NOT GLOB '[0-9][0-9][0-9][0-9]-[0-9][0-9]-[0-9][0-9] [0-9][0-9]:[0-9][0-9]:[0-9][0-9]')";
                        sets.Add(col + "=CASE WHEN " + condition + " THEN jet_normdate(" + col + ") ELSE " + col + " END");
                    }
                    else if (c.Value == JetKind.Int32 || c.Value == JetKind.Byte || c.Value == JetKind.Int16)
                    {
                        condition = "typeof(" + col + ")='real'";
                        sets.Add(col + "=CASE WHEN " + condition + " THEN CAST(round(" + col + ") AS INTEGER) ELSE " + col + " END");
                    }
                    else
                    {
                        continue;
                    }
                    conditions.Add(condition);
                }
                sql = sets.Count == 0 ? null
                    : "UPDATE [" + table + "] SET " + string.Join(",", sets) + " WHERE " + string.Join(" OR ", conditions);
                fixups[table] = sql;
                return sql;
            }
        }
    }
}
