// Stand-in for ComponentOne's FlexRadar (C1.Win.Chart): a radar chart drawn plainly with GDI+. Each item of DataSource
// is a spoke labelled by BindingX; each series' value is a sector on its spoke (RadarChartType.Column), scaled on
// AxisY from Min to Max with a ring every MajorUnit.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using C1.Chart;

namespace C1.Win.Chart
{
    public class FlexRadar : FlexChart
    {
        public new RadarChartType ChartType { get; set; }
        /// <summary>Degrees clockwise from the top to the first spoke.</summary>
        public double StartAngle { get; set; }
        /// <summary>Spokes run anticlockwise.</summary>
        public bool Reversed { get; set; }

        protected override void Render(Graphics g, Rectangle bounds)
        {
            var items = Items();
            var data = Data(items);
            var cats = Categories(items);
            var area = DrawLegend(g, bounds, LegendEntries(data));
            Range(data.SelectMany(d => d.Value), AxisY.Min, AxisY.Max, AxisY.MajorUnit, out double lo, out double hi, out double step);
            int n = cats.Length;
            int labelW = n == 0 ? 0 : cats.Max(c => (int)g.MeasureString(c, Font).Width);
            float radius = Math.Min(area.Width - 2 * labelW, area.Height - 2 * Font.Height) / 2f - 6;
            if (n == 0 || radius <= 4) return;
            var center = new PointF(area.Left + area.Width / 2f, area.Top + area.Height / 2f);
            Func<int, double> angle = i => (StartAngle + (Reversed ? -1 : 1) * 360.0 * i / n - 90) * Math.PI / 180;
            Func<double, double, PointF> at = (a, r) => new PointF(center.X + (float)(Math.Cos(a) * r), center.Y + (float)(Math.Sin(a) * r));
            Func<double, float> scale = v => (float)(radius * (Math.Max(lo, Math.Min(hi, v)) - lo) / (hi - lo));

            // rings at each step, spokes, then the sectors
            for (double v = lo + step; v <= hi + step / 1000; v += step)
            {
                var ring = Enumerable.Range(0, n).Select(i => at(angle(i), scale(v))).ToArray();
                if (n >= 3 && AxisY.MajorGrid) g.DrawPolygon(Pens.Gainsboro, ring);
                if (AxisY.Position != Position.None) g.DrawString(Label(v), Font, Brushes.Gray, at(angle(0), scale(v)));
            }
            using (var fore = new SolidBrush(ForeColor))
            using (var fmt = new System.Drawing.StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center })
                for (int i = 0; i < n; i++)
                {
                    g.DrawLine(AxisY.AxisLine ? Pens.Gray : Pens.Gainsboro, center, at(angle(i), radius));
                    var size = g.MeasureString(cats[i], Font);
                    var p = at(angle(i), radius + 4);
                    p.X += (float)Math.Cos(angle(i)) * size.Width / 2;
                    p.Y += (float)Math.Sin(angle(i)) * size.Height / 2;
                    g.DrawString(cats[i], Font, fore, p, fmt);
                }
            var cluster = Options.ClusterSize;
            double sweep = 360.0 / n * (cluster.SizeType == ElementSizeType.Percentage ? cluster.Value / 100 : 0.7);
            for (int s = 0; s < data.Count; s++)
            {
                var color = SeriesColor(s, data[s].Key.Style.FillColor);
                using (var brush = new SolidBrush(Color.FromArgb(160, color)))
                using (var pen = new Pen(color))
                    for (int i = 0; i < n; i++)
                    {
                        float r = scale(data[s].Value[i]);
                        if (double.IsNaN(data[s].Value[i]) || r < 1) continue;
                        double part = sweep / data.Count;
                        float start = (float)(angle(i) * 180 / Math.PI - sweep / 2 + part * s);
                        var box = new RectangleF(center.X - r, center.Y - r, 2 * r, 2 * r);
                        g.FillPie(brush, box.X, box.Y, box.Width, box.Height, start, (float)part);
                        g.DrawPie(pen, box.X, box.Y, box.Width, box.Height, start, (float)part);
                    }
            }
        }
    }
}
