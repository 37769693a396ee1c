// Stand-in for the C1FlexGrid style collection (see C1FlexGrid.cs for the StyleInfo text it is read from).
using System;
using System.Collections.Generic;
using System.Drawing;

namespace C1.Win.C1FlexGrid
{
    /// <summary>
    /// The grid's styles by name (case-insensitive). Normal, Fixed, Highlight, Focus and Editor always exist;
    /// more come from StyleInfo or Add. An unknown name gives null.
    /// </summary>
    public class CellStyleCollection
    {
        readonly Dictionary<string, CellStyle> styles = new Dictionary<string, CellStyle>(StringComparer.OrdinalIgnoreCase);
        readonly List<CellStyle> order = new List<CellStyle>();

        internal CellStyleCollection()
        {
            Add("Normal").BackColor = SystemColors.Window;
            this["Normal"].ForeColor = SystemColors.WindowText;
            Add("Fixed").BackColor = SystemColors.Control;
            this["Fixed"].ForeColor = SystemColors.ControlText;
            Add("Highlight").BackColor = SystemColors.Highlight;
            this["Highlight"].ForeColor = SystemColors.HighlightText;
            Add("Focus");
            Add("Editor");
        }

        public CellStyle Normal => this["Normal"];
        public CellStyle Fixed => this["Fixed"];
        public CellStyle Highlight => this["Highlight"];
        public CellStyle Focus => this["Focus"];
        public CellStyle Editor => this["Editor"];
        public CellStyle EmptyArea => Add("EmptyArea");

        /// <summary>Adds a style that starts as a copy of another.</summary>
        public CellStyle Add(string name, CellStyle basedOn)
        {
            var s = Add(name);
            if (basedOn != null)
            {
                s.BackColor = basedOn.BackColor;
                s.ForeColor = basedOn.ForeColor;
                s.Font = basedOn.Font;
                s.Align = basedOn.Align;
                s.Format = basedOn.Format;
            }
            return s;
        }

        public CellStyle this[string name] => name != null && styles.TryGetValue(name, out var s) ? s : null;
        public CellStyle this[CellStyleEnum style] => this[style.ToString()];

        /// <summary>Adds an empty style, or gives the one that already has this name.</summary>
        public CellStyle Add(string name)
        {
            var s = this[name];
            if (s != null) return s;
            s = new CellStyle(name);
            styles[name] = s;
            order.Add(s);
            return s;
        }

        /// <summary>StyleInfo: entries "Name{Key:Value;...}" separated by tabs or new lines.</summary>
        internal void Parse(string info)
        {
            foreach (var e in InfoParser.Entries(info)) Add(e.Key).Parse(e.Value);
        }

        internal string Build()
        {
            var s = "";
            foreach (var st in order) s += st.Name + "{" + st.Build() + "}\t";
            return s;
        }
    }
}
