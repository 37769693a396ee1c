// Stand-in for the Access (Jet) SQL dialect on SQLite: the one place where the callers' Access SQL is made
// SQLite's, for what their SQL uses and SQLite lacks:
//   #2024/01/31 12:00:00# date literals      -> '2024/01/31 12:00:00'
//   ? and @Name placeholders                 -> @p0, @p1, ... bound like OleDb: in order (by name when
//                                               every @Name placeholder names a given parameter)
//   UPDATE A INNER JOIN B ON c SET A.x = B.y -> UPDATE A SET x = B.y FROM B WHERE c
//   SELECT a AS b, (expr) AS a               -> SELECT ((expr)) AS b, (expr) AS a (a column named by
//                                               another column's alias, which SQLite can't resolve)
//   Mid(s, start[, length]), Len(s), Int(x), CDbl(x) -> SQLite functions of those names
// Dates (literals and DateTime parameters) are written as text 'yyyy/MM/dd HH:mm:ss', the form Access SQL text
// uses, so they compare as text with the callers' 'yyyy/MM/dd' literals.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace OleDb.StandIn
{
    internal static class AccessSql
    {
        private const string DateFormat = "yyyy/MM/dd HH:mm:ss";

        internal static void RegisterFunctions()
        {
            SqliteFunction.RegisterFunction(typeof(Mid));
            SqliteFunction.RegisterFunction(typeof(Len));
            SqliteFunction.RegisterFunction(typeof(Int));
            SqliteFunction.RegisterFunction(typeof(CDbl));
        }

        /// <summary>SQLite text for Access SQL; adds the given parameters to target as @p0, @p1, ...</summary>
        internal static string Translate(string sql, List<OleDbParameter> given, SqliteParameterCollection target)
        {
            var text = new StringBuilder();
            var names = new List<string>();
            for (int i = 0; i < sql.Length; i++)
            {
                char c = sql[i];
                int end;
                if ((c == '\'' || c == '[') && (end = sql.IndexOf(c == '[' ? ']' : '\'', i + 1)) > 0)
                {
                    while (c == '\'' && end > 0 && end + 1 < sql.Length && sql[end + 1] == '\'') end = sql.IndexOf('\'', end + 2);
                    if (end < 0) end = sql.Length - 1;
                    text.Append(sql, i, end - i + 1);
                    i = end;
                }
                else if (c == '#' && (end = sql.IndexOf('#', i + 1)) > 0)
                {
                    DateTime date = DateTime.Parse(sql.Substring(i + 1, end - i - 1), CultureInfo.InvariantCulture);
                    text.Append('\'').Append(date.ToString(DateFormat, CultureInfo.InvariantCulture)).Append('\'');
                    i = end;
                }
                else if (c == '?' || (c == '@' && i + 1 < sql.Length && (char.IsLetterOrDigit(sql[i + 1]) || sql[i + 1] == '_')))
                {
                    end = i + 1;
                    while (c == '@' && end < sql.Length && (char.IsLetterOrDigit(sql[end]) || sql[end] == '_')) end++;
                    names.Add(c == '?' ? null : sql.Substring(i + 1, end - i - 1));
                    text.Append("@p").Append(names.Count - 1);
                    i = end - 1;
                }
                else text.Append(c);
            }
            Bind(names, given, target);
            return AliasColumns(UpdateJoin(text.ToString().Trim().TrimEnd(';')));
        }

        private static void Bind(List<string> names, List<OleDbParameter> given, SqliteParameterCollection target)
        {
            bool byName = names.Count > 0 && names.TrueForAll(n => n != null && Find(given, n) != null);
            if (!byName && given.Count < names.Count)
                throw new InvalidOperationException("No value given for one or more required parameters.");
            for (int i = 0; i < names.Count; i++)
            {
                object value = (byName ? Find(given, names[i]) : given[i]).Value;
                if (value == null) value = DBNull.Value;
                else if (value is DateTime) value = ((DateTime)value).ToString(DateFormat, CultureInfo.InvariantCulture);
                else if (value is Enum) value = Convert.ToInt64(value);
                target.AddWithValue("@p" + i, value);
            }
        }

        private static OleDbParameter Find(List<OleDbParameter> given, string name)
        {
            return given.Find(p => string.Equals((p.ParameterName ?? "").TrimStart('@'), name, StringComparison.OrdinalIgnoreCase));
        }

        private static readonly Regex UpdateJoinPattern = new Regex(
            @"^UPDATE\s+(?<a>\w+)\s+INNER\s+JOIN\s+(?<b>\w+)\s+ON\s+(?<on>.+?)\s+SET\s+(?<set>.+?)(\s+WHERE\s+(?<where>.+))?$",
            RegexOptions.IgnoreCase | RegexOptions.Singleline);

        private static string UpdateJoin(string sql)
        {
            Match m = UpdateJoinPattern.Match(sql);
            if (!m.Success) return sql;
            string a = m.Groups["a"].Value;
            string set = Regex.Replace(m.Groups["set"].Value, @"(^|,)\s*" + a + @"\.(\w+)\s*=", "$1 $2 =", RegexOptions.IgnoreCase);
            string where = "(" + m.Groups["on"].Value + ")" + (m.Groups["where"].Success ? " AND (" + m.Groups["where"].Value + ")" : "");
            return "UPDATE " + a + " SET " + set + " FROM " + m.Groups["b"].Value + " WHERE " + where;
        }

        /// <summary>In the outer SELECT list, a column that is only another column's alias gets that column's expression.</summary>
        private static string AliasColumns(string sql)
        {
            if (!sql.StartsWith("SELECT", StringComparison.OrdinalIgnoreCase)) return sql;
            var columns = new List<string>();
            int depth = 0, start = 6, end = -1;
            for (int i = 6; i < sql.Length && end < 0; i++)
            {
                char c = sql[i];
                if (c == '\'') i = sql.IndexOf('\'', i + 1);
                else if (c == '(') depth++;
                else if (c == ')') depth--;
                else if (depth == 0 && c == ',') { columns.Add(sql.Substring(start, i - start)); start = i + 1; }
                else if (depth == 0 && char.IsWhiteSpace(c) && i + 5 < sql.Length && char.IsWhiteSpace(sql[i + 5])
                    && string.Compare(sql, i + 1, "FROM", 0, 4, StringComparison.OrdinalIgnoreCase) == 0) end = i;
                if (i < 0) return sql;
            }
            if (end < 0) return sql;
            columns.Add(sql.Substring(start, end - start));
            var aliases = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            foreach (string column in columns)
            {
                Match m = Regex.Match(column, @"^(?<expr>.+)\sAS\s+(?<name>\w+)\s*$", RegexOptions.IgnoreCase | RegexOptions.Singleline);
                if (m.Success) aliases[m.Groups["name"].Value] = m.Groups["expr"].Value.Trim();
            }
            bool changed = false;
            for (int i = 0; i < columns.Count; i++)
            {
                Match m = Regex.Match(columns[i], @"^\s*(?<ref>\w+)\s+AS\s+(?<name>\w+)\s*$", RegexOptions.IgnoreCase);
                string expr;
                if (m.Success && aliases.TryGetValue(m.Groups["ref"].Value, out expr) && !string.Equals(m.Groups["ref"].Value, m.Groups["name"].Value, StringComparison.OrdinalIgnoreCase))
                {
                    columns[i] = " (" + expr + ") AS " + m.Groups["name"].Value;
                    changed = true;
                }
            }
            return changed ? "SELECT" + string.Join(",", columns) + sql.Substring(end) : sql;
        }

        private static bool IsNull(object value) { return value == null || value is DBNull; }

        [SqliteFunction(Name = "MID", Arguments = -1, FuncType = FunctionType.Scalar)]
        private sealed class Mid : SqliteFunction
        {
            public override object Invoke(object[] args)
            {
                if (IsNull(args[0])) return DBNull.Value;
                string s = Convert.ToString(args[0], CultureInfo.InvariantCulture);
                int start = Math.Min(Convert.ToInt32(args[1]) - 1, s.Length);
                int length = args.Length > 2 ? Math.Min(Convert.ToInt32(args[2]), s.Length - start) : s.Length - start;
                return s.Substring(start, length);
            }
        }

        [SqliteFunction(Name = "LEN", Arguments = 1, FuncType = FunctionType.Scalar)]
        private sealed class Len : SqliteFunction
        {
            public override object Invoke(object[] args)
            {
                return IsNull(args[0]) ? (object)DBNull.Value : Convert.ToString(args[0], CultureInfo.InvariantCulture).Length;
            }
        }

        [SqliteFunction(Name = "INT", Arguments = 1, FuncType = FunctionType.Scalar)]
        private sealed class Int : SqliteFunction
        {
            public override object Invoke(object[] args)
            {
                return IsNull(args[0]) ? (object)DBNull.Value : Math.Floor(Convert.ToDouble(args[0], CultureInfo.InvariantCulture));
            }
        }

        [SqliteFunction(Name = "CDBL", Arguments = 1, FuncType = FunctionType.Scalar)]
        private sealed class CDbl : SqliteFunction
        {
            public override object Invoke(object[] args)
            {
                return IsNull(args[0]) ? (object)DBNull.Value : Convert.ToDouble(args[0], CultureInfo.InvariantCulture);
            }
        }
    }
}
