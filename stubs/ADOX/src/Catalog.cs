// Stand-in for the ADOX COM library (Microsoft ADO Ext. for DDL and Security): the tables and columns of the database,
// read and changed with SQLite's PRAGMA table_info and ALTER TABLE ADD/DROP COLUMN through the Jet stand-in. Not the real library.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.Common;

namespace ADOX
{
    public enum DataTypeEnum
    {
        adEmpty = 0, adSmallInt = 2, adInteger = 3, adSingle = 4, adDouble = 5, adCurrency = 6, adDate = 7, adBSTR = 8,
        adIDispatch = 9, adError = 10, adBoolean = 11, adVariant = 12, adIUnknown = 13, adDecimal = 14, adTinyInt = 16,
        adUnsignedTinyInt = 17, adBigInt = 20, adGUID = 72, adBinary = 128, adChar = 129, adWChar = 130, adNumeric = 131,
        adDBDate = 133, adDBTime = 134, adDBTimeStamp = 135, adVarChar = 200, adLongVarChar = 201, adVarWChar = 202,
        adLongVarWChar = 203
    }

    public interface Catalog
    {
        object ActiveConnection { get; set; }
        Tables Tables { get; }
    }

    public class CatalogClass : Catalog
    {
        /// <summary>An open ADODB.Connection (or a connection string, which is opened here).</summary>
        public object ActiveConnection { get; set; }

        public Tables Tables
        {
            // Each read builds a new collection that queries the database again. ADOX, by
            // contrast, keeps its collections until Refresh is called.
            get { return new Tables(this); }
        }

        internal DbConnection Connection
        {
            get
            {
                ADODB.Connection cnn = ActiveConnection as ADODB.Connection;
                if (cnn == null && ActiveConnection is string)
                {
                    cnn = new ADODB.Connection();
                    cnn.Open((string)ActiveConnection);
                    ActiveConnection = cnn;
                }
                if (cnn == null || cnn.DbConnection == null)
                {
                    throw new InvalidOperationException("Operation is not allowed when the object is closed.");
                }
                return cnn.DbConnection;
            }
        }

        internal List<string[]> Rows(string sql, int first, int second)
        {
            List<string[]> rows = new List<string[]>();
            using (DbCommand cmd = Connection.CreateCommand())
            {
                cmd.CommandText = sql;
                using (DbDataReader r = cmd.ExecuteReader())
                {
                    while (r.Read())
                    {
                        rows.Add(new[] { Convert.ToString(r.GetValue(first)), Convert.ToString(r.GetValue(second)) });
                    }
                }
            }
            return rows;
        }

        internal void Execute(string sql)
        {
            using (DbCommand cmd = Connection.CreateCommand())
            {
                cmd.CommandText = sql;
                cmd.ExecuteNonQuery();
            }
        }
    }

    public class Tables : IEnumerable
    {
        private readonly CatalogClass catalog;

        internal Tables(CatalogClass catalog)
        {
            this.catalog = catalog;
        }

        private List<Table> List()
        {
            // Only user tables are listed. In ADOX, Tables also holds views and system tables,
            // told apart by their Type.
            return catalog.Rows("SELECT name, type FROM sqlite_master WHERE type = 'table' AND name NOT LIKE 'sqlite_%' ORDER BY name", 0, 1)
                .ConvertAll(r => (Table)new TableClass(catalog, r[0]));
        }

        public int Count
        {
            get { return List().Count; }
        }

        /// <summary>A table by name (any case) or ordinal.</summary>
        public Table this[object Item]
        {
            get
            {
                List<Table> tables = List();
                if (Item is int)
                {
                    return tables[(int)Item];
                }
                Table table = tables.Find(t => string.Equals(t.Name, Convert.ToString(Item), StringComparison.OrdinalIgnoreCase));
                if (table == null)
                {
                    // A missing name throws ArgumentException here; ADOX raises a COMException
                    // with this message.
                    throw new ArgumentException("Item cannot be found in the collection corresponding to the requested name or ordinal.");
                }
                return table;
            }
        }

        public IEnumerator GetEnumerator()
        {
            return List().GetEnumerator();
        }
    }

    public interface Table
    {
        string Name { get; set; }
        Columns Columns { get; }
    }

    public class TableClass : Table
    {
        private readonly CatalogClass catalog;

        internal TableClass(CatalogClass catalog, string name)
        {
            this.catalog = catalog;
            Name = name;
        }

        /// <summary>
        /// Setting Name only changes this object. In ADOX, setting Name on an existing table
        /// renames the table in the database.
        /// </summary>
        public string Name { get; set; }

        public Columns Columns
        {
            get { return new Columns(catalog, Name); }
        }
    }

    public class Columns : IEnumerable
    {
        private readonly CatalogClass catalog;
        private readonly string table;

        internal Columns(CatalogClass catalog, string table)
        {
            this.catalog = catalog;
            this.table = table;
        }

        private List<Column> List()
        {
            return catalog.Rows("PRAGMA table_info([" + table + "])", 1, 2)
                .ConvertAll(r => (Column)new ColumnClass { Name = r[0], Type = TypeOf(r[1]) });
        }

        public int Count
        {
            get { return List().Count; }
        }

        public Column this[object Item]
        {
            get
            {
                List<Column> columns = List();
                if (Item is int)
                {
                    return columns[(int)Item];
                }
                Column column = columns.Find(c => string.Equals(c.Name, Convert.ToString(Item), StringComparison.OrdinalIgnoreCase));
                if (column == null)
                {
                    throw new ArgumentException("Item cannot be found in the collection corresponding to the requested name or ordinal.");
                }
                return column;
            }
        }

        /// <summary>ALTER TABLE ... ADD COLUMN; Item is a Column or a column name. Text types become TEXT COLLATE NOCASE.</summary>
        public void Append(object Item, DataTypeEnum Type = DataTypeEnum.adVarWChar, int DefinedSize = 0)
        {
            string name = Item is Column ? ((Column)Item).Name : Convert.ToString(Item);
            catalog.Execute("ALTER TABLE [" + table + "] ADD COLUMN [" + name + "] " + Declared(Type, DefinedSize));
        }

        /// <summary>ALTER TABLE ... DROP COLUMN; Item is a column name or a Column.</summary>
        public void Delete(object Item)
        {
            string name = Item is Column ? ((Column)Item).Name : Convert.ToString(Item);
            catalog.Execute("ALTER TABLE [" + table + "] DROP COLUMN [" + name + "]");
        }

        public IEnumerator GetEnumerator()
        {
            return List().GetEnumerator();
        }

        private static string Declared(DataTypeEnum type, int size)
        {
            switch (type)
            {
                case DataTypeEnum.adSmallInt: return "SMALLINT";
                case DataTypeEnum.adInteger: return "INTEGER";
                case DataTypeEnum.adBigInt: return "BIGINT";
                case DataTypeEnum.adTinyInt:
                case DataTypeEnum.adUnsignedTinyInt: return "TINYINT";
                case DataTypeEnum.adSingle:
                case DataTypeEnum.adDouble: return "DOUBLE";
                case DataTypeEnum.adCurrency:
                case DataTypeEnum.adDecimal:
                case DataTypeEnum.adNumeric: return "CURRENCY";
                case DataTypeEnum.adDate:
                case DataTypeEnum.adDBDate:
                case DataTypeEnum.adDBTime:
                case DataTypeEnum.adDBTimeStamp: return "DATETIME";
                case DataTypeEnum.adBoolean: return "BIT";
                case DataTypeEnum.adLongVarChar:
                case DataTypeEnum.adLongVarWChar: return "TEXT COLLATE NOCASE";
                default: return (size > 0 ? "TEXT(" + size + ")" : "TEXT") + " COLLATE NOCASE";
            }
        }

        private static DataTypeEnum TypeOf(string declared)
        {
            string t = (declared ?? "").ToUpperInvariant();
            if (t.StartsWith("TINYINT")) return DataTypeEnum.adUnsignedTinyInt;
            if (t.StartsWith("SMALLINT")) return DataTypeEnum.adSmallInt;
            if (t.Contains("INT")) return DataTypeEnum.adInteger;
            if (t.StartsWith("CURRENCY")) return DataTypeEnum.adCurrency;
            if (t.StartsWith("DOUBLE") || t.StartsWith("REAL")) return DataTypeEnum.adDouble;
            if (t.StartsWith("DATETIME")) return DataTypeEnum.adDate;
            if (t.StartsWith("BIT")) return DataTypeEnum.adBoolean;
            return DataTypeEnum.adVarWChar;
        }
    }

    public interface Column
    {
        string Name { get; set; }
        Catalog ParentCatalog { get; set; }
        Properties Properties { get; }
        DataTypeEnum Type { get; set; }
        int DefinedSize { get; set; }
    }

    public class ColumnClass : Column
    {
        private readonly Properties properties = new Properties();

        public string Name { get; set; }
        public Catalog ParentCatalog { get; set; }
        public Properties Properties { get { return properties; } }
        public DataTypeEnum Type { get; set; } = DataTypeEnum.adVarWChar;
        public int DefinedSize { get; set; }
    }

    /// <summary>Provider properties of a column ("Jet OLEDB:Allow Zero Length", ...): kept, not applied (SQLite text allows "").</summary>
    public class Properties : IEnumerable
    {
        private readonly Dictionary<string, Property> items = new Dictionary<string, Property>(StringComparer.OrdinalIgnoreCase);

        public Property this[object Item]
        {
            get
            {
                string name = Convert.ToString(Item);
                Property p;
                // An unknown name creates an empty property here, whereas ADOX throws for a
                // property the provider does not have.
                if (!items.TryGetValue(name, out p))
                {
                    p = new Property(name);
                    items[name] = p;
                }
                return p;
            }
        }

        public int Count
        {
            get { return items.Count; }
        }

        public IEnumerator GetEnumerator()
        {
            return items.Values.GetEnumerator();
        }
    }

    public class Property
    {
        internal Property(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }
        public object Value { get; set; }
    }
}
