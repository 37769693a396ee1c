/*
 * Builds a radar chart with one series per value column, saves it as a JPEG in the temp folder and
 * returns the file path. SetGraph first adds a category column and ColNum numeric columns to the
 * form's GrathDt table. It then fills one row per category from name and val. After that it
 * creates matching series bound to those column names, binds flexRadar1 to the table and applies
 * fixed Y-axis bounds. The column names are the only link between the table and the series, so the
 * two must stay in step. Because the columns are added to GrathDt, the table must not already hold
 * them when SetGraph runs.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using Npgsql;
using System.IO;
using System.Windows.Forms;
using C1.Chart;
using C1.Win.C1FlexGrid;
using C1.Win.Chart;
using NutritionService.Classes;


namespace NutritionService.Forms
{
    public class ChartRader : System.Windows.Forms.Form
    {
        /// <summary>
        /// The table SetGraph fills and binds. A caller may replace it through GrathDt before the
        /// call, but the new table must not already contain Beverages or any Units Val column,
        /// since DataTable rejects a duplicate column name.
        /// </summary>
        DataTable grathDt = new DataTable("Product Comparison");

        public ChartRader()
        {
            // Creates flexRadar1 with its designer series; SetGraph relies on it existing.
            InitializeComponent();
        }
        /// <summary>
        /// インポートデータから取得したデータテーブル
        /// </summary>
        public DataTable GrathDt
        {
            // Returns the same table instance, not a copy, so rows added by SetGraph are visible
            // to the caller afterwards.
            get { return grathDt; }
            set { this.grathDt = value; }
        }
        private void ChartRader_Load(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// グラフを設定する
        /// </summary>
        /// <param name="GraphFile">グラフファイル名称</param>
        /// <param name="name">名称配列</param>
        /// <param name="val">値を格納した配列</param>
        /// <param name="RowNum">行数</param>
        /// <param name="ColNum">列数</param>
        /// <param name="w">(グラフ)横</param>
        /// <param name="h">(グラフ)縦</param>
        /// <param name="ValMin">Y軸最小値</param>
        /// <param name="ValMax">Y軸最大値</param>
        /// <param name="ValUnit">Y単位</param>
        /// <returns>ファイル名称</returns>

        public string SetGraph(string GraphFile, string[] name, double[,] val, int RowNum, int ColNum, int w, int h, double ValMin, double ValMax, double ValUnit)
        {
            // データテーブル作成
            this.GrathDt.Columns.Add("Beverages", typeof(string));
            // Units Val1 is always added, and each later test adds one more column, so ColNum 3
            // yields Beverages, Units Val1, Units Val2 and Units Val3. Any ColNum above 10 still
            // stops at Units Val10.
            this.GrathDt.Columns.Add("Units Val1", typeof(double));
            if (ColNum > 1)
            {
                this.GrathDt.Columns.Add("Units Val2", typeof(double));
            }
            if (ColNum > 2)
            {
                this.GrathDt.Columns.Add("Units Val3", typeof(double));
            }
            if (ColNum > 3)
            {
                this.GrathDt.Columns.Add("Units Val4", typeof(double));
            }
            if (ColNum > 4)
            {
                this.GrathDt.Columns.Add("Units Val5", typeof(double));
            }
            if (ColNum > 5)
            {
                this.GrathDt.Columns.Add("Units Val6", typeof(double));
            }
            if (ColNum > 6)
            {
                this.GrathDt.Columns.Add("Units Val7", typeof(double));
            }
            if (ColNum > 7)
            {
                this.GrathDt.Columns.Add("Units Val8", typeof(double));
            }
            if (ColNum > 8)
            {
                this.GrathDt.Columns.Add("Units Val9", typeof(double));
            }
            if (ColNum > 9)
            {
                this.GrathDt.Columns.Add("Units Val10", typeof(double));
            }

            // データ書込み１


            if (ColNum == 1)
            {
                // For one column each row pairs name[i] with val[i, 0], so val is read row-first
                // here and must be at least RowNum by 1.
                for (int i = 0; i < RowNum; i++)
                {
                    this.GrathDt.Rows.Add(name[i], val[i, 0]);
                }
            }
            // With two columns val is read column-first, as val[0, i] and val[1, i], so it must be
            // at least 2 by RowNum.
            if (ColNum == 2)
            {
                for (int i = 0; i < RowNum; i++)
                {
                    this.GrathDt.Rows.Add(name[i], val[0, i], val[1, i]);
                }
            }
            // From three columns on, val is read row-first as val[i, c]. For example RowNum 2 with
            // ColNum 3 needs val of at least 2 by 3, and the first row added is (name[0], val[0,
            // 0], val[0, 1], val[0, 2]).
            if (ColNum == 3)
            {
                for (int i = 0; i < RowNum; i++)
                {
                    this.GrathDt.Rows.Add(name[i], val[i, 0], val[i, 1], val[i, 2]);
                }
            }
            if (ColNum == 4)
            {
                for (int i = 0; i < RowNum; i++)
                {
                    this.GrathDt.Rows.Add(name[i], val[i, 0], val[i, 1], val[i, 2], val[i, 3]);
                }
            }
            if (ColNum == 5)
            {
                for (int i = 0; i < RowNum; i++)
                {
                    this.GrathDt.Rows.Add(name[i], val[i, 0], val[i, 1], val[i, 2], val[i, 3], val[i, 4]);
                }
            }
            if (ColNum == 6)
            {
                for (int i = 0; i < RowNum; i++)
                {
                    this.GrathDt.Rows.Add(name[i], val[i, 0], val[i, 1], val[i, 2], val[i, 3], val[i, 4], val[i, 5]);
                }
            }
            if (ColNum == 7)
            {
                for (int i = 0; i < RowNum; i++)
                {
                    this.GrathDt.Rows.Add(name[i], val[i, 0], val[i, 1], val[i, 2], val[i, 3], val[i, 4], val[i, 5], val[i, 6]);
                }
            }
            if (ColNum == 8)
            {
                for (int i = 0; i < RowNum; i++)
                {
                    this.GrathDt.Rows.Add(name[i], val[i, 0], val[i, 1], val[i, 2], val[i, 3], val[i, 4], val[i, 5], val[i, 6], val[i, 7]);
                }
            }
            if (ColNum == 9)
            {
                for (int i = 0; i < RowNum; i++)
                {
                    this.GrathDt.Rows.Add(name[i], val[i, 0], val[i, 1], val[i, 2], val[i, 3], val[i, 4], val[i, 5], val[i, 6], val[i, 7], val[i, 8]);
                }
            }
            // A ColNum above 10 matches none of these branches, so the table keeps its ten value
            // columns but gets no rows.
            if (ColNum == 10)
            {
                for (int i = 0; i < RowNum; i++)
                {
                    this.GrathDt.Rows.Add(name[i], val[i, 0], val[i, 1], val[i, 2], val[i, 3], val[i, 4], val[i, 5], val[i, 6], val[i, 7], val[i, 8], val[i, 9]);
                }
            }

            // グラフ作成
            this.flexRadar1.Series.Clear();
            // The Clear just before this drops the designer's Radar 1 series, so for ColNum 1 to
            // 10 the chart ends with exactly ColNum series, the first bound to Units Val1 and each
            // later one to the next column.
            C1.Win.Chart.Series series = new C1.Win.Chart.Series();
            this.flexRadar1.Series.Add(series);
            series.Binding = "Units Val1";
            if (ColNum > 1)
            {
                C1.Win.Chart.Series series2 = new C1.Win.Chart.Series();
                this.flexRadar1.Series.Add(series2);
                series2.Binding = "Units Val2";
            }
            if (ColNum > 2)
            {
                C1.Win.Chart.Series series3 = new C1.Win.Chart.Series();
                this.flexRadar1.Series.Add(series3);
                series3.Binding = "Units Val3";
            }
            if (ColNum > 3)
            {
                C1.Win.Chart.Series series4 = new C1.Win.Chart.Series();
                this.flexRadar1.Series.Add(series4);
                series4.Binding = "Units Val4";
            }
            if (ColNum > 4)
            {
                C1.Win.Chart.Series series5 = new C1.Win.Chart.Series();
                this.flexRadar1.Series.Add(series5);
                series5.Binding = "Units Val5";
            }
            if (ColNum > 5)
            {
                C1.Win.Chart.Series series6 = new C1.Win.Chart.Series();
                this.flexRadar1.Series.Add(series6);
                series6.Binding = "Units Val6";
            }
            if (ColNum > 6)
            {
                C1.Win.Chart.Series series7 = new C1.Win.Chart.Series();
                this.flexRadar1.Series.Add(series7);
                series7.Binding = "Units Val7";
            }
            if (ColNum > 7)
            {
                C1.Win.Chart.Series series8 = new C1.Win.Chart.Series();
                this.flexRadar1.Series.Add(series8);
                series8.Binding = "Units Val8";
            }
            if (ColNum > 8)
            {
                C1.Win.Chart.Series series9 = new C1.Win.Chart.Series();
                this.flexRadar1.Series.Add(series9);
                series9.Binding = "Units Val9";
            }
            if (ColNum > 9)
            {
                C1.Win.Chart.Series series10 = new C1.Win.Chart.Series();
                this.flexRadar1.Series.Add(series10);
                series10.Binding = "Units Val10";
            }
            // The table is bound only after all series exist. BindingX makes each Beverages value
            // one spoke of the radar.
            this.flexRadar1.DataSource = this.GrathDt;
            this.flexRadar1.BindingX = "Beverages";
            flexRadar1.AxisY.AxisLine = true;
            // The Y-axis bounds and step come straight from the caller; for example ValMin 0,
            // ValMax 100 and ValUnit 20 give rings at 0, 20, 40, 60, 80 and 100.
            flexRadar1.AxisY.Min = ValMin;
            flexRadar1.AxisY.Max = ValMax;
            flexRadar1.AxisY.MajorUnit = ValUnit;

            // Same naming scheme as the other chart forms: temp path, GraphFile, then the time on
            // the 12-hour hhmmss clock and .jpg.
            string fp = PathService.Temp() + GraphFile + DateTime.Now.ToString("hhmmss") + ".jpg";

            // FileMode.Create overwrites any existing file with the same name. The using block
            // disposes the stream even if SaveImage throws.
            using (FileStream fs = new FileStream(fp, FileMode.Create))
            {
                // Renders the chart as JPEG at w by h pixels into the stream; SetGraph does not
                // change the control's own 446 by 302 size.
                this.flexRadar1.SaveImage(fs, ImageFormat.Jpg, w, h);   
                fs.Close();
            }

            // Returns the full path of the written image.
            return fp;

        }
        /// <summary>
        /// 使用されているリソースに後処理を実行します。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // The container is disposed only on an explicit Dispose; flexRadar1 is a child control
            // and is released by base.Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// The radar chart, drawn as columns with clusters 70% wide and starting at angle 0;
        /// SetGraph replaces its designer series and binds it to GrathDt.
        /// </summary>
        private C1.Win.Chart.FlexRadar flexRadar1;

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            C1.Chart.ElementSize elementSize1 = new C1.Chart.ElementSize();	
            C1.Win.Chart.RadarSeries radarSeries1 = new C1.Win.Chart.RadarSeries();
            this.flexRadar1 = new C1.Win.Chart.FlexRadar();
            ((System.ComponentModel.ISupportInitialize)(this.flexRadar1)).BeginInit();
            this.SuspendLayout();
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
            this.flexRadar1.BackColor = System.Drawing.Color.White;
            this.flexRadar1.ChartType = C1.Chart.RadarChartType.Column;
            this.flexRadar1.Legend.Orientation = C1.Chart.Orientation.Auto;
            this.flexRadar1.Legend.Position = C1.Chart.Position.Right;
            this.flexRadar1.Legend.Reversed = false;
            this.flexRadar1.Legend.Title = null;
            this.flexRadar1.Location = new System.Drawing.Point(0, 0);
            this.flexRadar1.Margin = new System.Windows.Forms.Padding(10);
            this.flexRadar1.Name = "flexRadar1";
            elementSize1.SizeType = C1.Chart.ElementSizeType.Percentage;
            elementSize1.Value = 70D;
            this.flexRadar1.Options.ClusterSize = elementSize1;
            this.flexRadar1.PlotMargin = new System.Windows.Forms.Padding(0);
            this.flexRadar1.Reversed = false;
            this.flexRadar1.SelectedSeries = null;
            this.flexRadar1.SelectionStyle.FillColor = System.Drawing.Color.Black;
            this.flexRadar1.SelectionStyle.StrokeColor = System.Drawing.Color.Red;
            radarSeries1.ChartType = null;
            radarSeries1.Name = "Radar 1";
            radarSeries1.Style.StrokeWidth = 2F;
            this.flexRadar1.Series.Add(radarSeries1);
            this.flexRadar1.Size = new System.Drawing.Size(446, 302);
            this.flexRadar1.StartAngle = 0D;
            this.flexRadar1.TabIndex = 3;
            this.flexRadar1.Text = "flexRadar1";
            this.flexRadar1.ToolTip.Content = "{value}";
            // 
            // ChartRader
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(454, 321);
            this.Controls.Add(this.flexRadar1);
            this.Name = "ChartRader";
            this.Text = "ChartRader";
            this.Load += new System.EventHandler(this.ChartRader_Load);
            ((System.ComponentModel.ISupportInitialize)(this.flexRadar1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
