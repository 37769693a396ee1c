// Stand-in for what ComponentOne's FlexChart, FlexRadar and FlexPie (C1.Win.Chart) share, written from what the
// suite calls: the data they are bound to, the legend, plain GDI+ drawing on screen, and SaveImage, which renders the
// chart into a bitmap of the asked size and writes it as a real JPEG image.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Windows.Forms;

namespace C1.Win.Chart
{
    public abstract class FlexChartBase : Control, ISupportInitialize
    {
        static readonly Color[] Palette =
        {
            Color.FromArgb(66, 126, 210), Color.FromArgb(235, 120, 40), Color.FromArgb(90, 170, 70), Color.FromArgb(200, 60, 60),
            Color.FromArgb(140, 100, 190), Color.FromArgb(150, 100, 70), Color.FromArgb(220, 110, 180), Color.FromArgb(120, 120, 120),
            Color.FromArgb(180, 180, 40), Color.FromArgb(40, 180, 190),
        };
        object dataSource;

        protected FlexChartBase()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer
                | ControlStyles.ResizeRedraw, true);
            BackColor = Color.White;
        }

        /// <summary>A DataTable, DataView or any list of objects; members are read by the Binding names.</summary>
        public object DataSource { get => dataSource; set { dataSource = value; Invalidate(); } }
        public Legend Legend { get; } = new Legend();
        public ChartStyle SelectionStyle { get; } = new ChartStyle();
        public ChartToolTip ToolTip { get; } = new ChartToolTip();

        public void BeginInit() { }
        public void EndInit() { Invalidate(); }

        /// <summary>Draws the chart at width by height pixels, whatever the control's size, and writes it as JPEG.</summary>
        public void SaveImage(Stream stream, ImageFormat format, int width, int height)
        {
            using (var bmp = new Bitmap(width, height))
            {
                using (var g = Graphics.FromImage(bmp)) Draw(g, new Rectangle(0, 0, width, height));
                bmp.Save(stream, System.Drawing.Imaging.ImageFormat.Jpeg);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Draw(e.Graphics, ClientRectangle);
            base.OnPaint(e);
        }

        void Draw(Graphics g, Rectangle bounds)
        {
            g.Clear(BackColor.A == 0 ? Color.White : BackColor);
            g.SmoothingMode = SmoothingMode.AntiAlias;
            Render(g, Rectangle.Inflate(bounds, -4, -4));
        }

        /// <summary>Draws the chart into bounds.</summary>
        protected abstract void Render(Graphics g, Rectangle bounds);

        protected static Color SeriesColor(int i, Color own) => own.IsEmpty ? Palette[i % Palette.Length] : own;

        /// <summary>The rows or items of DataSource.</summary>
        protected IList<object> Items()
        {
            var list = new List<object>();
            var source = dataSource is DataTable t ? t.DefaultView : dataSource as IEnumerable;
            if (source != null && !(source is string)) foreach (var o in source) list.Add(o);
            return list;
        }

        /// <summary>The member of an item: a column of a data row, or a property; null when it has none.</summary>
        protected static object Value(object item, string member)
        {
            if (item == null || string.IsNullOrEmpty(member)) return null;
            if (item is DataRowView v) return v.Row.Table.Columns.Contains(member) ? v[member] : null;
            if (item is DataRow r) return r.Table.Columns.Contains(member) ? r[member] : null;
            return item.GetType().GetProperty(member)?.GetValue(item, null);
        }

        /// <summary>A number, or NaN for an empty or non-numeric value.</summary>
        protected static double Number(object v)
        {
            if (v == null || v is DBNull) return double.NaN;
            try { return Convert.ToDouble(v); } catch (FormatException) { return double.NaN; } catch (InvalidCastException) { return double.NaN; }
        }

        protected static string Label(double v) => v.ToString("0.##");

        /// <summary>Draws the legend at Legend.Position and gives back the room that is left for the plot.</summary>
        protected Rectangle DrawLegend(Graphics g, Rectangle area, IList<KeyValuePair<string, Color>> entries)
        {
            var pos = Legend.Position;
            if (pos == C1.Chart.Position.None || entries.Count == 0) return area;
            var items = new List<KeyValuePair<string, Color>>(entries);
            if (Legend.Reversed) items.Reverse();
            int lineH = Font.Height + 2;
            var sizes = items.ConvertAll(e => g.MeasureString(e.Key ?? "", Font).ToSize());
            bool down = pos == C1.Chart.Position.Left || pos == C1.Chart.Position.Right;
            int titleH = Legend.Title != null ? lineH : 0;
            int w = 0, h = titleH;
            if (down) { foreach (var s in sizes) w = Math.Max(w, s.Width + 18); h += lineH * items.Count; }
            else { foreach (var s in sizes) w += s.Width + 26; h += lineH; }
            w = Math.Min(w, area.Width);
            int x = pos == C1.Chart.Position.Right ? area.Right - w : pos == C1.Chart.Position.Left ? area.Left : area.Left + (area.Width - w) / 2;
            int y = pos == C1.Chart.Position.Bottom ? area.Bottom - h : pos == C1.Chart.Position.Top ? area.Top : area.Top + (area.Height - h) / 2;
            using (var fore = new SolidBrush(ForeColor))
            {
                if (Legend.Title != null) g.DrawString(Legend.Title, Font, fore, x, y);
                int cx = x, cy = y + titleH;
                for (int i = 0; i < items.Count; i++)
                {
                    using (var b = new SolidBrush(items[i].Value)) g.FillRectangle(b, cx, cy + (lineH - 10) / 2, 10, 10);
                    g.DrawString(items[i].Key ?? "", Font, fore, cx + 14, cy);
                    if (down) cy += lineH; else cx += sizes[i].Width + 26;
                }
            }
            switch (pos)
            {
                case C1.Chart.Position.Right: return Rectangle.FromLTRB(area.Left, area.Top, area.Right - w - 6, area.Bottom);
                case C1.Chart.Position.Left: return Rectangle.FromLTRB(area.Left + w + 6, area.Top, area.Right, area.Bottom);
                case C1.Chart.Position.Top: return Rectangle.FromLTRB(area.Left, area.Top + h + 4, area.Right, area.Bottom);
                default: return Rectangle.FromLTRB(area.Left, area.Top, area.Right, area.Bottom - h - 4);
            }
        }

        /// <summary>The value range and grid step: fixed ends where given, else from the data (zero always inside).</summary>
        protected static void Range(IEnumerable<double> values, double? min, double? max, double? unit, out double lo, out double hi, out double step)
        {
            double dmin = 0, dmax = 0;
            foreach (var v in values) if (!double.IsNaN(v)) { dmin = Math.Min(dmin, v); dmax = Math.Max(dmax, v); }
            lo = min ?? dmin;
            hi = max ?? dmax;
            if (hi <= lo) hi = lo + 1;
            step = unit ?? 0;
            if (step <= 0 || (hi - lo) / step > 50)
            {
                double raw = (hi - lo) / 5, mag = Math.Pow(10, Math.Floor(Math.Log10(raw)));
                step = raw / mag <= 1 ? mag : raw / mag <= 2 ? 2 * mag : raw / mag <= 5 ? 5 * mag : 10 * mag;
            }
            if (max == null) hi = Math.Ceiling(hi / step) * step;
            if (min == null) lo = Math.Floor(lo / step) * step;
        }
    }
}
