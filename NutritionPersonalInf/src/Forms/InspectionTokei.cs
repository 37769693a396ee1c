/*
 * Shows and saves a person's inspection-value statistics in two panes: a radar chart built from
 * one history's inspection dates, and a transition chart over the inspection dates of every
 * history that belongs to the same person. On load, InitForm reads the scaling constants, fills
 * the four date combos and the ordered ID list, clears both areas, and restores the saved
 * selection through SetDBData, while m_bLoad keeps the combo handlers quiet. The selection itself
 * lives in the UI: the ● marks in the radar grid, the cell styles of the transition grid, and the
 * Tag and BackColor of the four item buttons. DrawChart, SelTokeiItem, SelTokeiButton and
 * DrawTokei read that state whenever they redraw. Registration turns the same state back into
 * detail rows and saves them, and the export button writes the chosen date range to a CSV file.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using C1.Win.C1Chart;
using C1.Win.C1FlexGrid;
using NutritionPersonalInf.BLogic;
using NutritionPersonalInf.BObject;
using NutritionService.Classes;
using NutritionService.Forms;

namespace NutritionPersonalInf.Forms
{
    /// <summary>
    /// 検査値統計画面クラス(P220)
    /// </summary>
    public partial class InspectionTokei : Form
    {
        /// <summary>
        /// Mark written into the radar grid's 選択 column. Any non-empty value there counts as
        /// selected when drawing, but registration only saves rows whose cell equals this exact
        /// string.
        /// </summary>
        const string SEL_MARK = "●";

        #region  プロパティ

        /// <summary>
        /// Radar scaling constants loaded once in InitForm. All three are passed to
        /// CalcChartTokeiPoint, and LOW and HIGH are also used as the major and minor Y-grid
        /// spacing of the radar chart.
        /// </summary>
        double m_CHART_LOW = 0;
        double m_CHART_HIGH = 0;
        double m_CHART_MAX = 0;
        /// <summary>
        /// Transition-chart constants. They are passed to CalcChartTokeiPoint, and LOW and HIGH
        /// also give the Y positions of the two grey reference lines and of the L and H axis
        /// labels.
        /// </summary>
        double m_GRAPH_LOW = 0;
        double m_GRAPH_HIGH = 0;
        double m_GRAPH_MAX = 0;
        /// <summary>
        /// Button colours carry state as well as look. SelTokeiItem finds the currently charted
        /// button by comparing its BackColor with m_colSelect, so changing how a button is coloured
        /// also changes which item is taken as selected.
        /// </summary>
        Color m_colNormal = Color.FromArgb(128, 255, 128);
        Color m_colSelect = Color.FromArgb(0, 192, 0);
        /// <summary>
        /// True while InitForm runs. The combo SelectedIndexChanged handlers check it and return,
        /// so the programmatic SelectedValue and SelectedIndex assignments made during loading do
        /// not start their own redraws.
        /// </summary>
        bool m_bLoad = false;
        /// <summary>
        /// Item number currently drawn in the transition chart, or "" when none is.
        /// grdTokeiData_Click compares a clicked row with it to decide whether the chart must be
        /// redrawn.
        /// </summary>
        string m_sSelItem = "";
        /// <summary>
        /// Group code taken from NMService when the form is constructed. It is passed to every
        /// data-manager call that asks for one.
        /// </summary>
        string GroupCode = NMService.isGroupId;
        /// <summary>
        /// Statistics record ID, -1 until SetDBData loads an existing record. After a successful
        /// Save it is updated, so the next registration from this form reuses the same record ID.
        /// </summary>
        long m_TokeiID = -1;
        int m_HistoryID = -1;  // 履歴ID
        /// <summary>
        /// Filled in FillCbo from the same SQL as the transition combos, so its order (history ID,
        /// then date) matches the combo order. ShowTokeiData cuts the from–to slice out of this
        /// list.
        /// </summary>
        List<int> ItemIdList = new List<int>();  // 履歴順の検査日付IDの配列

        /// <summary>
        /// 検査値統計を更新する際に使われる履歴データId
        /// </summary>
        public int int履歴データID
        {
            // Read by FillCbo, SetDBData and registration, so it has to be set before the form
            // loads. The default of -1 makes registration refuse to save.
            get { return m_HistoryID; }
            set { m_HistoryID = value; }
        }

        /// <summary>
        /// 履歴情報(指導日　患者様（性別、年齢）　主病名)をラベルに表示
        /// </summary>
        public string str履歴情報
        {
            // Write-only. It only replaces the header label's text and is not used anywhere else
            // in the form.
            set { lblHistoryData.Text = value; }
        }
        #endregion
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public InspectionTokei()
        {
            InitializeComponent();
        }

        #region  内部メソッド
        //------------------------------------------------------------
        /// <summary>
        ///  初期化処理
        /// </summary>
        //------------------------------------------------------------
        private void InitForm()
        {
            // Raised first so that every combo event fired by FillCbo and SetDBData below returns
            // at once. It is cleared again at the end of this method.
            m_bLoad = true;
            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;

            // The six constants are copied into fields here because the drawing code reads them on
            // every redraw without opening a manager each time.
            using (InspectionTokeiDataManager bl = new InspectionTokeiDataManager())
            {
                m_CHART_LOW = bl.CHART_LOW;
                m_CHART_HIGH = bl.CHART_HIGH;
                m_CHART_MAX = bl.CHART_MAX;
                m_GRAPH_LOW = bl.GRAPH_LOW;
                m_GRAPH_HIGH = bl.GRAPH_HIGH;
                m_GRAPH_MAX = bl.GRAPH_MAX;
            }

            // The order matters. FillCbo must fill the combos and ItemIdList before SetDBData
            // selects values in them, and InitTokeiArea must clear the button Tags to "" before
            // SetDBData assigns saved items to the first free button.
            FillCbo();
            InitChartArea();
            InitTokeiArea();
            SetDBData(GroupCode);

            // 反映項目のみ表示しない
            this.chkViewMode.Checked = false;

            // Restores the cursor here because nothing in this method catches exceptions, so a
            // failure would leave the wait cursor showing.
            System.Windows.Forms.Cursor.Current = Cursors.Default;

            m_bLoad = false;
        }

        /// <summary>
        /// コンボボックス設定
        /// </summary>
        private void FillCbo()
        {
            // The first query lists only the dates of this history, sorted by date. It fills both
            // radar combos, so the radar can only span dates of the current history.
            string sql = "";

            // 検査日
            sql += "SELECT InspectionDateId, to_char(InspectionDate, 'yyyy/mm/dd'), HistoryId";
            sql += " FROM  PrInspectionDateData";
            sql += " WHERE HistoryId = " + m_HistoryID;
            sql += " ORDER BY InspectionDate";
            // Both combos get the same list, so the two indices are directly comparable.
            // cboChart_SelectedIndexChanged relies on this when it moves To up to From.
            DBService.FillCombo(cboChartFrom, sql);
            DBService.FillCombo(cboChartTo, sql);
            // Index -1 means no date is chosen. The handlers and registration treat -1 and 0 alike
            // as no date.
            cboChartFrom.SelectedIndex = -1;
            cboChartTo.SelectedIndex = -1;

            // 統計グラフ
            sql = "";
            // The second query gathers the dates of every history whose PersonalInfoId equals that
            // of the current history, sorted by history ID and then by date. The transition range
            // can therefore span earlier histories of the same person.
            sql += "SELECT a.InspectionDateId, to_char(a.InspectionDate, 'yyyy/mm/dd'), a.HistoryId";
            sql += " FROM  PrInspectionDateData a ";
            sql += "       INNER JOIN (SELECT HistoryId FROM PrHistoryData";
            sql += "                    WHERE PersonalInfoId = (SELECT PersonalInfoId FROM PrHistoryData";
            sql += "                                               WHERE HistoryId = " + m_HistoryID + ")) b";
            sql += "       ON a.HistoryId = b.HistoryId ";
            sql += " ORDER BY a.HistoryId, a.InspectionDate";

            DBService.FillCombo(cboTokeiFrom, sql);
            DBService.FillCombo(cboTokeiTo, sql);
            cboTokeiFrom.SelectedIndex = -1;
            cboTokeiTo.SelectedIndex = -1;

            // The same SQL string is reused, so ItemIdList[n] lines up with the n-th date row
            // returned for the transition combos.
            using (InspectionTokeiDataManager bl = new InspectionTokeiDataManager())
            {
                ItemIdList = bl.GetIdData(sql);
            }
        }

        /// <summary>
        /// 表データ設定
        /// </summary>
        /// <param name="pGroupCode">グループ企業コード</param>
        private void SetDBData(string pGroupCode)
        {
            // Restores the saved selection after loading. Radar rows and transition rows come from
            // one table and are told apart by データ区分. Because this runs inside InitForm with
            // m_bLoad set, none of the SelectedValue changes below fires a redraw on its own.
            InspectionTokeiData insData = new InspectionTokeiData();
            DataTable dtData = new DataTable();
            DataView dvData;
            CellRange rg;
            Button button = new Button();

            // If GetData reports failure, the method leaves without touching m_TokeiID or the
            // remarks box, so the form behaves as an unsaved record.
            using (InspectionTokeiDataManager bl = new InspectionTokeiDataManager())
            {
                if (!bl.GetData(pGroupCode, m_HistoryID, ref insData, ref dtData))
                {
                    return;
                }
            }

            // Both values are applied before the date checks below, so the remarks are shown even
            // when there are no inspection dates.
            m_TokeiID = insData.検査統計データID;
            txtBiko.Text = insData.Bikou;

            // 検査日が存在する時のみ
            if (cboChartTo.Items.Count <= 1)
            {
                // Leaves when the To combo holds one entry or none, because one entry is not
                // enough to choose a date. The same check follows for the transition combo.
                return;
            }
            if (cboTokeiTo.Items.Count <= 1)
            {
                return;
            }

            #region レーダチャート
            // The view is reused for both kinds. Here it keeps only radar rows sorted by date, so
            // rows 0 and Count-1 give the earliest and the latest saved date IDs.
            dvData = dtData.DefaultView;
            dvData.RowFilter = "データ区分 = " + (int)InspectionTokeiData.enumDataKbn.RaderChart;
            dvData.Sort = "検査日";
            if (dvData.Count > 0)
            {
                // If a saved date ID is no longer in the combo, SelectedValue stays null. The two
                // checks that follow then copy the other side, so a range with only one known end
                // becomes a single date.
                cboChartFrom.SelectedValue = dvData[0]["検査日付データID"];
                cboChartTo.SelectedValue = dvData[dvData.Count - 1]["検査日付データID"];
                // 検査日の設定がどちらか一方のみ或いは片側が無い場合の対応
                if (cboChartFrom.SelectedValue != null && cboChartTo.SelectedValue == null)
                {
                    cboChartTo.SelectedValue = cboChartFrom.SelectedValue;
                }
                if (cboChartFrom.SelectedValue == null && cboChartTo.SelectedValue != null)
                {
                    cboChartFrom.SelectedValue = cboChartTo.SelectedValue;
                }
                // Loads the grid without default marks and without drawing, so that only the saved
                // items end up marked by the loop below.
                ShowChartData(false);

                // 登録項目に●を付ける
                for (int i = 0; i < dvData.Count; i++)
                {
                    // Marks the grid row whose date ID and item number both match a saved row.
                    // Saved rows with no matching grid row are skipped without notice.
                    for (int j = 1; j < grdChartData.Rows.Count; j++)
                    {
                        if (dvData[i]["検査日付データID"].ToString() == grdChartData.Rows[j]["検査日付データID"].ToString()
                         && dvData[i]["項目番号"].ToString() == grdChartData.Rows[j]["項目番号"].ToString())
                        {
                            grdChartData.Rows[j]["選択"] = SEL_MARK;
                            break;
                        }
                    }
                }
                // Drawn once, after all marks are in place, instead of once per mark.
                DrawChart();
            }
            #endregion

            #region 推移統計
            // Same view, now restricted to transition rows and sorted by history and date, so that
            // From and To take the earliest and latest saved date IDs across histories.
            dvData.RowFilter = "データ区分 = " + (int)InspectionTokeiData.enumDataKbn.TokeiGraph;
            dvData.Sort = "履歴データID, 検査日";
            if (dvData.Count == 0)
            {
                return;
            }
            cboTokeiFrom.SelectedValue = dvData[0]["検査日付データID"];
            cboTokeiTo.SelectedValue = dvData[dvData.Count - 1]["検査日付データID"];
            // 検査日の設定がどちらか一方のみ或いは片側が無い場合の対応
            if (cboTokeiFrom.SelectedValue != null && cboTokeiTo.SelectedValue == null)
            {
                cboTokeiTo.SelectedValue = cboTokeiFrom.SelectedValue;
            }
            if (cboTokeiFrom.SelectedValue == null && cboTokeiTo.SelectedValue != null)
            {
                cboTokeiFrom.SelectedValue = cboTokeiTo.SelectedValue;
            }

            // Rebuilds the grid and clears the buttons before the saved selection is applied, so
            // this must come before the styling loop.
            ShowTokeiData(pGroupCode);
            #region 推移統計グラフの選択項目セット
            // For each saved row, finds the first grid row with the same item number. It styles
            // the name columns (those left of 単位), gives the item a button if it has none, and
            // styles the value cell whose column UserData equals the saved date ID.
            for (int i = 0; i < dvData.Count; i++)
            {
                // 行
                for (int j = 1; j < grdTokeiData.Rows.Count; j++)
                {
                    if (dvData[i]["項目番号"].ToString() == this.grdTokeiData.Rows[j]["項目番号"].ToString())
                    {
                        // セルの背景色を設定しマーク表示
                        rg = this.grdTokeiData.GetCellRange(j, 0, j, this.grdTokeiData.Cols["単位"].Index - 1);
                        rg.Style = this.grdTokeiData.Styles["SelectStyle"];

                        // グラフ項目選択
                        for (int k = 0; k < 4; k++)
                        {
                            // Walks the buttons in order 1 to 4. The loop stops at a button that
                            // already carries this item, or at the first empty one, which then
                            // takes it. When all four hold other items, the row is still styled
                            // but gets no button.
                            switch (k)
                            {
                                case 0:
                                    button = this.btnTokei1;
                                    break;
                                case 1:
                                    button = this.btnTokei2;
                                    break;
                                case 2:
                                    button = this.btnTokei3;
                                    break;
                                case 3:
                                    button = this.btnTokei4;
                                    break;
                            }
                            if (button.Tag.ToString().Equals(this.grdTokeiData.Rows[j]["項目番号"].ToString()))
                            {
                                break;
                            }
                            if (button.Tag.ToString().Equals(""))
                            {
                                button.Text = this.grdTokeiData.Rows[j]["検査項目名"].ToString().Trim();
                                button.Tag = this.grdTokeiData.Rows[j]["項目番号"].ToString();
                                break;
                            }
                        }

                        // 列
                        for (int k = this.grdTokeiData.Cols["単位"].Index + 1; k < this.grdTokeiData.Cols.Count; k++)
                        {
                            // Value columns carry their inspection-date ID in UserData, set in
                            // ShowTokeiData. That is the only link from a saved date ID to a
                            // column.
                            if (dvData[i]["検査日付データID"].ToString() == this.grdTokeiData.Cols[k].UserData.ToString())
                            {
                                rg = this.grdTokeiData.GetCellRange(j, k, j, k);	// セルの背景色を設定しマーク表示
                                rg.Style = this.grdTokeiData.Styles["SelectStyle"];
                                break;
                            }
                        }
                        // Only the first grid row with this item number is handled for each saved
                        // row.
                        break;
                    }
                }
            }
            #endregion
            // Applies the 反映 filter after the styles are set, because it tests the SelectStyle of
            // the name cell.
            ChangeTokeiViewMode();
            #endregion
        }

        /// <summary>
        /// 統計グラフ検査項目の選択
        /// </summary>
        /// <param name="r_iRow">行位置</param>
        private void SelTokeiItem(int r_iRow)
        {
            // Toggles grid row r_iRow in or out of the four chart buttons. str and cd collect the
            // other items that are kept, packed from slot 0, and the clicked item is then added,
            // left out, or swapped for the fourth. Then every row's style and the button highlight
            // are rebuilt from cd.
            string[] str = { "", "", "", "" };
            string[] cd = { "", "", "", "" };
            string keyCd = "";
            int j = 0;
            bool same = false;

            // グラフ Button	
            Button button = new Button();
            // Scans the buttons before anything changes. keyCd keeps the highlighted item so that
            // SelTokeiButton can highlight it again afterwards. A button holding the clicked row's
            // item sets same and is dropped from the packed list, so clicking an item that is
            // already charted removes it.
            for (int i = 0; i < 4; i++)
            {
                switch (i)
                {
                    case 0:
                        button = this.btnTokei1;
                        break;
                    case 1:
                        button = this.btnTokei2;
                        break;
                    case 2:
                        button = this.btnTokei3;
                        break;
                    case 3:
                        button = this.btnTokei4;
                        break;
                }
                if (!string.IsNullOrEmpty(button.Tag.ToString()))
                {
                    if (button.BackColor == m_colSelect)
                    {
                        keyCd = button.Tag.ToString();
                        m_sSelItem = keyCd;
                    }
                    if (button.Tag.ToString() != this.grdTokeiData.Rows[r_iRow]["項目番号"].ToString())
                    {
                        str[j] = button.Text;
                        cd[j] = button.Tag.ToString();
                        j++;
                    }
                    else
                    {
                        same = true;
                    }
                }
            }

            // All four buttons hold other items. After confirmation the fourth is overwritten. For
            // example, with A, B, C, D shown and E clicked, the result is A, B, C, E. If the user
            // declines, nothing changes.
            if (j == 4)
            {
                if (!DisplayMessage.ShowDialogMessage(0, "C3154", NutritionService.Enums.MessageType.Question, "\n「" + str[3] + "」\nを置き換えますか？"))
                {
                    return;
                }
                j = 3;
            }
            // Packing example: buttons A, B, C and a click on B give same=true and str = A, C, "",
            // "", so B leaves and C moves up. A click on a new item D instead gives A, B, C, D.
            if (!same)
            {
                str[j] = this.grdTokeiData.Rows[r_iRow]["検査項目名"].ToString().Trim();
                cd[j] = this.grdTokeiData.Rows[r_iRow]["項目番号"].ToString();
            }

            // ボタン更新
            btnTokei1.Text = str[0];
            btnTokei2.Text = str[1];
            btnTokei3.Text = str[2];
            btnTokei4.Text = str[3];
            btnTokei1.Tag = cd[0];
            btnTokei2.Tag = cd[1];
            btnTokei3.Tag = cd[2];
            btnTokei4.Tag = cd[3];

            //セル更新
            //行
            CellRange rgName;	// 項目情報セル範囲
            CellRange rg;	// 検査値セル範囲
            bool select;
            int col, colend;
            // Row 0 is the header, so the scan starts at 1. Group rows (GroupStyle) are never
            // restyled, so selection can never land on them.
            for (int i = 1; i < this.grdTokeiData.Rows.Count; i++)
            {
                select = false;
                for (int k = 0; k < 4; k++)
                {
                    if (this.grdTokeiData.Rows[i]["項目番号"].ToString() == cd[k])
                    {
                        select = true;
                        break;
                    }
                }
                col = this.grdTokeiData.Cols["単位"].Index + 1;
                colend = this.grdTokeiData.Cols.Count - 1;
                rgName = this.grdTokeiData.GetCellRange(i, 0, i, this.grdTokeiData.Cols["単位"].Index - 1);
                // A row that is already SelectStyle is left alone here, so the per-cell choices
                // the user made in its value columns are kept.
                if (rgName.Style.Name != "GroupStyle")
                {	// グループ名行以外
                    if (select)
                    {	// 検査項目名称列が選択時
                        // A newly selected row gets its first ten value columns selected. When
                        // there are ten or fewer, col to colend covers all of them. For example,
                        // with 単位 at index 5 and 14 columns, columns 6 to 13 are selected.
                        if (this.grdTokeiData.Cols.Count - 1 - this.grdTokeiData.Cols["単位"].Index > 10)
                        {
                            colend = col + 9;	// 検査値 10個固定表示
                        }
                        rg = this.grdTokeiData.GetCellRange(i, col, i, colend);
                        if (rgName.Style.Name != "SelectStyle")
                        {	// 色未変更のとき
                            rgName.Style = this.grdTokeiData.Styles["SelectStyle"];	// 選択時スタイルに変更
                            rg.Style = this.grdTokeiData.Styles["SelectStyle"];	// 選択時スタイルに変更
                        }
                    }
                    else
                    {	// 非選択時
                        // A row that is no longer charted loses its selection in the name columns
                        // and in every value column.
                        rg = this.grdTokeiData.GetCellRange(i, col, i, colend);
                        rgName.Style = this.grdTokeiData.Styles["Normal"];	// 標準スタイルに変更
                        rg.Style = this.grdTokeiData.Styles["Normal"];		// 標準スタイルに変更
                    }
                }
            }
            // If the highlighted item was the one removed, no button matches keyCd, and
            // SelTokeiButton clears the chart.
            SelTokeiButton(keyCd);
        }

        /// <summary>
        /// 統計グラフ検査項目選択ボタン状態変更
        /// </summary>
        /// <param name="r_sCode">選択時配色項目番号
        ///                        ""：デフォルト色</param>
        private void SelTokeiButton(string r_sCode)
        {
            // ボタン選択->標準色
            this.btnTokei1.BackColor = m_colNormal;
            this.btnTokei2.BackColor = m_colNormal;
            this.btnTokei3.BackColor = m_colNormal;
            this.btnTokei4.BackColor = m_colNormal;

            // "" means nothing is highlighted, so the chart is reset to empty axes. A code that no
            // button carries, for example an item just removed, takes the same reset path.
            if (r_sCode == "")
            {
                SetTokeiProperty();	// 統計グラフ初期化
            }
            else
            {
                // ボタン選択時->選択色
                if (this.btnTokei1.Tag.ToString().Equals(r_sCode))
                {
                    this.btnTokei1.BackColor = m_colSelect;
                }
                else if (this.btnTokei2.Tag.ToString().Equals(r_sCode))
                {
                    this.btnTokei2.BackColor = m_colSelect;
                }
                else if (this.btnTokei3.Tag.ToString().Equals(r_sCode))
                {
                    this.btnTokei3.BackColor = m_colSelect;
                }
                else if (this.btnTokei4.Tag.ToString().Equals(r_sCode))
                {
                    this.btnTokei4.BackColor = m_colSelect;
                }
                else
                {
                    SetTokeiProperty();	// 統計グラフ初期化
                    return;
                }
                // Drawing happens only after a button has taken the selected colour, so the chart
                // always matches the highlighted button.
                DrawTokei(r_sCode);
            }
        }

        #region レーダチャート

        //------------------------------------------------------------
        /// <summary>
        ///  レーダチャートエリア初期化
        /// </summary>
        //------------------------------------------------------------
        private void InitChartArea()
        {
            // Setting the row count to 1 first drops every data row. Growing back to 17 gives
            // empty rows rather than keeping old values.
            this.grdChartData.Rows.Count = 1;
            this.grdChartData.Rows.Count = 17;
            SetChartProperty();
        }

        //------------------------------------------------------------
        /// <summary>
        ///  レーダチャートプロパティ初期化
        /// </summary>
        //------------------------------------------------------------
        private void SetChartProperty()
        {
            // グラフ全体
            chartCircle.Reset();
            // Reset wipes all chart settings, so every property is set again below. The one empty
            // series keeps the radar group valid until DrawChart replaces it.
            chartCircle.UseAntiAliasedGraphics = true;
            chartCircle.UseAntiAliasedText = false;
            chartCircle.Header.Visible = false;
            chartCircle.Footer.Visible = false;
            chartCircle.Style.Autowrap = true;
            chartCircle.Style.BackColor = Color.Honeydew;
            chartCircle.Style.Border.BorderStyle = C1.Win.C1Chart.BorderStyleEnum.Solid;
            chartCircle.Style.Border.Thickness = 1;

            // 表示エリア
            Area area = chartCircle.ChartArea;
            area.Style.BackColor = Color.White;
            area.Style.Border.BorderStyle = C1.Win.C1Chart.BorderStyleEnum.Dash;
            area.Style.Border.Color = Color.LightGray;
            area.Style.Border.Thickness = 1;
            area.PlotArea.BackColor = Color.BlanchedAlmond;

            // X軸
            Axis axis = area.AxisX;
            axis.Alignment = StringAlignment.Far;
            axis.AnnoMethod = AnnotationMethodEnum.ValueLabels;
            axis.Font = new Font("MS Pゴシック", 7f);
            axis.ForeColor = Color.Black;
            axis.Reversed = false;
            axis.TickLabels = TickLabelsEnum.Low;
            axis.Thickness = 1;
            axis.TickMajor = TickMarksEnum.Inside;
            axis.TickMinor = TickMarksEnum.None;
            axis.GridMajor.Color = Color.DarkGray;
            axis.GridMajor.Pattern = LinePatternEnum.Solid;
            axis.GridMajor.Visible = true;

            // Y軸
            Axis axisY = area.AxisY;
            // Y is fixed at 0–100 because CalcChartTokeiPoint scales each value into that range,
            // and DrawChart caps out-of-range values at 100.
            axisY.Max = 100;
            axisY.Min = 0;
            axisY.Compass = CompassEnum.West;
            axisY.Font = new Font("MS Pゴシック", 7f);
            axisY.TickLabels = TickLabelsEnum.None;
            axisY.Thickness = 1;
            axisY.TickMajor = TickMarksEnum.None;
            axisY.TickMinor = TickMarksEnum.None;

            // 主グリッド
            axisY.GridMajor.Color = Color.DarkGray;
            axisY.GridMajor.Pattern = LinePatternEnum.Solid;
            // With tick labels off, these two grids are the only scale lines on the radar. Their
            // spacing comes from the loaded constants and is not computed automatically.
            axisY.GridMajor.Spacing = m_CHART_LOW;
            axisY.GridMajor.AutoSpace = false;
            axisY.GridMajor.Visible = true;

            // 副グリッド
            axisY.GridMinor.Color = Color.DarkGray;
            axisY.GridMinor.Pattern = LinePatternEnum.Solid;
            axisY.GridMinor.Spacing = m_CHART_HIGH;
            axisY.GridMinor.AutoSpace = false;
            axisY.GridMinor.Visible = true;

            ChartGroup chartgrp;
            chartgrp = chartCircle.ChartGroups[0];
            chartgrp.ChartType = Chart2DTypeEnum.Radar;
            chartgrp.ChartData.SeriesList.Clear();
            chartgrp.ChartData.SeriesList.Add(new ChartDataSeries());
        }

        //------------------------------------------------------------
        /// <summary>
        ///  レーダチャート表示
        /// </summary>
        ///  チャート検査日FROM・TO不足時は実行しない
        //------------------------------------------------------------
        private void ShowChartData()
        {
            // Event path. It always marks and draws, unlike the false call used while restoring
            // saved data.
            ShowChartData(true);
        }

        //------------------------------------------------------------
        /// <summary>
        ///  レーダチャート表示
        /// </summary>
        /// <param name="r_bSelect">true:チャートは選択有りで作成</param>
        //------------------------------------------------------------
        private void ShowChartData(bool r_bSelect)
        {
            // Clears and refills the radar grid for the chosen date range. When r_bSelect is true,
            // the first 13 rows are marked and drawn.
            this.grdChartData.Redraw = false;

            // データソースを設定
            InitChartArea();

            // データ取得
            DateTime dtFrom = DateTime.ParseExact(this.cboChartFrom.Value + " 00:00:00", "yyyy/MM/dd HH:mm:ss", null);
            DateTime dtTo = DateTime.ParseExact(this.cboChartTo.Value + " 23:59:59", "yyyy/MM/dd HH:mm:ss", null);
            List<PersonalInspectionData> retList = new List<PersonalInspectionData>();
            using (InspectionTokeiDataManager bl = new InspectionTokeiDataManager())
            {
                retList = bl.GetChartData(GroupCode, this.m_HistoryID, dtFrom, dtTo);
            }
            int iRow = 1;
            string strSel = SEL_MARK;
            if (!r_bSelect)
            {
                strSel = "";
            }
            // One grid row per returned item plus the header row, so a short result shrinks the
            // grid below the 17 rows set by InitChartArea.
            this.grdChartData.Rows.Count = retList.Count + 1;
            foreach (PersonalInspectionData pi in retList)
            {
                this.grdChartData.Rows[iRow]["項目番号"] = pi.項目番号;
                this.grdChartData.Rows[iRow]["選択"] = strSel;
                this.grdChartData.Rows[iRow]["検査項目名"] = pi.項目名;
                this.grdChartData.Rows[iRow]["基準値下"] = pi.基準値下限;
                this.grdChartData.Rows[iRow]["基準値上"] = pi.基準値上限;
                this.grdChartData.Rows[iRow]["単位"] = pi.単位;
                this.grdChartData.Rows[iRow]["検査値"] = pi.検査値;
                this.grdChartData.Rows[iRow]["検査日付データID"] = pi.検査日付データID;
                // The mark is cleared after row 13 is written, so rows 1 to 13 get ● and rows 14
                // and later get "". This matches the 13-item limit in grdChartData_Click.
                if (iRow == 13)
                {
                    strSel = "";
                }
                iRow++;
            }

            // チャート表示
            if (r_bSelect)
            {
                // When r_bSelect is false, the grid holds no marks yet and drawing is left to the
                // caller.
                DrawChart();	// チャート表示
            }
            this.grdChartData.Redraw = true;
        }

        //------------------------------------------------------------
        /// <summary>
        ///  レーダチャート描画
        /// </summary>
        //------------------------------------------------------------
        private void DrawChart()
        {
            // liX holds the spoke positions 1..n, liY the scaled values and liV the spoke labels.
            // They are filled together, so each index refers to the same item in all three.
            ArrayList liX = new ArrayList();
            ArrayList liY = new ArrayList();
            ArrayList liV = new ArrayList();
            string strItemName;
            double tmpLow = 0;
            double tmpHigh = 0;
            double tmpCho = 0;
            double tmpY = 0;
            bool bChart = false;
            Encoding enc = Encoding.GetEncoding("Shift_JIS");	// 文字数計算に使用
            int nnn = 1;

            using (InspectionTokeiDataManager bl = new InspectionTokeiDataManager())
            {
                // Rows are read bottom to top, and any non-empty 選択 cell counts. With rows 1, 2
                // and 3 marked, the order is 3, 2, 1 before the rotation below.
                for (int i = this.grdChartData.Rows.Count - 1; i > 0; i--)
                {
                    if (!string.IsNullOrEmpty(this.grdChartData.Rows[i]["選択"].ToString()))
                    {
                        liX.Add(nnn++);
                        tmpLow = NMService.ConvertToDouble(this.grdChartData.Rows[i]["基準値下"].ToString());
                        tmpHigh = NMService.ConvertToDouble(this.grdChartData.Rows[i]["基準値上"].ToString());
                        tmpCho = NMService.ConvertToDouble(this.grdChartData.Rows[i]["検査値"].ToString());
                        // The helper scales the raw value against the reference range and the
                        // radar constants. When it sets bChart, the point is pinned to 100 and the
                        // label gets a leading ★.
                        tmpY = bl.CalcChartTokeiPoint(tmpLow, tmpHigh, tmpCho, m_CHART_LOW, m_CHART_HIGH, m_CHART_MAX, ref bChart);
                        if (bChart)
                        {
                            // グラフ最大値を超えているときにはグラフ最大値とする
                            tmpY = 100;
                        }
                        liY.Add(tmpY);
                        // The label is shortened by CutString with a limit of 15 before the ★ is
                        // added.
                        strItemName = bl.CutString(this.grdChartData.Rows[i]["検査項目名"].ToString().Trim(), 15);
                        if (bChart)
                        {
                            strItemName = "★" + strItemName;
                        }
                        liV.Add(strItemName);
                    }
                }
            }

            // 先頭末尾を繋ぐ
            if (liX.Count > 1)
            {
                // Moves the last value and label to the front. Continuing the example, 3, 2, 1
                // becomes 1, 3, 2, so the top grid row is at spoke 1 and the rest follow in
                // reverse order. The X values stay 1..n.
                tmpY = (double)liY[liY.Count - 1];
                strItemName = (string)liV[liV.Count - 1];
                liY.RemoveAt(liY.Count - 1);
                liV.RemoveAt(liV.Count - 1);
                liY.Insert(0, tmpY);
                liV.Insert(0, strItemName);
            }

            // 描画設定
            ChartDataSeriesCollection seriesList = this.chartCircle.ChartGroups[0].ChartData.SeriesList;
            // Clearing first leaves one fresh series. With no marked rows, it gets empty arrays
            // and the radar is drawn with no spokes.
            seriesList.Clear();
            ChartDataSeries series1 = seriesList.AddNewSeries();

            // データ設定
            series1.X.CopyDataIn(liX.ToArray(typeof(int)));
            // CopyDataIn receives arrays converted from the ArrayLists. The X values were added as
            // ints and the Y values as doubles, so these typed conversions succeed.
            series1.Y.CopyDataIn(liY.ToArray(typeof(double)));
            series1.LineStyle.Color = Color.SlateBlue;
            series1.LineStyle.Thickness = 2;
            series1.LineStyle.Pattern = LinePatternEnum.Solid;
            series1.SymbolStyle.Color = Color.Plum;
            series1.SymbolStyle.OutlineColor = Color.Fuchsia;
            series1.SymbolStyle.OutlineWidth = 1;
            series1.SymbolStyle.Size = 3;
            series1.SymbolStyle.Shape = SymbolShapeEnum.Box;

            // X軸ラベル(検査項目名)
            ValueLabelsCollection vlColl = this.chartCircle.ChartArea.AxisX.ValueLabels;
            // The spoke labels are re-added at X = 1..n so they line up with the values in liX.
            vlColl.Clear();
            for (nnn = 0; nnn < liV.Count; nnn++)
            {
                vlColl.Add(nnn + 1, liV[nnn].ToString());	// 表示ラベル追加
            }
        }
        #endregion

        #region 推移統計

        #region グラフエリア設定

        //------------------------------------------------------------
        /// <summary>
        ///  推移統計グラフ設定
        /// </summary>
        //------------------------------------------------------------
        private void InitTokeiArea()
        {
            // ボタン テキスト、Tag初期化
            this.btnTokei1.Tag = "";
            // Empty Tags mark free buttons. SetDBData and btnTokei_Click both test for "", so an
            // empty string is needed here, not null.
            this.btnTokei2.Tag = "";
            this.btnTokei3.Tag = "";
            this.btnTokei4.Tag = "";
            this.btnTokei1.Text = "";
            this.btnTokei2.Text = "";
            this.btnTokei3.Text = "";
            this.btnTokei4.Text = "";
            this.btnTokei1.BackColor = m_colNormal;
            this.btnTokei2.BackColor = m_colNormal;
            this.btnTokei3.BackColor = m_colNormal;
            this.btnTokei4.BackColor = m_colNormal;
            // Nothing is charted after a reset, which also turns off the redraw check in
            // grdTokeiData_Click.
            m_sSelItem = "";

            // グリッドリセット
            this.grdTokeiData.Rows.Count = 1;
            // Same clear-then-grow step as InitChartArea, followed by a default of 14 columns. The
            // value columns are the ones right of 単位.
            this.grdTokeiData.Rows.Count = 17;
            this.grdTokeiData.Cols.Count = 14;

            // Empty UserData marks a column with no date. Registration converts UserData only for
            // selected cells, and a cleared grid has none.
            for (int k = this.grdTokeiData.Cols["単位"].Index + 1; k < this.grdTokeiData.Cols.Count; k++)
            {
                this.grdTokeiData.Cols[k].Width = 60;
                this.grdTokeiData.Cols[k].UserData = "";
                this.grdTokeiData[0, k] = "";
            }
            // The last column is made wider than the other value columns.
            this.grdTokeiData.Cols[this.grdTokeiData.Cols.Count - 1].Width = 77;

            // 選択行スタイル色初期化
            this.grdTokeiData.Styles["Focus"].BackColor = this.grdTokeiData.Styles["Normal"].BackColor;

            // グラフ初期化
            this.SetTokeiProperty();
        }

        //------------------------------------------------------------
        /// <summary>
        ///  推移統計グラフプロパティ初期化
        /// </summary>
        //------------------------------------------------------------
        private void SetTokeiProperty()
        {
            // グラフ全体
            this.chartTokei.Reset();
            // The chart is rebuilt from Reset, like the radar, so these settings must be reapplied
            // whenever SelTokeiButton falls back to this method.
            this.chartTokei.UseAntiAliasedGraphics = true;
            this.chartTokei.UseAntiAliasedText = false;
            this.chartTokei.Header.Visible = false;
            this.chartTokei.Footer.Visible = false;
            this.chartTokei.Style.Autowrap = true;
            this.chartTokei.Style.BackColor = Color.Honeydew;
            this.chartTokei.Style.Border.BorderStyle = C1.Win.C1Chart.BorderStyleEnum.Solid;
            this.chartTokei.Style.Border.Thickness = 1;

            // 表示エリア
            Area area = this.chartTokei.ChartArea;
            area.Style.BackColor = Color.White;
            area.Style.Border.BorderStyle = C1.Win.C1Chart.BorderStyleEnum.Dash;
            area.Style.Border.Color = Color.LightGray;
            area.Style.Border.Thickness = 1;
            area.PlotArea.BackColor = Color.BlanchedAlmond;

            // X軸
            Axis axis = area.AxisX;
            axis.Alignment = StringAlignment.Far;
            axis.AnnoMethod = AnnotationMethodEnum.ValueLabels;
            axis.Font = new Font("MS Pゴシック", 7f);
            axis.ForeColor = Color.Black;
            axis.Reversed = false;
            axis.Thickness = 1;
            axis.TickLabels = TickLabelsEnum.Low;
            axis.TickMajor = TickMarksEnum.Inside;
            axis.TickMinor = TickMarksEnum.None;

            // Y軸
            Axis axisY = area.AxisY;
            // The 0–100 range matches the scale returned by CalcChartTokeiPoint. Y tick labels
            // come only from the value labels added in DrawTokei.
            axisY.Max = 100;
            axisY.Min = 0;
            axisY.Font = new Font("MS Pゴシック", 7f);
            axisY.Alignment = StringAlignment.Far;
            axisY.AnnoMethod = AnnotationMethodEnum.ValueLabels;
            axisY.TickLabels = TickLabelsEnum.NextToAxis;
            axisY.Thickness = 1;
            axisY.TickMajor = TickMarksEnum.None;
            axisY.TickMinor = TickMarksEnum.None;

            ChartGroup chartgrp;
            chartgrp = chartTokei.ChartGroups[0];
            // An XY plot is used so that DrawTokei can place points through PointData at X = 1..n.
            chartgrp.ChartType = Chart2DTypeEnum.XYPlot;
            chartgrp.Stacked = false;
            chartgrp.ChartData.SeriesList.Clear();
            chartgrp.ChartData.SeriesList.Add(new ChartDataSeries());
        }

        #endregion

        //------------------------------------------------------------
        /// <summary>
        ///  推移統計 検査値一覧 表示
        /// </summary>
        //------------------------------------------------------------
        private void ShowTokeiData(string pGroupCode)
        {
            // 既存内容クリア
            InitTokeiArea();

            // パラメータ設定
            long lngFrom = Convert.ToInt32(this.cboTokeiFrom.SelectedValue);
            // Both IDs come from the transition combos. The slice below collects every ItemIdList
            // entry from the first one equal to lngFrom up to and including the first one equal to
            // lngTo.
            long lngTo = Convert.ToInt32(this.cboTokeiTo.SelectedValue);

            // パラメータから表示データを設定する。
            List<int> idList = new List<int>();
            // Example: ItemIdList 5, 7, 9, 12 with From=7 and To=9 gives 7, 9. When From equals
            // To, the single ID is added and the loop stops at once. Entries before From are
            // skipped because idList is still empty.
            foreach (int liID in ItemIdList)
            {
                if (liID == lngFrom)
                {
                    idList.Add(liID);
                    if (liID == lngTo)
                    {
                        break;
                    }
                }
                else
                {
                    if (liID == lngTo)
                    {
                        idList.Add(liID);
                        break;
                    }
                    if (idList.Count > 0)
                    {
                        idList.Add(liID);
                    }
                }
            }

            // データ取得
            ArrayList arrDate = new ArrayList();
            // GetTokeiData returns one item list per date and fills arrDate with one entry per
            // date. Each entry has the date at [0] and the inspection-date ID at [1]. The code
            // below expects the lists to line up with arrDate by index.
            List<PersonalInspectionData>[] piOuter = new List<PersonalInspectionData>[0];
            this.grdTokeiData.Redraw = false;
            using (InspectionTokeiDataManager bl = new InspectionTokeiDataManager())
            {
                piOuter = bl.GetTokeiData(pGroupCode, idList, ref arrDate);
            }

            // Six fixed item columns come before the value columns, so value column i sits at
            // index 6+i. Other loops find the value columns as those right of 単位, so the two agree
            // only while 単位 is at index 5.
            this.grdTokeiData.Rows.Count = 1 + piOuter[0].Count;
            this.grdTokeiData.Cols.Count = 6 + arrDate.Count;


            // 項目名
            int iRow = 1;
            // The item rows come from the last date's list. Entries with an empty name are
            // skipped, so the row count is trimmed to the rows actually written.
            foreach (PersonalInspectionData pi in piOuter[piOuter.GetUpperBound(0)])
            {
                if (!string.IsNullOrEmpty(pi.項目名.ToString()))
                {
                    this.grdTokeiData.Rows[iRow]["項目番号"] = pi.項目番号;
                    this.grdTokeiData.Rows[iRow]["反映"] = pi.反映フラグ;
                    this.grdTokeiData.Rows[iRow]["検査項目名"] = pi.項目名;
                    this.grdTokeiData.Rows[iRow]["基準値下"] = pi.基準値下限;
                    this.grdTokeiData.Rows[iRow]["基準値上"] = pi.基準値上限;
                    this.grdTokeiData.Rows[iRow]["単位"] = pi.単位;

                    // 任意グループ項目などの値が入っていない項目行のStyleはGroupStyle
                    CellRange rg = this.grdTokeiData.GetCellRange(iRow, 0, iRow, this.grdTokeiData.Cols.Count - 1);
                    // A row with no unit is styled GroupStyle over all columns. Clicks, selection
                    // and button assignment all ignore such rows.
                    if (string.IsNullOrEmpty(this.grdTokeiData.Rows[iRow]["単位"].ToString()))
                    {
                        rg.Style = this.grdTokeiData.Styles["GroupStyle"];
                    }
                    else
                    {
                        rg.Style = this.grdTokeiData.Styles["Normal"];
                    }
                    iRow++;
                }
            }
            this.grdTokeiData.Rows.Count = iRow;

            // 検査値一覧
            int i = 0;
            foreach (ArrayList li in arrDate)
            {
                this.grdTokeiData.Cols[6 + i].AllowEditing = false;
                this.grdTokeiData.Cols[6 + i].AllowDragging = false;
                this.grdTokeiData.Cols[6 + i].AllowSorting = false;
                this.grdTokeiData.Cols[6 + i].Width = 60;
                // The date ID is kept in UserData so that registration and SetDBData can match a
                // column to a saved date. The header shows the date as yy/MM/dd.
                this.grdTokeiData.Cols[6 + i].UserData = li[1];
                this.grdTokeiData[0, 6 + i] = string.Format("{0:yy/MM/dd}", li[0]);

                int k = 1;
                // Merge walk: k only moves forward when the item number matches the row at k. If a
                // date's list holds an item that the rows lack, that entry is skipped. If it lacks
                // an item, that row's cell stays empty, and a later value can land in the right
                // row only if the order is the same.
                foreach (PersonalInspectionData pi in piOuter[i])
                {
                    if (k < this.grdTokeiData.Rows.Count)
                    {
                        if (this.grdTokeiData.Rows[k]["項目番号"].ToString().Equals(pi.項目番号.ToString()))
                        {
                            this.grdTokeiData[k, 6 + i] = pi.検査値;
                            k++;
                        }
                    }
                }
                i++;
            }
            // Redraw is turned back on only here, so any exception above leaves the grid frozen.
            this.grdTokeiData.Redraw = true;
        }

        //------------------------------------------------------------
        /// <summary>
        ///  推移統計グラフ描画
        /// </summary>
        /// <param name="r_sCode">表示項目番号</param>
        //------------------------------------------------------------		
        private void DrawTokei(string r_sCode)
        {
            // liU and liL hold the two flat reference lines, liV the scaled values and liL2 the
            // date labels. All of them share the running X index j, which starts at 1.
            ArrayList liU = new ArrayList();
            ArrayList liL = new ArrayList();
            ArrayList liV = new ArrayList();
            ArrayList liL2 = new ArrayList();
            double tmpLow = 0;
            double tmpHigh = 0;
            double tmpCho = 0;
            double tmpP = 0;
            bool bChart = false;
            int j = 0;
            CellRange rg;

            // Only the first row whose item number matches is used. Only its SelectStyle value
            // cells become points, so deselected dates drop out of the chart.
            for (int i = 1; i < this.grdTokeiData.Rows.Count; i++)
            {
                // 検査項目選択
                if (this.grdTokeiData.Rows[i]["項目番号"].ToString().Equals(r_sCode))
                {
                    for (int k = this.grdTokeiData.Cols["単位"].Index + 1; k < this.grdTokeiData.Cols.Count; k++)
                    {
                        rg = this.grdTokeiData.GetCellRange(i, k);
                        if (rg.Style.Name == "SelectStyle")
                        {
                            j++;
                            // The reference lines are straight at GRAPH_LOW and GRAPH_HIGH on the
                            // 0–100 scale, drawn at each plotted date.
                            liU.Add(new PointF(j, (float)m_GRAPH_LOW));
                            liL.Add(new PointF(j, (float)m_GRAPH_HIGH));
                            liL2.Add(this.grdTokeiData.Rows[0][k].ToString());
                            // An empty or non-numeric cell is plotted at 0 instead of being
                            // skipped, so every selected date keeps its X slot.
                            if (this.grdTokeiData.Rows[i][k] == null)
                            {
                                tmpCho = 0;
                            }
                            else
                            {
                                if (!NMService.IsNumeric(this.grdTokeiData.Rows[i][k].ToString()))
                                {
                                    tmpCho = 0;
                                }
                                else
                                {
                                    tmpLow = NMService.ConvertToDouble(this.grdTokeiData.Rows[i]["基準値下"].ToString());
                                    tmpHigh = NMService.ConvertToDouble(this.grdTokeiData.Rows[i]["基準値上"].ToString());
                                    tmpCho = NMService.ConvertToDouble(this.grdTokeiData.Rows[i][k].ToString());
                                    using (InspectionTokeiDataManager bl = new InspectionTokeiDataManager())
                                    {
                                        // Uses the GRAPH constants, not the CHART ones, so the
                                        // transition chart scales values independently of the
                                        // radar.
                                        tmpCho = bl.CalcChartTokeiPoint(tmpLow, tmpHigh, tmpCho, m_GRAPH_LOW, m_GRAPH_HIGH, m_GRAPH_MAX, ref bChart);
                                    }
                                }
                            }
                            liV.Add(new PointF(j, (float)tmpCho));
                        }
                    }
                    break;
                }
            }

            //  グラフ設定リセット
            chartTokei.ChartGroups[0].ChartData.SeriesList.Clear();
            // Trends and series are cleared and the Y range is set again, so earlier drawings
            // leave nothing behind when another button is chosen.
            ChartData chartdata = chartTokei.ChartGroups[0].ChartData;
            chartdata.TrendsList.Clear();
            chartTokei.ChartArea.AxisY.Max = 100;
            chartTokei.ChartArea.AxisY.Min = 0;
            ChartDataSeries series;

            // 基準値下限線
            series = new ChartDataSeries();
            series.FitType = FitTypeEnum.None;
            series.LineStyle.Color = Color.DarkGray;
            series.LineStyle.Thickness = 1;
            series.LineStyle.Pattern = LinePatternEnum.Solid;
            series.PointData.CopyDataIn((PointF[])liU.ToArray(typeof(PointF)));
            series.SymbolStyle.Size = 0;
            chartdata.SeriesList.Add(series);

            // 基準値上限線
            series = new ChartDataSeries();
            series.FitType = FitTypeEnum.None;
            series.LineStyle.Color = Color.DarkGray;
            series.LineStyle.Thickness = 1;
            series.LineStyle.Pattern = LinePatternEnum.Solid;
            series.PointData.CopyDataIn((PointF[])liL.ToArray(typeof(PointF)));
            series.SymbolStyle.Size = 0;
            chartdata.SeriesList.Add(series);

            // 検査値(推移点)
            series = new ChartDataSeries();
            series.FitType = FitTypeEnum.None;
            series.LineStyle.Color = Color.SlateBlue;
            series.LineStyle.Thickness = 2;
            series.LineStyle.Pattern = LinePatternEnum.Solid;
            series.PointData.CopyDataIn((PointF[])liV.ToArray(typeof(PointF)));
            series.SymbolStyle.Size = 0;
            chartdata.SeriesList.Add(series);

            // X軸ラベル(検査日)
            ValueLabelsCollection vlColl = this.chartTokei.ChartArea.AxisX.ValueLabels;
            vlColl.Clear();
            for (j = 0; j < liL2.Count; j++)
            {
                vlColl.Add(j + 1, liL2[j].ToString());	// 表示ラベル追加
            }
            // Y軸ラベル(基準値下限・上限)
            ValueLabelsCollection vlCol2 = this.chartTokei.ChartArea.AxisY.ValueLabels;
            vlCol2.Clear();
            // The L and H labels sit at the same Y values as the two reference lines.
            vlCol2.Add(m_GRAPH_LOW, "L");	// 表示ラベル追加
            vlCol2.Add(m_GRAPH_HIGH, "H");	// 表示ラベル追加
        }

        #endregion

        //------------------------------------------------------------
        /// <summary>
        ///  軌跡統計 反映項目のみ表示
        ///  取得データは全て表示の状態
        ///  反映項目のみ表示にするとき、該当行を非表示にする
        /// </summary>
        //------------------------------------------------------------
        private void ChangeTokeiViewMode()
        {
            // With either transition date unset, row visibility is left as it is.
            if (this.cboTokeiFrom.SelectedIndex <= 0 || this.cboTokeiTo.SelectedIndex <= 0)
            {
                return;
            }
            this.grdTokeiData.Redraw = false;

            // 行
            for (int r = 1; r < this.grdTokeiData.Rows.Count; r++)
            {
                // When checked, a row is hidden only if its name cell is not SelectStyle and its
                // 反映 flag is false, so selected rows stay visible. When unchecked, every row is
                // shown again.
                if (chkViewMode.Checked)
                {
                    // 検査項目名称列選択
                    var rg = this.grdTokeiData.GetCellRange(r, this.grdTokeiData.Cols["検査項目名"].Index, r, this.grdTokeiData.Cols["検査項目名"].Index);
                    if (rg.Style.Name != "SelectStyle")
                    {	// 未選択
                        if (!(bool)this.grdTokeiData.Rows[r]["反映"])
                        {
                            this.grdTokeiData.Rows[r].Visible = false;	// 選択項目以外は行不可視状態に変更
                        }
                    }
                }
                else
                {
                    this.grdTokeiData.Rows[r].Visible = true;	// 行可視状態に変更
                }
            }

            this.grdTokeiData.Redraw = true;
        }

        //------------------------------------------------------------
        /// <summary>
        ///  ファイルダイアログを開きCSVファイル名を取得する。
        /// 	取消しの場合は""
        ///     既存ファイルを削除後、ファイル名を返す。
        /// </summary>
        /// <returns>CSV出力ファイル名</returns>
        //------------------------------------------------------------
        private string GetCSVFileName()
        {
            // SaveFileDialog保存ダイアログ
            SaveFileDialog sfd = new SaveFileDialog();
            // Shows a save dialog that starts on the desktop and only offers .csv. It returns ""
            // on cancel or when an existing file cannot be deleted, and btnExport_Click treats ""
            // as stop.
            sfd.FileName = "";
            sfd.Title = "保存先のファイルを選択してください";
            sfd.Filter = "CSVファイル(*.csv)|*.csv";

            // 初期表示フォルダはデスクトップ
            sfd.InitialDirectory = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Desktop);
            sfd.FilterIndex = 1;
            sfd.RestoreDirectory = true;
            // The dialog asks before overwriting. Once the user agrees, the old file is deleted
            // below so the export starts from an empty file.
            sfd.OverwritePrompt = true;
            sfd.CheckPathExists = true;

            // ダイアログで「キャンセル」が選択された場合は取消し
            if (sfd.ShowDialog() == System.Windows.Forms.DialogResult.Cancel)
            {
                return "";
            }

            // ファイル名
            string selectedFileName = sfd.FileName;

            // 既存ファイルは削除する。
            if (File.Exists(selectedFileName))
            {
                // If deletion fails, error E1002 is shown and "" is returned, so no export is
                // attempted.
                try
                {
                    File.Delete(selectedFileName);
                }
                catch
                {
                    DisplayMessage.ShowDialogMessage(0, "E1002", NutritionService.Enums.MessageType.Error);
                    return "";
                }
            }

            return selectedFileName;
        }

        //------------------------------------------------------------
        /// <summary>
        ///  CSV出力
        /// </summary>
        /// <param name="r_sFileName"></param>
        /// <returns>成功時true</returns>
        //------------------------------------------------------------
        private bool ExportCSVData(string r_sFileName)
        {
            // CSV出力対象データを取得
            DataTable dtData = new DataTable();

            // パラメータ設定
            long lngFrom = Convert.ToInt32(this.cboTokeiFrom.SelectedValue);
            // The export takes the whole from–to range as IDs, not the grid contents, so cells or
            // rows deselected in the grid are still written.
            long lngTo = Convert.ToInt32(this.cboTokeiTo.SelectedValue);
            string strHis = "";
            int iRec = 0;				// レコードNo.
            int iHisCnt = 0;			// 検査No.
            int item_count = 0;			// 検査項目No.
            string strCsv;				// CSV文字列
            using (InspectionTokeiDataManager bl = new InspectionTokeiDataManager())
            {
                // GetExportData and opening the FileStream both run outside the try below, so
                // their exceptions reach the caller instead of producing false.
                dtData = bl.GetExportData(GroupCode, lngFrom, lngTo);
            }

            // 取得データ分ループ
            using (FileStream FS = new FileStream(r_sFileName, FileMode.Create, FileAccess.Write))
            using (StreamWriter SR = new StreamWriter(FS, Encoding.Default, 60000))
            {
                // Writes one header line, then 25 lines per data row, one for each numbered column
                // set such as ItemName1..ItemName25. Lines end with "\n" alone and are written in
                // Encoding.Default.
                try
                {
                    // 出力タイトル行1の設定
                    strCsv = "";
                    strCsv += ToCSVStr("レコードNo.");
                    strCsv += "," + ToCSVStr("検査No.");
                    strCsv += "," + ToCSVStr("検査項目No.");
                    strCsv += "," + ToCSVStr("検査日");
                    strCsv += "," + ToCSVStr("氏名");
                    strCsv += "," + ToCSVStr("性別");
                    strCsv += "," + ToCSVStr("生年月日");
                    strCsv += "," + ToCSVStr("検査値名");
                    strCsv += "," + ToCSVStr("単位");
                    strCsv += "," + ToCSVStr("下限値");
                    strCsv += "," + ToCSVStr("上限値");
                    strCsv += "," + ToCSVStr("検査値");
                    strCsv += "," + ToCSVStr("出展");
                    strCsv += "," + ToCSVStr("反映");

                    SR.Write(strCsv + "\n");
                    SR.Flush();

                    // 指導歴情報を1行ずつ出力する。
                    foreach (DataRow dr in dtData.Rows)
                    {
                        // 検査の歴情報が切り替わる場合はすべて新規ナンバーとする
                        if (strHis != dr["HistoryId"].ToString())
                        {
                            // The test number goes up and the item number restarts only when
                            // HistoryId differs from the previous row. Two consecutive rows of one
                            // history give items 1–25 and then 26–50 under the same test number.
                            item_count = 0;		// 検査項目番号リセット
                            iHisCnt++; 				// 検査No.カウントアップ
                            strHis = dr["HistoryId"].ToString();
                        }

                        // 25項目分のデータをアウトプットする
                        for (int i = 1; i <= 25; i++)
                        {
                            // The record number never resets, so it runs across the whole file.
                            // Two data rows give records 1–50.
                            iRec++;			// レコードNo.
                            item_count++;		// 検査項目NO.

                            // Col0 レコードNo.
                            strCsv = "";
                            strCsv += iRec.ToString();
                            // Col1 検査No.
                            strCsv += "," + iHisCnt.ToString();
                            // Col2 検査項目NO.
                            strCsv += "," + item_count.ToString();
                            // Col3 検査日
                            strCsv += "," + ToCSVStr(dr["InspectionDate"]);
                            // Col4 氏名
                            strCsv += "," + ToCSVStr(NutritionCSV.CSVParser.ConvCSVString(dr["Name"].ToString(), true));
                            // Col5 性別
                            switch (dr["Sex"].ToString())
                            {
                                // Sex codes "1" and "2" map to the two labels. Any other code, or
                                // an empty one, is written as "".
                                case "1":
                                    strCsv += "," + ToCSVStr("男");
                                    break;
                                case "2":
                                    strCsv += "," + ToCSVStr("女");
                                    break;
                                default:
                                    strCsv += "," + ToCSVStr("");
                                    break;
                            }
                            // Col6 生年月日
                            strCsv += "," + ToCSVStr(dr["Umare"]);
                            // Col7 検査値名
                            strCsv += "," + ToCSVStr(NutritionCSV.CSVParser.ConvCSVString(dr["ItemName" + i.ToString()].ToString(), true), "ダミー");
                            // Col8 単位
                            strCsv += "," + ToCSVStr(NutritionCSV.CSVParser.ConvCSVString(dr["Tani" + i.ToString()].ToString(), true));
                            // Col9 下限値
                            strCsv += "," + ToCSVStr(dr["LowLimit" + i.ToString()]);
                            // Col10 上限値
                            strCsv += "," + ToCSVStr(dr["UpperLimit" + i.ToString()]);
                            // Col11 検査値
                            strCsv += "," + ToCSVStr(dr["Laborator" + i.ToString()], "");
                            // Col12 出展
                            strCsv += "," + ToCSVStr(NutritionCSV.CSVParser.ConvCSVString(dr["Comment" + i.ToString()].ToString(), true));
                            // Col13 反映
                            strCsv += "," + ToCSVBool(dr["ReflectFlg" + i.ToString()]);

                            // The item name falls back to the text ダミー when empty. Every line is
                            // flushed at once, so a failure part way leaves the lines written so
                            // far in the file.
                            SR.Write(strCsv + "\n");
                            SR.Flush();
                        }
                    }
                }
                catch
                {
                    // Any exception while writing returns false. The using blocks still close the
                    // file, and btnExport_Click shows I3153.
                    return false;
                }
            }

            return true;
        }

        //------------------------------------------------------------
        /// <summary>
        ///  値を""付きCSV文字列に変換する。
        /// </summary>
        /// <param name="r_objValue">出力対象の値</param>
        /// <returns>変換後文字列</returns>
        //------------------------------------------------------------
        private string ToCSVStr(object r_objValue)
        {
            // An empty value becomes "" in quotes.
            return ToCSVStr(r_objValue, "");
        }

        //------------------------------------------------------------
        /// <summary>
        ///  値を""付きCSV文字列に変換する。
        /// </summary>
        /// <param name="r_objValue">出力対象の値</param>
        /// <param name="strDummy">null時値</param>
        /// <returns>変換後文字列</returns>
        //------------------------------------------------------------
        private string ToCSVStr(object r_objValue, string strDummy)
        {
            // DBNull.Value turns into an empty string through ToString, so a database null also
            // gets strDummy. The value is wrapped in double quotes with no escaping of its own.
            if (string.IsNullOrEmpty(r_objValue.ToString()))
                return "\"" + strDummy + "\"";
            else
                return "\"" + r_objValue.ToString() + "\"";
        }

        //------------------------------------------------------------
        /// <summary>
        ///  値をCSV用の真偽値文字列に変換する。
        /// </summary>
        /// <param name="r_objValue">出力対象の値</param>
        /// <returns>変換後文字列</returns>
        //------------------------------------------------------------
        private string ToCSVBool(object r_objValue)
        {
            // A null reference or database null becomes "False"; anything else is converted, and the result is
            // written as True or False.
            if (r_objValue == null || r_objValue == DBNull.Value)
                return false.ToString();
            else
                return Convert.ToBoolean(r_objValue).ToString();
        }

        #endregion

        #region  イベント定義
        /// <summary>
        /// The first load work runs from Load, not from the constructor, so int履歴データID set after
        /// construction is already in place.
        /// </summary>
        private void InspectionTokei_Load(object sender, EventArgs e)
        {
            InitForm();
        }

        private void cboChart_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Skips the changes made while InitForm is filling and restoring the combos.
            if (m_bLoad)
                return;
            // Either index at 0 or below clears the radar. If From is after To, To is moved to
            // From, which raises this event again with equal indices and shows the data on that
            // second pass.
            int fromIndex = this.cboChartFrom.SelectedIndex;
            int toIndex = this.cboChartTo.SelectedIndex;

            // どちらかが未選択は実行しない
            if (fromIndex <= 0 || toIndex <= 0)
            {
                InitChartArea();
            }
            else if (fromIndex > toIndex)
            {
                this.cboChartTo.SelectedIndex = fromIndex;
            }
            else
                ShowChartData();
        }

        /// <summary>
        /// Same rule as the radar handler, applied to the transition pane. The 反映 filter is applied
        /// again after each reload because ShowTokeiData makes every row visible.
        /// </summary>
        private void cboTokei_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_bLoad)
                return;
            int fromIndex = this.cboTokeiFrom.SelectedIndex;
            int toIndex = this.cboTokeiTo.SelectedIndex;

            // どちらかが未選択は実行しない
            if (fromIndex <= 0 || toIndex <= 0)
            {
                InitTokeiArea();
            }
            else if (fromIndex > toIndex)
            {
                this.cboTokeiTo.SelectedIndex = fromIndex;
            }
            else
            {
                ShowTokeiData(GroupCode);
                ChangeTokeiViewMode();
            }
        }

        //------------------------------------------------------------
        /// <summary>
        ///  レーダチャート 選択項目更新
        /// </summary>
        //------------------------------------------------------------
        private void grdChartData_Click(object sender, EventArgs e)
        {
            // Toggles the ● in the 選択 column of the clicked row and redraws the radar. The header
            // row, rows with no item name and clicks in any other column are ignored.
            int iRow = this.grdChartData.RowSel;
            int iCol = this.grdChartData.ColSel;
            int iCount = 0;

            if (iRow < 1)
            {
                return;
            }

            if (this.grdChartData.Rows[iRow]["検査項目名"] == null)
            {
                return;
            }

            if (string.IsNullOrEmpty(this.grdChartData.Rows[iRow]["検査項目名"].ToString()))
            {
                return;
            }

            switch (this.grdChartData.Cols[iCol].Name)
            {
                case "選択":
                    // 選択新規登録(選択数が上限(13)未満かチェック)
                    if (string.IsNullOrEmpty(this.grdChartData.Rows[iRow]["選択"].ToString()))
                    {
                        // Counting stops as soon as 13 marks are found, and the click is then
                        // ignored, so at most 13 items can be marked.
                        for (int i = 1; i < this.grdChartData.Rows.Count; i++)
                        {
                            if (!string.IsNullOrEmpty(this.grdChartData.Rows[i]["選択"].ToString()))
                            {
                                iCount++;
                                if (iCount >= 13)
                                {
                                    return;
                                }
                            }
                        }

                        // チェックマーク表示
                        this.grdChartData.Rows[iRow]["選択"] = SEL_MARK;
                    }
                    else
                    {
                        // 選択数が3を超える場合のみ削除可
                        for (int i = 1; i < this.grdChartData.Rows.Count; i++)
                        {
                            // A mark is removed only while more than 3 are set, so the radar
                            // always keeps at least 3 spokes.
                            if (!string.IsNullOrEmpty(this.grdChartData.Rows[i]["選択"].ToString()))
                            {
                                iCount++;
                            }
                        }
                        if (iCount <= 3)
                        {
                            return;
                        }
                        this.grdChartData.Rows[iRow]["選択"] = "";		// 削除	
                    }
                    break;
                default:
                    return;
            }
            DrawChart();	// チャート表示(選択項目変更)
        }

        //------------------------------------------------------------
        /// <summary>
        ///  推移統計 コントロール遷移前
        /// </summary>
        //------------------------------------------------------------
        private void grdTokeiData_BeforeSelChange(object sender, RangeEventArgs e)
        {
            // Copies the back colour of the cell being entered into the Focus style, so the cursor
            // keeps showing whether that cell is selected instead of covering it.
            int key_row = e.NewRange.r1;
            int key_col = e.NewRange.c1;
            if (key_row < 1)
                return;

            // 選択行スタイル色変更
            CellRange rg = this.grdTokeiData.GetCellRange(key_row, key_col);
            if (rg.Style == null)
                return;
            this.grdTokeiData.Styles["Focus"].BackColor = rg.Style.BackColor;
        }

        //------------------------------------------------------------
        /// <summary>
        ///  推移統計 選択項目登録
        /// </summary>
        //------------------------------------------------------------
        private void grdTokeiData_Click(object sender, EventArgs e)
        {
            // Clicks in the fixed columns are ignored. A click in the name column toggles the item
            // through SelTokeiItem. A click on a value cell of a selected row toggles that one
            // date. Group rows have no unit and never react.
            int iRow = this.grdTokeiData.RowSel;
            int iCol = this.grdTokeiData.ColSel;

            if (iRow < 1)
            {
                return;
            }

            if (this.grdTokeiData.Rows[iRow]["項目番号"] == null)
            {
                return;
            }

            if (string.IsNullOrEmpty(this.grdTokeiData.Rows[iRow]["項目番号"].ToString()))
            {
                return;
            }

            CellRange rg;

            switch (this.grdTokeiData.Cols[iCol].Name)
            {
                case "項目番号":
                case "反映":
                case "基準値下":
                case "基準値上":
                case "単位":
                    return;
                case "検査項目名":
                    if (string.IsNullOrEmpty(this.grdTokeiData.Rows[iRow]["単位"].ToString()))
                    {
                        // 単位が入っていないときはクリックされていない
                        return;
                    }

                    // If the row is already on a button it is removed, otherwise it is added,
                    // possibly replacing the fourth item after confirmation.
                    SelTokeiItem(iRow);

                    rg = this.grdTokeiData.GetCellRange(iRow, iCol);
                    // 選択行スタイル色変更
                    this.grdTokeiData.Styles["Focus"].BackColor = rg.Style.BackColor;
                    return;
                default:
                    // Value cells can be toggled only in a row whose name cell is selected.
                    rg = this.grdTokeiData.GetCellRange(iRow, this.grdTokeiData.Cols["検査項目名"].Index);
                    if (rg.Style.Name != "SelectStyle")
                    {
                        return;
                    }
                    break;
            }

            //-------検査値セルクリック時-------//
            int iCount = 0;

            // Deselecting a cell counts the selected value cells left in the row. If none are
            // left, SelTokeiItem drops the row from the buttons and resets its styles.
            rg = this.grdTokeiData.GetCellRange(iRow, iCol);
            if (rg.Style.Name == "SelectStyle")
            {
                rg.Style = this.grdTokeiData.Styles["Normal"];
                for (int i = this.grdTokeiData.Cols["単位"].Index + 1; i < this.grdTokeiData.Cols.Count; i++)
                {
                    if (this.grdTokeiData.GetCellRange(iRow, i, iRow, i).Style.Name == "SelectStyle")
                    {
                        iCount++;
                    }
                }
                if (iCount == 0)
                {	// 列が全部「未選択」で、行の選択を解除する場合は統計グラフから行を削除
                    SelTokeiItem(iRow);

                    // 選択行スタイル色変更
                    rg = this.grdTokeiData.GetCellRange(iRow, iCol);
                    this.grdTokeiData.Styles["Focus"].BackColor = rg.Style.BackColor;
                    return;
                }
            }
            else
            {
                for (int i = this.grdTokeiData.Cols["単位"].Index + 1; i < this.grdTokeiData.Cols.Count; i++)
                {
                    if (this.grdTokeiData.GetCellRange(iRow, i, iRow, i).Style.Name == "SelectStyle")
                    {
                        iCount++;
                    }
                }
                // Selecting a cell is refused once the row already has ten selected value cells,
                // the same ten that SelTokeiItem selects by default.
                if (iCount >= 10)
                {	// 10項目以上選択はしない
                    return;
                }
                // 未選択を選択に変更する
                rg.Style = this.grdTokeiData.Styles["SelectStyle"];
            }

            // 選択行スタイル色変更
            this.grdTokeiData.Styles["Focus"].BackColor = rg.Style.BackColor;

            // 選択有りの項目と現在の選択グラフが同一であれば再描画する。
            if (this.grdTokeiData.Rows[iRow]["項目番号"].ToString().Equals(m_sSelItem))
            {
                // Redraws only when the changed row is the charted item. Changes to other items
                // show up when their button is clicked.
                DrawTokei(m_sSelItem);
            }
        }

        //------------------------------------------------------------
        /// <summary>
        ///  推移統計 グラフ項目挿げ替えボタンクリック
        /// </summary>
        //------------------------------------------------------------
        private void btnTokei_Click(object sender, EventArgs e)
        {
            // A button with an empty Tag holds no item and ignores the click. Otherwise its item
            // becomes the charted one and is drawn.
            Button button = (Button)sender;
            if (button.Tag.ToString().Equals(""))
                return;

            m_sSelItem = button.Tag.ToString();
            SelTokeiButton(m_sSelItem);
        }

        //------------------------------------------------------------
        /// <summary>
        ///  データ出力 外部CSV出力イベント
        /// </summary>
        //------------------------------------------------------------
        private void btnExport_Click(object sender, EventArgs e)
        {
            // レコード数0件の場合
            if (this.grdTokeiData.Rows.Count <= 1)
            {
                // Nothing is exported when the grid holds only the header, or, as checked next,
                // when either transition date is unset. Both cases show I3152.
                DisplayMessage.ShowDialogMessage(0, "I3152", NutritionService.Enums.MessageType.Error);
                return;
            }

            // 日付選択無し
            int intFrom = this.cboTokeiFrom.SelectedIndex;
            int intTo = this.cboTokeiTo.SelectedIndex;
            if (intFrom <= 0 || intTo <= 0)
            {
                DisplayMessage.ShowDialogMessage(0, "I3152", NutritionService.Enums.MessageType.Error);
                return;
            }

            string strCsvFile = "";

            // 出力ファイル名取得
            if ((strCsvFile = GetCSVFileName()) == "")
            {
                return;
            }

            // CSV出力
            if (!ExportCSVData(strCsvFile))
            {
                // I3153 is shown after a write failure and I3033 after success.
                DisplayMessage.ShowDialogMessage(0, "I3153", NutritionService.Enums.MessageType.Error);
                return;
            }

            DisplayMessage.ShowDialogMessage(0, "I3033", NutritionService.Enums.MessageType.Error);
        }
        #endregion

        #region  追加イベント定義

        //------------------------------------------------------------
        /// <summary>
        ///  登録イベント
        /// 
        /// </summary>
        //------------------------------------------------------------
        private void btnRegistration_Click(object sender, EventArgs e)
        {
            // With no history ID, message I3142 is shown. After that the user must confirm C3024
            // before anything is saved.
            if (m_HistoryID < 0)
            {
                // 履歴未登録
                DisplayMessage.ShowDialogMessage(0, "I3142", NutritionService.Enums.MessageType.Error);
                return;
            }
            if (!DisplayMessage.ShowDialogMessage(0, "C3024", NutritionService.Enums.MessageType.Question)) return;

            // レーダチャート及び推移統計の登録
            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
            InspectionTokeiData insData = new InspectionTokeiData();
            List<InspectionTokeiDetail> insList = new List<InspectionTokeiDetail>();
            InspectionTokeiDetail insDetail;

            // Passing the current m_TokeiID tells Save which record to use. It is -1 when none was
            // loaded or saved earlier.
            insData.検査統計データID = m_TokeiID;
            insData.Bikou = txtBiko.Text;
            int iFrom, iTo;

            // レーダー項目選択
            iFrom = this.cboChartFrom.SelectedIndex;
            iTo = this.cboChartTo.SelectedIndex;
            // Radar details are built only when both radar dates are chosen. Each row carrying
            // exactly SEL_MARK gives one detail with its date ID, the radar kind and its item
            // number.
            if (iFrom > 0 && iTo > 0)
            {
                for (int i = 1; i < this.grdChartData.Rows.Count; i++)
                {
                    if (this.grdChartData.Rows[i]["選択"].ToString().Equals(SEL_MARK) == true)
                    {
                        insDetail = new InspectionTokeiDetail();
                        insDetail.検査日付データID = Convert.ToInt32(this.grdChartData.Rows[i]["検査日付データID"].ToString());
                        insDetail.データ区分 = (int)InspectionTokeiData.enumDataKbn.RaderChart;
                        insDetail.項目番号 = Convert.ToInt32(this.grdChartData.Rows[i]["項目番号"]);
                        insList.Add(insDetail);
                    }
                }
            }

            // 推移項目選択
            iFrom = this.cboTokeiFrom.SelectedIndex;
            iTo = this.cboTokeiTo.SelectedIndex;
            // Transition details come from the grid styles. For each row whose name cell is
            // selected, every selected value cell gives one detail, with its date ID read from the
            // column UserData.
            if (iFrom > 0 && iTo > 0)
            {
                CellRange rg;
                for (int r = 1; r < this.grdTokeiData.Rows.Count; r++)
                {
                    // 検査項目名称列選択
                    rg = this.grdTokeiData.GetCellRange(r, this.grdTokeiData.Cols["検査項目名"].Index, r, this.grdTokeiData.Cols["検査項目名"].Index);
                    if (rg.Style.Name == "SelectStyle")
                    {	// 選択
                        for (int c = this.grdTokeiData.Cols["単位"].Index + 1; c < this.grdTokeiData.Cols.Count; c++)
                        {
                            rg = this.grdTokeiData.GetCellRange(r, c, r, c);
                            if (rg.Style.Name == "SelectStyle")
                            {// 選択
                                // 検査日付データIDは列のUserDataから取得する。
                                insDetail = new InspectionTokeiDetail();
                                insDetail.検査日付データID = Convert.ToInt32(this.grdTokeiData.Cols[c].UserData);
                                insDetail.データ区分 = (int)InspectionTokeiData.enumDataKbn.TokeiGraph;
                                insDetail.項目番号 = Convert.ToInt32(this.grdTokeiData.Rows[r]["項目番号"]);
                                insList.Add(insDetail);
                            }
                        }
                    }
                }
            }

            using (InspectionTokeiDataManager bl = new InspectionTokeiDataManager())
            {
                // insData is passed by ref. When Save succeeds its ID is read back into m_TokeiID,
                // so saving again from this form uses the same record.
                if (!bl.Save(GroupCode, m_HistoryID, ref insData, insList))
                {
                    // 検査統計の保存に失敗しました
                    DisplayMessage.ShowDialogMessage(0, "I2001", NutritionService.Enums.MessageType.Error);
                }
                else
                {
                    m_TokeiID = insData.検査統計データID;
                    DisplayMessage.ShowDialogMessage(0, "I2000", NutritionService.Enums.MessageType.Error);
                }
            }
            System.Windows.Forms.Cursor.Current = Cursors.Default;
        }

        //------------------------------------------------------------
        /// <summary>
        ///  閉じるボタンクリック
        /// </summary>
        //------------------------------------------------------------
        private void btnClose_Click(object sender, EventArgs e)
        {
            // Closes without saving. Changes not registered are lost.
            this.Close();
        }
        //------------------------------------------------------------
        /// <summary>
        ///  推移統計 反映項目のみ表示
        /// </summary>
        //------------------------------------------------------------
        private void chkViewMode_CheckedChanged(object sender, EventArgs e)
        {
            // Only row visibility changes here. Hidden rows keep their styles, so they are still
            // saved on registration.
            ChangeTokeiViewMode();
        }

        #endregion
    }
}
