/*
 * Lists the answers of one eating-habits history record in a grid, grouped into five scored
 * categories of five questions each. Setting the history ID once IsLoad is true, or setting IsLoad
 * to true, calls InitForm. InitForm resets row and column sizes and merging, clears the rows and
 * calls SetGridData. SetGridData fetches the answers and the per-category scores from
 * EatingHabitsDataManager and writes a category label, question and chosen answer into each row.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using NutritionPersonalInf.BObject;
using NutritionPersonalInf.BLogic;
using NutritionService.Classes;

namespace NutritionPersonalInf.UserControls
{
    public partial class infoEatingHabits : UserControl
    {
        private int m_HistoryID = -1;
        private bool m_bIsLoad = false;

        public infoEatingHabits()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 栄養履歴データＩＤの取得、設定
        /// </summary>
        /// <value>履歴データＩＤ</value>
        /// <remarks>
        /// 任意の栄養履歴データＩＤを設定しコントロールデータを更新する
        /// <see>NutritionPersonalInf.UserControls.InfoEatingHabits.int履歴データID</see>
        /// </remarks>
        public int int履歴データID
        {
            get { return m_HistoryID; }
            set { m_HistoryID = value; if (true == m_bIsLoad) { InitForm(); } }
        }
        /// <summary>
        /// コントロールフォームを初期化したか(初期化したか否か true ＝ 初期化済み)
        /// </summary>
        /// <value>初期化したか</value>
        public bool IsLoad
        {
            get { return m_bIsLoad; }
            set { m_bIsLoad = value; if (true == m_bIsLoad) { InitForm(); } }
        }
        private void InitForm()
        {
            // Redraw stays off while the rows are rebuilt and is turned back on only after
            // SetGridData returns.
            grdList.Redraw = false;
            grdList.Rows.DefaultSize = 25; //行の高さ
            grdList.Rows[0].Height = 15; //行の高さ
            grdList.Cols["採点"].Width = 40; //採点列の幅
            grdList.Cols["設問"].Width = 200; //設問列の幅
            grdList.Cols["回答"].Width = 160; //回答列の幅

            // Free merging lets the five rows that carry the same category label show it as one
            // tall cell in the left column.
            grdList.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.Free;  //左列のセル結合
            grdList.Rows.Count = 1; //行数をクリア
            SetGridData(); //データ取得
            grdList.Redraw = true;
        }
        private void SetGridData()
        {
            int i = 0;
            string[] strPoint = new string[5];
            List<EatingHabitsData> lstData = new List<EatingHabitsData>();
            List<double> lstDaly = new List<double>();
            using (EatingHabitsDataManager bl = new EatingHabitsDataManager())
            {
                lstData = bl.GetList(m_HistoryID);
            }

            // The grid gets one row per answer plus the header. The loop below writes 25 rows and
            // reads five scores, so the answer list must hold at least 25 items and the score list
            // at least five.
            grdList.Rows.Count = lstData.Count + 1;

            lstDaly = EatingHabitsDataManager.CalcEatingHabits(m_HistoryID, lstData, false);

            i = 0;
            for (int j = 0; j < 5; j++)
            {
                switch (j)
                {
                    case 0:
                        // Each label stacks the category name one character per line, then a blank
                        // line, the score and its share of 20 points, e.g. 15 points gives 15 / 20
                        // * 100 = 75%.
                        strPoint[j] = "食\n事\n時\n間\n\n" + lstDaly[j] + "点\n" + MathService.Round(lstDaly[j] / 20d * 100, 0) + "%";
                        break;
                    case 1:
                        strPoint[j] = "食\nべ\n方\nと\n食\n事\n量\n\n" + lstDaly[j] + "点\n" + MathService.Round(lstDaly[j] / 20d * 100, 0) + "%";
                        break;
                    case 2:
                        strPoint[j] = "食\n事\n傾\n向\n\n" + lstDaly[j] + "点\n" + MathService.Round(lstDaly[j] / 20d * 100, 0) + "%";
                        break;
                    case 3:
                        strPoint[j] = "間\n食\n\n" + lstDaly[j] + "点\n" + MathService.Round(lstDaly[j] / 20d * 100, 0) + "%";
                        break;
                    case 4:
                        strPoint[j] = "食\n環\n境\n\n" + lstDaly[j] + "点\n" + MathService.Round(lstDaly[j] / 20d * 100, 0) + "%";
                        break;
                }
                // i keeps counting across categories, so category j covers list items 5j to 5j+4
                // and grid rows 5j+1 to 5j+5.
                for (int k = 1; k <= 5; k++)
                {
                    grdList.Rows[i + 1]["採点"] = strPoint[j];
                    grdList.Rows[i + 1]["設問"] = lstData[i].設問;

                    // 回答番号 picks which of the four answer texts to show; any other number, such as
                    // 0, leaves the cell empty.
                    switch (lstData[i].回答番号)
                    {
                        case 1:
                            grdList.Rows[i + 1]["回答"] = lstData[i].回答1;
                            break;
                        case 2:
                            grdList.Rows[i + 1]["回答"] = lstData[i].回答2;
                            break;
                        case 3:
                            grdList.Rows[i + 1]["回答"] = lstData[i].回答3;
                            break;
                        case 4:
                            grdList.Rows[i + 1]["回答"] = lstData[i].回答4;
                            break;
                        default:
                            grdList.Rows[i + 1]["回答"] = "";
                            break;
                    }
                    i = i + 1;
                }
            }
        }
    }
}
