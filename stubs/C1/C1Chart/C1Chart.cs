// Stand-in for ComponentOne's C1Chart (C1.Win.C1Chart), written from what the suite calls: the chart takes its whole
// set-up and data from an XML property bag (LoadChartFromString / LoadChartFromFile), keeps it, draws it plainly with
// GDI+ and writes it back with SaveChartToFile. It reads from the bag:
//   ChartGroupsCollection/ChartGroup@ChartType     Radar or Pie (the first group holding data series is drawn)
//   DataSeriesSerializer: SeriesLabel, X and Y ("1;2;3"), LineStyle@Color, SymbolStyle@Color, SymbolStyle@OutlineColor
//   Axes/Axis@Compass South (X) and West (Y): Min, Max, AutoMin, AutoMax, UnitMajor, GridMajor (Visible, Spacing,
//                                              Color), ValueLabels/ValueLabel (Text at Value)
//   Legend@Visible, Legend@Compass                 the series labels, listed at that side
// A radar chart puts the points on spokes in X order (labelled by the X axis' value labels) and scales Y on the Y axis,
// with a ring at each grid spacing. A pie chart takes the first Y of each series as one slice.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;

namespace C1.Win.C1Chart
{
    public class C1Chart : Control, ISupportInitialize
    {
        string bag;
        string chartType;
        List<ChartDataSeries> series = new List<ChartDataSeries>();
        bool legendVisible;
        string legendCompass;

        public C1Chart()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer
                | ControlStyles.ResizeRedraw, true);
        }

        public Area ChartArea { get; private set; } = new Area();
        public Style Style { get; } = new Style();

        public void BeginInit() { }
        public void EndInit() { Invalidate(); }

        public void LoadChartFromString(string xml)
        {
            var root = XDocument.Parse(xml.Trim()).Root;
            var group = root.Descendants("ChartGroup").FirstOrDefault(gr => gr.Descendants("DataSeriesSerializer").Any());
            chartType = (string)group?.Attribute("ChartType") ?? "XYPlot";
            series = (group?.Descendants("DataSeriesSerializer") ?? Enumerable.Empty<XElement>()).Select(s => new ChartDataSeries
            {
                Label = (string)s.Element("SeriesLabel") ?? "",
                LineColor = ColorOf((string)s.Element("LineStyle")?.Attribute("Color")),
                SymbolColor = ColorOf((string)s.Element("SymbolStyle")?.Attribute("Color")),
                OutlineColor = ColorOf((string)s.Element("SymbolStyle")?.Attribute("OutlineColor")),
                X = Numbers((string)s.Element("X")),
                Y = Numbers((string)s.Element("Y")),
            }).ToList();
            ChartArea = new Area();
            foreach (var a in root.Descendants("Axis"))
            {
                var compass = (string)a.Attribute("Compass");
                var axis = compass == "South" ? ChartArea.AxisX : compass == "West" ? ChartArea.AxisY : null;
                if (axis == null) continue;
                if (!IsTrue(a, "AutoMin", true)) axis.Min = Num((string)a.Attribute("Min"));
                if (!IsTrue(a, "AutoMax", true)) axis.Max = Num((string)a.Attribute("Max"));
                axis.UnitMajor = Num((string)a.Attribute("UnitMajor"));
                var grid = a.Element("GridMajor");
                if (grid != null)
                {
                    axis.GridMajor.Visible = IsTrue(grid, "Visible", false);
                    axis.GridMajor.Spacing = IsTrue(grid, "AutoSpace", true) ? 0 : Num((string)grid.Attribute("Spacing"));
                    var c = ColorOf((string)grid.Element("Color"));
                    if (!c.IsEmpty) axis.GridMajor.Color = c;
                }
                foreach (var v in a.Descendants("ValueLabel")) axis.ValueLabels[Num((string)v.Attribute("Value"))] = (string)v.Attribute("Text");
            }
            var legend = root.Element("Legend");
            legendVisible = legend != null && IsTrue(legend, "Visible", false);
            legendCompass = (string)legend?.Attribute("Compass") ?? "East";
            bag = xml;
            Invalidate();
        }

        public void LoadChartFromFile(string fileName) => LoadChartFromString(File.ReadAllText(fileName));

        /// <summary>Writes the property bag the chart was last loaded from.</summary>
        public void SaveChartToFile(string fileName) => File.WriteAllText(fileName, bag ?? "");

        static bool IsTrue(XElement e, string attr, bool def) =>
            e.Attribute(attr) == null ? def : string.Equals((string)e.Attribute(attr), "True", StringComparison.OrdinalIgnoreCase);

        static double Num(string s) => double.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out double d) ? d : 0;

        static double[] Numbers(string s) =>
            (s ?? "").Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries).Select(p => Num(p.Trim())).ToArray();

        static Color ColorOf(string name)
        {
            if (string.IsNullOrWhiteSpace(name)) return Color.Empty;
            var c = Color.FromName(name.Trim());
            return c.IsKnownColor ? c : Color.Empty;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            var g = e.Graphics;
            g.Clear(BackColor);
            g.SmoothingMode = SmoothingMode.AntiAlias;
            var area = Rectangle.Inflate(ClientRectangle, -4, -4);
            if (legendVisible && series.Count > 0) area = DrawLegend(g, area);
            if (chartType == "Radar") DrawRadar(g, area);
            else if (chartType == "Pie") DrawPie(g, area);
            if (!Style.Border.Color.IsEmpty)
                using (var pen = new Pen(Style.Border.Color)) g.DrawRectangle(pen, 0, 0, Width - 1, Height - 1);
            base.OnPaint(e);
        }

        Color SeriesColor(ChartDataSeries s) => !s.SymbolColor.IsEmpty ? s.SymbolColor : !s.LineColor.IsEmpty ? s.LineColor : Color.SteelBlue;

        Rectangle DrawLegend(Graphics g, Rectangle area)
        {
            int lineH = Font.Height + 2;
            bool across = legendCompass == "South" || legendCompass == "North";
            var widths = series.Select(s => (int)g.MeasureString(s.Label, Font).Width + 16).ToList();
            int w = across ? widths.Sum() : widths.Max(), h = across ? lineH : lineH * series.Count;
            int x = legendCompass == "East" ? area.Right - w : legendCompass == "West" ? area.Left : area.Left + Math.Max(0, (area.Width - w) / 2);
            int y = legendCompass == "South" ? area.Bottom - h : legendCompass == "North" ? area.Top : area.Top + (area.Height - h) / 2;
            using (var fore = new SolidBrush(ForeColor))
                for (int i = 0; i < series.Count; i++)
                {
                    using (var b = new SolidBrush(SeriesColor(series[i]))) g.FillRectangle(b, x, y + (lineH - 9) / 2, 9, 9);
                    g.DrawString(series[i].Label, Font, fore, x + 12, y);
                    if (across) x += widths[i]; else y += lineH;
                }
            switch (legendCompass)
            {
                case "South": return Rectangle.FromLTRB(area.Left, area.Top, area.Right, area.Bottom - h - 2);
                case "North": return Rectangle.FromLTRB(area.Left, area.Top + h + 2, area.Right, area.Bottom);
                case "West": return Rectangle.FromLTRB(area.Left + w + 4, area.Top, area.Right, area.Bottom);
                default: return Rectangle.FromLTRB(area.Left, area.Top, area.Right - w - 4, area.Bottom);
            }
        }

        void DrawPie(Graphics g, Rectangle area)
        {
            var values = series.Select(s => s.Y.Length > 0 ? Math.Max(0, s.Y[0]) : 0).ToList();
            double total = values.Sum();
            float d = Math.Min(area.Width, area.Height);
            if (total <= 0 || d <= 4) return;
            var box = new RectangleF(area.Left + (area.Width - d) / 2, area.Top + (area.Height - d) / 2, d, d);
            float start = -90;
            for (int i = 0; i < series.Count; i++)
            {
                float sweep = (float)(values[i] / total * 360);
                if (sweep <= 0) continue;
                using (var b = new SolidBrush(SeriesColor(series[i]))) g.FillPie(b, box.X, box.Y, box.Width, box.Height, start, sweep);
                using (var pen = new Pen(series[i].OutlineColor.IsEmpty ? Color.Gray : series[i].OutlineColor))
                    g.DrawPie(pen, box.X, box.Y, box.Width, box.Height, start, sweep);
                start += sweep;
            }
        }

        void DrawRadar(Graphics g, Rectangle area)
        {
            var s0 = series.FirstOrDefault();
            int n = s0 == null ? 0 : Math.Min(s0.X.Length, s0.Y.Length);
            if (n == 0) return;
            var ax = ChartArea.AxisX;
            var ay = ChartArea.AxisY;
            var labels = s0.X.Take(n).Select(x => ax.ValueLabels.TryGetValue(x, out var t) ? t ?? "" : "").ToArray();
            int labelW = labels.Max(t => (int)g.MeasureString(t, Font).Width);
            double lo = ay.AutoMin ? Math.Min(0, series.SelectMany(s => s.Y).Min()) : ay.Min;
            double hi = ay.AutoMax ? series.SelectMany(s => s.Y).Max() : ay.Max;
            if (hi <= lo) hi = lo + 1;
            float radius = Math.Min(area.Width - 2 * labelW, area.Height - 2 * Font.Height) / 2f - 6;
            if (radius <= 4) return;
            var c = new PointF(area.Left + area.Width / 2f, area.Top + area.Height / 2f);
            Func<int, double, PointF> at = (i, r) =>
            {
                double a = 2 * Math.PI * i / n - Math.PI / 2;
                return new PointF(c.X + (float)(Math.Cos(a) * r), c.Y + (float)(Math.Sin(a) * r));
            };
            Func<double, double> scale = v => radius * (Math.Max(lo, Math.Min(hi, v)) - lo) / (hi - lo);
            double spacing = ay.GridMajor.Spacing > 0 ? ay.GridMajor.Spacing : ay.UnitMajor > 0 ? ay.UnitMajor : (hi - lo) / 4;
            if (ay.GridMajor.Visible && spacing > 0 && (hi - lo) / spacing <= 50)
                using (var pen = new Pen(ay.GridMajor.Color))
                    for (double v = lo + spacing; v <= hi + spacing / 1000; v += spacing)
                        if (n >= 3) g.DrawPolygon(pen, Enumerable.Range(0, n).Select(i => at(i, scale(v))).ToArray());
                        else g.DrawEllipse(pen, c.X - (float)scale(v), c.Y - (float)scale(v), 2 * (float)scale(v), 2 * (float)scale(v));
            using (var spoke = new Pen(ax.GridMajor.Color))
            using (var fore = new SolidBrush(ax.ForeColor))
            using (var fmt = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center })
                for (int i = 0; i < n; i++)
                {
                    if (ax.GridMajor.Visible) g.DrawLine(spoke, c, at(i, radius));
                    var size = g.MeasureString(labels[i], Font);
                    var p = at(i, radius + 4);
                    var edge = at(i, 1);
                    g.DrawString(labels[i], Font, fore, p.X + (edge.X - c.X) * size.Width / 2, p.Y + (edge.Y - c.Y) * size.Height / 2, fmt);
                }
            foreach (var s in series)
            {
                var pts = Enumerable.Range(0, Math.Min(n, s.Y.Length)).Select(i => at(i, scale(s.Y[i]))).ToArray();
                using (var pen = new Pen(s.LineColor.IsEmpty ? Color.SteelBlue : s.LineColor, 2))
                    if (pts.Length >= 2) g.DrawPolygon(pen, pts);
                using (var b = new SolidBrush(SeriesColor(s)))
                    foreach (var p in pts) g.FillEllipse(b, p.X - 3, p.Y - 3, 6, 6);
            }
        }
    }
}
