/*
 * Edits up to five days of recorded meals for one personal history record. Each day has a DataSet
 * in ds摂取: table 0 feeds grdMenuList with one row per dish, and tables 1 to 4 hold the ingredient
 * rows of each time slot. The per-day date, memo, stored menu ID and edit flag sit in parallel
 * five-slot arrays, all indexed by DateIndex, which is read from whichever day button is disabled.
 * On load, InitForm builds blank tables and the search combos, then LoadData replaces the tables
 * with the days stored on the history record. The user searches single-item menus, double-clicks
 * one to add it with its scaled ingredients to the selected time slot, and reorders or deletes
 * dishes from a context menu. Registration checks allergies, dates and day order, saves or deletes
 * each day in one transaction, and writes the five day IDs back to the history record.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using NutritionService.BObject;
using NutritionService.BLogic;
using NutritionService.Classes;
using NutritionControls.UserControlClasses;
using System.Drawing;
using NutritionService.Forms;
using NutritionService.Enums;
using NutritionPersonalInf.BLogic;
using NutritionPersonalInf.BObject;

namespace NutritionPersonalInf.Forms
{
    /// <summary>
    /// 食事記録
    /// </summary>
    public partial class IntakeRecord : System.Windows.Forms.Form
    {
        /// <summary>
        /// グループコード
        /// </summary>
        private string groupCode = NMService.isGroupId;
        /// <summary>
        /// グループコード
        /// </summary>
        public string GroupCode
        {
            get
            {
                return this.groupCode;
            }
            set
            {
                // Must be set before the form is shown: IntakeRecord_Load passes it to InitForm,
                // and the search, the food-kind lookup and every save or delete on registration
                // use it.
                this.groupCode = value;
            }
        }

        /// <summary>
        /// 履歴データID
        /// </summary>
        private Int32 pint履歴データID = -1;
        /// <summary>
        /// 履歴データID
        /// </summary>
        public Int32 int履歴データID
        {
            get
            {
                return this.pint履歴データID;
            }
            set
            {
                // Must be assigned before the form is shown: LoadData fetches the history record
                // with this ID, and btnRegistration_Click saves the five day IDs back under it;
                // the default -1 leads LoadData into its no-record branch unless the manager
                // returns a record for it.
                this.pint履歴データID = value;
            }
        }

        /// <summary>
        /// 患者情報
        /// </summary>
        public string 患者情報
        {
            set
            {
                // Used as the prefix of every menu name built on registration and of the titles
                // passed to the nutrition detail dialogs.
                this.str患者情報 = value;
            }
        }

        /// <summary>
        /// 履歴情報
        /// </summary>
        public string str履歴情報
        {
            set
            {
                // Writes straight to the label, replacing the placeholder text set in
                // InitializeComponent.
                this.lblHistoryData.Text = value;
            }
        }

        /// <summary>
        /// 指導日
        /// </summary>
        public DateTime 指導日
        {
            set
            {
                // Used only as a yyyy/MM/dd string inside the day, meal and item names built on
                // registration.
                this.pdt指導日 = value;
            }
        }

        /// <summary>
        /// 食品アレルギー
        /// </summary>
        public List<PersonalAllergyData> 食品アレルギー
        {
            set
            {
                // Checked only on registration; a null or empty list skips the allergy check.
                this.m_lstAllergy = value;
            }
        }

        /// <summary>
        /// ロード
        /// </summary>
        private Boolean isLoad = false;
        /// <summary>
        /// データセット
        /// </summary>
        private DataSet[] ds摂取 = new DataSet[5];
        /// <summary>
        /// メモ
        /// </summary>
        private string[] strメモ = new String[5];
        /// <summary>
        /// 献立ID
        /// </summary>
        private int[] pint献立ID = new int[5];
        /// <summary>
        /// 献立日付
        /// </summary>
        private DateTime[] pdt献立日付 = new DateTime[5];
        /// <summary>
        /// 患者情報
        /// </summary>
        private string str患者情報 = "";
        /// <summary>
        /// 指導日
        /// </summary>
        private DateTime pdt指導日 = new DateTime();

        /// <summary>
        /// Decremented before each dish is added, so added dishes get -2, -3 and so on. The number
        /// is stamped on both the grid row and its ingredient rows, which is how DeleteRow,
        /// GetMeterial and registration pair a dish with its ingredients, and it stays apart from
        /// stored positive IDs and from the -1 on blank rows.
        /// </summary>
        private int newMenuID = -1;
        /// <summary>
        /// Set by a date change and by adding a dish, cleared after a successful save;
        /// IntakeRecord_FormClosing asks for confirmation only while it is true.
        /// </summary>
        private Boolean m_EditFlg = false;
        /// <summary>
        /// Becomes true after a successful registration, so closing returns DialogResult.OK and the
        /// caller can tell that data was saved.
        /// </summary>
        private Boolean m_UpdateFlg = false;
        /// <summary>
        /// アイテムメニュー編集フラグ
        /// </summary>
        private Boolean[] m_ItemEditFlg = new bool[5];

        /// <summary>
        /// 食品アレルギー
        /// </summary>
        private List<PersonalAllergyData> m_lstAllergy = new List<PersonalAllergyData>();

        /// <summary>
        /// 「Need Value」文字列
        /// </summary>
        private readonly string strRemove = "Need Value";

        #region 初期化

        /// <summary>
        /// constructor
        /// </summary>
        public IntakeRecord()
        {
            // All controls and their event wiring come from InitializeComponent; data is loaded
            // later, in IntakeRecord_Load.
            InitializeComponent();
        }

        #endregion

        #region プロパティ

        /// <summary>
        /// ボタンの日付インデックス
        /// </summary>
        private int DateIndex
        {
            get
            {
                // The disabled button marks the day on screen. The checks run from button 2 to 5
                // and the first disabled one wins, so btnDate3 disabled gives 2. When buttons 2 to
                // 5 are all enabled the result is 0, so day 1 is the fallback whatever btnDate1's
                // state.
                Int32 dteInd = 0;
                if (btnDate2.Enabled == false)
                {
                    dteInd = 1;
                }
                else if (btnDate3.Enabled == false)
                {
                    dteInd = 2;
                }
                else if (btnDate4.Enabled == false)
                {
                    dteInd = 3;
                }
                else if (btnDate5.Enabled == false)
                {
                    dteInd = 4;
                }
                return dteInd;
            }
        }

        #endregion

        #region メソッド

        /// <summary>
        /// 初期化処理
        /// </summary>
        /// <param name="pGroupCode">グループコード</param>
        private void InitForm(String pGroupCode)
        {
            // Keeps the combo and keyword handlers from running searches while the combos are
            // filled and reset; ClearSearchItems sets it back to true at its end.
            isLoad = false;

            // DateIndex is read from these button states, so disabling btnDate1 puts day 1 on
            // screen before any array is indexed.
            btnDate1.Enabled = false;
            btnDate2.Enabled = true;
            btnDate3.Enabled = true;
            btnDate4.Enabled = true;
            btnDate5.Enabled = true;

            // 大分類のドロップダウンリスト
            CtrlService.SetCombo大分類(cboMajorDivision, true);

            // 分類（調理別）
            CtrlService.SetCombo分類_調理法(cboClassificationCooking, true);

            // 分類（種類別）
            CtrlService.SetCombo分類_種類(cboClassificationKind, true);

            // 分類（材料別）
            CtrlService.SetCombo分類_材料(cboClassificationMeterial, true);

            // 分類（季節別）
            CtrlService.SetCombo分類_季節(cboClassificationSeason, true);

            // Selects index 0 in every combo, clears the keywords and shows an empty 30-row result
            // grid, then turns isLoad on.
            ClearSearchItems();

            // -1 means no stored day menu; CreateTable below is called with it to build empty
            // tables for each day.
            pint献立ID[0] = -1;
            pint献立ID[1] = -1;
            pint献立ID[2] = -1;
            pint献立ID[3] = -1;
            pint献立ID[4] = -1;

            OneDayMenuData r_OneDayMenuData = null;
            // Gives every one of the five days a DataSet before FillDataGrid runs; LoadData
            // replaces them right after this method returns.
            for (var i = 0; i < 5; i++)
            {
                ds摂取[i] = FoodMenuPlannerDayService.CreateTable(pGroupCode, pint献立ID[i], out r_OneDayMenuData);
                // Date and memo are copied only when CreateTable hands back a menu object;
                // otherwise the array slots keep their current values.
                if (r_OneDayMenuData != null)
                {
                    pdt献立日付[i] = r_OneDayMenuData.MenuDate;
                    strメモ[i] = r_OneDayMenuData.Remarks;
                }
            }

            #region グリッドのスタイル定義

            // 朝食
            CellStyle r_Style = grdMenuList.Styles.Add("BreakFast");
            // GridMenuSettings looks these four style names up by the time slot in column 0 (1 to
            // 4), so they must exist before the first FillDataGrid call.
            r_Style.BackColor = Color.LightGray;

            // 昼食
            CellStyle r_Style2 = grdMenuList.Styles.Add("Lunch");
            r_Style2.BackColor = Color.Bisque;

            // 間食
            CellStyle r_Style3 = grdMenuList.Styles.Add("Snacks");
            r_Style3.BackColor = Color.FromArgb(253, 251, 179);

            // 夕食
            CellStyle r_Style4 = grdMenuList.Styles.Add("Dinner");
            r_Style4.BackColor = Color.WhiteSmoke;

            #endregion

            // Shows day 1, since btnDate1 was just disabled and DateIndex is therefore 0.
            FillDataGrid();

            //ForCallKbd
            dtMenuDate.Focus();

            //初期値に戻す
            m_ItemEditFlg[0] = false;
            // These per-day flags decide whether btnSearch_Click asks before replacing a day with
            // an imported menu.
            m_ItemEditFlg[1] = false;
            m_ItemEditFlg[2] = false;
            m_ItemEditFlg[3] = false;
            m_ItemEditFlg[4] = false;
        }

        /// <summary>
        /// データを読み込む
        /// </summary>
        private void LoadData()
        {
            // The stored record supplies up to five day menu IDs; without a record all five become
            // -1 and the dates are reset.
            var r_PersonalHistoryData = NutritionPersonalInf.BLogic.PersonalHistoryDataManager.GetData(this.pint履歴データID, true);
            if (r_PersonalHistoryData != null)
            {
                pint献立ID[0] = r_PersonalHistoryData.摂取献立１ID;
                pint献立ID[1] = r_PersonalHistoryData.摂取献立２ID;
                pint献立ID[2] = r_PersonalHistoryData.摂取献立３ID;
                pint献立ID[3] = r_PersonalHistoryData.摂取献立４ID;
                pint献立ID[4] = r_PersonalHistoryData.摂取献立５ID;
            }
            else
            {
                pint献立ID[0] = -1;
                pint献立ID[1] = -1;
                pint献立ID[2] = -1;
                pint献立ID[3] = -1;
                pint献立ID[4] = -1;
                // A fresh array holds default dates, equal to DateTime.MinValue, which every later
                // check treats as an undated day.
                pdt献立日付 = new DateTime[5];
            }

            for (var i = 0; i < 5; i++)
            {
                // This overload returns no menu object, so the date and memo are fetched
                // separately just below.
                ds摂取[i] = FoodMenuPlannerDayService.CreateTable(GroupCode, pint献立ID[i]);

                // Uses DBService.GetGroupId() for this lookup rather than the GroupCode property
                // used elsewhere in this form.
                var oneDayMenuData = OneDayMenuDataManager.GetItem(DBService.GetGroupId(), pint献立ID[i], false);
                if (oneDayMenuData == null)
                {
                    // A day without a stored menu gets DateTime.MinValue and an empty memo, so
                    // FillDataGrid shows a blank date for it.
                    pdt献立日付[i] = new DateTime();
                    strメモ[i] = "";
                }
                else
                {
                    pdt献立日付[i] = oneDayMenuData.MenuDate;
                    strメモ[i] = oneDayMenuData.Remarks;
                }
            }

            // Redraws the day currently on screen, which is day 1 after InitForm, then colours the
            // day buttons by the loaded IDs.
            FillDataGrid();
            DisplayButton();
        }

        /// <summary>
        /// ボタンの表示制御
        /// </summary>
        private void DisplayButton()
        {
            // The first colour matches the day buttons' colour set in InitializeComponent.
            var C_COLOR_ORG1 = Color.FromArgb(192, 192, 255);
            var C_COLOR_ORG2 = Color.FromArgb(251, 185, 195);

            btnDate1.BackColor = C_COLOR_ORG1;
            btnDate2.BackColor = C_COLOR_ORG1;
            btnDate3.BackColor = C_COLOR_ORG1;
            btnDate4.BackColor = C_COLOR_ORG1;
            btnDate5.BackColor = C_COLOR_ORG1;

            // A day with a stored menu ID above 0 turns pink; -1 and 0 stay lavender. In the shown
            // code this runs only from LoadData, so the colours follow the IDs loaded on open.
            if (pint献立ID[0] > 0) btnDate1.BackColor = C_COLOR_ORG2;
            if (pint献立ID[1] > 0) btnDate2.BackColor = C_COLOR_ORG2;
            if (pint献立ID[2] > 0) btnDate3.BackColor = C_COLOR_ORG2;
            if (pint献立ID[3] > 0) btnDate4.BackColor = C_COLOR_ORG2;
            if (pint献立ID[4] > 0) btnDate5.BackColor = C_COLOR_ORG2;
        }

        /// <summary>
        /// 検索条件をクリアする
        /// </summary>
        private void ClearSearchItems()
        {
            // Turned off so that each SelectedIndex change below does not start its own search;
            // the single search runs at the end.
            isLoad = false;

            // FillSearchGrid treats index 0 in all five classification combos, together with empty
            // keywords, as the no-search state.
            cboMajorDivision.SelectedIndex = 0;

            // The minor division combo can be empty before a major division has filled it, and
            // setting index 0 on an empty list would throw.
            if (cboMinorDivision.Items.Count != 0) cboMinorDivision.SelectedIndex = 0;
            cboClassificationSeason.SelectedIndex = 0;
            cboClassificationKind.SelectedIndex = 0;
            cboClassificationMeterial.SelectedIndex = 0;
            cboClassificationCooking.SelectedIndex = 0;

            txtKeyword1.Text = "";
            txtKeyword2.Text = "";
            txtKeyword3.Text = "";

            // Called directly because the handlers are suppressed; with every combo at 0 and no
            // keywords it only clears the grid to 30 blank rows.
            FillSearchGrid();

            isLoad = true;
        }

        /// <summary>
        /// 検索グリッドの塗りつぶし
        /// </summary>
        private void FillSearchGrid()
        {
            // Starts at 1 for the header row; each result adds one row below it.
            int intRows = 1;

            // Clears the previous image, selection and rows, and drops any quantity list set by
            // grdItemMenuList_Click, before new results are shown.
            picMenuImage.Image = null;
            grdItemMenuList.Row = -1;
            grdItemMenuList.Col = -1;
            grdItemMenuList.Rows.Count = intRows;
            grdItemMenuList.Cols["DisplayUnit"].ComboList = "";

            // With no condition at all no query runs and the grid just shows 30 empty rows.
            if (cboMajorDivision.SelectedIndex == 0 && cboClassificationSeason.SelectedIndex == 0 &&
                cboClassificationKind.SelectedIndex == 0 && cboClassificationMeterial.SelectedIndex == 0 &&
                cboClassificationCooking.SelectedIndex == 0 && txtKeyword1.Text.Trim() == "" &&
                txtKeyword2.Text.Trim() == "" && txtKeyword3.Text.Trim() == "")
            {
                grdItemMenuList.Rows.Count = 30;
            }
            else
            {
                // Used as a filter object; the combo values and keywords below are its conditions,
                // and CompanyID is set to -1.
                OneItemMenuMaster objTemp = new OneItemMenuMaster();
                objTemp.CompanyID = -1;

                // The selected item's Value is used even at index 0, whenever any other condition
                // is set; a combo with no items leaves its field unset.
                if (cboMajorDivision.Items.Count != 0)
                {
                    objTemp.MajorDivisionID = Convert.ToInt32(cboMajorDivision.SelectedItem.Value);
                }
                if (cboMinorDivision.Items.Count != 0)
                {
                    objTemp.MinorDivisionID = Convert.ToInt32(cboMinorDivision.SelectedItem.Value);
                }
                if (cboClassificationSeason.Items.Count != 0)
                {
                    // The mapping is not in screen order: season goes to ItemClassificationID1,
                    // cooking to ID2, material to ID3 and kind to ID4.
                    objTemp.ItemClassificationID1 = Convert.ToInt32(cboClassificationSeason.SelectedItem.Value);
                }
                if (cboClassificationKind.Items.Count != 0)
                {
                    objTemp.ItemClassificationID4 = Convert.ToInt32(cboClassificationKind.SelectedItem.Value);
                }
                if (cboClassificationMeterial.Items.Count != 0)
                {
                    objTemp.ItemClassificationID3 = Convert.ToInt32(cboClassificationMeterial.SelectedItem.Value);
                }
                if (cboClassificationCooking.Items.Count != 0)
                {
                    objTemp.ItemClassificationID2 = Convert.ToInt32(cboClassificationCooking.SelectedItem.Value);
                }
                // Blank or all-space keywords are passed as null; keyword 1 goes to MajorDivKW,
                // keyword 2 to MinorDivKW and keyword 3 to CompanyKW.
                if (txtKeyword1.Text.Trim().Length != 0)
                {
                    objTemp.MajorDivKW = txtKeyword1.Text.Trim();
                }
                else
                {
                    objTemp.MajorDivKW = null;
                }
                if (txtKeyword2.Text.Trim().Length != 0)
                {
                    objTemp.MinorDivKW = txtKeyword2.Text.Trim();
                }
                else
                {
                    objTemp.MinorDivKW = null;
                }
                if (txtKeyword3.Text.Trim().Length != 0)
                {
                    objTemp.CompanyKW = txtKeyword3.Text.Trim();
                }
                else
                {
                    objTemp.CompanyKW = null;
                }

                // Queried twice with the same conditions, first with 1 and then with 2 as the last
                // argument; the results are added in that order, so all results of the first query
                // come first.
                List<OneItemMenuMaster> lstOneItemMenuMaster = OneItemMenuMasterManager.
                    GetListForPersonal(GroupCode, objTemp, 1);

                if (lstOneItemMenuMaster != null)
                {
                    for (int i = 0; i < lstOneItemMenuMaster.Count; i++)
                    {
                        // The grid grows one row at a time and the new last row is filled. For
                        // example, 3 results from the first query and 2 from the second fill rows
                        // 1 to 5 and leave intRows at 6.
                        intRows++;
                        grdItemMenuList.Rows.Count = intRows;
                        SetSearchGridRow((intRows - 1), lstOneItemMenuMaster[i]);
                    }
                }

                lstOneItemMenuMaster = OneItemMenuMasterManager.
                    GetListForPersonal(GroupCode, objTemp, 2);

                if (lstOneItemMenuMaster != null)
                {
                    for (int i = 0; i < lstOneItemMenuMaster.Count; i++)
                    {
                        intRows++;
                        grdItemMenuList.Rows.Count = intRows;
                        SetSearchGridRow(intRows - 1, lstOneItemMenuMaster[i]);
                    }
                }

                // Pads short result lists to 30 rows so the grid keeps its look; with more than 29
                // results the grid keeps exactly intRows rows.
                if (intRows < 30) grdItemMenuList.Rows.Count = 30;
            }
        }

        /// <summary>
        /// 検索グリッドの行設定
        /// </summary>
        /// <param name="intRow"></param>
        /// <param name="itemMenu"></param>
        private void SetSearchGridRow(Int32 intRow, OneItemMenuMaster itemMenu)
        {
            // Column names come from the ColumnInfo resource; the double-click handler later reads
            // OneItemMenuMasterID and DisplayUnit back from these cells.
            grdItemMenuList[intRow, "OneItemMenuMasterID"] = itemMenu.OneItemMasterID;
            grdItemMenuList[intRow, "MenuName"] = itemMenu.Name;
            // StringService.RemoveChar takes the strRemove marker text out of the unit before it
            // is shown.
            grdItemMenuList[intRow, "PerUnit"] = StringService.RemoveChar(itemMenu.PerUnit, strRemove, "");

            // "100%" is the default quantity. A non-empty unit other than a half-width or
            // full-width percent sign becomes "1" plus the unit, for example "個" gives "1個".
            String strDisplayUnit = "100%";
            if (itemMenu.DisplayUnit != null)
            {
                // The cleaned unit is written back onto the item object as well as being used
                // here.
                itemMenu.DisplayUnit = StringService.RemoveChar(itemMenu.DisplayUnit, strRemove, "");
                if (itemMenu.DisplayUnit.Trim().Length != 0)
                {
                    if (itemMenu.DisplayUnit.Trim() != "%" && itemMenu.DisplayUnit.Trim() != "％")
                    {
                        strDisplayUnit = "1" + itemMenu.DisplayUnit.Trim();
                    }
                }
            }

            grdItemMenuList[intRow, "DisplayUnit"] = strDisplayUnit;
            // grdItemMenuList_Click reads this column to load the picture into picMenuImage.
            grdItemMenuList[intRow, "ImageFileName"] = itemMenu.ImageFileName;
        }

        /// <summary>
        /// グリッドにデータを塗りつぶす
        /// </summary>
        private void FillDataGrid()
        {
            // The original cursor is restored at the end of the method.
            Cursor crsOrg = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;
            // Setting the date below raises dtMenuDate_ValueChanged, which sets m_EditFlg; the
            // saved value is restored at the end, so switching days alone does not count as an
            // edit.
            bool flagTemp = m_EditFlg;

            // Clears the date field first; a value is set only for a dated day, so an undated day
            // shows an empty mask.
            dtMenuDate.Text = "____/__/__";
            if (pdt献立日付[this.DateIndex] != DateTime.MinValue)
                dtMenuDate.Value = (GrapeCity.Win.Input.Interop.DateTimeEx)pdt献立日付[this.DateIndex];

            // Binds the day's table 0 to the meal grid; the table stays shared with the grid, so
            // later edits to either side reach the other.
            FoodMenuPlannerDayService.FillMealGrid(grdMenuList, ds摂取[this.DateIndex].Tables[0]);

            // メモ
            txtRemarks.Text = strメモ[this.DateIndex];

            // Must run after the binding, because binding rebuilds the columns and drops the
            // widths and row styles.
            GridMenuSettings();
            Cursor.Current = crsOrg;
            m_EditFlg = flagTemp;
        }

        /// <summary>
        /// グリッドのデータ設定
        /// </summary>
        private void GridMenuSettings()
        {
            // A grid that has no columns yet has nothing to lay out.
            if (grdMenuList.Cols.Count == 0)
            {
                return;
            }

            int intGridWidth = 0;
            // More than 24 rows make the vertical scrollbar appear, so 18 px are taken off for it.
            // For example, with the 299 px grid the name column gets 281 × 88 / 100 = 247 px
            // instead of 263 px.
            if (grdMenuList.Rows.Count > 24)
            {
                intGridWidth = grdMenuList.Width - 18;
            }
            else
            {
                intGridWidth = grdMenuList.Width;
            }

            // Only columns 1 and 3 stay visible, at 11% and 88% of the width, with integer
            // division. The code expects at least ten bound columns.
            grdMenuList.Cols[0].Width = 0;
            grdMenuList.Cols[1].Width = intGridWidth * 11 / 100;
            grdMenuList.Cols[1].StyleFixed = grdMenuList.Styles["Header"];
            grdMenuList.Cols[2].Width = 0;
            grdMenuList.Cols[3].Width = intGridWidth * 88 / 100;
            grdMenuList.Cols[4].Width = 0;
            grdMenuList.Cols[5].Width = 0;
            grdMenuList.Cols[6].Width = 0;
            grdMenuList.Cols[7].Width = 0;
            grdMenuList.Cols[8].Width = 0;
            grdMenuList.Cols[9].Width = 0;

            grdMenuList.Cols[0].Visible = false;
            grdMenuList.Cols[2].Visible = false;
            grdMenuList.Cols[4].Visible = false;
            grdMenuList.Cols[5].Visible = false;
            grdMenuList.Cols[6].Visible = false;
            grdMenuList.Cols[7].Visible = false;
            grdMenuList.Cols[8].Visible = false;
            grdMenuList.Cols[9].Visible = false;

            grdMenuList.Cols[0].TextAlignFixed = TextAlignEnum.CenterCenter;
            grdMenuList.Cols[1].TextAlignFixed = TextAlignEnum.CenterCenter;
            grdMenuList.Cols[3].TextAlignFixed = TextAlignEnum.CenterCenter;

            grdMenuList.Cols[1].TextAlign = TextAlignEnum.CenterCenter;

            // Works with the grid's Free merging, so equal values in consecutive rows of these two
            // columns show as one cell.
            grdMenuList.Cols[0].AllowMerging = true;
            grdMenuList.Cols[1].AllowMerging = true;

            foreach (Row r in grdMenuList.Rows)
            {
                // Every row, the header included, is set to a fixed 15 px height.
                r.Height = 15;
            }

            // Starts below the header. Column 0 holds the time slot value: 1 breakfast, 2 lunch, 3
            // snacks, 4 dinner by the style names; any other value keeps the default style.
            for (int i = 1; i < grdMenuList.Rows.Count; i++)
            {
                switch ((int)grdMenuList[i, 0])
                {
                    case 1:
                        grdMenuList.Rows[i].Style = grdMenuList.Styles["BreakFast"];
                        break;
                    case 2:
                        grdMenuList.Rows[i].Style = grdMenuList.Styles["Lunch"];
                        break;
                    case 3:
                        grdMenuList.Rows[i].Style = grdMenuList.Styles["Snacks"];
                        break;
                    case 4:
                        grdMenuList.Rows[i].Style = grdMenuList.Styles["Dinner"];
                        break;
                }
            }
        }

        /// <summary>
        /// 材料マスターリストを取得する
        /// </summary>
        /// <param name="timeID"></param>
        /// <returns></returns>
        private List<OneItemMenuMeterialMaster> GetMeterial(Int32 timeID)
        {
            // Reads the day on screen; the overload with one argument returns the ingredients of
            // one slot, or of all four slots when timeID is negative.
            DataSet dstTemp = ds摂取[this.DateIndex];
            List<OneItemMenuMeterialMaster> lstOneItemMenuMeterialMaster =
                new List<OneItemMenuMeterialMaster>();
            for (int i = 1; i <= 4; i++)
            {
                // A negative timeID selects all four slot tables, as btnNutrientDetail_Click does
                // with -1; otherwise only the table numbered timeID is read.
                if (timeID < 0 || timeID == i)
                {
                    if (dstTemp != null)
                    {
                        if (dstTemp.Tables[i] != null)
                        {
                            DataTable dstMenu = dstTemp.Tables[i];
                            for (int j = 0; j < dstMenu.Rows.Count; j++)
                            {
                                // Rows with a blank food number or with the ITEM_MENU_NAME_STAR
                                // marker are left out of the list.
                                if (Convert.ToString(dstMenu.Rows[j]["FoodNumber"]) != "" &&
                                    Convert.ToString(dstMenu.Rows[j]["FoodNumber"]) !=
                                    FoodMenuPlannerDayService.ITEM_MENU_NAME_STAR)
                                {
                                    OneItemMenuMeterialMaster objTemp = new OneItemMenuMeterialMaster();
                                    objTemp.FoodNumber = Convert.ToString(dstMenu.Rows[j]["FoodNumber"]);
                                    Double dblTemp = 0;
                                    // A blank quantity counts as 0, so an ingredient with no
                                    // amount still appears in the list.
                                    if (Convert.ToString(dstMenu.Rows[j]["QuantityConsumed"]).Trim() != "")
                                    {
                                        dblTemp =
                                            Convert.ToDouble(dstMenu.Rows[j]["QuantityConsumed"]);
                                    }
                                    objTemp.QuantityConsumed = dblTemp;
                                    lstOneItemMenuMeterialMaster.Add(objTemp);
                                }
                            }
                        }
                    }
                }
            }
            return lstOneItemMenuMeterialMaster;
        }

        /// <summary>
        /// 材料マスターリストを取得する
        /// </summary>
        /// <param name="timeID"></param>
        /// <param name="menuID"></param>
        /// <returns></returns>
        private List<OneItemMenuMeterialMaster> GetMeterial(Int32 timeID, Int32 menuID)
        {
            // Unlike the one-argument overload, this one reads a single slot and keeps only the
            // ingredient rows of one dish.
            DataSet dstTemp = ds摂取[this.DateIndex];
            List<OneItemMenuMeterialMaster> lstOneItemMenuMeterialMaster =
                new List<OneItemMenuMeterialMaster>();
            for (int i = 1; i <= 4; i++)
            {
                if (timeID == i)
                {
                    if (dstTemp != null)
                    {
                        if (dstTemp.Tables[i] != null)
                        {
                            // The filter runs on a copy, so the bound table's default view is left
                            // unfiltered.
                            DataTable dstMenu = dstTemp.Tables[i].Copy();
                            DataView dataView = dstMenu.DefaultView;
                            // Also matches the negative IDs of dishes added in this session, for
                            // example "OneItemMenuMasterID = -3".
                            string filter = "OneItemMenuMasterID = " + menuID.ToString();
                            dataView.RowFilter = filter;
                            // This counts the rows of the unfiltered copy; when none match the
                            // filter, ToTable gives an empty table and the list stays empty.
                            if (dataView.Table.Rows.Count > 0)
                            {
                                dstMenu = dataView.ToTable();
                                for (int j = 0; j < dstMenu.Rows.Count; j++)
                                {
                                    if (Convert.ToString(dstMenu.Rows[j]["FoodNumber"]) != "" &&
                                        Convert.ToString(dstMenu.Rows[j]["FoodNumber"]) !=
                                        FoodMenuPlannerDayService.ITEM_MENU_NAME_STAR)
                                    {
                                        OneItemMenuMeterialMaster objTemp = new OneItemMenuMeterialMaster();
                                        objTemp.FoodNumber = Convert.ToString(dstMenu.Rows[j]["FoodNumber"]);
                                        Double dblTemp = 0;
                                        if (Convert.ToString(dstMenu.Rows[j]["QuantityConsumed"]).Trim() != "")
                                        {
                                            dblTemp =
                                                Convert.ToDouble(dstMenu.Rows[j]["QuantityConsumed"]);
                                        }
                                        objTemp.QuantityConsumed = dblTemp;
                                        lstOneItemMenuMeterialMaster.Add(objTemp);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return lstOneItemMenuMeterialMaster;
        }

        #region グリッドのコンテキストメニュー操作

        /// <summary>
        /// 削除
        /// </summary>
        private void DeleteRow()
        {
            bool blTemp = false;
            int intTemp = -1;

            //OneItemMenuMasterID
            int intTimeID = 1;
            // Reads the dish ID and time slot of the selected grid row; if a conversion throws,
            // nothing is deleted.
            try
            {
                intTemp = Convert.ToInt32(grdMenuList.GetData(grdMenuList.Row, "OneItemMenuMasterID"));
                intTimeID = Convert.ToInt32(grdMenuList.GetData(grdMenuList.Row, "TimeID"));
            }
            catch
            {
                return;
            }

            int j = 0, i1 = 0;

            // Works on the day's DataSet directly; FillDataGrid below rebinds it to the grid.
            DataSet dst = ds摂取[this.DateIndex];
            DataTable dtbMenu = dst.Tables[0];
            DataTable dtbTime = dst.Tables[intTimeID];

            // The index moves on only when nothing was deleted, because Delete followed by
            // AcceptChanges removes the row and shifts the later rows up.
            while (j < dtbMenu.Rows.Count)
            {
                blTemp = false;
                // A dish row is deleted only when both its dish ID and its time slot match, so the
                // same dish in another slot is kept.
                if (Convert.ToInt32(dtbMenu.Rows[j]["OneItemMenuMasterID"]) == intTemp && Convert.ToInt32(dtbMenu.Rows[j]["TimeID"]) == intTimeID)
                {
                    //Cycle Delete
                    while (i1 < dtbTime.Rows.Count)
                    {
                        blTemp = false;
                        // Removes every ingredient row of that dish from the slot's table before
                        // the dish row itself goes.
                        if (Convert.ToInt32(dtbTime.Rows[i1]["OneItemMenuMasterID"]) == intTemp)
                        {
                            blTemp = true;
                            dtbTime.Rows[i1].Delete();
                            dtbTime.AcceptChanges();
                        }
                        if (blTemp == false)
                        {
                            i1++;
                        }
                    }

                    blTemp = true;
                    dtbMenu.Rows[j].Delete();
                    dtbMenu.AcceptChanges();
                }
                if (blTemp == false)
                {
                    j++;
                }
            }

            // Rebinds the changed table and reapplies widths and styles.
            FillDataGrid();

            //ForCallKbd
            dtMenuDate.Focus();

            // If the row now at the selected position belongs to another time slot, meaning the
            // deleted dish was the last of its slot, the selection moves up one row.
            if (grdMenuList[grdMenuList.Row, "TimeID"] != null)
                if (NMService.ConvertToInt(grdMenuList[grdMenuList.Row, "TimeID"].ToString()) != intTimeID) grdMenuList.Row = grdMenuList.Row - 1;
        }

        /// <summary>
        /// 上へ移動する
        /// </summary>
        private void MoveRowUp()
        {
            //Moveを行う。
            int intRow = grdMenuList.RowSel;
            // Grid row r maps to row r - 1 of table 0 because grid row 0 is the header, so the
            // selected row is table row intRow - 1.
            DataRow dr;
            // A row above in the table is needed, so the first data row cannot move up.
            if (intRow > 1)
            {
                // Column 0 is the time slot; moving is allowed only within one slot.
                if (Convert.ToInt32(ds摂取[this.DateIndex].Tables[0].Rows[intRow - 1][0]) ==
                    Convert.ToInt32(ds摂取[this.DateIndex].Tables[0].Rows[intRow - 2][0]))
                {
                    // The blank row of a slot cannot be moved.
                    if (Convert.ToString(ds摂取[this.DateIndex].Tables[0].Rows[intRow - 1]["MenuName"]) != "")
                    {
                        // A detached copy of the upper row holds its values while the two rows
                        // swap.
                        dr = ds摂取[this.DateIndex].Tables[0].NewRow();
                        dr.ItemArray = ds摂取[this.DateIndex].Tables[0].Rows[intRow - 2].ItemArray;
                        // Only columns 2 to 8 are swapped; columns 0 and 1 stay, so each row keeps
                        // its slot values. For example, grid row 5 swaps table rows 3 and 4.
                        for (int j = 2; j < 9; j++)
                        {
                            ds摂取[this.DateIndex].Tables[0].Rows[intRow - 2][j] =
                                ds摂取[this.DateIndex].Tables[0].Rows[intRow - 1][j];
                            ds摂取[this.DateIndex].Tables[0].Rows[intRow - 1][j] = dr[j];
                        }

                        //画面のフォーカスの移動を行う
                        grdMenuList.Row = grdMenuList.Row - 1;
                    }
                }
            }
        }

        /// <summary>
        /// 1つ下に移動
        /// </summary>
        private void MoveRowDown()
        {
            //Moveを行う。
            int intRow = grdMenuList.RowSel;
            // Same swap as MoveRowUp, but between the selected row (table row intRow - 1) and the
            // row below it (table row intRow).
            DataRow dr;
            // Requires a data row to be selected; the header row 0 is excluded.
            if (intRow > 0)
            {
                if (Convert.ToInt32(ds摂取[this.DateIndex].Tables[0].Rows[intRow - 1][0]) ==
                    Convert.ToInt32(ds摂取[this.DateIndex].Tables[0].Rows[intRow][0]))
                {
                    // Both rows must have a dish name, so a dish cannot be swapped with the slot's
                    // blank row.
                    if (Convert.ToString(ds摂取[this.DateIndex].Tables[0].Rows[intRow - 1]["MenuName"]) != "" &&
                        Convert.ToString(ds摂取[this.DateIndex].Tables[0].Rows[intRow]["MenuName"]) != "")
                    {
                        dr = ds摂取[this.DateIndex].Tables[0].NewRow();
                        dr.ItemArray = ds摂取[this.DateIndex].Tables[0].Rows[intRow].ItemArray;
                        for (int j = 2; j < 9; j++)
                        {
                            ds摂取[this.DateIndex].Tables[0].Rows[intRow][j] =
                                ds摂取[this.DateIndex].Tables[0].Rows[intRow - 1][j];
                            ds摂取[this.DateIndex].Tables[0].Rows[intRow - 1][j] = dr[j];
                        }

                        //画面のフォーカスの移動を行う
                        grdMenuList.Row = intRow + 1;
                    }
                }
            }
        }

        /// <summary>
        /// 時間帯の最上段に移動する
        /// </summary>
        private void MoveRowTop()
        {
            //Moveを行う。
            int intRow = grdMenuList.RowSel;
            // Needs a row above in the same slot; the first data row is excluded.
            if (intRow > 1)
            {
                if (Convert.ToInt32(ds摂取[this.DateIndex].Tables[0].Rows[intRow - 1][0]) ==
                    Convert.ToInt32(ds摂取[this.DateIndex].Tables[0].Rows[intRow - 2][0]))
                {
                    if (Convert.ToString(ds摂取[this.DateIndex].Tables[0].Rows[intRow - 1]["MenuName"]) != "")
                    {
                        // Walks up to the first row of the slot, where the time value changes from
                        // the row above. With slots [1,1,2,2,2] and grid row 5 selected, the walk
                        // stops at table row 2; if the slot starts at table row 0, tmp stays 0.
                        int tmp = 0;
                        for (int j = intRow - 1; j > 0; j--)
                        {
                            if (Convert.ToInt32(ds摂取[this.DateIndex].Tables[0].Rows[j][0]) !=
                                Convert.ToInt32(ds摂取[this.DateIndex].Tables[0].Rows[j - 1][0]))
                            {
                                tmp = j;
                                break;
                            }
                        }

                        // The values are copied to a new row before the original is removed, then
                        // inserted at the top of the slot.
                        DataRow dr = ds摂取[this.DateIndex].Tables[0].NewRow();
                        dr.ItemArray = ds摂取[this.DateIndex].Tables[0].Rows[intRow - 1].ItemArray;
                        ds摂取[this.DateIndex].Tables[0].Rows.RemoveAt(intRow - 1);
                        ds摂取[this.DateIndex].Tables[0].Rows.InsertAt(dr, tmp);

                        // Unlike the column swap in MoveRowUp, the whole row changes position, so
                        // row styles are reapplied.
                        GridMenuSettings();

                        //画面のフォーカスの移動を行う
                        grdMenuList.Row = tmp + 1;
                    }
                }
            }
        }

        /// <summary>
        /// 時間の最下段に移動
        /// </summary>
        private void MoveRowLast()
        {
            //Moveを行う。
            int intRow = grdMenuList.RowSel;
            // Requires a data row to be selected; the header row 0 is excluded.
            if (intRow > 0)
            {
                if (Convert.ToInt32(ds摂取[this.DateIndex].Tables[0].Rows[intRow - 1][0]) ==
                    Convert.ToInt32(ds摂取[this.DateIndex].Tables[0].Rows[intRow][0]))
                {
                    if (Convert.ToString(ds摂取[this.DateIndex].Tables[0].Rows[intRow - 1]["MenuName"]) != "")
                    {
                        // The walk stops at the last named row before a blank name, so the dish
                        // lands just above the slot's blank row. With [A,B,C,blank] and A
                        // selected, tmp is 2 and the order becomes [B,C,A,blank].
                        int tmp = ds摂取[this.DateIndex].Tables[0].Rows.Count - 1;
                        for (int j = intRow - 1; j < ds摂取[this.DateIndex].Tables[0].Rows.Count; j++)
                        {
                            if (Convert.ToString(ds摂取[this.DateIndex].Tables[0].Rows[j + 1]["MenuName"]).Trim() == "")
                            {
                                tmp = j;
                                break;
                            }
                        }

                        // Same remove-and-insert as MoveRowTop; the grid then selects table row
                        // tmp, which is grid row tmp + 1.
                        DataRow dr = ds摂取[this.DateIndex].Tables[0].NewRow();
                        dr.ItemArray = ds摂取[this.DateIndex].Tables[0].Rows[intRow - 1].ItemArray;
                        ds摂取[this.DateIndex].Tables[0].Rows.RemoveAt(intRow - 1);
                        ds摂取[this.DateIndex].Tables[0].Rows.InsertAt(dr, tmp);

                        GridMenuSettings();

                        //画面のフォーカスの移動を行う
                        grdMenuList.Row = tmp + 1;
                    }
                }
            }
        }

        #endregion

        /// <summary>
        /// 1日毎のメニューを表示する
        /// </summary>
        /// <param name="r_DayIndex"></param>
        private void DisplayDayMenu(Int32 r_DayIndex)
        {
            // Disables the button of the given day so DateIndex returns r_DayIndex, then redraws
            // that day. Unlike btnDate_Click, it does not first store the date and memo on screen;
            // an index outside 0 to 4 leaves the buttons as they are.
            switch (r_DayIndex)
            {
                case 0:
                    btnDate1.Enabled = false;

                    btnDate2.Enabled = true;
                    btnDate3.Enabled = true;
                    btnDate4.Enabled = true;
                    btnDate5.Enabled = true;
                    break;
                case 1:
                    btnDate1.Enabled = true;
                    btnDate2.Enabled = false;

                    btnDate3.Enabled = true;
                    btnDate4.Enabled = true;
                    btnDate5.Enabled = true;
                    break;
                case 2:
                    btnDate1.Enabled = true;
                    btnDate2.Enabled = true;
                    btnDate3.Enabled = false;

                    btnDate4.Enabled = true;
                    btnDate5.Enabled = true;
                    break;
                case 3:
                    btnDate1.Enabled = true;
                    btnDate2.Enabled = true;
                    btnDate3.Enabled = true;
                    btnDate4.Enabled = false;

                    btnDate5.Enabled = true;
                    break;
                case 4:
                    btnDate1.Enabled = true;
                    btnDate2.Enabled = true;
                    btnDate3.Enabled = true;
                    btnDate4.Enabled = true;

                    btnDate5.Enabled = false;
                    break;
            }

            FillDataGrid();
        }

        #endregion

        #region コントロールイベント

        /// <summary>
        /// Form.Load
        /// </summary>
        private void IntakeRecord_Load(object sender, EventArgs e)
        {
            // The order matters: InitForm sets day 1, fills the combos and creates the row styles
            // that LoadData's FillDataGrid needs, and LoadData then overwrites the blank tables.
            InitForm(GroupCode);

            LoadData();
        }

        /// <summary>
        /// 検索条件をクリアする
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClear_Click(object sender, EventArgs e)
        {
            // Resets every search condition and empties the result grid; the meal grid and the day
            // data are left as they are.
            ClearSearchItems();
            // btnClear is also the form's CancelButton, so Escape triggers it too. Its DialogResult
            // is None (set after CancelButton, which turns None into Cancel), and setting None here
            // too keeps the form open and only clears the search.
            this.DialogResult = DialogResult.None;
        }

        /// <summary>
        /// cboMajorDivision_SelectedIndexChanged
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cboMajorDivision_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Any earlier minor division is dropped because its list depends on the major
            // division.
            cboMinorDivision.Text = "";

            if (cboMajorDivision.SelectedValue != null)
            {
                if (cboMajorDivision.SelectedIndex > -1)
                {
                    // Turned off while the minor combo is refilled and set to index 0, so its own
                    // handler does not search on the intermediate state; afterwards one search
                    // runs if searching was enabled.
                    bool flagTemp = isLoad;
                    isLoad = false;
                    CtrlService.SetCombo小分類(cboMinorDivision, Convert.ToInt32(cboMajorDivision.SelectedValue.ToString()), true);
                    cboMinorDivision.SelectedIndex = 0;
                    isLoad = flagTemp;
                }

                if (isLoad)
                {
                    FillSearchGrid();
                }
            }
        }

        /// <summary>
        /// cboMinorDivision_SelectedIndexChanged
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cboMinorDivision_SelectedIndexChanged(object sender, EventArgs e)
        {
            // isLoad is false during InitForm, during ClearSearchItems and while the major
            // division handler refills this combo.
            if (isLoad)
            {
                FillSearchGrid();
            }
        }

        /// <summary>
        /// cboClassificationSeason_SelectedIndexChanged
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cboClassificationSeason_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Each change reruns the search with all current conditions.
            if (isLoad)
            {
                FillSearchGrid();
            }
        }

        /// <summary>
        /// cboClassificationKind_SelectedIndexChanged
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cboClassificationKind_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Each change reruns the search with all current conditions.
            if (isLoad)
            {
                FillSearchGrid();
            }
        }

        /// <summary>
        /// cboClassificationMeterial_SelectedIndexChanged
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cboClassificationMeterial_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Each change reruns the search with all current conditions.
            if (isLoad)
            {
                FillSearchGrid();
            }
        }

        /// <summary>
        /// cboClassificationCooking_SelectedIndexChanged
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cboClassificationCooking_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (isLoad)
            {
                // Each change reruns the search with all current conditions.
                FillSearchGrid();
            }
        }

        /// <summary>
        /// txtKeyword_TextChanged
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtKeyword_TextChanged(object sender, EventArgs e)
        {
            // All three keyword boxes share this handler, so every keystroke in any of them reruns
            // the search.
            if (isLoad)
            {
                FillSearchGrid();
            }
        }

        /// <summary>
        /// 検索したときのイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void grdItemMenuList_Click(object sender, EventArgs e)
        {
            // Row 0 is the header and -1 means nothing is selected.
            if (grdItemMenuList.Row < 1) return;

            // Editing is turned off first; only the DisplayUnit cell of a named row gets it back
            // below.
            grdItemMenuList.Rows[grdItemMenuList.Row].AllowEditing = false;

            Row row = grdItemMenuList.Rows[grdItemMenuList.Row];

            //カラム毎に処理を分ける。
            //まず写真
            picMenuImage.Image = null;
            // The picture is loaded only when the row has a non-blank file name; otherwise the box
            // stays empty.
            if (row["ImageFileName"] != null)
            {
                if (row["ImageFileName"].ToString().Trim().Length != 0)
                {
                    string strImagePath = row["ImageFileName"].ToString().Trim();
                    CtrlService.SetImage(picMenuImage, strImagePath, false);
                }
            }

            // The quantity dropdown is offered only in the DisplayUnit column.
            if (grdItemMenuList.Cols[grdItemMenuList.Col].Name == "DisplayUnit")
            {
                if (row["MenuName"] != null)
                {
                    if (row["MenuName"].ToString().Trim().Length != 0)
                    {
                        grdItemMenuList.Rows[grdItemMenuList.Row].AllowEditing = true;
                        // The percentage list is the default, kept for "%" units and whenever the
                        // cell cannot be read.
                        grdItemMenuList.Cols[grdItemMenuList.Col].ComboList = "100%|80%|50%|30%";

                        try
                        {
                            //数字とそれ以外を分ける
                            string strTemp = grdItemMenuList[grdItemMenuList.Row, "DisplayUnit"].ToString();
                            // Digits are stripped to get the unit. "1個" gives "個", so the list
                            // becomes "0.5個|1個|...|50個|"; "100%" gives "%" and keeps the
                            // percentage list.
                            if (strTemp.Trim().Length > 1)
                            {
                                strTemp = System.Text.RegularExpressions.Regex.Replace(strTemp.Trim(), @"\d+", "");
                                if ((strTemp) != "%")
                                {
                                    string strCombo = "0.5" + strTemp + "|";
                                    for (int i = 1; i <= 50; i++)
                                    {
                                        strCombo = strCombo + i.ToString() + strTemp + "|";
                                    }

                                    grdItemMenuList.Cols[grdItemMenuList.Col].ComboList = strCombo;
                                }
                            }
                        }
                        catch
                        {
                        }
                    }
                }
            }
        }

        /// <summary>
        /// btnDate1_Click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDate_Click(object sender, EventArgs e)
        {
            // DateIndex still points at the day being left, so its date and memo are stored before
            // the switch.
            pdt献立日付[this.DateIndex] = (DateTime)dtMenuDate.Value;
            strメモ[this.DateIndex] = txtRemarks.Text;

            // All five day buttons share this handler and are told apart by control name.
            switch (((Button)sender).Name)
            {
                case "btnDate1":

                    btnDate1.Enabled = false;
                    btnDate2.Enabled = true;
                    btnDate3.Enabled = true;
                    btnDate4.Enabled = true;
                    btnDate5.Enabled = true;
                    break;
                case "btnDate2":
                    // A day can be opened only when the day before has a date; since the current
                    // day's date was stored just above, a date entered on day 1 allows day 2 right
                    // away.
                    if (pdt献立日付[0] == DateTime.MinValue)
                    {
                        DisplayMessage.ShowDialogMessage(0, "I3151", MessageType.OK);
                        return;
                    }

                    btnDate1.Enabled = true;
                    btnDate2.Enabled = false;
                    btnDate3.Enabled = true;
                    btnDate4.Enabled = true;
                    btnDate5.Enabled = true;
                    break;
                case "btnDate3":
                    if (pdt献立日付[1] == DateTime.MinValue)
                    {
                        DisplayMessage.ShowDialogMessage(0, "I3151", MessageType.OK);
                        return;
                    }

                    btnDate1.Enabled = true;
                    btnDate2.Enabled = true;
                    btnDate3.Enabled = false;
                    btnDate4.Enabled = true;
                    btnDate5.Enabled = true;
                    break;
                case "btnDate4":
                    if (pdt献立日付[2] == DateTime.MinValue)
                    {
                        DisplayMessage.ShowDialogMessage(0, "I3151", MessageType.OK);
                        return;
                    }
                    btnDate1.Enabled = true;
                    btnDate2.Enabled = true;
                    btnDate3.Enabled = true;
                    btnDate4.Enabled = false;
                    btnDate5.Enabled = true;
                    break;
                case "btnDate5":
                    if (pdt献立日付[3] == DateTime.MinValue)
                    {
                        DisplayMessage.ShowDialogMessage(0, "I3151", MessageType.OK);
                        return;
                    }
                    btnDate1.Enabled = true;
                    btnDate2.Enabled = true;
                    btnDate3.Enabled = true;
                    btnDate4.Enabled = true;
                    btnDate5.Enabled = false;
                    break;
            }

            // Shows the newly selected day from its own DataSet, date and memo.
            FillDataGrid();

            //ForCallKbd
            dtMenuDate.Focus();
        }

        /// <summary>
        /// 検索結果から登録する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void grdItemMenuList_KeyUp(object sender, KeyEventArgs e)
        {
            // Arrow keys rerun the click logic, so the picture and the quantity list follow
            // keyboard selection; with no row selected, row 1 is selected first.
            if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down ||
                e.KeyCode == Keys.Left || e.KeyCode == Keys.Right)
            {
                if (grdItemMenuList.Row < 1)
                {
                    grdItemMenuList.Row = 1;
                    grdItemMenuList.Col = 1;
                }
                grdItemMenuList_Click(sender, e);
            }
        }

        /// <summary>
        /// 検索結果から登録する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void grdItemMenuList_DoubleClick(object sender, EventArgs e)
        {
            // Each guard below leaves the meal grid unchanged: the result row needs a numeric dish
            // ID, and the selected meal row needs a numeric time slot of 1 or more.
            String strDisplayUnit = "";

            if (grdItemMenuList.Rows[grdItemMenuList.Row]["OneItemMenuMasterID"] == null)
            {
                return;
            }

            if (grdItemMenuList.Rows[grdItemMenuList.Row]["OneItemMenuMasterID"].ToString().Trim().Length == 0)
            {
                return;
            }

            if (NMService.IsNumeric(
                  grdItemMenuList.Rows[grdItemMenuList.Row]["OneItemMenuMasterID"].ToString().Trim()
                ) == false)
            {
                return;
            }

            if (grdMenuList.Rows[grdMenuList.Row]["TimeID"] == null)
            {
                return;
            }

            if (grdMenuList.Rows[grdMenuList.Row]["TimeID"].ToString().Trim().Length == 0)
            {
                return;
            }

            if (NMService.IsNumeric(grdMenuList.Rows[grdMenuList.Row]["TimeID"].ToString().Trim()) == false)
            {
                return;
            }

            if (NMService.ConvertToInt(grdMenuList.Rows[grdMenuList.Row]["TimeID"].ToString().Trim()) < 1)
            {
                return;
            }

            int intItemID =
                NMService.ConvertToInt(grdItemMenuList.Rows[grdItemMenuList.Row]["OneItemMenuMasterID"].ToString()
                    .Trim());
            // Loads the dish with its ingredient list, which is copied into the slot table below.
            OneItemMenuMaster objTemp = OneItemMenuMasterManager.GetItem(intItemID, true);

            if (objTemp == null)
            {
                return;
            }

            // 編集済みフラグとする
            m_ItemEditFlg[this.DateIndex] = true;

            // Quantity multiplier from the DisplayUnit text: "80%" gives 80 / 100 = 0.8, "100%"
            // gives 1, and "2個" has its unit removed to give 2.
            Double dblChiVal = 1;
            if (grdItemMenuList.Rows[grdItemMenuList.Row]["DisplayUnit"] != null)
            {
                if (grdItemMenuList.Rows[grdItemMenuList.Row]["DisplayUnit"].ToString().Trim().Length != 0)
                {
                    strDisplayUnit = grdItemMenuList.Rows[grdItemMenuList.Row]["DisplayUnit"].ToString().Trim();

                    string aStr = grdItemMenuList.Rows[grdItemMenuList.Row]["DisplayUnit"].ToString().Trim();
                    aStr = System.Text.RegularExpressions.Regex.Replace(aStr, @"\d+", "");

                    switch (aStr)
                    {
                        case "%":
                            dblChiVal = NMService.ConvertToDouble(
                                grdItemMenuList.Rows[grdItemMenuList.Row]["DisplayUnit"].ToString().Trim().Replace(
                                    aStr, "")) / 100;
                            break;
                        default:
                            dblChiVal =
                                NMService.ConvertToDouble(
                                    grdItemMenuList.Rows[grdItemMenuList.Row]["DisplayUnit"].ToString().Trim().Replace(
                                        aStr, ""));
                            break;
                    }
                }
            }

            // Starts from the selected meal row and then looks for the row that will receive the
            // dish.
            int idxRow = grdMenuList.Row;
            int intTimeID = NMService.ConvertToInt(grdMenuList.Rows[idxRow]["TimeID"].ToString());
            // The new negative ID ties this dish's grid row to its ingredient rows.
            newMenuID--;
            // On a blank row, the walk goes up to just below the last named row of the same slot,
            // or just below the previous slot, so the dish fills the first free row after the
            // existing dishes.
            if (grdMenuList.Rows[idxRow]["MenuName"].ToString().Trim().Length == 0)
            {
                for (int i = idxRow; i > 0; i--)
                {
                    if (NMService.ConvertToInt(grdMenuList.Rows[i]["TimeID"].ToString()) < intTimeID)
                    {
                        idxRow = i + 1;
                        break;
                    }
                    else
                    {
                        if (grdMenuList.Rows[i]["MenuName"] != null)
                        {
                            if (grdMenuList.Rows[i]["MenuName"].ToString().Trim().Length != 0)
                            {
                                idxRow = i + 1;
                                break;
                            }
                        }
                    }
                }
            }
            else
            {
                // On a named row, the walk goes down to the first row with no name; a row with a
                // lower time value stops the walk at the row before it.
                for (int i = idxRow; i < grdMenuList.Rows.Count; i++)
                {
                    if (NMService.ConvertToInt(grdMenuList.Rows[i]["TimeID"].ToString()) < intTimeID)
                    {
                        idxRow = i - 1;
                        break;
                    }
                    else if (grdMenuList.Rows[i]["MenuName"] == null)
                    {
                        idxRow = i;
                        break;
                    }
                    else if (grdMenuList.Rows[i]["MenuName"].ToString().Trim().Length == 0)
                    {
                        idxRow = i;
                        break;
                    }
                }
            }

            // 他のフォーマットで行が追加できない場合が有るので
            // 中心的フォーマットのタイムIDで行が追加された場合の
            // id格納のための処理
            grdMenuList.Rows[idxRow]["OneItemMenuMasterID"] = newMenuID;

            // Only a scaled dish shows its quantity in the name, for example "Name  80%"; a
            // multiplier of 1 shows the plain name.
            if (dblChiVal == 1)
            {
                grdMenuList.Rows[idxRow]["MenuName"] = objTemp.Name;
            }
            else
            {
                grdMenuList.Rows[idxRow]["MenuName"] = objTemp.Name + "  " + strDisplayUnit;
            }

            // Keeps a blank row after the last dish of the slot. When the filled row is the last
            // grid row, a copy of it is added and its ID and name are cleared, so it keeps the
            // same slot values.
            if (idxRow == grdMenuList.Rows.Count - 1)
            {
                grdMenuList.Rows.Add();
                for (int j = 0; j < grdMenuList.Cols.Count; j++)
                {
                    grdMenuList.Rows[idxRow + 1][j] = grdMenuList.Rows[idxRow][j];
                }
                grdMenuList.Rows[idxRow + 1]["OneItemMenuMasterID"] = -1;
                grdMenuList.Rows[idxRow + 1]["MenuName"] = "";
                GridMenuSettings();
            }
            else
            {
                // When the next row belongs to another slot, a new row goes into the bound table
                // at index idxRow, which is grid row idxRow + 1, right after the filled row; it is
                // then filled from the filled row and its ID and name are cleared.
                if (intTimeID != NMService.ConvertToInt(grdMenuList.Rows[idxRow + 1]["TimeID"].ToString()))
                {
                    DataTable dt = (DataTable)grdMenuList.DataSource;
                    dt.Rows.InsertAt(dt.NewRow(), idxRow);
                    dt = null;

                    for (int j = 0; j < grdMenuList.Cols.Count; j++)
                    {
                        grdMenuList.Rows[idxRow + 1][j] = grdMenuList.Rows[idxRow][j];
                    }
                    grdMenuList.Rows[idxRow + 1]["OneItemMenuMasterID"] = -1;
                    grdMenuList.Rows[idxRow + 1]["MenuName"] = "";
                    GridMenuSettings();
                }
            }

            // Keeps the new dish selected after the grid changes.
            grdMenuList.Row = idxRow;

            GridMenuSettings();

            Double dblMag = 0;

            //食品データを持ってくる
            foreach (OneItemMenuMeterialMaster r in objTemp.ObjOneItemMenuMeterialMaster)
            {
                // Each ingredient is scaled by the multiplier, for example 120 × 0.8 = 96, and
                // tagged with the new dish ID in the slot's table.
                dblMag = dblChiVal;
                DataRow nr = ds摂取[this.DateIndex].Tables[intTimeID].NewRow();
                nr["FoodNumber"] = r.FoodNumber;
                nr["FoodName"] = r.IngredientName;
                nr["QuantityConsumed"] = r.QuantityConsumed * dblMag;
                nr["OneItemMenuMasterID"] = newMenuID;
                ds摂取[this.DateIndex].Tables[intTimeID].Rows.Add(nr);
            }

            // Counts as an unsaved edit for the close confirmation.
            m_EditFlg = true;
        }

        /// <summary>
        /// 登録
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnRegistration_Click(object sender, EventArgs e)
        {
            // 食品アレルギーをチェック
            if (m_lstAllergy != null)
            {
                // Collects every food of each day from all four slot tables and checks it per day
                // against the allergy list.
                if (m_lstAllergy.Count != 0)
                {
                    String strAllergy = "";

                    for (int day = 0; day < 5; day++)
                    {
                        List<OneItemMenuMeterialMaster> lstFood = new List<OneItemMenuMeterialMaster>();

                        for (int index = 1; index < 5; index++)
                        {
                            DataTable dtb = ds摂取[day].Tables[index];

                            foreach (DataRow dr in dtb.Rows)
                            {
                                Object cFoodNumber = dr["FoodNumber"];
                                if (cFoodNumber != null)
                                {
                                    // Marker rows carrying "★" in the food number are not foods
                                    // and are skipped.
                                    if (cFoodNumber.ToString().Trim() != "★")
                                    {
                                        OneItemMenuMeterialMaster food = new OneItemMenuMeterialMaster();
                                        food.FoodNumber = cFoodNumber.ToString();
                                        food.FoodID = NMService.ConvertToInt(dr["FoodID"].ToString());
                                        lstFood.Add(food);
                                    }
                                }
                            }
                        }

                        // アレルギー食品のチェック
                        if (PersonalAllergyDataManager.IsAllergy(m_lstAllergy, lstFood))
                        {
                            // Builds one line per day that holds an allergen, for example "2日目",
                            // for the confirmation message.
                            strAllergy += (day + 1).ToString() + "日目\r\n";
                        }
                    }

                    // アレルギー食品ありの場合
                    if (strAllergy.Trim().Length > 0)
                    {
                        // 問い合わせ
                        if (DisplayMessage.ShowDialogMessage(0, "C3164", MessageType.OKCancel, strAllergy) == false)
                        {
                            // Cancelling here stops before any data is built or saved.
                            return;
                        }
                    }
                }
            }

            // 最後に表示した一日分の献立の保存
            pdt献立日付[this.DateIndex] = (DateTime)dtMenuDate.Value;
            // The other days' dates and memos were stored when leaving them; only the day on
            // screen still needs storing.
            strメモ[this.DateIndex] = txtRemarks.Text;

            //すべての一日献立データを作る
            //但し日付の設定のないものは保存対象としない。
            bool blnPreData = false;
            // Each day's data is built and validated first; nothing is written until every day
            // passes.
            OneDayMenuData[] oddmTemp = new OneDayMenuData[5];
            bool[] blnSaveFlg = new bool[5];
            for (int j = 0; j < 5; j++)
            {
                int intOneDayMenuID = pint献立ID[j];
                DataSet r_DataSet = ds摂取[j];

                // The day name is the patient text plus " 第N日目(yyyy/MM/dd)" with N = j + 1 and the
                // guidance date, so day 2 gives "... 第2日目(...)".
                string strFullName = str患者情報 + " 第" + (j + 1).ToString() + "日目(" + pdt指導日.ToString("yyyy/MM/dd") +
                                     ")";
                string strRemarks = strメモ[j];

                Boolean blnSaveData = false;

                oddmTemp[j] = new OneDayMenuData();

                // A stored ID above 0 makes the save update that day; otherwise a new day menu is
                // created.
                if (intOneDayMenuID > 0)
                {
                    oddmTemp[j].OneDayMenuID = Convert.ToInt32(intOneDayMenuID);
                }

                oddmTemp[j].MenuDate = pdt献立日付[j];

                // 食品分類は「個人記録」とする
                FoodKindMaster objFoodKindMaster = FoodKindMasterManager.GetItem(GroupCode, "個人記録");
                if (objFoodKindMaster == null)
                {
                    objFoodKindMaster = new FoodKindMaster();
                    objFoodKindMaster.FoodKindName = "個人記録";
                    FoodKindMasterManager.Insert(GroupCode, objFoodKindMaster);
                }
                oddmTemp[j].FoodKindCode = objFoodKindMaster.FoodKindCode;
                oddmTemp[j].MenuName = strFullName;
                oddmTemp[j].Furigana = strFullName;
                oddmTemp[j].ScrappageFlag = 2;
                oddmTemp[j].Remarks = strRemarks;
                oddmTemp[j].AminolebanEN = 0;
                oddmTemp[j].NoOfPersons = 1;

                List<OneMealMenuData> objOneMealMenuDatas = null;
                List<OneItemMenuData> objOneItemMenuDatas = null;
                List<OneItemMenuMeterialMaster> objOneItemMenuMeterialMasters = null;
                OneMealMenuData objOneMealMenuData = null;
                OneMealMenuMaster objOneMealMenuMaster = null;
                OneItemMenuData objOneItemMenuData = null;
                OneItemMenuMaster objOneItemMenuMaster = null;

                // Walks table 0 in order. intTmpTimeID starts at 0, so the first row always opens
                // a meal. flagCnt1 ends above 0 only if some dish has rows in its slot's
                // ingredient table.
                DataTable dtbMenu = r_DataSet.Tables[0];
                int intTmpTimeID = 0;
                int intTmpTimeIDNext = 0;
                int intOrderNo = 1;
                int flagCnt1 = 0;

                objOneMealMenuDatas = new List<OneMealMenuData>();
                objOneItemMenuDatas = new List<OneItemMenuData>();

                foreach (DataRow dr in dtbMenu.Rows)
                {
                    //時間帯がない場合は処理を行な沸か
                    if (dr["TimeID"] == null)
                    {
                        // A row without a time slot ends the walk for this day.
                        break;
                    }
                    if (dr["TimeID"].ToString() == "")
                    {
                        break;
                    }

                    //時間帯を取る処理
                    if (intTmpTimeID != Convert.ToInt32(dr["TimeID"]))
                    {
                        // A new slot closes the previous meal: its collected dishes are attached
                        // to the meal and its master, and a fresh list starts. objOneMealMenuData
                        // is set whenever that list has items, since dishes are added only after a
                        // meal opens.
                        intOrderNo = 1;
                        if (objOneMealMenuDatas != null)
                        {
                            if (objOneMealMenuDatas.Count > 0)
                            {
                                oddmTemp[j].OneMealMenuDataList = objOneMealMenuDatas;
                            }
                        }
                        if (objOneItemMenuDatas != null)
                        {
                            if (objOneItemMenuDatas.Count > 0)
                            {
                                objOneMealMenuData.ObjOneItemMenuDataList = objOneItemMenuDatas;
                                objOneMealMenuMaster.ObjOneItemMenuData = objOneItemMenuDatas;
                                objOneItemMenuDatas = new List<OneItemMenuData>();
                            }
                        }

                        objOneMealMenuData = new OneMealMenuData();
                        if (intOneDayMenuID > 0)
                        {
                            objOneMealMenuData.DayMenuDataID = Convert.ToInt32(intOneDayMenuID);
                        }
                        objOneMealMenuData.TimeZoneID = Convert.ToInt32(dr["TimeID"]);
                        // Stored meal IDs above 0 are kept so the save can update the existing
                        // meal.
                        if (Convert.ToInt32(dr["MealMenuDataID"]) > 0)
                        {
                            objOneMealMenuData.MealMenuDataID = Convert.ToInt32(dr["MealMenuDataID"]);
                        }

                        objOneMealMenuMaster = new OneMealMenuMaster();
                        if (Convert.ToInt32(dr["MealMenuMasterID"]) > 0)
                        {
                            objOneMealMenuMaster.MealMenuMasterID = Convert.ToInt32(dr["MealMenuMasterID"]);
                            objOneMealMenuData.MealMenuMasterID = Convert.ToInt32(dr["MealMenuMasterID"]);
                        }

                        objOneMealMenuMaster.MenuDate = pdt献立日付[j];
                        objOneMealMenuMaster.FoodKindCode = oddmTemp[j].FoodKindCode;
                        objOneMealMenuMaster.MenuName = strFullName + Convert.ToString(dr["TimeName"]);
                        objOneMealMenuMaster.Furigana = strFullName;
                        objOneMealMenuMaster.ScrappageFlag = Convert.ToByte(2);
                        objOneMealMenuMaster.Remarks = strRemarks;
                        objOneMealMenuMaster.ImageFileName = "";
                        // The meal master's own ID is then set to -1, while the meal data keeps
                        // any stored master ID copied above.
                        objOneMealMenuMaster.MealMenuMasterID = -1;
                        objOneMealMenuMaster.Displayflag = false;
                        objOneMealMenuMaster.Registration = "";
                        objOneMealMenuData.ObjOneMealMenuMaster = objOneMealMenuMaster;

                        objOneMealMenuDatas.Add(objOneMealMenuData);

                        intTmpTimeID = Convert.ToInt32(dr["TimeID"]);
                    }

                    // Rows without a name, such as the slot's blank row, add no dish but can still
                    // open a meal.
                    if (Convert.ToString(dr["MenuName"]).Trim() != "")
                    {
                        objOneItemMenuData = new OneItemMenuData();
                        objOneItemMenuMaster = new OneItemMenuMaster();

                        // A stored ID is kept only when the row's EditStatus is 0; otherwise 0 is
                        // sent and the dish is saved as new.
                        if (Convert.ToInt32(dr["ItemMenuDataID"]) > 0 && Convert.ToInt32(dr["EditStatus"]) == 0)
                        {
                            objOneItemMenuData.ItemMenuID = Convert.ToInt32(dr["ItemMenuDataID"]);
                        }
                        else
                        {
                            objOneItemMenuData.ItemMenuID = 0;
                        }

                        if (Convert.ToInt32(dr["MealMenuMasterID"]) > 0)
                        {
                            objOneItemMenuData.MealMenuMasterID = Convert.ToInt32(dr["MealMenuMasterID"]);
                        }

                        objOneItemMenuData.OrderNo = intOrderNo;

                        // Dishes added in this session have negative IDs, so they also get 0 here.
                        if (Convert.ToInt32(dr["OneItemMenuMasterID"]) > 0 && Convert.ToInt32(dr["EditStatus"]) == 0)
                        {
                            objOneItemMenuData.OneItemMenuMasterID = Convert.ToInt32(dr["OneItemMenuMasterID"]);
                        }
                        else
                        {
                            objOneItemMenuData.OneItemMenuMasterID = 0;
                        }

                        //マスターに加えるかどうか
                        objOneItemMenuMaster = new OneItemMenuMaster();
                        // Only rows whose Registartion value is ITEM_MENU_NAME_DOT pass their
                        // master ID on to the item master; the rest send 0.
                        if (Convert.ToString(dr["Registartion"]) == FoodMenuPlannerDayService.ITEM_MENU_NAME_DOT)
                        {
                            objOneItemMenuMaster.OneItemMasterID = Convert.ToInt32(dr["OneItemMenuMasterID"]);
                        }
                        else
                        {
                            objOneItemMenuMaster.OneItemMasterID = 0;
                        }

                        // A leading "◆" is dropped from the saved dish name; the name has at least
                        // one character since its trimmed form is not empty.
                        if (dr["MenuName"].ToString().Substring(0, 1) == "◆")
                        {
                            objOneItemMenuMaster.Name = dr["MenuName"].ToString().Substring(1);
                        }
                        else
                        {
                            objOneItemMenuMaster.Name = Convert.ToString(dr["MenuName"]);
                        }

                        objOneItemMenuMaster.Furigana = strFullName;
                        objOneItemMenuMaster.ScrapFlag = 2;
                        objOneItemMenuMaster.Remarks = strRemarks;
                        objOneItemMenuMaster.Recipe = Convert.ToString(dr["ItemRecipe"]);
                        objOneItemMenuMaster.DisplayFlag = false;

                        objOneItemMenuData.OneItemMenuMasterItem = objOneItemMenuMaster;

                        objOneItemMenuDatas.Add(objOneItemMenuData);

                        //材料マスターの処理を進める
                        DataTable dtbMeter = r_DataSet.Tables[intTmpTimeID].Copy();
                        // The dish's ingredients are taken from a filtered copy of its slot's
                        // table, so the bound data is left unfiltered.
                        DataView dataView = dtbMeter.DefaultView;
                        string filter = "OneItemMenuMasterID = " + Convert.ToInt32(dr["OneItemMenuMasterID"]);
                        dataView.RowFilter = filter;
                        if (dataView.Table.Rows.Count > 0)
                        {
                            dtbMeter = dataView.ToTable();
                        }

                        objOneItemMenuMeterialMasters = new List<OneItemMenuMeterialMaster>();
                        int intOrderNo2 = 1;

                        foreach (DataRow drMeter in dtbMeter.Rows)
                        {
                            // Counted once per slot whenever a dish has at least one ingredient
                            // row; this is the only place where flagCnt1 grows.
                            if (Convert.ToInt32(dr["TimeID"]) != intTmpTimeIDNext)
                            {
                                flagCnt1++;
                                intTmpTimeIDNext = Convert.ToInt32(dr["TimeID"]);
                            }

                            // Blank food numbers and ITEM_MENU_NAME_STAR rows are not saved as
                            // ingredients, and only saved ones advance intOrderNo2.
                            if (Convert.ToString(drMeter["FoodNumber"]).Trim() != "" &&
                                Convert.ToString(drMeter["FoodNumber"]) != FoodMenuPlannerDayService.ITEM_MENU_NAME_STAR)
                            {
                                string strStdQty = "";
                                string strStdUnit = "";
                                Int32 intStandardUnitID = 0;

                                OneItemMenuMeterialMaster objOneItemMenuMeterialMaster = new OneItemMenuMeterialMaster();
                                objOneItemMenuMeterialMaster.OneItemMenuMasterID =
                                    Convert.ToInt32(drMeter["OneItemMenuMasterID"]);
                                objOneItemMenuMeterialMaster.OrderNo = intOrderNo2;
                                objOneItemMenuMeterialMaster.FoodNumber = drMeter["FoodNumber"].ToString();
                                // A leading "◆" is dropped from the ingredient name as well.
                                if (drMeter["FoodName"].ToString().Substring(0, 1) == "◆")
                                {
                                    objOneItemMenuMeterialMaster.IngredientName = drMeter["FoodName"].ToString()
                                        .Substring(1);
                                }
                                else
                                {
                                    objOneItemMenuMeterialMaster.IngredientName = drMeter["FoodName"].ToString();
                                }
                                // A quantity that is not numeric counts as 0; the value is rounded
                                // to 2 decimals, so 95.996 becomes 96.
                                Double dblQty = 0;
                                if (drMeter["QuantityConsumed"] != null)
                                    if (NMService.IsNumeric(drMeter["QuantityConsumed"].ToString()))
                                        dblQty = Convert.ToDouble(drMeter["QuantityConsumed"]);
                                objOneItemMenuMeterialMaster.QuantityConsumed = MathService.Round(dblQty, 2);

                                //登録先の単位を取得する
                                //単位のマスターIDを取得すると共に必要ならば作成する
                                if (drMeter["StandardQty"] != null)
                                {
                                    // Blank standard quantity or unit stays as an empty string
                                    // when passed to StandardUnitManager.GetId.
                                    if (drMeter["StandardQty"].ToString().Trim().Length > 0)
                                    {
                                        strStdQty = drMeter["StandardQty"].ToString().Trim();
                                    }
                                }

                                if (drMeter["StandardUnit"] != null)
                                {
                                    if (drMeter["StandardUnit"].ToString().Trim().Length > 0)
                                    {
                                        strStdUnit = drMeter["StandardUnit"].ToString().Trim();
                                    }
                                }

                                // The ID is looked up by group, quantity and unit text; by the
                                // comment above it, the unit is created when needed.
                                intStandardUnitID = StandardUnitManager.GetId(GroupCode, strStdQty, strStdUnit);
                                objOneItemMenuMeterialMaster.StandardUnitID = intStandardUnitID;
                                objOneItemMenuMeterialMaster.Parenthesis = drMeter["Parenthesis"].ToString();
                                objOneItemMenuMeterialMaster.GroupName = drMeter["GroupName"].ToString();

                                objOneItemMenuMeterialMasters.Add(objOneItemMenuMeterialMaster);
                                intOrderNo2++;
                            }
                        }

                        if (objOneItemMenuMeterialMasters.Count == 0)
                        {
                            // A dish with no saved ingredients stops the whole registration and
                            // names the dish in the message.
                            DisplayMessage.ShowDialogMessage(0, "I2007", MessageType.OK, "\n" + objOneItemMenuMaster.Name);
                            DBService.RollbackTrans();
                            DBService.RollbackTrans();
                            return;
                        }

                        objOneItemMenuData.ObjOneItemMenuMeterialMasterList = objOneItemMenuMeterialMasters;
                        objOneItemMenuMaster.ObjOneItemMenuMeterialMaster = objOneItemMenuMeterialMasters;
                        // Only dishes that reach this point advance the order number within their
                        // meal.
                        intOrderNo++;
                    }
                }

                // The last slot's dishes have no next slot to close them, so they are attached
                // here.
                objOneMealMenuData.ObjOneItemMenuDataList = objOneItemMenuDatas;
                objOneMealMenuMaster.ObjOneItemMenuData = objOneItemMenuDatas;

                //食事単位のリストにする
                oddmTemp[j].OneMealMenuDataList = objOneMealMenuDatas;

                if (flagCnt1 > 0)
                {
                    // A day with at least one dish that has ingredient rows is saved; an empty day
                    // without a date is skipped and, if it had a stored ID, deleted further down.
                    blnSaveData = true;
                }
                else
                {
                    // An empty day that has a date is refused and that day is shown.
                    if (pdt献立日付[j] != DateTime.MinValue)
                    {
                        //食事分が一つもない
                        DisplayMessage.ShowDialogMessage(0, "I2007", MessageType.OK, (j + 1).ToString() + "日目");
                        DisplayDayMenu(j);
                        return;
                    }
                }

                if (blnSaveData)
                {
                    // A day with dishes needs a date; otherwise that day is shown with the date
                    // field focused.
                    if (pdt献立日付[j] == DateTime.MinValue)
                    {
                        //食事日が設定されていない
                        DisplayMessage.ShowDialogMessage(0, "I3150", MessageType.OK, (j + 1).ToString() + "日目");
                        DisplayDayMenu(j);
                        //ForCallKbd
                        dtMenuDate.Focus();
                        return;
                    }
                }

                blnSaveFlg[j] = blnSaveData;
            }

            //対象外日のチェック
            if (blnSaveFlg[0] == false)
            {
                // Days must be filled without gaps: a day with data needs the day before to have
                // data too. For example, with days 1 and 3 filled, day 2 is reported and shown.
                if (blnSaveFlg[1] == true)
                {
                    DisplayMessage.ShowDialogMessage(0, "I2007", MessageType.OK, "1日目");
                    DisplayDayMenu(0);
                    return;
                }
            }

            if (blnSaveFlg[1] == false)
            {
                if (blnSaveFlg[2] == true)
                {
                    DisplayMessage.ShowDialogMessage(0, "I2007", MessageType.OK, "2日目");
                    DisplayDayMenu(1);
                    return;
                }
            }

            if (blnSaveFlg[2] == false)
            {
                if (blnSaveFlg[3] == true)
                {
                    DisplayMessage.ShowDialogMessage(0, "I2007", MessageType.OK, "3日目");
                    DisplayDayMenu(2);
                    return;
                }
            }

            if (blnSaveFlg[3] == false)
            {
                if (blnSaveFlg[4] == true)
                {
                    DisplayMessage.ShowDialogMessage(0, "I2007", MessageType.OK, "4日目");
                    DisplayDayMenu(3);
                    return;
                }
            }

            // The transaction starts only after every check above has passed.
            DBService.BeginTrans();

            for (int j = 0; j < 5; j++)
            {
                int intOneDayMenuID = pint献立ID[j];

                // The save confirmation is asked once, on the first day; cancelling rolls back
                // before anything is written.
                if (blnPreData == false)
                {
                    if (DisplayMessage.ShowDialogMessage(0, "C3004", MessageType.OKCancel))
                    {
                        blnPreData = true;
                    }
                    else
                    {
                        DBService.RollbackTrans();
                        return;
                    }
                }

                if (blnPreData == true)
                {
                    if (blnSaveFlg[j] == true)
                    {
                        // The returned ID is kept in pint献立ID, so the history record points at the
                        // saved day; an ID of 0 or less rolls everything back.
                        intOneDayMenuID = OneDayMenuDataManager.Save(this.GroupCode, oddmTemp[j]);
                        if (intOneDayMenuID > 0)
                        {
                            pint献立ID[j] = intOneDayMenuID;
                        }
                        else
                        {
                            DisplayMessage.ShowDialogMessage(0, "I2001", MessageType.OK);
                            DBService.RollbackTrans();
                            return;
                        }
                    }
                    else
                    {
                        // A day not saved this time but stored before is deleted and its ID set to
                        // -1, so clearing a day removes it from the record.
                        if (pint献立ID[j] > 0)
                        {
                            if (OneDayMenuDataManager.Delete(this.GroupCode, intOneDayMenuID))
                            {
                                pint献立ID[j] = -1;
                            }
                            else
                            {
                                DisplayMessage.ShowDialogMessage(0, "I2001", MessageType.OK);
                                DBService.RollbackTrans();
                                return;
                            }
                        }
                    }
                }
            }

            // 履歴データを保存し、最後のトランザクションを取る。
            PersonalHistoryDataManager.Save(this.GroupCode, this.pint履歴データID, pint献立ID);

            // The five IDs, with -1 for days without data, were saved on the history record just
            // above, and the transaction commits after this message.
            DisplayMessage.ShowDialogMessage(0, "I3159", MessageType.OK);
            DBService.CommitTrans();
            // Returns to day 1; m_UpdateFlg makes the form close with OK.
            DisplayDayMenu(0);
            m_EditFlg = false;
            m_UpdateFlg = true;

            //編集フラグ初期化
            m_ItemEditFlg[0] = false;
            // Resets every day's edit flag after a successful save.
            m_ItemEditFlg[1] = false;
            m_ItemEditFlg[2] = false;
            m_ItemEditFlg[3] = false;
            m_ItemEditFlg[4] = false;
        }

        /// <summary>
        /// 食事グリッドのマウスダウン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void grdMenuList_MouseDown(object sender, MouseEventArgs e)
        {
            // The menu is built on the first right-click and then reused. Every item shares
            // grdMenuList_Popup, which branches on the item text, so the texts here must match the
            // ones checked there.
            if (e.Button.ToString() == "Right")
            {
                if (grdMenuList.ContextMenu == null)
                {
                    System.Windows.Forms.ContextMenu cm = new System.Windows.Forms.ContextMenu();
                    cm.MenuItems.Add("栄養詳細(一品)", new System.EventHandler(grdMenuList_Popup));
                    cm.MenuItems.Add("栄養詳細(一食)", new System.EventHandler(grdMenuList_Popup));
                    cm.MenuItems.Add("削除", new System.EventHandler(grdMenuList_Popup));
                    cm.MenuItems.Add("上へ移動", new System.EventHandler(grdMenuList_Popup));
                    cm.MenuItems.Add("下へ移動", new System.EventHandler(grdMenuList_Popup));
                    cm.MenuItems.Add("先頭へ移動", new System.EventHandler(grdMenuList_Popup));
                    cm.MenuItems.Add("最後尾へ移動", new System.EventHandler(grdMenuList_Popup));
                    grdMenuList.ContextMenu = cm;
                }
            }
        }

        /// <summary>
        /// grdMenuList_Popup
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void grdMenuList_Popup(object sender, EventArgs e)
        {
            // The clicked menu item's text selects the action.
            MenuItem mi = (MenuItem)sender;
            string strMenuType = mi.Text;
            grdMenuList.AllowEditing = false;

            if (strMenuType == "栄養詳細(一品)")
            {
                // One-dish detail: the ingredients of this dish in its slot, found through its
                // time slot and dish ID.
                if (grdMenuList[grdMenuList.Row, "TimeID"] != null)
                {
                    Int32 intTimeID = -1;
                    Int32 intMenuID = -1;
                    intTimeID =
                        NMService.ConvertToInt(grdMenuList[grdMenuList.Row, "TimeID"].ToString());
                    intMenuID =
                        NMService.ConvertToInt(grdMenuList[grdMenuList.Row, "OneItemMenuMasterID"].ToString());

                    if (intTimeID != -1)
                    {
                        using (NutritionDetails frmTemp = new NutritionDetails())
                        {
                            frmTemp.MenuName = grdMenuList[grdMenuList.Row, "MenuName"].ToString();
                            frmTemp.Meterial = GetMeterial(intTimeID, intMenuID);
                            frmTemp.ShowDialog();
                        }
                    }
                }
            }
            else if (strMenuType == "栄養詳細(一食)")
            {
                if (grdMenuList[grdMenuList.Row, "TimeID"] != null)
                {
                    Int32 intTimeID = -1;
                    // The meal name comes from the row's TimeName column and is appended to the
                    // dialog title.
                    String strMealName = grdMenuList[grdMenuList.Row, "TimeName"].ToString();
                    intTimeID =
                        NMService.ConvertToInt(grdMenuList[grdMenuList.Row, "TimeID"].ToString());

                    if (intTimeID != -1)
                    {
                        using (NutritionDetails frmTemp = new NutritionDetails())
                        {
                            //検索画面上の日付はフォームの中で設定する
                            frmTemp.MenuName = str患者情報 + " 第" + (this.DateIndex + 1).ToString() + "日目(" + dtMenuDate.Text + ")  " + strMealName;
                            // One-meal detail: all ingredients of the slot, whatever the dish.
                            frmTemp.Meterial = GetMeterial(intTimeID);
                            frmTemp.ShowDialog();
                        }
                    }
                }
            }
            else
            {
                // Delete and the move commands need a named row; the slot's blank row is ignored.
                if (grdMenuList[grdMenuList.Row, "MenuName"] == null) return;
                if (grdMenuList[grdMenuList.Row, "MenuName"].ToString().Trim().Length == 0) return;
                // 返される文字を反映させないための処理▽
                StringWriter os = new StringWriter();
                // Two newlines go in front of the dish name in the delete confirmation.
                string strReset = os.NewLine + os.NewLine;
                // 返される文字を反映させないための処理△

                if (strMenuType == "削除")
                {
                    if (DisplayMessage.ShowDialogMessage(0, "C3019", MessageType.OKCancel,
                        strReset + grdMenuList.GetData(grdMenuList.Row, "MenuName").ToString()))
                    {
                        // Deleting only happens after the confirmation; Cancel returns before the
                        // edit flag is set.
                        DeleteRow();
                    }
                    else
                    {
                        return;
                    }
                }
                else if (strMenuType == "上へ移動")
                {
                    MoveRowUp();
                }
                else if (strMenuType == "下へ移動")
                {
                    MoveRowDown();
                }
                else if (strMenuType == "先頭へ移動")
                {
                    MoveRowTop();
                }
                else if (strMenuType == "最後尾へ移動")
                {
                    MoveRowLast();
                }

                // 編集済みフラグとする
                m_ItemEditFlg[this.DateIndex] = true;
            }
            //再描画
            Invalidate();
        }

        /// <summary>
        /// 栄養詳細を表示する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnNutrientDetail_Click(object sender, EventArgs e)
        {
            using (NutritionDetails frmTemp = new NutritionDetails())
            {
                //検索画面上の日付はフォームの中で設定する
                frmTemp.MenuName = str患者情報 + " 第" + (this.DateIndex + 1).ToString() + "日目(" + dtMenuDate.Text + ")";
                // -1 makes GetMeterial gather the ingredients of all four slots of the day on
                // screen.
                frmTemp.Meterial = GetMeterial(-1);
                frmTemp.ShowDialog();
            }
        }

        /// <summary>
        /// ValueChanged
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dtMenuDate_ValueChanged(object sender, EventArgs e)
        {
            // Any date change counts as an edit; FillDataGrid restores the flag when the date is
            // only being filled in for display.
            m_EditFlg = true;
            if (dtMenuDate.Value != null)
            {
                // The date is stored for the day on screen right away, so btnDate_Click can check
                // it before the day is left.
                if (NMService.IsDate(dtMenuDate.Value.ToString()))
                {
                    this.pdt献立日付[this.DateIndex] = (DateTime)dtMenuDate.Value;
                }
            }
        }

        /// <summary>
        /// FormClosing
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void IntakeRecord_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Unsaved edits bring up a confirmation; declining sets DialogResult to None.
            if (m_EditFlg)
            {
                if (DisplayMessage.ShowDialogMessage(0, "C3144", MessageType.OKCancel) == false)
                {
                    DialogResult = DialogResult.None;
                }
                else
                {
                    // The result tells the caller whether a registration succeeded while the form
                    // was open: OK after a save, otherwise Cancel.
                    if (m_UpdateFlg)
                        DialogResult = DialogResult.OK;
                    else
                        DialogResult = DialogResult.Cancel;
                }
            }
            else
            {
                // Without unsaved edits there is no question; the result again depends on whether
                // a save happened.
                if (m_UpdateFlg)
                    DialogResult = DialogResult.OK;
                else
                    DialogResult = DialogResult.Cancel;
            }
        }

        /// <summary>
        /// 検索(一日献立取り込み画面を開く)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            int dayMenuID = 0;
            // 一日献立取り込み画面を開く
            using (NutritionSearchForm.NutritionSearchMealOnly frmTemp =
                new NutritionSearchForm.NutritionSearchMealOnly())
            {
                // The search opens as a calendar search starting from today; DayMenuID is read
                // after the dialog closes.
                frmTemp.SearchMenuType = NutritionService.Enums.SearchType.カレンダー検索;
                frmTemp.DateFrom = DateTime.Now;
                frmTemp.ShowDialog();

                dayMenuID = frmTemp.DayMenuID;
            }

            // 一日献立が取り込まれなかった場合
            if (dayMenuID <= 0)
            {
                // A DayMenuID of 0 or less means no day menu was chosen.
                return;
            }

            // 編集済みの場合
            if(m_ItemEditFlg[this.DateIndex])
            {
                // Replacing an edited day needs confirmation. After an import the flag is false if
                // the user confirmed over edits and true if the day was unedited before.
                if (DisplayMessage.ShowDialogMessage(0, "C3022", MessageType.OKCancel) == false)
                {
                    return;
                }

                m_ItemEditFlg[this.DateIndex] = false;
            }
            else
            {
                m_ItemEditFlg[this.DateIndex] = true;
            }

            // 画面に取り込んだ一日献立情報を表示
            OneDayMenuData oneDayMenuData = null;
            // The imported menu replaces the day's DataSet, date and memo, while pint献立ID for the
            // day is unchanged, so registration saves the imported content under that day's own ID
            // or as a new day.
            ds摂取[this.DateIndex] = FoodMenuPlannerDayService.CreateTable(GroupCode, dayMenuID, out oneDayMenuData);
            if (oneDayMenuData != null)
            {
                strメモ[this.DateIndex] = oneDayMenuData.Remarks;
                pdt献立日付[this.DateIndex] = oneDayMenuData.MenuDate;
            }
            FillDataGrid();
        }

        /// <summary>
        /// メモのロストフォーカス
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtRemarks_Leave(object sender, EventArgs e)
        {
            // The memo is also stored by btnDate_Click and by registration; this covers leaving
            // the box for another control on the same day.
            strメモ[this.DateIndex] = txtRemarks.Text;
        }

        #endregion
    }
}
