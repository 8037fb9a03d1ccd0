// Stand-in for the Microsoft Jet 4.0 OLE DB engine: date handling and the Access functions, on SQLite. Not the real engine.
using System;
using System.Globalization;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace JetSqlite
{
    /// <summary>
    /// Dates are stored as text "yyyy-MM-dd HH:mm:ss", so that text order is time order.
    /// Text is read the way Jet reads it: y/m/d or y-m-d, #literals# month first (US), other text in the
    /// current culture's order, with or without a time.
    /// </summary>
    internal static class JetDate
    {
        public const string StoredFormat = "yyyy-MM-dd HH:mm:ss";

        private static readonly Regex YearFirst = new Regex(
            @"^(\d{4})[-/.](\d{1,2})[-/.](\d{1,2})(?:[ T]+(.+))?$", RegexOptions.Compiled);
        private static readonly Regex YearLast = new Regex(
            @"^(\d{1,2})[-/.](\d{1,2})[-/.](\d{4}|\d{2})(?: +(.+))?$", RegexOptions.Compiled);
        private static readonly Regex Time = new Regex(
            @"^(上午|下午|AM|PM)?\s*(\d{1,2}):(\d{1,2})(?::(\d{1,2})(?:\.\d+)?)?\s*(AM|PM|A\.M\.|P\.M\.|上午|下午)?$",
            RegexOptions.Compiled | RegexOptions.IgnoreCase);

        /// <summary>
        /// DateTime to the stored text. DateTime.MinValue becomes 1899-12-30, day 0 of an OLE date, as OLE DB does.
        /// </summary>
        public static string ToText(DateTime value)
        {
            if (value == DateTime.MinValue)
            {
                value = new DateTime(1899, 12, 30);
            }
            return value.ToString(StoredFormat, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Reads date text. literal = true for #...# literals (month before day), false for quoted text and parameters.
        /// </summary>
        public static bool TryParse(string text, bool literal, out DateTime value)
        {
            value = DateTime.MinValue;
            if (text == null)
            {
                return false;
            }
            text = text.Trim();
            if (text.Length == 0)
            {
                return false;
            }
            if (DateTime.TryParseExact(text, StoredFormat, CultureInfo.InvariantCulture, DateTimeStyles.None, out value))
            {
                return true;
            }
            Match m = YearFirst.Match(text);
            if (m.Success)
            {
                return Make(m.Groups[1].Value, m.Groups[2].Value, m.Groups[3].Value, m.Groups[4].Value, out value);
            }
            if (!literal && DateTime.TryParse(text, CultureInfo.CurrentCulture, DateTimeStyles.AllowWhiteSpaces, out value))
            {
                return true;
            }
            m = YearLast.Match(text);
            if (m.Success)
            {
                // 月/日/年；月份大于12时按 日/月/年
                string first = m.Groups[1].Value, second = m.Groups[2].Value;
                if (int.Parse(first) > 12)
                {
                    string t = first; first = second; second = t;
                }
                string year = m.Groups[3].Value;
                if (year.Length == 2)
                {
                    year = (int.Parse(year) < 30 ? "20" : "19") + year;
                }
                return Make(year, first, second, m.Groups[4].Value, out value);
            }
            return DateTime.TryParse(text, CultureInfo.CurrentCulture, DateTimeStyles.AllowWhiteSpaces, out value)
                || DateTime.TryParse(text, CultureInfo.InvariantCulture, DateTimeStyles.AllowWhiteSpaces, out value);
        }

        private static bool Make(string year, string month, string day, string time, out DateTime value)
        {
            value = DateTime.MinValue;
            int y = int.Parse(year), mo = int.Parse(month), d = int.Parse(day), h = 0, mi = 0, s = 0;
            if (mo < 1 || mo > 12 || d < 1 || d > DateTime.DaysInMonth(y, mo))
            {
                return false;
            }
            if (!string.IsNullOrEmpty(time))
            {
                Match t = Time.Match(time.Trim());
                if (!t.Success)
                {
                    return false;
                }
                h = int.Parse(t.Groups[2].Value);
                mi = int.Parse(t.Groups[3].Value);
                s = t.Groups[4].Success ? int.Parse(t.Groups[4].Value) : 0;
                string ampm = (t.Groups[1].Value + t.Groups[5].Value).ToUpperInvariant();
                if ((ampm.StartsWith("P") || ampm == "下午") && h < 12)
                {
                    h += 12;
                }
                else if ((ampm.StartsWith("A") || ampm == "上午") && h == 12)
                {
                    h = 0;
                }
                if (h > 23 || mi > 59 || s > 59)
                {
                    return false;
                }
            }
            value = new DateTime(y, mo, d, h, mi, s);
            return true;
        }

        /// <summary>
        /// Any value (stored text, a number of days, a DateTime) as a DateTime; null when it is none.
        /// </summary>
        public static DateTime? From(object value)
        {
            DateTime d;
            if (value == null || value is DBNull)
            {
                return null;
            }
            if (value is DateTime)
            {
                return (DateTime)value;
            }
            if (value is string)
            {
                return TryParse((string)value, false, out d) ? d : (DateTime?)null;
            }
            try
            {
                return DateTime.FromOADate(Convert.ToDouble(value, CultureInfo.InvariantCulture));
            }
            catch
            {
                return null;
            }
        }
    }

    // The Access functions the code's SQL uses. The translator renames Month(...) to jet_month(...) etc.

    [SqliteFunction(Name = "jet_month", Arguments = 1, FuncType = FunctionType.Scalar)]
    internal sealed class JetMonth : SqliteFunction
    {
        public override object Invoke(object[] args)
        {
            // Text that does not read as a date gives NULL here, where Access Month raises a
            // type-mismatch error; Day and Year below do the same.
            DateTime? d = JetDate.From(args[0]);
            return d.HasValue ? (object)(long)d.Value.Month : DBNull.Value;
        }
    }

    [SqliteFunction(Name = "jet_day", Arguments = 1, FuncType = FunctionType.Scalar)]
    internal sealed class JetDay : SqliteFunction
    {
        public override object Invoke(object[] args)
        {
            DateTime? d = JetDate.From(args[0]);
            return d.HasValue ? (object)(long)d.Value.Day : DBNull.Value;
        }
    }

    [SqliteFunction(Name = "jet_year", Arguments = 1, FuncType = FunctionType.Scalar)]
    internal sealed class JetYear : SqliteFunction
    {
        public override object Invoke(object[] args)
        {
            DateTime? d = JetDate.From(args[0]);
            return d.HasValue ? (object)(long)d.Value.Year : DBNull.Value;
        }
    }

    /// <summary>CDate(x), and the normalising of date text written into date columns.</summary>
    [SqliteFunction(Name = "jet_cdate", Arguments = 1, FuncType = FunctionType.Scalar)]
    internal sealed class JetCDate : SqliteFunction
    {
        public override object Invoke(object[] args)
        {
            // Text that does not read as a date gives NULL in this stub, where Access CDate raises
            // a type-mismatch error.
            DateTime? d = JetDate.From(args[0]);
            return d.HasValue ? (object)JetDate.ToText(d.Value) : DBNull.Value;
        }
    }

    /// <summary>Date text left in a date column: stored form if it reads as a date, NULL if blank, else unchanged.</summary>
    [SqliteFunction(Name = "jet_normdate", Arguments = 1, FuncType = FunctionType.Scalar)]
    internal sealed class JetNormDate : SqliteFunction
    {
        public override object Invoke(object[] args)
        {
            string text = args[0] as string;
            if (text == null)
            {
                return args[0];
            }
            if (text.Trim().Length == 0)
            {
                return DBNull.Value;
            }
            DateTime d;
            return JetDate.TryParse(text, false, out d) ? JetDate.ToText(d) : text;
        }
    }

    [SqliteFunction(Name = "jet_now", Arguments = 0, FuncType = FunctionType.Scalar)]
    internal sealed class JetNow : SqliteFunction
    {
        public override object Invoke(object[] args)
        {
            return JetDate.ToText(DateTime.Now);
        }
    }

    [SqliteFunction(Name = "jet_date", Arguments = 0, FuncType = FunctionType.Scalar)]
    internal sealed class JetToday : SqliteFunction
    {
        public override object Invoke(object[] args)
        {
            return JetDate.ToText(DateTime.Today);
        }
    }

    /// <summary>DateAdd(interval, number, date) with the intervals yyyy q m y d w ww h n s.</summary>
    [SqliteFunction(Name = "jet_dateadd", Arguments = 3, FuncType = FunctionType.Scalar)]
    internal sealed class JetDateAdd : SqliteFunction
    {
        public override object Invoke(object[] args)
        {
            DateTime? d = JetDate.From(args[2]);
            if (!d.HasValue || args[1] == null || args[1] is DBNull)
            {
                return DBNull.Value;
            }
            double n = Convert.ToDouble(args[1], CultureInfo.InvariantCulture);
            int whole = (int)Math.Round(n);
            DateTime r;
            switch (Convert.ToString(args[0]).ToLowerInvariant())
            {
                case "yyyy": r = d.Value.AddYears(whole); break;
                case "q": r = d.Value.AddMonths(3 * whole); break;
                case "m": r = d.Value.AddMonths(whole); break;
                case "y":
                case "d":
                case "w": r = d.Value.AddDays(whole); break;
                case "ww": r = d.Value.AddDays(7 * whole); break;
                case "h": r = d.Value.AddHours(whole); break;
                case "n": r = d.Value.AddMinutes(whole); break;
                case "s": r = d.Value.AddSeconds(whole); break;
                default: throw new ArgumentException("Invalid procedure call: DateAdd interval '" + args[0] + "'");
            }
            return JetDate.ToText(r);
        }
    }

    [SqliteFunction(Name = "jet_left", Arguments = 2, FuncType = FunctionType.Scalar)]
    internal sealed class JetLeft : SqliteFunction
    {
        public override object Invoke(object[] args)
        {
            if (args[0] == null || args[0] is DBNull)
            {
                return DBNull.Value;
            }
            string s = Convert.ToString(args[0], CultureInfo.InvariantCulture);
            // A negative length counts as zero here, where Access Left raises an invalid procedure
            // call error; Right below does the same.
            int n = Math.Max(0, Convert.ToInt32(args[1], CultureInfo.InvariantCulture));
            return n >= s.Length ? s : s.Substring(0, n);
        }
    }

    [SqliteFunction(Name = "jet_right", Arguments = 2, FuncType = FunctionType.Scalar)]
    internal sealed class JetRight : SqliteFunction
    {
        public override object Invoke(object[] args)
        {
            if (args[0] == null || args[0] is DBNull)
            {
                return DBNull.Value;
            }
            string s = Convert.ToString(args[0], CultureInfo.InvariantCulture);
            int n = Math.Max(0, Convert.ToInt32(args[1], CultureInfo.InvariantCulture));
            return n >= s.Length ? s : s.Substring(s.Length - n);
        }
    }
}
