namespace NutritionStatistics.Forms
{
    partial class FlexRadarChart
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            C1.Chart.ElementSize elementSize1 = new C1.Chart.ElementSize();
            C1.Win.Chart.Series series1 = new C1.Win.Chart.Series();
            C1.Chart.ElementSize elementSize2 = new C1.Chart.ElementSize();
            C1.Win.Chart.RadarSeries radarSeries1 = new C1.Win.Chart.RadarSeries();
            C1.Chart.ElementSize elementSize3 = new C1.Chart.ElementSize();
            C1.Win.Chart.RadarSeries radarSeries2 = new C1.Win.Chart.RadarSeries();
            this.YokoChart = new C1.Win.Chart.FlexChart();
            this.flexRadar1 = new C1.Win.Chart.FlexRadar();
            this.RadarChartPfc = new C1.Win.Chart.FlexRadar();
            this.PieChartSmp = new C1.Win.Chart.FlexPie();
            this.PieChartBca = new C1.Win.Chart.FlexPie();
            ((System.ComponentModel.ISupportInitialize)(this.YokoChart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.flexRadar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadarChartPfc)).BeginInit();
            this.SuspendLayout();
            // 
            // YokoChart
            // 
            this.YokoChart.AxisX.Chart = this.YokoChart;
            this.YokoChart.AxisX.DataSource = null;
            this.YokoChart.AxisX.MinorGrid = true;
            this.YokoChart.AxisX.PlotAreaName = null;
            this.YokoChart.AxisX.Position = C1.Chart.Position.Bottom;
            this.YokoChart.AxisY.Chart = this.YokoChart;
            this.YokoChart.AxisY.DataSource = null;
            this.YokoChart.AxisY.MajorGrid = true;
            this.YokoChart.AxisY.MajorTickMarks = C1.Chart.TickMark.None;
            this.YokoChart.AxisY.PlotAreaName = null;
            this.YokoChart.AxisY.Position = C1.Chart.Position.Left;
            this.YokoChart.ChartType = C1.Chart.ChartType.Scatter;
            this.YokoChart.Legend.Orientation = C1.Chart.Orientation.Auto;
            this.YokoChart.Legend.Position = C1.Chart.Position.Right;
            this.YokoChart.Legend.Reversed = false;
            this.YokoChart.Legend.Title = null;
            this.YokoChart.Location = new System.Drawing.Point(492, 24);
            this.YokoChart.Margin = new System.Windows.Forms.Padding(10);
            this.YokoChart.Name = "YokoChart";
            elementSize1.SizeType = C1.Chart.ElementSizeType.Pixel;
            elementSize1.Value = 70D;
            this.YokoChart.Options.ClusterSize = elementSize1;
            this.YokoChart.PlotMargin = new System.Windows.Forms.Padding(0);
            this.YokoChart.SelectedSeries = null;
            this.YokoChart.SelectionStyle.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.YokoChart.SelectionStyle.StrokeColor = System.Drawing.Color.Red;
            series1.Name = "Series 1";
            series1.Style.StrokeWidth = 2F;
            this.YokoChart.Series.Add(series1);
            this.YokoChart.Size = new System.Drawing.Size(455, 310);
            this.YokoChart.TabIndex = 1;
            this.YokoChart.Text = "flexChart1";
            this.YokoChart.ToolTip.Content = "{value}";
            // 
            // flexRadar1
            // 
            this.flexRadar1.AxisX.Chart = this.flexRadar1;
            this.flexRadar1.AxisX.DataSource = null;
            this.flexRadar1.AxisX.MajorGrid = true;
            this.flexRadar1.AxisX.MinorGrid = true;
            this.flexRadar1.AxisX.PlotAreaName = null;
            this.flexRadar1.AxisX.Position = C1.Chart.Position.Bottom;
            this.flexRadar1.AxisY.Chart = this.flexRadar1;
            this.flexRadar1.AxisY.DataSource = null;
            this.flexRadar1.AxisY.MajorGrid = true;
            this.flexRadar1.AxisY.MajorTickMarks = C1.Chart.TickMark.None;
            this.flexRadar1.AxisY.MinorGrid = true;
            this.flexRadar1.AxisY.PlotAreaName = null;
            this.flexRadar1.AxisY.Position = C1.Chart.Position.Left;
            this.flexRadar1.ChartType = C1.Chart.RadarChartType.Column;
            this.flexRadar1.Legend.Orientation = C1.Chart.Orientation.Auto;
            this.flexRadar1.Legend.Position = C1.Chart.Position.Right;
            this.flexRadar1.Legend.Reversed = false;
            this.flexRadar1.Legend.Title = null;
            this.flexRadar1.Location = new System.Drawing.Point(2, 5);
            this.flexRadar1.Margin = new System.Windows.Forms.Padding(10);
            this.flexRadar1.Name = "flexRadar1";
            elementSize2.SizeType = C1.Chart.ElementSizeType.Pixel;
            elementSize2.Value = 70D;
            this.flexRadar1.Options.ClusterSize = elementSize2;
            this.flexRadar1.PlotMargin = new System.Windows.Forms.Padding(0);
            this.flexRadar1.Reversed = false;
            this.flexRadar1.SelectedSeries = null;
            this.flexRadar1.SelectionStyle.FillColor = System.Drawing.Color.Black;
            this.flexRadar1.SelectionStyle.StrokeColor = System.Drawing.Color.Red;
            radarSeries1.ChartType = null;
            radarSeries1.Name = "Radar 1";
            radarSeries1.Style.StrokeWidth = 2F;
            this.flexRadar1.Series.Add(radarSeries1);
            this.flexRadar1.Size = new System.Drawing.Size(470, 376);
            this.flexRadar1.StartAngle = 0D;
            this.flexRadar1.TabIndex = 2;
            this.flexRadar1.Text = "flexRadar1";
            this.flexRadar1.ToolTip.Content = "{value}";
            // 
            // RadarChartPfc
            // 
            this.RadarChartPfc.AxisX.Chart = this.RadarChartPfc;
            this.RadarChartPfc.AxisX.DataSource = null;
            this.RadarChartPfc.AxisX.MajorGrid = true;
            this.RadarChartPfc.AxisX.MinorGrid = true;
            this.RadarChartPfc.AxisX.PlotAreaName = null;
            this.RadarChartPfc.AxisX.Position = C1.Chart.Position.Bottom;
            this.RadarChartPfc.AxisY.AxisLine = false;
            this.RadarChartPfc.AxisY.Chart = this.RadarChartPfc;
            this.RadarChartPfc.AxisY.DataSource = null;
            this.RadarChartPfc.AxisY.MajorGrid = true;
            this.RadarChartPfc.AxisY.MajorTickMarks = C1.Chart.TickMark.None;
            this.RadarChartPfc.AxisY.PlotAreaName = null;
            this.RadarChartPfc.AxisY.Position = C1.Chart.Position.Left;
            this.RadarChartPfc.ChartType = C1.Chart.RadarChartType.Column;
            this.RadarChartPfc.Legend.Orientation = C1.Chart.Orientation.Auto;
            this.RadarChartPfc.Legend.Position = C1.Chart.Position.Right;
            this.RadarChartPfc.Legend.Reversed = false;
            this.RadarChartPfc.Legend.Title = null;
            this.RadarChartPfc.Location = new System.Drawing.Point(31, 434);
            this.RadarChartPfc.Margin = new System.Windows.Forms.Padding(10);
            this.RadarChartPfc.Name = "RadarChartPfc";
            elementSize3.SizeType = C1.Chart.ElementSizeType.Pixel;
            elementSize3.Value = 70D;
            this.RadarChartPfc.Options.ClusterSize = elementSize3;
            this.RadarChartPfc.PlotMargin = new System.Windows.Forms.Padding(0);
            this.RadarChartPfc.Reversed = false;
            this.RadarChartPfc.SelectedSeries = null;
            this.RadarChartPfc.SelectionStyle.StrokeColor = System.Drawing.Color.Red;
            radarSeries2.ChartType = null;
            radarSeries2.Name = "Radar 1";
            radarSeries2.Style.StrokeWidth = 2F;
            this.RadarChartPfc.Series.Add(radarSeries2);
            this.RadarChartPfc.Size = new System.Drawing.Size(400, 300);
            this.RadarChartPfc.StartAngle = 0D;
            this.RadarChartPfc.TabIndex = 3;
            this.RadarChartPfc.Text = "flexRadar2";
            this.RadarChartPfc.ToolTip.Content = "{value}";
            // 
            // PieChartSmp
            // 
            this.PieChartSmp.Legend.Orientation = C1.Chart.Orientation.Auto;
            this.PieChartSmp.Legend.Position = C1.Chart.Position.Right;
            this.PieChartSmp.Legend.Reversed = false;
            this.PieChartSmp.Legend.Title = null;
            this.PieChartSmp.Location = new System.Drawing.Point(516, 434);
            this.PieChartSmp.Name = "PieChartSmp";
            this.PieChartSmp.SelectionStyle.StrokeColor = System.Drawing.Color.Red;
            this.PieChartSmp.Size = new System.Drawing.Size(400, 300);
            this.PieChartSmp.TabIndex = 4;
            this.PieChartSmp.Text = "flexPie1";
            this.PieChartSmp.ToolTip.Content = "{value}";
            // 
            // PieChartBca
            // 
            this.PieChartBca.Legend.Orientation = C1.Chart.Orientation.Auto;
            this.PieChartBca.Legend.Position = C1.Chart.Position.Right;
            this.PieChartBca.Legend.Reversed = false;
            this.PieChartBca.Legend.Title = null;
            this.PieChartBca.Location = new System.Drawing.Point(945, 448);
            this.PieChartBca.Name = "PieChartBca";
            this.PieChartBca.SelectionStyle.StrokeColor = System.Drawing.Color.Red;
            this.PieChartBca.Size = new System.Drawing.Size(400, 300);
            this.PieChartBca.TabIndex = 5;
            this.PieChartBca.Text = "flexPie2";
            this.PieChartBca.ToolTip.Content = "{value}";
            // 
            // FlexRadarChart
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1469, 857);
            this.Controls.Add(this.PieChartBca);
            this.Controls.Add(this.PieChartSmp);
            this.Controls.Add(this.RadarChartPfc);
            this.Controls.Add(this.flexRadar1);
            this.Controls.Add(this.YokoChart);
            this.Name = "FlexRadarChart";
            this.Text = "FlexRadarChart";
            ((System.ComponentModel.ISupportInitialize)(this.YokoChart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.flexRadar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadarChartPfc)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private C1.Win.Chart.FlexChart YokoChart;
        private C1.Win.Chart.FlexRadar flexRadar1;
        private C1.Win.Chart.FlexRadar RadarChartPfc;
        private C1.Win.Chart.FlexPie PieChartSmp;
        private C1.Win.Chart.FlexPie PieChartBca;
    }
}
