/*
 * Draws one history's food-group values as a 13-point line chart and lists snack calories in a
 * five-row grid. InitForm rebuilds the shared lists m_listX (positions 1 to 13), m_listY (values,
 * all zero) and m_listText (axis labels), and writes the grid's labels and zero values. When a
 * history ID is set, GetFoodEnoughData fills m_listY and the grid from FoodEnoughMasterManager and
 * returns the Y-axis top. SetChartProperty then resets and styles the chart with that top, and
 * SetChartData must follow it because it reads the three lists into the series and the X-axis
 * labels.
 */
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

using NutritionService.Classes;
using C1.Win.C1Chart;
using NutritionPersonalInf.BLogic;

namespace NutritionPersonalInf.UserControls
{
    public partial class infoFoodEnough : UserControl
    {

        #region //--- メンバ ---

        /// <summary>
        /// Set through IsLoad. Until it is true, a new history ID is only stored.
        /// </summary>
        private bool m_bIsLoad;
        /// <summary>
        /// -1 means no history is set. InitForm then draws the chart with all-zero values and an
        /// axis top of 100.
        /// </summary>
        private int m_HistoryID = -1;
        /// <summary>
        /// m_listX, m_listY and m_listText are read together by index: entry k is plotted at X = k
        /// + 1 under label k.
        /// </summary>
        private ArrayList m_listX = new ArrayList();
        private ArrayList m_listY = new ArrayList();
        private ArrayList m_listText = new ArrayList();



        #endregion //--- メンバ ---


        #region //--- プロパティ ---

        public int int履歴データID
        {
            get
            {
                return m_HistoryID;
            }
            set
            {
                m_HistoryID = value;
                if (m_bIsLoad)
                {
                    InitForm();
                }
            }
        }



        /// <summary>
        /// 読み込み済みフラグ
        /// </summary>
        public bool IsLoad
        {
            get
            {
                return m_bIsLoad;
            }
            set
            {
                m_bIsLoad = value;
                if (m_bIsLoad)
                {
                    InitForm();
                }
            }
        }


 
  #endregion //--- プロパティ ---


        #region //--- コンストラクタ ---

        public infoFoodEnough()
        {
            InitializeComponent();
        }
        #endregion //--- コンストラクタ ---

        #region //--- 各種初期化処理 ---

        /// <summary>
        /// 画面の初期化
        /// </summary>
        private void InitForm()
        {
            // The axis top used when no history is set.
            double dblMax = 100;
            m_listX = new ArrayList();
            m_listY = new ArrayList();
            m_listText = new ArrayList();

            // 13 points, matching the 13 labels below and the first 13 values that
            // GetFoodEnoughData reads.
            for (int i = 0; i < 13; i++)
            {
                m_listX.Add(i + 1);
                // Stored as a boxed double because SetChartData converts the list with
                // ToArray(typeof(double)), which needs every element to be a double.
                m_listY.Add((double)0);
            }

            m_listText.Add("穀類");
            m_listText.Add("油脂類");
            m_listText.Add("砂糖類");
            m_listText.Add("果実類");
            m_listText.Add("海藻類");
            m_listText.Add("その他の野菜");
            m_listText.Add("緑黄色野菜");
            m_listText.Add("　　　 いも類");
            m_listText.Add("乳類");
            m_listText.Add("豆類");
            m_listText.Add("卵類");
            m_listText.Add("肉類");
            m_listText.Add("魚介類");


            // Row 0 is a data row here, since the grid has no fixed rows, and it holds the total.
            // Rows 1 to 4 hold the breakdown, with the name in column 0 and the calories in column
            // 1.
            grdSnack.Rows.DefaultSize = 25;
            grdSnack.Rows.Count = 5;
            grdSnack[0, 0] = "し好品 合計";
            grdSnack[1, 0] = "　菓子";
            grdSnack[2, 0] = "　アルコール";
            grdSnack[3, 0] = "　清涼飲料水";
            grdSnack[4, 0] = "　その他";
            grdSnack[0, 1] = "0Kcal";
            grdSnack[1, 1] = "0Kcal";
            grdSnack[2, 1] = "0Kcal";
            grdSnack[3, 1] = "0Kcal";
            grdSnack[4, 1] = "0Kcal";

            if (m_HistoryID >= 0)
            {
                dblMax = GetFoodEnoughData();
            }

            SetChartProperty(dblMax);
            SetChartData();
        }


        /// <summary>
        /// Returns the largest of the first 13 values, but never less than 100; e.g. values peaking
        /// at 130 give 130, and values all under 100 give 100.
        /// </summary>
        private double GetFoodEnoughData()
        {
            List<double> enoughlist;
            double snack = 0;
            double kcalmax = 0;
            double dblMax = 100;

            enoughlist = FoodEnoughMasterManager.GetEnoughData(m_HistoryID, true);

            // Indexes 0 to 12 are chart values. From index 13 on, each value is added to the snack
            // total and shown in grid row i - 12, so index 13 lands in row 1 and index 16 in row
            // 4.
            for (int i = 0; i < enoughlist.Count; i++)
            {
                if (i < 13)
                {
                    if (dblMax < enoughlist[i])
                    {
                        dblMax = enoughlist[i];
                    }
                    // Stored in reverse: value 0 goes to slot 12 and value 12 to slot 0. Slots
                    // that receive no value keep their 0.
                    m_listY[12 - i] = enoughlist[i];
                }
                else
                {
                    snack = snack + enoughlist[i];
                    grdSnack[i - 12, 1] = enoughlist[i] + "Kcal";
                }
            }

            // Row 0 shows the sum of the snack rows; with no values past index 12 it reads 0Kcal.
            grdSnack[0, 1] = snack + "Kcal";

            // With 13 slots this always runs, moving the last slot to the front. Combined with the
            // reversal, slot 0 holds value 0 and slots 1 to 12 hold values 12 down to 1, so the
            // first label shows value 0 and the second label shows value 12.
            if (m_listY.Count > 1)
            {
                kcalmax = (double)m_listY[(m_listY.Count - 1)];
                m_listY.RemoveAt(m_listY.Count - 1);
                m_listY.Insert(0, kcalmax);
            }

            return dblMax;
        }

        private void SetChartProperty(double r_dblMax)
        {
            // Starts from a reset chart so that settings from a previous InitForm do not carry
            // over.
            c1Chart.Reset();

            c1Chart.UseAntiAliasedGraphics = true;
            c1Chart.UseAntiAliasedText = false;

            c1Chart.Header.Visible = false;
            c1Chart.Footer.Visible = false;

            c1Chart.Style.Autowrap = true;
            c1Chart.Style.BackColor = Color.PaleTurquoise;
            c1Chart.Style.Border.BorderStyle = BorderStyleEnum.Solid;
            c1Chart.Style.Border.Thickness = 1;


            Area pArea = c1Chart.ChartArea;

            pArea.Style.BackColor = Color.White;
            pArea.Style.Border.BorderStyle = BorderStyleEnum.None;
            pArea.Style.Border.Rounding.All = 10;
            pArea.Style.Border.Color = Color.DarkGray;
            pArea.Style.Border.Thickness = 1;
            pArea.PlotArea.BackColor = Color.BlanchedAlmond;

            //X軸の設定
            Axis pAxisX = pArea.AxisX;

            pAxisX.Alignment = StringAlignment.Far;
            // X-axis text comes from the ValueLabels that SetChartData adds at positions 1 to 13.
            pAxisX.AnnoMethod = AnnotationMethodEnum.ValueLabels;
            pAxisX.Font = new Font("MS Pゴシック", 8);
            pAxisX.ForeColor = Color.DimGray;
            pAxisX.Reversed = false;
            pAxisX.TickLabels = TickLabelsEnum.Outside;
            pAxisX.Thickness = 2;
            pAxisX.TickMajor = TickMarksEnum.Cross;
            pAxisX.TickMinor = TickMarksEnum.None;
            pAxisX.GridMajor.Color = Color.DarkGray;
            pAxisX.GridMajor.Pattern = LinePatternEnum.Solid;
            pAxisX.GridMajor.Visible = true;


            //Y軸の設定
            Axis pAxisY = pArea.AxisY;

            // A fixed range from 0 to the returned top, so every value of this history is drawn on
            // one scale.
            pAxisY.Max = r_dblMax;
            pAxisY.Min = 0;
            pAxisY.Compass = CompassEnum.Near;
            pAxisY.Font = new Font("MS Pゴシック", 7);
            pAxisY.TickLabels = TickLabelsEnum.None;
            pAxisY.Thickness = 1;
            pAxisY.TickMajor = TickMarksEnum.None;
            pAxisY.TickMinor = TickMarksEnum.None;

            pAxisY.GridMajor.Color = Color.Silver;
            pAxisY.GridMajor.Pattern = LinePatternEnum.Solid;
            pAxisY.GridMajor.Spacing = 0;
            pAxisY.GridMajor.AutoSpace = false;
            pAxisY.GridMajor.Visible = true;

            pAxisY.GridMinor.Color = Color.DarkGray;
            pAxisY.GridMinor.Pattern = LinePatternEnum.Solid;
            // Draws one minor grid line at half the top; e.g. a top of 130 draws it at 65.
            pAxisY.GridMinor.Spacing = r_dblMax / 2;
            pAxisY.GridMinor.AutoSpace = false;
            pAxisY.GridMinor.Visible = true;


            ChartGroup cg = c1Chart.ChartGroups[0];
            cg.ChartType = Chart2DTypeEnum.XYPlot;

            //既存のグループをクリアする
            cg.ChartData.SeriesList.Clear();

            cg.ChartData.SeriesList.Add(new ChartDataSeries());
        }



        private void SetChartData()
        {
            // グラフしたいデータ群をバインドする。
            ChartDataSeriesCollection sc = c1Chart.ChartGroups[0].ChartData.SeriesList;

            //既存のグループをクリアする
            sc.Clear();

            // The series is added after the clear, so the chart holds only the one series built
            // here.
            ChartDataSeries ser = sc.AddNewSeries();

            // The X values are the positions 1 to 13. Both conversions need every list element to
            // be of the requested type.
            ser.X.CopyDataIn((int[])m_listX.ToArray(typeof(int)));
            ser.Y.CopyDataIn((double[])m_listY.ToArray(typeof(double)));

            ser.LineStyle.Color = Color.SlateBlue;
            ser.LineStyle.Thickness = 1;
            ser.LineStyle.Pattern = LinePatternEnum.Solid;

            ser.SymbolStyle.Color = Color.Fuchsia;
            ser.SymbolStyle.OutlineColor = Color.Fuchsia;
            ser.SymbolStyle.OutlineWidth = 1;
            ser.SymbolStyle.Size = 3;
            ser.SymbolStyle.Shape = SymbolShapeEnum.Dot;

            //X軸の設定
            ValueLabelsCollection pValuelist;

            pValuelist = c1Chart.ChartArea.AxisX.ValueLabels;

            pValuelist.Clear();

            // Label k is placed at X = k + 1, the same position that m_listX gives to value k.
            for(int i = 0; i < m_listText.Count; i++)
            {
                pValuelist.Add(i + 1, m_listText[i].ToString());
            }
        }


        #endregion //--- 各種初期化処理 ---

    }
}
