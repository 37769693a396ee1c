/*
 * Maintains the company master. A grid on the left lists every company, and a panel on the right
 * edits the selected company. Selecting a grid row loads that company into the editors, or a blank
 * form for the "new entry" row at the top. Any edit sets IsModified, so the next row change asks
 * the user to confirm losing the edits. Register inserts or updates the company inside a DBService
 * transaction, Delete removes a company that is not in use, and both then rebuild the list. Each
 * rebuild re-sorts the list and resets the selection, which reloads the form through the
 * RowColChange handler.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using C1.Win.C1FlexGrid;

using AltaLor;
using AltaLor.Classes;
using AltaLor.Forms;

namespace MeisterManagement.UserControls
{
    public partial class CompanyManagement : UserControl
    {
        #region 定数

        /// <summary>
        /// 一覧エリアの表示行数
        /// </summary>
        private const int MaxShowCount = 33;

        #endregion

        #region コンストラクタ・デストラクタ

        /// <summary>
        /// The designer must build the controls before InitializeForm sets their properties and
        /// fills the prefecture list.
        /// </summary>
        public CompanyManagement()
        {
            InitializeComponent();

            InitializeForm();
        }

        #endregion

        #region イベント制御

        private void CompanyManagement_Load(object sender, System.EventArgs e)
        {
            // This replaces the row height of 19 that the designer sets.
            flexSearchList.Rows.DefaultSize = 30;
        }

        private void CompanyManagement_VisibleChanged(object sender, System.EventArgs e)
        {
            if (Visible)
            {
                // The list is rebuilt every time the control becomes visible. Passing 0 preselects
                // no company, so the top new-entry row ends up selected and the form is blank.
                SearchComapnyList(0);
            }
        }

        private void flexSearchList_BeforeRowColChange(object sender, C1.Win.C1FlexGrid.RangeEventArgs e)
        {
            C1.Win.C1FlexGrid.C1FlexGrid g = (C1.Win.C1FlexGrid.C1FlexGrid)sender;

            // Rows with no SortOrder are the blank padding rows added by AjustSearchList, so they
            // cannot be selected. Header rows fall below Rows.Fixed and skip this check.
            if ((e.NewRange.r1 >= g.Rows.Fixed) && (g.GetData(e.NewRange.r1, ColumnNameCompany.SortOrder) == null))
            {
                e.Cancel = true;
            }

            // This prompt also appears when the code itself moves the selection, for example in
            // SortSearchList. That is why callers clear IsModified before they rebuild the list.
            if (IsModified)
            {
                if (MessageBoxEx.Show("現在、編集中の業者情報が失われます。\r\n\r\nよろしいですか？",
                        MessageBoxButtons.OKCancel, MessageBoxIcon.Information, MessageBoxDefaultButton.Button2) == DialogResult.Cancel)
                {
                    e.Cancel = true;
                }
            }
        }

        private void flexSearchList_BeforeSort(object sender, C1.Win.C1FlexGrid.SortColEventArgs e)
        {
            // Redraw is switched off so that the two sort passes and the row reset inside
            // SortSearchList paint only once.
            flexSearchList.Redraw = false;
            SortSearchList(e.Order, e.Col);
            flexSearchList.Redraw = true;

            // The grid's own sort is cancelled because SortSearchList has already sorted. Without
            // this, the new-entry row would no longer be kept at the top.
            e.Cancel = true;
        }

        private void flexSearchList_BeforeScroll(object sender, C1.Win.C1FlexGrid.RangeEventArgs e)
        {
            C1.Win.C1FlexGrid.C1FlexGrid g = (C1.Win.C1FlexGrid.C1FlexGrid)sender;

            // Scrolling gives focus to the grid if it does not already have it.
            if ((ActiveControl == null) || (!ActiveControl.Equals(g)))
            {
                ActiveControl = g;
            }
        }

        private void flexSearchList_RowColChange(object sender, System.EventArgs e)
        {
            C1.Win.C1FlexGrid.C1FlexGrid g = (C1.Win.C1FlexGrid.C1FlexGrid)sender;

            // Row is below Rows.Fixed when SortSearchList sets it to -1, or when a header row is
            // hit. There is no company to load in either case.
            if (g.Row < g.Rows.Fixed)
            {
                return;
            }

            // A null CompanyId marks the new-entry row, which opens a blank form. Any other value
            // is the int stored by SearchComapnyList.
            if (g.GetData(g.Row, ColumnNameCompany.CompanyId) == null)
            {
                SearchComapnyData();
            }
            else
            {
                SearchComapnyData((int)g.GetData(g.Row, ColumnNameCompany.CompanyId));
            }
        }

        private void txtControl_TextChanged(object sender, System.EventArgs e)
        {
            // The three change handlers also fire when the code fills the controls.
            // SearchComapnyData and Clear therefore reset IsModified after they set the values.
            IsModified = true;
        }

        private void cmbControl_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            IsModified = true;
        }

        private void chkControl_CheckedChanged(object sender, System.EventArgs e)
        {
            IsModified = true;
        }

        private void btnRegist_Click(object sender, System.EventArgs e)
        {
            CompanyMaster c;

            if (MessageBoxEx.Show("業者情報を登録します。\r\n\r\nよろしいですか？",
                    MessageBoxButtons.OKCancel, MessageBoxIcon.Information, MessageBoxDefaultButton.Button2) == DialogResult.Cancel)
            {
                return;
            }

            // The transaction begins before the try block. Any exception from building, saving or
            // refreshing ends up in the catch, which rolls back.
            DBService.BeginTrans();

            c = new CompanyMaster();

            try
            {
                // 画面の値を設定する
                c.CompanyCode = txtCompanyCode.Text;
                c.CompanyName = txtCompanyName.Text;
                c.CompanyKana = txtCompanyKana.Text;
                c.PostNo = mskPostNo.Text;
                c.Address1 = cmbAddress.Text;
                c.Address2 = txtAddress.Text;
                c.IsSeller = chkSeller.Checked;
                c.IsProcessor = chkProcessor.Checked;
                c.IsImporter = chkImporter.Checked;
                c.IsManufacturer = chkManufacturer.Checked;
                c.ManufacturerNo = txtManufacturerNo.Text;
                c.Remarks = txtRemarks.Text;

                // For a new company the id is sent as 0. For an existing company the id is read
                // back from the read-only ID box, which SearchComapnyData filled with the number.
                if (IsNew)
                {
                    c.CompanyId = 0;
                    AltaLor.CompanyMasterManager.Insert(c);
                }
                else
                {
                    c.CompanyId = Convert.ToInt32(txtCompanyId.Text);
                    AltaLor.CompanyMasterManager.Update(c);
                }

                DBService.CommitTrans();

                MessageBoxEx.Show("業者情報を登録しました。",
                        MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);

                // IsModified is cleared before the refresh. Otherwise the selection change inside
                // SearchComapnyList would ask about losing edits that have just been saved.
                IsModified = false;

                // The saved company's row is reselected. If Insert leaves CompanyId at 0, no row
                // is reselected and the new-entry row stays selected.
                SearchComapnyList(c.CompanyId);
            }
            catch
            {
                DBService.RollbackTrans();

                MessageBoxEx.Show("業者情報の登録に失敗しました。",
                        MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            // This button is visible only for an existing company that CompanyMasterManager.Used
            // reports as unused, so txtCompanyId holds a number here.
            if (MessageBoxEx.Show("業者情報を削除します。\r\n\r\nよろしいですか？",
                    MessageBoxButtons.OKCancel, MessageBoxIcon.Information, MessageBoxDefaultButton.Button2) == DialogResult.Cancel)
            {
                return;
            }

            DBService.BeginTrans();

            try
            {
                // 業者情報の削除処理を行う
                CompanyMasterManager.Delete(Convert.ToInt32(txtCompanyId.Text));

                DBService.CommitTrans();

                MessageBoxEx.Show("業者情報を削除しました。",
                        MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);

                IsModified = false;

                // With no id, the list ends with the new-entry row selected and a blank form.
                SearchComapnyList();
            }
            catch
            {
                DBService.RollbackTrans();

                MessageBoxEx.Show("業者情報の削除に失敗しました。",
                        MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }
        }

        #endregion

        #region private メソッド

        /// <summary>
        /// 画面初期化
        /// </summary>
        private void InitializeForm()
        {
            // 業者ID使用不可、使用不可の背景色を設定
            txtCompanyId.Enabled = false;
            // The ID box is for display only. These colours keep it readable while it is disabled.
            txtCompanyId.DisabledBackColor = Color.AliceBlue;
            txtCompanyId.DisabledForeColor = Color.Gray;

            // 住所都道府県
            cmbAddress.Items.Add("");
            // The empty first item allows "no prefecture". The other 47 items follow.
            cmbAddress.Items.Add("北海道");
            cmbAddress.Items.Add("青森県");
            cmbAddress.Items.Add("岩手県");
            cmbAddress.Items.Add("宮城県");
            cmbAddress.Items.Add("秋田県");
            cmbAddress.Items.Add("山形県");
            cmbAddress.Items.Add("福島県");
            cmbAddress.Items.Add("茨城県");
            cmbAddress.Items.Add("栃木県");
            cmbAddress.Items.Add("群馬県");
            cmbAddress.Items.Add("埼玉県");
            cmbAddress.Items.Add("千葉県");
            cmbAddress.Items.Add("東京都");
            cmbAddress.Items.Add("神奈川県");
            cmbAddress.Items.Add("新潟県");
            cmbAddress.Items.Add("富山県");
            cmbAddress.Items.Add("石川県");
            cmbAddress.Items.Add("福井県");
            cmbAddress.Items.Add("山梨県");
            cmbAddress.Items.Add("長野県");
            cmbAddress.Items.Add("岐阜県");
            cmbAddress.Items.Add("静岡県");
            cmbAddress.Items.Add("愛知県");
            cmbAddress.Items.Add("三重県");
            cmbAddress.Items.Add("滋賀県");
            cmbAddress.Items.Add("京都府");
            cmbAddress.Items.Add("大阪府");
            cmbAddress.Items.Add("兵庫県");
            cmbAddress.Items.Add("奈良県");
            cmbAddress.Items.Add("和歌山県");
            cmbAddress.Items.Add("鳥取県");
            cmbAddress.Items.Add("島根県 ");
            cmbAddress.Items.Add("岡山県");
            cmbAddress.Items.Add("広島県");
            cmbAddress.Items.Add("山口県");
            cmbAddress.Items.Add("徳島県");
            cmbAddress.Items.Add("香川県");
            cmbAddress.Items.Add("愛媛県");
            cmbAddress.Items.Add("高知県");
            cmbAddress.Items.Add("福岡県");
            cmbAddress.Items.Add("佐賀県");
            cmbAddress.Items.Add("長崎県");
            cmbAddress.Items.Add("熊本県");
            cmbAddress.Items.Add("大分県");
            cmbAddress.Items.Add("宮崎県");
            cmbAddress.Items.Add("鹿児島県");
            cmbAddress.Items.Add("沖縄県");
        }

        /// <summary>
        /// 画面クリア
        /// </summary>
        private void Clear()
        {
            // コントロールの値をクリア
            txtCompanyId.Text = "";
            txtCompanyCode.Text = "";
            txtCompanyName.Text = "";
            txtCompanyKana.Text = "";
            mskPostNo.Text = "";
            txtAddress.Text = "";
            txtManufacturerNo.Text = "";
            txtRemarks.Text = "";

            // Unlike SearchComapnyData, this clears the combo by setting SelectedIndex to -1
            // rather than by setting its Text.
            cmbAddress.SelectedIndex = -1;

            chkSeller.Checked = false;
            chkProcessor.Checked = false;
            chkImporter.Checked = false;
            chkManufacturer.Checked = false;

            IsNew = true;
            IsUsed = false;
            IsModified = false;

            lblUsed.Visible = IsUsed;
            // The delete button only shows for existing, unused data, so after Clear it is always
            // hidden.
            btnDelete.Visible = (!IsNew && !IsUsed);
        }

        /// <summary>
        /// 入力エリア データ検索
        /// </summary>
        /// <param name="companyId">業者ID</param>
        private void SearchComapnyData(int companyId = 0)
        {
            CompanyMaster d;

            // Zero is the "no company" value passed for the new-entry row. It gives an empty
            // CompanyMaster and a centred placeholder in the ID box.
            if (companyId == 0)
            {
                IsNew = true;
                IsUsed = false;

                d = new CompanyMaster();

                txtCompanyId.ContentAlignment = ContentAlignment.MiddleCenter;
                txtCompanyId.Text = "(新規登録)";
            }
            else
            {
                IsNew = false;
                // IsUsed drives both the red warning label and whether the delete button is shown.
                IsUsed = CompanyMasterManager.Used(companyId);

                d = CompanyMasterManager.GetCompanyMasterData(companyId);

                txtCompanyId.ContentAlignment = ContentAlignment.MiddleLeft;
                txtCompanyId.Text = d.CompanyId.ToString();
            }

            lblUsed.Visible = IsUsed;
            btnDelete.Visible = (!IsNew && !IsUsed);

            // コントロールの値を設定
            txtCompanyCode.Text = d.CompanyCode;
            txtCompanyName.Text = d.CompanyName;
            txtCompanyKana.Text = d.CompanyKana;
            mskPostNo.Text = d.PostNo;
            txtAddress.Text = d.Address2;
            txtManufacturerNo.Text = d.ManufacturerNo;
            txtRemarks.Text = d.Remarks;

            // The combo is a DropDownList, so Address1 is applied through Text, which picks the
            // item with that text.
            cmbAddress.Text = d.Address1; // 住所１は値をセットする

            chkSeller.Checked = d.IsSeller;
            chkProcessor.Checked = d.IsProcessor;
            chkImporter.Checked = d.IsImporter;
            chkManufacturer.Checked = d.IsManufacturer;

            // Filling the controls above raised the change handlers, so the form is marked
            // unmodified only after all values are set.
            IsModified = false;
        }

        /// <summary>
        /// 一覧エリア　データ検索
        /// </summary>
        /// <param name="companyId">選択状態にする業者ID</param>
        private void SearchComapnyList(int companyId = 0)
        {
            List<CompanyMaster> list;

            list = CompanyMasterManager.GetCompanyMasterList();

            flexSearchList.Redraw = false;

            // Cutting Count back to Rows.Fixed removes all data and padding rows but keeps the
            // header.
            flexSearchList.Rows.Count = flexSearchList.Rows.Fixed;

            // 先頭行は新規登録用の行を追加
            Row r = flexSearchList.Rows.Add();

            // The SortOrder values 2 (new entry) and 1 (data) let SortSearchList keep the
            // new-entry row above every company after any column sort. Padding rows have no value.
            r[ColumnNameCompany.SortOrder] = 2;                 // 並び替え用
            r[ColumnNameCompany.CompanyId] = null;              // 業者Id
            r[ColumnNameCompany.CompanyCode] = "";              // 業者コード
            r[ColumnNameCompany.CompanyName] = "（新規登録）";  // 業者名
            r[ColumnNameCompany.PostNo] = "";                   // 郵便番号
            r[ColumnNameCompany.Address] = "";                  // 住所

            for (int i = 0; i < list.Count; i++)
            {
                r = flexSearchList.Rows.Add();

                r[ColumnNameCompany.SortOrder] = 1;                 // 並び替え用
                r[ColumnNameCompany.CompanyId] = list[i].CompanyId; // 業者Id
                r[ColumnNameCompany.CompanyCode] = list[i].CompanyCode; // 業者コード
                r[ColumnNameCompany.CompanyName] = list[i].CompanyName; // 業者名
                r[ColumnNameCompany.PostNo] = list[i].PostNo;           // 郵便番号
                // The list shows both address parts joined with no separator.
                r[ColumnNameCompany.Address] = list[i].Address1 + list[i].Address2; // 住所
            }

            // AjustSearchList already sorts, and SortSearchList runs again after it. Each sort
            // resets the selection to the first row below the header.
            AjustSearchList();

            SortSearchList();

            // 指定があれば対象業者Idの行を選択状態にする
            if (companyId > 0)
            {
                // This runs after the sorting, because each sort moves the selection back to the
                // top row.
                SelectComapnyListRow(companyId);
            }

            flexSearchList.Redraw = true;
        }

        /// <summary>
        /// 一覧エリア　指定のPKのデータを選択状態にする
        /// </summary>
        /// <param name="companyId">業者ID</param>
        private void SelectComapnyListRow(int companyId)
        {
            foreach (Row r in flexSearchList.Rows)
            {
                // Header, new-entry and padding rows hold no CompanyId and are skipped. Equals
                // compares the boxed int in the cell with the given id. Setting Row raises
                // RowColChange, which loads that company into the form.
                if ((r[ColumnNameCompany.CompanyId] != null) && (r[ColumnNameCompany.CompanyId].Equals(companyId)))
                {
                    flexSearchList.Row = r.Index;
                    break;
                }
            }
        }

        /// <summary>
        /// 一覧エリア 並び替え
        /// </summary>
        private void SortSearchList()
        {
            // By default the list sorts ascending by company id.
            SortSearchList(C1.Win.C1FlexGrid.SortFlags.Ascending, flexSearchList.Cols.IndexOf(ColumnNameCompany.CompanyId));
        }

        /// <summary>
        /// 一覧エリア 並び替え
        /// </summary>
        /// <param name="order">並び順</param>
        /// <param name="col">列</param>
        private void SortSearchList(C1.Win.C1FlexGrid.SortFlags order, int col)
        {
            flexSearchList.Sort(order, col);
            // The second pass by SortOrder descending moves the new-entry row (2) ahead of the
            // data rows (1). ShowSortAt then shows the arrow for the user's column rather than
            // SortOrder.
            flexSearchList.Sort(C1.Win.C1FlexGrid.SortFlags.Descending, flexSearchList.Cols.IndexOf(ColumnNameCompany.SortOrder));
            flexSearchList.ShowSortAt(order, col);

            // Setting -1 first makes assigning the top row a real change, even if that row was
            // already selected. This raises RowColChange, which reloads the form for the new-entry
            // row.
            flexSearchList.Row = -1;
            flexSearchList.Row = flexSearchList.Rows.Fixed;
        }

        /// <summary>
        /// 一覧エリアの行数調整
        /// </summary>
        private void AjustSearchList()
        {
            // Blank rows are added until MaxShowCount rows fit below the header. For example, with
            // one fixed row and 10 companies there are 12 rows, which are padded to 34. Larger
            // lists are left as they are.
            if (flexSearchList.Rows.Count < flexSearchList.Rows.Fixed + MaxShowCount)
            {
                flexSearchList.Rows.Count = (flexSearchList.Rows.Fixed + MaxShowCount);
            }

            SortSearchList();
        }

        #endregion

        #region プロパティ

        /// <summary>
        /// 新規データ区分（True：新規、False：編集）を取得
        /// </summary>
        private bool IsNew { get; set; }

        /// <summary>
        /// 使用判定（True：使用されている、False：使用されていない）を取得
        /// </summary>
        private bool IsUsed { get; set; }

        /// <summary>
        /// 編集判定（True：編集されている、False：編集されていない）を取得
        /// </summary>
        private bool IsModified { get; set; }

        #endregion

        #region 一覧エリアの列名

        /// <summary>
        /// 一覧エリアの列名
        /// </summary>
        private class ColumnNameCompany
        {
            /// <summary>
            /// These names must match the column names defined in the grid's ColumnInfo resource.
            /// Rows are indexed by these names.
            /// </summary>
            public const string SortOrder = "SortOrder";
            public const string CompanyId = "CompanyId";
            public const string CompanyCode = "CompanyCode";
            public const string CompanyName = "CompanyName";
            public const string PostNo = "PostNo";
            public const string Address = "Address";
        }

        #endregion
    }

}
