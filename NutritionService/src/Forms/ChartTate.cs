/*
 * Builds a column chart from a category list and a two-dimensional value array, saves it as a JPEG
 * in the temp folder and returns the path. SetGraph builds a fresh local DataTable on every call,
 * with a Beverages label column only when NameDsp is true, and adds ColNum value columns. It fills
 * one row per category from val indexed by [column, row]. It then binds GraphLine to that table
 * with one series per value column. Because the table is local, each call starts from empty
 * columns. The designer sets the chart to Bar, but SetGraph switches it to Column before saving.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using C1.Chart;
using C1.Win.C1FlexGrid;
using C1.Win.Chart;
using Npgsql;
using NutritionService.Classes;


namespace NutritionService.Forms
{
    /// <summary>
    /// グラフォームクラス
    /// </summary>

    public class ChartTate : System.Windows.Forms.Form
    {
        DataTable grathDt = new DataTable("Product Comparison");

        public ChartTate()
        {
            // Creates GraphLine with its designer series and Bar type, which SetGraph later
            // replaces.
            InitializeComponent();
        }
        /// <summary>
        /// インポートデータから取得したデータテーブル
        /// </summary>
        public DataTable GrathDt
        {
            // Returns the field's own instance; SetGraph builds and binds a separate local table
            // instead.
            get { return grathDt; }
            set { this.grathDt = value; }
        }
        /// <summary>
        /// グラフを設定する
        /// </summary>
        /// <param name="GraphFile">グラフファイル名称</param>
        /// <param name="NameDsp">名前の列を表示する場合は ture(表示しない場合は false)</param>
        /// <param name="name">名称配列</param>
        /// <param name="val">値を格納した配列</param>
        /// <param name="RowNum">行数</param>
        /// <param name="ColNum">列数</param>
        /// <param name="w">(グラフ)横</param>
        /// <param name="h">(グラフ)縦</param>
        /// <param name="ValMin">X軸最小値</param>
        /// <param name="ValMax">X軸最大値</param>
        /// <param name="ValUnit">X単位</param>
        /// <returns>ファイル名称</returns>


        public string SetGraph(string GraphFile, bool NameDsp, string[] name, double[,] val, int RowNum, int ColNum, int w, int h, double ValMin, double ValMax, double ValUnit)
        {
            // A new table is built on each call, so columns never pile up across calls on the same
            // form.
            DataTable Dt = new DataTable("Product Comparison");
            // With NameDsp false the table has no Beverages column, and every row carries only
            // numbers.
            if (NameDsp == true)
            {
                Dt.Columns.Add("Beverages", typeof(string));
            }
            // ColNum 4 gives Units Val1 to Units Val4. ColNum 0 still gets Units Val1, and any
            // value above 10 stops at Units Val10.
            Dt.Columns.Add("Units Val1", typeof(double));
            if (ColNum > 1)
            {
                Dt.Columns.Add("Units Val2", typeof(double));
            }
            if (ColNum > 2)
            {
                Dt.Columns.Add("Units Val3", typeof(double));
            }
            if (ColNum > 3)
            {
                Dt.Columns.Add("Units Val4", typeof(double));
            }
            if (ColNum > 4)
            {
                Dt.Columns.Add("Units Val5", typeof(double));
            }
            if (ColNum > 5)
            {
                Dt.Columns.Add("Units Val6", typeof(double));
            }
            if (ColNum > 6)
            {
                Dt.Columns.Add("Units Val7", typeof(double));
            }
            if (ColNum > 7)
            {
                Dt.Columns.Add("Units Val8", typeof(double));
            }
            if (ColNum > 8)
            {
                Dt.Columns.Add("Units Val9", typeof(double));
            }
            if (ColNum > 9)
            {
                Dt.Columns.Add("Units Val10", typeof(double));
            }

            // Here val is always read column-first as val[c, i], so it must be at least ColNum by
            // RowNum. The name array needs RowNum entries only when NameDsp is true.
            for (int i = 0; i < RowNum; i++)
            {
                if (NameDsp == true)
                {
                    if (ColNum == 1)
                    {
                        Dt.Rows.Add(name[i], val[0, i]);
                    }
                    if (ColNum == 2)
                    {
                        Dt.Rows.Add(name[i], val[0, i], val[1, i]);
                    }
                    if (ColNum == 3)
                    {
                        Dt.Rows.Add(name[i], val[0, i], val[1, i], val[2, i]);
                    }
                    if (ColNum == 4)
                    {
                        Dt.Rows.Add(name[i], val[0, i], val[1, i], val[2, i], val[3, i]);
                    }
                    if (ColNum == 5)
                    {
                        Dt.Rows.Add(name[i], val[0, i], val[1, i], val[2, i], val[3, i], val[4, i]);
                    }
                    // ColNum 6 to 10 build the row in an object array instead. Slot 0 is the name
                    // and slot c + 1 holds val[c, i], so ColNum 6 gives seven cells. Rows.Add
                    // takes the array as its params argument.
                    if (ColNum > 5 && ColNum <= 10)
                    {
                        object[] cells = new object[ColNum + 1];
                        cells[0] = name[i];
                        for (int c = 0; c < ColNum; c++)
                        {
                            cells[c + 1] = val[c, i];
                        }
                        Dt.Rows.Add(cells);
                    }
                }
                else
                {
                    // A ColNum of 0 or above 10 matches no branch in either path, so the table
                    // gets columns but no rows.
                    if (ColNum == 1)
                    {
                        Dt.Rows.Add(val[0, i]);
                    }
                    if (ColNum == 2)
                    {
                        Dt.Rows.Add(val[0, i], val[1, i]);
                    }
                    if (ColNum == 3)
                    {
                        Dt.Rows.Add(val[0, i], val[1, i], val[2, i]);
                    }
                    if (ColNum == 4)
                    {
                        Dt.Rows.Add(val[0, i], val[1, i], val[2, i], val[3, i]);
                    }
                    if (ColNum == 5)
                    {
                        Dt.Rows.Add(val[0, i], val[1, i], val[2, i], val[3, i], val[4, i]);
                    }
                    if (ColNum > 5 && ColNum <= 10)
                    {
                        // Without a name column the cells shift down by one, so cells[c] holds
                        // val[c, i] and the array has exactly ColNum slots.
                        object[] cells = new object[ColNum];
                        for (int c = 0; c < ColNum; c++)
                        {
                            cells[c] = val[c, i];
                        }
                        Dt.Rows.Add(cells);
                    }
                }
            }

            // Clearing drops the designer's Series 1, so for ColNum 1 to 10 the chart ends with
            // exactly one series per value column.
            this.GraphLine.Series.Clear();
            this.GraphLine.DataSource = Dt;
            // Each Beverages value becomes one category along the X axis.
            this.GraphLine.BindingX = "Beverages";

            C1.Win.Chart.Series series = new C1.Win.Chart.Series();
            this.GraphLine.Series.Add(series);
            series.Binding = "Units Val1";
            if (ColNum > 1)
            {
                C1.Win.Chart.Series series2 = new C1.Win.Chart.Series();
                this.GraphLine.Series.Add(series2);
                series2.Binding = "Units Val2";
            }
            if (ColNum > 2)
            {
                C1.Win.Chart.Series series3 = new C1.Win.Chart.Series();
                this.GraphLine.Series.Add(series3);
                series3.Binding = "Units Val3";
            }
            if (ColNum > 3)
            {
                C1.Win.Chart.Series series4 = new C1.Win.Chart.Series();
                this.GraphLine.Series.Add(series4);
                series4.Binding = "Units Val4";
            }
            if (ColNum > 4)
            {
                C1.Win.Chart.Series series5 = new C1.Win.Chart.Series();
                this.GraphLine.Series.Add(series5);
                series5.Binding = "Units Val5";
            }
            // Series 6 to 10 come from this loop, with the binding name built from c; for example
            // c = 7 binds Units Val7. The c <= 10 bound matches the last column added above.
            for (int c = 6; c <= ColNum && c <= 10; c++)
            {
                C1.Win.Chart.Series seriesN = new C1.Win.Chart.Series();
                this.GraphLine.Series.Add(seriesN);
                seriesN.Binding = "Units Val" + c;
            }

            GraphLine.AxisY.AxisLine = true;
            // Zero counts as not set. The X-axis range is applied only when both ValMin and ValMax
            // are non-zero, so a range such as 0 to 100 leaves the axis on automatic scaling.
            if (ValMin != 0 && ValMax != 0)
            {
                GraphLine.AxisX.Min = ValMin;
                GraphLine.AxisX.Max = ValMax;
            }
            // A ValUnit of 0 leaves the axis step to the chart.
            if (ValUnit != 0)
            {
                GraphLine.AxisX.MajorUnit = ValUnit;
            }
            // Switches from the designer's Bar type to Column, so the bars rise vertically over
            // the categories.
            GraphLine.ChartType = C1.Chart.ChartType.Column;

            // The path is the temp folder, GraphFile and the time on the 12-hour hhmmss clock,
            // joined with no separator added, then .jpg.
            string fp = PathService.Temp() + GraphFile + DateTime.Now.ToString("hhmmss") + ".jpg";

            // FileMode.Create overwrites any file with the same name, and the using block releases
            // the stream even if SaveImage throws.
            using (FileStream fs = new FileStream(fp, FileMode.Create))
            {
                // The saved image size comes from the w and h passed here, not from the control's
                // 450 by 300 designer size.
                this.GraphLine.SaveImage(fs, ImageFormat.Jpg, w, h);
                fs.Close();
            }

            return fp;

        }
        /// <summary>
        /// 使用されているリソースに後処理を実行します。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // The container is disposed only on an explicit Dispose; GraphLine is a child control
            // released by base.Dispose.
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
        /// The FlexChart that SetGraph clears, rebinds and saves; its series and data are replaced
        /// on every call.
        /// </summary>
        private C1.Win.Chart.FlexChart GraphLine;

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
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
            this.GraphLine.AxisX.Position = C1.Chart.Position.Bottom;
            this.GraphLine.AxisY.Chart = this.GraphLine;
            this.GraphLine.AxisY.DataSource = null;
            this.GraphLine.AxisY.MajorGrid = true;
            this.GraphLine.AxisY.MajorTickMarks = C1.Chart.TickMark.None;
            this.GraphLine.AxisY.PlotAreaName = null;
            this.GraphLine.AxisY.Position = C1.Chart.Position.Left;
            this.GraphLine.BackColor = System.Drawing.Color.White;
            this.GraphLine.ChartType = C1.Chart.ChartType.Bar;
            this.GraphLine.Legend.Orientation = C1.Chart.Orientation.Auto;
            this.GraphLine.Legend.Position = C1.Chart.Position.Right;
            this.GraphLine.Legend.Reversed = false;
            this.GraphLine.Legend.Title = null;
            this.GraphLine.Location = new System.Drawing.Point(0, 0);
            this.GraphLine.Margin = new System.Windows.Forms.Padding(10);
            this.GraphLine.Name = "GraphLine";
            elementSize1.SizeType = C1.Chart.ElementSizeType.Percentage;
            elementSize1.Value = 70D;
            this.GraphLine.Options.ClusterSize = elementSize1;
            this.GraphLine.PlotMargin = new System.Windows.Forms.Padding(0);
            this.GraphLine.SelectedSeries = null;
            this.GraphLine.SelectionStyle.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.GraphLine.SelectionStyle.StrokeColor = System.Drawing.Color.Red;
            series1.Name = "Series 1";
            series1.Style.StrokeWidth = 2F;
            this.GraphLine.Series.Add(series1);
            this.GraphLine.Size = new System.Drawing.Size(450, 300);
            this.GraphLine.TabIndex = 3;
            this.GraphLine.Text = "グラフ";
            this.GraphLine.ToolTip.Content = "{value}";
            // 
            // ChartTate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(455, 304);
            this.Controls.Add(this.GraphLine);
            this.Name = "ChartTate";
            this.Text = "ChartTate";
            ((System.ComponentModel.ISupportInitialize)(this.GraphLine)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
