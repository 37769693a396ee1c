/*
 * Renders a bar chart of up to five value series per row into a JPEG in the temp folder and
 * returns the file's path. SetGraph copies the caller's label and value arrays into a new
 * DataTable and binds the FlexChart built by InitializeComponent to it, with one series per value
 * column. It then applies an optional axis range and step and saves the image at the requested
 * pixel size. SetGraph never shows the form; it only uses the chart control.
 */
using System;
using System.Data;
using System.Windows.Forms;
using NutritionService.Classes;

namespace NutritionService.Forms
{
    public partial class ChartYoko : Form
    {

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ChartYoko()
        {
            InitializeComponent();
        }

        //グラフ用データテーブル
        private DataTable grathDt = new DataTable("Product Comparison");
        public DataTable GrathDt
        {
            get { return grathDt; }
            set { grathDt = value; }
        }

        /// <summary>
        /// val is indexed [series, row], so val[c, i] is the value of series c+1 in row i, and
        /// name[i] labels row i. name therefore needs at least RowNum entries when NameDsp is true,
        /// and val needs at least ColNum by RowNum. w and h are the pixel size of the saved JPEG,
        /// separate from the control's 450 by 300 layout size.
        /// </summary>
        public string SetGraph(string GraphFile, bool NameDsp, string[] name, double[,] val, int RowNum, int ColNum
            , int w, int h, double ValMin, double ValMax, double ValUnit)
        {
            //グラフ作成
            DataTable dt = new DataTable("Product Comparison");
            if (NameDsp) { dt.Columns.Add("Beverages", typeof(string)); }
            dt.Columns.Add("Units Val1", typeof(System.Double));
            if (ColNum > 1) { dt.Columns.Add("Units Val2", typeof(System.Double)); }
            if (ColNum > 2) { dt.Columns.Add("Units Val3", typeof(System.Double)); }
            if (ColNum > 3) { dt.Columns.Add("Units Val4", typeof(System.Double)); }
            if (ColNum > 4) { dt.Columns.Add("Units Val5", typeof(System.Double)); }

            // Rows are added only for ColNum 1 through 5. For example, ColNum 2 and RowNum 3 add
            // three rows, each holding name[i], val[0, i] and val[1, i].
            for (int i = 0; i < RowNum; i++)
            {
                
                if (NameDsp)
                {
                    if (ColNum == 1) { dt.Rows.Add(name[i], val[0, i]); }
                    if (ColNum == 2) { dt.Rows.Add(name[i], val[0, i], val[1, i]); }
                    if (ColNum == 3) { dt.Rows.Add(name[i], val[0, i], val[1, i], val[2, i]); }
                    if (ColNum == 4) { dt.Rows.Add(name[i], val[0, i], val[1, i], val[2, i], val[3, i]); }
                    if (ColNum == 5) { dt.Rows.Add(name[i], val[0, i], val[1, i], val[2, i], val[3, i], val[4, i]); }
                }
                else
                {
                    if (ColNum == 1) { dt.Rows.Add(val[0, i]); }
                    if (ColNum == 2) { dt.Rows.Add(val[0, i], val[1, i]); }
                    if (ColNum == 3) { dt.Rows.Add(val[0, i], val[1, i], val[2, i]); }
                    if (ColNum == 4) { dt.Rows.Add(val[0, i], val[1, i], val[2, i], val[3, i]); }
                    if (ColNum == 5) { dt.Rows.Add(val[0, i], val[1, i], val[2, i], val[3, i], val[4, i]); }
                }

            }

            // Clearing first removes the designer's Series 1 and any series left from an earlier
            // call, so the chart shows exactly the value columns of this table.
            this.GraphLine.Series.Clear();
            this.GraphLine.DataSource = dt;
            this.GraphLine.BindingX = "Beverages";
            C1.Win.Chart.Series s1 = new C1.Win.Chart.Series();
            this.GraphLine.Series.Add(s1);
            s1.Binding = "Units Val1";
            if (ColNum > 1)
            {
                C1.Win.Chart.Series s2 = new C1.Win.Chart.Series();
                this.GraphLine.Series.Add(s2);
                s2.Binding = "Units Val2";
            }
            if (ColNum > 2)
            {
                C1.Win.Chart.Series s3 = new C1.Win.Chart.Series();
                this.GraphLine.Series.Add(s3);
                s3.Binding = "Units Val3";
            }
            if (ColNum > 3)
            {
                C1.Win.Chart.Series s4 = new C1.Win.Chart.Series();
                this.GraphLine.Series.Add(s4);
                s4.Binding = "Units Val4";
            }
            if (ColNum > 4)
            {
                C1.Win.Chart.Series s5 = new C1.Win.Chart.Series();
                this.GraphLine.Series.Add(s5);
                s5.Binding = "Units Val5";
            }

            this.GraphLine.AxisY.AxisLine = true;

            // The range is applied only when both bounds are nonzero. With ValMin 0 or ValMax 0,
            // AxisX keeps whatever Min and Max it already had, including values set by a previous
            // call on the same form.
            if (ValMin != 0 && ValMax != 0)
            {

                GraphLine.AxisX.Min = ValMin;
                GraphLine.AxisX.Max = ValMax;

            }

            if (ValUnit != 0)
            {
                GraphLine.AxisX.MajorUnit = ValUnit;
            }
            GraphLine.ChartType = C1.Chart.ChartType.Bar;

            // hh is the 12-hour clock. GraphFile "g" at 15:05:09 gives the temp path plus
            // "g030509.jpg". FileMode.Create overwrites any file that already has that name.
            string filename = PathService.Temp() + GraphFile + DateTime.Now.ToString("hhmmss") + ".jpg";
            using (System.IO.FileStream str = new System.IO.FileStream(filename, System.IO.FileMode.Create))
            {
                this.GraphLine.SaveImage(str, C1.Win.Chart.ImageFormat.Jpeg, w, h);
                str.Close();
            }

            return filename;
        }
    }
}
