// Stand-in for the Microsoft Jet 4.0 OLE DB engine: turns the Access SQL this program writes into SQLite SQL. Not the real engine.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace JetSqlite
{
    /// <summary>One item of the outer SELECT list, as written (used to name and type the result columns).</summary>
    internal sealed class SelectItem
    {
        public string Alias;
        public string Qualifier;
        public string Column;
        public bool Star;
        public string Function;
        public readonly List<string> Names = new List<string>();
    }

    /// <summary>A translated statement.</summary>
    internal sealed class JetStatement
    {
        public string Sql;
        public int ParameterCount;
        public string Verb = "";
        public string Table;
        public List<SelectItem> Items;
        public readonly List<string> Tables = new List<string>();
    }

    /// <summary>
    /// Access SQL to SQLite SQL, token by token:
    /// #date# literals and date text compared with or assigned to a date column → 'yyyy-MM-dd HH:mm:ss';
    /// @name and ? placeholders → @p0, @p1... in order of appearance (bound by position, names ignored);
    /// TOP n → LIMIT n; Month/Day/Year/CDate/DateAdd/Now/Date/Left/Right/... → functions of the same meaning;
    /// "--" → "- -" (Jet has no comments, two minus signs are a double negation); &amp; → ||; a/b → a*1.0/b (Jet divides
    /// as floating point); "text" → 'text'.
    /// </summary>
    internal static class JetSql
    {
        private enum T { Space, Word, Str, Date, Num, Param, Op }

        private struct Tok
        {
            public T Kind;
            public string Text;   // as written
            public string Value;  // name without brackets, string without quotes, date without #

            public bool Is(T kind, string text)
            {
                return Kind == kind && string.Equals(Value, text, StringComparison.OrdinalIgnoreCase);
            }
        }

        private sealed class Frame
        {
            public string Limit;
            public string Suffix;
        }

        // Access function → SQLite prefix (replaces the name) and suffix (after the closing parenthesis).
        // Month/Day/Year are cast to INTEGER so that month(x)='3' compares as a number, as in Jet.
        private static readonly Dictionary<string, string[]> Functions = new Dictionary<string, string[]>(StringComparer.OrdinalIgnoreCase)
        {
            { "month", new[] { "CAST(jet_month", " AS INTEGER)" } },
            { "day", new[] { "CAST(jet_day", " AS INTEGER)" } },
            { "year", new[] { "CAST(jet_year", " AS INTEGER)" } },
            { "cdate", new[] { "jet_cdate", "" } },
            { "datevalue", new[] { "jet_cdate", "" } },
            { "dateadd", new[] { "jet_dateadd", "" } },
            { "now", new[] { "jet_now", "" } },
            { "date", new[] { "jet_date", "" } },
            { "left", new[] { "jet_left", "" } },
            { "right", new[] { "jet_right", "" } },
            { "mid", new[] { "substr", "" } },
            { "len", new[] { "length", "" } },
            { "ucase", new[] { "upper", "" } },
            { "lcase", new[] { "lower", "" } },
            { "nz", new[] { "ifnull", "" } },
        };

        private static readonly HashSet<string> Keywords = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "AND", "OR", "NOT", "NULL", "IS", "AS", "LIKE", "IN", "BETWEEN", "DISTINCT", "ALL", "SELECT", "FROM",
            "WHERE", "CASE", "WHEN", "THEN", "ELSE", "END", "ASC", "DESC", "ON", "JOIN", "LEFT", "RIGHT", "INNER"
        };

        public static JetStatement Translate(string sql, JetSchema schema)
        {
            List<Tok> toks = Tokenize(sql ?? "");
            JetStatement st = new JetStatement();

            // 语句类型和目标表
            int first = NextSig(toks, -1);
            if (first >= 0 && toks[first].Kind == T.Word)
            {
                st.Verb = toks[first].Value.ToUpperInvariant();
                int at = NextSig(toks, first);
                if (st.Verb == "INSERT" && at >= 0 && toks[at].Is(T.Word, "INTO"))
                {
                    at = NextSig(toks, at);
                }
                if ((st.Verb == "INSERT" || st.Verb == "UPDATE") && at >= 0 && toks[at].Kind == T.Word)
                {
                    st.Table = toks[at].Value;
                }
            }

            // SELECT [DISTINCT] TOP n：记下 n，去掉这两个词
            Dictionary<int, string> limits = new Dictionary<int, string>();
            HashSet<int> skip = new HashSet<int>();
            for (int i = 0; i < toks.Count; i++)
            {
                if (!toks[i].Is(T.Word, "SELECT"))
                {
                    continue;
                }
                int j = NextSig(toks, i);
                if (j >= 0 && (toks[j].Is(T.Word, "DISTINCT") || toks[j].Is(T.Word, "ALL")))
                {
                    j = NextSig(toks, j);
                }
                int k = j >= 0 ? NextSig(toks, j) : -1;
                if (k >= 0 && toks[j].Is(T.Word, "TOP") && toks[k].Kind == T.Num)
                {
                    // Jet's TOP n also returns every row tied with the nth row on the ORDER BY
                    // columns; the LIMIT n emitted for it in this stub stops at exactly n rows.
                    limits[i] = toks[k].Value;
                    skip.Add(j);
                    skip.Add(k);
                }
            }

            StringBuilder sb = new StringBuilder(sql == null ? 16 : sql.Length + 32);
            Stack<Frame> frames = new Stack<Frame>();
            frames.Push(new Frame());
            string pendingSuffix = null;
            bool capturing = false;
            List<Tok> item = null;
            List<List<Tok>> items = null;

            for (int i = 0; i < toks.Count; i++)
            {
                if (skip.Contains(i))
                {
                    continue;
                }
                Tok t = toks[i];

                // 最外层 SELECT 的列表
                if (capturing)
                {
                    if (frames.Count == 1 && t.Is(T.Word, "FROM"))
                    {
                        capturing = false;
                        items.Add(item);
                    }
                    else if (frames.Count == 1 && t.Is(T.Op, ","))
                    {
                        items.Add(item);
                        item = new List<Tok>();
                    }
                    else if (t.Kind != T.Space)
                    {
                        item.Add(t);
                    }
                }

                switch (t.Kind)
                {
                    case T.Word:
                        if (schema != null && schema.HasTable(t.Value) && !st.Tables.Contains(t.Value))
                        {
                            st.Tables.Add(t.Value);
                        }
                        string[] map;
                        int next = NextSig(toks, i);
                        if (t.Is(T.Word, "SELECT"))
                        {
                            if (limits.ContainsKey(i))
                            {
                                frames.Peek().Limit = limits[i];
                            }
                            if (frames.Count == 1 && items == null)
                            {
                                capturing = true;
                                items = new List<List<Tok>>();
                                item = new List<Tok>();
                            }
                            Emit(sb, t.Text);
                        }
                        else if (t.Text[0] != '[' && next >= 0 && toks[next].Is(T.Op, "(") && Functions.TryGetValue(t.Value, out map))
                        {
                            Emit(sb, map[0]);
                            // Nz becomes ifnull here, whereas Jet through OLE DB has no Nz
                            // function, since it belongs to Access itself, and rejects the query
                            // as calling an undefined function.
                            pendingSuffix = map[1];
                        }
                        else
                        {
                            Emit(sb, t.Text);
                        }
                        break;
                    case T.Op:
                        if (t.Value == "(")
                        {
                            frames.Push(new Frame { Suffix = pendingSuffix });
                            pendingSuffix = null;
                            Emit(sb, "(");
                        }
                        else if (t.Value == ")" && frames.Count > 1)
                        {
                            Frame f = frames.Pop();
                            Emit(sb, f.Limit != null ? " LIMIT " + f.Limit + ")" : ")");
                            Emit(sb, f.Suffix ?? "");
                        }
                        else
                        {
                            // & 连接字符串；/ 在 Jet 总是小数除法
                            Emit(sb, t.Value == "&" ? "||" : t.Value == "/" ? "*1.0/" : t.Value);
                        }
                        break;
                    case T.Date:
                        DateTime d;
                        if (!JetDate.TryParse(t.Value, true, out d))
                        {
                            throw new JetException("Syntax error in date in query expression '" + t.Text + "'.");
                        }
                        Emit(sb, Quote(JetDate.ToText(d)));
                        break;
                    case T.Str:
                        string text = t.Value;
                        DateTime date;
                        if (schema != null && IsDateContext(toks, i, schema) && JetDate.TryParse(text, false, out date))
                        {
                            text = JetDate.ToText(date);
                        }
                        Emit(sb, Quote(text));
                        break;
                    case T.Param:
                        Emit(sb, "@p" + st.ParameterCount.ToString(CultureInfo.InvariantCulture));
                        st.ParameterCount++;
                        break;
                    default:
                        Emit(sb, t.Text);
                        break;
                }
            }
            if (capturing)
            {
                items.Add(item);
            }
            if (frames.Count > 0)
            {
                Frame top = frames.ToArray()[frames.Count - 1];
                if (top.Limit != null)
                {
                    Emit(sb, " LIMIT " + top.Limit);
                }
            }
            st.Sql = sb.ToString();
            if (items != null)
            {
                st.Items = items.ConvertAll(Analyze);
            }
            return st;
        }

        private static void Emit(StringBuilder sb, string text)
        {
            // "--" 在 SQLite 是注释，Jet 里是两个负号
            if (text.Length > 0 && text[0] == '-' && sb.Length > 0 && sb[sb.Length - 1] == '-')
            {
                sb.Append(' ');
            }
            sb.Append(text);
        }

        private static string Quote(string text)
        {
            return "'" + text.Replace("'", "''") + "'";
        }

        private static int NextSig(List<Tok> toks, int i)
        {
            for (i++; i < toks.Count; i++)
            {
                if (toks[i].Kind != T.Space)
                {
                    return i;
                }
            }
            return -1;
        }

        private static int PrevSig(List<Tok> toks, int i)
        {
            for (i--; i >= 0; i--)
            {
                if (toks[i].Kind != T.Space)
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>Text compared with, or assigned to, a date column: col op 'x', col BETWEEN 'x' AND 'y'.</summary>
        private static bool IsDateContext(List<Tok> toks, int i, JetSchema schema)
        {
            int a = PrevSig(toks, i);
            if (a < 0)
            {
                return false;
            }
            Tok p = toks[a];
            int col = -1;
            if (p.Kind == T.Op && (p.Value == "=" || p.Value == "<" || p.Value == ">" || p.Value == "<=" || p.Value == ">=" || p.Value == "<>"))
            {
                col = PrevSig(toks, a);
            }
            else if (p.Is(T.Word, "BETWEEN"))
            {
                col = PrevSig(toks, a);
            }
            else if (p.Is(T.Word, "AND"))
            {
                int b = PrevSig(toks, a);
                int c = b >= 0 ? PrevSig(toks, b) : -1;
                if (c >= 0 && (toks[b].Kind == T.Str || toks[b].Kind == T.Date) && toks[c].Is(T.Word, "BETWEEN"))
                {
                    col = PrevSig(toks, c);
                }
            }
            return col >= 0 && toks[col].Kind == T.Word && schema.IsDateColumn(toks[col].Value);
        }

        private static SelectItem Analyze(List<Tok> toks)
        {
            SelectItem item = new SelectItem();
            if (toks.Count > 0 && (toks[0].Is(T.Word, "DISTINCT") || toks[0].Is(T.Word, "ALL")))
            {
                toks = toks.GetRange(1, toks.Count - 1);
            }
            int n = toks.Count;
            if (n >= 3 && toks[n - 2].Is(T.Word, "AS"))
            {
                item.Alias = toks[n - 1].Value;
                toks = toks.GetRange(0, n - 2);
            }
            else if (n >= 2 && toks[n - 1].Kind == T.Word && !Keywords.Contains(toks[n - 1].Value)
                && (toks[n - 2].Kind == T.Word || toks[n - 2].Is(T.Op, ")") || toks[n - 2].Kind == T.Num || toks[n - 2].Kind == T.Str))
            {
                item.Alias = toks[n - 1].Value;
                toks = toks.GetRange(0, n - 1);
            }
            n = toks.Count;
            if (n == 1 && toks[0].Is(T.Op, "*") || n == 3 && toks[0].Kind == T.Word && toks[1].Is(T.Op, ".") && toks[2].Is(T.Op, "*"))
            {
                item.Star = true;
            }
            else if (n == 1 && toks[0].Kind == T.Word)
            {
                item.Column = toks[0].Value;
            }
            else if (n == 3 && toks[0].Kind == T.Word && toks[1].Is(T.Op, ".") && toks[2].Kind == T.Word)
            {
                item.Qualifier = toks[0].Value;
                item.Column = toks[2].Value;
            }
            else
            {
                if (n >= 3 && toks[0].Kind == T.Word && toks[1].Is(T.Op, "(") && toks[n - 1].Is(T.Op, ")"))
                {
                    int depth = 0, close = -1;
                    for (int i = 1; i < n && close < 0; i++)
                    {
                        depth += toks[i].Is(T.Op, "(") ? 1 : toks[i].Is(T.Op, ")") ? -1 : 0;
                        if (depth == 0)
                        {
                            close = i;
                        }
                    }
                    if (close == n - 1)
                    {
                        item.Function = toks[0].Value.ToLowerInvariant();
                    }
                }
                for (int i = 0; i < n; i++)
                {
                    bool call = i + 1 < n && toks[i + 1].Is(T.Op, "(");
                    if (toks[i].Kind == T.Word && !call && !Keywords.Contains(toks[i].Value) && !(i + 1 < n && toks[i + 1].Is(T.Op, ".")))
                    {
                        item.Names.Add(toks[i].Value);
                    }
                }
            }
            return item;
        }

        private static bool IsWordChar(char c)
        {
            return char.IsLetterOrDigit(c) || c == '_' || c == '$';
        }

        private static List<Tok> Tokenize(string s)
        {
            List<Tok> list = new List<Tok>();
            int n = s.Length, i = 0;
            while (i < n)
            {
                char c = s[i];
                int j = i + 1;
                T kind;
                string value = null;
                if (char.IsWhiteSpace(c))
                {
                    while (j < n && char.IsWhiteSpace(s[j])) j++;
                    kind = T.Space;
                }
                else if (c == '\'' || c == '"')
                {
                    StringBuilder v = new StringBuilder();
                    while (j < n)
                    {
                        if (s[j] == c)
                        {
                            if (j + 1 < n && s[j + 1] == c)
                            {
                                v.Append(c);
                                j += 2;
                                continue;
                            }
                            j++;
                            break;
                        }
                        v.Append(s[j++]);
                    }
                    // A quote with no closing partner takes the rest of the statement as its text
                    // here and raises nothing, whereas Jet rejects an unterminated string as a
                    // syntax error.
                    kind = T.Str;
                    value = v.ToString();
                }
                else if (c == '[' && s.IndexOf(']', i) > i)
                {
                    j = s.IndexOf(']', i) + 1;
                    kind = T.Word;
                    value = s.Substring(i + 1, j - i - 2);
                }
                else if (c == '#' && s.IndexOf('#', i + 1) > i && s.IndexOf('#', i + 1) - i < 40)
                {
                    j = s.IndexOf('#', i + 1) + 1;
                    kind = T.Date;
                    value = s.Substring(i + 1, j - i - 2);
                }
                else if ((c == '@' && j < n && IsWordChar(s[j])) || c == '?')
                {
                    while (c == '@' && j < n && IsWordChar(s[j])) j++;
                    kind = T.Param;
                }
                else if (char.IsDigit(c) || (c == '.' && j < n && char.IsDigit(s[j])))
                {
                    while (j < n && (char.IsDigit(s[j]) || s[j] == '.')) j++;
                    if (j + 1 < n && (s[j] == 'e' || s[j] == 'E') && (char.IsDigit(s[j + 1]) || ((s[j + 1] == '-' || s[j + 1] == '+') && j + 2 < n && char.IsDigit(s[j + 2]))))
                    {
                        j += 2;
                        while (j < n && char.IsDigit(s[j])) j++;
                    }
                    kind = T.Num;
                }
                else if (IsWordChar(c))
                {
                    while (j < n && IsWordChar(s[j])) j++;
                    kind = T.Word;
                }
                else
                {
                    if (j < n && (s.Substring(i, 2) == "<=" || s.Substring(i, 2) == ">=" || s.Substring(i, 2) == "<>"
                        || s.Substring(i, 2) == "!=" || s.Substring(i, 2) == "||"))
                    {
                        j++;
                    }
                    kind = T.Op;
                }
                string text = s.Substring(i, j - i);
                list.Add(new Tok { Kind = kind, Text = text, Value = value ?? text });
                i = j;
            }
            return list;
        }
    }
}
