// Stand-in for the Jet text driver (OleDb "Extended Properties=text;HDR=Yes;FMT=Delimited"): SELECT * FROM
// [file.csv] in the connection's folder reads the comma-separated file, its first line naming the columns,
// into a table of text columns (an empty field is DBNull).
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;

namespace OleDb.StandIn
{
    internal static class CsvText
    {
        internal static DataTable Read(string folder, string sql)
        {
            Match m = Regex.Match(sql, @"^\s*SELECT\s+\*\s+FROM\s+\[(?<file>[^\]]+)\]\s*;?\s*$", RegexOptions.IgnoreCase);
            if (!m.Success) throw new NotSupportedException("The text driver stand-in reads only SELECT * FROM [file].");
            var table = new DataTable();
            bool header = true;
            foreach (string line in File.ReadAllLines(Path.Combine(folder, m.Groups["file"].Value), Encoding.Default))
            {
                List<string> fields = Split(line);
                if (header)
                {
                    foreach (string name in fields) table.Columns.Add(name, typeof(string));
                    header = false;
                    continue;
                }
                DataRow row = table.NewRow();
                for (int i = 0; i < Math.Min(fields.Count, table.Columns.Count); i++)
                    row[i] = fields[i].Length == 0 ? (object)DBNull.Value : fields[i];
                table.Rows.Add(row);
            }
            return table;
        }

        private static List<string> Split(string line)
        {
            var fields = new List<string>();
            var field = new StringBuilder();
            bool quoted = false;
            for (int i = 0; i < line.Length; i++)
            {
                char c = line[i];
                if (c == '"' && quoted && i + 1 < line.Length && line[i + 1] == '"') { field.Append('"'); i++; }
                else if (c == '"') quoted = !quoted;
                else if (c == ',' && !quoted) { fields.Add(field.ToString()); field.Clear(); }
                else field.Append(c);
            }
            fields.Add(field.ToString());
            return fields;
        }
    }
}
