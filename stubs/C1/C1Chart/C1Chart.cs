// Stand-in for ComponentOne's C1Chart (C1.Win.C1Chart), written from what the suite calls: the chart takes its set-up
// and data either from an XML property bag (LoadChartFromString / LoadChartFromFile / PropBag), which it keeps and
// writes back with SaveChartToFile, or from the program through its object model (ChartGroups[0].ChartType and
// ChartData.SeriesList, ChartArea axes and value labels); it draws them plainly with GDI+. It reads from the bag:
//   ChartGroupsCollection/ChartGroup@ChartType     Radar or Pie (the first group holding data series is drawn)
//   DataSeriesSerializer: SeriesLabel, X and Y ("1;2;3"), LineStyle@Color, SymbolStyle@Color, SymbolStyle@OutlineColor
//   Axes/Axis@Compass South (X) and West (Y): Min, Max, AutoMin, AutoMax, UnitMajor, GridMajor (Visible, Spacing,
//                                              Color), ValueLabels/ValueLabel (Text at Value)
//   Legend@Visible, Legend@Compass                 the series labels, listed at that side
// A radar chart puts the points on spokes in X order (labelled by the X axis' value labels) and scales Y on the Y axis,
// with a ring at each grid spacing. A pie chart takes the first Y of each series as one slice. An XY plot joins each
// series' points with lines inside the axes' ranges, with the X axis' value labels under it and grid lines across.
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
        bool legendVisible;
        string legendCompass;

        public C1Chart()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer
                | ControlStyles.ResizeRedraw, true);
        }

        public Area ChartArea { get; private set; } = new Area();
        public Style Style { get; } = new Style();
        public ChartGroupsCollection ChartGroups { get; private set; } = new ChartGroupsCollection();
        public Title Header { get; private set; } = new Title();
        public Title Footer { get; private set; } = new Title();
        public bool UseAntiAliasedGraphics { get; set; } = true;
        public bool UseAntiAliasedText { get; set; }

        /// <summary>The property bag: setting a non-empty one loads it (as LoadChartFromString).</summary>
        public string PropBag
        {
            get => bag;
            set { if (!string.IsNullOrWhiteSpace(value)) LoadChartFromString(value); }
        }

        /// <summary>Back to an empty XY plot with automatic axes.</summary>
        public void Reset()
        {
            ChartArea = new Area();
            ChartGroups = new ChartGroupsCollection();
            Header = new Title();
            Footer = new Title();
            legendVisible = false;
            bag = null;
            Invalidate();
        }

        /// <summary>The series drawn: those of the first group that holds any, with that group's type.</summary>
        ChartGroup Drawn
        {
            get
            {
                for (int i = 0; i < ChartGroups.Count; i++)
                    if (ChartGroups[i].ChartData.SeriesList.Count > 0) return ChartGroups[i];
                return ChartGroups[0];
            }
        }

        List<ChartDataSeries> series => Drawn.ChartData.SeriesList;

        public void BeginInit() { }
        public void EndInit() { Invalidate(); }

        public void LoadChartFromString(string xml)
        {
            var root = XDocument.Parse(xml.Trim()).Root;
            var group = root.Descendants("ChartGroup").FirstOrDefault(gr => gr.Descendants("DataSeriesSerializer").Any());
            ChartGroups = new ChartGroupsCollection();
            ChartGroups[0].ChartType = Enum.TryParse((string)group?.Attribute("ChartType"), out Chart2DTypeEnum type) ? type : Chart2DTypeEnum.XYPlot;
            foreach (var s in group?.Descendants("DataSeriesSerializer") ?? Enumerable.Empty<XElement>())
            {
                var one = ChartGroups[0].ChartData.SeriesList.AddNewSeries();
                one.Label = (string)s.Element("SeriesLabel") ?? "";
                one.LineStyle.Color = ColorOf((string)s.Element("LineStyle")?.Attribute("Color"));
                one.SymbolStyle.Color = ColorOf((string)s.Element("SymbolStyle")?.Attribute("Color"));
                one.SymbolStyle.OutlineColor = ColorOf((string)s.Element("SymbolStyle")?.Attribute("OutlineColor"));
                one.X.Values = Numbers((string)s.Element("X"));
                one.Y.Values = Numbers((string)s.Element("Y"));
            }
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
                    axis.GridMajor.AutoSpace = IsTrue(grid, "AutoSpace", true);
                    axis.GridMajor.Spacing = Num((string)grid.Attribute("Spacing"));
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
            g.Clear(Style.BackColor.IsEmpty ? BackColor : Style.BackColor);
            g.SmoothingMode = UseAntiAliasedGraphics ? SmoothingMode.AntiAlias : SmoothingMode.Default;
            var area = Rectangle.Inflate(ClientRectangle, -4, -4);
            if (!ChartArea.Style.BackColor.IsEmpty)
                using (var b = new SolidBrush(ChartArea.Style.BackColor)) g.FillRectangle(b, area);
            if (legendVisible && series.Count > 0) area = DrawLegend(g, area);
            var type = Drawn.ChartType;
            if (type == Chart2DTypeEnum.Radar) DrawRadar(g, area);
            else if (type == Chart2DTypeEnum.Pie) DrawPie(g, area);
            else DrawXY(g, area);
            if (!Style.Border.Color.IsEmpty && Style.Border.BorderStyle != BorderStyleEnum.None)
                using (var pen = new Pen(Style.Border.Color)) g.DrawRectangle(pen, 0, 0, Width - 1, Height - 1);
            base.OnPaint(e);
        }

        Color SeriesColor(ChartDataSeries s) => !s.SymbolStyle.Color.IsEmpty ? s.SymbolStyle.Color : !s.LineStyle.Color.IsEmpty ? s.LineStyle.Color : Color.SteelBlue;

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
            var values = series.Select(s => s.Y.Length > 0 ? Math.Max(0, s.Y.Values[0]) : 0).ToList();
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
                using (var pen = new Pen(series[i].SymbolStyle.OutlineColor.IsEmpty ? Color.Gray : series[i].SymbolStyle.OutlineColor))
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
            var labels = s0.X.Values.Take(n).Select(x => ax.ValueLabels.TryGetValue(x, out var t) ? t ?? "" : "").ToArray();
            int labelW = labels.Max(t => (int)g.MeasureString(t, Font).Width);
            double lo = ay.AutoMin ? Math.Min(0, series.SelectMany(s => s.Y.Values).DefaultIfEmpty(0).Min()) : ay.Min;
            double hi = ay.AutoMax ? series.SelectMany(s => s.Y.Values).DefaultIfEmpty(0).Max() : ay.Max;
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
            double spacing = ay.GridMajor.Step > 0 ? ay.GridMajor.Step : ay.UnitMajor > 0 ? ay.UnitMajor : (hi - lo) / 4;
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
                var pts = Enumerable.Range(0, Math.Min(n, s.Y.Length)).Select(i => at(i, scale(s.Y.Values[i]))).ToArray();
                using (var pen = new Pen(s.LineStyle.Color.IsEmpty ? Color.SteelBlue : s.LineStyle.Color, 2))
                    if (pts.Length >= 2) g.DrawPolygon(pen, pts);
                using (var b = new SolidBrush(SeriesColor(s)))
                    foreach (var p in pts) g.FillEllipse(b, p.X - 3, p.Y - 3, 6, 6);
            }
        }
    

        void DrawXY(Graphics g, Rectangle area)
        {
            var drawn = series.Where(s => s.X.Length > 0 && s.Y.Length > 0).ToList();
            if (drawn.Count == 0) return;
            var ax = ChartArea.AxisX;
            var ay = ChartArea.AxisY;
            var xs = drawn.SelectMany(s => s.X.Values).Concat(ax.ValueLabels.All.Select(p => p.Key)).ToList();
            var ys = drawn.SelectMany(s => s.Y.Values).ToList();
            double xlo = ax.AutoMin ? xs.Min() - 0.5 : ax.Min, xhi = ax.AutoMax ? xs.Max() + 0.5 : ax.Max;
            double ylo = ay.AutoMin ? Math.Min(0, ys.Min()) : ay.Min, yhi = ay.AutoMax ? ys.Max() : ay.Max;
            if (xhi <= xlo) xhi = xlo + 1;
            if (yhi <= ylo) yhi = ylo + 1;
            var fontX = ax.Font ?? Font;
            var fontY = ay.Font ?? Font;
            bool yLabels = ay.TickLabels != TickLabelsEnum.None;
            var yTexts = ay.AnnoMethod == AnnotationMethodEnum.ValueLabels
                ? ay.ValueLabels.All.ToList()
                : Enumerable.Range(0, 5).Select(i => ylo + (yhi - ylo) * i / 4).Select(v => new KeyValuePair<double, string>(v, v.ToString("0.##", CultureInfo.InvariantCulture))).ToList();
            int leftW = yLabels && yTexts.Count > 0 ? yTexts.Max(t => (int)g.MeasureString(t.Value ?? "", fontY).Width) + 4 : 4;
            var plot = Rectangle.FromLTRB(area.Left + leftW, area.Top + 4, area.Right - 6, area.Bottom - fontX.Height - 6);
            if (plot.Width <= 4 || plot.Height <= 4) return;
            if (!ChartArea.PlotArea.BackColor.IsEmpty)
                using (var b = new SolidBrush(ChartArea.PlotArea.BackColor)) g.FillRectangle(b, plot);
            Func<double, float> px = x => plot.Left + (float)((x - xlo) / (xhi - xlo) * plot.Width);
            Func<double, float> py = y => plot.Bottom - (float)((Math.Max(ylo, Math.Min(yhi, y)) - ylo) / (yhi - ylo) * plot.Height);
            foreach (var grid in new[] { ay.GridMinor, ay.GridMajor })
            {
                double step = grid.Step > 0 ? grid.Step : ay.UnitMajor > 0 ? ay.UnitMajor : (yhi - ylo) / 4;
                if (!grid.Visible || step <= 0 || (yhi - ylo) / step > 100) continue;
                using (var pen = new Pen(grid.Color))
                    for (double v = ylo + step; v < yhi + step / 1000; v += step) g.DrawLine(pen, plot.Left, py(v), plot.Right, py(v));
            }
            using (var fore = new SolidBrush(ax.ForeColor))
            using (var pen = new Pen(ax.GridMajor.Color))
            using (var fmt = new StringFormat { Alignment = StringAlignment.Center })
            {
                var labels = ax.ValueLabels.Count > 0 ? ax.ValueLabels.All.ToList()
                    : xs.Distinct().Select(x => new KeyValuePair<double, string>(x, x.ToString("0.##", CultureInfo.InvariantCulture))).ToList();
                foreach (var label in labels.Where(l => l.Key >= xlo && l.Key <= xhi))
                {
                    if (ax.GridMajor.Visible) g.DrawLine(pen, px(label.Key), plot.Top, px(label.Key), plot.Bottom);
                    g.DrawString(label.Value ?? "", fontX, fore, px(label.Key), plot.Bottom + 2, fmt);
                }
            }
            if (yLabels)
                using (var fore = new SolidBrush(ay.ForeColor))
                using (var fmt = new StringFormat { Alignment = StringAlignment.Far, LineAlignment = StringAlignment.Center })
                    foreach (var label in yTexts.Where(l => l.Key >= ylo && l.Key <= yhi))
                        g.DrawString(label.Value ?? "", fontY, fore, plot.Left - 2, py(label.Key), fmt);
            using (var pen = new Pen(Color.Gray)) g.DrawRectangle(pen, plot);
            foreach (var s in drawn)
            {
                var pts = Enumerable.Range(0, Math.Min(s.X.Length, s.Y.Length)).Select(i => new PointF(px(s.X.Values[i]), py(s.Y.Values[i]))).ToArray();
                if (s.LineStyle.Pattern != LinePatternEnum.None && pts.Length >= 2)
                    using (var pen = new Pen(s.LineStyle.Color.IsEmpty ? Color.SteelBlue : s.LineStyle.Color, Math.Max(1, s.LineStyle.Thickness)))
                        g.DrawLines(pen, pts);
                if (s.SymbolStyle.Size > 0)
                    using (var b = new SolidBrush(SeriesColor(s)))
                        foreach (var p in pts) g.FillEllipse(b, p.X - s.SymbolStyle.Size / 2f, p.Y - s.SymbolStyle.Size / 2f, s.SymbolStyle.Size, s.SymbolStyle.Size);
            }
        }
    }
}
