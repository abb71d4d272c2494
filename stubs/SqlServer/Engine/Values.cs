// Stand-in for SQL Server: T-SQL type names, SQL Server's conversions of variable values between
// them, and the description of PostgreSQL result columns as the SQL Server columns the client expects.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using Microsoft.SqlServer.TransactSql.ScriptDom;
using NpgsqlTypes;

namespace SqlServerStandIn.Engine
{
    /// <summary>A result column and how each PostgreSQL value of it becomes the CLR value it is sent as.</summary>
    sealed class ColumnReader
    {
        public Column Column;
        public Func<object, object> Convert;
    }

    static class Values
    {
        static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
        static readonly string[] DateFormats = {
            "yyyy-MM-dd", "yyyy-MM-dd HH:mm:ss", "yyyy-MM-dd HH:mm:ss.fff", "yyyy-MM-ddTHH:mm:ss", "yyyy-MM-ddTHH:mm:ss.fff",
            "yyyyMMdd", "yyyyMMdd HH:mm:ss", "dd/MM/yyyy", "d/M/yyyy", "dd/MM/yyyy HH:mm:ss", "d/M/yyyy H:mm:ss", "d/M/yyyy h:mm:ss tt",
            "dd-MM-yyyy", "d-M-yyyy", "dd-MM-yyyy HH:mm:ss", "dd.MM.yyyy", "MMM d yyyy h:mmtt", "MMM d yyyy", "d MMM yyyy", "dd-MMM-yyyy",
            "yyyy/MM/dd", "yyyy-MM-dd HH:mm", "dd/MM/yyyy HH:mm", "d/M/yyyy H:mm", "yyyy-M-d" };

        /// <summary>"varchar(50)", "decimal(18,2)", "int", "nvarchar(max)", "table" ... as written in T-SQL.</summary>
        public static string TypeName(DataTypeReference t)
        {
            if (t == null) return null;
            string name = t.Name?.BaseIdentifier?.Value?.ToLowerInvariant() ?? "sql_variant";
            if (t is SqlDataTypeReference s) name = s.SqlDataTypeOption.ToString().ToLowerInvariant();
            if (t is ParameterizedDataTypeReference p && p.Parameters.Count > 0)
            {
                var args = new List<string>();
                foreach (var a in p.Parameters) args.Add(a is MaxLiteral ? "max" : a.Value);
                name += "(" + string.Join(",", args) + ")";
            }
            return name;
        }

        /// <summary>The T-SQL type of an RPC or sp_executesql parameter as the client described it.</summary>
        public static string TypeName(Parameter p)
        {
            var t = p.Type;
            if (t == typeof(int)) return "int";
            if (t == typeof(long)) return "bigint";
            if (t == typeof(short)) return "smallint";
            if (t == typeof(byte)) return "tinyint";
            if (t == typeof(bool)) return "bit";
            if (t == typeof(decimal)) return p.Precision > 0 ? "decimal(" + p.Precision + "," + p.Scale + ")" : "decimal(38,10)";
            if (t == typeof(double)) return "float";
            if (t == typeof(float)) return "real";
            if (t == typeof(DateTime)) return "datetime";
            if (t == typeof(byte[])) return "varbinary(max)";
            if (t == typeof(Guid)) return "uniqueidentifier";
            return p.MaxLength > 0 && p.MaxLength <= 4000 ? "nvarchar(" + p.MaxLength + ")" : "nvarchar(max)";
        }

        /// <summary>Splits "decimal(18,2)" into "decimal", 18, 2; a missing argument is 0, max is -1.</summary>
        public static string BaseType(string type, out int a, out int b)
        {
            a = 0; b = 0;
            if (type == null) return "";
            int i = type.IndexOf('(');
            if (i < 0) return type.Trim().ToLowerInvariant();
            var args = type.Substring(i + 1).TrimEnd(')', ' ').Split(',');
            a = ParseArg(args[0]);
            if (args.Length > 1) b = ParseArg(args[1]);
            return type.Substring(0, i).Trim().ToLowerInvariant();
        }

        static int ParseArg(string s)
        {
            s = s.Trim();
            if (s.Equals("max", StringComparison.OrdinalIgnoreCase)) return -1;
            int.TryParse(s, out int n);
            return n;
        }

        public static bool IsString(string baseType) =>
            baseType == "varchar" || baseType == "nvarchar" || baseType == "char" || baseType == "nchar" ||
            baseType == "text" || baseType == "ntext" || baseType == "sysname" || baseType == "citext";

        static SqlError ConversionError(object v, string to) =>
            new SqlError(245, "Conversion failed when converting the " + (v is string ? "varchar value '" + v + "'" : "value") +
                " to data type " + to + ".");

        /// <summary>Converts a value to a declared T-SQL type as SQL Server converts on assignment.</summary>
        public static object ToType(object v, string type)
        {
            if (v == null || v is DBNull) return DBNull.Value;
            if (string.IsNullOrEmpty(type)) return v;
            string bt = BaseType(type, out int a, out int b);
            try
            {
                switch (bt)
                {
                    case "int": return checked((int)ToLong(v, bt));
                    case "bigint": return ToLong(v, bt);
                    case "smallint": return checked((short)ToLong(v, bt));
                    case "tinyint": return checked((byte)ToLong(v, bt));
                    case "bit":
                        if (v is bool) return v;
                        if (v is string bs)
                        {
                            bs = bs.Trim();
                            if (bs.Equals("true", StringComparison.OrdinalIgnoreCase)) return true;
                            if (bs.Equals("false", StringComparison.OrdinalIgnoreCase)) return false;
                        }
                        return ToDecimal(v, bt) != 0;
                    case "decimal": case "numeric":
                        return Math.Round(ToDecimal(v, bt), a == 0 ? 0 : b, MidpointRounding.AwayFromZero);
                    case "money": case "smallmoney":
                        return Math.Round(ToDecimal(v, bt), 4, MidpointRounding.AwayFromZero);
                    // An empty or blank string fails here as a conversion error, while SQL Server
                    // converts '' to float or real as 0.
                    case "float": return v is string fs ? double.Parse(fs.Trim(), Inv) : System.Convert.ToDouble(v, Inv);
                    case "real": return v is string rs ? float.Parse(rs.Trim(), Inv) : System.Convert.ToSingle(v, Inv);
                    case "datetime": case "smalldatetime": case "date": case "datetime2":
                        var d = ToDate(v);
                        // smalldatetime drops the seconds here, where SQL Server rounds to the
                        // nearest minute. datetime keeps whole milliseconds here, where SQL Server
                        // rounds it to steps of 1/300 second.
                        return bt == "date" ? d.Date : bt == "smalldatetime" ? d.AddSeconds(-d.Second).AddMilliseconds(-d.Millisecond) : d;
                    case "uniqueidentifier": return v is Guid ? v : Guid.Parse(v.ToString());
                    case "varbinary": case "binary": case "image":
                        // A string becomes its UTF-8 bytes here. SQL Server gives the code-page
                        // bytes of a varchar and the UTF-16 bytes of an nvarchar, so non-ASCII
                        // text differs. ToText likewise reads bytes back as UTF-8.
                        return v is byte[] ? v : v is string ss ? Encoding.UTF8.GetBytes(ss) : v;
                    case "table": case "sql_variant": case "cursor": return v;
                }
                if (IsString(bt))
                {
                    string s = ToText(v);
                    int len = a > 0 ? a : a == 0 && bt != "text" && bt != "ntext" && bt != "sysname" && bt != "citext" ? 1 : -1;
                    if (bt == "sysname") len = 128;
                    return len > 0 && s.Length > len ? s.Substring(0, len) : s;
                }
                return v;
            }
            catch (SqlError) { throw; }
            catch (OverflowException) { throw new SqlError(220, "Arithmetic overflow error for data type " + bt + ", value = " + ToText(v) + "."); }
            catch (Exception) { throw ConversionError(v, bt); }
        }

        static long ToLong(object v, string bt)
        {
            switch (v)
            {
                case string s:
                    if (long.TryParse(s.Trim(), NumberStyles.AllowLeadingSign | NumberStyles.AllowLeadingWhite | NumberStyles.AllowTrailingWhite, Inv, out long l)) return l;
                    if (s.Trim().Length == 0) return 0;
                    throw ConversionError(v, bt);
                case bool bo: return bo ? 1 : 0;
                case decimal m: return (long)decimal.Truncate(m);
                case double d: return checked((long)Math.Truncate(d));
                case float f: return checked((long)Math.Truncate(f));
                // The day count is truncated here, while SQL Server rounds a datetime to the
                // nearest day when it converts it to int, so noon and later count as the next day
                // there.
                case DateTime dt: return (long)(dt - new DateTime(1900, 1, 1)).TotalDays;
                default: return System.Convert.ToInt64(v, Inv);
            }
        }

        static decimal ToDecimal(object v, string bt)
        {
            switch (v)
            {
                case string s:
                    if (decimal.TryParse(s.Trim(), NumberStyles.Float, Inv, out decimal m)) return m;
                    if (s.Trim().Length == 0 && bt != "decimal" && bt != "numeric") return 0;
                    throw ConversionError(v, bt);
                case bool bo: return bo ? 1 : 0;
                case DateTime dt: return (decimal)(dt - new DateTime(1900, 1, 1)).TotalDays;
                default: return System.Convert.ToDecimal(v, Inv);
            }
        }

        public static DateTime ToDate(object v)
        {
            switch (v)
            {
                case DateTime d: return DateTime.SpecifyKind(d, DateTimeKind.Unspecified);
                case DateTimeOffset o: return o.LocalDateTime;
                case string s:
                    s = s.Trim();
                    // Day-first layouts come before any month-first one, and the fallback parses
                    // as en-GB. So '01/02/2020' is 1 February here whatever the session's language
                    // or SET DATEFORMAT, whereas SQL Server under us_english reads it as 2
                    // January.
                    if (DateTime.TryParseExact(s, DateFormats, Inv, DateTimeStyles.AllowWhiteSpaces, out var r)) return r;
                    if (DateTime.TryParse(s, CultureInfo.GetCultureInfo("en-GB"), DateTimeStyles.AllowWhiteSpaces, out r)) return r;
                    throw new SqlError(241, "Conversion failed when converting date and/or time from character string.");
                default:
                    return new DateTime(1900, 1, 1).AddDays(System.Convert.ToDouble(v, Inv));
            }
        }

        /// <summary>A value as SQL Server turns it into varchar.</summary>
        public static string ToText(object v)
        {
            switch (v)
            {
                case null: return null;
                case DBNull _: return null;
                case string s: return s;
                case bool b: return b ? "1" : "0";
                case DateTime d: return d.ToString("MMM", Inv) + " " + d.Day.ToString(Inv).PadLeft(2) + " " + d.ToString("yyyy h:mmtt", Inv);
                // "G" gives up to 17 significant digits here, whereas SQL Server's default
                // conversion of float to varchar keeps at most 6. So 1234567.0 reads 1234567 here
                // and 1.23457e+006 in SQL Server.
                case double f: return f.ToString("G", Inv);
                case float f: return f.ToString("G", Inv);
                case Guid g: return g.ToString("D").ToUpperInvariant();
                case byte[] bytes: return Encoding.UTF8.GetString(bytes);
                case IFormattable x: return x.ToString(null, Inv);
                default: return v.ToString();
            }
        }

        /// <summary>The PostgreSQL type a NULL of a declared T-SQL type is sent as.</summary>
        public static NpgsqlDbType PgType(string type)
        {
            switch (BaseType(type, out _, out _))
            {
                case "int": return NpgsqlDbType.Integer;
                case "bigint": return NpgsqlDbType.Bigint;
                case "smallint": case "tinyint": case "bit": return NpgsqlDbType.Smallint;
                case "decimal": case "numeric": case "money": case "smallmoney": return NpgsqlDbType.Numeric;
                case "float": return NpgsqlDbType.Double;
                case "real": return NpgsqlDbType.Real;
                case "datetime": case "smalldatetime": case "datetime2": return NpgsqlDbType.Timestamp;
                case "date": return NpgsqlDbType.Date;
                case "uniqueidentifier": return NpgsqlDbType.Uuid;
                case "varbinary": case "binary": case "image": return NpgsqlDbType.Bytea;
                default: return NpgsqlDbType.Text;
            }
        }

        /// <summary>Describes a PostgreSQL result column (its CLR type and type name) as a SQL Server column,
        /// with the T-SQL type the translator gave where PostgreSQL's own differs.</summary>
        public static ColumnReader Describe(string name, Type field, string pgType, string tsqlType)
        {
            var c = new Column { Name = name == "?column?" ? "" : name };
            Func<object, object> conv = v => v;
            int pa = 0, pb = 0;
            int par = pgType == null ? -1 : pgType.IndexOf('(');
            if (par >= 0) BaseType(pgType, out pa, out pb);
            string tb = tsqlType == null ? null : BaseType(tsqlType, out _, out _);
            BaseType(tsqlType ?? "", out int tA, out int tB);
            switch (tb)
            {
                case "tinyint": c.Type = typeof(byte); conv = v => ToType(v, "tinyint"); break;
                case "bit": c.Type = typeof(bool); conv = v => ToType(v, "bit"); break;
                case "smallint": c.Type = typeof(short); conv = v => ToType(v, "smallint"); break;
                case "int": c.Type = typeof(int); conv = v => ToType(v, "int"); break;
                case "bigint": c.Type = typeof(long); conv = v => ToType(v, "bigint"); break;
                case "money": case "smallmoney": c.Type = typeof(decimal); c.IsMoney = true; c.Precision = 19; c.Scale = 4; conv = v => ToType(v, "money"); break;
                case "decimal": case "numeric":
                    c.Type = typeof(decimal); c.Precision = (byte)(tA > 0 ? tA : 18); c.Scale = (byte)tB;
                    conv = v => ToType(v, tsqlType); break;
                case "float": c.Type = typeof(double); conv = v => ToType(v, "float"); break;
                case "real": c.Type = typeof(float); conv = v => ToType(v, "real"); break;
                case "datetime": case "smalldatetime": case "date": case "datetime2":
                    c.Type = typeof(DateTime); conv = v => ToType(v, tb); break;
                case "uniqueidentifier": c.Type = typeof(Guid); conv = v => ToType(v, "uniqueidentifier"); break;
                case "varbinary": case "binary": case "image": c.Type = typeof(byte[]); c.MaxLength = tA > 0 ? tA : -1; break;
                case null: break;
                default:
                    if (IsString(tb)) { c.Type = typeof(string); c.MaxLength = tA > 0 ? tA : -1; conv = v => v is DBNull ? v : ToText(v); }
                    else tb = null;
                    break;
            }
            if (tb != null) return new ColumnReader { Column = c, Convert = conv };

            if (field == typeof(int) || field == typeof(long) || field == typeof(short) || field == typeof(bool) ||
                field == typeof(double) || field == typeof(float) || field == typeof(Guid) || field == typeof(byte[]))
                c.Type = field;
            else if (field == typeof(byte)) c.Type = typeof(byte);
            else if (field == typeof(decimal))
            {
                c.Type = typeof(decimal);
                if (par >= 0 && pa > 0) { c.Precision = (byte)Math.Min(pa, 38); c.Scale = (byte)pb; }
                else { c.Precision = 38; c.Scale = 255; } // unknown: the caller takes the largest scale of the values
                if (pgType != null && pgType.StartsWith("money")) { c.IsMoney = true; c.Precision = 19; c.Scale = 4; }
            }
            else if (field == typeof(DateTime)) { c.Type = typeof(DateTime); conv = v => v is DateTime d ? DateTime.SpecifyKind(d, DateTimeKind.Unspecified) : v; }
            else if (field == typeof(DateTimeOffset)) { c.Type = typeof(DateTime); conv = v => v is DateTimeOffset o ? o.LocalDateTime : v; }
            else
            {
                c.Type = typeof(string);
                if (par >= 0 && pa > 0 && (pgType.StartsWith("character") || pgType.StartsWith("varchar") || pgType.StartsWith("bpchar")))
                    c.MaxLength = pa;
                // A PostgreSQL time value is sent as hh:mm:ss text, dropping any fractional
                // seconds, where SQL Server would send a time column.
                if (field != typeof(string)) conv = v => v is DBNull ? v : v is TimeSpan t ? t.ToString(@"hh\:mm\:ss", Inv) : ToText(v);
            }
            return new ColumnReader { Column = c, Convert = conv };
        }

        /// <summary>Scale of a decimal as it is written (12.50 → 2).</summary>
        public static int ScaleOf(decimal d) => (decimal.GetBits(d)[3] >> 16) & 0xFF;
    }
}
