// Stand-in for ComponentOne's FlexChart (C1.Win.Chart): a category chart drawn plainly with GDI+. BindingX names the
// category labels, each Series.Binding a column of values; Column draws vertical bars, Bar horizontal bars, Scatter
// markers. The value axis is AxisY for Column and Scatter, AxisX for Bar.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using C1.Chart;

namespace C1.Win.Chart
{
    public class FlexChart : FlexChartBase
    {
        public Axis AxisX { get; } = new Axis { Position = Position.Bottom };
        public Axis AxisY { get; } = new Axis { Position = Position.Left, MajorGrid = true };
        public Collection<Series> Series { get; } = new Collection<Series>();
        public string BindingX { get; set; }
        public ChartType ChartType { get; set; }
        public ChartOptions Options { get; } = new ChartOptions();
        /// <summary>Extra room around the plot, on top of the room for labels.</summary>
        public Padding PlotMargin { get; set; }
        public Series SelectedSeries { get; set; }

        /// <summary>The bound series (those with a Binding) and their values, one per item.</summary>
        protected List<KeyValuePair<Series, double[]>> Data(IList<object> items) =>
            Series.Where(s => !string.IsNullOrEmpty(s.Binding))
                .Select(s => new KeyValuePair<Series, double[]>(s, items.Select(i => Number(Value(i, s.Binding))).ToArray())).ToList();

        protected string[] Categories(IList<object> items) =>
            items.Select((it, i) => Value(it, BindingX)?.ToString() ?? (i + 1).ToString()).ToArray();

        protected List<KeyValuePair<string, Color>> LegendEntries(List<KeyValuePair<Series, double[]>> data) =>
            data.Select((d, i) => new KeyValuePair<string, Color>(d.Key.Name ?? d.Key.Binding, SeriesColor(i, d.Key.Style.FillColor))).ToList();

        protected override void Render(Graphics g, Rectangle bounds)
        {
            var items = Items();
            var data = Data(items);
            var cats = Categories(items);
            var area = DrawLegend(g, bounds, LegendEntries(data));
            area = Rectangle.FromLTRB(area.Left + PlotMargin.Left, area.Top + PlotMargin.Top, area.Right - PlotMargin.Right, area.Bottom - PlotMargin.Bottom);
            bool across = ChartType == ChartType.Bar;
            var valueAxis = across ? AxisX : AxisY;
            var catAxis = across ? AxisY : AxisX;
            Range(data.SelectMany(d => d.Value), valueAxis.Min, valueAxis.Max, valueAxis.MajorUnit, out double lo, out double hi, out double step);
            var ticks = new List<double>();
            for (double v = lo; v <= hi + step / 1000; v += step) ticks.Add(v);

            // room for the labels: value labels on the value side, category labels on the other
            int valueW = valueAxis.Position == Position.None ? 0 : ticks.Max(t => (int)g.MeasureString(Label(t), Font).Width) + 4;
            int catW = catAxis.Position == Position.None || cats.Length == 0 ? 0 : cats.Max(c => (int)g.MeasureString(c, Font).Width) + 4;
            int lineH = Font.Height + 2;
            var plot = across
                ? Rectangle.FromLTRB(area.Left + catW, area.Top + 2, area.Right - 8, area.Bottom - (valueW > 0 ? lineH : 0))
                : Rectangle.FromLTRB(area.Left + valueW, area.Top + 6, area.Right - 4, area.Bottom - (catW > 0 ? lineH : 0));
            if (plot.Width <= 0 || plot.Height <= 0) return;
            Func<double, float> pos = v => across
                ? plot.Left + (float)((v - lo) / (hi - lo)) * plot.Width
                : plot.Bottom - (float)((v - lo) / (hi - lo)) * plot.Height;

            using (var fore = new SolidBrush(ForeColor))
            using (var fmt = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center })
            {
                foreach (var t in ticks)
                {
                    float p = pos(t);
                    if (valueAxis.MajorGrid)
                        if (across) g.DrawLine(Pens.Gainsboro, p, plot.Top, p, plot.Bottom); else g.DrawLine(Pens.Gainsboro, plot.Left, p, plot.Right, p);
                    if (valueW == 0) continue;
                    if (across) g.DrawString(Label(t), Font, fore, p, plot.Bottom + lineH / 2f, fmt);
                    else g.DrawString(Label(t), Font, fore, new RectangleF(area.Left, p - lineH / 2f, valueW - 4, lineH), new StringFormat { Alignment = StringAlignment.Far, LineAlignment = StringAlignment.Center });
                }
                g.DrawLine(Pens.Gray, plot.Left, plot.Bottom, across ? plot.Left : plot.Right, across ? plot.Top : plot.Bottom);
                if (valueAxis.AxisLine) g.DrawLine(Pens.Gray, plot.Left, plot.Bottom, across ? plot.Right : plot.Left, across ? plot.Bottom : plot.Top);

                int n = cats.Length;
                if (n == 0) return;
                float band = (across ? plot.Height : plot.Width) / (float)n;
                var cluster = Options.ClusterSize;
                float clusterW = cluster.SizeType == ElementSizeType.Pixel ? Math.Min((float)cluster.Value, band) : band * (float)cluster.Value / 100f;
                float barW = data.Count == 0 ? 0 : clusterW / data.Count;
                for (int i = 0; i < n; i++)
                {
                    float mid = (across ? plot.Top : plot.Left) + band * (i + 0.5f);
                    if (catW > 0)
                        if (across) g.DrawString(cats[i], Font, fore, new RectangleF(area.Left, mid - lineH / 2f, catW - 4, lineH), new StringFormat { Alignment = StringAlignment.Far, LineAlignment = StringAlignment.Center });
                        else g.DrawString(cats[i], Font, fore, mid, plot.Bottom + lineH / 2f, fmt);
                    for (int s = 0; s < data.Count; s++)
                    {
                        double v = data[s].Value[i];
                        if (double.IsNaN(v)) continue;
                        float p0 = pos(Math.Max(lo, Math.Min(hi, 0))), p1 = pos(Math.Max(lo, Math.Min(hi, v)));
                        var style = data[s].Key.Style;
                        using (var brush = new SolidBrush(SeriesColor(s, style.FillColor)))
                        {
                            if (ChartType == ChartType.Scatter)
                            {
                                float r = Math.Max(3, style.StrokeWidth + 2);
                                g.FillEllipse(brush, across ? p1 - r : mid - r, across ? mid - r : p1 - r, 2 * r, 2 * r);
                                continue;
                            }
                            float start = mid - clusterW / 2 + barW * s;
                            var bar = across
                                ? RectangleF.FromLTRB(Math.Min(p0, p1), start, Math.Max(p0, p1), start + barW)
                                : RectangleF.FromLTRB(start, Math.Min(p0, p1), start + barW, Math.Max(p0, p1));
                            g.FillRectangle(brush, bar);
                        }
                    }
                }
            }
        }
    }
}
