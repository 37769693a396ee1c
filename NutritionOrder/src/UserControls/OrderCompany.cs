/*
 * Edits two sets of records for the current group: the own-company profile and the supplier list.
 * The supplier list appears in a grid with a detail form beside it. The first time the control
 * becomes visible, it fills three lookup combos from AllCodeTable and loads both record sets
 * through the data managers, keyed by GroupCode (taken from NMService.isGroupId). The supplier
 * detail form is filled from a grid click, the search dialog or the New button. Register and
 * Delete write through CompanyDataManager, reload the grid and set NMService change flags so other
 * screens know to refresh. Saving the own company pushes its fraction, scrappage and decimal
 * settings into NMService, and the export and import buttons move order cost data through an .mdb
 * file via OrderInOutManager.
 */
#region

using NutritionOrder.BLogic;
using NutritionOrder.BObject;
using NutritionOrder.Forms;
using NutritionService.Classes;
using NutritionService.Enums;
using NutritionService.Forms;
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Text.RegularExpressions;
using NutritionControls.UserControlClasses;

#endregion

namespace NutritionOrder.UserControls
{
    public partial class OrderCompany : UserControl
    {
        #region -- プロパティ --
        /// <summary>
        /// ワンアイテムメニュー（冒頭の星）
        /// </summary>
        string oneItemMenuNameStar = FoodMenuPlannerMealService.oneItemMenuNameStar;
        #endregion

        #region -- フィールド --
        /// <summary>
        /// 読込済みか
        /// </summary>
        private bool isLoad;
        /// <summary>
        /// グリッド仕入業者リスト行数
        /// </summary>
        private int grdCompanyRowsCount = 14;
        /// <summary>
        /// グループコード
        /// </summary>
        private string GroupCode = NMService.isGroupId;
        /// <summary>
        /// 保存名を付けて
        /// </summary>
        private SaveFileDialog sfd = null;
        #endregion

        #region -- コンストラクタ --
        /// <summary>
        /// Only builds the controls and prepares the empty grid; no data is read here, because
        /// loading is deferred to the first VisibleChanged.
        /// </summary>
        public OrderCompany()
        {
            // Must run before GrdCompanySetting, which reads grdCompany's row count and named
            // styles created by the designer code.
            InitializeComponent();
            // Pads the grid to grdCompanyRowsCount rows (header included) and applies the striped
            // styles, so the empty grid already looks like a list.
            GrdCompanySetting();
        }
        #endregion

        #region -- イベント --
        //--------------------------------
        // 表示切替時
        //--------------------------------
        private void OrderCompany_VisibleChanged(object sender, EventArgs e)
        {
            // Loads data only on the first show: isLoad is set below and also by a successful
            // import, so later hide/show cycles keep the user's unsaved edits.
            if (this.Visible && !isLoad)
            {
                // The combos are filled before SetOwnCompanyData so that assigning SelectedValue
                // has items to match against.
                FillComboFractions();
                FillComboScrappageRate();
                FillComboDecimalPoint();

                // Own-company data is read before the supplier list; both use the group code
                // captured when the control was created.
                OwnCompanyData ownCompanyData = OwnCompanyDataManager.GetItem(GroupCode);
                SetOwnCompanyData(ownCompanyData);
                List<CompanyData> companyData = CompanyDataManager.GetList(GroupCode);
                SetCompanyList(companyData);

                // Marking the control as loaded after both reads means an exception in either read
                // leaves isLoad false, so the next show tries again.
                isLoad = true;

                if (NMService.isOrderIO)
                {
                    btnOrderOutput.Visible = false;
                    btnOrderInput.Visible = false;
                }
                else
                {
                    btnOrderOutput.Visible = false;
                    btnOrderInput.Visible = false;
                }
            }
        }
        //--------------------------------
        // 業者データクリア（業者削除時）
        //--------------------------------
        private void CompanyDataClear()
        {
            // Used after a successful delete; emptying txtCompanyID makes ErrCheck return false
            // silently, so Register does nothing until New or a grid row supplies an ID.
            txtCompanyID.Text = "";
            txtCompanyName.Text = "";
            txtPostName.Text = "";
            txtChargeName.Text = "";
            txtZipCode.Text = "";
            txtPref.Text = "";
            txtAddress1.Text = "";
            txtAddress2.Text = "";
            txtTel.Text = "";
            txtFax.Text = "";
            txtEmail.Text = "";
            txtRemarks.Text = "";
        }
        //--------------------------------
        // 端数計算リスト表示
        //--------------------------------
        private void FillComboFractions()
        {
            // Each Fill method queries only while its combo is empty, so calling it again on the
            // first show or after an import never duplicates items.
            if (cmbFractions.Items.Count != 0)
            {
                return;
            }

            // Reads the Id/Name pairs whose code kind is 'taxcalc', ordered by Id;
            // SetOwnCompanyData later selects among them through the stored TaxCalc value.
            string sql = "SELECT Id, Name " +
                "FROM AllCodeTable " +
                "WHERE CodeKbn = 'taxcalc' " +
                "ORDER BY id";

            // DBService.FillCombo loads the query result into the combo.
            DBService.FillCombo(cmbFractions, sql);
        }
        //--------------------------------
        // 廃棄率リスト表示
        //--------------------------------
        private void FillComboScrappageRate()
        {
            if (cmbScrappageRate.Items.Count != 0)
            {
                return;
            }

            // Same pattern as the fractions list, using the 'scrappage' code kind; its selection
            // is compared with ScrappageFlag.
            string sql = "SELECT Id, Name " +
                "FROM AllCodeTable " +
                "WHERE CodeKbn = 'scrappage' " +
                "ORDER BY Id";

            DBService.FillCombo(cmbScrappageRate, sql);
        }
        //--------------------------------
        // 原価計算小数点リスト表示
        //--------------------------------
        private void FillComboDecimalPoint()
        {
            if (cmbDecimalPoint.Items.Count != 0)
            {
                return;
            }

            // Same pattern again with the 'decimalpoint' code kind; its selection is compared with
            // DecimalPoint.
            string sql = "SELECT Id, Name " +
                "FROM AllCodeTable " +
                "WHERE CodeKbn = 'decimalpoint' " +
                "ORDER BY Id";

            DBService.FillCombo(cmbDecimalPoint, sql);
        }

        //--------------------------------
        // 仕入業者リストの初期設定
        //--------------------------------
        private void GrdCompanySetting()
        {
            // Only grows the grid: if SetCompanyList already made more rows for a long list, they
            // are kept. For example, 20 suppliers give 21 rows, which stay at 21.
            if (grdCompany.Rows.Count < grdCompanyRowsCount)
            {
                grdCompany.Rows.Count = grdCompanyRowsCount;
            }

            // Puts the current row on the first data row; row 0 is the header.
            grdCompany.Row = 1;
            // グリッドのスタイルを白黒表示します。
            for (int i = 1; i < grdCompany.Rows.Count; i++)
            {
                // Odd rows get "Alternate" and even rows get "Normal" (rows 1, 3, 5 alternate,
                // rows 2, 4 normal), and the header row 0 is never restyled.
                if (i % 2 > 0)
                {
                    grdCompany.Rows[i].Style = grdCompany.Styles["Alternate"];
                }
                else
                {
                    grdCompany.Rows[i].Style = grdCompany.Styles["Normal"];
                }
                // Each data row is set to 19 pixels, overriding the designer's default size of 18.
                grdCompany.Rows[i].Height = 19;
            }
        }
        //--------------------------------
        // 自社登録ボタン押下時
        //--------------------------------
        private void btnOwnRegist_Click(object sender, EventArgs e)
        {
            //------------------------
            // 入力チェック
            //------------------------
            if (!OwnErrCheck())
            {
                // OwnErrCheck has already shown the message and moved focus, so this simply stops.
                return;
            }

            //------------------------
            // 確認メッセージ
            //------------------------
            if (!DisplayMessage.ShowDialogMessage(0, "C3050", MessageType.確認))
            {
                // Answering no to the confirmation leaves the form exactly as edited.
                return;
            }

            //------------------------
            // 登録
            //------------------------
            OwnCompanyData ownCompanyData = GetOwnCompanyData();
            // A null result from SaveData counts as failure, so the message, the reload and the
            // NMService update below are all skipped.
            if (OwnCompanyDataManager.SaveData(GroupCode, ownCompanyData) == null)
            {
                return;
            }

            // Success message, shown before the reload.
            DisplayMessage.ShowDialogMessage(0, "I2000", MessageType.参照);

            //------------------------
            // 自社データ取得
            //------------------------
            ownCompanyData = OwnCompanyDataManager.GetItem(GroupCode);
            // Reloading from the database makes the form show the values as they were stored
            // rather than as they were typed.
            SetOwnCompanyData(ownCompanyData);

            //------------------------
            // 会社情報
            // （原価計算用に端数計算、廃棄率登録）
            //------------------------
            NMService.TaxCalcKbn = ownCompanyData.TaxCalc;
            // These settings are copied into shared NMService state only after the reload, so cost
            // calculations elsewhere use the saved values; TaxCalcKbn is updated on the line
            // above.
            NMService.DecimalPoint = ownCompanyData.DecimalPoint;
            NMService.Scrappage = ownCompanyData.ScrappageFlag;
        }
        //--------------------------------
        // 自社情報表示
        //--------------------------------
        private void SetOwnCompanyData(OwnCompanyData ownCompanyData)
        {
            // Copies every stored field into the right-hand panel; the three combos are set by
            // SelectedValue, which ties them to the Id column of their lookup rows.
            txtOwnCompanyName.Text = ownCompanyData.CompanyName;
            txtOwnPostName.Text = ownCompanyData.BuName;
            txtOwnChargeName.Text = ownCompanyData.TanName;
            txtOwnZipCode.Text = ownCompanyData.PostNo;
            txtOwnPref.Text = ownCompanyData.KenName;
            txtOwnAddress1.Text = ownCompanyData.Adr;
            txtOwnAddress2.Text = ownCompanyData.BuilName;
            txtOwnTel.Text = ownCompanyData.Tel;
            txtOwnFax.Text = ownCompanyData.Fax;
            txtOwnEmail.Text = ownCompanyData.Mail;
            txtOwnRemarks.Text = ownCompanyData.Bikou;
            // The combos only show a selection if the lookup lists are already filled, which is
            // why every caller runs the Fill methods first.
            cmbFractions.SelectedValue = ownCompanyData.TaxCalc;
            cmbScrappageRate.SelectedValue = ownCompanyData.ScrappageFlag;
            cmbDecimalPoint.SelectedValue = ownCompanyData.DecimalPoint;
        }
        //--------------------------------
        // 自社情報取得
        //--------------------------------
        private OwnCompanyData GetOwnCompanyData()
        {
            // Builds a new object from the form. Every text is trimmed and passed through
            // StringService.SQLInjection before it is stored.
            OwnCompanyData ownCompanyData = new OwnCompanyData();

            ownCompanyData.CompanyName = StringService.SQLInjection(txtOwnCompanyName.Text.Trim());
            ownCompanyData.BuName = StringService.SQLInjection(txtOwnPostName.Text.Trim());
            ownCompanyData.TanName = StringService.SQLInjection(txtOwnChargeName.Text.Trim());
            ownCompanyData.PostNo = StringService.SQLInjection(txtOwnZipCode.Text.Trim());
            ownCompanyData.KenName = StringService.SQLInjection(txtOwnPref.Text.Trim());
            ownCompanyData.Adr = StringService.SQLInjection(txtOwnAddress1.Text.Trim());
            ownCompanyData.BuilName = StringService.SQLInjection(txtOwnAddress2.Text.Trim());
            ownCompanyData.Tel = StringService.SQLInjection(txtOwnTel.Text.Trim());
            ownCompanyData.Fax = StringService.SQLInjection(txtOwnFax.Text.Trim());
            ownCompanyData.Mail = StringService.SQLInjection(txtOwnEmail.Text.Trim());
            ownCompanyData.Bikou = StringService.SQLInjection(txtOwnRemarks.Text.Trim());
            // TaxCalc and ScrappageFlag are assigned only when the selected value is numeric;
            // otherwise they keep whatever value a new OwnCompanyData starts with.
            if (NMService.IsNumeric(cmbFractions.SelectedValue.ToString()))
            {
                ownCompanyData.TaxCalc = Convert.ToInt32(cmbFractions.SelectedValue);
            }
            if (NMService.IsNumeric(cmbScrappageRate.SelectedValue.ToString()))
            {
                ownCompanyData.ScrappageFlag = Convert.ToInt32(cmbScrappageRate.SelectedValue);
            }

            // CostCalc is not on the form, so it is read from the database. The connection is
            // opened around that read and disposed only when GetConnection returned true.
            bool isConnected = DBService.GetConnection();
            ownCompanyData.CostCalc = DBOrderService.GetCostCalcFlg();
            if (isConnected) DBService.DisposeConnection();

            //原価計算小数点
            ownCompanyData.DecimalPoint = Convert.ToInt32(cmbDecimalPoint.SelectedValue);

            // DecimalPoint is converted directly with Convert.ToInt32, with no numeric check like
            // the two combos above.
            return ownCompanyData;
        }
        //--------------------------------
        // 業者情報表示
        //--------------------------------
        private void SetCompanyList(List<CompanyData> companyData)
        {
            // Cuts the grid back to the header row, which discards old data, and then sizes it for
            // the new list. With 5 suppliers the grid gets 14 rows (5 filled, 8 blank); with 20
            // suppliers it gets 21 rows.
            grdCompany.Rows.Count = 1;

            //業者数分の行を確保する
            if (companyData.Count >= grdCompanyRowsCount)
            {
                //１行目はヘッダ行なので＋１
                grdCompany.Rows.Count = companyData.Count + 1;
            }
            else
            {
                grdCompany.Rows.Count = grdCompanyRowsCount;
            }

            // Data starts at row 1 because row 0 is the header.
            int rowIndex = 1;
            foreach (CompanyData d in companyData)
            {
                // The column keys must match the column names loaded from the resource ColumnInfo.
                // SetCompanyData(int) reads the same keys back.
                grdCompany.Rows[rowIndex]["ShireId"] = d.ShireId.ToString();
                grdCompany.Rows[rowIndex]["ShireName"] = d.ShireName;
                grdCompany.Rows[rowIndex]["BuName"] = d.BuName;
                grdCompany.Rows[rowIndex]["TanName"] = d.TanName;
                grdCompany.Rows[rowIndex]["PostNo"] = d.PostNo;
                grdCompany.Rows[rowIndex]["KenName"] = d.KenName;
                grdCompany.Rows[rowIndex]["Adr"] = d.Adr;
                grdCompany.Rows[rowIndex]["BuilName"] = d.BuilName;
                grdCompany.Rows[rowIndex]["Tel"] = d.Tel;
                grdCompany.Rows[rowIndex]["Fax"] = d.Fax;
                grdCompany.Rows[rowIndex]["Mail"] = d.Mail;
                grdCompany.Rows[rowIndex]["Bikou"] = d.Bikou;

                rowIndex++;
            }

            // Restyles the grid, because changing the row count adds rows that have no stripe
            // style or height yet.
            GrdCompanySetting();
        }
        //--------------------------------
        // 業者情報表示
        //--------------------------------
        private void SetCompanyData(int row)
        {
            // Fills the detail form from a grid row by calling ToString on each named cell. Only
            // grdCompany_Click calls it, after checking that the ShireId cell is present.
            txtCompanyID.Text = grdCompany.Rows[row]["ShireId"].ToString();
            txtCompanyName.Text = grdCompany.Rows[row]["ShireName"].ToString();
            txtPostName.Text = grdCompany.Rows[row]["BuName"].ToString();
            txtChargeName.Text = grdCompany.Rows[row]["TanName"].ToString();
            txtZipCode.Text = grdCompany.Rows[row]["PostNo"].ToString();
            txtPref.Text = grdCompany.Rows[row]["KenName"].ToString();
            txtAddress1.Text = grdCompany.Rows[row]["Adr"].ToString();
            txtAddress2.Text = grdCompany.Rows[row]["BuilName"].ToString();
            txtTel.Text = grdCompany.Rows[row]["Tel"].ToString();
            txtFax.Text = grdCompany.Rows[row]["Fax"].ToString();
            txtEmail.Text = grdCompany.Rows[row]["Mail"].ToString();
            txtRemarks.Text = grdCompany.Rows[row]["Bikou"].ToString();
        }
        //--------------------------------
        // 業者情報表示
        //--------------------------------
        private void SetCompanyData(CompanyData companyData)
        {
            // Overload used for an unsaved new record (New button) or a search result, where the
            // data comes from an object rather than the grid.
            txtCompanyID.Text = companyData.ShireId.ToString();
            txtCompanyName.Text = companyData.ShireName;
            txtPostName.Text = companyData.BuName;
            txtChargeName.Text = companyData.TanName;
            txtZipCode.Text = companyData.PostNo;
            txtPref.Text = companyData.KenName;
            txtAddress1.Text = companyData.Adr;
            txtAddress2.Text = companyData.BuilName;
            txtTel.Text = companyData.Tel;
            txtFax.Text = companyData.Fax;
            txtEmail.Text = companyData.Mail;
            txtRemarks.Text = companyData.Bikou;
        }
        //--------------------------------
        // 業者情報取得
        //--------------------------------
        private CompanyData GetCompanyData()
        {
            // Mirrors GetOwnCompanyData for a supplier: texts are trimmed and filtered, and the ID
            // is converted with NMService.ConvertToInt.
            CompanyData data = new CompanyData();

            data.ShireId = NMService.ConvertToInt(txtCompanyID.Text.Trim());
            data.ShireName = StringService.SQLInjection(txtCompanyName.Text.Trim());
            data.BuName = StringService.SQLInjection(txtPostName.Text.Trim());
            data.TanName = StringService.SQLInjection(txtChargeName.Text.Trim());
            data.PostNo = StringService.SQLInjection(txtZipCode.Text.Trim());
            data.KenName = StringService.SQLInjection(txtPref.Text.Trim());
            data.Adr = StringService.SQLInjection(txtAddress1.Text.Trim());
            data.BuilName = StringService.SQLInjection(txtAddress2.Text.Trim());
            data.Tel = StringService.SQLInjection(txtTel.Text.Trim());
            data.Fax = StringService.SQLInjection(txtFax.Text.Trim());
            data.Mail = StringService.SQLInjection(txtEmail.Text.Trim());
            data.Bikou = StringService.SQLInjection(txtRemarks.Text.Trim());

            return data;
        }
        //--------------------------------
        // 業者入力チェック
        //--------------------------------
        private bool ErrCheck()
        {
            // With no ID loaded there is nothing to save, so this returns false without showing
            // any message.
            if (txtCompanyID.Text.Trim().Length == 0)
            {
                return false;
            }
            //仕入先名（必須）
            if (txtCompanyName.Text.Trim().Length == 0)
            {
                // The supplier name is required.
                DisplayMessage.ShowDialogMessage(0, "I3052", MessageType.参照);
                txtCompanyName.Focus();
                return false;
            }

            //同じ仕入先名は登録不可
            if (CompanyDataManager.GetCountByName(GroupCode, txtCompanyName.Text.Trim(), Convert.ToInt32(txtCompanyID.Text)) > 0)
            {
                // Reached when another record in the group already uses this name; the current ID
                // is passed so the record being edited does not count against itself.
                DisplayMessage.ShowDialogMessage(0, "I3086", MessageType.参照);
                txtCompanyName.Focus();
                return false;
            }

            //仕入先名の使用禁止文字チェック（Excel,PDF仕入先別帳票）
            Regex r = new Regex(@"['|:|?|*|/|’|：|？|＊|／|￥|［|］]+");
            // マッチするか調べる  
            if (r.Match(txtCompanyName.Text).Success)
            {
                // The bracketed set matches a name containing any single listed ASCII or
                // full-width symbol. The '|' separators inside the brackets are themselves members
                // of the set, so a pipe is also rejected.
                DisplayMessage.ShowDialogMessage(0, "I3181", MessageType.参照);
                txtCompanyName.Focus();
                return false;
            }
            // マッチするか調べる  
            if (txtCompanyName.Text.IndexOf("\\") >= 0 ||      //"\",
                txtCompanyName.Text.IndexOf("[") >= 0 ||       //"[",
                txtCompanyName.Text.IndexOf("]") >= 0)         //"]"
            {
                // Backslash and ASCII square brackets are checked separately with IndexOf and
                // produce the same message as the pattern check above.
                DisplayMessage.ShowDialogMessage(0, "I3181", MessageType.参照);

                txtCompanyName.Focus();
                return false;
            }

            // The name is present, unique and free of the blocked characters.
            return true;
        }
        //--------------------------------
        // 自社入力チェック
        //--------------------------------
        private bool OwnErrCheck()
        {
            //仕入先名（必須）
            if (txtOwnCompanyName.Text.Trim().Length == 0)
            {
                // The company name is the only required own-company field.
                DisplayMessage.ShowDialogMessage(0, "I3053", MessageType.参照);
                txtOwnCompanyName.Focus();
                return false;
            }

            return true;
        }
        //--------------------------------
        // 自社取消ボタン押下時
        //--------------------------------
        private void btnOwnCancel_Click(object sender, EventArgs e)
        {
            // Cancel throws away the panel's edits by reloading the stored record; it does not
            // update NMService.
            OwnCompanyData ownCompanyData = OwnCompanyDataManager.GetItem(GroupCode);
            SetOwnCompanyData(ownCompanyData);
        }
        //--------------------------------
        // 業者新規ボタン押下時
        //--------------------------------
        private void btnNew_Click(object sender, EventArgs e)
        {
            // New only reserves an ID from GetNewID and shows an empty form; nothing is written
            // until Register.
            CompanyData data = new CompanyData();
            data.ShireId = CompanyDataManager.GetNewID(GroupCode);

            SetCompanyData(data);
        }
        //--------------------------------
        // 業者リスト選択時
        //--------------------------------
        private void grdCompany_Click(object sender, EventArgs e)
        {
            // Clicks on blank padding rows (null or empty ShireId) are ignored, so the detail form
            // keeps its current content.
            if (grdCompany.Rows[grdCompany.Row]["ShireId"] != null &&
                grdCompany.Rows[grdCompany.Row]["ShireId"].ToString().Length != 0)
            {
                SetCompanyData(grdCompany.Row);
            }
        }
        //--------------------------------
        // 業者登録ボタン押下時
        //--------------------------------
        private void btnRegist_Click(object sender, EventArgs e)
        {
            // The current cursor is saved here so it can be restored once saving finishes.
            Cursor cur = System.Windows.Forms.Cursor.Current;
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

            //------------------------
            // 入力チェック
            //------------------------
            if (!ErrCheck())
            {
                // ErrCheck has already reported the problem, or silently rejected an empty ID.
                return;
            }

            //------------------------
            // 確認メッセージ
            //------------------------
            if (!DisplayMessage.ShowDialogMessage(0, "C3051", MessageType.確認))
            {
                // Answering no to the confirmation stops the save.
                return;
            }

            //------------------------
            // 登録
            //------------------------
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

            CompanyData companyData = GetCompanyData();
            // A null result from Save counts as failure and stops before the reload and the flags.
            if (CompanyDataManager.Save(GroupCode, companyData) == null)
            {
                return;
            }

            // Reloads with GetList, the full list, whatever the state of chkPlural.
            List<CompanyData> list = CompanyDataManager.GetList(GroupCode);
            SetCompanyList(list);

            // These flags mark the order, order cost, nutrition planning and order history screens
            // as out of date so they reload supplier data.
            NMService.isOrderChanged = true;            //受注情報
            NMService.isOrderSettingChanged = true;     //発注原価
            NMService.isNutritionOrderChanged = true;   //栄養企画
            NMService.isOrderHistoryChanged = true;     //発注履歴

            // Restores the cursor saved at the start before the success message.
            System.Windows.Forms.Cursor.Current = cur;  //カーソルを戻す

            DisplayMessage.ShowDialogMessage(0, "I2000", MessageType.参照);
        }
        //--------------------------------
        // 業者削除ボタン押下時
        //--------------------------------
        private void btnDelete_Click(object sender, EventArgs e)
        {
            // The current cursor is saved here so it can be restored after a successful delete.
            Cursor cur = System.Windows.Forms.Cursor.Current;
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

            CompanyData companyData = GetCompanyData();
            // ShireId 0 means no supplier is loaded in the form, so there is nothing to delete.
            if (companyData.ShireId == 0)
            {
                return;
            }

            //------------------------
            // 確認メッセージ
            //------------------------
            if (!DisplayMessage.ShowDialogMessage(0, "C3054", MessageType.確認))
            {
                // Answering no to the confirmation cancels the delete.
                return;
            }

            //受注情報に使われているかチェック
            if (OrderedFoodsDataManager.GetOrderCount(companyData.ShireId) > 0)
            {
                // A supplier still counted by OrderedFoodsDataManager.GetOrderCount is not
                // deleted; a warning is shown instead.
                DisplayMessage.ShowDialogMessage(0, "I3180", MessageType.警告);
                return;
            }

            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            // A false result from Delete stops before the grid refresh and the flags.
            if (!CompanyDataManager.Delete(GroupCode, companyData.ShireId))
            {
                return;
            }

            List<CompanyData> list = CompanyDataManager.GetList(GroupCode);
            SetCompanyList(list);

            // Unlike Register, deleting does not set isOrderChanged.
            NMService.isOrderSettingChanged = true;     //発注原価
            NMService.isNutritionOrderChanged = true;   //栄養企画
            NMService.isOrderHistoryChanged = true;     //発注履歴

            System.Windows.Forms.Cursor.Current = cur;  //カーソルを戻す

            // The form is cleared after the grid reload, so it no longer shows the deleted
            // supplier.
            CompanyDataClear();
            DisplayMessage.ShowDialogMessage(0, "I2003", MessageType.参照);
        }
        //--------------------------------
        // 複数〇チェック
        //--------------------------------
        private void chkPlural_CheckedChanged(object sender, EventArgs e)
        {
            // Switches the grid between GetListPlural (when checked) and the full GetList (when
            // unchecked), showing a wait cursor during the query.
            System.Windows.Forms.Cursor cur = System.Windows.Forms.Cursor.Current;
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

            List<CompanyData> companyData = null;
            if (chkPlural.Checked)
            {
                companyData = CompanyDataManager.GetListPlural(GroupCode);
                SetCompanyList(companyData);
            }
            else
            {
                companyData = CompanyDataManager.GetList(GroupCode);
                SetCompanyList(companyData);
            }

            System.Windows.Forms.Cursor.Current = cur;  //カーソルを戻す
        }
        //--------------------------------
        // 検索ボタン押下時
        //--------------------------------
        private void btnSearch_Click(object sender, EventArgs e)
        {
            // 条件指定画面表示
            OrderCompanySearch f = new OrderCompanySearch(GroupCode);
            // Opens the search as a modal dialog, so the code below runs only after it closes.
            f.ShowDialog();

            // A ShireId above 0 means the dialog returned a supplier, which is then shown in the
            // form. The dialog is disposed either way.
            if (0 < f.SelectCompany.ShireId)
            {
                // 状況再表示
                SetCompanyData(f.SelectCompany);
            }
            f.Dispose();
        }
        //--------------------------------
        // 計測日数、年齢、区分テキスト入力時
        //--------------------------------
        private void txtTax_KeyPress(object sender, KeyPressEventArgs e)
        {
            // KeyChar codes 48–57 are '0'–'9' and 8 is Backspace. For example, 'a' (97) is marked
            // handled and dropped; Backspace is first marked handled by the range check and then
            // unmarked below, so it gets through.
            int s = e.KeyChar;

            // 0～9とBackspace以外は文字入力を受け付けないという処理
            if (s < 48 || 57 < s)
                e.Handled = true;

            if (s == 8) e.Handled = false;
        }
        //--------------------------------
        // 計測日数、年齢、区分テキスト入力時
        //--------------------------------
        private void txtTax_KeyUp(object sender, KeyEventArgs e)
        {
            // Marks as handled every key code outside NumPad2..NumPad9 (98–105 in the Keys
            // enumeration).
            int k = (int)e.KeyCode;

            // 98～105
            // [Numpad2]..[Numpad9]
            if (k < (int)Keys.NumPad2 || (int)Keys.NumPad9 < k)
                e.Handled = true;
        }

        #region 発注原価出力
        //--------------------------------
        // 発注原価出力
        //--------------------------------
        private void btnOrderOutput_Click(object sender, EventArgs e)
        {
            // Export flow: the user picks a target .mdb; if it does not exist it is created by
            // copying a work template; then OrderInOutManager.Export writes into it.
            string file = "";
            string selectFname = "";

            // The dialog is kept in the sfd field and disposed on both the OK and the cancel path.
            sfd = new SaveFileDialog();
            //はじめに表示されるフォルダを指定する
            sfd.InitialDirectory = System.Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
            //[ファイルの種類]に表示される選択肢を指定する
            sfd.Filter = "mdbファイル(*.mdb)|*.mdb" ;
            sfd.FilterIndex = 2;
            //タイトルを設定する
            sfd.Title = "保存先のファイルを選択してください";
            //ダイアログボックスを閉じる前に現在のディレクトリを復元するようにする
            sfd.RestoreDirectory = true;
            // Suggested default file name.
            sfd.FileName = "発注原価";
            //OKボタンがクリックされたとき、選択されたファイル名を表示する
            if (sfd.ShowDialog() == DialogResult.OK)
            {
                // The file name is read before Dispose, because the dialog is not used afterwards.
                selectFname = sfd.FileName;
                sfd.Dispose();
                // An empty file name ends the export without a message.
                if (selectFname == "")
                {
                    //「保存場所」ボックスにフォルダ名が未入力の場合(例:ドライブ名のみ「C:\」の状態で「保存(S)」ボタン押下時)、終了させる
                    return;
                }
                else if (Path.GetExtension(selectFname) != ".mdb")
                {
                    //選択されたファイルがmdbファイルではない場合
                    DisplayMessage.ShowDialogMessage(0, "I3210", MessageType.エラー);
                    // The extension must be exactly ".mdb"; the comparison is case-sensitive, so
                    // ".MDB" is rejected too.
                    return;
                }
            }
            else
            {
                // Cancelling the dialog also ends the export.
                sfd.Dispose();
                return;
            }

            //-----発注原価ファイル生成----------
            string sType = "DB";
            // strMy becomes the work folder: the "DB" value of a registry key under LocalMachine,
            // or a fixed ProgramData path when that value is missing or reading it throws.
            string strMy = "";
            try
            {
                string strKey = "SOFTWARE\\GallaNiaOnlineV90";

                Microsoft.Win32.Registry.LocalMachine.OpenSubKey(strKey);

                strKey = @"SOFTWARE\GallaNiaOnlineV90";
                // OpenSubKey returns null when the key does not exist; calling GetValue on it then
                // throws, and the catch falls back to the fixed path.
                RegistryKey parent = Registry.LocalMachine.OpenSubKey(strKey);
                // レジストリからキーの値を取得する
                strMy = parent.GetValue(sType) as string;
                parent.Close();
                // A missing "DB" value gives null and takes the same fallback.
                if (strMy == null)
                {
                    strMy = @"C:\ProgramData\GallaNia\栄養マイスターOnline\";
                }
            }
            catch
            {
                // Any exception while reading the registry takes the same fallback path.
                strMy = @"C:\ProgramData\GallaNia\栄養マイスターOnline\";
            }

            //FileName = strMy /<ワークファイル名>
            file = strMy + "OrderWk.mdb";

            //選択ファイルがない場合は作成する
            if (!File.Exists(selectFname))
            {
                //mdbファイルをコピーする
                System.IO.File.Copy(file, selectFname);
            }

            // A missing target file has already been created by copying OrderWk.mdb from the work
            // folder; an existing file is exported into as it is. The success message appears only
            // when Export returns true.
            if (OrderInOutManager.Export(selectFname))
            {
                DisplayMessage.ShowDialogMessage(0, "I3213", MessageType.参照);
            }
        }
        #endregion

        #region 発注原価取込
        //--------------------------------
        // 発注原価取込
        //--------------------------------
        private void btnOrderInput_Click(object sender, EventArgs e)
        {
            // Import flow: pick an .mdb file, check its extension and that it exists, confirm,
            // then import it and refresh the screen on success.
            string file = "";

            OpenFileDialog openFileDialog1 = new OpenFileDialog();
            openFileDialog1.FileName = "";
            // The dialog starts in the Backup folder under the application root.
            openFileDialog1.InitialDirectory = PathService.AppRoot() + "Backup";
            //オープンするファイルの種類を設定する
            openFileDialog1.Filter = "MDBファイル(*.mdb)|*.mdb";
            openFileDialog1.FilterIndex = 1;
            //ダイアログボックスのタイトルを設定する
            openFileDialog1.Title = "開くファイルを選択してください";
            //ダイアログボックスを閉じる前に現在のディレクトリを復元する
            openFileDialog1.RestoreDirectory = true;

            //ダイアログを表示し、戻り値が[OK]の場合は選択したファイルを取込む
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                //OKボタンがクリックされたとき、選択されたファイル名を表示する
                file = openFileDialog1.FileName;

                // Same case-sensitive ".mdb" check as the export.
                if (Path.GetExtension(file) != ".mdb")
                {
                    DisplayMessage.ShowDialogMessage(0, "I3210", MessageType.警告);
                    return;
                }
                // A file that does not exist is rejected with a warning.
                if (!File.Exists(file))
                {
                    DisplayMessage.ShowDialogMessage(0, "I3079", MessageType.警告);
                    return;
                }

                //選択したファイルを取込む
                if (DisplayMessage.ShowDialogMessage(0, "C3212", MessageType.確認) == false)
                {
                    // Answering no to the confirmation cancels the import.
                    return;
                }

                // All refresh steps depend on Inport returning true; a failed import leaves the
                // form as it was.
                if (OrderInOutManager.Inport(file))
                {
                    DisplayMessage.ShowDialogMessage(0, "I3211", MessageType.参照);

                    //------------------------
                    // 入力系コンボ、グリッド、テキストボックス表示
                    //------------------------
                    if (this.Visible)
                    {
                        // The screen is refreshed only while visible; the Fill calls do nothing if
                        // the combos are already filled, so only the data is read again.
                        FillComboFractions();
                        FillComboScrappageRate();
                        FillComboDecimalPoint();

                        OwnCompanyData ownCompanyData = OwnCompanyDataManager.GetItem(GroupCode);
                        SetOwnCompanyData(ownCompanyData);
                        List<CompanyData> companyData = CompanyDataManager.GetList(GroupCode);
                        SetCompanyList(companyData);

                        // Setting isLoad here keeps the first VisibleChanged from loading the same
                        // data a second time.
                        isLoad = true;
                    }
                }
            }
        }
        #endregion
        #endregion

    }
}
