using System.Windows.Forms;

namespace NutritionService.Forms
{
    partial class ChartLine
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            C1.Chart.ElementSize elementSize1 = new C1.Chart.ElementSize();
            C1.Win.Chart.Series series1 = new C1.Win.Chart.Series();
           // グラフ領域
            this.GraphLine = new C1.Win.Chart.FlexChart();

            ((System.ComponentModel.ISupportInitialize)(this.GraphLine)).BeginInit();
            this.SuspendLayout();

            this.GraphLine.AxisX.Chart = this.GraphLine;
            this.GraphLine.AxisX.DataSource = null;
            this.GraphLine.AxisX.MinorGrid = true;
            this.GraphLine.AxisX.PlotAreaName = null;
            this.GraphLine.AxisX.Position = C1.Chart.Position.Bottom;
            this.GraphLine.AxisY.Chart = this.GraphLine;
            this.GraphLine.AxisY.DataSource = null;
            this.GraphLine.AxisY.MajorGrid = true;
            this.GraphLine.AxisY.MajorTickMarks = C1.Chart.TickMark.None;
            this.GraphLine.AxisY.PlotAreaName = null;
            this.GraphLine.AxisY.Position = C1.Chart.Position.Left;
            this.GraphLine.BackColor = System.Drawing.Color.White;
            this.GraphLine.ChartType = C1.Chart.ChartType.Scatter;
            this.GraphLine.Legend.Orientation = C1.Chart.Orientation.Auto;
            this.GraphLine.Legend.Position = C1.Chart.Position.Top;
            this.GraphLine.Legend.Reversed = false;
            this.GraphLine.Legend.Title = null;
            this.GraphLine.Location = new System.Drawing.Point(1, 00);
            this.GraphLine.Margin = new System.Windows.Forms.Padding(10);
            this.GraphLine.Name = "GraphLine";
            elementSize1.SizeType = C1.Chart.ElementSizeType.Pixel;
            elementSize1.Value = 70D;
            this.GraphLine.Options.ClusterSize = elementSize1;
            this.GraphLine.PlotMargin = new System.Windows.Forms.Padding(0);
            this.GraphLine.SelectedSeries = null;
            this.GraphLine.SelectionStyle.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(0)))),  ((int)(((byte)(0)))));
            this.GraphLine.SelectionStyle.StrokeColor = System.Drawing.Color.Red;
            series1.Name = "Series 1";
            series1.Style.StrokeWidth = 2F;
            this.GraphLine.Series.Add(series1);

            this.GraphLine.Size = new System.Drawing.Size(674, 207);
            this.GraphLine.TabIndex = 2;
            this.GraphLine.Text = "flexChart1";
            this.GraphLine.ToolTip.Content = "{value}";

            // 
            // ChartLine
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(694, 206);
            this.Controls.Add(this.GraphLine);
            this.Name = "ChartLine";

            this.Text = "ChartLine";
            ((System.ComponentModel.ISupportInitialize)(this.GraphLine)).EndInit();
            this.ResumeLayout(false);
        }

        private C1.Win.Chart.FlexChart GraphLine;
    }
}
