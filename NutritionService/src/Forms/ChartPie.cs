/*
 * Renders a pie chart from parallel name and value arrays, saves it as an image in the temp folder
 * and returns the file path. SetGraph first sizes the FlexPie to the requested width and height.
 * It then binds each slice's label to Name and its size to Value through an array of anonymous
 * objects built from the first RowNum entries. Last, it draws the control into a Bitmap of the
 * same size and writes that bitmap to disk. The form itself only hosts the chart inside a panel.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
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

    public class ChartPie : System.Windows.Forms.Form
    {
        /// <summary>
        /// Exposed through GrathDt; it starts as an empty table with only its table name set.
        /// </summary>
        DataTable grathDt = new DataTable("Product Comparison");
        public ChartPie()
        {
            // Creates PieChart and panel1, so SetGraph can only run on a constructed form.
            InitializeComponent();
        }
        /// <summary>
        /// インポートデータから取得したデータテーブル
        /// </summary>
        public DataTable GrathDt
        {
            // DataTable is a reference type, so the caller gets this same instance and any edits
            // show up in the form's field.
            get { return grathDt; }
            set { this.grathDt = value; }
        }
        /// <summary>
        /// グラフを設定する
        /// </summary>
        /// <param name="GraphFile">グラフファイル名称</param>
        /// <param name="name">凡例の名称配列</param>
        /// <param name="val">値を格納した配列</param>
        /// <param name="RowNum">行数</param>
        /// <param name="ColNum">列数</param>
        /// <param name="w">(グラフ)横</param>
        /// <param name="h">(グラフ)縦</param>
        /// <param name="ValMin">X軸最小値</param>
        /// <param name="ValMax">X軸最大値</param>
        /// <param name="ValUnit">X単位</param>
        /// <returns>ファイル名称</returns>


        public string SetGraph(string GraphFile, string[] name, double[] val, int RowNum, int ColNum, int w, int h, double ValMin, double ValMax, double ValUnit)
        {
            // Width and height are set before drawing because both the Bitmap and the DrawToBitmap
            // rectangle read them back; the designer size of 148 by 133 is only the starting
            // value.
            this.PieChart.Width = w;
            this.PieChart.Height = h;
            // BindingName names the property that supplies each slice's legend label and Binding
            // names the one that supplies its size; both must match the anonymous-type members
            // Name and Value built below.
            this.PieChart.BindingName = "Name";
            this.PieChart.Binding = "Value";
            // Each case takes the first RowNum entries of name and val, so both arrays need at
            // least RowNum items or indexing throws IndexOutOfRangeException. For example RowNum 3
            // with val {40, 35, 25} gives three slices of 40%, 35% and 25% of the whole. A RowNum
            // below 1 or above 10 matches no case and leaves DataSource as it was before the call.
            switch (RowNum)
            {
                case 1:
                    this.PieChart.DataSource = new[] {
                        new {Value = val[0], Name = name[0] },
                    };
                    break;
                case 2:
                    this.PieChart.DataSource = new[] {
                        new {Value = val[0], Name = name[0] },
                        new {Value = val[1], Name = name[1] },
                    };
                    break;
                case 3:
                    this.PieChart.DataSource = new[] {
                        new {Value = val[0], Name = name[0] },
                        new {Value = val[1], Name = name[1] },
                        new {Value = val[2], Name = name[2] },
                    };
                    break;
                case 4:
                    this.PieChart.DataSource = new[] {
                        new {Value = val[0], Name = name[0] },
                        new {Value = val[1], Name = name[1] },
                        new {Value = val[2], Name = name[2] },
                        new {Value = val[3], Name = name[3] },
                    };
                    break;
                case 5:
                    this.PieChart.DataSource = new[] {
                        new {Value = val[0], Name = name[0] },
                        new {Value = val[1], Name = name[1] },
                        new {Value = val[2], Name = name[2] },
                        new {Value = val[3], Name = name[3] },
                        new {Value = val[4], Name = name[4], }
                    };
                    break;
                case 6:
                    this.PieChart.DataSource = new[] {
                        new {Value = val[0], Name = name[0] },
                        new {Value = val[1], Name = name[1] },
                        new {Value = val[2], Name = name[2] },
                        new {Value = val[3], Name = name[3] },
                        new {Value = val[4], Name = name[4], },
                        new {Value = val[5], Name = name[5], }
                    };
                    break;
                case 7:
                    this.PieChart.DataSource = new[] {
                        new {Value = val[0], Name = name[0] },
                        new {Value = val[1], Name = name[1] },
                        new {Value = val[2], Name = name[2] },
                        new {Value = val[3], Name = name[3] },
                        new {Value = val[4], Name = name[4], },
                        new {Value = val[5], Name = name[5], },
                        new {Value = val[6], Name = name[6], }
                    };
                    break;
                case 8:
                    this.PieChart.DataSource = new[] {
                        new {Value = val[0], Name = name[0] },
                        new {Value = val[1], Name = name[1] },
                        new {Value = val[2], Name = name[2] },
                        new {Value = val[3], Name = name[3] },
                        new {Value = val[4], Name = name[4], },
                        new {Value = val[5], Name = name[5], },
                        new {Value = val[6], Name = name[6], },
                        new {Value = val[7], Name = name[7], }
                    };
                    break;

                case 9:
                    this.PieChart.DataSource = new[] {
                        new {Value = val[0], Name = name[0] },
                        new {Value = val[1], Name = name[1] },
                        new {Value = val[2], Name = name[2] },
                        new {Value = val[3], Name = name[3] },
                        new {Value = val[4], Name = name[4], },
                        new {Value = val[5], Name = name[5], },
                        new {Value = val[6], Name = name[6], },
                        new {Value = val[7], Name = name[7], },
                        new {Value = val[8], Name = name[8], }
                    };
                    break;
                case 10:
                    this.PieChart.DataSource = new[] {
                        new {Value = val[0], Name = name[0] },
                        new {Value = val[1], Name = name[1] },
                        new {Value = val[2], Name = name[2] },
                        new {Value = val[3], Name = name[3] },
                        new {Value = val[4], Name = name[4], },
                        new {Value = val[5], Name = name[5], },
                        new {Value = val[6], Name = name[6], },
                        new {Value = val[7], Name = name[7], },
                        new {Value = val[8], Name = name[8], },
                        new {Value = val[9], Name = name[9], }
                    };
                    break;
            }
            // Keeps the legend at the right of the pie, the same position the designer sets.
            this.PieChart.Legend.Position = Position.Right;
            // The bitmap takes the chart's w by h size, so the saved picture holds just the
            // chart.
            Bitmap bitmap = new Bitmap(PieChart.Width, PieChart.Height); // 解像度
            // Paints the control as it would appear on screen into the bitmap, from its top-left
            // corner across the full w by h area.
            PieChart.DrawToBitmap(bitmap, new System.Drawing.Rectangle(0, 0, PieChart.Width, PieChart.Height));
            // The path is PathService.Temp(), GraphFile and the current time joined with no
            // separator added; the hh format is the 12-hour clock, so a call at 13:05:09 ends the
            // name with 010509.jpg.
            string fp = PathService.Temp() + GraphFile + DateTime.Now.ToString("hhmmss") + ".jpg";
            // The image is written straight to fp. The bitmap is disposed right after to release
            // its GDI+ resources, because the saved file is all that is kept.
            bitmap.Save(fp);
            bitmap.Dispose();
            // Returns the full path of the written file.
            return fp;
        }
         
        /// <summary>
        /// 使用されているリソースに後処理を実行します。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only on an explicit Dispose, not from a
            // finalizer. The chart and panel are child controls, so base.Dispose releases them
            // through the form's Controls collection.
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
        /// The FlexPie that SetGraph sizes, binds and draws; it sits inside panel1 at (3, 3).
        /// </summary>
        private C1.Win.Chart.FlexPie PieChart;
        /// <summary>
        /// Holds PieChart on the form; SetGraph resizes the chart but not this panel.
        /// </summary>
        private System.Windows.Forms.Panel panel1;

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.PieChart = new C1.Win.Chart.FlexPie();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // PieChart
            // 
            this.PieChart.BackColor = System.Drawing.Color.White;
            this.PieChart.Legend.Orientation = C1.Chart.Orientation.Auto;
            this.PieChart.Legend.Position = C1.Chart.Position.Right;
            this.PieChart.Legend.Reversed = false;
            this.PieChart.Legend.Title = null;
            this.PieChart.Location = new System.Drawing.Point(3, 3);
            this.PieChart.Name = "PieChart";
            this.PieChart.SelectionStyle.StrokeColor = System.Drawing.Color.Red;
            this.PieChart.Size = new System.Drawing.Size(148, 133);
            this.PieChart.TabIndex = 5;
            this.PieChart.Text = "flexPie1";
            this.PieChart.ToolTip.Content = "{value}";
            this.panel1.Controls.Add(this.PieChart);
            this.panel1.Location = new System.Drawing.Point(0, 1);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(514, 482);
            this.panel1.TabIndex = 6;
            // 
            // ChartPie
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(737, 592);
            this.Controls.Add(this.panel1);
            this.Name = "ChartPie";
            this.Text = "ChartPie";
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }


        #endregion
    }
}
