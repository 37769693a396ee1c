/*
 * Searches one-day menus by date range, food kind and menu name, and lists them in grdMenu with
 * one row per menu whose meal columns join each item with line breaks. Double-clicking a grid row
 * adds that menu to listMenu or takes it off again, and the select-all button adds every listed
 * menu, both up to maxCount entries. The launch button turns the list's hidden ID sub-items into
 * MenuIDList and hands them to a new WeekMenuFrm. Two flags decide when a search may run:
 * initFlgDay stays false until Load has set up the inputs, and changeFlgDay is cleared by each
 * changed condition and set again once FillOneDayMenuGrid runs, so a refresh happens only after
 * something changed.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

using NutritionWeekMenu.Forms;
using NutritionService.BObject;
using NutritionService.BLogic;
using NutritionService.Classes;
using NutritionService.Forms;
using NutritionService.Enums;

namespace NutritionWeekMenu.UserControls
{
    [Serializable]
    public partial class WeekMenuSet : UserControl
    {
        public WeekMenuSet()
        {
            // Creates the child controls and attaches the event handlers that the rest of this
            // class relies on, including Load, the date Leave events and the grid's DoubleClick.
            InitializeComponent();
        }

        #region 宣言エリア

        /// <summary>
        /// Stays false until WeekMenuSet_Load has set the inputs (btnShow_Click also sets it).
        /// FillOneDayMenuGrid returns at once while it is false, which stops the searches that the
        /// setup steps would otherwise start.
        /// </summary>
        private bool initFlgDay = false;
        /// <summary>
        /// Filled by GetMenuID from the ID sub-items of listMenu just before the launch button
        /// opens WeekMenuFrm.
        /// </summary>
        private List<int> MenuIDList = new List<int>();     //一週間反映画面へ渡すMenuID

        /// <summary>
        /// True means the grid already matches the current search conditions. Every input handler
        /// sets it to false before asking for a refresh, and FillOneDayMenuGrid sets it back to
        /// true, so a second call with no change in between does nothing.
        /// </summary>
        private bool changeFlgDay = true;
        /// <summary>
        /// Marker written to the Allergy column of menus that have allergy data, and to the hidden
        /// Select cell of a double-clicked row.
        /// </summary>
        private const string strSelected = "●";
        /// <summary>
        /// Largest number of entries that ChangeSearchList and AddSearchList let into listMenu. At
        /// 7 entries, the next new menu gets warning E3044 instead of being added.
        /// </summary>
        private int maxCount = 7;
        /// <summary>
        /// Largest number of IDs that btnWeekMenu_Click passes to WeekMenuFrm. Because GetMenuID
        /// only takes IDs from listMenu, which maxCount already limits, this check only trips if
        /// the two limits differ.
        /// </summary>
        private int listSelectMax = 7;
        /// <summary>
        /// Kept so that a second click on the launch button can tell whether the form it opened
        /// earlier is still open (not null and not disposed).
        /// </summary>
        private WeekMenuFrm weekMenuFrm;                //一週間反映

        /// <summary>
        /// Read once, when the control is constructed. Every search and allergy lookup in this
        /// control uses this copy.
        /// </summary>
        private string GroupCode = NMService.isGroupId;

        /// <summary>
        /// Menu name text at the moment the box got focus or at the last search. The Return and
        /// Leave handlers compare against it to skip repeated searches.
        /// </summary>
        private string OldWeekName = "";

        #endregion

        #region イベント
        /// <summary>
        /// ロードイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void WeekMenuSet_Load(object sender, EventArgs e)
        {
            // The whole setup runs only when the event comes with a sender.
            if (sender != null)
            {
                MenuIDList = new List<int>();
                // Both flags are cleared first. The date and combo assignments below raise change
                // events, and those calls to FillOneDayMenuGrid return early while initFlgDay is
                // false, so there is exactly one search at the end.
                changeFlgDay = false;
                initFlgDay = false;
                this.DateFrom.Value = System.DateTime.Today;
                this.DateTo.Value = null;
                DateFrom.Value = System.DateTime.Today;
                DateTo.Value = null;
                // Fills the combo only the first time. Selecting index 0 next raises
                // SelectedIndexChanged, which is harmless at this point because initFlgDay is
                // still false.
                FillFoodKindCombo();
                cmbFoodKind.SelectedIndex = 0;
                txtMenuName.Text = "";
                //取得献立リスト
                listMenu.Items.Clear();
                // Setup is complete. changeFlgDay is still false, so this call really runs, with
                // DateFrom set to today and DateTo left open.
                initFlgDay = true;
                FillOneDayMenuGrid(initFlgDay);
            }
        }

        /// <summary>
        /// 食種コンボ初期化＆選択
        /// </summary>
        private void FillFoodKindCombo()
        {
            //日の下部分の食種コンボリストを初期化＆選択
            if (this.cmbFoodKind.Items.Count != 0)
            {
                // The combo already has entries from an earlier Load. Filling it again would add
                // every food kind a second time.
                return;
            }
            string strSql = "Select FoodKindID,FoodKindName From FoodKindMaster ORDER BY FoodKindCode ";
            // Fills the combo from the query, so food kinds appear in FoodKindCode order, with
            // FoodKindID as the value that FillOneDayMenuGrid reads back through SelectedValue.
            NutritionService.Classes.DBService.FillCombo(cmbFoodKind, strSql);
        }

        /// <summary>
        /// 献立開始日コントロール値が変更された場所
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DateFrom_ValueChanged(object sender, EventArgs e)
        {
            // Only marks the conditions as changed. The search itself runs when the date box loses
            // focus (DateFrom_Leave), so a date typed in several keystrokes does not start several
            // searches.
            this.changeFlgDay = false;
        }
        /// <summary>
        /// KeyDownイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DateFrom_KeyDown(object sender, KeyEventArgs e)
        {
            // Moving focus to the grid makes DateFrom lose focus, and that Leave event runs the
            // search for the edited date.
            if (e.KeyCode == Keys.Down)
            {
                grdMenu.Focus();
            }
        }
        /// <summary>
        /// KeyUpイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DateFrom_KeyUp(object sender, KeyEventArgs e)
        {
            // Up and Return also move focus to the grid, which raises Leave and with it the
            // refresh.
            if (e.KeyCode == Keys.Up)
            {
                grdMenu.Focus();
            }
            else if (e.KeyCode == Keys.Return)
            {
                grdMenu.Focus();
            }
        }
        /// <summary>
        /// LostFocusイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DateFrom_Leave(object sender, EventArgs e)
        {
            // Refreshes only if a value changed since the last search, because FillOneDayMenuGrid
            // returns early while changeFlgDay is still true.
            FillOneDayMenuGrid(initFlgDay);
        }
        /// <summary>
        /// KeyDownイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DateTo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down)
            {
                grdMenu.Focus();
            }
        }
        /// <summary>
        /// KeyUpイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DateTo_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Up)
            {
                grdMenu.Focus();
            }
            else if (e.KeyCode == Keys.Return)
            {
                grdMenu.Focus();
            }
        }
        /// <summary>
        /// LostFocusイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DateTo_Leave(object sender, EventArgs e)
        {
            // Does the same for the end date as DateFrom_Leave: a refresh happens only when
            // DateTo_ValueChanged has cleared changeFlgDay.
            FillOneDayMenuGrid(initFlgDay);
        }
        /// <summary>
        /// 献立終了日コントロール値が変更された場所
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DateTo_ValueChanged(object sender, EventArgs e)
        {
            // Marks the end date as changed. The search waits until DateTo loses focus.
            this.changeFlgDay = false;
        }
        /// <summary>
        /// 食種コンボが変更された場所
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbFoodKind_ValueChanged(object sender, EventArgs e)
        {
            if (this.cmbFoodKind.SelectedIndex != 0)
            {
                this.changeFlgDay = false;
                FillOneDayMenuGrid(initFlgDay);
            }
        }
        /// <summary>
        /// 食種コンボ値が変更された場所
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbFoodKind_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Every selected entry, the first included, refreshes the grid. The selection made at
            // Load does not query because initFlgDay is still false then.
            if (this.cmbFoodKind.SelectedIndex >= 0)
            {
                this.changeFlgDay = false;
                FillOneDayMenuGrid(initFlgDay);
            }
        }
        /// <summary>
        /// 献立名テキストボックス
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtMenuName_TextChanged(object sender, EventArgs e)
        {
            //前が「土曜日」で、次に「土曜日X」と入力されると２回、検索がかかってしまう。。。
            //なので、ここでは検索しない。
        }

        /// <summary>
        /// 日献立グリッド描画
        /// </summary>
        /// <param name="rFlgDay">初回起動フラグ</param>
        private void FillOneDayMenuGrid(bool rFlgDay)
        {
            // Nothing changed since the last search, so the grid is left as it is.
            if (this.changeFlgDay)
            {
                return;
            }
            // Setup has not finished yet (initFlgDay is false), so no search is run.
            if (!rFlgDay)
            {
                return;
            }
            // Set before the query, so that any change event raised while the grid is rebuilt does
            // not start a second search.
            this.changeFlgDay = true;

            #region 処理
            // 初期化
            int intCnt;
            List<OneDayMenuData> lstOneDayMenuData = new List<OneDayMenuData>();

            // Open bounds by default: an unparsed start stays at DateTime.MinValue and an unparsed
            // end at DateTime.MaxValue, so an empty end date searches everything from the start
            // date onward.
            DateTime startDay = DateTime.MinValue;
            DateTime lastDay = DateTime.MaxValue;
            // The box text is parsed only when it has no underscore in it. Any text with an
            // underscore leaves the bound open.
            if (DateFrom.Text != null && DateFrom.Text.Trim().IndexOf("_") < 0)
            {
                startDay = System.Convert.ToDateTime(DateFrom.Text);
            }


            if (DateTo.Text != null && DateTo.Text.Trim().IndexOf("_") < 0)
            {
                lastDay = System.Convert.ToDateTime(DateTo.Text);
            }


            int foodKind;
            // Takes the FoodKindID from the selected combo entry. With nothing selected, -1 is
            // passed to the search.
            if (cmbFoodKind.SelectedValue != null)
            {
                foodKind = System.Convert.ToInt32(cmbFoodKind.SelectedValue.ToString());
            }
            else
            {
                foodKind = -1;
            }


            // Passed trimmed, so a name made only of spaces searches like an empty name.
            string menuName = txtMenuName.Text.Trim();

            // 一日献立ID、年月日、食種、献立名、食器セット名を一日献立マスタから取得し、一覧に表示する
            //一日献立のみ検索
            lstOneDayMenuData = OneDayMenuDataManager.GetListDetail(GroupCode,
                                                                 startDay,
                                                                 lastDay,
                                                                 foodKind,
                                                                 menuName,
                                                                 2,
                                                                 false);

            // Columns are added in the same order as the GrdMenuCol values 0 to 10, because
            // SetStyleDayMenu and the row handlers find grid cells by those enum numbers. A new
            // column has to go into both places at the same position.
            DataTable dtbl = new DataTable();
            //選択
            DataColumn dcolSelect = new DataColumn("Select", System.Type.GetType("System.String"));
            dcolSelect.Caption = "Select";
            // The second Caption assignment replaces the first, so the grid header shows this
            // text.
            dcolSelect.Caption = "選択";
            dtbl.Columns.Add(dcolSelect);
            //一日献立ＩＤ
            DataColumn dcolID = new DataColumn("OneDayMenuID", System.Type.GetType("System.Int32"));
            dcolID.Caption = "OneDayMenuID";
            dcolID.Caption = "一日献立ID";
            dtbl.Columns.Add(dcolID);
            DataColumn dcolAllergy = new DataColumn("Allergy", System.Type.GetType("System.String"));
            dcolAllergy.Caption = "Allergy";
            dcolAllergy.Caption = "　";
            dtbl.Columns.Add(dcolAllergy);
            //年月日
            DataColumn dcolDate = new DataColumn("MenuDate", System.Type.GetType("System.DateTime"));
            dcolDate.Caption = "MenuDate";
            dcolDate.Caption = "年月日";
            dtbl.Columns.Add(dcolDate);
            //食種コード
            DataColumn dcolCode = new DataColumn("FoodKindCode", System.Type.GetType("System.Int32"));
            dcolCode.Caption = "FoodKindCode";
            dcolCode.Caption = "食種コード";
            dtbl.Columns.Add(dcolCode);
            //食種名
            DataColumn dcolName = new DataColumn("FoodKindName", System.Type.GetType("System.String"));
            dcolName.Caption = "FoodKindName";
            dcolName.Caption = "食種";
            dtbl.Columns.Add(dcolName);
            //献立名
            DataColumn dcolMenuName = new DataColumn("MenuName", System.Type.GetType("System.String"));
            dcolMenuName.Caption = "MenuName";
            dcolMenuName.Caption = "献立名";
            dtbl.Columns.Add(dcolMenuName);
            //朝
            DataColumn dcolB = new DataColumn("BreakFast", System.Type.GetType("System.String"));
            dcolB.Caption = "BreakFast";
            // The four meal column headers come from NMService.isTimeZone entries 0 to 3, in
            // order: breakfast, lunch, dinner, snacks.
            dcolB.Caption = NMService.isTimeZone[0].TimeName;
            dtbl.Columns.Add(dcolB);
            //昼
            DataColumn dcolL = new DataColumn("Lunch", System.Type.GetType("System.String"));
            dcolL.Caption = "Lunch";
            dcolL.Caption = NMService.isTimeZone[1].TimeName;
            dtbl.Columns.Add(dcolL);
            //夕
            DataColumn dcolD = new DataColumn("Dinner", System.Type.GetType("System.String"));
            dcolD.Caption = "Dinner";
            dcolD.Caption = NMService.isTimeZone[2].TimeName;
            dtbl.Columns.Add(dcolD);
            //その他
            DataColumn dcolS = new DataColumn("Snacks", System.Type.GetType("System.String"));
            dcolS.Caption = "Snacks";
            dcolS.Caption = NMService.isTimeZone[3].TimeName;
            dtbl.Columns.Add(dcolS);

            DataRow dr;

            // A null result skips the loop and leaves the table empty, so the grid shows only the
            // padding rows added below.
            if (lstOneDayMenuData != null)
            {
                // intRow is the index of the last table row added. A list entry is merged only if
                // its OneDayMenuID equals that row's ID, so entries for one menu must come next to
                // each other. With IDs 5,5,8 the result is two rows, and menu 5's meal cells hold
                // both of its entries.
                int intRow = 0;
                for (intCnt = 0; intCnt < lstOneDayMenuData.Count; intCnt++)
                {
                    //テーブルに行が存在する
                    if (dtbl.Rows.Count > 0)
                    {
                        //前の行と一日献立IDが同じ
                        if (NMService.ConvertToInt(Convert.ToString(dtbl.Rows[intRow]["OneDayMenuID"]))
                            == lstOneDayMenuData[intCnt].OneDayMenuID)
                        {
                            //朝
                            if (
                            !string.IsNullOrEmpty(lstOneDayMenuData[intCnt].ItemMenu.BreakFast))
                            {
                                // Adds this entry's breakfast item under the text already in the
                                // row, separated by a line break. Empty items are skipped, so no
                                // blank lines appear. Lunch, dinner and snacks below work the same
                                // way.
                                dtbl.Rows[intRow]["BreakFast"] =
                                    dtbl.Rows[intRow]["BreakFast"] + "\n" + lstOneDayMenuData[intCnt].ItemMenu.BreakFast;
                            }
                            //昼
                            if (!string.IsNullOrEmpty(lstOneDayMenuData[intCnt].ItemMenu.Lunch))
                            {
                                dtbl.Rows[intRow]["Lunch"] =
                                    dtbl.Rows[intRow]["Lunch"] + "\n" + lstOneDayMenuData[intCnt].ItemMenu.Lunch;
                            }
                            //夕
                            if (!string.IsNullOrEmpty(lstOneDayMenuData[intCnt].ItemMenu.Dinner))
                            {
                                dtbl.Rows[intRow]["Dinner"] =
                                    dtbl.Rows[intRow]["Dinner"] + "\n" + lstOneDayMenuData[intCnt].ItemMenu.Dinner;
                            }
                            //その他
                            if (!string.IsNullOrEmpty(lstOneDayMenuData[intCnt].ItemMenu.Snacks))
                            {
                                dtbl.Rows[intRow]["Snacks"] =
                                    dtbl.Rows[intRow]["Snacks"] + "\n" + lstOneDayMenuData[intCnt].ItemMenu.Snacks;
                            }
                        }
                        //前の行と一日献立IDが違う
                        else
                        {
                            // A new OneDayMenuID starts a new table row. Its meal cells begin with
                            // this entry's items, and later entries with the same ID are added to
                            // them.
                            dr = dtbl.NewRow();
                            dr["OneDayMenuID"] = lstOneDayMenuData[intCnt].OneDayMenuID;
                            // Calls GetAllergy once for each new row, not for each merged entry. A
                            // count above zero puts the marker in the Allergy column.
                            if (OneDayMenuDataManager.GetAllergy(GroupCode, lstOneDayMenuData[intCnt].OneDayMenuID) > 0)
                            {
                                dr["Allergy"] = strSelected;
                            }
                            else
                            {
                                dr["Allergy"] = "";
                            }
                            dr["MenuDate"] = lstOneDayMenuData[intCnt].MenuDate;
                            dr["FoodKindCode"] = lstOneDayMenuData[intCnt].FoodKindCode;
                            dr["FoodKindName"] = lstOneDayMenuData[intCnt].FoodKind.FoodKindName;
                            dr["MenuName"] = lstOneDayMenuData[intCnt].MenuName;
                            dr["BreakFast"] = lstOneDayMenuData[intCnt].ItemMenu.BreakFast;
                            dr["Lunch"] = lstOneDayMenuData[intCnt].ItemMenu.Lunch;
                            dr["Dinner"] = lstOneDayMenuData[intCnt].ItemMenu.Dinner;
                            dr["Snacks"] = lstOneDayMenuData[intCnt].ItemMenu.Snacks;
                            dtbl.Rows.Add(dr);
                            // Keeps intRow on the newest row, so the next entry is compared
                            // against it.
                            intRow = intRow + 1;
                        }
                    }
                    //テーブルに行が存在しない
                    else
                    {
                        // The first entry creates row 0. intRow already starts at 0, so it is not
                        // increased here.
                        dr = dtbl.NewRow();
                        dr["OneDayMenuID"] = lstOneDayMenuData[intCnt].OneDayMenuID;
                        if (OneDayMenuDataManager.GetAllergy(GroupCode, lstOneDayMenuData[intCnt].OneDayMenuID) > 0)
                        {
                            dr["Allergy"] = strSelected;
                        }
                        else
                        {
                            dr["Allergy"] = "";
                        }
                        dr["MenuDate"] = lstOneDayMenuData[intCnt].MenuDate;
                        dr["FoodKindCode"] = lstOneDayMenuData[intCnt].FoodKindCode;
                        dr["FoodKindName"] = lstOneDayMenuData[intCnt].FoodKind.FoodKindName;
                        dr["MenuName"] = lstOneDayMenuData[intCnt].MenuName;
                        dr["BreakFast"] = lstOneDayMenuData[intCnt].ItemMenu.BreakFast;
                        dr["Lunch"] = lstOneDayMenuData[intCnt].ItemMenu.Lunch;
                        dr["Dinner"] = lstOneDayMenuData[intCnt].ItemMenu.Dinner;
                        dr["Snacks"] = lstOneDayMenuData[intCnt].ItemMenu.Snacks;
                        dtbl.Rows.Add(dr);
                    }                    
                }
                // The list is not used after this point.
                lstOneDayMenuData.Clear();
            }

            #endregion

            // With 25 rows or fewer, the table is filled with blank rows until it has 26, so the
            // grid area always looks full. For example, 3 menus get 23 blank rows. The blank rows
            // have no OneDayMenuID, so the list handlers skip them.
            if (dtbl.Rows.Count > 25)
            {
                grdMenu.DataSource = dtbl;
            }
            else
            {
                for (int row = dtbl.Rows.Count; row < 26; ++row)
                {
                    DataRow dr1 = dtbl.NewRow();
                    dtbl.Rows.Add(dr1);
                }
                grdMenu.DataSource = dtbl;
            }
            // Called after the DataSource is set, because binding rebuilds the grid columns and
            // would replace these widths, captions and styles.
            SetStyleDayMenu();
            grdMenu.AutoSizeRows();
        }

        /// <summary>
        /// 日献立のグリッドに表示されている列を定義
        /// </summary>
        private void SetStyleDayMenu()
        {
            // Sets the column count to GrdMenuCol.Max (11), the same number of columns as the
            // table built in FillOneDayMenuGrid.
            grdMenu.Cols.Count = (int)GrdMenuCol.Max;
            grdMenu.Cols[(int)GrdMenuCol.Select].Caption = "選択";
            grdMenu.Cols[(int)GrdMenuCol.ID].Caption = "一日献立ID";
            grdMenu.Cols[(int)GrdMenuCol.Allergy].Caption = " ";
            grdMenu.Cols[(int)GrdMenuCol.Date].Caption = "年月日";
            grdMenu.Cols[(int)GrdMenuCol.FoodKindCode].Caption = "食種コード";
            grdMenu.Cols[(int)GrdMenuCol.FoodKind].Caption = "食種";
            grdMenu.Cols[(int)GrdMenuCol.MenuName].Caption = "献立名";
            grdMenu.Cols[(int)GrdMenuCol.BreakFast].Caption = NMService.isTimeZone[0].TimeName;
            grdMenu.Cols[(int)GrdMenuCol.Lunch].Caption = NMService.isTimeZone[1].TimeName;
            grdMenu.Cols[(int)GrdMenuCol.Dinner].Caption = NMService.isTimeZone[2].TimeName;
            grdMenu.Cols[(int)GrdMenuCol.Snacks].Caption = NMService.isTimeZone[3].TimeName;

            // Width 0 keeps the Select, ID and FoodKindCode cells out of sight. The row handlers
            // still read and write them.
            grdMenu.Cols[(int)GrdMenuCol.Select].Width = 0;
            grdMenu.Cols[(int)GrdMenuCol.ID].Width = 0;
            grdMenu.Cols[(int)GrdMenuCol.Date].Width = 80;
            grdMenu.Cols[(int)GrdMenuCol.FoodKindCode].Width = 0;
            grdMenu.Cols[(int)GrdMenuCol.FoodKind].Width = 90;
            grdMenu.Cols[(int)GrdMenuCol.MenuName].Width = 140;
            grdMenu.Cols[(int)GrdMenuCol.BreakFast].Width = 100;
            grdMenu.Cols[(int)GrdMenuCol.Lunch].Width = 100;
            grdMenu.Cols[(int)GrdMenuCol.Dinner].Width = 100;
            grdMenu.Cols[(int)GrdMenuCol.Snacks].Width = 96;
            // The Allergy column is 20 pixels wide only when the allergy option is on. When it is
            // off, the column is hidden.
            if (Convert.ToBoolean(OptionService.blOption[(int)OptionType.Alergy]))
            {
                grdMenu.Cols[(int)GrdMenuCol.Allergy].Width = 20;
            }
            else
            {
                grdMenu.Cols[(int)GrdMenuCol.Allergy].Width = 0;
                grdMenu.Cols[(int)GrdMenuCol.Allergy].Visible = false;
            }
            // Row 0 is the header row. It gets the named style StyleOneDay from the styles loaded
            // into the grid's StyleInfo.
            grdMenu.Rows[0].Style = grdMenu.Styles["StyleOneDay"];
            grdMenu.Cols[(int)GrdMenuCol.Select].TextAlignFixed = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
            grdMenu.Cols[(int)GrdMenuCol.Select].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
            grdMenu.Cols[(int)GrdMenuCol.Date].TextAlignFixed = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
            grdMenu.Cols[(int)GrdMenuCol.FoodKindCode].TextAlignFixed = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
            grdMenu.Cols[(int)GrdMenuCol.FoodKind].TextAlignFixed = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
            grdMenu.Cols[(int)GrdMenuCol.MenuName].TextAlignFixed = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
            grdMenu.Cols[(int)GrdMenuCol.BreakFast].TextAlignFixed = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
            grdMenu.Cols[(int)GrdMenuCol.Lunch].TextAlignFixed = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
            grdMenu.Cols[(int)GrdMenuCol.Dinner].TextAlignFixed = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
            grdMenu.Cols[(int)GrdMenuCol.Snacks].TextAlignFixed = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
            // ID and FoodKindCode are hidden. ChangeSearchList and AddSearchList still read the ID
            // cell to find which menu a row holds.
            grdMenu.Cols[(int)GrdMenuCol.ID].Visible = false;
            grdMenu.Cols[(int)GrdMenuCol.FoodKindCode].Visible = false;
        }

        /// <summary>
        /// グリッドのダブルクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void grdMenu_DoubleClick(object sender, System.EventArgs e)
        {
            //選択されていた場所の「選択」が「●」だった場合は「空白」に設定
            if (grdMenu.Rows[grdMenu.Row][(int)GrdMenuCol.Select].ToString().Trim().Length == 0)
            {
                // An empty (or blank) Select cell gets the marker. Any other value is cleared. In
                // both cases ChangeSearchList then runs for the same row.
                grdMenu.SetData(grdMenu.Row,
                                (int)GrdMenuCol.Select,
                                strSelected);
            }
            else
            {
                grdMenu.SetData(grdMenu.Row,
                                (int)GrdMenuCol.Select,
                                "");
            }
            //リストの再構築
            ChangeSearchList();
        }

        /// <summary>
        /// リストの再構築
        /// </summary>
        private void ChangeSearchList()
        {
            //選択ＩＤ、選択テキスト作成
            int intID = 0;
            string strAdd = "";
            // Rows without a numeric ID, such as the blank padding rows, leave the list unchanged.
            if (NMService.IsNumeric(grdMenu.Rows[grdMenu.Row][(int)GrdMenuCol.ID].ToString()))
            {
                intID = System.Convert.ToInt32(grdMenu.Rows[grdMenu.Row][(int)GrdMenuCol.ID].ToString());
                // Builds the list text from the row's date as yyyy/MM/dd, its food kind name and
                // its menu name, separated by single spaces.
                strAdd = string.Format("{0:yyyy/MM/dd}", grdMenu.Rows[grdMenu.Row][(int)GrdMenuCol.Date]);
                strAdd = strAdd + " " + grdMenu.Rows[grdMenu.Row][(int)GrdMenuCol.FoodKind].ToString().Trim();
                strAdd = strAdd + " " + grdMenu.Rows[grdMenu.Row][(int)GrdMenuCol.MenuName].ToString().Trim();
                //リストになければ追加
                bool IDOK = false;
                int intRow = 0;
                // Looks for the menu by its ID, which is kept in sub-item 1 (the hidden zero-width
                // column), not by the list text.
                for (int row = 0; row < listMenu.Items.Count; ++row)
                {
                    intRow = row;
                    if (listMenu.Items[row].SubItems[1].Text == intID.ToString())
                    {
                        IDOK = true;
                        break;
                    }
                }
                //リストに存在した場所を削除
                if (IDOK)
                {
                    // The menu is already in the list, so the double-click takes it off.
                    // Double-clicking the same row again adds it back.
                    listMenu.Items.RemoveAt(intRow);
                }
                //追加
                else
                {
                    // The list is full. With 7 entries, an eighth menu is refused with a warning
                    // and the list stays as it was.
                    if (listMenu.Items.Count >= maxCount)
                    {
                        DisplayMessage.ShowDialogMessage(0,
                                                           "E3044",
                                                           MessageType.Warning,
                                                           maxCount + "件まで選択できます。");
                        return;
                    }
                    //リストに追加
                    ListViewItem aItem = new ListViewItem();
                    aItem.Text = strAdd;
                    // Sub-item 1 holds the ID that GetMenuID reads later and that this method
                    // looks up when the row is double-clicked again.
                    aItem.SubItems.Add(intID.ToString());
                    listMenu.Items.Add(aItem);
                }
            }
        }
        /// <summary>
        /// 全削除ボタン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDeleteListAll_Click(object sender, EventArgs e)
        {
            //リストの全要素を削除
            listMenu.Items.Clear();
        }
        /// <summary>
        /// 選択削除ボタン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDeleteList_Click(object sender, EventArgs e)
        {
            //選択された要素を削除
            foreach (ListViewItem item in listMenu.CheckedItems)
            {
                // Removes the entries whose checkbox is ticked, not the highlighted ones.
                listMenu.Items.Remove(item);
            }
        }
        /// <summary>
        /// 全選択ボタン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSelectMenuAll_Click(object sender, EventArgs e)
        {
            //すべての行を追加
            for (int row = grdMenu.Rows.Count - 1; row >= 1; row--)
            {
                // Moves the grid's current row, because AddSearchList reads whichever row is
                // current. Rows are visited from the bottom up, so menus enter the list in reverse
                // grid order and the padding rows at the end add nothing.
                grdMenu.Row = row;
                // A false result means the list is full and the warning has already been shown.
                // For example, with 10 menus, rows 10 to 4 fill the 7 places, row 3 is refused,
                // and rows 1 to 3 stay out.
                if (AddSearchList() == false)
                    return;
                if (listMenu.Items.Count > maxCount)
                {
                    DisplayMessage.ShowDialogMessage(0,
                                                       "E3044",
                                                       MessageType.Warning,
                                                       maxCount + "件まで選択できます。");
                    return;
                }
            }
            // After a full pass, the current row goes back to the first data row. After an early
            // return it stays on the row that was refused.
            grdMenu.Row = 1;
        }
        /// <summary>
        /// リスト追加
        /// </summary>
        /// <returns></returns>
        private bool AddSearchList()
        {
            //選択ＩＤ、選択テキスト作成
            int intID = 0;
            string strAdd = "";
            // Rows without a numeric ID return true without adding anything, so select-all goes on
            // past them.
            if (NMService.IsNumeric(grdMenu.Rows[grdMenu.Row][(int)GrdMenuCol.ID].ToString()))
            {
                intID = System.Convert.ToInt32(grdMenu.Rows[grdMenu.Row][(int)GrdMenuCol.ID].ToString());
                strAdd = string.Format("{0:yyyy/MM/dd}", grdMenu.Rows[grdMenu.Row][(int)GrdMenuCol.Date]);
                strAdd = strAdd + " " + grdMenu.Rows[grdMenu.Row][(int)GrdMenuCol.FoodKind].ToString().Trim();
                strAdd = strAdd + " " + grdMenu.Rows[grdMenu.Row][(int)GrdMenuCol.MenuName].ToString().Trim();
                //リストに既に登録されていたら無視
                bool IDOK = false;
                for (int row = 0; row < listMenu.Items.Count; ++row)
                {
                    // Unlike ChangeSearchList, duplicates are found by list text, not by ID, and
                    // an entry already in the list is never removed here.
                    if (listMenu.Items[row].Text == strAdd)
                    {
                        IDOK = true;
                        break;
                    }
                }
                if (!IDOK)
                {
                    // Returns false only when a new menu meets a full list. That is how
                    // btnSelectMenuAll_Click knows to stop.
                    if (listMenu.Items.Count >= maxCount)
                    {
                        DisplayMessage.ShowDialogMessage(0,
                                                           "E3044",
                                                           MessageType.Warning,
                                                           maxCount + "件まで選択できます。");
                        return false;
                    }
                    ListViewItem aItem = new ListViewItem();
                    aItem.Text = strAdd;
                    aItem.SubItems.Add(intID.ToString());
                    listMenu.Items.Add(aItem);
                }
            }
            // True also covers rows with no ID and menus already in the list.
            return true;
        }
        /// <summary>
        /// 献立展開起動ボタン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnWeekMenu_Click(object sender, EventArgs e)
        {
            //献立展開起動ボタン　クリック処理
            GetMenuID();
            // The IDs are rebuilt from the list right before this check, so the count is always
            // that of the entries shown at the moment of the click.
            if (listSelectMax < MenuIDList.Count)
            {
                DisplayMessage.ShowDialogMessage(0,
                                                           "E3044",
                                                           MessageType.Warning,
                                                           listSelectMax + "件まで選択できます。");
                return;
            }

            // Only one week form is opened from this control. While the earlier one is still open,
            // message I3504 is shown instead.
            if (weekMenuFrm == null || weekMenuFrm.IsDisposed)
            {
                // Even without a form of its own, this control does not open one while
                // WeekMenu.WeekMenuDsp is true.
                if (!WeekMenu.WeekMenuDsp)
                {
                    // The form is shown first, then given its data. GrdSeting receives the whole
                    // ID list before the calls for each position.
                    weekMenuFrm = new WeekMenuFrm();
                    weekMenuFrm.Show();
                    weekMenuFrm.GrdSeting(MenuIDList);
                    // Each ID is passed with its position in the list (0 for the first entry), in
                    // the order the entries appear in listMenu.
                    for (int intRow = 0; intRow < MenuIDList.Count; intRow++)
                    {
                        weekMenuFrm.SetDayMenu(MenuIDList[intRow], intRow);
                        weekMenuFrm.SetDayId(MenuIDList[intRow], intRow);
                    }
                    if (MenuIDList.Count > 0)
                        weekMenuFrm.GridNextSet();
                    else
                        weekMenuFrm.GridNextSet();
                }
                else
                {
                    DisplayMessage.ShowDialogMessage(0,
                                                       "I3504",
                                                       MessageType.Warning);
                    return;
                }
            }
            else
            {
                DisplayMessage.ShowDialogMessage(0,
                                                       "I3504",
                                                       MessageType.Warning);
                return;
            }
        }
        /// <summary>
        /// 献立IDリスト作成
        /// </summary>
        private void GetMenuID()
        {
            // Makes sure the list exists and starts empty, so IDs from an earlier click are not
            // carried over.
            if (MenuIDList == null)
            {
                MenuIDList = new List<int>();
            }
            else
            {
                MenuIDList.Clear();
            }
            // Reads the ID from sub-item 1 of each entry, in list order. Text that is not numeric
            // is skipped.
            for (int iNum = 0; iNum < listMenu.Items.Count; iNum++)
            {
                if (NMService.IsNumeric(listMenu.Items[iNum].SubItems[1].Text))
                {
                    // An ID of 0 is not passed on, so entries with a zero ID do not reach the week
                    // form.
                    if (Convert.ToInt32(listMenu.Items[iNum].SubItems[1].Text) != 0)
                    {
                        MenuIDList.Add(Convert.ToInt32(listMenu.Items[iNum].SubItems[1].Text));
                    }
                }
            }
        }
        /// <summary>
        /// 献立名の検索
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtMenuName_Enter(object sender, EventArgs e)
        {
            // Stores the text at focus entry, so leaving the box without editing it starts no
            // search.
            OldWeekName = txtMenuName.Text;
        }

        private void txtMenuName_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                //値の変更が無ければ再検索しない
                if (OldWeekName == txtMenuName.Text)
                    return;

                // Clears changeFlgDay, because FillOneDayMenuGrid would return early while it is
                // still true from the last search.
                this.changeFlgDay = false;
                FillOneDayMenuGrid(initFlgDay);
                // Recorded after the search, so the Leave that follows when focus moves on does
                // not run the same search again.
                OldWeekName = txtMenuName.Text;
            }
        }

        private void txtMenuName_Leave(object sender, EventArgs e)
        {
            //値の変更が無ければ再検索しない
            if (OldWeekName == txtMenuName.Text)
                return;

            // Does the same as the Return key path, so a name typed and then left with Tab or a
            // click is searched once.
            this.changeFlgDay = false;
            FillOneDayMenuGrid(initFlgDay);
            OldWeekName = txtMenuName.Text;
        }
        /// <summary>
        /// 再表示ボタン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnShow_Click(object sender, EventArgs e)
        {
            // Clears changeFlgDay and sets initFlgDay so that the search is sure to run with the
            // current conditions, even if nothing changed.
            this.changeFlgDay = false;
            this.initFlgDay = true;
            FillOneDayMenuGrid(initFlgDay);
        }
        #endregion

        #region 列挙

        /// <summary>
        /// 日献立グリッドの列
        /// </summary>
        private enum GrdMenuCol : int
        {
            /// <summary>
            /// Each value is the column index in both the DataTable and grdMenu. The order must
            /// match the order in which FillOneDayMenuGrid adds its columns.
            /// </summary>
            Select = 0,
            ID = 1,
            Allergy = 2,
            Date = 3,
            FoodKindCode = 4,
            FoodKind = 5,
            MenuName = 6,
            BreakFast = 7,
            Lunch = 8,
            Dinner = 9,
            Snacks = 10,
            /// <summary>
            /// Not a column: it is the column count (11) that SetStyleDayMenu gives to the grid.
            /// </summary>
            Max = 11,
        }

        #endregion
    }
}
