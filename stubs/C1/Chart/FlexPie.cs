// Stand-in for ComponentOne's FlexPie (C1.Win.Chart): a pie drawn plainly with GDI+. Binding names the slice values
// and BindingName the slice names, which the legend lists.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace C1.Win.Chart
{
    public class FlexPie : FlexChartBase
    {
        public string Binding { get; set; }
        public string BindingName { get; set; }
        /// <summary>Kept for the callers; slices are drawn unselected.</summary>
        public C1.Chart.ChartSelectionMode SelectionMode { get; set; }
        public C1.Chart.Position SelectedItemPosition { get; set; }
        public double SelectedItemOffset { get; set; }

        protected override void Render(Graphics g, Rectangle bounds)
        {
            var items = Items();
            var values = items.Select(i => Number(Value(i, Binding))).ToArray();
            var entries = items.Select((it, i) => new KeyValuePair<string, Color>(Value(it, BindingName)?.ToString(), SeriesColor(i, Color.Empty))).ToList();
            var area = DrawLegend(g, bounds, entries);
            double total = values.Where(v => !double.IsNaN(v) && v > 0).Sum();
            float d = Math.Min(area.Width, area.Height) - 4;
            if (total <= 0 || d <= 4) return;
            var box = new RectangleF(area.Left + (area.Width - d) / 2, area.Top + (area.Height - d) / 2, d, d);
            float start = -90;
            for (int i = 0; i < values.Length; i++)
            {
                if (double.IsNaN(values[i]) || values[i] <= 0) continue;
                float sweep = (float)(values[i] / total * 360);
                using (var b = new SolidBrush(entries[i].Value)) g.FillPie(b, box.X, box.Y, box.Width, box.Height, start, sweep);
                g.DrawPie(Pens.White, box.X, box.Y, box.Width, box.Height, start, sweep);
                start += sweep;
            }
        }
    }
}
