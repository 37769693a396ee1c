/*
 * Shows week menu groups in a grid, filtered by a date range and a name fragment, and opens a
 * WeekMenuFrm for the chosen row. FillOneWeekMenuGrid is the one refresh path. It queries
 * WeekMenuMasterManager.GetListDetail, copies the results into a three-column DataTable padded to
 * 25 rows, binds that table and then restyles the grid through SetStyleWeekMenu. The refresh is
 * triggered by Load, the Show button, leaving either date box and, when the text has changed, by
 * Return or leaving on the name box. GetWeekMenuID reads the hidden ID column of the current row
 * and keeps the opened form in weekMenuFrm.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using NutritionWeekMenu.Forms;
using NutritionService;
using NutritionService.Classes;
using NutritionService.Forms;
using NutritionService.Enums;
using GrapeCity.Win.Input.Interop;

namespace NutritionWeekMenu.UserControls
{
    public partial class WeekMenuGroup : UserControl
    {
        #region フィールド

        /// <summary>
        /// Last form opened by GetWeekMenuID; a new one is created only after this is null or
        /// disposed.
        /// </summary>
        private WeekMenuFrm weekMenuFrm;
        /// <summary>
        /// Never assigned in this class, so every call that passes it passes false.
        /// </summary>
        private bool initFlgWeek;
        /// <summary>
        /// Set false when a date value or the name filter changes, and set back to true at the
        /// start of every FillOneWeekMenuGrid call.
        /// </summary>
        private bool changeFlgWeek = true;

        #endregion

        #region プロパティ

        /// <summary>
        /// Defaults to DBService.GetGroupId() at construction and scopes each GetListDetail query;
        /// a new value takes effect on the next refresh.
        /// </summary>
        private string groupCode = DBService.GetGroupId();
        public string GroupCode
        {
            get
            {
                return groupCode;
            }
            set
            {
                this.groupCode = value;
            }
        }

        #endregion

        #region 初期化処理

        public WeekMenuGroup()
        {
            InitializeComponent();
        }

        private void grdWeekGroupMenu_DoubleClick(object sender, EventArgs e)
        {
            GetWeekMenuID();
        }

        private void grdWeekGroupMenu_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void grdWeekGroupMenu_KeyUp(object sender, KeyEventArgs e)
        {
        }

        private void weekDateFrom_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down)
            {
                grdWeekGroupMenu.Focus();
            }
        }

        /// <summary>
        /// Up and Return both move focus to the grid when the key is released, which fires this
        /// box's Leave handler and so refreshes the list.
        /// </summary>
        private void weekDateFrom_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Up)
            {
                grdWeekGroupMenu.Focus();
            }

            else if (e.KeyCode == Keys.Return)
            {
                grdWeekGroupMenu.Focus();
            }
        }

        /// <summary>
        /// Refreshes on every leave, even if the date did not change; unlike the name box, there is
        /// no guard here.
        /// </summary>
        private void weekDateFrom_Leave(object sender, EventArgs e)
        {
            FillOneWeekMenuGrid(initFlgWeek);
        }

        private void weekDateFrom_ValueChanged(object sender, EventArgs e)
        {
            changeFlgWeek = false;
        }

        private void weekDateTo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down)
            {
                grdWeekGroupMenu.Focus();
            }
        }

        /// <summary>
        /// Return here compares the group name, not the date, with OldWeekName, so it refreshes
        /// only if the name text differs from its last recorded value.
        /// </summary>
        private void weekDateTo_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (OldWeekName == txtWeekGroupName.Text) { return; }
                changeFlgWeek = false;
                FillOneWeekMenuGrid(initFlgWeek);
                OldWeekName = txtWeekGroupName.Text;
            }
        }

        private void weekDateTo_Leave(object sender, EventArgs e)
        {
            FillOneWeekMenuGrid(initFlgWeek);
        }

        private void weekDateTo_ValueChanged(object sender, EventArgs e)
        {
            changeFlgWeek = false;
        }

        private void txtWeekGroupName_TextChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// After refreshing, the current text is recorded so that pressing Return again with the
        /// same text does not query again.
        /// </summary>
        private void txtWeekGroupName_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (OldWeekName == txtWeekGroupName.Text) { return; }
                changeFlgWeek = false;
                FillOneWeekMenuGrid(initFlgWeek);
                OldWeekName = txtWeekGroupName.Text;
            }
        }

        /// <summary>
        /// Same guard as Return: entering with "A", typing "AB" and pressing Return refreshes and
        /// stores "AB", so leaving afterwards skips a second query.
        /// </summary>
        private void txtWeekGroupName_Leave(object sender, EventArgs e)
        {
            if (OldWeekName == txtWeekGroupName.Text) { return; }
            changeFlgWeek = false;
            FillOneWeekMenuGrid(initFlgWeek);
            OldWeekName = txtWeekGroupName.Text;
        }

        /// <summary>
        /// Snapshot of the name text taken on Enter and updated after each refresh that the name
        /// box triggers.
        /// </summary>
        private string OldWeekName = string.Empty;
        private void txtWeekGroupName_Enter(object sender, EventArgs e)
        {
            OldWeekName = txtWeekGroupName.Text;
        }

        #endregion

        #region メソッド

        /// <summary>
        /// 献立展開管理起動
        /// </summary>
        private void GetWeekMenuID()
        {
            int weekMenuid = 0;

            //選択行位置の取得
            Row r;
            // The grid's current row; column 0 of that row holds the hidden group ID.
            r = grdWeekGroupMenu.Rows[grdWeekGroupMenu.Row];
            int i = r.Index;

            // Padding rows hold DBNull in column 0, which Convert.ToString turns into "", so blank
            // rows and an ID of 0 do nothing.
            if (Convert.ToString(grdWeekGroupMenu.GetData(i, 0)) != "" && Convert.ToInt32(grdWeekGroupMenu.GetData(i, 0)) != 0)
            {
                // A new form opens only when none is alive and WeekMenu.WeekMenuDsp is false;
                // otherwise message I3504 is shown instead.
                if (weekMenuFrm == null || weekMenuFrm.IsDisposed)
                {
                    if (!WeekMenu.WeekMenuDsp)
                    {
                        weekMenuid = Convert.ToInt32(Convert.ToString(grdWeekGroupMenu.GetData(i, 0)));
                        weekMenuFrm = new WeekMenuFrm();

                        // The form is shown first and then loaded with the selected group ID.
                        weekMenuFrm.Show();
                        weekMenuFrm.WeekGroupShow(weekMenuid);
                    }
                    else
                    {
                        DisplayMessage.ShowDialogMessage(0, "I3504", MessageType.Infomation);
                    }
                }
                else
                {
                    DisplayMessage.ShowDialogMessage(0, "I3504", MessageType.Infomation);
                    return;
                }
            }
            else
            {
                return;
            }
        }

        /// <summary>
        /// 週単位献立グループGrid再作成（献立グループマスタより献立グループ情報を取得）
        /// </summary>
        /// <param name="rFlgDay"></param>
        private void FillOneWeekMenuGrid(bool rFlgDay)
        {
            changeFlgWeek = true;
            int i;

            List<NutritionService.BObject.WeekMenuMaster> groupWeekName = new List<NutritionService.BObject.WeekMenuMaster>();

            //検索FromDateの判断　未入力はDateTime.MinValueに設定
            DateTime searchDateFrom = DateTime.MinValue;
            DateTime searchDateTo = DateTime.MaxValue;

            // Date text that still contains "_" counts as not fully entered and leaves that bound
            // open: MinValue for From, MaxValue for To.
            if (weekDateFrom.Text != null && weekDateFrom.Text.Trim().IndexOf("_") < 0) { searchDateFrom = Convert.ToDateTime(weekDateFrom.Text); }
            if (weekDateTo.Text != null && weekDateTo.Text.Trim().IndexOf("_") < 0) { searchDateTo = Convert.ToDateTime(weekDateTo.Text); }

            // The trimmed name goes to GetListDetail as the name filter.
            string branName = txtWeekGroupName.Text.Trim();

            //検索File_dateとFrom_dateとTo_dateの間から献立グループ情報を取得
            groupWeekName = NutritionService.BLogic.WeekMenuMasterManager.GetListDetail(GroupCode, searchDateFrom, searchDateTo, branName);

            //献立作成用一覧表
            DataTable IchijiGroupM = new DataTable();

            DataColumn dtwCol_OneDayMenuID;
            // The second Caption assignment overwrites the first; the column name, not the
            // caption, is the key used when filling rows.
            dtwCol_OneDayMenuID = new DataColumn("OneDayMenuID", System.Type.GetType("System.Int32"));
            dtwCol_OneDayMenuID.Caption = "OneDayMenuID";
            dtwCol_OneDayMenuID.Caption = "一日献立ID";
            IchijiGroupM.Columns.Add(dtwCol_OneDayMenuID);

            DataColumn dtwCol_MenuDate;
            dtwCol_MenuDate = new DataColumn("MenuDate", System.Type.GetType("System.DateTime"));
            dtwCol_MenuDate.Caption = "MenuDate";
            dtwCol_MenuDate.Caption = "年月日";
            IchijiGroupM.Columns.Add(dtwCol_MenuDate);

            DataColumn dtwCol_MenuName;
            dtwCol_MenuName = new DataColumn("MenuName", System.Type.GetType("System.String"));
            dtwCol_MenuName.Caption = "MenuName";
            dtwCol_MenuName.Caption = "グループ名";
            IchijiGroupM.Columns.Add(dtwCol_MenuName);

            // A null result leaves the table empty; it is then filled entirely with blank padding
            // rows.
            if (groupWeekName != null)
            {
                int viewCount = 0;
                for (i = 0; i < groupWeekName.Count; i++)
                {
                    DataRow workrow1 = IchijiGroupM.NewRow();
                    workrow1["OneDayMenuID"] = groupWeekName[i].WeekMenuMasterGroupID;
                    workrow1["MenuDate"] = groupWeekName[i].AddDate;
                    workrow1["MenuName"] = groupWeekName[i].WeekName;      //グループ

                    IchijiGroupM.Rows.Add(workrow1);

                    viewCount++;
                }
            }

            // Pads to at least 25 rows: 7 results get 18 blank rows appended, and more than 25
            // results are left as they are.
            if (IchijiGroupM.Rows.Count > 25)
            {
            }
            else
            {
                for (int count = IchijiGroupM.Rows.Count; count < 25; count++)
                {
                    DataRow workrow1 = IchijiGroupM.NewRow();
                    IchijiGroupM.Rows.Add(workrow1);
                }
            }
            // Binding rebuilds the grid's columns, so the captions, widths and header style must
            // be applied again after every bind.
            grdWeekGroupMenu.DataSource = IchijiGroupM;

            //タイトルと行幅を作成
            SetStyleWeekMenu();
        }

        /// <summary>
        /// タイトルと行幅を設定
        /// </summary>
        private void SetStyleWeekMenu()
        {
            //タイトルの作成
            grdWeekGroupMenu.Cols[0].Caption = "一日献立ID";
            // The bound column order (ID, date, name) sets these indexes, matching the order of
            // the DataTable columns.
            grdWeekGroupMenu.Cols[1].Caption = "年月日";
            grdWeekGroupMenu.Cols[2].Caption = "献立グループ名"; //グループ
            //列の広さを作成
            grdWeekGroupMenu.Cols[0].Width = 0;
            grdWeekGroupMenu.Cols[1].Width = 100;
            grdWeekGroupMenu.Cols[2].Width = 610;

            grdWeekGroupMenu.Cols[1].TextAlignFixed = TextAlignEnum.CenterCenter;  //タイトル表示位置
            grdWeekGroupMenu.Cols[1].TextAlignFixed = TextAlignEnum.CenterCenter;  //タイトル表示位置
            grdWeekGroupMenu.Cols[2].TextAlignFixed = TextAlignEnum.CenterCenter;  //タイトル表示位置

            // Column 0 stays in the grid but is hidden and zero width, because GetWeekMenuID still
            // reads the ID from it.
            grdWeekGroupMenu.Cols[0].Visible = false;
            // Row 0 is the header row and takes the "StyleOneDay" style defined in the grid's
            // StyleInfo resource.
            grdWeekGroupMenu.Rows[0].Style = grdWeekGroupMenu.Styles["StyleOneDay"];
        }

        #endregion

        #region イベント

        private void WeekMenuGroup_Load(object sender, EventArgs e)
        {

            // The first query uses today as the lower bound and MaxValue as the upper bound,
            // because the To box is cleared.
            weekDateFrom.Value = DateTime.Today;
            weekDateTo.Value = null;

            FillOneWeekMenuGrid(initFlgWeek);
        }

        private void btnWeekMenu_Click(object sender, EventArgs e)
        {
            GetWeekMenuID();
        }

        private void btnShow_Click(object sender, EventArgs e)
        {
            // Queries again with the current filters even when no filter has changed.
            FillOneWeekMenuGrid(true);
        }
        #endregion
    }
}
