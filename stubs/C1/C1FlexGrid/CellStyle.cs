// Stand-in for the C1FlexGrid cell style (see C1FlexGrid.cs for the StyleInfo text it is read from).
using System;
using System.Drawing;
using System.Globalization;

namespace C1.Win.C1FlexGrid
{
    /// <summary>
    /// A named set of cell looks. A member left empty (Color.Empty, null, no alignment) is taken from the next
    /// style in line: cell, row, column, then the grid's Normal (or Fixed) style.
    /// </summary>
    public class CellStyle
    {
        internal TextAlignEnum? Align;

        internal CellStyle(string name) { Name = name; }

        public string Name { get; }
        public Color BackColor { get; set; }
        public Color ForeColor { get; set; }
        public Font Font { get; set; }
        public TextAlignEnum TextAlign { get => Align ?? TextAlignEnum.GeneralCenter; set => Align = value; }
        public string Format { get; set; }
        public ImageAlignEnum ImageAlign { get; set; }
        public TextDirectionEnum TextDirection { get; set; }
        public CellBorder Border { get; } = new CellBorder();
        public System.Drawing.Printing.Margins Margins { get; set; } = new System.Drawing.Printing.Margins(1, 1, 1, 1);

        /// <summary>Reads "Key:Value;Key:Value;" pairs; unknown keys and unreadable values are skipped.</summary>
        internal void Parse(string text)
        {
            foreach (var kv in InfoParser.Pairs(text))
            {
                string v = kv.Value;
                switch (kv.Key)
                {
                    case "BackColor": BackColor = ParseColor(v, BackColor); break;
                    case "ForeColor": ForeColor = ParseColor(v, ForeColor); break;
                    case "Font": Font = ParseFont(v) ?? Font; break;
                    case "TextAlign": if (Enum.TryParse(v, true, out TextAlignEnum a)) Align = a; break;
                    case "Format": Format = v; break;
                }
            }
        }

        internal string Build()
        {
            var s = "";
            if (!BackColor.IsEmpty) s += "BackColor:" + ColorText(BackColor) + ";";
            if (!ForeColor.IsEmpty) s += "ForeColor:" + ColorText(ForeColor) + ";";
            if (Font != null) s += "Font:" + Font.Name + ", " + Font.SizeInPoints.ToString(CultureInfo.InvariantCulture) + "pt" + (Font.Bold ? ", style=Bold" : "") + ";";
            if (Align.HasValue) s += "TextAlign:" + Align.Value + ";";
            if (!string.IsNullOrEmpty(Format)) s += "Format:" + Format + ";";
            return s;
        }

        /// <summary>A colour name (KnownColor, system colours included), #RRGGBB, or "R,G,B" / "A,R,G,B".</summary>
        internal static Color ParseColor(string v, Color fallback)
        {
            v = v.Trim();
            if (v.StartsWith("#") && int.TryParse(v.Substring(1), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out int hex))
                return Color.FromArgb(v.Length > 7 ? hex : unchecked((int)0xFF000000) | hex);
            var parts = v.Split(',');
            if (parts.Length >= 3)
            {
                var n = Array.ConvertAll(parts, p => int.TryParse(p.Trim(), out int i) ? i : -1);
                if (Array.TrueForAll(n, i => i >= 0 && i <= 255))
                    return n.Length == 3 ? Color.FromArgb(n[0], n[1], n[2]) : Color.FromArgb(n[0], n[1], n[2], n[3]);
            }
            var c = Color.FromName(v);
            return c.IsKnownColor ? c : fallback;
        }

        static string ColorText(Color c) => c.IsNamedColor ? c.Name : c.R + "," + c.G + "," + c.B;

        /// <summary>"Family, 9pt" with an optional ", style=Bold".</summary>
        static Font ParseFont(string v)
        {
            var parts = v.Split(',');
            if (parts.Length < 2) return null;
            var size = parts[1].Trim().Replace("pt", "");
            if (!float.TryParse(size, NumberStyles.Float, CultureInfo.InvariantCulture, out float pt) || pt <= 0) return null;
            var style = v.IndexOf("Bold", StringComparison.OrdinalIgnoreCase) >= 0 ? FontStyle.Bold : FontStyle.Regular;
            return new Font(parts[0].Trim(), pt, style);
        }
    }
}
