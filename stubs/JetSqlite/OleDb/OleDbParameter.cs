// Stand-in for System.Data.OleDb.OleDbParameter and System.Data.OleDb.OleDbType, which Mono's System.Data leaves
// unimplemented (its constructors with arguments and all its getters throw NotImplementedException). Not the real class.
// Not part of JetSqlite.dll: this file is compiled as source into the assembly that creates the parameters
// (DataAccess.OleDb), where a type defined in source takes precedence over the one in System.Data (warning CS0436),
// so that both "OleDbParameter" and "System.Data.OleDb.OleDbParameter" in that code name this class.
// Fx.DbHelper.OleDbHelper takes parameters as DbParameter, so it accepts this class and the real one alike.
using System.Data.Common;

namespace System.Data.OleDb
{
    internal enum OleDbType
    {
        Empty = 0, SmallInt = 2, Integer = 3, Single = 4, Double = 5, Currency = 6, Date = 7, BSTR = 8, IDispatch = 9,
        Error = 10, Boolean = 11, Variant = 12, IUnknown = 13, Decimal = 14, TinyInt = 16, UnsignedTinyInt = 17,
        UnsignedSmallInt = 18, UnsignedInt = 19, BigInt = 20, UnsignedBigInt = 21, Filetime = 64, Guid = 72, Binary = 128,
        Char = 129, WChar = 130, Numeric = 131, DBDate = 133, DBTime = 134, DBTimeStamp = 135, PropVariant = 138,
        VarNumeric = 139, VarChar = 200, LongVarChar = 201, VarWChar = 202, LongVarWChar = 203, VarBinary = 204,
        LongVarBinary = 205
    }

    internal sealed class OleDbParameter : DbParameter
    {
        private OleDbType? oleDbType;

        public OleDbParameter()
        {
        }

        public OleDbParameter(string name, object value)
        {
            ParameterName = name;
            Value = value;
        }

        public OleDbParameter(string name, OleDbType dataType)
        {
            ParameterName = name;
            OleDbType = dataType;
        }

        public OleDbParameter(string name, OleDbType dataType, int size)
            : this(name, dataType)
        {
            Size = size;
        }

        public OleDbParameter(string name, OleDbType dataType, int size, string srcColumn)
            : this(name, dataType, size)
        {
            SourceColumn = srcColumn;
        }

        /// <summary>The type set, or the one the value implies (DateTime → DBTimeStamp, as OLE DB infers it).</summary>
        public OleDbType OleDbType
        {
            // A parameter with no type set and a null or DBNull value reports Empty here, and
            // DbType then falls to Object. The real OleDbParameter documents VarWChar (DbType
            // String) as its default.
            get { return oleDbType ?? Infer(Value); }
            set { oleDbType = value; }
        }

        public override DbType DbType
        {
            get
            {
                switch (OleDbType)
                {
                    case OleDbType.SmallInt: return DbType.Int16;
                    case OleDbType.Integer: return DbType.Int32;
                    case OleDbType.BigInt: return DbType.Int64;
                    case OleDbType.TinyInt: return DbType.SByte;
                    case OleDbType.UnsignedTinyInt: return DbType.Byte;
                    case OleDbType.UnsignedSmallInt: return DbType.UInt16;
                    case OleDbType.UnsignedInt: return DbType.UInt32;
                    case OleDbType.UnsignedBigInt: return DbType.UInt64;
                    case OleDbType.Single: return DbType.Single;
                    case OleDbType.Double: return DbType.Double;
                    case OleDbType.Currency: return DbType.Currency;
                    case OleDbType.Decimal:
                    case OleDbType.Numeric:
                    case OleDbType.VarNumeric: return DbType.Decimal;
                    case OleDbType.Date:
                    case OleDbType.DBTimeStamp:
                    case OleDbType.Filetime: return DbType.DateTime;
                    case OleDbType.DBDate: return DbType.Date;
                    case OleDbType.DBTime: return DbType.Time;
                    case OleDbType.Boolean: return DbType.Boolean;
                    case OleDbType.Guid: return DbType.Guid;
                    case OleDbType.Binary:
                    case OleDbType.VarBinary:
                    case OleDbType.LongVarBinary: return DbType.Binary;
                    case OleDbType.Char: return DbType.AnsiStringFixedLength;
                    case OleDbType.VarChar:
                    case OleDbType.LongVarChar: return DbType.AnsiString;
                    case OleDbType.WChar: return DbType.StringFixedLength;
                    case OleDbType.BSTR:
                    case OleDbType.VarWChar:
                    case OleDbType.LongVarWChar: return DbType.String;
                    default: return DbType.Object;
                }
            }
            set
            {
                switch (value)
                {
                    case DbType.Int16: OleDbType = OleDbType.SmallInt; break;
                    case DbType.Int32: OleDbType = OleDbType.Integer; break;
                    case DbType.Int64: OleDbType = OleDbType.BigInt; break;
                    case DbType.Byte: OleDbType = OleDbType.UnsignedTinyInt; break;
                    case DbType.SByte: OleDbType = OleDbType.TinyInt; break;
                    case DbType.Double: OleDbType = OleDbType.Double; break;
                    case DbType.Single: OleDbType = OleDbType.Single; break;
                    case DbType.Currency: OleDbType = OleDbType.Currency; break;
                    case DbType.Decimal: OleDbType = OleDbType.Decimal; break;
                    case DbType.Date: OleDbType = OleDbType.DBDate; break;
                    case DbType.DateTime: OleDbType = OleDbType.DBTimeStamp; break;
                    case DbType.Boolean: OleDbType = OleDbType.Boolean; break;
                    case DbType.Guid: OleDbType = OleDbType.Guid; break;
                    case DbType.Binary: OleDbType = OleDbType.VarBinary; break;
                    case DbType.AnsiString: OleDbType = OleDbType.VarChar; break;
                    // Every DbType not listed above falls to VarWChar in this stub. That includes
                    // Time, the unsigned types, the fixed-length strings and Object, so setting
                    // DbType and reading it back can give a different value. The real class maps
                    // these to their own OleDbType, for example Time to DBTime and Object to
                    // Variant.
                    default: OleDbType = OleDbType.VarWChar; break;
                }
            }
        }

        public override ParameterDirection Direction { get; set; } = ParameterDirection.Input;
        public override bool IsNullable { get; set; }
        public override string ParameterName { get; set; } = "";
        public override int Size { get; set; }
        public override string SourceColumn { get; set; } = "";
        public override bool SourceColumnNullMapping { get; set; }
        public override DataRowVersion SourceVersion { get; set; } = DataRowVersion.Current;
        public override object Value { get; set; }

        public override void ResetDbType()
        {
            oleDbType = null;
        }

        public override string ToString()
        {
            return ParameterName;
        }

        private static OleDbType Infer(object value)
        {
            if (value == null || value is DBNull)
            {
                return OleDbType.Empty;
            }
            if (value is Enum)
            {
                value = Convert.ChangeType(value, Enum.GetUnderlyingType(value.GetType()));
            }
            switch (Type.GetTypeCode(value.GetType()))
            {
                case TypeCode.Boolean: return OleDbType.Boolean;
                case TypeCode.SByte: return OleDbType.TinyInt;
                case TypeCode.Byte: return OleDbType.UnsignedTinyInt;
                case TypeCode.Int16: return OleDbType.SmallInt;
                case TypeCode.UInt16: return OleDbType.UnsignedSmallInt;
                case TypeCode.Int32: return OleDbType.Integer;
                case TypeCode.UInt32: return OleDbType.UnsignedInt;
                case TypeCode.Int64: return OleDbType.BigInt;
                case TypeCode.UInt64: return OleDbType.UnsignedBigInt;
                case TypeCode.Single: return OleDbType.Single;
                case TypeCode.Double: return OleDbType.Double;
                case TypeCode.Decimal: return OleDbType.Decimal;
                case TypeCode.DateTime: return OleDbType.DBTimeStamp;
                case TypeCode.String: return OleDbType.VarWChar;
            }
            if (value is byte[])
            {
                return OleDbType.VarBinary;
            }
            if (value is Guid)
            {
                return OleDbType.Guid;
            }
            // A TimeSpan has TypeCode.Object and is neither a byte array nor a Guid, so it is
            // inferred as Variant here, while the real OleDbParameter infers DBTime for it.
            return OleDbType.Variant;
        }
    }
}
