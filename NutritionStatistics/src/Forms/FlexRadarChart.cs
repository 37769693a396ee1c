/*
 * Fills the form's charts with fixed sample nutrient tables. Each public method builds its own
 * DataTable with a string label column "Beverages" followed by int columns, then binds one chart
 * to it by column name. The radar and bar methods clear the chart's series, add new series bound
 * to the value columns, and fix the value-axis range so the rings or bars keep a stable scale. The
 * chart controls exist only after InitializeComponent has run, so callers must invoke these
 * methods after construction. Calling a radar or bar method again replaces its series instead of
 * stacking new ones.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace NutritionStatistics.Forms
{
    public partial class FlexRadarChart : Form
    {
        public FlexRadarChart()
        {
            // Creates, positions and adds the five chart controls; the chart fields are null
            // before this call.
            InitializeComponent();
        }

        private void FlexRadarChart_Load(object sender, EventArgs e)
        {

        }

        //--------------------------------------------------------------------------
        // 
        // 栄養強調表示値をレーダーチャートにて表出力
        // 
        //--------------------------------------------------------------------------
        //
        public void DspGrh()
        {
            #region "サンプルデータ"
            DataTable dt = new DataTable("Product Comparison");
            dt.Columns.Add("Beverages", typeof(string));
            dt.Columns.Add("Unit Price", typeof(int));
            dt.Columns.Add("Units In Stock", typeof(int));
            dt.Columns.Add("Units On Order", typeof(int));
            // Each row passes three values for four columns, so "Units On Order" is left DBNull;
            // no series binds it.
            dt.Rows.Add(new object[] { "エネルギー(kcal)", 180, 100 });
            dt.Rows.Add(new object[] { "たんぱく質(g)", 129, 100 });
            dt.Rows.Add(new object[] { "ナトリウム(mg)", 100, 100 });
            dt.Rows.Add(new object[] { "カルシウム(mg)", 152, 100 });
            dt.Rows.Add(new object[] { "鉄(mg)", 21, 100 });
            dt.Rows.Add(new object[] { "レチノール当量(μg)", 125, 100 });
            dt.Rows.Add(new object[] { "ビタミンB1(mg)", 105, 100 });
            dt.Rows.Add(new object[] { "ビタミンB2(mg)", 85, 100 });
            dt.Rows.Add(new object[] { "ビタミンC(mg)", 125, 100 });
            dt.Rows.Add(new object[] { "コレステロール(mg)", 115, 100 });
            dt.Rows.Add(new object[] { "食物繊維総量(g)", 125, 100 });
            dt.Rows.Add(new object[] { "食塩相当量(g)", 75, 100 });
            #endregion

            // Clearing first removes the designer's "Radar 1" series and any series from an
            // earlier call, leaving exactly two.
            flexRadar1.Series.Clear();
            C1.Win.Chart.Series ser1 = new C1.Win.Chart.Series();
            C1.Win.Chart.Series ser2 = new C1.Win.Chart.Series();
            flexRadar1.Series.Add(ser1);
            flexRadar1.Series.Add(ser2);
            // BindingX takes the nutrient label as the spoke name, and each series binds a value
            // column by name, so the column names here must match the strings below.
            flexRadar1.DataSource = dt;
            flexRadar1.BindingX = "Beverages";
            flexRadar1.AxisY.AxisLine = true;
            // A 0 to 200 range with a major unit of 50 gives rings at 0, 50, 100, 150 and 200; the
            // constant 100 series draws the reference ring, and the largest sample value, 180,
            // stays inside the outer ring.
            flexRadar1.AxisY.Min = 0;
            flexRadar1.AxisY.Max = 200;
            flexRadar1.AxisY.MajorUnit = 50;
            ser1.Binding = "Unit Price";
            ser2.Binding = "Units In Stock";
        }

        //--------------------------------------------------------------------------
        // 
        // 栄養素等表示基準値を横棒グラフにて表出力
        // 
        //--------------------------------------------------------------------------
        //
        public void DspYokoGraph()
        {
            #region "サンプルデータ"
            DataTable dt = new DataTable("Product Comparison");
            dt.Columns.Add("Beverages", typeof(string));
            dt.Columns.Add("Unit Price", typeof(int));
            dt.Columns.Add("Units In Stock", typeof(int));
            dt.Columns.Add("Units On Order", typeof(int));
            // Only the first two columns get values; the other two stay DBNull.
            dt.Rows.Add(new object[] { "カリウム", 40 });
            dt.Rows.Add(new object[] { "マグネシウム", 190 });
            dt.Rows.Add(new object[] { "リン ", 600 });
            dt.Rows.Add(new object[] { "亜鉛", 520 });
            dt.Rows.Add(new object[] { "銅", 210 });
            dt.Rows.Add(new object[] { "ビタミンD", 250 });
            dt.Rows.Add(new object[] { "α-トロフェロール", 40 });
            dt.Rows.Add(new object[] { "ビタミンK", 190 });
            dt.Rows.Add(new object[] { "ナイアシン", 10 });
            dt.Rows.Add(new object[] { "亜鉛", 220 });
            dt.Rows.Add(new object[] { "銅", 210 });
            dt.Rows.Add(new object[] { "ビタミンD", 250 });
            #endregion

            YokoChart.Series.Clear();

            C1.Win.Chart.Series ser1 = new C1.Win.Chart.Series();
            YokoChart.Series.Add(ser1);
            YokoChart.DataSource = dt;
            YokoChart.BindingX = "Beverages";
            ser1.Binding = "Unit Price";
            // The designer sets this chart to Scatter, and Bar draws horizontal bars, so the value
            // scale is AxisX.
            YokoChart.AxisY.AxisLine = true;
            // A 0 to 700 range stepped by 100 gives eight labels, 0 through 700, and holds the
            // largest value, 600.
            YokoChart.AxisX.Min = 0;
            YokoChart.AxisX.Max = 700;
            YokoChart.AxisX.MajorUnit = 100;
            YokoChart.ChartType = C1.Chart.ChartType.Bar;
            // This is the only method here that calls Refresh after rebinding.
            YokoChart.Refresh();
        }

        //--------------------------------------------------------------------------
        // 
        // PFCバランスをレーダーチャートにて表出力
        // 
        //--------------------------------------------------------------------------
        //
        public void DspGrhPfc()
        {
            #region "サンプルデータ"
            DataTable dt = new DataTable("Product Comparison");
            dt.Columns.Add("Beverages", typeof(string));
            dt.Columns.Add("Unit Price", typeof(int));
            dt.Columns.Add("Units In Stock", typeof(int));
            dt.Columns.Add("Units On Order", typeof(int));
            dt.Rows.Add(new object[] { "P:タンパク質", 140, 100 });
            dt.Rows.Add(new object[] { "F:脂質", 129, 100 });
            dt.Rows.Add(new object[] { "Ｃ:炭水化物", 90, 100 });
            #endregion

            RadarChartPfc.Series.Clear();
            C1.Win.Chart.Series ser1 = new C1.Win.Chart.Series();
            C1.Win.Chart.Series ser2 = new C1.Win.Chart.Series();
            RadarChartPfc.Series.Add(ser1);
            RadarChartPfc.Series.Add(ser2);
            RadarChartPfc.DataSource = dt;
            RadarChartPfc.BindingX = "Beverages";
            RadarChartPfc.AxisY.AxisLine = true;
            // A 0 to 150 range with a major unit of 25 gives seven rings, and the 140 protein
            // value lies between the 125 and 150 rings.
            RadarChartPfc.AxisY.Min = 0;
            RadarChartPfc.AxisY.Max = 150;
            RadarChartPfc.AxisY.MajorUnit = 25;
            ser1.Binding = "Unit Price";
            ser2.Binding = "Units In Stock";
        }

        //--------------------------------------------------------------------------
        // 
        // 脂肪酸バランス(SMP)を円グラフにて表出力
        // 
        //--------------------------------------------------------------------------
        //
        public void DspPieChartSmp()
        {
            #region "サンプルデータ"
            DataTable dt = new DataTable("Product Comparison");
            dt.Columns.Add("Beverages", typeof(string));
            dt.Columns.Add("Unit Price", typeof(int));
            dt.Columns.Add("Units In Stock", typeof(int));
            dt.Columns.Add("Units On Order", typeof(int));

            dt.Rows.Add(new object[] { "S:飽和脂肪酸", 30});
            dt.Rows.Add(new object[] { "M:一価不飽和脂肪酸", 49});
            dt.Rows.Add(new object[] { "P:多価不飽和脂肪酸", 21});
            #endregion

            C1.Win.Chart.Series ser1 = new C1.Win.Chart.Series();

            // This method assigns only the data source; no binding or name column is set on the
            // pie itself.
            PieChartSmp.DataSource = dt;
            ser1.Binding = "Unit Price";
        }

        public void DspPieChartBca()
        {
            #region "サンプルデータ"
            DataTable dt = new DataTable("Product Comparison");
            dt.Columns.Add("Beverages", typeof(string));
            dt.Columns.Add("Unit Price", typeof(int));
            dt.Columns.Add("Units In Stock", typeof(int));
            dt.Columns.Add("Units On Order", typeof(int));

            dt.Rows.Add(new object[] { "BCAA", 30 });
            dt.Rows.Add(new object[] { "AAA", 49 });
            dt.Rows.Add(new object[] { "フィッシャー比", 21 });
            #endregion

            C1.Win.Chart.Series ser1 = new C1.Win.Chart.Series();

            PieChartBca.DataSource = dt;
            // Point mode lets the user select a single slice; the selected slice turns to the top
            // and is pulled out by 0.3 of the radius.
            PieChartBca.SelectionMode = C1.Chart.ChartSelectionMode.Point;
            PieChartBca.SelectedItemPosition = C1.Chart.Position.Top;
            PieChartBca.SelectedItemOffset = 0.3;
            ser1.Binding = "Unit Price";
        }

    }
}
