/*
 * Shows the purchase settings of foods in the grdFood grid, lets the user filter, edit, insert and
 * mark rows for deletion, saves the marked rows, and exports the filtered list to an Excel
 * workbook. Setting IsLoad to true fetches the list into ds; FillFood turns the filter controls
 * into a RowFilter on ds's first table and, when that filter changes, SetOrderSettingList binds
 * the grid to a copy of the filtered rows and GrdFoodSetting restyles them. Grid edits write a
 * hidden 更新フラグ column per row and set changeFlg, so a click on a filter control warns once before
 * a refilter can drop the unsaved copy. btnRegister_Click gathers flagged rows through GetSaveData
 * and GetItem, checks them in ErrCheck, writes them in one transaction in SaveOrderSetting and
 * reloads. ExcelFileOutput rebuilds the same filters as SQL, fills a copy of a template workbook
 * through MakeExcel while a message form runs on threadB, and saves it under the chosen name.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using C1.Win.C1FlexGrid;
using NutritionControls.UserControlClasses;
using NutritionService.BLogic;
using NutritionService.Forms;
using NutritionService.Classes;
using NutritionService.Enums;
using Excel = Microsoft.Office.Interop.Excel;

namespace NutritionOrder.UserControls
{
    public partial class OrderSetting : UserControl
    {
        //EXCEL出力用スレッド
        private Thread threadB = null;
        //EXCEL出力用メッセージ
        private static PrintMessages frmMessage = null; 
        //EXCEL出力ファイル名
        private const string ExcelFileName = "発注原価情報一覧";

        /// <summary>
        /// Names the grid columns by position: each member's value is the column index used in the
        /// (int) casts below, and its text is compared with the column Name in grdFood_BeforeEdit
        /// and grdFood_KeyPressEdit. The order must match the grid's bound columns, and moving a
        /// member also breaks the literal indexes used elsewhere, such as Cols[12] for 適正在庫量 and
        /// Cols[16] for 在庫量.
        /// </summary>
        private enum grdFoodCol
        {
            /// <summary>
            /// Index 0, hidden in SetOrderSettingList. btnInsert_Click stores -1 here for an
            /// inserted row, and GetSaveData uses that -1 to drop an inserted row that is later
            /// marked for deletion.
            /// </summary>
            仕入情報ID,
            /// <summary>
            /// Index 1, which several methods also read by the literal 1. grdFood_BeforeEdit
            /// refuses edits to it, and most other columns need it to be at least five characters
            /// long before they can be edited.
            /// </summary>
            食品番号,
            食品名,
            /// <summary>
            /// Index 3, the supplier ID, captioned 業者ID; editing it makes grdFood_AfterEdit look up
            /// the name for 業者, and grdFood_Click only acts on columns from here rightward.
            /// </summary>
            ShireId,
            /// <summary>
            /// Index 4, the supplier name; grdFood_Click gives it a drop-down list, and
            /// grdFood_AfterEdit maps a picked name back to ShireId.
            /// </summary>
            業者,
            仕入食品名,
            単価,
            仕入単位,
            仕入食品規格g,
            メーカー名,
            /// <summary>
            /// Index 10, the order check, captioned 発注; checking it in one row unchecks it in the
            /// other rows with the same 食品番号.
            /// </summary>
            発注対象,
            /// <summary>
            /// Index 11; together with 適正在庫量 (12) and 在庫量 (16) it forms the stock group that is
            /// greyed and locked on every row repeating the 食品番号 of the row above.
            /// </summary>
            在庫食品,
            適正在庫量,
            発注の有無,
            予定日,
            発注日,
            在庫量,
            納品日,
            発注量,
            仕入区分ID,
            食品コード,
            規格,
            ふりがな,
            成分表での名称,
            食品群番号,
            食品群名,
            /// <summary>
            /// Index 27, hidden: 2 marks a changed row to update, 1 a row to delete on save, and -1
            /// or an empty cell a row that GetSaveData skips.
            /// </summary>
            廃棄率,
            /// <summary>
            /// Index 28, hidden; GetItem reads it, and GetSaveData forces it to true for every row
            /// flagged 1.
            /// </summary>
            更新フラグ,
            削除選択,
            開始日,
            終了日,
        }

        /// <summary>
        /// Holds the loaded list in Tables[0]. The grid is bound to a ToTable copy of its filtered
        /// view, so grid edits never reach ds; only a save followed by IsLoad refreshes it.
        /// </summary>
        DataSet ds;
        /// <summary>
        /// True once a grid edit or a supplier pick in btnSearch_Click has changed a row;
        /// grdFood_AfterEdit skips its follow-up work while it is false. A filter-control click
        /// shows I3060 and clears it, and a reload through IsLoad clears it too.
        /// </summary>
        bool changeFlg = false;
        bool isLoad;

        //EXCEL出力中メッセージ表示
        private static void ThreadB_Method()
        {
            // Runs on threadB: ShowDialog keeps this thread inside the form's modal loop until the
            // form is closed, which ThreadB_Dispose does. frmMessage must already be assigned
            // before the thread starts, as ExcelFileOutput does between creating and starting
            // threadB; if showing fails, the catch closes whatever form is still assigned.
            try
            {
                frmMessage.ShowDialog();
            }
            catch
            {
                if (frmMessage != null)
                {
                    frmMessage.Close();
                }
            }
        }

        //EXCEL出力中メッセージ終了
        public void ThreadB_Dispose()
        {
            // Ends the progress display for ExcelFileOutput: closes frmMessage and then aborts
            // threadB, each in its own try, so a missing form or thread in one step does not stop
            // the other. Each field is set to null only when its own step succeeds. Every return
            // in ExcelFileOutput after threadB.Start calls this.
            try
            {
                frmMessage.Close();
                frmMessage = null;
            }
            catch
            {
            }

            try
            {
                threadB.Abort();
                threadB = null;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Setting true reloads the data and, when NMService.isOrderSettingChanged asks for it,
        /// refreshes the supplier combo and the grid; setting false only stores the value.
        /// btnRegister_Click and SaveOrderSetting set it to true after saving.
        /// </summary>
        public bool IsLoad
        {
            get { return isLoad; }
            set
            {
                isLoad = value;
                if (isLoad == true)
                {
                    //マウスカーソルを待機に設定
                    Cursor tempCursor = Cursor.Current;
                    // The previous cursor is kept in tempCursor and restored once the reload is
                    // done.
                    Cursor.Current = Cursors.WaitCursor;

                    // After these two checks ds is a new, empty DataSet unless it already existed
                    // with no tables, so Tables[0] below is always the freshly fetched table and
                    // any DataView filtered earlier is thrown away.
                    if (ds == null)
                    {
                        ds = new DataSet();
                    }
                    //更新された場合に網羅的に更新
                    if (ds.Tables.Count != 0)
                    {
                        ds = new DataSet();
                    }
                    // Only GroupCode varies in this call; narrowing by the filter controls happens
                    // afterwards in FillFood through the table's DefaultView.RowFilter, which
                    // starts empty on the new table.
                    ds.Tables.Add(global::NutritionOrder.BLogic.FoodStockDataManager.GetSettingListDT(GroupCode, "", "", -1, -1, ""));
                    // FillComboCompany runs before the flag is cleared because it only reloads a
                    // non-empty list while the flag is set. FillFood then rebinds the grid at
                    // once, since the new view's empty RowFilter never equals the ' 1=1 ' based
                    // filter that FillFood builds.
                    if (NMService.isOrderSettingChanged == true)
                    {
                        FillComboCompany();
                        FillFood();
                        NMService.isOrderSettingChanged = false;
                    }
                    // Any unsaved grid edits belonged to the old binding, so the change warning is
                    // reset along with the reload.
                    changeFlg = false;
                    //マウスカーソルを通常に設定
                    Cursor.Current = tempCursor;
                }
            }
        }

        //業者ID共通の業者ID
        string GroupCode = NutritionService.Classes.NMService.isGroupId;

        string oneItemMenuNameStar = FoodMenuPlannerMealService.oneItemMenuNameStar;

        //グリッド最小行数
        int grdFoodMinRowsCount = 27;

        /// <summary>
        /// Used only by ConvDS: filled from ds's filtered rows when its flag is not 0, and read
        /// back into a new table in ds when it is 0.
        /// </summary>
        List<global::NutritionOrder.BObject.OrderSettingData> OrderSettingDataList = new List<global::NutritionOrder.BObject.OrderSettingData>();

        //右クリックメニュー
        ContextMenu popUpMenu = new ContextMenu();


		/// <summary>
		/// Lays out the designer controls, adjusts them for the Callatec規格 option and the Excel
		/// setting, then fills the combos. The grid stays empty until IsLoad is set true; any
		/// SelectedIndexChanged raised while the combos fill reaches FillFood, which returns at
		/// once because ds is still null.
		/// </summary>
		public OrderSetting()
        {
            InitializeComponent();

            // Without the Callatec規格 option, the supplier, maker and stock columns are hidden,
            // along with the supplier filter, search and add buttons. The grid shrinks by 541 and
            // moves 250 to the right, and the minimum row count goes up by one.
            if (NutritionService.Classes.OptionService.blOption[Convert.ToInt32(OptionType.Callatec規格)] == false)
            {
                grdFoodMinRowsCount++; //食品コード
                 // The literal indexes follow grdFoodCol: 3 ShireId, 4 業者, 5 仕入食品名, 9 メーカー名, 10
                 // 発注対象, 11 在庫食品, 12 適正在庫量, 16 在庫量. SetOrderSettingList hides the same set again
                 // after each bind.
                 grdFood.Cols[3].Visible = false; //業者ID
                 grdFood.Cols[5].Visible = false;//仕入品名
                 grdFood.Cols[4].Visible = false;//業者
                 grdFood.Cols[10].Visible = false;//発注
                 grdFood.Cols[9].Visible = false;//メーカー名
                 grdFood.Cols[11].Visible = false;//在庫
                 grdFood.Cols[12].Visible = false;//在庫適正量
                 grdFood.Cols[16].Visible = false;//在庫量

                // With the designer's width of 1162 the grid becomes 621 wide, and the move below
                // shifts its left edge from 15 to 265.
                grdFood.Width = grdFood.Width - 541;

                Point temp = new Point(grdFood.Location.X + 250, grdFood.Location.Y);
                grdFood.Location = temp;

                // The food group and food number controls move by the same 250 as the grid so they
                // stay aligned with its left edge: lblFoodGroup from 17 to 267, cmbFoodGroup from
                // 72 to 322.
                temp = new Point(lblFoodGroup.Location.X + 250, lblFoodGroup.Location.Y);
                lblFoodGroup.Location = temp;

                temp = new Point(cmbFoodGroup.Location.X + 250, cmbFoodGroup.Location.Y);
                cmbFoodGroup.Location = temp;

                temp = new Point(lblFoodnumber.Location.X + 250, lblFoodnumber.Location.Y);
                lblFoodnumber.Location = temp;

                temp = new Point(txtFoodNumber.Location.X + 250, txtFoodNumber.Location.Y);
                txtFoodNumber.Location = temp;

                // The name label and box move by 200 instead: lblhiragana from 359 to 559 and
                // txtFurigana from 441 to 641.
                temp = new Point(lblhiragana.Location.X + 200, lblhiragana.Location.Y);
                lblhiragana.Location = temp;

                temp = new Point(txtFurigana.Location.X + 200, txtFurigana.Location.Y);
                txtFurigana.Location = temp;

                // These hidden controls are still read by FillFood and ExcelFileOutput; with
                // txtSiire empty and cmbCompany never filled (FillComboCompany returns while it is
                // hidden), they add no filter conditions.
                lblSiire.Visible = false;
                txtSiire.Visible = false;
                lblCompany.Visible = false;
                cmbCompany.Visible = false;
                btnSearch.Visible = false;

                //追加
                btnInsert.Visible = false;
                // btnRegister moves left from 908 to 808, into the place of the hidden btnInsert
                // at 813.
                temp = new Point(btnRegister.Location.X - 100, btnRegister.Location.Y);
                btnRegister.Location = temp;
            
            }

            // Visibility follows NMService.isExcelOut; btnExcelOutput_Click separately requires
            // the Excel option, so a visible button can still refuse with I3032.
            if(NMService.isExcelOut == true)
            {
                btnExcelOutput.Visible = true;
            }
            else
            {
                btnExcelOutput.Visible = false;
            }


            // FillComboCompany returns at once while cmbCompany reads as not visible, which is the
            // case after the option block above has hidden it.
            FillCombo();

        }

        /// <summary>
        /// Formats rows after a bind, an insert or a deletion mark: pads the grid to
        /// grdFoodMinRowsCount rows, alternates row styles, greys the stock cells of a row that
        /// repeats the 食品番号 above it, and greys every cell of a row flagged 1.
        /// </summary>
        private void GrdFoodSetting()
        {
            // Only pads; a grid with more rows than the minimum keeps all of them.
            if (grdFood.Rows.Count < grdFoodMinRowsCount)
            {
                grdFood.Rows.Count = grdFoodMinRowsCount;
            }

            // Sumi is the Gainsboro style used for greyed cells; it only changes the colour, while
            // locking is done separately in grdFood_BeforeEdit and grdFood_KeyPressEdit.
            CellStyle Sumi = grdFood.Styles.Add("Sumi");
            Sumi.BackColor = Color.Gainsboro;

            // Row 0 is the header and is skipped. Odd rows get the Alternate style and even rows
            // Normal: row 1 gives 1 % 2 = 1, Alternate; row 2 gives 0, Normal.
            for (int i = 1; i < grdFood.Rows.Count; i++)
            {
                if (i % 2 > 0)
                {
                    grdFood.Rows[i].Style = grdFood.Styles["Alternate"];
                }
                else
                {
                    grdFood.Rows[i].Style = grdFood.Styles["Normal"];
                }

                // Column 1 is 食品番号; padding rows with no number skip both checks and keep only the
                // alternating style.
                if (grdFood.Rows[i][1] != null)
                {
                    if (grdFood.Rows[i][1].ToString().Length != 0 )
                    {

                        //同一品番チェック
                        if (grdFood.Rows[i - 1][1].ToString() == grdFood.Rows[i][1].ToString())
                        {
                            // Only the first row of a run of equal 食品番号 values keeps its stock
                            // cells looking editable, and grdFood_BeforeEdit cancels edits of the
                            // same three columns under the same condition. For rows 3 and 4 both
                            // numbered 01001, row 4's 在庫食品, 適正在庫量 and 在庫量 turn grey.
                            grdFood.SetCellStyle(i, (int)grdFoodCol.在庫食品, Sumi);
                            grdFood.SetCellStyle(i, (int)grdFoodCol.適正在庫量, Sumi);
                            grdFood.SetCellStyle(i, (int)grdFoodCol.在庫量, Sumi);

                        }

                        //削除指定時、グレー表示
                        if (grdFood.Rows[i][(int)grdFoodCol.更新フラグ].ToString() == "1")
                        {
                            // A flag of 1 means the row will be deleted on save, so every column
                            // of the row, hidden ones included, gets the grey style.
                            for (int k = 0; k < grdFood.Cols.Count; k++)
                            {
                                grdFood.SetCellStyle(i, k, Sumi);
                            }
                        }

                    }



                }

            }

        }



        /// <summary>
        /// 追加ボタンクリック　新規行追加（現在位置の一つ下の位置に設置、食品番号はコピーする）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnInsert_Click(object sender, EventArgs e)
        {

            // Inserts a blank DataTable row below the selected grid row and fills it from that
            // row, keeping the food's own data but leaving supplier, price, unit, 規格 and maker
            // empty.
            if (grdFood.Rows.Selected.Count > -1)
            {

                // The new DataRow goes in at table index lRow. With the header on grid row 0,
                // table row k shows on grid row k + 1, so it appears on grid row lRow + 1: with
                // RowSel 3 it is inserted at index 3, shows on row 4, and the old rows 4 onward
                // move down one.
                int lRow = grdFood.RowSel;

                // The insert goes into the bound copy made in SetOrderSettingList, not into ds, so
                // a later FillFood rebind or reload removes the row unless it was saved first.
                DataTable dt = (DataTable)grdFood.DataSource;
                dt.Rows.InsertAt(dt.NewRow(), lRow);

                // 仕入情報ID -1 marks the row as inserted here; if it is marked for deletion before
                // any save, GetSaveData drops it instead of sending a deletion.
                grdFood.SetData(lRow + 1, 0, -1);
                grdFood.SetData(lRow + 1, 1, grdFood.GetData(lRow, 1));
                grdFood.SetData(lRow + 1, 2, grdFood.GetData(lRow, 2));
                // Supplier ID, supplier name, price, unit, 規格 and maker (columns 3, 4 and 6 to 9)
                // start empty, and 仕入食品名 (5) takes the food's name as its default.
                grdFood.SetData(lRow + 1, 3, "");
                grdFood.SetData(lRow + 1, 4, "");
                grdFood.SetData(lRow + 1, 5, grdFood.GetData(lRow, 2));
                grdFood.SetData(lRow + 1, 6, "");
                grdFood.SetData(lRow + 1, 7, "");
                grdFood.SetData(lRow + 1, 8, "");
                grdFood.SetData(lRow + 1, 9, "");
                grdFood.SetData(lRow + 1, 10, false);
                // Columns 11 to 26 are copied unchanged: stock flags and amounts, order date
                // fields, 仕入区分ID, codes, names, group and 廃棄率. The new row therefore repeats the
                // source's 食品番号 right below it, and GrdFoodSetting greys its stock cells.
                grdFood.SetData(lRow + 1, 11, grdFood.GetData(lRow, 11));
                grdFood.SetData(lRow + 1, 12, grdFood.GetData(lRow, 12));
                grdFood.SetData(lRow + 1, 13, grdFood.GetData(lRow, 13));
                grdFood.SetData(lRow + 1, 14, grdFood.GetData(lRow, 14));
                grdFood.SetData(lRow + 1, 15, grdFood.GetData(lRow, 15));
                grdFood.SetData(lRow + 1, 16, grdFood.GetData(lRow, 16));
                grdFood.SetData(lRow + 1, 17, grdFood.GetData(lRow, 17));
                grdFood.SetData(lRow + 1, 18, grdFood.GetData(lRow, 18));
                grdFood.SetData(lRow + 1, 19, grdFood.GetData(lRow, 19));
                grdFood.SetData(lRow + 1, 20, grdFood.GetData(lRow, 20));
                grdFood.SetData(lRow + 1, 21, grdFood.GetData(lRow, 21));
                grdFood.SetData(lRow + 1, 22, grdFood.GetData(lRow, 22));
                grdFood.SetData(lRow + 1, 23, grdFood.GetData(lRow, 23));
                grdFood.SetData(lRow + 1, 24, grdFood.GetData(lRow, 24));
                grdFood.SetData(lRow + 1, 25, grdFood.GetData(lRow, 25));
                grdFood.SetData(lRow + 1, 26, grdFood.GetData(lRow, 26));
                // Column 27, 更新フラグ, is left empty, so GetSaveData ignores the row until an edit
                // sets it to 2; column 28, 削除選択, starts false.
                grdFood.SetData(lRow + 1, 28, false);

                //フォーカスを入れておかないとカレント行がずれてしまうので
                grdFood.Row = lRow + 1;

                // Rows below the insert point have shifted, so the alternating styles and greying
                // are applied again.
                GrdFoodSetting();

                // I3059 is shown with the 食品番号 of the source row, which the new row shares.
                DisplayMessage.ShowDialogMessage(0, "I3059", MessageType.OK, "食品番号 " + grdFood.GetData(lRow, 1).ToString());

            }
            else
            {
                DisplayMessage.ShowDialogMessage(0, "I2056", MessageType.OK);
            }

        }

        /// <summary>
        /// グリッド行設定
        /// </summary>
        /// <param name="pGroupCode"></param>
        private void SetOrderSettingList(string pGroupCode, List<global::NutritionOrder.BObject.OrderSettingData> orderSettingDataList)
        {

            // Fills the grid cell by cell from a list instead of binding: the grid is cut to the
            // header, then sized to the larger of the minimum and the list count plus the header.
            // With 10 items and the minimum of 27 it has 27 rows; with 40 items, 41.
            grdFood.Rows.Count = 1;
            if (orderSettingDataList.Count < grdFoodMinRowsCount)
            {
                grdFood.Rows.Count = grdFoodMinRowsCount;
            }
            else
            {
                grdFood.Rows.Count = orderSettingDataList.Count + 1; //ヘッダー分
            }
            int i = 1;

            foreach (global::NutritionOrder.BObject.OrderSettingData orderSettingData in orderSettingDataList)
            {
                // Cells are addressed by column Name, so each string here must equal a grid
                // column's Name; 更新フラグ is not written, so the rows start unflagged.
                grdFood.Rows[i]["仕入情報ID"] = orderSettingData.仕入情報ID;
                grdFood.Rows[i]["食品番号"] = orderSettingData.食品番号;
                grdFood.Rows[i]["ShireId"] = orderSettingData.ShireId;
                // The supplier name is not in the list item; it is looked up from ShireId for each
                // row with CompanyDataManager.GetName.
                grdFood.Rows[i]["業者"] = global::NutritionOrder.BLogic.CompanyDataManager.GetName(pGroupCode, orderSettingData.ShireId);
                grdFood.Rows[i]["仕入食品名"] = orderSettingData.仕入食品名;
                grdFood.Rows[i]["仕入単位"] = orderSettingData.仕入単位;
                grdFood.Rows[i]["仕入食品規格g"] = orderSettingData.仕入食品規格g;
                grdFood.Rows[i]["単価"] = orderSettingData.単価;
                grdFood.Rows[i]["発注の有無"] = orderSettingData.発注の有無;
                grdFood.Rows[i]["予定日"] = orderSettingData.予定日;
                grdFood.Rows[i]["発注日"] = orderSettingData.発注日;
                grdFood.Rows[i]["納品日"] = orderSettingData.納品日;
                grdFood.Rows[i]["発注量"] = orderSettingData.発注量;
                grdFood.Rows[i]["発注対象"] = orderSettingData.発注対象;
                grdFood.Rows[i]["仕入区分ID"] = orderSettingData.仕入区分ID;
                grdFood.Rows[i]["メーカー名"] = orderSettingData.メーカー名;
                grdFood.Rows[i]["食品コード"] = orderSettingData.食品コード;
                grdFood.Rows[i]["規格"] = orderSettingData.規格;
                grdFood.Rows[i]["食品名"] = orderSettingData.食品名;
                grdFood.Rows[i]["ふりがな"] = orderSettingData.ふりがな;
                grdFood.Rows[i]["成分表での名称"] = orderSettingData.成分表での名称;
                grdFood.Rows[i]["食品群番号"] = orderSettingData.食品群番号;
                grdFood.Rows[i]["食品群名"] = orderSettingData.食品群名;
                grdFood.Rows[i]["廃棄率"] = orderSettingData.廃棄率;
                grdFood.Rows[i]["在庫食品"] = orderSettingData.在庫食品;
                grdFood.Rows[i]["適正在庫量"] = orderSettingData.適正在庫量;
                grdFood.Rows[i]["在庫量"] = orderSettingData.在庫量;
                grdFood.Rows[i]["削除選択"] = orderSettingData.削除選択;
                grdFood.Rows[i]["開始日"] = orderSettingData.開始日;
                grdFood.Rows[i]["終了日"] = orderSettingData.終了日;

                i++;
            }

        }

        /// <summary>
        /// Binds the grid to a copy of the rows that pass ds's current RowFilter, pads it with
        /// empty rows, then sets captions, number formats, alignment, visibility and widths for the
        /// bound columns. These settings are applied after every bind, and the widths depend on the
        /// Callatec規格 option and on ParentForm's width.
        /// </summary>
        private void SetOrderSettingList(DataSet ds)
        {
            // DefaultView.ToTable returns a new table holding only the filtered rows, so grid
            // edits and the padding rows stay out of ds.
            DataTable dt = ds.Tables[0].DefaultView.ToTable();

            if (dt.Rows.Count < grdFoodMinRowsCount)
            {
                // Adds rows up to one less than the minimum, as the header takes one grid row:
                // with 10 data rows and a minimum of 27, i runs from 11 to 26, adding 16 rows for
                // 26 data rows plus the header. A table with 27 or more rows gets none.
                for (int i = dt.Rows.Count + 1; i < grdFoodMinRowsCount; i++)
                {
                    dt.Rows.Add(dt.NewRow());
                }
            }

            grdFood.DataSource = dt;

            // Column 0 (仕入情報ID) stays in the grid for saving but is never shown.
            grdFood.Cols[0].Visible = false;
            grdFood.Cols[1].TextAlignFixed = TextAlignEnum.CenterCenter;
            grdFood.Cols[2].TextAlignFixed = TextAlignEnum.CenterCenter;

            grdFood.Cols[(int)grdFoodCol.ShireId].Caption = "業者ID";
            grdFood.Cols[(int)grdFoodCol.ShireId].TextAlign = TextAlignEnum.RightCenter;
            grdFood.Cols[(int)grdFoodCol.ShireId].TextAlignFixed = TextAlignEnum.CenterCenter;

            //業者
            grdFood.Cols[4].TextAlignFixed = TextAlignEnum.CenterCenter;

            //仕入品名
            grdFood.Cols[5].TextAlign = TextAlignEnum.LeftCenter;
            grdFood.Cols[5].TextAlignFixed = TextAlignEnum.CenterCenter;

            // The 単価 column is captioned 原価 and formatted N0, a thousands-separated number with no
            // decimals.
            grdFood.Cols[(int)grdFoodCol.単価].Caption = "原価";
            grdFood.Cols[(int)grdFoodCol.単価].Format = "N0";
            grdFood.Cols[(int)grdFoodCol.単価].TextAlign = TextAlignEnum.RightCenter;
            grdFood.Cols[(int)grdFoodCol.単価].TextAlignFixed = TextAlignEnum.CenterCenter;

            grdFood.Cols[7].Caption = "単位";
            grdFood.Cols[7].TextAlignFixed = TextAlignEnum.CenterCenter;

            // 規格(g) also uses N0; ErrCheck later refuses to save rows whose value here is 0 or
            // less.
            grdFood.Cols[(int)grdFoodCol.仕入食品規格g].Caption = "規格(g)";
            grdFood.Cols[(int)grdFoodCol.仕入食品規格g].Format = "N0";
            grdFood.Cols[(int)grdFoodCol.仕入食品規格g].TextAlign = TextAlignEnum.RightCenter;
            grdFood.Cols[(int)grdFoodCol.仕入食品規格g].TextAlignFixed = TextAlignEnum.CenterCenter;

            grdFood.Cols[7].Caption = "単位";

            //メーカー
            grdFood.Cols[9].TextAlignFixed = TextAlignEnum.CenterCenter;

            //発注
            grdFood.Cols[(int)grdFoodCol.発注対象].Caption = "発注";
            grdFood.Cols[(int)grdFoodCol.発注対象].TextAlignFixed = TextAlignEnum.CenterCenter;

            //在庫食品
            grdFood.Cols[11].TextAlignFixed = TextAlignEnum.CenterCenter;

            // Column 12 is 適正在庫量.
            grdFood.Cols[12].Format = "N0";
            grdFood.Cols[12].TextAlign = TextAlignEnum.RightCenter;
            grdFood.Cols[12].TextAlignFixed = TextAlignEnum.CenterCenter;

            // Columns 13 to 15 (発注の有無, 予定日, 発注日) are hidden but still read by GetItem and saved.
            grdFood.Cols[13].Visible = false;
            grdFood.Cols[14].Visible = false;
            grdFood.Cols[15].Visible = false;

            //在庫量
            grdFood.Cols[16].Format = "N0";
            grdFood.Cols[16].TextAlign = TextAlignEnum.RightCenter;
            grdFood.Cols[16].TextAlignFixed = TextAlignEnum.CenterCenter;

            // Columns 17 to 30 are hidden too, among them 更新フラグ (27) and 削除選択 (28), which serve as
            // per-row working state.
            grdFood.Cols[17].Visible = false;
            grdFood.Cols[18].Visible = false;
            grdFood.Cols[19].Visible = false;
            grdFood.Cols[20].Visible = false;
            grdFood.Cols[21].Visible = false;
            grdFood.Cols[22].Visible = false;
            grdFood.Cols[23].Visible = false;
            grdFood.Cols[24].Visible = false;
            grdFood.Cols[25].Visible = false;
            grdFood.Cols[26].Visible = false;
            grdFood.Cols[27].Visible = false;
            grdFood.Cols[28].Visible = false;
            grdFood.Cols[29].Visible = false;
            grdFood.Cols[30].Visible = false;



            // Without the option, the supplier, order and stock columns are hidden again after the
            // bind, and the remaining ones are widened to fill the narrower grid set in the
            // constructor.
            if (NutritionService.Classes.OptionService.blOption[Convert.ToInt32(OptionType.Callatec規格)] == false)
            {
                //業者ID
                grdFood.Cols[3].Visible = false;

                //仕入品名
                grdFood.Cols[5].Visible = false;

                //業者
                grdFood.Cols[4].Visible = false;

                //発注
                grdFood.Cols[10].Visible = false;

                //メーカー
                grdFood.Cols[9].Visible = false;

                //在庫食品
                grdFood.Cols[11].Visible = false;

                grdFood.Cols[12].Visible = false;
                grdFood.Cols[16].Visible = false;

                grdFood.Cols[1].Width = 60;
                // 615 - 310 gives 305 for the food name column.
                grdFood.Cols[2].Width = 615 - 310;

                grdFood.Cols[6].Width = 85;
                grdFood.Cols[7].Width = 60;
                grdFood.Cols[8].Width = 90;

            }
            else //専用設定
            {

                //呼び出しが、食品選択の中からに変更したので tabcontrol分縮める
                if (this.ParentForm.Width < 1100)
                {
                    // With the option on, a parent form narrower than 1100 gets a 980-wide grid
                    // whose visible columns sum to 959; otherwise the designer's width of 1162
                    // stays and the columns sum to 1141. Reading ParentForm requires the control
                    // to be placed on a form when this runs.
                    grdFood.Width = 980;
                    grdFood.Cols[1].Width = 55; //食品コード 
                    grdFood.Cols[2].Width = 184;// 食品の名前
                    grdFood.Cols[3].Width = 45; // 業者ID
                    grdFood.Cols[4].Width = 120; // 業者 
                    grdFood.Cols[5].Width = 110;// 仕入品名 
                    grdFood.Cols[6].Width = 55;// 単価
                    grdFood.Cols[7].Width = 40; // 仕入単位
                    grdFood.Cols[8].Width = 60; // 仕入品名規格
                    grdFood.Cols[9].Width = 65; // メーカー
                    grdFood.Cols[10].Width = 30; // 発注対象
                    grdFood.Cols[11].Width = 55; // 在庫
                    grdFood.Cols[12].Width = 70; //在庫適正量 
                    grdFood.Cols[16].Width = 70;// 在庫量

                }
                else
                {
                    grdFood.Cols[1].Width = 60; //食品コード 
                    grdFood.Cols[2].Width = 211;// 食品の名前
                    grdFood.Cols[3].Width = 60; // 業者ID
                    grdFood.Cols[4].Width = 145; // 業者 
                    grdFood.Cols[5].Width = 125;// 仕入品名 
                    grdFood.Cols[6].Width = 75;// 単価
                    grdFood.Cols[7].Width = 50; // 仕入単位
                    grdFood.Cols[8].Width = 80; // 仕入品名規格
                    grdFood.Cols[9].Width = 75; // メーカー
                    grdFood.Cols[10].Width = 40; // 発注対象
                    grdFood.Cols[11].Width = 60; // 在庫
                    grdFood.Cols[12].Width = 80; //在庫適正量
                    grdFood.Cols[16].Width = 80;// 在庫量
                }

            }
        }

        /// <summary>
        /// Fills both filter combos; each has its own guard against refilling.
        /// </summary>
        private void FillCombo()
        {
            //コンボボックス設定
            FillComboCompany();
            FillComboFoodGroup();
        }

        private void FillComboCompany()
        {
            if (cmbCompany.Visible == false)
            {
                return;
            }

            //仕入先以外の追加・変更・削除された場合に
            if (cmbCompany.Items.Count != 0 && NutritionService.Classes.NMService.isOrderSettingChanged == false)
            {
                // An already filled list is kept unless NMService.isOrderSettingChanged is set;
                // IsLoad calls this before clearing that flag, so a pending change reloads the
                // supplier list once.
                return;
            }


            // The rows come from OrShireMst in ShireId order through DBService.FillCombo; FillFood
            // later puts SelectedValue straight into a ShireId comparison.
            string sql = "Select ShireId,ShireName From OrShireMst ORDER BY ShireId ";
            NutritionService.Classes.DBService.FillCombo(cmbCompany, sql);
            
        }

        /// <summary>
        /// Fills the food group list once; later calls return while it has any items.
        /// </summary>
        private void FillComboFoodGroup()
        {
            //すでに入っていたら抜ける
            if (cmbFoodGroup.Items.Count != 0)
            {
                return;
            }

            // A blank item with ID -1 goes first, so choosing it, or the initial SelectedValue of
            // -1, adds no group condition in FillFood or ExcelFileOutput, which only filter on IDs
            // above 0.
            List<NutritionService.BObject.FoodGroup> datalist = NutritionService.BLogic.FoodGroupManager.GetList();

            NutritionService.BObject.FoodGroup data = new NutritionService.BObject.FoodGroup();
            data.FoodGroupID = -1;
            data.FoodGroupName = "";
            datalist.Insert(0, data);

            //市販食品・調理済み食品・外食は食品群番号:30-39 をまとめて表示する
            NutritionService.BObject.FoodGroup data30 = new NutritionService.BObject.FoodGroup();
            // An extra item with ID 30 is appended last; FillFood and ExcelFileOutput turn 30 into
            // the range 30 to 39 instead of a single group.
            data30.FoodGroupID = 30;
            data30.FoodGroupName = "その他の市販食品・外食";
            datalist.Add(data30);

            // DisplayMember and ValueMember make the combo show FoodGroupName and return
            // FoodGroupID as SelectedValue.
            cmbFoodGroup.DataSource = datalist;
            cmbFoodGroup.DisplayMember = "FoodGroupName";
            cmbFoodGroup.ValueMember = "FoodGroupID";
            cmbFoodGroup.SelectedValue = -1;


        }


        /// <summary>
        /// Rebuilds the row filter from the five filter controls and rebinds the grid when it
        /// changed, returning at once until IsLoad has loaded ds. A rebind replaces the grid's copy
        /// with fresh rows from ds, so unsaved edits in the grid are lost.
        /// </summary>
        private void FillFood()
        {
            if (this.ds == null)
            {
                return;
            }

            if (this.ds.Tables.Count == 0)
            {
                return;
            }

            // ' 1=1 ' lets every condition be appended as ' And ...'. With only food group 30
            // chosen the result is ' 1=1  And (食品群番号 >= 30) AND (食品群番号 <= 39)  '.
            string strWhere = " 1=1 ";

            if (this.txtFoodNumber.Text != "")
            {
                // Text filters are prefix matches, LIKE 'text%', after the input passes through
                // StringService.SearchString; 食品名 and 仕入食品名 use the same pattern.
                string str = " And 食品番号 LIKE '" + StringService.SearchString(this.txtFoodNumber.Text) + "%' ";
                strWhere = strWhere + str;
            }

            if (this.txtFurigana.Text != "")
            {
                string str = " And 食品名 LIKE '" + StringService.SearchString(this.txtFurigana.Text) + "%' ";
                strWhere = strWhere + str;
            }

            // The supplier condition is added only when SelectedValue converts to a number above
            // 0, and the value is inserted as it stands.
            if (cmbCompany.SelectedValue != null && NMService.ConvertToInt(cmbCompany.SelectedValue.ToString()) > 0)
            {
                string str = " And ShireId = " + this.cmbCompany.SelectedValue +" ";
                strWhere = strWhere + str;
            }

            if (cmbFoodGroup.SelectedValue != null)
            {
                int FoodGroupId = NMService.ConvertToInt(cmbFoodGroup.SelectedValue.ToString());

                if (FoodGroupId > 0)
                {
                    string str;

                    // 30 is the combined entry added in FillComboFoodGroup; any other positive ID
                    // matches exactly one 食品群番号.
                    if (FoodGroupId == 30)
                    {
                        str = " And (食品群番号 >= 30) AND (食品群番号 <= 39)  ";
                    }
                    else
                    {
                        str = " And 食品群番号 = " + cmbFoodGroup.SelectedValue + " ";
                    }

                    strWhere = strWhere + str;
                }
            }

            if (this.txtSiire.Text != "")
            {
                string str = " And 仕入食品名 LIKE '" + StringService.SearchString(this.txtSiire.Text) + "%' ";
                strWhere = strWhere + str;
            }

            // Events that leave the filter unchanged do nothing. A freshly loaded ds starts with
            // an empty RowFilter, so the first call after IsLoad always rebinds.
            if (this.ds.Tables[0].DefaultView.RowFilter != strWhere)
            {
                this.ds.Tables[0].DefaultView.RowFilter = strWhere;
                this.SetOrderSettingList(ds);
                this.GrdFoodSetting();
                // After a rebind the cursor goes to row 1, the first data row.
                this.grdFood.Row = 1;
            }
        }

        /// <summary>
        /// Each filter box and combo reruns FillFood on every change, so the grid is filtered as
        /// the user types.
        /// </summary>
        private void txtFoodNumber_TextChanged(object sender, EventArgs e)
        {
            FillFood();
        }

        private void txtFurigana_TextChanged(object sender, EventArgs e)
        {
            FillFood();
        }

        private void txtSiire_TextChanged(object sender, EventArgs e)
        {
            FillFood();
        }

        private void cmbCompany_SelectedIndexChanged(object sender, EventArgs e)
        {
            FillFood();
        }

        /// <summary>
        /// This also fires when FillComboFoodGroup sets the data source; in the constructor
        /// FillFood then returns because ds is still null.
        /// </summary>
        private void cmbFoodGroup_SelectedIndexChanged(object sender, EventArgs e)
        {
            FillFood();
        }

        /// <summary>
        /// Copies data between ds and OrderSettingDataList: flag 0 replaces ds with a new DataSet
        /// holding one table built from the list, and any other value rebuilds the list from the
        /// rows passing ds's current filter.
        /// </summary>
        private void ConvDS(int flg)
        {
            if (flg == 0)
            {
                //画面への登録
                this.ds = new DataSet();

               // GetOrderTable supplies the empty table whose column names are filled below.
               DataTable dtSettingList =  global::NutritionOrder.BLogic.FoodStockDataManager.GetOrderTable();

                foreach (global::NutritionOrder.BObject.OrderSettingData orderSettingData in OrderSettingDataList)
                {
                    DataRow dr = dtSettingList.NewRow();
                            dr["仕入情報ID"]= orderSettingData.仕入情報ID;
                            dr["食品番号"]= orderSettingData.食品番号;
                            dr["ShireId"]= orderSettingData.ShireId;
                            dr["仕入食品名"]= orderSettingData.仕入食品名;
                            dr["仕入単位"]= orderSettingData.仕入単位;
                            dr["仕入食品規格g"]= orderSettingData.仕入食品規格g;
                            dr["単価"]= orderSettingData.単価;
                            dr["発注の有無"]= orderSettingData.発注の有無;
                            dr["予定日"]= orderSettingData.予定日;
                            dr["発注日"]= orderSettingData.発注日;
                            dr["納品日"]= orderSettingData.納品日;
                            dr["発注量"]= orderSettingData.発注量;
                            dr["発注対象"]= orderSettingData.発注対象;
                            dr["仕入区分ID"]= orderSettingData.仕入区分ID;
                            dr["メーカー名"]= orderSettingData.メーカー名;
                            dr["食品コード"]= orderSettingData.食品コード;
                            dr["規格"]= orderSettingData.規格;
                            dr["食品名"]= orderSettingData.食品名;
                            dr["ふりがな"]= orderSettingData.ふりがな;
                            dr["成分表での名称"]= orderSettingData.成分表での名称;
                            dr["食品群番号"]= orderSettingData.食品群番号;
                            dr["食品群名"]= orderSettingData.食品群名;
                            dr["廃棄率"]= orderSettingData.廃棄率;
                            dr["在庫食品"]= orderSettingData.在庫食品;
                            dr["適正在庫量"]= orderSettingData.適正在庫量;
                            dr["在庫量"]= orderSettingData.在庫量;
                            dr["削除選択"]= orderSettingData.削除選択;
                            dr["開始日"]= orderSettingData.開始日;
                            dr["終了日"]= orderSettingData.終了日;

                    dtSettingList.Rows.Add(dr);
                }

                // The new table's DefaultView has no RowFilter, so the next FillFood call rebinds
                // the grid from it.
                this.ds.Tables.Add(dtSettingList);

            }
            else
            {
                //再読込
                OrderSettingDataList = new List<global::NutritionOrder.BObject.OrderSettingData>();

                if (ds != null)
                {
                    // Only the rows passing the current filter become list items.
                    DataTable dt = ds.Tables[0].DefaultView.ToTable();

                    foreach (DataRow dr in dt.Rows)
                    {
                        global::NutritionOrder.BObject.OrderSettingData orderSettingData = new global::NutritionOrder.BObject.OrderSettingData();
                        orderSettingData.仕入情報ID = (int)dr["仕入情報ID"];
                        orderSettingData.食品番号 = (string)dr["食品番号"] == null ? "" : ((string)dr["食品番号"]).ToString();
                        // Numeric, bool and date fields fall back to 0, false or DateTime.MinValue
                        // when the cell's text is empty; otherwise the value is unboxed, so the
                        // column must hold exactly the cast type (int, double, bool or DateTime).
                        orderSettingData.ShireId = dr["ShireId"] == null ? 0 : (dr["ShireId"]).ToString().Length == 0 ? 0 : (int)dr["ShireId"];
                        orderSettingData.仕入食品名 = dr["仕入食品名"].ToString();
                        orderSettingData.仕入単位 = dr["仕入単位"].ToString();
                        orderSettingData.仕入食品規格g = dr["ShireId"] == null ? 0 : (dr["仕入食品規格g"]).ToString().Length == 0 ? 0 : (double)dr["仕入食品規格g"];
                        orderSettingData.単価 = dr["単価"] == null ? 0 : dr["単価"].ToString().Length == 0 ? 0 : (int)dr["単価"];
                        orderSettingData.発注の有無 = dr["発注の有無"] == null ? false : dr["発注の有無"].ToString().Length == 0 ? false : (bool)dr["発注の有無"];
                        orderSettingData.予定日 = dr["予定日"] == null ? DateTime.MinValue : dr["予定日"].ToString().Length == 0 ? DateTime.MinValue : (DateTime)dr["予定日"];
                        orderSettingData.発注日 = dr["発注日"] == null ? DateTime.MinValue : dr["発注日"].ToString().Length == 0 ? DateTime.MinValue : (DateTime)dr["発注日"];
                        orderSettingData.納品日 = dr["納品日"] == null ? DateTime.MinValue : dr["納品日"].ToString().Length == 0 ? DateTime.MinValue : (DateTime)dr["納品日"];
                        orderSettingData.発注量 = dr["発注量"] == null ? 0 : dr["発注量"].ToString().Length == 0 ? 0 : (double)dr["発注量"];
                        orderSettingData.発注対象 = dr["発注対象"] == null ? false : dr["発注対象"].ToString().Length == 0 ? false : (bool)dr["発注対象"];
                        // 仕入区分ID alone falls back to -1 instead of 0.
                        orderSettingData.仕入区分ID = dr["仕入区分ID"] == null ? -1 : dr["仕入区分ID"].ToString().Length == 0 ? -1 : (int)dr["仕入区分ID"];
                        orderSettingData.メーカー名 = dr["メーカー名"].ToString();
                        orderSettingData.食品コード = dr["食品コード"].ToString();
                        orderSettingData.規格 = dr["規格"].ToString();
                        orderSettingData.食品名 = dr["食品名"].ToString();
                        orderSettingData.ふりがな = dr["ふりがな"].ToString();
                        orderSettingData.成分表での名称 = dr["成分表での名称"].ToString();
                        orderSettingData.食品群番号 = dr["食品群番号"] == null ? 0 : dr["食品群番号"].ToString().Length == 0 ? 0 : (int)dr["食品群番号"];
                        orderSettingData.食品群名 = dr["食品群名"].ToString();
                        orderSettingData.廃棄率 = dr["廃棄率"] == null ? 0 : dr["廃棄率"].ToString().Length == 0 ? 0 : (double)dr["廃棄率"];
                        orderSettingData.在庫食品 = dr["在庫食品"] == null ? false : dr["在庫食品"].ToString().Length == 0 ? false : (bool)dr["在庫食品"];
                        orderSettingData.適正在庫量 = dr["適正在庫量"] == null ? 0 : dr["適正在庫量"].ToString().Length == 0 ? 0 : (double)dr["適正在庫量"];
                        orderSettingData.在庫量 = dr["在庫量"] == null ? 0 : dr["在庫量"].ToString().Length == 0 ? 0 : (double)dr["在庫量"];
                        orderSettingData.削除選択 = dr["削除選択"] == null ? false : dr["削除選択"].ToString().Length == 0 ? false : (bool)dr["削除選択"];


                        OrderSettingDataList.Add(orderSettingData);
                    }

                }

            }


        }


        /// <summary>
        /// Save flow: collect the flagged rows, stop with I3067 when there are none, validate, ask
        /// for confirmation, write everything in one transaction, then reload and refilter so the
        /// grid shows what was stored.
        /// </summary>
        private void btnRegister_Click(object sender, EventArgs e)
        {
            //マウスカーソルを待機に設定
            Cursor tempCursor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;


            //行データ取得
            List<global::NutritionOrder.BObject.OrderSettingData> saveData = GetSaveData();
            if (saveData.Count == 0)
            {
                DisplayMessage.ShowDialogMessage(0, "I3067", MessageType.OK);
                return;
            }

            if (ErrCheck(GroupCode, saveData) == false)
            {
                return;
            }


            // The confirmation message depends on the Callatec規格 option: C3063 with it, C3064
            // without.
            string messageId = "C3063"; //食品番
            if (NutritionService.Classes.OptionService.blOption[Convert.ToInt32(OptionType.Callatec規格)] == false)
            {
                messageId = "C3064"; //食品番号
            }

            if (DisplayMessage.ShowDialogMessage(0, messageId, MessageType.YesNo) == false)
            {
                return;
            }

            //マウスカーソルを待機に設定
            Cursor.Current = Cursors.WaitCursor;

            // On a failed save the grid keeps its edits and flags, so the rows can be corrected
            // and saved again.
            if (SaveOrderSetting(saveData) == false)
            {
                return;
            }

            //変更フラグON
            IsLoad = true;

            // SaveOrderSetting has already reloaded and refiltered once; this IsLoad fetches the
            // list again, and FillFood rebinds because the new view's RowFilter is empty.
            FillFood();

            //マウスカーソルを通常に設定
            Cursor.Current = tempCursor;

            DisplayMessage.ShowDialogMessage(0, "I2000", MessageType.OK);
        }

        /// <summary>
        /// Acts only on data rows in columns from ShireId rightward: fills the 業者 drop-down on
        /// first use, and warns with I3068 when a supplier cell of a numbered row is clicked while
        /// the 仕入食品名 filter or a company filter is set.
        /// </summary>
        private void grdFood_Click(object sender, EventArgs e)
        {
            if (grdFood.Row > 0 && grdFood.Col >= (int)grdFoodCol.ShireId)
            {
                if (grdFood.Col == (int)grdFoodCol.業者 && grdFood.Cols[(int)grdFoodCol.業者].ComboList == "")
                {
                    //仕入先関係
                    string sql = "Select ShireName From OrShireMst ORDER BY ShireId ";

                    // The list starts with a full-width space entry, giving a blank choice,
                    // followed by the names from DBService.FillCombo(sql); it is built only while
                    // ComboList is empty.
                    grdFood.Cols[(int)grdFoodCol.業者].ComboList = "　|" + NutritionService.Classes.DBService.FillCombo(sql);
                }


                if (grdFood.Rows[grdFood.Row][(int)grdFoodCol.食品番号] != null && grdFood.Rows[grdFood.Row][(int)grdFoodCol.食品番号].ToString().Trim().Length != 0)
                {
                    if (grdFood.Col == (int)grdFoodCol.ShireId || grdFood.Col == (int)grdFoodCol.業者)
                    {
                        // SelectedIndex above 0 is any company entry after the first; after the
                        // message the handler returns without further action.
                        if (txtSiire.Text.Length != 0 || cmbCompany.SelectedIndex > 0)
                        {
                            DisplayMessage.ShowDialogMessage(0, "I3068", MessageType.OK);
                            return;
                        }
                    }
                }

            }
        }

        /// <summary>
        /// Runs as a cell's editor content changes: flags the row 2, an update on save, and sets
        /// changeFlg. grdFood_AfterEdit runs afterwards and may change the flag to 1 or -1.
        /// </summary>
        private void grdFood_ChangeEdit(object sender, EventArgs e)
        {
            changeFlg = true;
            grdFood.Rows[grdFood.Row][(int)grdFoodCol.更新フラグ] = 2;
        }

        /// <summary>
        /// Follows up an edit of the current cell: blanks zero amounts, checks the food number for
        /// the two check columns, keeps ShireId and 業者 in step with each other, cuts the unit to
        /// three characters, and keeps the order and stock checks consistent across rows sharing a
        /// 食品番号.
        /// </summary>
        private void grdFood_AfterEdit(object sender, RowColEventArgs e)
        {

            //数字項目0の場合は空白に変更
            if (grdFood.Col == (int)grdFoodCol.単価 || grdFood.Col == (int)grdFoodCol.仕入食品規格g || grdFood.Col == (int)grdFoodCol.適正在庫量 || grdFood.Col == (int)grdFoodCol.在庫量)
            {
                // For 単価, 規格(g), 適正在庫量 and 在庫量, a value NMService.ConvertToInt reads as 0 is
                // replaced by an empty cell, so 0 is shown blank.
                if (grdFood.Rows[grdFood.Row][grdFood.Col] != null && NMService.ConvertToInt(grdFood.Rows[grdFood.Row][grdFood.Col].ToString()) == 0)
                {
                    grdFood.Rows[grdFood.Row][grdFood.Col] = null;
                }
            }

            //コピー連動(在庫チェック、発注・在庫量は同一品番複写)
            if (grdFood.Col == (int)grdFoodCol.在庫食品 || grdFood.Col == (int)grdFoodCol.発注対象)
            {

                if (grdFood.Rows[grdFood.Row][(int)grdFoodCol.食品番号] == null)
                {
                    // The check columns need a 食品番号; without one the edit is cancelled and the
                    // cell emptied.
                    e.Cancel = true;
                    grdFood.Rows[grdFood.Row][grdFood.Col] = null;
                    return; //食品番号がないと更新しない
                }

                if (grdFood.Rows[grdFood.Row][(int)grdFoodCol.食品番号].ToString().Length < 5) //食品番号
                {
                    // A 食品番号 shorter than five characters counts as none, so '0123' is refused the
                    // same way, matching the length rule grdFood_BeforeEdit applies to other
                    // columns.
                    e.Cancel = true;
                    grdFood.Rows[grdFood.Row][grdFood.Col] = null;
                    //食品番号がないと更新しない
                    return; 
                }


                // The row is flagged here directly, so toggling a check marks it for saving
                // without relying on ChangeEdit.
                changeFlg = true;
                grdFood.Rows[grdFood.Row][(int)grdFoodCol.更新フラグ] = 2;

            }

            //なにも変更せず抜けたら戻す
            if (changeFlg == false)
            {
                // Everything below needs changeFlg; it stays set until a reload or a
                // filter-control click, so edits in other rows after the first change also get
                // this handling.
                return;
            }

            //業者コード
            if (grdFood.Col == (int)grdFoodCol.ShireId)
            {
                int ShireId = 0;

                if (grdFood.Rows[grdFood.Row][(int)grdFoodCol.ShireId] != null)
                {
                    ShireId = NMService.ConvertToInt(grdFood.Rows[grdFood.Row][(int)grdFoodCol.ShireId].ToString());
                }
                // The 業者 cell follows the typed ShireId, and the check below treats an empty name
                // from GetName as an unknown supplier.
                grdFood.Rows[grdFood.Row][(int)grdFoodCol.業者] = global::NutritionOrder.BLogic.CompanyDataManager.GetName(GroupCode, ShireId);

                //工業者名があれば新規行
                if (grdFood.Rows[grdFood.Row][(int)grdFoodCol.仕入情報ID] != null && NMService.ConvertToInt(grdFood.Rows[grdFood.Row][(int)grdFoodCol.仕入情報ID].ToString()) > 0
                        && grdFood.Rows[grdFood.Row][(int)grdFoodCol.業者].ToString().Length == 0)
                {
                    // A saved row (仕入情報ID above 0) whose new ShireId has no supplier name gets
                    // flag 1, which GetSaveData turns into a deletion of that row on save.
                    grdFood.Rows[grdFood.Row][(int)grdFoodCol.更新フラグ] = 1; //新規行　更新時に新規追加する
                }

                //仕入先未登録かつデフォ業者コード以外の追加フラグ -1
                if (ShireId == 0 &&grdFood.Rows[grdFood.Row][(int)grdFoodCol.更新フラグ].ToString() == "2")
                {
                    // A ShireId of 0 on a row still flagged 2 changes the flag to -1, so
                    // GetSaveData skips the row; a saved row that took flag 1 just above keeps it.
                    grdFood.Rows[grdFood.Row][(int)grdFoodCol.更新フラグ] = -1;
                }


            }

            //業者名
            if (grdFood.Col == (int)grdFoodCol.業者)
            {

                string 業者名 = "";

                if (grdFood.Rows[grdFood.Row][(int)grdFoodCol.業者] != null)
                {
                    業者名 = grdFood.Rows[grdFood.Row][(int)grdFoodCol.業者].ToString();
                }

                // The name is mapped back to an ID, and a result of 0 is stored as an empty cell.
                grdFood.Rows[grdFood.Row][(int)grdFoodCol.ShireId] = global::NutritionOrder.BLogic.CompanyDataManager.GetID(GroupCode, 業者名);

                if (grdFood.Rows[grdFood.Row][(int)grdFoodCol.ShireId].ToString() == "0")
                {
                    grdFood.Rows[grdFood.Row][(int)grdFoodCol.ShireId] = null;
                }

                //工業者名があれば新規行
                if (grdFood.Rows[grdFood.Row][(int)grdFoodCol.仕入情報ID] != null)
                {
                    // For a saved row (仕入情報ID above 0) with no resulting ID the flag becomes 1, a
                    // deletion on save; for an unsaved row with no ID it becomes -1, so the row is
                    // skipped.
                    if (NMService.ConvertToInt(grdFood.Rows[grdFood.Row][(int)grdFoodCol.仕入情報ID].ToString()) > 0 
                        &&NMService.ConvertToInt(grdFood.Rows[grdFood.Row][(int)grdFoodCol.ShireId].ToString()) == 0)
                    {//新規行　更新時に新規追加する
                        grdFood.Rows[grdFood.Row][(int)grdFoodCol.更新フラグ] = 1; 
                        
                    }
                    else if(NMService.ConvertToInt(grdFood.Rows[grdFood.Row][(int)grdFoodCol.ShireId].ToString()) == 0)
                    {//新規入力で仕入先がブランク解除は更新フラグに価値がある 
                        grdFood.Rows[grdFood.Row][(int)grdFoodCol.更新フラグ] = -1; 
                    }

                }
                else if (NMService.ConvertToInt(grdFood.Rows[grdFood.Row][(int)grdFoodCol.ShireId].ToString()) == 0)
                {//新規入力で仕入先がブランク解除は更新フラグに価値がある 
                    grdFood.Rows[grdFood.Row][(int)grdFoodCol.更新フラグ] = -1; 

                }
            }

            //単位3文字以上は削る
            if (grdFood.Col == (int)grdFoodCol.仕入単位)
            {

                string strTani = "";

                if (grdFood.Rows[grdFood.Row][(int)grdFoodCol.仕入単位] != null)
                { 

                    strTani = grdFood.Rows[grdFood.Row][(int)grdFoodCol.仕入単位].ToString();
                }

                // Units longer than three characters are cut to their first three: 'abcd' is
                // stored as 'abc'.
                if (strTani.Length > 3)
                {
                    grdFood.Rows[grdFood.Row][(int)grdFoodCol.仕入単位] = strTani.Substring(0, 3);
                }
            }


            //発注対象
            if (grdFood.Col == (int)grdFoodCol.発注対象 && grdFood.Rows[grdFood.Row][(int)grdFoodCol.発注対象] != null)
            {
                //チェック外しは処理なし
                if (grdFood.Rows[grdFood.Row][(int)grdFoodCol.発注対象].ToString() == "True")
                {
                    //一致する食品番号の値を取得
                    string foodNumber = grdFood.Rows[grdFood.Row][(int)grdFoodCol.食品番号].ToString();
                    //相手行チェック外し
                    for (int i = 1; i < grdFood.Rows.Count; i++)
                    {
                        // Checking 発注対象 on a row unchecks 発注対象 and 在庫食品 on every other row with
                        // the same 食品番号 and flags them 2, then unchecks 在庫食品 on the edited row;
                        // unchecking 発注対象 only checks 在庫食品 on the edited row.
                        if (grdFood.Row != i)
                        {
                            if (grdFood.Rows[i][(int)grdFoodCol.食品番号] != null && grdFood.Rows[i][(int)grdFoodCol.食品番号].ToString() == foodNumber)
                            {
                                //カレント行の食品番号が一致すればチェック外し
                                grdFood.Rows[i][(int)grdFoodCol.発注対象] = false;
                                grdFood.Rows[i][(int)grdFoodCol.更新フラグ] = 2;

                                grdFood.Rows[i][(int)grdFoodCol.在庫食品] = false;
                            }
                        }
                    }


                    //現在行の在庫食品チェックOFF
                    grdFood.Rows[grdFood.Row][(int)grdFoodCol.在庫食品] = false;
                }
                else
                {//現在行の在庫食品チェックON
                    grdFood.Rows[grdFood.Row][(int)grdFoodCol.在庫食品] = true;
                }
                
            }

            //在庫食品
            //コピー連動
            //カレント行の食品番号が一致すればチェック外し
            if (grdFood.Col == (int)grdFoodCol.在庫食品)
            {

                //一致する食品番号の値を取得
                string foodNumber = grdFood.Rows[grdFood.Row][(int)grdFoodCol.食品番号].ToString();
                //相手行チェック外し
                for (int i = 1; i < grdFood.Rows.Count; i++)
                {
                    // This block runs for 在庫食品 edits only, not for the stock amounts after it. The
                    // edited row's stock flag decides the other rows with the same number. Stock on
                    // clears their order and stock flags. Stock off sets order on and stock off for
                    // each of them. Each changed row is flagged 2.
                    if (grdFood.Row != i)
                    {
                        if (grdFood.Rows[i][(int)grdFoodCol.食品番号] != null && grdFood.Rows[i][(int)grdFoodCol.食品番号].ToString() == foodNumber)
                        {
                            if (grdFood.Rows[grdFood.Row][(int)grdFoodCol.在庫食品].ToString() == "True")
                            {
                                //カレント行の食品番号が一致すればチェック外し
                                grdFood.Rows[i][(int)grdFoodCol.発注対象] = false;
                                grdFood.Rows[i][(int)grdFoodCol.更新フラグ] = 2;

                                grdFood.Rows[i][(int)grdFoodCol.在庫食品] = false;
                            }
                            else
                            {
                                grdFood.Rows[i][(int)grdFoodCol.発注対象] = true;
                                grdFood.Rows[i][(int)grdFoodCol.更新フラグ] = 2;

                                grdFood.Rows[i][(int)grdFoodCol.在庫食品] = false;
                            }

                        }
                    }
                    else //カレント行の発注対象がずれずにチェックoff を確実にする
                    {
                        // On the edited row itself, 発注対象 becomes the opposite of its new 在庫食品
                        // value: stock on gives order off, stock off gives order on.
                        if (grdFood.Rows[i][(int)grdFoodCol.食品番号] != null && grdFood.Rows[i][(int)grdFoodCol.食品番号].ToString() == foodNumber)
                        {
                            if (grdFood.Rows[i][(int)grdFoodCol.在庫食品].ToString() != "True")
                            {
                                //カレント行
                                grdFood.Rows[i][(int)grdFoodCol.発注対象] = true;
                            }
                            else
                            {
                                grdFood.Rows[i][(int)grdFoodCol.発注対象] = false;
                            }
                        }
                    }

                }
                
            }

        }

        private void txtFoodNumber_Click(object sender, EventArgs e)
        {
            // Clicking a filter control after an unsaved edit shows I3060 once and clears
            // changeFlg; the click is not blocked, and the next filter change rebinds the grid
            // without those edits. The other four click handlers below do the same.
            if (changeFlg == true)
            {
                DisplayMessage.ShowDialogMessage(0, "I3060", MessageType.OK);
                changeFlg = false;
                return;
            }
        }

        private void txtFurigana_Click(object sender, EventArgs e)
        {
            if (changeFlg == true)
            {
                DisplayMessage.ShowDialogMessage(0, "I3060", MessageType.OK);
                changeFlg = false;
                return;
            }
        }

        private void cmbCompany_Click(object sender, EventArgs e)
        {
            if (changeFlg == true)
            {
                DisplayMessage.ShowDialogMessage(0, "I3060", MessageType.OK);
                changeFlg = false;
                return;
            }
        }

        private void cmbFoodGroup_Click(object sender, EventArgs e)
        {
            if (changeFlg == true)
            {
                DisplayMessage.ShowDialogMessage(0, "I3060", MessageType.OK);
                changeFlg = false;
                return;
            }
        }

        private void txtSiire_Click(object sender, EventArgs e)
        {
            if (changeFlg == true)
            {
                DisplayMessage.ShowDialogMessage(0, "I3060", MessageType.OK);
                changeFlg = false;
                return;
            }
        }

        /// <summary>
        /// Collects the rows to save by walking every grid row, padding rows included. Rows with an
        /// empty flag or one of 0 or below are skipped, and 1 becomes a deletion unless 仕入情報ID is
        /// -1. Flags 2, -1, 1 with 仕入情報ID 57 and 1 with -1 give one update, a skip, one deletion
        /// and a skip.
        /// </summary>
        private List<global::NutritionOrder.BObject.OrderSettingData> GetSaveData()
        {
            List<global::NutritionOrder.BObject.OrderSettingData> saveData = new List<global::NutritionOrder.BObject.OrderSettingData>();

            for (int i = 1; i < grdFood.Rows.Count; i++)
            {
                if (grdFood.Rows[i][(int)grdFoodCol.更新フラグ] != null)
                {
                    // ConvertToInt reads the flag's text; the values this class sets are 2, 1 and
                    // -1.
                    int kbn = NMService.ConvertToInt(grdFood.Rows[i][(int)grdFoodCol.更新フラグ].ToString());
                    if (kbn <= 0)
                    {
                        continue;
                    }

                    // Flag 1 with 仕入情報ID -1 is a row inserted by btnInsert_Click and then marked
                    // for deletion before any save, so it is dropped instead of being sent as a
                    // deletion.
                    if (kbn == 1 && grdFood.Rows[i][(int)grdFoodCol.仕入情報ID].ToString() == "-1")
                    {
                        continue;
                    }

                    global::NutritionOrder.BObject.OrderSettingData orderSettingData = GetItem(i);

                    if (kbn == 1)
                    {
                        // A flag of 1 always saves as a deletion, whatever the 削除選択 cell holds;
                        // SaveOrderSetting then calls Delete instead of Save.
                        orderSettingData.削除選択   = true;

                    }

                    saveData.Add(orderSettingData);
                }
            }

            return saveData;
        }

        /// <summary>
        /// Reads grid row rRow into an OrderSettingData. Empty cells leave the object's defaults,
        /// numbers go through NMService.ConvertToInt or ConvertToDouble, a check column is true
        /// only when its text is 'True', and date cells are unboxed, so they must hold DateTime
        /// values. 業者 and 更新フラグ are not read.
        /// </summary>
        private global::NutritionOrder.BObject.OrderSettingData GetItem(int rRow)
        {
            global::NutritionOrder.BObject.OrderSettingData OrderSettingData = new global::NutritionOrder.BObject.OrderSettingData();
            #region
            if (grdFood.Rows[rRow][(int)grdFoodCol.仕入情報ID] != null)
            {
                OrderSettingData.仕入情報ID = NMService.ConvertToInt(grdFood.Rows[rRow][(int)grdFoodCol.仕入情報ID].ToString());
            }
            if (grdFood.Rows[rRow][(int)grdFoodCol.食品番号] != null)
            {
                OrderSettingData.食品番号 = grdFood.Rows[rRow][(int)grdFoodCol.食品番号].ToString();
            }
            if (grdFood.Rows[rRow][(int)grdFoodCol.ShireId] != null)
            {
                OrderSettingData.ShireId = NMService.ConvertToInt(grdFood.Rows[rRow][(int)grdFoodCol.ShireId].ToString());
            }
            if (grdFood.Rows[rRow][(int)grdFoodCol.仕入食品名] != null)
            {
                OrderSettingData.仕入食品名 = grdFood.Rows[rRow][(int)grdFoodCol.仕入食品名].ToString();
            }
            if (grdFood.Rows[rRow][(int)grdFoodCol.仕入単位] != null)
            {
                OrderSettingData.仕入単位 = grdFood.Rows[rRow][(int)grdFoodCol.仕入単位].ToString();
            }
            if (grdFood.Rows[rRow][(int)grdFoodCol.仕入食品規格g] != null)
            {
                OrderSettingData.仕入食品規格g = NMService.ConvertToDouble(grdFood.Rows[rRow][(int)grdFoodCol.仕入食品規格g].ToString());
            }
            if (grdFood.Rows[rRow][(int)grdFoodCol.単価] != null)
            {
                OrderSettingData.単価 = NMService.ConvertToInt(grdFood.Rows[rRow][(int)grdFoodCol.単価].ToString());
            }
            if (grdFood.Rows[rRow][(int)grdFoodCol.発注の有無] != null)
            {
                if (grdFood.Rows[rRow][(int)grdFoodCol.発注の有無].ToString() == "True")
                {
                    OrderSettingData.発注の有無 = true;
                }
                else
                {
                    OrderSettingData.発注の有無 = false;
                }
            }
            if (grdFood.Rows[rRow][(int)grdFoodCol.予定日] != null && grdFood.Rows[rRow][(int)grdFoodCol.予定日].ToString().Length != 0)
            {
                OrderSettingData.予定日 = (DateTime)grdFood.Rows[rRow][(int)grdFoodCol.予定日];
            }
            if (grdFood.Rows[rRow][(int)grdFoodCol.発注日] != null && grdFood.Rows[rRow][(int)grdFoodCol.発注日].ToString().Length != 0)
            {
                OrderSettingData.発注日 = (DateTime)grdFood.Rows[rRow][(int)grdFoodCol.発注日];
            }

            if (grdFood.Rows[rRow][(int)grdFoodCol.納品日] != null && grdFood.Rows[rRow][(int)grdFoodCol.納品日].ToString().Length != 0)
            {
                OrderSettingData.納品日 = (DateTime)grdFood.Rows[rRow][(int)grdFoodCol.納品日];
            }
            if (grdFood.Rows[rRow][(int)grdFoodCol.発注量] != null)
            {
                OrderSettingData.発注量 = NMService.ConvertToDouble(grdFood.Rows[rRow][(int)grdFoodCol.発注量].ToString());
            }
            if (grdFood.Rows[rRow][(int)grdFoodCol.発注対象] != null)
            {
                if (grdFood.Rows[rRow][(int)grdFoodCol.発注対象].ToString() == "True")
                {
                    OrderSettingData.発注対象 = true;
                }
                else
                {
                    OrderSettingData.発注対象 = false;
                }
            }
            if (grdFood.Rows[rRow][(int)grdFoodCol.仕入区分ID] != null)
            {
                OrderSettingData.仕入区分ID = NMService.ConvertToInt(grdFood.Rows[rRow][(int)grdFoodCol.仕入区分ID].ToString());
            }
            if (grdFood.Rows[rRow][(int)grdFoodCol.メーカー名] != null)
            {
                // メーカー名 is the only text field passed through StringService.SQLInjection here.
                OrderSettingData.メーカー名 = StringService.SQLInjection(grdFood.Rows[rRow][(int)grdFoodCol.メーカー名].ToString());
            }
            if (grdFood.Rows[rRow][(int)grdFoodCol.食品コード] != null)
            {
                OrderSettingData.食品コード = grdFood.Rows[rRow][(int)grdFoodCol.食品コード].ToString();
            }
            // An empty 食品コード takes the 食品番号 instead.
            if (OrderSettingData.食品コード.Length == 0)
            {
                OrderSettingData.食品コード = OrderSettingData.食品番号;
            }

            if (grdFood.Rows[rRow][(int)grdFoodCol.規格] != null)
            {
                OrderSettingData.規格 = grdFood.Rows[rRow][(int)grdFoodCol.規格].ToString();
            }
            if (grdFood.Rows[rRow][(int)grdFoodCol.食品名] != null)
            {
                OrderSettingData.食品名 = grdFood.Rows[rRow][(int)grdFoodCol.食品名].ToString();
            }
            if (grdFood.Rows[rRow][(int)grdFoodCol.ふりがな] != null)
            {
                OrderSettingData.ふりがな = grdFood.Rows[rRow][(int)grdFoodCol.ふりがな].ToString();
            }
            if (grdFood.Rows[rRow][(int)grdFoodCol.成分表での名称] != null)
            {
                OrderSettingData.成分表での名称 = grdFood.Rows[rRow][(int)grdFoodCol.成分表での名称].ToString();
            }
            if (grdFood.Rows[rRow][(int)grdFoodCol.食品群番号] != null)
            {
                OrderSettingData.食品群番号 = NMService.ConvertToInt(grdFood.Rows[rRow][(int)grdFoodCol.食品群番号].ToString());
            }
            if (grdFood.Rows[rRow][(int)grdFoodCol.食品群名] != null)
            {
                OrderSettingData.食品群名 = grdFood.Rows[rRow][(int)grdFoodCol.食品群名].ToString();
            }
            if (grdFood.Rows[rRow][(int)grdFoodCol.廃棄率] != null)
            {
                OrderSettingData.廃棄率 = NMService.ConvertToDouble(grdFood.Rows[rRow][(int)grdFoodCol.廃棄率].ToString());
            }
            if (grdFood.Rows[rRow][(int)grdFoodCol.在庫食品] != null)
            {
                if (grdFood.Rows[rRow][(int)grdFoodCol.在庫食品].ToString() == "True")
                {
                    OrderSettingData.在庫食品 = true;
                }
                else
                {
                    OrderSettingData.在庫食品 = false;
                }
            }
            if (grdFood.Rows[rRow][(int)grdFoodCol.適正在庫量] != null)
            {
                OrderSettingData.適正在庫量 = NMService.ConvertToDouble(grdFood.Rows[rRow][(int)grdFoodCol.適正在庫量].ToString());
            }
            if (grdFood.Rows[rRow][(int)grdFoodCol.在庫量] != null)
            {
                OrderSettingData.在庫量 = NMService.ConvertToDouble(grdFood.Rows[rRow][(int)grdFoodCol.在庫量].ToString());
            }
            if (grdFood.Rows[rRow][(int)grdFoodCol.削除選択] != null)
            {
                if (grdFood.Rows[rRow][(int)grdFoodCol.削除選択].ToString() == "True")
                {
                    OrderSettingData.削除選択 = true;
                }
                else
                {
                    OrderSettingData.削除選択 = false;
                }
            }

            if (grdFood.Rows[rRow][(int)grdFoodCol.開始日] != null && grdFood.Rows[rRow][(int)grdFoodCol.開始日].ToString().Length != 0)
            {
                OrderSettingData.開始日 = (DateTime)grdFood.Rows[rRow][(int)grdFoodCol.開始日];
            }
            if (grdFood.Rows[rRow][(int)grdFoodCol.終了日] != null && grdFood.Rows[rRow][(int)grdFoodCol.終了日].ToString().Length != 0)
            {
                OrderSettingData.終了日 = (DateTime)grdFood.Rows[rRow][(int)grdFoodCol.終了日];
            }
            #endregion

            # region //追加

            //仕入が指定されていないときはデフォ仕入ID1を使う
            if (NutritionService.Classes.OptionService.blOption[Convert.ToInt32(OptionType.Callatec規格)] == false)
            {
                // Without the Callatec規格 option a row with no supplier gets ShireId 1, so ErrCheck
                // sees supplier 1 for it instead of 0.
                if (OrderSettingData.ShireId == 0)
                {
                    OrderSettingData.ShireId = 1;
                }
            }

            #endregion

            return OrderSettingData;
        }

        /// <summary>
        /// Validates the rows to save and stops at the first problem with a message and false; rows
        /// marked for deletion are not checked. Every other row needs a ShireId above 0, a known
        /// supplier (without the Callatec規格 option an unknown one is accepted after a CompanyData
        /// with ShireId 1 is saved), no other grid row with the same 食品番号 and ShireId, and a 規格(g)
        /// above 0.
        /// </summary>
        private bool ErrCheck(string pGroupCode, List<global::NutritionOrder.BObject.OrderSettingData> saveData)
        {

            // ss is the first grid row the duplicate scan looks at; it is shared by all items,
            // moves forward past rows with smaller 食品番号 values, and the scan stops at the first
            // larger number. Duplicates are therefore found only when both the items and the grid
            // rows run in ascending 食品番号 order.
            int ss = 1;

            foreach (global::NutritionOrder.BObject.OrderSettingData item1 in saveData)
            {
                if (item1.削除選択 == false)
                {
                    // With the option off GetItem has already turned 0 into 1, so this stops a row
                    // only when the option is on or the ID is negative.
                    if (item1.ShireId <= 0)
                    {
                        DisplayMessage.ShowDialogMessage(0, "I3061", MessageType.OK, "食品番号：" + item1.食品番号);
                        return false;
                    }

                    //仕入先情報
                    if (global::NutritionOrder.BLogic.CompanyDataManager.GetName(pGroupCode, item1.ShireId).Length == 0)
                    {
                        if (NutritionService.Classes.OptionService.blOption[Convert.ToInt32(OptionType.Callatec規格)] == true)
                        {
                            DisplayMessage.ShowDialogMessage(0, "I3062", MessageType.OK, "食品番号：" + item1.食品番号);
                            return false;
                        }
                        else
                        {

                            //仕入先が登録されていなければflgだけonで、デフォ仕入れ先(1)で登録する
                            global::NutritionOrder.BObject.CompanyData data = new global::NutritionOrder.BObject.CompanyData();
                            data.ShireId = 1;
                            global::NutritionOrder.BLogic.CompanyDataManager.Save(GroupCode, data);
                        }
                    }

                    bool chk = false;

                    for (int k = ss; k < grdFood.Rows.Count; k++)
                    {
                        // Every grid row is read again with GetItem, including padding rows, which
                        // have an empty 食品番号.
                        global::NutritionOrder.BObject.OrderSettingData item2 = GetItem(k);

                        // CheckItem true means the grid row equals item1 in every compared field,
                        // which is how item1's own row is left out of the duplicate test.
                        if (CheckItem(item1, item2) == false)
                        {
                            // string.CompareTo orders the numbers: for item1 '01002', a row with
                            // '01010' stops the scan, while a row with '01001' moves ss to that
                            // row.
                            if (item1.食品番号.CompareTo(item2.食品番号) < 0) //食品番号 
                            {
                                break;
                            }
                            else if (item1.食品番号.CompareTo(item2.食品番号) > 0)
                            {
                                ss = k;
                            }

                            // A different row with the same 食品番号 and ShireId is a duplicate
                            // supplier entry, reported by I3066 with the food and supplier.
                            if (item1.食品番号 == item2.食品番号 && item1.ShireId == item2.ShireId)
                            {
                                chk = true;
                                break;
                            }
                        }
                    }

                    if (chk)
                    {
                        DisplayMessage.ShowDialogMessage(0, "I3066", MessageType.OK, "食品番号：" + item1.食品番号 + "\r\n仕入先：" + global::NutritionOrder.BLogic.CompanyDataManager.GetName(pGroupCode, item1.ShireId));
                        return false;
                    }

                    //1gあたりの原価がマスタページと同じように、gごとに入力できなくなるためここでページをかえてもサーバ側のCHKでひっかからない

                    if (item1.仕入食品規格g <= 0)
                    {
                        // A 規格(g) of 0 or less stops the save with I3065.
                        DisplayMessage.ShowDialogMessage(0, "I3065", MessageType.OK, "食品番号：" + item1.食品番号 + "\r\n仕入先：" + global::NutritionOrder.BLogic.CompanyDataManager.GetName(pGroupCode, item1.ShireId));
                        return false;
                    }

                }
            }
            return true;
        }

        /// <summary>
        /// Writes all rows inside one DBService transaction: rows with 削除選択 go to
        /// FoodStockDataManager.Delete, the rest to Save, where a null result counts as failure.
        /// The first failure shows I2001 with the food number and name and returns false before
        /// CommitTrans; on success the data is reloaded and refiltered.
        /// </summary>
        private bool SaveOrderSetting(List<global::NutritionOrder.BObject.OrderSettingData> saveData)
        {

            NutritionService.Classes.DBService.BeginTrans();

            foreach (global::NutritionOrder.BObject.OrderSettingData orderSettingData in saveData)
            {

                // FoodInfoData is fetched for each row only to show the food name in a failure
                // message.
                global::NutritionOrder.BObject.FoodStockData FoodStockData =  global::NutritionOrder.BLogic.FoodStockDataManager.GetData(orderSettingData);
                global::NutritionOrder.BObject.FoodInfoData FoodInfoData = global::NutritionOrder.BLogic.FoodInfoDataManager.GetData(orderSettingData);
                if (orderSettingData.削除選択)
                {
                    if (global::NutritionOrder.BLogic.FoodStockDataManager.Delete(GroupCode, FoodStockData) == false) //削除)
                    {
                        DisplayMessage.ShowDialogMessage(0, "I2001", MessageType.OK, "食品仕入情報　削除:  " + FoodStockData.食品番号 + "　" + FoodInfoData.食品名);
                        return false;
                    }
                    continue;
                }

                if (global::NutritionOrder.BLogic.FoodStockDataManager.Save(GroupCode, FoodStockData) == null) //更新)
                {
                    DisplayMessage.ShowDialogMessage(0, "I2001", MessageType.OK, "食品仕入情報　登録:  " + FoodStockData.食品番号 + "　" + FoodInfoData.食品名);
                    return false;
                }
                
            }

            NutritionService.Classes.DBService.CommitTrans();

            //変更フラグON
            IsLoad = true;

            FillFood();

            return true;
        }

        /// <summary>
        /// True only when all 29 fields match, that is every value GetItem reads, which covers
        /// every grid column except 業者 and 更新フラグ. Strings compare by value, and doubles and dates
        /// with !=.
        /// </summary>
        private bool CheckItem(global::NutritionOrder.BObject.OrderSettingData item1, global::NutritionOrder.BObject.OrderSettingData item2)
        {
            if (item1.仕入情報ID != item2.仕入情報ID)
            {
                return false;
            }
            if (item1.食品番号 != item2.食品番号)
            {
                return false;
            }
            if (item1.ShireId != item2.ShireId)
            {
                return false;
            }
            if (item1.仕入食品名 != item2.仕入食品名)
            {
                return false;
            }
            if (item1.仕入単位 != item2.仕入単位)
            {
                return false;
            }
            if (item1.仕入食品規格g != item2.仕入食品規格g)
            {
                return false;
            }
            if (item1.単価 != item2.単価)
            {
                return false;
            }
            if (item1.発注の有無 != item2.発注の有無)
            {
                return false;
            }
            if (item1.予定日 != item2.予定日)
            {
                return false;
            }
            if (item1.発注日 != item2.発注日)
            {
                return false;
            }
            if (item1.納品日 != item2.納品日)
            {
                return false;
            }
            if (item1.発注量 != item2.発注量)
            {
                return false;
            }
            if (item1.発注対象 != item2.発注対象)
            {
                return false;
            }
            if (item1.仕入区分ID != item2.仕入区分ID)
            {
                return false;
            }
            if (item1.メーカー名 != item2.メーカー名)
            {
                return false;
            }
            if (item1.食品コード != item2.食品コード)
            {
                return false;
            }
            if (item1.規格 != item2.規格)
            {
                return false;
            }
            if (item1.食品名 != item2.食品名)
            {
                return false;
            }
            if (item1.ふりがな != item2.ふりがな)
            {
                return false;
            }
            if (item1.成分表での名称 != item2.成分表での名称)
            {
                return false;
            }
            if (item1.食品群番号 != item2.食品群番号)
            {
                return false;
            }
            if (item1.食品群名 != item2.食品群名)
            {
                return false;
            }
            if (item1.廃棄率 != item2.廃棄率)
            {
                return false;
            }
            if (item1.在庫食品 != item2.在庫食品)
            {
                return false;
            }
            if (item1.適正在庫量 != item2.適正在庫量)
            {
                return false;
            }
            if (item1.在庫量 != item2.在庫量)
            {
                return false;
            }
            if (item1.削除選択 != item2.削除選択)
            {
                return false;
            }
            if (item1.開始日 != item2.開始日)
            {
                return false;
            }
            if (item1.終了日 != item2.終了日)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// True only when the current column is ShireId and the current row has a non-blank 食品番号,
        /// the same row test that btnSearch_Click begins with.
        /// </summary>
        private bool isRowExist()
        {
            if (grdFood.Col == (int)grdFoodCol.ShireId)
            {
                bool rFlg = true;

                if (grdFood.GetData(grdFood.Row, (int)grdFoodCol.食品番号) != null)
                {
                    if (grdFood.GetData(grdFood.Row, (int)grdFoodCol.食品番号).ToString().Trim().Length == 0)
                    {
                        rFlg = false;
                    }
                }
                else
                {
                    rFlg = false;
                }

                if (rFlg == false)
                {
                    return false;
                }
            }
            else
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Opens OrderCompanySearch for the current row and writes a chosen supplier's ID and name
        /// into it. It needs a data row with a non-blank 食品番号 and, like grdFood_Click, refuses with
        /// I3068 while the 仕入食品名 filter or a company filter is set.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            if (grdFood.Row < 1)
            {
                return;
            }

            bool rFlg = true;

            if (grdFood.GetData(grdFood.Row, (int)grdFoodCol.食品番号) != null)
            {
                if (grdFood.GetData(grdFood.Row, (int)grdFoodCol.食品番号).ToString().Trim().Length == 0)
                {
                    rFlg = false;
                }
            }
            else
            {
                rFlg = false;
            }

            if (rFlg == false)
            {
                return;
            }

            if (txtSiire.Text.Length != 0 || cmbCompany.SelectedIndex > 0)
            {
                NutritionService.Forms.DisplayMessage.ShowDialogMessage(0, "I3068", MessageType.OK);
                return;
            }

            global::NutritionOrder.Forms.OrderCompanySearch frmForm = new global::NutritionOrder.Forms.OrderCompanySearch(GroupCode);
            frmForm.ShowDialog();

            // Only a ShireId above 0 is taken; the row is flagged 2 and changeFlg set directly,
            // since SetData does not pass through the grid's edit events.
            if (frmForm.SelectCompany.ShireId > 0)
            {
                changeFlg = true;
                grdFood.SetData(grdFood.Row, (int)grdFoodCol.ShireId, frmForm.SelectCompany.ShireId);
                grdFood.SetData(grdFood.Row, (int)grdFoodCol.業者, frmForm.SelectCompany.ShireName);
                grdFood.SetData(grdFood.Row, (int)grdFoodCol.更新フラグ, 2);
            }

            // The dialog is disposed only after SelectCompany has been read.
            frmForm.Dispose();

        }

        private void label1_Click(object sender, EventArgs e)
        {
            MessageBox.Show(this.ParentForm.Width.ToString());
        }

        /// <summary>
        /// Blocks typing (Handled true) in the three stock columns of a row whose 食品番号 equals the
        /// row above, and in any cell of a row flagged 1. The stock test returns first, so a
        /// flagged row's stock cells accept keys when its number differs from the row above.
        /// object.Equals treats two empty cells as equal.
        /// </summary>
        private void grdFood_KeyPressEdit(object sender, KeyPressEditEventArgs e)
        {

            if (grdFood.Cols[e.Col].Name == grdFoodCol.在庫食品.ToString() || grdFood.Cols[e.Col].Name == grdFoodCol.適正在庫量.ToString() || grdFood.Cols[e.Col].Name == grdFoodCol.在庫量.ToString())
            {
                if (object.Equals(grdFood.Rows[e.Row][(int)grdFoodCol.食品番号], grdFood.Rows[e.Row - 1][(int)grdFoodCol.食品番号]))
                {
                    e.Handled = true;
                    return;
                }
                e.Handled = false;
                return;
            }


            //削除指定行は更新しない
            if (grdFood.Rows[e.Row][(int)grdFoodCol.更新フラグ].ToString() == "1")
            {
                e.Handled = true;
                return;
            }

            e.Handled = false;
        }

        /// <summary>
        /// Decides whether a cell may be edited: the header row never; the three stock columns not
        /// when the 食品番号 equals the row above; 食品番号 and 食品名 never; any other column only with a
        /// 食品番号 of at least five characters, so '01001' allows editing and '123' does not.
        /// </summary>
        private void grdFood_BeforeEdit(object sender, RowColEventArgs e)
        {
            if (e.Row < 1)
            {
                e.Cancel = true;
                return;
            }

            // Cancel is cleared first, so only the checks below can refuse the edit.
            e.Cancel = false;

            //前の行と食品番号が一致していた場合は修正不可
            if (grdFood.Cols[e.Col].Name == grdFoodCol.在庫食品.ToString() || grdFood.Cols[e.Col].Name == grdFoodCol.適正在庫量.ToString() || grdFood.Cols[e.Col].Name == grdFoodCol.在庫量.ToString())
            {
                if (object.Equals(grdFood.Rows[e.Row][(int)grdFoodCol.食品番号], grdFood.Rows[e.Row - 1][(int)grdFoodCol.食品番号]))
                {
                    e.Cancel = true;
                    return;
                }
            }
            else if (grdFood.Cols[e.Col].Name == grdFoodCol.食品番号.ToString() || grdFood.Cols[e.Col].Name == grdFoodCol.食品名.ToString())
            {
                e.Cancel = true;
                return;
            }
            else
            {
                //食品番号がないと更新しない
                if (grdFood.Rows[e.Row][(int)grdFoodCol.食品番号] == null)
                {
                    e.Cancel = true;
                    return; //食品番号がないと更新しない
                }

                // The stock columns skip this length rule here; grdFood_AfterEdit applies it to
                // 在庫食品 and 発注対象 after the edit.
                if (grdFood.Rows[e.Row][(int)grdFoodCol.食品番号].ToString().Length < 5) //食品番号
                {
                    e.Cancel = true; //食品番号がないと更新しない
                }
            }
        }

        const string ContextMenuConst_Delete = "削除";

        /// <summary>
        /// On a right-button press over a data row with a non-empty 食品番号, attaches a new context
        /// menu whose only item, 削除, calls grdFood_Popup. The menu stays attached to the grid
        /// afterwards, and grdFood_Popup checks the row's number again before deleting.
        /// </summary>
        private void grdFood_MouseDown(object sender, MouseEventArgs e)
        {
            if (grdFood.Row >= 1)
            {
                // 右クリックされた時にのみ実施。
                if (e.Button.ToString() == "Right" && grdFood.Rows[grdFood.Row][(int)grdFoodCol.食品番号].ToString().Length > 0)
                { 
                        // 右クリックメニューを作成
                        popUpMenu = new ContextMenu();

                        popUpMenu.MenuItems.Add(ContextMenuConst_Delete, new EventHandler(grdFood_Popup));
                        grdFood.ContextMenu = popUpMenu;
                    
                }
            }
        }

        private void grdFood_Popup(object sender, System.EventArgs e)
        {
                // The menu item's text identifies the choice; only ContextMenuConst_Delete acts,
                // and only while the current row still has a 食品番号.
                string sMenu = ((MenuItem)sender).Text;

                if (grdFood.Rows[grdFood.Row][(int)grdFoodCol.食品番号].ToString().Length > 0 && sMenu == ContextMenuConst_Delete)
                {
                    grdFood_DeleteRow();
                }
                this.Invalidate();
        }

        //食品削除　削除フラグ
        private void grdFood_DeleteRow()
        {
            // After the C3076 confirmation the row is only flagged 1 and greyed; it is deleted
            // through FoodStockDataManager.Delete on the next save, or dropped there if its 仕入情報ID
            // is -1.
            if (NutritionService.Forms.DisplayMessage.ShowDialogMessage(0, "C3076", MessageType.YesNo))
            {
                grdFood.Rows[grdFood.Row][(int)grdFoodCol.更新フラグ] = 1;

                GrdFoodSetting();
            }
        }


        #region　EXCEL出力
// EXCEL出力ボタンを押した時の処理
        private void btnExcelOutput_Click(object sender, EventArgs e)
        {
            //データがロードされていなければ何もしない
            if (this.ds == null)
            {
                // Export needs data loaded by IsLoad; otherwise the click does nothing.
                return;
            }
            if (this.ds.Tables.Count == 0)
            {
                return;
            }

            // The Excel option is checked separately from the button's visibility; without it
            // I3032 is shown.
            if (NutritionService.Classes.OptionService.blOption[Convert.ToInt32(OptionType.Excel)] == false)
            {
                NutritionService.Forms.DisplayMessage.ShowDialogMessage(0, "I3032", MessageType.OK);		//エクセル許容なし
                return;
            }

            // 保存先の有無と保存先の名前を決める

            SaveFileDialog sfd = new SaveFileDialog();
            sfd.CheckFileExists = false; //存在しないファイルでもよい

            //フォルダを指定する (デスクトップを初期設定)
            sfd.InitialDirectory = System.Environment.GetFolderPath(Environment.SpecialFolder.Desktop);

            //ダイアログのタイトルを指定する
            sfd.Title = "ファイルの保存先を指定します。";

            //ファイルの種類を設定する
            sfd.AddExtension = true;
            sfd.DefaultExt = "xls";
            sfd.Filter = "EXCEL files (*.xls)|*.xls";

            // The default name is ExcelFileName plus '.xls', offered on the desktop;
            // CheckFileExists false lets the user name a new file.
            sfd.FileName = ExcelFileName + ".xls";
            if (sfd.ShowDialog() == DialogResult.OK)
            {
                // I3085 follows only a true result; ExcelFileOutput shows its own messages for
                // failures, except when MakeExcel returns false for a null sheet or an empty list.
                if (ExcelFileOutput(sfd.FileName))
                {
                    NutritionService.Forms.DisplayMessage.ShowDialogMessage(0, "I3085", MessageType.OK);
                }

            }
            else
            {
                return;
            }
        }


        /// <summary>
        /// Exports the rows matching the filter controls as they stand, read fresh from the
        /// database, so unsaved grid edits are not included. The filters map to OrFoodShireInfo and
        /// FoodIngredientChart columns, and only rows with DeleteKbn False are taken. Work happens
        /// on a copy of the template in the temp work folder, and the result is written to
        /// OutFileName with SaveCopyAs.
        /// </summary>
        private bool ExcelFileOutput(string OutFileName)
        {

            string strWhere = " OrFoodShireInfo.DeleteKbn=False ";

            string sql;

            if (this.txtFoodNumber.Text != "")
            {
                // Same prefix matches as FillFood, but on database columns: 食品番号 becomes
                // OrFoodShireInfo.FoodId and 食品名 becomes FoodIngredientChart.IngredientName.
                string str = " And OrFoodShireInfo.FoodId LIKE '" + StringService.SearchString(this.txtFoodNumber.Text) + "%' ";
                strWhere = strWhere + str;
            }

            if (this.txtFurigana.Text != "")
            {
                string str = " And FoodIngredientChart.IngredientName LIKE '" + StringService.SearchString(this.txtFurigana.Text) + "%' ";
                strWhere = strWhere + str;
            }

            if (cmbCompany.SelectedValue != null && NMService.ConvertToInt(cmbCompany.SelectedValue.ToString()) > 0)
            {
                string str = " And OrFoodShireInfo.ShireId = " + this.cmbCompany.SelectedValue +" ";
                strWhere = strWhere + str;
            }

            if (cmbFoodGroup.SelectedValue != null)
            {
                int FoodGroupId = NMService.ConvertToInt(cmbFoodGroup.SelectedValue.ToString());


                if (FoodGroupId > 0)
                {
                    string str;

                    // Group 30 again covers 30 to 39, as in FillFood.
                    if (FoodGroupId == 30)
                    {
                        str = " And (FoodIngredientChart.FoodGroupId >= 30) AND (FoodIngredientChart.FoodGroupId <= 39)  ";
                    }
                    else
                    {
                        str = " And FoodIngredientChart.FoodGroupId = " + cmbFoodGroup.SelectedValue + " ";
                    }

                    strWhere = strWhere + str;
                }
                
            }

            if (this.txtSiire.Text != "")
            {
                string str = " And OrFoodShireInfo.ShireFoodName LIKE '" + StringService.SearchString(this.txtSiire.Text) + "%' ";
                strWhere = strWhere + str;
            }

            sql = "SELECT OrFoodShireInfo.FoodId, IngredientName, OrFoodShireInfo.ShireFoodName, OrFoodShireInfo.ShireId, OrShireMst.ShireName, ";
            // The IIf expressions give '○' for order and stock flags that are null or true, take
            // the food name when ShireFoodName is null, and fill 在庫 only when it is above 0.
            sql = sql + " IIf(IsNull(ShireFoodName)=True,IngredientName,ShireFoodName) AS 仕入先食品名, OrFoodShireInfo.Tanka, OrFoodShireInfo.ShireTani, OrFoodShireInfo.Kikaku, OrFoodShireInfo.MeakerName, IIf(IsNull(HatuTaisyouKbn)=True,'○',IIf(HatuTaisyouKbn=True,'○')) AS 発注CHK, IIf(IsNull(OrFoodShireInfo.ZaikoKbn)=True,'○',IIf(OrFoodShireInfo.ZaikoKbn=True,'○')) AS 食品CHK, OrFoodShireInfo.TekiZaiko, IIf(OrFoodShireInfo.Zaiko>0,OrFoodShireInfo.Zaiko) AS 在庫 ";
            // The RIGHT JOIN keeps purchase rows whose ShireId has no OrShireMst entry; the INNER
            // JOIN keeps only rows whose FoodId is in FoodIngredientChart.
            sql = sql + " FROM(OrShireMst RIGHT JOIN OrFoodShireInfo ON OrShireMst.ShireId = OrFoodShireInfo.ShireId) INNER JOIN FoodIngredientChart ON OrFoodShireInfo.FoodId = FoodIngredientChart.FoodNumber";
            // Rows are ordered by FoodId and then ShireFoodName, the order MakeExcel writes them
            // in.
            sql = sql + " WHERE " + strWhere + " ORDER BY OrFoodShireInfo.FoodId, OrFoodShireInfo.ShireFoodName";

            //マウスカーソルを待機に設定
            Cursor.Current = Cursors.WaitCursor;

            //進捗ダイアログを起動
            threadB = new Thread(new ThreadStart(ThreadB_Method));
            // frmMessage is assigned after the thread is created but before Start, as
            // ThreadB_Method needs it; the title shows that the export is running.
            frmMessage = new NutritionService.Forms.PrintMessages();
            frmMessage.lblTitle.Text = "EXCEL出力中．．．";
            threadB.Start();

            Excel.Application ap_Excel;
            Excel.Workbooks wk_Workbooks;
            Excel.Workbook wk_Workbook;
            Excel.Worksheet ws_Worksheet;
            List<global::NutritionOrder.BObject.OrderCostInfoData> dataList;

            //Excel起動
            try
            {
                // If Excel cannot be started, the progress form is closed and E0303 shown.
                ap_Excel = new Excel.Application();
            }
            catch
            {
                ThreadB_Dispose();
                NutritionService.Forms.DisplayMessage.ShowDialogMessage(0, "E0303", MessageType.OK);
                return false;
            }

            //1件でもあれば作成する
            dataList = global::NutritionOrder.BLogic.OrderCostInfoDataManager.GetList(sql);

            // テンプレートをもとに出力用作業ファイルを作る
            string Srcfenpath = NutritionService.Classes.PathService.DataRoot() + "template\\template_発注原価情報一覧.xls";

            // The work file has a fixed name, and the copy below overwrites it on each export.
            string OutTempPath = NutritionService.Classes.PathService.Temp() + "work\\発注原価情報一覧.xls";

            try
            {
                // The work folder is created on first use with the attributes of the temp folder;
                // a failure shows E0301 with the folder path.
                if (System.IO.Directory.Exists(NutritionService.Classes.PathService.Temp() + "work") == false)
                {
                    System.IO.Directory.CreateDirectory(NutritionService.Classes.PathService.Temp() + "work");
                    System.IO.File.SetAttributes(NutritionService.Classes.PathService.Temp() + "work",
                                                 System.IO.File.GetAttributes(NutritionService.Classes.PathService.Temp()));
                }
            }
            catch
            {
                ThreadB_Dispose();
                NutritionService.Forms.DisplayMessage.ShowDialogMessage(0, "E0301", MessageType.OK, "作成先" + "\n" + NutritionService.Classes.PathService.Temp() + "work\\");
                return false;
            }

            try
            {
                // A failed template copy shows E0302 with the same path.
                System.IO.File.Copy(Srcfenpath, OutTempPath, true);
            }
            catch
            {
                ThreadB_Dispose();
                NutritionService.Forms.DisplayMessage.ShowDialogMessage(0, "E0302", MessageType.OK, "作成先" + "\n" + NutritionService.Classes.PathService.Temp() + "work\\");
                return false;
            }

            //作業ファイルを開く
            wk_Workbooks = ap_Excel.Workbooks;
            wk_Workbook = wk_Workbooks.Open(OutTempPath);

            //Worksheet取得(1件目から指定するので）
            ws_Worksheet = (Excel.Worksheet)wk_Workbook.ActiveSheet;

            // The filter controls' texts go to the sheet's header cells. MakeExcel returns false
            // for an empty result without a message, so nothing is saved and the caller shows no
            // completion message.
            if (MakeExcel(dataList,this.txtFoodNumber.Text,this.txtFurigana.Text,this.cmbCompany.Text,this.cmbFoodGroup.Text,this.txtSiire.Text, ws_Worksheet) == false)
            {
                EXCEL_Dospose(ap_Excel, wk_Workbooks, wk_Workbook, ws_Worksheet);
                ThreadB_Dispose();
                return false;
            }

            //別名で保存
            wk_Workbook.SaveCopyAs(OutFileName);
            // EXCEL_Dospose closes the work workbook without saving, so only OutFileName receives
            // the data.
            EXCEL_Dospose(ap_Excel, wk_Workbooks, wk_Workbook, ws_Worksheet);


            ThreadB_Dispose();
            return true;

        }


        /// <summary>
        /// Writes the header filters and the rows into the sheet: each of 13 columns from row 6
        /// down is set with one Value2 assignment of an n×1 array, then the print area and borders
        /// are set and A6 selected. Returns false for a null sheet, an empty list or any exception,
        /// which is shown as I0001.
        /// </summary>
        private bool MakeExcel(List<global::NutritionOrder.BObject.OrderCostInfoData> DataList
                            , string FoodNumber
                            , string Furigana
                            , string Company
                            , string FoodGroup
                            , string Siire
                            , Excel.Worksheet r_Sheet)
        {
            if (r_Sheet == null)
            {
                return false;
            }

            if (DataList.Count == 0)
            {
                return false;
            }

            //件数取得
            int CntCnt = DataList.Count;

            //データを配列で置き換えてから一括で書く

            string[,] tblFoodNumber = new string[CntCnt, 1];
            // Each array has one column so it matches a one-column range; assigning a 2-D array to
            // Value2 writes the whole column in one call instead of one call per cell.
            string[,] tblFoodName = new string[CntCnt, 1];
            int[,] tblShireId = new int[CntCnt, 1];
            string[,] tblShireName = new string[CntCnt, 1];
            string[,] tblShireFoodName = new string[CntCnt, 1];
            double[,] tblTanka = new double[CntCnt, 1];
            string[,] tblShireTani = new string[CntCnt, 1];
            double[,] tblKikaku = new double[CntCnt, 1];
            string[,] tblMeakerName = new string[CntCnt, 1];
            string[,] tblHatuTaisyouKbn = new string[CntCnt, 1];
            string[,] tblZaikoKbn = new string[CntCnt, 1];
            double[,] tblTekiZaiko = new double[CntCnt, 1];
            double[,] tblZaiko = new double[CntCnt, 1];
            

            //念のため外出し
            int i = 0;
            int j = 0;
            Excel.Range wk_Range = null;
            Excel.Range wk_Range2 = null;

            try
            {
                //検索条件セット
                wk_Range = r_Sheet.Range[DBService.setExcel(2, 2) + ":" + DBService.setExcel(2, 2), Type.Missing];
                // The five filter texts go into fixed header cells of the template: (row 2, column
                // 2), (2, 5), (2, 9), (3, 2) and (3, 5), with DBService.setExcel taking row then
                // column, as its use below shows.
                wk_Range.Value2 = FoodNumber;

                wk_Range = r_Sheet.Range[DBService.setExcel(2, 5) + ":" + DBService.setExcel(2, 5), Type.Missing];
                wk_Range.Value2 = Furigana;

                wk_Range = r_Sheet.Range[DBService.setExcel(2, 9) + ":" + DBService.setExcel(2, 9), Type.Missing];
                wk_Range.Value2 = Company;

                wk_Range = r_Sheet.Range[DBService.setExcel(3, 2) + ":" + DBService.setExcel(3, 2), Type.Missing];
                wk_Range.Value2 = FoodGroup;

                wk_Range = r_Sheet.Range[DBService.setExcel(3, 5) + ":" + DBService.setExcel(3, 5), Type.Missing];
                wk_Range.Value2 = Siire;


                // i counts the items and ends equal to the list count, which sizes the ranges
                // below.
                foreach (global::NutritionOrder.BObject.OrderCostInfoData item in DataList)
                {
                    tblFoodNumber[i, 0] = item.食品番号;
                    tblFoodName[i, 0] = item.食品名;
                    tblShireId[i, 0] = item.ShireId;
                    tblShireName[i, 0] = item.ShireName;
                    tblShireFoodName[i, 0] = item.仕入先食品名;
                    tblTanka[i, 0] = item.単価;
                    tblShireTani[i, 0] = item.仕入単位;
                    tblKikaku[i, 0] = item.食品規格;
                    tblMeakerName[i, 0] = item.メーカー名;
                    tblHatuTaisyouKbn[i, 0] = item.発注CHK;
                    tblZaikoKbn[i, 0] = item.食品CHK;
                    tblTekiZaiko[i, 0] = item.適正在庫量;
                    tblZaiko[i, 0] = item.在庫;
   
                    i++;
                }



                //データ作成開始行
                wk_Range2 = r_Sheet.Cells;

                //食品番号
                wk_Range = r_Sheet.Range[DBService.setExcel(6, 1) + ":" + DBService.setExcel(i + 5, 1), Type.Missing];
                // Data fills rows 6 to i + 5 of each column: with 3 items, rows 6 to 8.
                wk_Range.Value2 = tblFoodNumber;

                //食品名
                wk_Range = r_Sheet.Range[DBService.setExcel(6, 2) + ":" + DBService.setExcel(i + 5, 2), Type.Missing];
                wk_Range.Value2 = tblFoodName;

                //業者CD
                wk_Range = r_Sheet.Range[DBService.setExcel(6, 3) + ":" + DBService.setExcel(i + 5, 3), Type.Missing];
                wk_Range.Value2 = tblShireId;

                //業者名
                wk_Range = r_Sheet.Range[DBService.setExcel(6, 4) + ":" + DBService.setExcel(i + 5, 4), Type.Missing];
                wk_Range.Value2 = tblShireName;

                //仕入先食品名
                wk_Range = r_Sheet.Range[DBService.setExcel(6, 5) + ":" + DBService.setExcel(i + 5, 5), Type.Missing];
                wk_Range.Value2 = tblShireFoodName;

                //単価
                wk_Range = r_Sheet.Range[DBService.setExcel(6, 6) + ":" + DBService.setExcel(i + 5, 6), Type.Missing];
                wk_Range.Value2 = tblTanka;

                //仕入単位
                wk_Range = r_Sheet.Range[DBService.setExcel(6, 7) + ":" + DBService.setExcel(i + 5, 7), Type.Missing];
                wk_Range.Value2 = tblShireTani;

                //規格
                wk_Range = r_Sheet.Range[DBService.setExcel(6, 8) + ":" + DBService.setExcel(i + 5, 8), Type.Missing];
                wk_Range.Value2 = tblKikaku;

                //メーカー
                wk_Range = r_Sheet.Range[DBService.setExcel(6, 9) + ":" + DBService.setExcel(i + 5, 9), Type.Missing];
                wk_Range.Value2 = tblMeakerName;

                //発注CHK
                wk_Range = r_Sheet.Range[DBService.setExcel(6, 10) + ":" + DBService.setExcel(i + 5, 10), Type.Missing];
                wk_Range.Value2 = tblHatuTaisyouKbn;

                //食品CHK
                wk_Range = r_Sheet.Range[DBService.setExcel(6, 11) + ":" + DBService.setExcel(i + 5, 11), Type.Missing];
                wk_Range.Value2 = tblZaikoKbn;

                //適正在庫量
                wk_Range = r_Sheet.Range[DBService.setExcel(6, 12) + ":" + DBService.setExcel(i + 5, 12), Type.Missing];
                wk_Range.Value2 = tblTekiZaiko;

                //在庫量
                wk_Range = r_Sheet.Range[DBService.setExcel(6, 13) + ":" + DBService.setExcel(i + 5, 13), Type.Missing];
                wk_Range.Value2 = tblZaiko;

                //line
                j = i + 5;
                // Column M is the 13th, the last data column; with 3 items the print area is
                // $A$1:$M$8.
                r_Sheet.PageSetup.PrintArea = "$A$1:$M$" + j.ToString();  //印刷範囲の設定
                r_Sheet.PageSetup.PrintGridlines = false;

                //データ部分　罫線
                SetBorderLines(r_Sheet, 6, i + 5, 1, 13, (int)Excel.XlLineStyle.xlDouble, (int)Excel.XlBorderWeight.xlThin, (int)Excel.XlBordersIndex.xlEdgeBottom);
                // With the call above, draws the bottom, left, right, inner horizontal and inner
                // vertical borders over rows 6 to i + 5 and columns 1 to 13; no top edge is drawn
                // here.
                SetBorderLines(r_Sheet, 6, i + 5, 1, 13, (int)Excel.XlLineStyle.xlDouble, (int)Excel.XlBorderWeight.xlThin, (int)Excel.XlBordersIndex.xlEdgeLeft);
                SetBorderLines(r_Sheet, 6, i + 5, 1, 13, (int)Excel.XlLineStyle.xlDouble, (int)Excel.XlBorderWeight.xlThin, (int)Excel.XlBordersIndex.xlEdgeRight);
                SetBorderLines(r_Sheet, 6, i + 5, 1, 13, (int)Excel.XlLineStyle.xlDouble, (int)Excel.XlBorderWeight.xlThin, (int)Excel.XlBordersIndex.xlInsideHorizontal);
                SetBorderLines(r_Sheet, 6, i + 5, 1, 13, (int)Excel.XlLineStyle.xlDouble, (int)Excel.XlBorderWeight.xlThin, (int)Excel.XlBordersIndex.xlInsideVertical);

                // A6, the first data cell, is selected last.
                wk_Range = r_Sheet.Range["A6:A6", Type.Missing];
                wk_Range.Select();
                return true;
            }
            catch (Exception ex)
            {
                // Any failure while writing shows I0001 with the exception message.
                NutritionService.Forms.DisplayMessage.ShowDialogMessageErr("I0001", MessageType.OK, ex.Message);
                return false;
            }
            finally
            {
                // The sheet passed in is released here, so the caller must not use it afterward.
                // EXCEL_Dospose releases it again inside its own catch.
                // There is no COM here: the Office stand-in's objects are no COM objects, so ReleaseComObject refuses
                // them (ArgumentException), as EXCEL_Dospose's catches already allow.
                try
                {
                if (wk_Range != null)
                {
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(wk_Range);
                }

                if (wk_Range2 != null)
                {
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(wk_Range2);
                }
                if (r_Sheet != null)
                {
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(r_Sheet);
                }
                }
                catch (ArgumentException)
                {
                }
            }

        }

        /// <summary>
        /// Releases the Excel objects from the inside out: the sheet, the workbook closed without
        /// saving, the workbook collection, and finally Excel itself after Quit. Each step has its
        /// own try with an empty catch, so one failing step does not keep the later ones, Quit in
        /// particular, from running.
        /// </summary>
        private void EXCEL_Dospose(Excel.Application app, Excel.Workbooks books, Excel.Workbook book, Excel.Worksheet sheet)
        {
            try
            {
                System.Runtime.InteropServices.Marshal.ReleaseComObject(sheet);
            }
            catch { }
            try
            {
                book.Close(false, System.Reflection.Missing.Value, System.Reflection.Missing.Value);
                System.Runtime.InteropServices.Marshal.ReleaseComObject(book);
            }
            catch { }
            try
            {
                books.Close();
                System.Runtime.InteropServices.Marshal.ReleaseComObject(books);
            }
            catch { }
            try
            {
                app.Quit();
                System.Runtime.InteropServices.Marshal.ReleaseComObject(app);
            }
            catch { }
        }
#endregion

    }
}
