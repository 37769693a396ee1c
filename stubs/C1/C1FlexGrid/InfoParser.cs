// Stand-in helper: reads the ColumnInfo and StyleInfo texts of the C1FlexGrid stand-in (formats: C1FlexGrid.cs).
using System.Collections.Generic;
using System.Text;

namespace C1.Win.C1FlexGrid
{
    internal static class InfoParser
    {
        /// <summary>"Key:Value;Key:"quoted;value";" as pairs; the quotes are removed.</summary>
        internal static IEnumerable<KeyValuePair<string, string>> Pairs(string text)
        {
            foreach (var item in Split(text ?? "", ';'))
            {
                int i = item.IndexOf(':');
                if (i <= 0) continue;
                var v = item.Substring(i + 1).Trim();
                if (v.Length >= 2 && v[0] == '"' && v[v.Length - 1] == '"') v = v.Substring(1, v.Length - 2);
                yield return new KeyValuePair<string, string>(item.Substring(0, i).Trim(), v);
            }
        }

        /// <summary>"Name{body}" entries, separated by tabs, new lines or nothing.</summary>
        internal static IEnumerable<KeyValuePair<string, string>> Entries(string text)
        {
            text = text ?? "";
            int pos = 0;
            while (true)
            {
                int open = text.IndexOf('{', pos);
                if (open < 0) yield break;
                int close = open + 1;
                for (bool quoted = false; close < text.Length && (quoted || text[close] != '}'); close++)
                    if (text[close] == '"') quoted = !quoted;
                yield return new KeyValuePair<string, string>(text.Substring(pos, open - pos).Trim(),
                    text.Substring(open + 1, System.Math.Min(close, text.Length) - open - 1));
                pos = close + 1;
                if (pos >= text.Length) yield break;
            }
        }

        static IEnumerable<string> Split(string text, char sep)
        {
            var sb = new StringBuilder();
            bool quoted = false;
            foreach (char c in text)
            {
                if (c == '"') quoted = !quoted;
                if (c == sep && !quoted) { yield return sb.ToString(); sb.Clear(); }
                else sb.Append(c);
            }
            if (sb.ToString().Trim().Length > 0) yield return sb.ToString();
        }
    }
}
