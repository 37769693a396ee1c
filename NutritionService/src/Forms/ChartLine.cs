/*
 * Fills a DataTable with one text column and up to ten numeric columns taken from a name array and
 * a two-dimensional value array. It then binds the FlexChart laid out in the designer to that
 * table with one series per value column, renders the chart to a JPEG file and returns the file's
 * path. The table lives in a field exposed through GrathDt, so every column and row SetGraph adds
 * goes into that same table.
 */
using System;
using System.IO;
using System.Data;
using System.Windows.Forms;
using C1.Win.Chart;

using NutritionService.Classes;

namespace NutritionService.Forms
{
    public partial class ChartLine : System.Windows.Forms.Form
    {
        public ChartLine()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Table bound as the chart's DataSource in SetGraph; a table assigned through GrathDt
        /// beforehand receives SetGraph's columns and rows instead.
        /// </summary>
        System.Data.DataTable grathDt = new DataTable("Product Comparison");
        public DataTable GrathDt
        {
            get { return this.grathDt; }
            set { this.grathDt = value; }
        }

        /// <summary>
        /// Adds one value column and one series per ColNum, up to 10. Row i takes name[i] and
        /// val[s, i] for each series s, with i running up to RowNum. A ColNum below 1 or above 10
        /// adds no rows, giving an empty chart. The callers pass the series count (the first
        /// dimension of val) before the number of points, so ColNum comes first.
        /// </summary>
        public string SetGraph(string GraphFile, string[] name, double [,] val, int ColNum, int RowNum, int w, int h, double ValMin, double ValMax, double ValUnit)
        {
            // Column order fixes the value order Rows.Add expects: the name first, then Units Val1
            // up to Units ValN. Columns.Add throws when a name is already present, so each call
            // needs a table without these columns, such as a fresh instance's.
            GrathDt.Columns.Add("Beverages", typeof(string));
            GrathDt.Columns.Add("Units Val1", typeof(double));
            // Each threshold adds the next column, so ColNum 3 yields Units Val1 to Units Val3; a
            // ColNum of 0 or less still gets Units Val1, and anything above 10 stops at Units
            // Val10.
            if (ColNum > 1)
            {
                GrathDt.Columns.Add("Units Val2", typeof(double));
            }
            if (ColNum > 2)
            {
                GrathDt.Columns.Add("Units Val3", typeof(double));
            }
            if (ColNum > 3)
            {
                GrathDt.Columns.Add("Units Val4", typeof(double));
            }
            if (ColNum > 4)
            {
                GrathDt.Columns.Add("Units Val5", typeof(double));
            }
            if (ColNum > 5)
            {
                GrathDt.Columns.Add("Units Val6", typeof(double));
            }
            if (ColNum > 6)
            {
                GrathDt.Columns.Add("Units Val7", typeof(double));
            }
            if (ColNum > 7)
            {
                GrathDt.Columns.Add("Units Val8", typeof(double));
            }
            if (ColNum > 8)
            {
                GrathDt.Columns.Add("Units Val9", typeof(double));
            }
            if (ColNum > 9)
            {
                GrathDt.Columns.Add("Units Val10", typeof(double));
            }

            // At most one of these blocks runs, for ColNum 1 to 10. Each row passes name[i] and
            // then val[0,i] to val[ColNum-1,i] in column order, so name needs at least RowNum
            // entries and val at least ColNum by RowNum, or indexing throws. Example: ColNum 2,
            // RowNum 3 adds three rows such as (name[0], val[0,0], val[1,0]).
            if (ColNum == 1)
            {
                for(int i=0;i<RowNum;i++)
                {
                    GrathDt.Rows.Add(name[i], val[0,i]);
                }
            }

            if (ColNum == 2)
            {
                for (int i = 0; i < RowNum; i++)
                {
                    GrathDt.Rows.Add(name[i], val[0, i], val[1,i]);
                }
            }

            if (ColNum == 3)
            {
                for (int i = 0; i < RowNum; i++)
                {
                    GrathDt.Rows.Add(name[i], val[0, i], val[1, i], val[2, i]);
                }
            }

            if (ColNum == 4)
            {
                for (int i = 0; i < RowNum; i++)
                {
                    GrathDt.Rows.Add(name[i], val[0, i], val[1, i], val[2, i], val[3,i]);
                }
            }

            if (ColNum == 5)
            {
                for (int i = 0; i < RowNum; i++)
                {
                    GrathDt.Rows.Add(name[i], val[0, i], val[1, i], val[2, i], val[3, i], val[4, i]);
                }
            }

            if (ColNum == 6)
            {
                for (int i = 0; i < RowNum; i++)
                {
                    GrathDt.Rows.Add(name[i], val[0, i], val[1, i], val[2, i], val[3, i], val[4, i], val[5, i]);
                }
            }

            if (ColNum == 7)
            {
                for (int i = 0; i < RowNum; i++)
                {
                    GrathDt.Rows.Add(name[i], val[0, i], val[1, i], val[2, i], val[3, i], val[4, i], val[5, i], val[6, i]);
                }
            }

            if (ColNum == 8)
            {
                for (int i = 0; i < RowNum; i++)
                {
                    GrathDt.Rows.Add(name[i], val[0, i], val[1, i], val[2, i], val[3, i], val[4, i], val[5, i], val[6, i], val[7, i]);
                }
            }

            if (ColNum == 9)
            {
                for (int i = 0; i < RowNum; i++)
                {
                    GrathDt.Rows.Add(name[i], val[0, i], val[1, i], val[2, i], val[3, i], val[4, i], val[5, i], val[6, i], val[7, i], val[8, i]);
                }
            }

            if (ColNum == 10)
            {
                for (int i = 0; i < RowNum; i++)
                {
                    GrathDt.Rows.Add(name[i], val[0, i], val[1, i], val[2, i], val[3, i], val[4, i], val[5, i], val[6, i], val[7, i], val[8, i], val[9, i]);
                }
            }


            // Clearing drops the designer's Series 1 so the series match the new columns; the
            // first series is always added and bound to Units Val1, even when ColNum is below 1.
            GraphLine.Series.Clear();
            var series = new C1.Win.Chart.Series();
            GraphLine.Series.Add(series);
            series.Binding = "Units Val1";
            // Each further series is bound by name to the column added under the same threshold
            // above, so there are as many series as value columns, at most 10.
            if (ColNum > 1)
            {
                C1.Win.Chart.Series series1 = new C1.Win.Chart.Series();
                GraphLine.Series.Add(series1);
                series1.Binding = "Units Val2";
            }
            if (ColNum > 2)
            {
                C1.Win.Chart.Series series2 = new C1.Win.Chart.Series();
                GraphLine.Series.Add(series2);
                series2.Binding = "Units Val3";
            }
            if (ColNum > 3)
            {
                C1.Win.Chart.Series series3 = new C1.Win.Chart.Series();
                GraphLine.Series.Add(series3);
                series3.Binding = "Units Val4";
            }
            if (ColNum > 4)
            {
                C1.Win.Chart.Series series4 = new C1.Win.Chart.Series();
                GraphLine.Series.Add(series4);
                series4.Binding = "Units Val5";
            }
            if (ColNum > 5)
            {
                C1.Win.Chart.Series series5 = new C1.Win.Chart.Series();
                GraphLine.Series.Add(series5);
                series5.Binding = "Units Val6";
            }
            if (ColNum > 6)
            {
                C1.Win.Chart.Series series6 = new C1.Win.Chart.Series();
                GraphLine.Series.Add(series6);
                series6.Binding = "Units Val7";
            }
            if (ColNum > 7)
            {
                C1.Win.Chart.Series series7 = new C1.Win.Chart.Series();
                GraphLine.Series.Add(series7);
                series7.Binding = "Units Val8";
            }
            if (ColNum > 8)
            {
                C1.Win.Chart.Series series8 = new C1.Win.Chart.Series();
                GraphLine.Series.Add(series8);
                series8.Binding = "Units Val9";
            }
            if (ColNum > 9)
            {
                C1.Win.Chart.Series series9 = new C1.Win.Chart.Series();
                GraphLine.Series.Add(series9);
                series9.Binding = "Units Val10";
            }

            // Set the chart's data source
            GraphLine.DataSource = GrathDt;
            // Each row's Beverages text is the X value of its points, so all series share the same
            // categories in row order.
            GraphLine.BindingX = "Beverages";

            GraphLine.AxisY.AxisLine = true;                // Y軸の線表示

            // The path joins Temp(), GraphFile and the 12-hour hhmmss time with no separator
            // added; GraphFile "kcal" at 14:05:09 gives Temp() + "kcal020509.jpg". Calls in the
            // same second, or twelve hours apart to the second, get the same name.
            string outfile = PathService.Temp() + GraphFile + System.DateTime.Now.ToString("hhmmss") + ".jpg";

            // FileMode.Create overwrites a file of that name; w and h give the pixel size of the
            // saved image.
            using (System.IO.FileStream fs = new System.IO.FileStream(outfile, System.IO.FileMode.Create))
            {
                GraphLine.SaveImage(fs, ImageFormat.Jpg, w, h);
                fs.Close();
            }
            return outfile;
        }
    }
}
