// Stand-in for the Microsoft Jet 4.0 OLE DB engine: result sets typed and named the way Jet returns them. Not the real engine.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Globalization;
using Mono.Data.Sqlite;

namespace JetSqlite
{
    /// <summary>
    /// A result read completely from SQLite, with typed columns: declared column types map as in the schema file's
    /// contract (INTEGER → Int32, TINYINT → Byte, CURRENCY → Decimal, DOUBLE → Double, DATETIME → DateTime, BIT → Boolean,
    /// TEXT → String); Count → Int32, Sum/Min/Max/Avg after their argument; unnamed expressions are named Expr1000+ordinal
    /// and columns that clash between tables are named alias.column, as in Jet.
    /// </summary>
    public sealed class JetDataReader : DbDataReader
    {
        private readonly string[] names;
        private readonly Type[] types;
        private readonly List<object[]> rows;
        private readonly int recordsAffected;
        private readonly Action onClose;
        private int position = -1;
        private bool closed;

        private JetDataReader(string[] names, Type[] types, List<object[]> rows, int recordsAffected, Action onClose)
        {
            this.names = names;
            this.types = types;
            this.rows = rows;
            this.recordsAffected = recordsAffected;
            this.onClose = onClose;
        }

        /// <summary>The empty result of an INSERT, UPDATE, DELETE or DDL statement.</summary>
        internal static JetDataReader Empty(int recordsAffected, Action onClose)
        {
            return new JetDataReader(new string[0], new Type[0], new List<object[]>(), recordsAffected, onClose);
        }

        internal static JetDataReader Read(SqliteDataReader reader, JetStatement statement, JetSchema schema, Action onClose)
        {
            int count = reader.FieldCount;
            string[] names = new string[count];
            JetKind[] kinds = new JetKind[count];
            for (int i = 0; i < count; i++)
            {
                names[i] = reader.GetName(i);
                kinds[i] = JetSchema.KindOf(reader.GetDataTypeName(i));
            }
            // The whole result is read and converted here before the reader is returned, unlike
            // the OLE DB reader, which fetches rows from the provider as Read advances.
            List<object[]> rows = new List<object[]>();
            while (reader.Read())
            {
                object[] row = new object[count];
                for (int i = 0; i < count; i++)
                {
                    row[i] = ReadRaw(reader, i, kinds[i]);
                }
                rows.Add(row);
            }

            // 选择列表与结果列一一对应时(没有 *)，按写法命名和定型
            List<SelectItem> items = statement.Items;
            if (items != null && (items.Count != count || items.Exists(x => x.Star)))
            {
                items = null;
            }
            for (int i = 0; i < count; i++)
            {
                if (kinds[i] == JetKind.Unknown)
                {
                    kinds[i] = Infer(items != null ? items[i] : null, names[i], rows, i, schema, statement.Tables);
                }
            }
            if (items != null)
            {
                Rename(names, items);
            }

            Type[] types = new Type[count];
            for (int i = 0; i < count; i++)
            {
                types[i] = TypeOf(kinds[i]);
            }
            foreach (object[] row in rows)
            {
                for (int i = 0; i < count; i++)
                {
                    row[i] = Convert(row[i], kinds[i]);
                }
            }
            return new JetDataReader(names, types, rows, -1, onClose);
        }

        /// <summary>The stored value as SQLite holds it (long, double, string, byte[]) or null.</summary>
        private static object ReadRaw(SqliteDataReader r, int i, JetKind kind)
        {
            if (r.IsDBNull(i))
            {
                return null;
            }
            // Mono.Data.Sqlite converts by the declared type and throws when the stored value does not fit it,
            // so the storage class is found by trying the likely one first.
            Func<object>[] tries;
            switch (kind)
            {
                case JetKind.Unknown:
                    tries = new Func<object>[] { () => r.GetValue(i), () => r.GetString(i), () => r.GetInt64(i), () => r.GetDouble(i) };
                    break;
                case JetKind.String:
                case JetKind.DateTime:
                    tries = new Func<object>[] { () => r.GetString(i), () => r.GetInt64(i), () => r.GetDouble(i), () => r.GetValue(i) };
                    break;
                case JetKind.Decimal:
                case JetKind.Double:
                    tries = new Func<object>[] { () => r.GetDouble(i), () => r.GetString(i), () => r.GetValue(i) };
                    break;
                default:
                    tries = new Func<object>[] { () => r.GetInt64(i), () => r.GetDouble(i), () => r.GetString(i), () => r.GetValue(i) };
                    break;
            }
            foreach (Func<object> get in tries)
            {
                try
                {
                    return get();
                }
                catch (InvalidCastException)
                {
                }
                catch (FormatException)
                {
                }
            }
            return null;
        }

        /// <summary>Type of a computed column: from the function and its argument, else from the values.</summary>
        private static JetKind Infer(SelectItem item, string name, List<object[]> rows, int i, JetSchema schema, List<string> tables)
        {
            string function = item != null ? item.Function : null;
            List<string> args = item != null ? item.Names : new List<string>();
            if (item == null)
            {
                int paren = name.IndexOf('(');
                if (paren > 0 && name.EndsWith(")"))
                {
                    function = name.Substring(0, paren).Trim().ToLowerInvariant();
                    foreach (string part in name.Substring(paren + 1, name.Length - paren - 2).Split('.', ' ', '[', ']', '*', '+', '-', '/', '(', ')'))
                    {
                        if (part.Length > 0 && !char.IsDigit(part[0]))
                        {
                            args.Add(part);
                        }
                    }
                }
            }
            bool currency = false, real = false, integer = false, date = false, text = false;
            foreach (string arg in args)
            {
                switch (schema.ColumnKind(arg, tables))
                {
                    case JetKind.Decimal: currency = true; break;
                    case JetKind.Double: real = true; break;
                    case JetKind.Int32: case JetKind.Byte: case JetKind.Int16: case JetKind.Int64: case JetKind.Boolean: integer = true; break;
                    case JetKind.DateTime: date = true; break;
                    case JetKind.String: text = true; break;
                }
            }
            bool anyReal = false, anyText = false, anyValue = false, bigInteger = false;
            foreach (object[] row in rows)
            {
                object v = row[i];
                if (v == null)
                {
                    continue;
                }
                anyValue = true;
                if (v is double)
                {
                    anyReal = true;
                }
                else if (v is long)
                {
                    bigInteger |= (long)v > int.MaxValue || (long)v < int.MinValue;
                }
                else
                {
                    anyText = true;
                }
            }
            switch (function)
            {
                case "count":
                    return JetKind.Int32;
                case "cdate":
                case "datevalue":
                case "dateadd":
                case "now":
                case "date":
                    return JetKind.DateTime;
                case "month":
                case "day":
                case "year":
                    return JetKind.Int16;
                case "sum":
                case "avg":
                case "min":
                case "max":
                    if (currency)
                    {
                        return JetKind.Decimal;
                    }
                    if (date && !real && !integer && function != "sum" && function != "avg")
                    {
                        return JetKind.DateTime;
                    }
                    if (text && !real && !integer && (function == "min" || function == "max"))
                    {
                        return JetKind.String;
                    }
                    if (integer && !real && !text && function != "avg")
                    {
                        return bigInteger || anyReal ? JetKind.Double : JetKind.Int32;
                    }
                    return JetKind.Double;
            }
            if (anyText)
            {
                return JetKind.String;
            }
            if (!anyValue)
            {
                return currency ? JetKind.Decimal : real ? JetKind.Double : integer ? JetKind.Int32 : JetKind.String;
            }
            if (currency)
            {
                return JetKind.Decimal;
            }
            if (anyReal)
            {
                return JetKind.Double;
            }
            return bigInteger ? JetKind.Int64 : JetKind.Int32;
        }

        /// <summary>Jet's column names: Expr1000+ordinal for unnamed expressions; alias.column where tables clash.</summary>
        private static void Rename(string[] names, List<SelectItem> items)
        {
            for (int i = 0; i < names.Length; i++)
            {
                if (items[i].Alias != null)
                {
                    names[i] = items[i].Alias;
                }
                else if (items[i].Column != null)
                {
                    names[i] = items[i].Column;
                }
                else
                {
                    names[i] = "Expr" + (1000 + i).ToString(CultureInfo.InvariantCulture);
                }
            }
            string[] plain = (string[])names.Clone();
            for (int i = 0; i < names.Length; i++)
            {
                if (items[i].Alias != null || items[i].Qualifier == null)
                {
                    continue;
                }
                bool clash = false;
                for (int j = 0; j < names.Length; j++)
                {
                    clash |= j != i && string.Equals(plain[i], plain[j], StringComparison.OrdinalIgnoreCase)
                        && !string.Equals(items[i].Qualifier, items[j].Qualifier, StringComparison.OrdinalIgnoreCase);
                }
                if (clash)
                {
                    names[i] = items[i].Qualifier + "." + items[i].Column;
                }
            }
        }

        private static Type TypeOf(JetKind kind)
        {
            switch (kind)
            {
                case JetKind.Int32: return typeof(int);
                case JetKind.Byte: return typeof(byte);
                case JetKind.Int16: return typeof(short);
                case JetKind.Int64: return typeof(long);
                case JetKind.Decimal: return typeof(decimal);
                case JetKind.Double: return typeof(double);
                case JetKind.DateTime: return typeof(DateTime);
                case JetKind.Boolean: return typeof(bool);
                default: return typeof(string);
            }
        }

        /// <summary>A stored value as the column's type; DBNull when it is null or does not convert.</summary>
        private static object Convert(object v, JetKind kind)
        {
            if (v == null)
            {
                return DBNull.Value;
            }
            CultureInfo inv = CultureInfo.InvariantCulture;
            try
            {
                string s = v as string;
                double d;
                switch (kind)
                {
                    case JetKind.DateTime:
                        DateTime? date = JetDate.From(v);
                        return date.HasValue ? (object)date.Value : DBNull.Value;
                    case JetKind.Boolean:
                        if (s != null)
                        {
                            bool b;
                            return bool.TryParse(s, out b) ? b : double.TryParse(s, NumberStyles.Float, inv, out d) ? (object)(d != 0) : DBNull.Value;
                        }
                        return System.Convert.ToDouble(v, inv) != 0;
                    case JetKind.String:
                        return v is byte[] ? System.Text.Encoding.UTF8.GetString((byte[])v) : System.Convert.ToString(v, inv);
                    case JetKind.Decimal:
                        if (v is double)
                        {
                            return Math.Round((decimal)(double)v, 4);
                        }
                        decimal m;
                        return s == null ? System.Convert.ToDecimal(v, inv)
                            : decimal.TryParse(s, NumberStyles.Float, inv, out m) ? (object)m : DBNull.Value;
                }
                if (s != null)
                {
                    if (!double.TryParse(s, NumberStyles.Float, inv, out d))
                    {
                        return DBNull.Value;
                    }
                    v = d;
                }
                if (kind == JetKind.Double)
                {
                    return System.Convert.ToDouble(v, inv);
                }
                long whole = v is double ? (long)Math.Round((double)v) : System.Convert.ToInt64(v, inv);
                switch (kind)
                {
                    case JetKind.Byte: return unchecked((byte)whole);
                    case JetKind.Int16: return unchecked((short)whole);
                    case JetKind.Int64: return whole;
                    default: return unchecked((int)whole);
                }
            }
            catch (Exception e) when (e is FormatException || e is InvalidCastException || e is OverflowException)
            {
                return DBNull.Value;
            }
        }

        public override int FieldCount { get { return names.Length; } }
        public override bool HasRows { get { return rows.Count > 0; } }
        public override bool IsClosed { get { return closed; } }
        public override int RecordsAffected { get { return recordsAffected; } }
        public override int Depth { get { return 0; } }
        public override object this[int ordinal] { get { return GetValue(ordinal); } }
        public override object this[string name] { get { return GetValue(GetOrdinal(name)); } }

        /// <summary>
        /// Read and GetValue keep working after Close in this stub, since no member checks the
        /// closed flag, whereas the OLE DB reader throws InvalidOperationException once it is
        /// closed.
        /// </summary>
        public override bool Read()
        {
            if (position < rows.Count)
            {
                position++;
            }
            return position < rows.Count;
        }

        public override bool NextResult()
        {
            position = rows.Count;
            return false;
        }

        public override void Close()
        {
            if (!closed)
            {
                closed = true;
                if (onClose != null)
                {
                    onClose();
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                Close();
            }
            base.Dispose(disposing);
        }

        public override string GetName(int ordinal) { return names[ordinal]; }
        public override Type GetFieldType(int ordinal) { return types[ordinal]; }
        /// <summary>
        /// Returns the .NET type name here, such as Int32 or String, while the OLE DB reader gives
        /// OLE DB type names such as DBTYPE_I4.
        /// </summary>
        public override string GetDataTypeName(int ordinal) { return types[ordinal].Name; }

        public override int GetOrdinal(string name)
        {
            for (int i = 0; i < names.Length; i++)
            {
                if (string.Equals(names[i], name, StringComparison.OrdinalIgnoreCase))
                {
                    return i;
                }
            }
            throw new IndexOutOfRangeException(name);
        }

        public override object GetValue(int ordinal)
        {
            if (position < 0 || position >= rows.Count)
            {
                throw new InvalidOperationException("No current row.");
            }
            return rows[position][ordinal];
        }

        public override int GetValues(object[] values)
        {
            int n = Math.Min(values.Length, names.Length);
            for (int i = 0; i < n; i++)
            {
                values[i] = GetValue(i);
            }
            return n;
        }

        public override bool IsDBNull(int ordinal) { return GetValue(ordinal) is DBNull; }
        public override bool GetBoolean(int ordinal) { return System.Convert.ToBoolean(GetValue(ordinal)); }
        public override byte GetByte(int ordinal) { return System.Convert.ToByte(GetValue(ordinal)); }
        public override char GetChar(int ordinal) { return System.Convert.ToChar(GetValue(ordinal)); }
        public override DateTime GetDateTime(int ordinal) { return System.Convert.ToDateTime(GetValue(ordinal)); }
        public override decimal GetDecimal(int ordinal) { return System.Convert.ToDecimal(GetValue(ordinal)); }
        public override double GetDouble(int ordinal) { return System.Convert.ToDouble(GetValue(ordinal)); }
        public override float GetFloat(int ordinal) { return System.Convert.ToSingle(GetValue(ordinal)); }
        public override Guid GetGuid(int ordinal) { return new Guid(GetString(ordinal)); }
        public override short GetInt16(int ordinal) { return System.Convert.ToInt16(GetValue(ordinal)); }
        public override int GetInt32(int ordinal) { return System.Convert.ToInt32(GetValue(ordinal)); }
        public override long GetInt64(int ordinal) { return System.Convert.ToInt64(GetValue(ordinal)); }
        public override string GetString(int ordinal) { return System.Convert.ToString(GetValue(ordinal)); }

        /// <summary>
        /// Always throws in this stub, whereas the OLE DB reader copies the bytes of a binary
        /// column into the buffer.
        /// </summary>
        public override long GetBytes(int ordinal, long dataOffset, byte[] buffer, int bufferOffset, int length)
        {
            throw new NotSupportedException();
        }

        public override long GetChars(int ordinal, long dataOffset, char[] buffer, int bufferOffset, int length)
        {
            string s = GetString(ordinal);
            if (buffer == null)
            {
                return s.Length;
            }
            int n = Math.Max(0, Math.Min(length, s.Length - (int)dataOffset));
            s.CopyTo((int)dataOffset, buffer, bufferOffset, n);
            return n;
        }

        public override IEnumerator GetEnumerator()
        {
            return new DbEnumerator(this);
        }

        /// <summary>
        /// Only six columns here, with ColumnSize -1, AllowDBNull true and IsKey false for every
        /// field; the OLE DB reader's schema table also carries precision, scale, base table and
        /// column names, and sizes and key flags taken from the provider.
        /// </summary>
        public override DataTable GetSchemaTable()
        {
            DataTable table = new DataTable("SchemaTable");
            table.Columns.Add("ColumnName", typeof(string));
            table.Columns.Add("ColumnOrdinal", typeof(int));
            table.Columns.Add("ColumnSize", typeof(int));
            table.Columns.Add("DataType", typeof(Type));
            table.Columns.Add("AllowDBNull", typeof(bool));
            table.Columns.Add("IsKey", typeof(bool));
            for (int i = 0; i < names.Length; i++)
            {
                table.Rows.Add(names[i], i, -1, types[i], true, false);
            }
            return table;
        }
    }
}
