namespace NutritionService.Forms
{
    partial class ChartYoko
    {
        private System.ComponentModel.IContainer components;

        private C1.Win.Chart.FlexChart GraphLine;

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
            this.GraphLine = new C1.Win.Chart.FlexChart();
            ((System.ComponentModel.ISupportInitialize)(this.GraphLine)).BeginInit();
            this.SuspendLayout();
            // 
            // GraphLine
            // 
            this.GraphLine.AxisX.Chart = this.GraphLine;
            this.GraphLine.AxisX.DataSource = null;
            this.GraphLine.AxisX.MinorGrid = true;
            this.GraphLine.AxisX.PlotAreaName = null;
            this.GraphLine.AxisX.Position = C1.Chart.Position.Right;
            this.GraphLine.AxisY.Chart = this.GraphLine;
            this.GraphLine.AxisY.DataSource = null;
            this.GraphLine.AxisY.MajorGrid = true;
            this.GraphLine.AxisY.MajorTickMarks = C1.Chart.TickMark.None;
            this.GraphLine.AxisY.PlotAreaName = null;
            this.GraphLine.AxisY.Position = C1.Chart.Position.None;
            this.GraphLine.BackColor = System.Drawing.Color.White;
            this.GraphLine.ChartType = C1.Chart.ChartType.Bar;
            this.GraphLine.Legend.Orientation = C1.Chart.Orientation.Auto;
            this.GraphLine.Legend.Position = C1.Chart.Position.Left;
            this.GraphLine.Legend.Reversed = false;
            this.GraphLine.Legend.Title = null;
            this.GraphLine.Location = new System.Drawing.Point(-83, -20);
            this.GraphLine.Margin = new System.Windows.Forms.Padding(10);
            this.GraphLine.Name = "GraphLine";
            elementSize1.SizeType = C1.Chart.ElementSizeType.Percentage;
            elementSize1.Value = 70D;
            this.GraphLine.Options.ClusterSize = elementSize1;
            this.GraphLine.PlotMargin = new System.Windows.Forms.Padding(0);
            this.GraphLine.SelectedSeries = null;
            this.GraphLine.SelectionStyle.FillColor = System.Drawing.Color.FromArgb(64, 0, 0);
            this.GraphLine.SelectionStyle.StrokeColor = System.Drawing.Color.Red;
            series1.Name = "Series 1";
            series1.Style.StrokeWidth = 2F;
            this.GraphLine.Series.Add(series1);
            this.GraphLine.Size = new System.Drawing.Size(450, 300);
            this.GraphLine.TabIndex = 4;
            this.GraphLine.Text = "グラフ";
            this.GraphLine.ToolTip.Content = "{value}";
            // 
            // ChartYoko
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 261);
            this.Controls.Add(this.GraphLine);
            this.Name = "ChartYoko";
            this.Text = "ChartYoko";
            ((System.ComponentModel.ISupportInitialize)(this.GraphLine)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
