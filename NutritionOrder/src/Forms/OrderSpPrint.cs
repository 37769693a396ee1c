/*
 * Fills the Spread1 control with one report at a time and then lets the user print, preview or
 * save it as Excel. Each Pr method loads an .xlsx template from DataRoot()\template90, hides grid
 * lines and queries its rows. It returns false after message I3073 when there are none. Otherwise
 * it writes header blocks, data rows and total rows through the small cell helpers, all of which
 * act on Spread1.ActiveSheet. The buttons then act on whatever the last Pr call left, so a Pr
 * method must run first. btnSave_Click relies on the ExcelName that call set.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Printing;

namespace NutritionOrder.Forms
{
    public partial class OrderSpPrint : Form
    {
        public const int pc_OK = 1;
        public const int pc_NG = -1;
        public const int pc_CANCEL = 0;

        /// <summary>
        /// Read once, when the form is created, from NMService.isGroupId. The own-company lookups,
        /// the food-kind names and two of the past-cost queries use it. Most list queries call
        /// DBService.GetGroupId() each time instead.
        /// </summary>
        string GroupCode = NutritionService.Classes.NMService.isGroupId;

        /// <summary>
        /// Used twice: as the row count given to the first sheet at the start of PrMenu, and as the
        /// source row for the closing CelLineCopy in PrMoonSum.
        /// </summary>
        private const int GridMax = 2000;
        #region メンバー変数
        private bool prYoko = false;         // 横向きかどうか true:横
        private int PrStartRow = 0;          // 印刷開始行
        private int PrEndRow = 0;            // 印刷終了行
        private int PrStartCol = 0;          // 印刷開始列
        private int PrEndCol = 0;            // 印刷終了列

        string excelName = "";
        string sheetName = "";
        string prSize = "A4";
        int PrLeft = 30;
        int PrTop = 30;
        float PrZoom = (float)1.00;

        #endregion

        public bool PrYoko
        {
            get { return prYoko; }
            set { prYoko = value; }
        }

        public string PrSize
        {
            get { return prSize; }
            set { prSize = value; }
        }

        /// <summary>
        /// Each Pr method sets this to its template's file name before loading it. btnSave_Click
        /// offers it as the default name of the saved workbook, so the save name follows the report
        /// last built.
        /// </summary>
        public string ExcelName
        {
            get { return excelName; }
            set { excelName = value; }
        }

        /// <summary>
        /// Set together with ExcelName by every Pr method.
        /// </summary>
        public string SheetName
        {
            get { return sheetName; }
            set { sheetName = value; }
        }

        
        /// <summary>
        /// OrderSpPrintクラスのコンストラクタ
        /// </summary>
        public OrderSpPrint()
        {
            // Only builds the control and buttons. The sheet stays empty until a Pr method opens a
            // template.
            InitializeComponent();
        }

        /// <summary>
        /// プロジェクトのタイトル情報のプロパティ
        /// （Form.Textにセット）
        /// </summary>
        public string TitleName
        {
            // Write-only: assigning a value copies it to the window caption, and there is no
            // getter.
            set
            {
                this.Text = value;
            }
        }

        #region 納品日毎発注書印刷
        
        /// <summary>
        /// Builds one sheet per supplier. Each sheet has a date, addressee and own-company header,
        /// two-row column headings and one row per purchase line, and template sheets left over at
        /// the end are removed. The template is opened before the query, so on an empty result the
        /// freshly loaded template stays in the control.
        /// </summary>
        public bool PrMenu(DateTime dtPrintDate)
        {
            int rowCnt = 0;

            int nSt, nEd;

            ExcelName = "業者毎発注書.xlsx";
            SheetName = "業者毎発注書";
            // The template path is DataRoot() + "template90\template_" + ExcelName, so the
            // template file must carry exactly that name.
            string orgname = NutritionService.Classes.PathService.DataRoot() + @"template90" + @"\" + @"template_" + ExcelName;
            string destname = NutritionService.Classes.PathService.Temp() + @"work" + @"\" + ExcelName;

            // Loads the template workbook into the control; FrmSpClear then turns grid lines off
            // on every loaded sheet.
            Spread1.OpenExcel(orgname);
            FrmSpClear();
            Spread1.ActiveSheetIndex = 0;
            // Only sheet 0 gets GridMax rows here. Every sheet is trimmed to its used rows when
            // its supplier block is closed.
            Spread1.ActiveSheet.RowCount = GridMax;

            List<NutritionOrder.BObject.OrderPurchaseTrader> list = new List<NutritionOrder.BObject.OrderPurchaseTrader>();
            // Own-company record for GroupCode. Its name, address parts and Tel/Fax fill the
            // header block, and Tel and Fax are read through .Length.
            NutritionOrder.BObject.OwnCompanyData ownCompanyData = NutritionOrder.BLogic.OwnCompanyDataManager.GetItem(GroupCode);

            int shireid = 0;

            list = NutritionOrder.BLogic.OrderPurchaseTraderManager.GetList(NutritionService.Classes.DBService.GetGroupId
                (),dtPrintDate);

            //対象データが無いとき
            if (list.Count == 0)
            {
                NutritionService.Forms.DisplayMessage.ShowDialogMessage(0, "I3073", NutritionService.Enums.MessageType.none);
                return false;
            }

            // sheetidx counts suppliers seen so far and is also the number of sheets kept at the
            // end. shireid starts at -1, so the first row opens a new sheet unless a ShireId is
            // -1.
            int sheetidx = 0;
            shireid = -1;
            string s = "";

            rowCnt = 1;
            Spread1.ActiveSheetIndex = 0;
            
            // The list must arrive grouped by ShireId. A new sheet starts whenever the id differs
            // from the previous row's, so a supplier that appears in two separate runs gets two
            // sheets.
            foreach (NutritionOrder.BObject.OrderPurchaseTrader a in list)
            {
                if (shireid != a.ShireId)
                {
                    // Closes the previous supplier's sheet while ActiveSheetIndex still points at
                    // it. The row after its last data row is styled from row 1999, then RowCount
                    // is cut to end there. Example: header from row 1 (data from 9), three lines
                    // in rows 9–11, rowCnt 12 → row 12 styled, rowCnt 13, RowCount 13.
                    if (sheetidx > 0)
                    {
                        CelLineCopy(1999, 1, rowCnt, 1, 1, 15);
                        rowCnt++;
                        Spread1.ActiveSheet.RowCount = rowCnt;
                    }

                    sheetidx++;
                    // Changing ActiveSheetIndex redirects every later Cells write and helper call
                    // to the new sheet. The template therefore needs at least as many sheets as
                    // there are suppliers in the list.
                    Spread1.ActiveSheetIndex = sheetidx - 1;
                    // The tab is named after the supplier, with a leading space.
                    Spread1.Sheets[sheetidx - 1].SheetName = @" " + a.ShireName;

                    rowCnt = 1;
                    if (rowCnt > 1)
                    {
                        CelLineCopy(1999, 1, rowCnt, 1, 1, 15);

                        Spread1.ActiveSheet.SetRowPageBreak(rowCnt + 1, true);
                        CelLineCopy(1, 1, rowCnt + 1, 1, 8, 15);

                        rowCnt++;
                    }

                    // Header layout relative to rowCnt: +1 print date, +2 supplier name with
                    // company name in column 4, +3 address, +4 Tel/Fax, +6 and +7 column headings.
                    // Data begins at +8.
                    Spread1.ActiveSheet.Cells[rowCnt + 1, 1].Value = dtPrintDate.ToString("yyyy年M月d日");
                    Spread1.ActiveSheet.Cells[rowCnt + 2, 1].Value = a.ShireName + @"　様";

                    // Merges one row over three columns from column 4 for the company name; the
                    // address and Tel/Fax rows below get the same span.
                    SetMagen(rowCnt + 2, 4, 1, 3);
                    Spread1.ActiveSheet.Cells[rowCnt + 2, 4].Value = ownCompanyData.CompanyName;

                    SetMagen(rowCnt + 3, 4, 1, 3);
                    Spread1.ActiveSheet.Cells[rowCnt + 3, 4].Value = ownCompanyData.KenName + ownCompanyData.Adr + ownCompanyData.BuilName;

                    #region ●●ＴＥＬ／ＦＡＸ組み立て●●
                    // Tel and Fax are joined directly in that order, and an empty one adds
                    // nothing.
                    s = "";
                    if (ownCompanyData.Tel.Length != 0)
                    {
                        s += ownCompanyData.Tel;
                    }
                    if (ownCompanyData.Fax.Length != 0)
                    {
                        s += ownCompanyData.Fax;
                    }
                    #endregion

                    SetMagen(rowCnt + 4, 4, 1, 3);
                    Spread1.ActiveSheet.Cells[rowCnt + 4, 4].Value = s;

                    // nSt and nEd are the two heading rows. Column 1's heading spans both rows and
                    // the 発注量 heading spans two columns. Centring covers columns 2–7 of both rows.
                    nSt = rowCnt + 6;
                    nEd = nSt + 1;

                    SetMagen(nSt, 2, 1, 2);
                    SetMagen(nSt, 1, 2, 1);
                    SetCelAlign(FarPoint.Win.Spread.CellHorizontalAlignment.Center, nSt, 2, nEd, (7));

                    Spread1.ActiveSheet.Cells[rowCnt + 6, 1].Value = "仕入食品名";
                    Spread1.ActiveSheet.Cells[rowCnt + 6, 2].Value = "発注量";

                    Spread1.ActiveSheet.Cells[rowCnt + 7, 2].Value = "g";
                    Spread1.ActiveSheet.Cells[rowCnt + 7, 3].Value = "単位";

                    Spread1.ActiveSheet.Cells[rowCnt + 6, 4].Value = "納品予定日";

                    Spread1.ActiveSheet.Cells[rowCnt + 6, 5].Value = "使用量";
                    Spread1.ActiveSheet.Cells[rowCnt + 7, 5].Value = "／規格ｇ";

                    Spread1.ActiveSheet.Cells[rowCnt + 6, 6].Value = "備考";

                    // Eight is the header block height, so rowCnt now points at the first data row
                    // of this supplier.
                    rowCnt += 8;

                }

                // Column 1 gets the food name. Column 2 gets the grams, 仕入食品規格g × 発注量単位当の合計 with
                // "g" appended, so the cell holds text (example: 500 × 3 → "1500g").
                Spread1.ActiveSheet.Cells[rowCnt, 1].Value = a.仕入食品名;
                Spread1.ActiveSheet.Cells[rowCnt, 2].Value = a.仕入食品規格g * a.発注量単位当の合計 + "g";

                // With a 仕入単位 set, column 3 shows the count followed by the unit in brackets, such
                // as "3(pack)". Without one it shows the bare count.
                if (a.仕入単位.Length > 0)
                {
                    Spread1.ActiveSheet.Cells[rowCnt, 3].Value = a.発注量単位当の合計 + "(" + a.仕入単位 + ")";
                }
                else
                {
                    Spread1.ActiveSheet.Cells[rowCnt, 3].Value = a.発注量単位当の合計;
                }

                Spread1.ActiveSheet.Cells[rowCnt, 4].Value = a.予定日.ToString("yyyy年M月d日");

                // Column 5 first receives 発注量, and the rounded ratio written below replaces it.
                Spread1.ActiveSheet.Cells[rowCnt, 5].Value = a.発注量;
                
                // wk is 発注量 divided by the ordered grams, times ten. Rounding wk and dividing by
                // 10 keeps one decimal. Example: 発注量 250, 規格g 100, 合計 3 → 250/300×10 = 8.33…,
                // Ceiling gives 9, cell 0.9.
                double wk = ((a.発注量 / (a.仕入食品規格g * a.発注量単位当の合計)) * 10);

                // Positive ratios are rounded up. Zero or negative ones go through Floor, so −8.33
                // becomes −9 and the cell shows −0.9.
                if (wk > 0)
                {
                    Spread1.ActiveSheet.Cells[rowCnt, 5].Value 
                        = Math.Ceiling(wk) / 10;
                }
                else
                {
                    Spread1.ActiveSheet.Cells[rowCnt, 5].Value 
                        = Math.Floor(wk) / 10;
                }
                rowCnt++;
                // Storing the id after each row makes the next row compare against this supplier.
                shireid = a.ShireId;
            }
            // Closes the last supplier's sheet the same way as inside the loop, then fixes that
            // sheet to 7 columns. The earlier supplier sheets are not given a column count here.
            if (rowCnt > 1)
            {
                CelLineCopy(1999, 1, rowCnt, 1, 1, 15);

                rowCnt++;

                Spread1.ActiveSheet.RowCount = rowCnt;
                Spread1.ActiveSheet.ColumnCount = 7;
            }

            //不要シートの削除
            int nMax = Spread1.Sheets.Count;
            // Sheets shift down after each Remove, so removing index sheetidx nMax − sheetidx
            // times deletes every unused sheet. Example: 5 template sheets and 2 suppliers →
            // Sheets[2] removed three times, leaving sheets 0 and 1.
            for (nSt = sheetidx; nSt < nMax; nSt++)
            {
                Spread1.Sheets.Remove(Spread1.Sheets[sheetidx]);
            }

            // Shows the first supplier's sheet. The print and preview buttons act on the active
            // sheet only.
            Spread1.ActiveSheetIndex = 0;

            return true;
        }
        #endregion

        /// <summary>
        /// Single-sheet order form broken down by food kind. Each supplier gets a header block,
        /// with page breaks between suppliers. Rows carry gram and count columns for five food
        /// kinds, a total pair and the delivery date. The template is opened before the query, so
        /// an empty result leaves the loaded template showing.
        /// </summary>
        public bool PrKbn(DateTime dtPrintDate)
        {
            int rowCnt = 0;
            int nSt, nEd;

            string s = "";

            ExcelName = "区分別発注書.xlsx";
            SheetName = "区分別発注書";
            string orgname = NutritionService.Classes.PathService.DataRoot() + @"template90" + @"\" + @"template_" + ExcelName;
            string destname = NutritionService.Classes.PathService.Temp() + @"work" + @"\" + ExcelName;

            Spread1.OpenExcel(orgname);
            FrmSpClear();
            Spread1.ActiveSheetIndex = 0;

            List<NutritionOrder.BObject.OrderPurchaseDivision> list = new List<NutritionOrder.BObject.OrderPurchaseDivision>();
            NutritionOrder.BObject.OwnCompanyData ownCompanyData = NutritionOrder.BLogic.OwnCompanyDataManager.GetItem(GroupCode);

            // Names of food kinds 1 to 5, read once per call. They become the headings over the
            // five g/単 column pairs in columns 2–11.
            string foodkind1 = NutritionOrder.BLogic.FoodKindDevDataManager.GetName(this.GroupCode, 1);
            string foodkind2 = NutritionOrder.BLogic.FoodKindDevDataManager.GetName(this.GroupCode, 2);
            string foodkind3 = NutritionOrder.BLogic.FoodKindDevDataManager.GetName(this.GroupCode, 3);
            string foodkind4 = NutritionOrder.BLogic.FoodKindDevDataManager.GetName(this.GroupCode, 4);
            string foodkind5 = NutritionOrder.BLogic.FoodKindDevDataManager.GetName(this.GroupCode, 5);


            int shireid = 0;

            list = NutritionOrder.BLogic.OrderPurchaseDivisionManager.GetList(NutritionService.Classes.DBService.GetGroupId
                (), dtPrintDate);

            //対象データが無いとき
            if (list.Count == 0)
            {
                NutritionService.Forms.DisplayMessage.ShowDialogMessage(0, "I3073", NutritionService.Enums.MessageType.none);
                return false;
            }

            // The supplier id starts at -1 so the first row always opens a header block.
            shireid = -1;

            shireid = -1;
            rowCnt = 1;
            // As in PrMenu, rows must be grouped by ShireId. Each change starts a new header block
            // further down the same sheet.
            foreach (NutritionOrder.BObject.OrderPurchaseDivision a in list)
            {
                if (shireid != a.ShireId)
                {
                    // From the second supplier on, the row after the previous data is styled from
                    // row 1999. A page break is forced before the next row, and the 8-row header
                    // block at rows 1–8 is copied down to it. Example: rowCnt 20 → row 20 closed,
                    // break before 21, header copied into 21–28, rowCnt 21, data from 29.
                    if (rowCnt > 1)
                    {
                        CelLineCopy(1999, 1, rowCnt, 1, 2, 15);

                        Spread1.ActiveSheet.SetRowPageBreak(rowCnt + 1, true);
                        CelLineCopy(1, 1, rowCnt + 1, 1, 8, 16);

                        rowCnt++;

                    }

                    // Heading spans relative to rowCnt+6. Column 1 and columns 14 and 15 span two
                    // rows. Columns 2, 4, 6, 8, 10 and 12 each span two columns, so one heading
                    // sits over each g/単 pair.
                    SetMagen(rowCnt + 6, 1, 2, 1);
                    SetMagen(rowCnt + 6, 2, 1, 2);
                    SetMagen(rowCnt + 6, 4, 1, 2);
                    SetMagen(rowCnt + 6, 6, 1, 2);
                    SetMagen(rowCnt + 6, 8, 1, 2);
                    SetMagen(rowCnt + 6, 10, 1, 2);
                    SetMagen(rowCnt + 6, 12, 1, 2);
                    SetMagen(rowCnt + 6, 14, 2, 1);
                    SetMagen(rowCnt + 6, 15, 2, 1);

                    // Header rows follow PrMenu's offsets, but the own-company block moves to
                    // column 13 to sit at the right of the wider page.
                    Spread1.ActiveSheet.Cells[rowCnt + 1, 1].Value = dtPrintDate.ToString("yyyy年M月d日");

                    Spread1.ActiveSheet.Cells[rowCnt + 2, 1].Value = a.ShireName + @"　様";

                    SetMagen(rowCnt + 2, 13, 1, 3);
                    Spread1.ActiveSheet.Cells[rowCnt + 2, 13].Value = ownCompanyData.CompanyName;

                    SetMagen(rowCnt + 3, 13, 1, 3);
                    Spread1.ActiveSheet.Cells[rowCnt + 3, 13].Value = ownCompanyData.KenName + ownCompanyData.Adr + ownCompanyData.BuilName;

                    // Centring covers columns 2–16 of both heading rows.
                    nSt = rowCnt + 6;
                    nEd = nSt + 1;
                    SetCelAlign(FarPoint.Win.Spread.CellHorizontalAlignment.Center, nSt, 2, nEd, (16));

                    //２行列見出し
                    Spread1.ActiveSheet.Cells[rowCnt + 6, 1].Value = "仕入食品名";

                    Spread1.ActiveSheet.Cells[rowCnt + 7, 2].Value = "g";
                    Spread1.ActiveSheet.Cells[rowCnt + 7, 3].Value = "単";
                    Spread1.ActiveSheet.Cells[rowCnt + 7, 4].Value = "g";
                    Spread1.ActiveSheet.Cells[rowCnt + 7, 5].Value = "単";
                    Spread1.ActiveSheet.Cells[rowCnt + 7, 6].Value = "g";
                    Spread1.ActiveSheet.Cells[rowCnt + 7, 7].Value = "単";
                    Spread1.ActiveSheet.Cells[rowCnt + 7, 8].Value = "g";
                    Spread1.ActiveSheet.Cells[rowCnt + 7, 9].Value = "単";
                    Spread1.ActiveSheet.Cells[rowCnt + 7, 10].Value = "g";
                    Spread1.ActiveSheet.Cells[rowCnt + 7, 11].Value = "単";
                    Spread1.ActiveSheet.Cells[rowCnt + 6, 12].Value = "合計";
                    Spread1.ActiveSheet.Cells[rowCnt + 7, 12].Value = "g";
                    Spread1.ActiveSheet.Cells[rowCnt + 7, 13].Value = "単";

                    Spread1.ActiveSheet.Cells[rowCnt + 6, 14].Value = "納品予定";
                    Spread1.ActiveSheet.Cells[rowCnt + 6, 15].Value = "備考";

                    #region ●●ＲＴＥＬ／ＦＡＸ組み立て●●
                    // Unlike PrMenu, Tel and Fax get "TEL:" and "FAX:" labels; either part is left
                    // out when empty.
                    s = "";
                    if (ownCompanyData.Tel.Length != 0)
                    {
                        s += "TEL:" + ownCompanyData.Tel;
                    }
                    if (ownCompanyData.Fax.Length != 0)
                    {
                        s += "　FAX:" + ownCompanyData.Fax;
                    }
                    #endregion

                    SetMagen(rowCnt + 4, 13, 1, 3);
                    Spread1.ActiveSheet.Cells[rowCnt + 4, 13].Value = s;

                    Spread1.ActiveSheet.Cells[rowCnt + 6, 2].Value = foodkind1;
                    Spread1.ActiveSheet.Cells[rowCnt + 6, 4].Value = foodkind2;
                    Spread1.ActiveSheet.Cells[rowCnt + 6, 6].Value = foodkind3;
                    Spread1.ActiveSheet.Cells[rowCnt + 6, 8].Value = foodkind4;
                    Spread1.ActiveSheet.Cells[rowCnt + 6, 10].Value = foodkind5;

                    // rowCnt now points at the first data row under the new headings.
                    rowCnt += 8;

                    // Here the id is stored only when a block starts. Rows of the same supplier
                    // would not change it anyway, so grouping behaves as in PrMenu.
                    shireid = a.ShireId;
                }

                CelCopy(9, 1, 9, 17, rowCnt, 1);

                Spread1.ActiveSheet.Cells[rowCnt, 1].Value = a.仕入食品名;

                // Each food-kind pair holds the grams, 仕入食品規格g × that kind's per-unit quantity
                // with "g" appended as text, and then the bare quantity. Example: 規格g 200, kind-1
                // quantity 3 → "600g" in column 2 and 3 in column 3.
                Spread1.ActiveSheet.Cells[rowCnt, 2].Value = a.仕入食品規格g * a.食種区分1発注量単位当 + "g";

                Spread1.ActiveSheet.Cells[rowCnt, 3].Value = a.食種区分1発注量単位当;

                Spread1.ActiveSheet.Cells[rowCnt, 4].Value = a.仕入食品規格g * a.食種区分2発注量単位当 + "g";

                Spread1.ActiveSheet.Cells[rowCnt, 5].Value = a.食種区分2発注量単位当;

                Spread1.ActiveSheet.Cells[rowCnt, 6].Value = a.仕入食品規格g * a.食種区分3発注量単位当 + "g";

                Spread1.ActiveSheet.Cells[rowCnt, 7].Value = a.食種区分3発注量単位当;

                Spread1.ActiveSheet.Cells[rowCnt, 8].Value = a.仕入食品規格g * a.食種区分4発注量単位当 + "g";

                Spread1.ActiveSheet.Cells[rowCnt, 9].Value = a.食種区分4発注量単位当;

                Spread1.ActiveSheet.Cells[rowCnt, 10].Value = a.仕入食品規格g * a.食種区分5発注量単位当 + "g";

                Spread1.ActiveSheet.Cells[rowCnt, 11].Value = a.食種区分5発注量単位当;

                // Columns 12 and 13 repeat the same pattern for the total over all kinds. Column
                // 13 combines the total count with 仕入単位 in one value.
                Spread1.ActiveSheet.Cells[rowCnt, 12].Value = a.仕入食品規格g * a.発注量単位当の合計 + "g";

                Spread1.ActiveSheet.Cells[rowCnt, 13].Value = a.発注量単位当の合計 + a.仕入単位;

                // The delivery date is written without the year in this form.
                Spread1.ActiveSheet.Cells[rowCnt, 14].Value = a.予定日.ToString("M月d日");

                rowCnt++;

            }

            // After the last supplier, rowCnt moves one past the data. The following row is styled
            // from row 5000, and the sheet is trimmed to end there with 16 columns.
            if (rowCnt > 1)
            {
                // 集計シートの部分もあるので行数変更必要
                CelCopy(12, 1, 12, 17, rowCnt, 1);
                rowCnt++;

                CelLineCopy(5000, 1, rowCnt, 1, 1, 16);

                Spread1.ActiveSheet.RowCount = rowCnt + 1;
                Spread1.ActiveSheet.ColumnCount = 16;
            }
            return true;
        }

        /// <summary>
        /// Order form for stock foods. Suppliers are grouped on one sheet as in PrKbn, but each row
        /// holds only name, grams, unit count and date on a 6-column page. The template is opened
        /// before the query, as in PrMenu.
        /// </summary>
        public bool PrZaiko(DateTime dtPrintDate)
        {
            int rowCnt = 0;

            string s = "";

            ExcelName = "在庫食品発注書.xlsx";
            SheetName = "在庫食品発注書";
            string orgname = NutritionService.Classes.PathService.DataRoot() + @"template90" + @"\" + @"template_" + ExcelName;
            string destname = NutritionService.Classes.PathService.Temp() + @"work" + @"\" + ExcelName;

            Spread1.OpenExcel(orgname);
            FrmSpClear();
            Spread1.ActiveSheetIndex = 0;

            List<NutritionOrder.BObject.OrderPurchaseStock> list = new List<NutritionOrder.BObject.OrderPurchaseStock>();
            NutritionOrder.BObject.OwnCompanyData ownCompanyData = NutritionOrder.BLogic.OwnCompanyDataManager.GetItem(GroupCode);

            int shireid = 0;

            list = NutritionOrder.BLogic.OrderPurchaseStockManager.GetList
                (NutritionService.Classes.DBService.GetGroupId(), dtPrintDate);

            //対象データが無いとき
            if (list.Count == 0)
            {
                 NutritionService.Forms.DisplayMessage.ShowDialogMessage(0, 
                    "I3073", NutritionService.Enums.MessageType.none);
                return false;
            }


            shireid = -1;
            rowCnt = 1;
            foreach (NutritionOrder.BObject.OrderPurchaseStock a in list)
            {
                if (shireid != a.ShireId)
                {
                    if (rowCnt > 1)
                    {
                        // The closing row is styled from row 4999 here, not 1999 as in PrKbn. The
                        // page break and the copy of the 8-row header block then follow as in
                        // PrKbn.
                        CelLineCopy(4999, 1, rowCnt, 1, 2, 15);

                        Spread1.ActiveSheet.SetRowPageBreak(rowCnt + 1, true);
                        CelLineCopy(1, 1, rowCnt + 1, 1, 8, 16);
                        rowCnt++;

                        CelCopy(12, 1, 12, 17, rowCnt, 1);
                    }

                    CelCopy(1, 1, 8, 17, rowCnt, 1);

                    // Header rows use the same offsets as PrMenu. The own-company cells in column
                    // 4 are written without merging.
                    Spread1.ActiveSheet.Cells[rowCnt + 1, 1].Value = dtPrintDate.ToString("yyyy年M月d日");

                    Spread1.ActiveSheet.Cells[rowCnt + 2, 1].Value = a.ShireName + @"　様";

                    Spread1.ActiveSheet.Cells[rowCnt + 2, 4].Value = ownCompanyData.CompanyName;
                    Spread1.ActiveSheet.Cells[rowCnt + 3, 4].Value = ownCompanyData.KenName + ownCompanyData.Adr + ownCompanyData.BuilName;

                    #region ●●ＴＥＬ／ＦＡＸ組み立て●●
                    s = "";
                    if (ownCompanyData.Tel.Length != 0)
                    {
                        s += "TEL:" + ownCompanyData.Tel;
                    }
                    if (ownCompanyData.Fax.Length != 0)
                    {
                        s += "　FAX:" + ownCompanyData.Fax;
                    }
                    #endregion

                    Spread1.ActiveSheet.Cells[rowCnt + 4, 4].Value = s;

                    // Eight header rows are skipped, so data starts at rowCnt+8 for each supplier.
                    rowCnt += 8;

                    shireid = a.ShireId;
                }

                CelCopy(9, 1, 9, 17, rowCnt, 1);

                Spread1.ActiveSheet.Cells[rowCnt, 1].Value = a.仕入食品名;

                // Column 2 is the bare product 仕入食品規格g × 発注量単位当の合計, without the "g" suffix the
                // other order forms append.
                Spread1.ActiveSheet.Cells[rowCnt, 2].Value = a.仕入食品規格g * a.発注量単位当の合計;

                Spread1.ActiveSheet.Cells[rowCnt, 3].Value = a.発注量単位当の合計 + a.仕入単位;

                Spread1.ActiveSheet.Cells[rowCnt, 4].Value = a.予定日.ToString("yyyy年M月d日");

                rowCnt++;

            }
            // Closes the sheet after the last supplier: the next row is styled from row 5000, and
            // the page ends there with 6 columns.
            if (rowCnt > 1)
            {
                CelCopy(12, 1, 12, 17, rowCnt, 1);
                rowCnt++;

                CelLineCopy(5000, 1, rowCnt, 1, 1, 6);

                Spread1.ActiveSheet.RowCount = rowCnt + 1;

                Spread1.ActiveSheet.ColumnCount = 6;
            }
            return true;
        }
        /// <summary>
        /// 食事伝票印刷
        /// </summary>
        public bool PrSyoku(DateTime dtPrintDate)
        {
            // Meal-count slip. A date and one heading row carry the four time-zone names. The
            // counts of each 食種名 follow, grouped by 食種区分名, with a subtotal row after each group
            // and a grand-total row at the end. The template is opened before the query.
            int rowCnt = 0;

            ExcelName = "食数伝票.xlsx";
            SheetName = "食数伝票";
            string orgname = NutritionService.Classes.PathService.DataRoot() + @"template90" + @"\" + @"template_" + ExcelName;
            string destname = NutritionService.Classes.PathService.Temp() + @"work" + @"\" + ExcelName;

            Spread1.OpenExcel(orgname);
            FrmSpClear();
            Spread1.ActiveSheetIndex = 0;

            List<NutritionOrder.BObject.OrderTotalForFoodNumber> list = new List<NutritionOrder.BObject.OrderTotalForFoodNumber>();

            string s1 = "【";
            string s2 = "】区分　食種名";
            string wkbn = "";

            List<int> zoroFlg = new List<int>();

            // Subtotals for the current 食種区分名; they are added to total1–total4 and reset each time
            // the group changes.
            double timezone1total = 0;         // タイムゾーン１ 集計
            double timezone2total = 0;         // タイムゾーン２ 集計
            double timezone3total = 0;         // タイムゾーン３ 集計
            double timezone4total = 0;         // タイムゾーン４ 集計
            /*---合計用---*/
            double total1 = 0;
            double total2 = 0;
            double total3 = 0;
            double total4 = 0;

            list = NutritionOrder.BLogic.OrderTotalForFoodNumberManager.GetList(NutritionService.Classes.DBService.GetGroupId
                (),dtPrintDate);

            //対象データが無いとき
            if (list.Count == 0)
            {
                NutritionService.Forms.DisplayMessage.ShowDialogMessage(0,
                    "I3073", NutritionService.Enums.MessageType.none);
                return false;
            }

            #region ●出力●

            // wkbn holds the previous row's 食種区分名. Starting from an empty string sends the first
            // row into the group-change branch unless its name is empty.
            rowCnt = 1;
            wkbn = "";

            foreach (NutritionOrder.BObject.OrderTotalForFoodNumber a in list)           // 食数データリストより繰り返し
            {
                // 区分毎集計
                if (wkbn != a.食種区分名)
                {
                    // rowCnt is 1 only before the first row has been written. Later group changes
                    // leave a blank row, write the previous group's subtotal, fold it into the
                    // grand totals and reset it. Only the first group writes the date and
                    // time-zone headings, so later groups run on under the same headings.
                    if (rowCnt > 1)
                    {
                        rowCnt++;
                        CelCopy(6, 1, 6, 7, rowCnt, 1);

                        Spread1.ActiveSheet.Cells[rowCnt, 1].Value = wkbn + "　合計";
                        Spread1.ActiveSheet.Cells[rowCnt, 2].Value = timezone1total;
                        Spread1.ActiveSheet.Cells[rowCnt, 3].Value = timezone2total;
                        Spread1.ActiveSheet.Cells[rowCnt, 4].Value = timezone3total;
                        Spread1.ActiveSheet.Cells[rowCnt, 5].Value = timezone4total;

                        total1 += timezone1total;
                        total2 += timezone2total;
                        total3 += timezone3total;
                        total4 += timezone4total;

                        timezone1total = 0;
                        timezone2total = 0;
                        timezone3total = 0;
                        timezone4total = 0;

                        rowCnt += 1;
                    }
                    else
                    {
                        // The date goes to row 1, column 4. The heading row is row 3 and reads
                        // entries 0–3 of NMService.isTimeZone, so at least four time zones must
                        // exist.
                        Spread1.ActiveSheet.Cells[rowCnt, 4].Value = dtPrintDate.ToString("yyyy年M月d日");
                        /*---伝票印刷---*/
                        rowCnt += 2;
                        // The first column heading wraps the group name in 【 and the following
                        // text; later groups only get their names in the subtotal rows.
                        Spread1.ActiveSheet.Cells[rowCnt, 1].Value = s1 + a.食種区分名 + s2;
                        Spread1.ActiveSheet.Cells[rowCnt, 2].Value = NutritionService.Classes.NMService.isTimeZone[0].TimeName;
                        Spread1.ActiveSheet.Cells[rowCnt, 3].Value = NutritionService.Classes.NMService.isTimeZone[1].TimeName;
                        Spread1.ActiveSheet.Cells[rowCnt, 4].Value = NutritionService.Classes.NMService.isTimeZone[2].TimeName;
                        Spread1.ActiveSheet.Cells[rowCnt, 5].Value = NutritionService.Classes.NMService.isTimeZone[3].TimeName;

                        rowCnt += 1;
                    }
                    wkbn = a.食種区分名;
                }
                // One row per 食種名, with the four 食数の合計 fields in columns 2–5 under the matching
                // time-zone headings.
                Spread1.ActiveSheet.Cells[rowCnt, 1].Value = a.食種名;
                Spread1.ActiveSheet.Cells[rowCnt, 2].Value = a.朝食食数の合計;
                Spread1.ActiveSheet.Cells[rowCnt, 3].Value = a.昼食食数の合計;
                Spread1.ActiveSheet.Cells[rowCnt, 4].Value = a.夕食食数の合計;
                Spread1.ActiveSheet.Cells[rowCnt, 5].Value = a.間食食数の合計;

                rowCnt++;

                // Subtotals grow after the row is written; they are emitted only when the group
                // changes or after the loop.
                timezone1total += a.朝食食数の合計;
                timezone2total += a.昼食食数の合計;
                timezone3total += a.夕食食数の合計;
                timezone4total += a.間食食数の合計;

            }
            // *** 一番最後の区分の合計行出力 ***
            if (rowCnt > 1)
            {
                // With a non-empty list, rowCnt is above 1 here. The last group's subtotal has not
                // been folded in yet, so it is added to the grand totals before being written.
                total1 += timezone1total;
                total2 += timezone2total;
                total3 += timezone3total;
                total4 += timezone4total;

                CelCopy(6, 1, 8, 7, rowCnt, 1);
                // Leaves one blank row before the last subtotal. The grand-total row follows it,
                // with no label in column 1.
                rowCnt++;

                Spread1.ActiveSheet.Cells[rowCnt, 1].Value = wkbn + "　合計";
                Spread1.ActiveSheet.Cells[rowCnt, 2].Value = timezone1total;
                Spread1.ActiveSheet.Cells[rowCnt, 3].Value = timezone2total;
                Spread1.ActiveSheet.Cells[rowCnt, 4].Value = timezone3total;
                Spread1.ActiveSheet.Cells[rowCnt, 5].Value = timezone4total;

                //*** 全区分の合計行出力 ***

                rowCnt++;

                Spread1.ActiveSheet.Cells[rowCnt, 2].Value = total1;
                Spread1.ActiveSheet.Cells[rowCnt, 3].Value = total2;
                Spread1.ActiveSheet.Cells[rowCnt, 4].Value = total3;
                Spread1.ActiveSheet.Cells[rowCnt, 5].Value = total4;

                Spread1.ActiveSheet.RowCount = rowCnt + 1;
            }
            #endregion
            // Example: one group with two 食種 → data in rows 4–5, subtotal in row 7, grand total in
            // row 8. RowCount is set to 9 above and ends at 10 after this step.
            rowCnt++;

            Spread1.ActiveSheet.RowCount = rowCnt + 1;

            return true;
        }

        // 一ヶ月発注額集計
        public bool PrMoonSum(DateTime dtPrintDate)
        {
            // Monthly order totals. From row 4 there is one row per order date with weekday, 発注額,
            // 本体価格 and 消費税額, followed by a 合計 row. dtPrintDate only feeds the month caption and
            // the query.
            int rowCnt = 0;

            ExcelName = "一ヶ月発注額集計.xlsx";
            SheetName = "一ヶ月発注額集計";
            string orgname = NutritionService.Classes.PathService.DataRoot() + @"template90" + @"\" + @"template_" + ExcelName;
            string destname = NutritionService.Classes.PathService.Temp() + @"work" + @"\" + ExcelName;

            Spread1.OpenExcel(orgname);
            FrmSpClear();
            Spread1.ActiveSheetIndex = 0;

            List<NutritionOrder.BObject.OrderTotalForMonth> list = new List<NutritionOrder.BObject.OrderTotalForMonth>();

            // Running sums over every row, written once on the total row after the loop.
            double total_price = 0;    // 発注額
            double total_java = 0;     // 本体価格
            double total_syouhin = 0;  // 消費税

            list = NutritionOrder.BLogic.OrderTotalForMonthManager.GetList
                (NutritionService.Classes.DBService.GetGroupId(),
                 dtPrintDate);

            //対象データが無いとき
            if (list.Count == 0)
            {
                 NutritionService.Forms.DisplayMessage.ShowDialogMessage(0, "I3073", NutritionService.Enums.MessageType.none);
                return false;
            }

            // Data starts at row 4; rows 0–3 hold the template's headings.
            rowCnt = 4;

            foreach (NutritionOrder.BObject.OrderTotalForMonth a in list)
            {
                // rowCnt is 4 only for the first row, so the month caption at cell (1,6) is
                // written once.
                if (rowCnt == 4)
                {
                    Spread1.ActiveSheet.Cells[1, 6].Value = dtPrintDate.ToString("yyyy年M月");
                }

                Spread1.ActiveSheet.Cells[rowCnt, 1].Value = a.発注日.ToString("yyyy年M月d日");
                // ConvertToWeekDay(発注日, 1) supplies column 2's value from the row's own date.
                Spread1.ActiveSheet.Cells[rowCnt, 2].Value = NutritionService.Classes.NMService.ConvertToWeekDay(a.発注日, 1);

                Spread1.ActiveSheet.Cells[rowCnt, 3].Value = a.発注額;
                Spread1.ActiveSheet.Cells[rowCnt, 4].Value = a.本体価格;
                Spread1.ActiveSheet.Cells[rowCnt, 5].Value = a.消費税額;

                rowCnt++;

                total_price += a.発注額;
                total_java += a.本体価格;
                total_syouhin += a.消費税額;

            }
            // Total row: columns 1–2 are merged for the label. The next row is styled from row
            // GridMax (2000), and the sheet is cut to 7 columns.
            if (rowCnt > 4)
            {
                SetMagen(rowCnt, 1, 1, 2);
                Spread1.ActiveSheet.Cells[rowCnt, 1].Value = "　　合計";
                Spread1.ActiveSheet.Cells[rowCnt, 3].Value = total_price;
                Spread1.ActiveSheet.Cells[rowCnt, 4].Value = total_java;
                Spread1.ActiveSheet.Cells[rowCnt, 5].Value = total_syouhin;

                rowCnt++;

                CelLineCopy(GridMax, 1, rowCnt, 1, 1, 7);

                Spread1.ActiveSheet.RowCount = rowCnt + 1;

                Spread1.ActiveSheet.ColumnCount = 7;
            }
            return true;
        }

        // 発注額集計表（仕入業者毎）
        public bool PrShire(DateTime dtPrintDate)
        {
            // Order totals per supplier on one sheet. Each supplier gets a title, month and
            // headings block, daily rows and its own 合計 row, with a page break between suppliers.
            int rowCnt = 0;
            List<NutritionOrder.BObject.OrderTotalForTrader> list
                = new List<NutritionOrder.BObject.OrderTotalForTrader>();

            string s = " 発注額";

            int ShireId = 0;
            List<int> zoroFlg = new List<int>();

            double total_price = 0;    // 発注額
            double total_java = 0;     // 本体価格
            double total_syouhin = 0;  // 消費税

            list = NutritionOrder.BLogic.OrderTotalForTraderManager.GetList
                (NutritionService.Classes.DBService.GetGroupId(), dtPrintDate);

            //対象データが無いとき
            if (list.Count == 0)
            {
                NutritionService.Forms.DisplayMessage.ShowDialogMessage(0, "I3073", NutritionService.Enums.MessageType.none);
                return false;
            }

            // Unlike the order forms, the query runs before the template is opened, so an empty
            // result leaves the control showing whatever it held before.
            rowCnt = 0;

            ExcelName = "仕入業者毎発注額.xlsx";
            SheetName = "仕入業者毎発注額";
            string orgname = NutritionService.Classes.PathService.DataRoot() + @"template90" + @"\" + @"template_" + ExcelName;
            string destname = NutritionService.Classes.PathService.Temp() + @"work" + @"\" + ExcelName;
            Spread1.OpenExcel(orgname);
            FrmSpClear();
            Spread1.ActiveSheetIndex = 0;
            
            ShireId = -1;
            // ShireId starts at -1, so the first row opens a block; rows must arrive grouped by
            // supplier.
            rowCnt = 1;

            foreach (NutritionOrder.BObject.OrderTotalForTrader orderselect in list)
            {
                if (ShireId != orderselect.ShireId)
                {
                    // From the second supplier on, the previous block's 合計 row is written at
                    // rowCnt and styled from row 2999. A break is set before the next row, and the
                    // 4-row header block at rows 1–4 is copied down. Example: data in rows 6–7 →
                    // total in row 8, break before 9, rowCnt 9.
                    if (rowCnt > 1)
                    {
                        SetMagen(rowCnt, 1, 1, 2);
                        SetCelAlign(FarPoint.Win.Spread.CellHorizontalAlignment.Center, rowCnt, 2, rowCnt, 2);

                        Spread1.ActiveSheet.Cells[rowCnt, 1].Value = "合計";
                        Spread1.ActiveSheet.Cells[rowCnt, 3].Value = total_price;
                        Spread1.ActiveSheet.Cells[rowCnt, 4].Value = total_java;
                        Spread1.ActiveSheet.Cells[rowCnt, 5].Value = total_syouhin;

                        CelLineCopy(2999, 1, rowCnt, 1, 2, 6);
                        Spread1.ActiveSheet.SetRowPageBreak(rowCnt + 1, true);
                        CelLineCopy(1, 1, rowCnt + 1, 1, 4, 6);

                        rowCnt += 1;
                    }

                    // Block layout relative to rowCnt: +1 title merged over six columns, +2 month
                    // in column 6, +4 grey column headings. Data begins at +5. Example: rowCnt 1 →
                    // title row 2, month row 3, headings row 5, data from row 6.
                    SetMagen(rowCnt + 1, 1, 1, 6);

                    SetCelAlign(FarPoint.Win.Spread.CellHorizontalAlignment.Right, rowCnt + 1, 2, rowCnt + 1, 7);

                    Spread1.ActiveSheet.Cells[rowCnt + 1, 1].Value = orderselect.ShireName + s;

                    Spread1.ActiveSheet.Cells[rowCnt + 2, 6].Value = dtPrintDate.ToString("yyyy年M月");

                    SetCelAlign(FarPoint.Win.Spread.CellHorizontalAlignment.Right, rowCnt + 2, 7, rowCnt + 2, 7);

                    //２行列見出し

                    SetColor(Color.Gainsboro, rowCnt + 4, 1, rowCnt + 4, 6);

                    SetCelAlign(FarPoint.Win.Spread.CellHorizontalAlignment.Center, rowCnt + 4, 2, rowCnt + 4, 7);

                    Spread1.ActiveSheet.Cells[rowCnt + 4, 1].Value = "月日";
                    Spread1.ActiveSheet.Cells[rowCnt + 4, 2].Value = "曜日";
                    Spread1.ActiveSheet.Cells[rowCnt + 4, 3].Value = "発注額";
                    Spread1.ActiveSheet.Cells[rowCnt + 4, 4].Value = "本体価格";
                    Spread1.ActiveSheet.Cells[rowCnt + 4, 5].Value = "消費税額";
                    Spread1.ActiveSheet.Cells[rowCnt + 4, 6].Value = "備考";

                    rowCnt += 5;

                    // The running totals are reset at each new supplier, so every 合計 row covers
                    // one supplier only.
                    total_price = 0;    // 発注額
                    total_java = 0;     // 本体価格
                    total_syouhin = 0;  // 消費税

                }

                CelCopy(6, 0, 1, 7, rowCnt, 0);

                Spread1.ActiveSheet.Cells[rowCnt, 1].Value = orderselect.発注日.ToString("yyyy年M月d日");
                Spread1.ActiveSheet.Cells[rowCnt, 2].Value = NutritionService.Classes.NMService.ConvertToWeekDay(orderselect.発注日, 1);

                Spread1.ActiveSheet.Cells[rowCnt, 3].Value = orderselect.発注額の合計;
                Spread1.ActiveSheet.Cells[rowCnt, 4].Value = orderselect.本体価格の合計;
                Spread1.ActiveSheet.Cells[rowCnt, 5].Value = orderselect.消費税額の合計;

                // Sums accumulate after the row is written and feed the next 合計 row.
                total_price += orderselect.発注額の合計;     // 発注額
                total_java += orderselect.本体価格の合計;    // 本体価格
                total_syouhin += orderselect.消費税額の合計;  // 消費税

                ShireId = orderselect.ShireId;

                rowCnt++;
            }
            // Writes the last supplier's 合計 row. The next row is styled from row 3000, and the
            // sheet is trimmed to end there.
            if (rowCnt > 1)
            {
                CelCopy(9, 0, 2, 7, rowCnt, 0);

                SetMagen(rowCnt, 1, 1, 2);
                SetCelAlign(FarPoint.Win.Spread.CellHorizontalAlignment.Center, rowCnt, 1, rowCnt, 1);

                Spread1.ActiveSheet.Cells[rowCnt, 1].Value = "合計";
                Spread1.ActiveSheet.Cells[rowCnt, 3].Value = total_price;     // 発注額
                Spread1.ActiveSheet.Cells[rowCnt, 4].Value = total_java;       // 本体価格
                Spread1.ActiveSheet.Cells[rowCnt, 5].Value = total_syouhin;    // 消費税

                rowCnt += 1;

                CelLineCopy(3000, 1, rowCnt, 1, 1, 7);

                Spread1.ActiveSheet.RowCount = rowCnt + 1;
            }
            return true;
        }


        // 食材分類毎発注額
        public bool PrSyokuBun(DateTime dtPrintDate)
        {
            // Order totals per 仕入区分, laid out like PrShire. The group key is compared as a string,
            // and the title row wraps it in 【 and the following text.
            int rowCnt = 0;

            List<NutritionOrder.BObject.OrderTotalForFoodGroup> list = new List<NutritionOrder.BObject.OrderTotalForFoodGroup>();
            string s1 = "【";
            string s2 = "】 発注額";
            string kind = "";

            List<int> zoroFlg = new List<int>();

            double total_price = 0;    // 発注額
            double total_java = 0;     // 本体価格
            double total_syouhin = 0;  // 消費税

            list = NutritionOrder.BLogic.OrderTotalForFoodGroupManager.GetList
                (NutritionService.Classes.DBService.GetGroupId(),dtPrintDate);

            //対象データが無いとき
            if (list.Count == 0)
            {
                NutritionService.Forms.DisplayMessage.ShowDialogMessage(0, "I3073", NutritionService.Enums.MessageType.none);
                return false;
            }

            // The query has already run, so an empty result never reaches the template load.
            ExcelName = "食品分類毎発注額.xlsx";
            SheetName = "食品分類毎発注額";
            string orgname = NutritionService.Classes.PathService.DataRoot() + @"template90" + @"\" + @"template_" + ExcelName;
            string destname = NutritionService.Classes.PathService.Temp() + @"work" + @"\" + ExcelName;

            Spread1.OpenExcel(orgname);
            FrmSpClear();
            Spread1.ActiveSheetIndex = 0;

            kind = "";
            kind = "";
            // kind starts empty, so the first row opens a block unless its 仕入区分 is empty.
            rowCnt = 1;

            foreach (NutritionOrder.BObject.OrderTotalForFoodGroup a in list)
            {
                if (kind != a.仕入区分)
                {
                    // Closes the previous 仕入区分 block: 合計 row at rowCnt, style from row 2999 over 7
                    // columns, then a page break and a copy of the 4-row header block one row
                    // below.
                    if (rowCnt > 1)
                    {
                        CelCopy(9, 0, 2, 8, rowCnt, 0);

                        SetMagen(rowCnt, 1, 1, 2);
                        SetCelAlign(FarPoint.Win.Spread.CellHorizontalAlignment.Center, rowCnt, 2, rowCnt, 2);

                        Spread1.ActiveSheet.Cells[rowCnt, 1].Value = "合計";

                        Spread1.ActiveSheet.Cells[rowCnt, 3].Value = total_price;
                        Spread1.ActiveSheet.Cells[rowCnt, 4].Value = total_java;
                        Spread1.ActiveSheet.Cells[rowCnt, 5].Value = total_syouhin;

                        CelLineCopy(2999, 1, rowCnt, 1, 2, 7);

                        Spread1.ActiveSheet.SetRowPageBreak(rowCnt + 1, true);
                        CelLineCopy(1, 1, rowCnt + 1, 1, 4, 7);
                        rowCnt += 1;
                    }

                    // Block offsets match PrShire: title at +1 merged over six columns, month at
                    // +2, headings at +4 with grey fill, data from +5.
                    SetMagen(rowCnt + 1, 1, 1, 6);
                    SetCelAlign(FarPoint.Win.Spread.CellHorizontalAlignment.Center, rowCnt + 1, 2, rowCnt + 1, 7);

                    Spread1.ActiveSheet.Cells[rowCnt + 1, 1].Value = s1 + a.仕入区分 + s2;

                    Spread1.ActiveSheet.Cells[rowCnt + 2, 6].Value = dtPrintDate.ToString("yyyy年M月");

                    SetColor(Color.Gainsboro, rowCnt + 4, 1, rowCnt + 4, 6);
                    SetCelAlign(FarPoint.Win.Spread.CellHorizontalAlignment.Center, rowCnt + 4, 1, rowCnt + 4, 7);

                    // None of the characters in these format strings is a .NET date specifier.
                    // ToString therefore returns them unchanged, and these cells get fixed heading
                    // text.
                    Spread1.ActiveSheet.Cells[rowCnt + 4, 1].Value = dtPrintDate.ToString("月日");
                    Spread1.ActiveSheet.Cells[rowCnt + 4, 2].Value = dtPrintDate.ToString("曜日");
                    Spread1.ActiveSheet.Cells[rowCnt + 4, 3].Value = dtPrintDate.ToString("発注額");
                    Spread1.ActiveSheet.Cells[rowCnt + 4, 4].Value = dtPrintDate.ToString("本体価格");
                    Spread1.ActiveSheet.Cells[rowCnt + 4, 5].Value = dtPrintDate.ToString("消費税");
                    Spread1.ActiveSheet.Cells[rowCnt + 4, 6].Value = dtPrintDate.ToString("備考");

                    // Totals are reset at each new 仕入区分.
                    total_price = 0;    // 発注額
                    total_java = 0;     // 本体価格
                    total_syouhin = 0;  // 消費税

                    rowCnt += 5;

                }

                CelCopy(6, 1, 1, 7, rowCnt, 0);

                Spread1.ActiveSheet.Cells[rowCnt, 1].Value = a.発注日.ToString("yyyy年M月d日");
                Spread1.ActiveSheet.Cells[rowCnt, 2].Value = NutritionService.Classes.NMService.ConvertToWeekDay(a.発注日, 1);

                Spread1.ActiveSheet.Cells[rowCnt, 3].Value = a.発注額;
                Spread1.ActiveSheet.Cells[rowCnt, 4].Value = a.本体価格;
                Spread1.ActiveSheet.Cells[rowCnt, 5].Value = a.消費税額;

                total_price += a.発注額;
                total_java += a.本体価格;
                total_syouhin += a.消費税額;

                kind = a.仕入区分;

                rowCnt++;

            }
            // Writes the last block's 合計 row, styles the next row from row 3000, and fixes the
            // page at 7 columns.
            if (rowCnt > 1)
            {
                CelCopy(9, 0, 2, 8, rowCnt, 0);

                SetMagen(rowCnt, 1, 1, 2);
                SetCelAlign(FarPoint.Win.Spread.CellHorizontalAlignment.Center, rowCnt, 1, rowCnt, 1);


                Spread1.ActiveSheet.Cells[rowCnt, 1].Value = "合計";

                Spread1.ActiveSheet.Cells[rowCnt, 3].Value = total_price;
                Spread1.ActiveSheet.Cells[rowCnt, 4].Value = total_java;
                Spread1.ActiveSheet.Cells[rowCnt, 5].Value = total_syouhin;

                rowCnt += 1;

                CelLineCopy(3000, 1, rowCnt, 1, 1, 7);

                Spread1.ActiveSheet.RowCount = rowCnt + 1;

                Spread1.ActiveSheet.ColumnCount = 7;
            }
            return true;
        }

        //食品在庫印刷
        public bool PrSyoZaiko()
        {
            // Stock list for the whole group, with no date parameter. A header is written once,
            // then one row per stock item: 食品番号, name, 適正在庫量, 在庫量, unit, grams, price and
            // supplier.
            int rowCnt = 0;

            List<NutritionOrder.BObject.FoodStockList> list = new List<NutritionOrder.BObject.FoodStockList>();
            list = NutritionOrder.BLogic.FoodStockListManager.GetList(NutritionService.Classes.DBService.GetGroupId());

            //対象データが無いとき
            if (list.Count == 0)
            {
                NutritionService.Forms.DisplayMessage.ShowDialogMessage(0, "I3073", NutritionService.Enums.MessageType.none);
                return false;
            }

            ExcelName = "食品在庫一覧.xlsx";
            SheetName = "食品在庫一覧";
            string orgname = NutritionService.Classes.PathService.DataRoot() + @"template90" + @"\" + @"template_" + ExcelName;
            string destname = NutritionService.Classes.PathService.Temp() + @"work" + @"\" + ExcelName;

            Spread1.OpenExcel(orgname);
            FrmSpClear();
            Spread1.ActiveSheetIndex = 0;

            rowCnt = 1;
            foreach (NutritionOrder.BObject.FoodStockList a in list)
            {
                #region 見出し
                // Only the first pass enters here. It dates the list with today's date at (1,7)
                // and jumps to row 4, the first data row.
                if (rowCnt == 1)
                {
                    CelCopy(1, 0, 3, 10, rowCnt, 0);

                    Spread1.ActiveSheet.Cells[rowCnt, 7].Value = DateTime.Today.ToString("yyyy年M月d日");

                    rowCnt = 4;
                }
                #endregion

                CelCopy(4, 1, 6, 10, rowCnt, 1);

                Spread1.ActiveSheet.Cells[rowCnt, 1].Value = a.食品番号;
                Spread1.ActiveSheet.Cells[rowCnt, 2].Value = a.仕入食品名;
                Spread1.ActiveSheet.Cells[rowCnt, 3].Value = a.適正在庫量;
                Spread1.ActiveSheet.Cells[rowCnt, 4].Value = a.在庫量;
                Spread1.ActiveSheet.Cells[rowCnt, 5].Value = a.仕入単位;
                Spread1.ActiveSheet.Cells[rowCnt, 6].Value = a.仕入食品規格g;
                Spread1.ActiveSheet.Cells[rowCnt, 7].Value = a.単価;
                Spread1.ActiveSheet.Cells[rowCnt, 8].Value = a.ShireName;

                rowCnt++;

            }
            // With a non-empty list this always runs: the next row is styled from row 3000 and
            // RowCount ends there.
            if (rowCnt > 1)
            {
                CelCopy(5, 0, 1, 10, rowCnt, 0);
                rowCnt++;

                CelLineCopy(3000, 1, rowCnt, 1, 1, 10);

                Spread1.ActiveSheet.RowCount = rowCnt + 1;
            }
            return true;
        }

        // 一日献立原価集計(前々回まで)
        public bool PrDayGeinka(DateTime dtPrintStartDate, DateTime dtPrintEndDate)
        {
            // Per-day menu costs over a date range. Each row holds date, 食種名, 一日献立名, 名称 and a
            // per-person cost rounded by the company's TaxCalc setting, and a 一日合計 row follows.
            int rowCnt = 0;

            List<NutritionOrder.BObject.OrderTotalCostForDayMenu> list
                = new List<NutritionOrder.BObject.OrderTotalCostForDayMenu>();

            NutritionOrder.BObject.OwnCompanyData ownCompanyData = NutritionOrder.BLogic.OwnCompanyDataManager.GetItem(GroupCode);

            rowCnt = 0;
            double hensan = 0;
            double totalCost = 0;

            list = NutritionOrder.BLogic.OrderTotalCostForDayMenuManager.GetList
                (NutritionService.Classes.DBService.GetGroupId(), dtPrintStartDate, dtPrintEndDate);

            //対象データが無いとき
            if (list.Count == 0)
            {
                NutritionService.Forms.DisplayMessage.ShowDialogMessage(0, "I3073", NutritionService.Enums.MessageType.none);
                return false;
            }

            ExcelName = "一日献立原価集計.xlsx";
            SheetName = "一日献立原価集計";

            string orgname = NutritionService.Classes.PathService.DataRoot() + @"template90" + @"\" + @"template_" + ExcelName;
            string destname = NutritionService.Classes.PathService.Temp() + @"work" + @"\" + ExcelName;

            Spread1.OpenExcel(orgname);
            FrmSpClear();
            Spread1.ActiveSheetIndex = 0;
            // Hasu is the number of decimal places passed to the rounding below; the meal and item
            // variants pass 0 instead.
            int Hasu = NutritionService.Classes.NMService.DecimalPoint;

            CelCopy(1, 1, 2, 6, 1, 1);

            // Data starts at row 3, below the heading rows.
            rowCnt = 3;

            foreach (NutritionOrder.BObject.OrderTotalCostForDayMenu a in list)
            {
                Spread1.ActiveSheet.Cells[rowCnt, 1].Value = a.年月日.ToString("yyyy年M月d日");
                Spread1.ActiveSheet.Cells[rowCnt, 2].Value = a.食種名;
                Spread1.ActiveSheet.Cells[rowCnt, 3].Value = a.一日献立名;

                Spread1.ActiveSheet.Cells[rowCnt, 4].Value = a.名称;

                // TaxCalc picks Round (1), RoundUp (2) or ToRoundDown (3) of 一人当原価. Any other
                // value leaves hensan as it was after the previous row, or 0 on the first. The
                // total adds the rounded values.
                switch (ownCompanyData.TaxCalc)
                {
                    case 1:
                        hensan = NutritionService.Classes.MathService.Round(a.一人当原価, Hasu);
                        break;
                    case 2:
                        hensan = NutritionService.Classes.MathService.RoundUp(a.一人当原価, Hasu);
                        break;
                    case 3:
                        hensan = NutritionService.Classes.MathService.ToRoundDown(a.一人当原価, Hasu);
                        break;
                }

                Spread1.ActiveSheet.Cells[rowCnt, 5].Value = hensan;

                totalCost += hensan;

                rowCnt++;
            }
            // Reached whenever the list is non-empty. The label is merged over columns 1–4, and
            // the next row is styled from row 3000.
            if (rowCnt > 3)
            {
                SetMagen(rowCnt, 1, 1, 4);
                SetCelAlign(FarPoint.Win.Spread.CellHorizontalAlignment.Center, rowCnt, 1, rowCnt, 1);

                Spread1.ActiveSheet.Cells[rowCnt, 1].Value = "一日合計";
                Spread1.ActiveSheet.Cells[rowCnt, 5].Value = totalCost;

                rowCnt++;

                CelLineCopy(3000, 1, rowCnt, 1, 1, 6);

                Spread1.ActiveSheet.RowCount = rowCnt + 1;

                Spread1.ActiveSheet.ColumnCount = 6;
            }
            return true;
        }

        // 一食献立原価集計(前々回まで)
        public bool PrMeleGenka(DateTime dtPrintStartDate, DateTime dtPrintEndDate)
        {
            // Per-meal menu costs over a date range: one row per record with 食種名 and 一食献立名, and a
            // 一食合計 row. The page has 5 columns.
            int rowCnt = 0;
            
            List<NutritionOrder.BObject.OrderTotalCostForMealMenu> list 
                = new List<NutritionOrder.BObject.OrderTotalCostForMealMenu>();

            NutritionOrder.BObject.OwnCompanyData ownCompanyData = NutritionOrder.BLogic.OwnCompanyDataManager.GetItem(GroupCode);

            rowCnt = 0;
            double hensan = 0;
            double totalCost = 0;

            list = NutritionOrder.BLogic.OrderTotalCostForMealMenuManager.GetList
                (NutritionService.Classes.DBService.GetGroupId(),dtPrintStartDate, dtPrintEndDate);

            //対象データが無いとき
            if (list.Count == 0)
            {
                NutritionService.Forms.DisplayMessage.ShowDialogMessage(0, "I3073", NutritionService.Enums.MessageType.none);
                return false;
            }

            ExcelName = "一食献立原価集計.xlsx";
            SheetName = "一食献立原価集計";

            string orgname = NutritionService.Classes.PathService.DataRoot() + @"template90" + @"\" + @"template_" + ExcelName;
            string destname = NutritionService.Classes.PathService.Temp() + @"work" + @"\" + ExcelName;

            Spread1.OpenExcel(orgname);
            FrmSpClear();
            Spread1.ActiveSheetIndex = 0;

            int Hasu = NutritionService.Classes.NMService.DecimalPoint;

            CelCopy(1, 1, 2, 5, 1, 1);

            rowCnt = 3;

            foreach (NutritionOrder.BObject.OrderTotalCostForMealMenu a in list)
            {
                /*
                ワークテーブルの日付順で印刷
            */
                CelCopy(3, 1, 3, 5, rowCnt, 1);

                Spread1.ActiveSheet.Cells[rowCnt, 1].Value = a.年月日.ToString("yyyy年M月d日");
                Spread1.ActiveSheet.Cells[rowCnt, 2].Value = a.食種名;
                Spread1.ActiveSheet.Cells[rowCnt, 3].Value = a.一食献立名;

                // Same TaxCalc choice as PrDayGeinka, but rounding is to 0 decimal places; other
                // TaxCalc values carry the previous row's hensan forward.
                switch (ownCompanyData.TaxCalc)
                {
                    case 1:
                        hensan = NutritionService.Classes.MathService.Round(a.一人当原価, 0);
                        break;
                    case 2:
                        hensan = NutritionService.Classes.MathService.RoundUp(a.一人当原価, 0);
                        break;
                    case 3:
                        hensan = NutritionService.Classes.MathService.ToRoundDown(a.一人当原価, 0);
                        break;
                }
                Spread1.ActiveSheet.Cells[rowCnt, 4].Value = hensan;

                totalCost += hensan;

                rowCnt++;
            }
            // Total label merged over columns 1–3, total in column 4; the page is then trimmed to
            // 5 columns.
            if (rowCnt > 3)
            {

                CelCopy(4, 1, 5, 6, rowCnt, 1);

                SetMagen(rowCnt, 1, 1, 3);
                SetCelAlign(FarPoint.Win.Spread.CellHorizontalAlignment.Center, rowCnt, 1, rowCnt, 1);

                Spread1.ActiveSheet.Cells[rowCnt, 1].Value = "一食合計";
                Spread1.ActiveSheet.Cells[rowCnt, 4].Value = totalCost;

                rowCnt++;

                CelLineCopy(3000, 1, rowCnt, 1, 1, 5);

                Spread1.ActiveSheet.RowCount = rowCnt + 1;

                Spread1.ActiveSheet.ColumnCount = 5;
            }
            return true;
        }

        // 一品献立原価集計(前々回まで)
        public bool PrItemGenka(DateTime dtPrintStartDate, DateTime dtPrintEndDate)
        {
            // Per-item menu costs over a date range: one row per record with date, 一品献立名 and cost
            // in column 3, then a 一品合計 row on a 4-column page.
            int rowCnt = 0;
            

            List<NutritionOrder.BObject.OrderTotalCostForItemMenu> list = new List<NutritionOrder.BObject.OrderTotalCostForItemMenu>();

            NutritionOrder.BObject.OwnCompanyData ownCompanyData = NutritionOrder.BLogic.OwnCompanyDataManager.GetItem(GroupCode);

            rowCnt = 0;
            double hensan = 0;
            double totalCost = 0;

            list = NutritionOrder.BLogic.OrderTotalCostForItemMenuManager.GetList
                (NutritionService.Classes.DBService.GetGroupId(), dtPrintStartDate, dtPrintEndDate);

            //対象データが無いとき
            if (list.Count == 0)
            {
                NutritionService.Forms.DisplayMessage.ShowDialogMessage(0, "I3073", NutritionService.Enums.MessageType.none);
                return false;
            }

            ExcelName = "一品献立原価集計.xlsx";
            SheetName = "一品献立原価集計";

            string orgname = NutritionService.Classes.PathService.DataRoot() + @"template90" + @"\" + @"template_" + ExcelName;
            string destname = NutritionService.Classes.PathService.Temp() + @"work" + @"\" + ExcelName;

            Spread1.OpenExcel(orgname);
            FrmSpClear();

            Spread1.ActiveSheetIndex = 0;
            
            int Hasu = NutritionService.Classes.NMService.DecimalPoint;

            CelCopy(1, 1, 2, 4, 1, 1);
            rowCnt = 3;

            foreach (NutritionOrder.BObject.OrderTotalCostForItemMenu a in list)
            {
                /*
                   ワークテーブルの日付順で印刷
               */
                CelCopy(3, 1, 3, 4, rowCnt, 1);

                Spread1.ActiveSheet.Cells[rowCnt, 1].Value = a.年月日.ToString("yyyy年M月d日");
                Spread1.ActiveSheet.Cells[rowCnt, 2].Value = a.一品献立名;

                // Rounds 一人当原価 to whole numbers by TaxCalc as in PrMeleGenka; the total sums the
                // rounded values.
                switch (ownCompanyData.TaxCalc)
                {
                    case 1:
                        hensan = NutritionService.Classes.MathService.Round(a.一人当原価, 0);
                        break;
                    case 2:
                        hensan = NutritionService.Classes.MathService.RoundUp(a.一人当原価, 0);
                        break;
                    case 3:
                        hensan = NutritionService.Classes.MathService.ToRoundDown(a.一人当原価, 0);
                        break;
                }

                Spread1.ActiveSheet.Cells[rowCnt, 3].Value = hensan;

                totalCost += hensan;

                rowCnt++;
            }
            if (rowCnt > 3)
            {
                CelCopy(4, 1, 5, 6, rowCnt, 1);

                SetMagen(rowCnt, 1, 1, 2);
                SetCelAlign(FarPoint.Win.Spread.CellHorizontalAlignment.Center, rowCnt, 2, rowCnt, 2);

                Spread1.ActiveSheet.Cells[rowCnt, 1].Value = "一品合計";
                Spread1.ActiveSheet.Cells[rowCnt, 3].Value = totalCost;

                rowCnt++;

                CelLineCopy(3000, 1, rowCnt, 1, 1, 5);

                Spread1.ActiveSheet.RowCount = rowCnt + 1;

                Spread1.ActiveSheet.ColumnCount = 4;
            }
            return true;
        }

        // 一日献立原価集計[過去]
        public bool PrPastDayGeinka(DateTime dtPrintStartDate, DateTime dtPrintEndDate)
        {
            // Past per-day menu costs. The figure in each row is chosen by a cost-calculation flag
            // read from the database, not by TaxCalc. The query is keyed by this.GroupCode and the
            // CostCalc option.
            int rowCnt = 0;

            List<NutritionOrder.BObject.OrderTotalCostForOldDayMenu> list 
                = new List<NutritionOrder.BObject.OrderTotalCostForOldDayMenu>();

            rowCnt = 0;
            double totalCost = 0;

            // The flag is read between GetConnection and the conditional DisposeConnection. The
            // connection is released again only when GetConnection returned true.
            bool alwaysConnect = NutritionService.Classes.DBService.GetConnection();

            int costCalcFlg = NutritionService.Classes.DBOrderService.GetCostCalcFlg();
            if (alwaysConnect)
            {
                NutritionService.Classes.DBService.DisposeConnection();
            }

            list = NutritionOrder.BLogic.OrderTotalCostForOldDayMenuManager.GetList(this.GroupCode,
                NutritionService.Classes.OptionService.blOption[Convert.ToInt32(NutritionService.Enums.OptionType.CostCalc)],
                dtPrintStartDate, dtPrintEndDate);

            //対象データが無いとき
            if (list.Count == 0)
            {
                NutritionService.Forms.DisplayMessage.ShowDialogMessage(0, "I3073", NutritionService.Enums.MessageType.none);
                return false;
            }

            ExcelName = "一日献立原価集計.xlsx";
            SheetName = "一日献立原価集計";

            string orgname = NutritionService.Classes.PathService.DataRoot() + @"template90" + @"\" + @"template_" + ExcelName;
            string destname = NutritionService.Classes.PathService.Temp() + @"work" + @"\" + ExcelName;

            Spread1.OpenExcel(orgname);
            FrmSpClear();
            Spread1.ActiveSheetIndex = 0;

            int Haba = NutritionService.Classes.NMService.DecimalPoint;

            double hensanChk = 0;

            // Data starts at row 3, and there is no header copy before the loop here.
            rowCnt = 3;

            foreach (NutritionOrder.BObject.OrderTotalCostForOldDayMenu a in list)
            {
                Spread1.ActiveSheet.Cells[rowCnt, 1].Value = a.MenuDate.ToString("yyyy年M月d日");
                Spread1.ActiveSheet.Cells[rowCnt, 2].Value = a.食種名;
                Spread1.ActiveSheet.Cells[rowCnt, 3].Value = a.一日献立名;

                Spread1.ActiveSheet.Cells[rowCnt, 4].Value = a.名称;

                // The value finally kept in hensanChk is the raw field matching the flag: GenkaChk
                // for 0, Avg for 1, Min for 2, Max for 3. Any other flag keeps the previous row's
                // value, or 0 on the first row.
                if (costCalcFlg == 0)
                {
                    hensanChk = NutritionService.Classes.MathService.RoundUp((double)(a.GenkaChk / a.人数), NutritionService.Classes.NMService.DecimalPoint);
                    hensanChk = a.GenkaChk;
                }
                //int costcalcflg = 1:平均値合計, 2:最小値合計, 3:最大値合計
                else if (costCalcFlg == 1)
                {
                    hensanChk = NutritionService.Classes.MathService.RoundUp((double)(a.Avg / a.人数), NutritionService.Classes.NMService.DecimalPoint);
                    hensanChk = a.Avg;
                }
                else if (costCalcFlg == 2)
                {
                    hensanChk = NutritionService.Classes.MathService.RoundUp((double)(a.Min / a.人数), NutritionService.Classes.NMService.DecimalPoint);
                    hensanChk = a.Min;
                }
                else if (costCalcFlg == 3)
                {
                    hensanChk = NutritionService.Classes.MathService.RoundUp((double)(a.Max / a.人数), NutritionService.Classes.NMService.DecimalPoint);
                    hensanChk = a.Max;
                }

                Spread1.ActiveSheet.Cells[rowCnt, 5].Value = hensanChk;

                totalCost += hensanChk;

                rowCnt++;
            }
            // The 一日合計 row sums the chosen figures unrounded. The next row is styled from row 3000
            // over 5 columns, while the page is cut to 6 columns.
            if (rowCnt > 3)
            {
                SetMagen(rowCnt, 1, 1, 4);
                SetCelAlign(FarPoint.Win.Spread.CellHorizontalAlignment.Center, rowCnt, 1, rowCnt, 1);

                Spread1.ActiveSheet.Cells[rowCnt, 1].Value = "一日合計";
                Spread1.ActiveSheet.Cells[rowCnt, 5].Value = totalCost;


                rowCnt++;

                CelLineCopy(3000, 1, rowCnt, 1, 1, 5);

                Spread1.ActiveSheet.RowCount = rowCnt + 1;

                Spread1.ActiveSheet.ColumnCount = 6;
            }
            return true;
        }

        // 一食献立原価集計[過去]
        public bool PrPastMelsGenka(DateTime dtPrintStartDate, DateTime dtPrintEndDate)
        {
            // Past per-meal menu costs. The same flag-driven choice of GenkaChk, Avg, Min or Max
            // is used as in PrPastDayGeinka, on a 5-column page.
            int rowCnt = 0;

            List<NutritionOrder.BObject.OrderTotalCostForOldMealMenu> list 
                = new List<NutritionOrder.BObject.OrderTotalCostForOldMealMenu>();

            rowCnt = 0;
            double totalCost = 0;

            // As in PrPastDayGeinka, the flag read is bracketed by GetConnection and a
            // DisposeConnection that runs only when GetConnection returned true.
            bool alwaysConnect = NutritionService.Classes.DBService.GetConnection();

            int costCalcFlg = NutritionService.Classes.DBOrderService.GetCostCalcFlg();
            if (alwaysConnect)
            {
                NutritionService.Classes.DBService.DisposeConnection();
            }

            list = NutritionOrder.BLogic.OrderTotalCostForOldMealMenuManager.GetList(this.GroupCode,
                NutritionService.Classes.OptionService.blOption[Convert.ToInt32(NutritionService.Enums.OptionType.CostCalc)],
                dtPrintStartDate, dtPrintEndDate);

            //対象データが無いとき
            if (list.Count == 0)
            {
                NutritionService.Forms.DisplayMessage.ShowDialogMessage(0, "I3073", NutritionService.Enums.MessageType.none);
                return false;
            }

            ExcelName = "一食献立原価集計.xlsx";
            SheetName = "一食献立原価集計";

            string orgname = NutritionService.Classes.PathService.DataRoot() + @"template90" + @"\" + @"template_" + ExcelName;
            string destname = NutritionService.Classes.PathService.Temp() + @"work" + @"\" + ExcelName;

            Spread1.OpenExcel(orgname);
            FrmSpClear();
            Spread1.ActiveSheetIndex = 0;
            
            int Haba = NutritionService.Classes.NMService.DecimalPoint;

            CelCopy(1, 1, 2, 5, 1, 1);
            rowCnt = 3;
            double hensanChk = 0;

            foreach (NutritionOrder.BObject.OrderTotalCostForOldMealMenu a in list)
            {
                /*ワークテーブルの日付順で印刷*/
                CelCopy(3, 1, 3, 5, rowCnt, 1);

                Spread1.ActiveSheet.Cells[rowCnt, 1].Value = a.MenuDate.ToString("yyyy年M月d日");
                Spread1.ActiveSheet.Cells[rowCnt, 2].Value = a.食種名;
                Spread1.ActiveSheet.Cells[rowCnt, 3].Value = a.一食献立名;

                //int costcalcflg = 0:原価チェック,         1:平均値合計, 2:最小値合計, 3:最大値合計
                if (costCalcFlg == 0)
                {
                    hensanChk = NutritionService.Classes.MathService.RoundUp(a.GenkaChk / a.人数, NutritionService.Classes.NMService.DecimalPoint);
                    hensanChk = a.GenkaChk;
                }
                else if (costCalcFlg == 1)
                {
                    hensanChk = NutritionService.Classes.MathService.RoundUp(a.Avg / a.人数, NutritionService.Classes.NMService.DecimalPoint);
                    hensanChk = a.Avg;
                }
                else if (costCalcFlg == 2)
                {
                    hensanChk = NutritionService.Classes.MathService.RoundUp(a.Min / a.人数, NutritionService.Classes.NMService.DecimalPoint);
                    hensanChk = a.Min;
                }
                else if (costCalcFlg == 3)
                {
                    hensanChk = NutritionService.Classes.MathService.RoundUp(a.Max / a.人数, NutritionService.Classes.NMService.DecimalPoint);
                    hensanChk = a.Max;
                }

                // Column 4 shows the chosen figure as is, and the total adds the same values.
                Spread1.ActiveSheet.Cells[rowCnt, 4].Value = hensanChk;

                totalCost += hensanChk;

                rowCnt++;
            }
            // Total label merged over columns 1–3 and total in column 4; the next row is styled
            // from row 3000.
            if (rowCnt > 3)
            {
                CelCopy(4, 1, 5, 6, rowCnt, 1);

                SetMagen(rowCnt, 1, 1, 3);
                SetCelAlign(FarPoint.Win.Spread.CellHorizontalAlignment.Center, rowCnt, 2, rowCnt, 2);

                Spread1.ActiveSheet.Cells[rowCnt, 1].Value = "一食合計";
                Spread1.ActiveSheet.Cells[rowCnt, 4].Value = totalCost;

                rowCnt++;

                CelLineCopy(3000, 1, rowCnt, 1, 1, 5);

                Spread1.ActiveSheet.RowCount = rowCnt + 1;

                Spread1.ActiveSheet.ColumnCount = 5;
            }
            return true;
        }

        // 一品献立原価集計[過去]
        public bool PrPastItemGenka(DateTime dtPrintStartDate, DateTime dtPrintEndDate)
        {
            // Past per-item menu costs. This is the only past-cost method that keys its query by
            // DBService.GetGroupId() rather than this.GroupCode. Cells are rounded up to whole
            // numbers.
            int rowCnt = 0;

            List<NutritionOrder.BObject.OrderTotalCostForOldItemMenu> list
                = new List<NutritionOrder.BObject.OrderTotalCostForOldItemMenu>();

            rowCnt = 0;
            double totalCost = 0;

            bool alwaysConnect = NutritionService.Classes.DBService.GetConnection();

            int costCalcFlg = NutritionService.Classes.DBOrderService.GetCostCalcFlg();

            if (alwaysConnect)
            {
                NutritionService.Classes.DBService.DisposeConnection();
            }
            list = NutritionOrder.BLogic.OrderTotalCostForOldItemMenuManager.GetList
                (NutritionService.Classes.DBService.GetGroupId(),
                NutritionService.Classes.OptionService.blOption[Convert.ToInt32(NutritionService.Enums.OptionType.CostCalc)],
                dtPrintStartDate, dtPrintEndDate);

            //対象データが無いとき
            if (list.Count == 0)
            {
                NutritionService.Forms.DisplayMessage.ShowDialogMessage(0, "I3073", NutritionService.Enums.MessageType.none);
                return false;
            }

            ExcelName = "一品献立原価集計.xlsx";
            SheetName = "一品献立原価集計";

            string orgname = NutritionService.Classes.PathService.DataRoot() + @"template90" + @"\" + @"template_" + ExcelName;
            string destname = NutritionService.Classes.PathService.Temp() + @"work" + @"\" + ExcelName;

            Spread1.OpenExcel(orgname);
            FrmSpClear();
            Spread1.ActiveSheetIndex = 0;
            
            int Haba = NutritionService.Classes.NMService.DecimalPoint;
            CelCopy(1, 1, 2, 4, 1, 1);

            rowCnt = 3;
            double hensanChk = 0;

            foreach (NutritionOrder.BObject.OrderTotalCostForOldItemMenu a in list)
            {
                /*ワークテーブルの日付順で印刷*/
                CelCopy(3, 1, 3, 4, rowCnt, 1);

                Spread1.ActiveSheet.Cells[rowCnt, 1].Value = a.MenuDate.ToString("yyyy年M月d日");
                Spread1.ActiveSheet.Cells[rowCnt, 2].Value = a.一品献立名;

                // For flags 0–3 the branch below replaces this quotient. Only another flag value
                // leaves it as the row's figure.
                hensanChk = NutritionService.Classes.MathService.RoundUp(a.一人当原価, NutritionService.Classes.NMService.DecimalPoint)
                          / NutritionService.Classes.MathService.RoundUp(a.人数, NutritionService.Classes.NMService.DecimalPoint);
                //int costcalcflg = 0:原価チェック,  1:平均値合計, 2:最小値合計, 3:最大値合計


                if (costCalcFlg == 0)
                {
                    hensanChk = NutritionService.Classes.MathService.RoundUp(a.GenkaChk / a.人数, NutritionService.Classes.NMService.DecimalPoint);
                    hensanChk = a.GenkaChk;
                }
                else if (costCalcFlg == 1)
                {
                    hensanChk = NutritionService.Classes.MathService.RoundUp(a.Avg / a.人数, NutritionService.Classes.NMService.DecimalPoint);
                    hensanChk = a.Avg;
                }
                else if (costCalcFlg == 2)
                {
                    hensanChk = NutritionService.Classes.MathService.RoundUp(a.Min / a.人数, NutritionService.Classes.NMService.DecimalPoint);
                    hensanChk = a.Min;
                }
                else if (costCalcFlg == 3)
                {
                    hensanChk = NutritionService.Classes.MathService.RoundUp(a.Max / a.人数, NutritionService.Classes.NMService.DecimalPoint);
                    hensanChk = a.Max;
                }

                // Each cell shows RoundUp of its figure to 0 places, while totalCost collects the
                // figures before rounding. Only their sum is rounded on the total row, so the
                // total need not equal the sum of the cells shown.
                Spread1.ActiveSheet.Cells[rowCnt, 3].Value
                       = NutritionService.Classes.MathService.RoundUp((double)(hensanChk), 0);
                totalCost += hensanChk;

                rowCnt++;
            }
            // Total label merged over columns 1–2 and total in column 3; the page is trimmed to 4
            // columns.
            if (rowCnt > 3)
            {
                CelCopy(4, 1, 5, 6, rowCnt, 1);

                SetMagen(rowCnt, 1, 1, 2);
                SetCelAlign(FarPoint.Win.Spread.CellHorizontalAlignment.Center, rowCnt, 2, rowCnt, 2);

                Spread1.ActiveSheet.Cells[rowCnt, 1].Value = "一品合計";
                Spread1.ActiveSheet.Cells[rowCnt, 3].Value
                = NutritionService.Classes.MathService.RoundUp((double)(totalCost), 0);

                rowCnt++;

                CelLineCopy(3000, 1, rowCnt, 1, 1, 5);

                Spread1.ActiveSheet.RowCount = rowCnt + 1;

                Spread1.ActiveSheet.ColumnCount = 4;
            }
            return true;
        }

        #region ●●●●●色設定●●●●●

        /// <summary>
        /// Sets one background colour on the rectangle whose corners are (row, col) and (row2,
        /// col2).
        /// </summary>
        private void SetColor(System.Drawing.Color color, int row, int col, int row2, int col2)
        {
            Spread1.ActiveSheet.Cells[row, col, row2, col2].BackColor = color;
        }


        /// <summary>
        /// Both corners are inclusive. Example: (Center, 7, 2, 8, 7) aligns 12 cells, rows 7–8 ×
        /// columns 2–7. With row2 &lt; row or col2 &lt; col, nothing changes.
        /// </summary>
        private void SetCelAlign(FarPoint.Win.Spread.CellHorizontalAlignment Alinge, int row, int col, int row2, int col2)
        {
            int r = 0, c = 0;
            for (r = row; r <= row2; r++)
            {
                for (c = col; c <= col2; c++)
                {
                    Spread1.ActiveSheet.Cells[r, c].HorizontalAlignment = Alinge;

                }
            }
        }

        #endregion

        #region ●●●●●指定行コピー●●●●●
        /// <summary>
        /// The six arguments go positionally to the active sheet's style model Copy, so their
        /// meaning follows that method's order, not these names. At the call sites the third
        /// argument is the target row. The first two give the source cell and the last two the
        /// block height and width, e.g. (1, 1, rowCnt+1, 1, 8, 16) copies the 8-row header block.
        /// </summary>
        private void CelLineCopy(int row, int col, int rowCount, int colCount, int toRow, int toCol)
        {
            new FarPoint.Win.Spread.Model.DefaultSheetStyleModel();

            // 行をコピー
            ((FarPoint.Win.Spread.Model.DefaultSheetStyleModel)Spread1.ActiveSheet.Models.Style).Copy
                (row, col, rowCount, colCount, toRow, toCol);

        }

        #endregion

        #region ●●●●●複数セルをコピー●●●●●
        private void CelCopy(int row, int col, int row2, int col2, int torow, int tocol)
        {
        }


        #endregion

        #region ●●●●●セル結合●●●●●
        /// <summary>
        /// The last two arguments are used as span sizes at every call site. Example: (r, 4, 1, 3)
        /// merges one row across columns 4–6, and (r, 1, 2, 1) merges two rows in column 1.
        /// </summary>
        private void SetMagen(int row, int col, int row2, int col2)
        {
            Spread1.ActiveSheet.AddSpanCell(row, col, row2, col2);
        }
        #endregion

        #region ●●●●●フォント設定●●●●●
        private void SetFont(int row, int col)
        {
        }
        #endregion

        #region プレビューボタン
        /// <summary>
        /// Prints through a maximized preview dialog. With PrintInfo.Preview set, PrintSheet shows
        /// the preview for the active sheet only, so with PrMenu's per-supplier sheets only the
        /// selected supplier is previewed.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            // The print, preview and save buttons all stop without a message when ChkMusyou
            // returns false.
            if (!NutritionService.Forms.DisplayMessage.ChkMusyou()) return;

            PrintPreviewDialog printPreview = new PrintPreviewDialog();

            printPreview.WindowState = FormWindowState.Maximized;

            Spread1.SetPrintPreview(printPreview);

            Spread1.ActiveSheet.PrintInfo.Preview = true;

            Spread1.ActiveSheet.PrintInfo.UseMax = false;

            Spread1.PrintSheet(Spread1.ActiveSheet);
        }


        #endregion
        /// <summary>
        /// Same preview path as btnPrint_Click, acting on the active sheet's own PrintInfo.
        /// </summary>
        private void btnPreview_Click(object sender, EventArgs e)
        {
            if (!NutritionService.Forms.DisplayMessage.ChkMusyou()) return;

            PrintPreviewDialog printPreview = new PrintPreviewDialog();

            printPreview.WindowState = FormWindowState.Maximized;

            Spread1.SetPrintPreview(printPreview);

            FarPoint.Win.Spread.PrintInfo printinfo = new FarPoint.Win.Spread.PrintInfo();
            printinfo.ShowPrintDialog = false;
            printinfo.Preview = true;

            Spread1.ActiveSheet.PrintInfo.Preview = true;

            Spread1.ActiveSheet.PrintInfo.UseMax = false;

            Spread1.PrintSheet(Spread1.ActiveSheet);
        }
        #region EXCEL出力ボタン
        /// <summary>
        /// Saves the control's content as an .xlsx file without auto-fitting row heights. The
        /// dialog starts in the user's documents folder and proposes ExcelName from the last Pr
        /// call.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            if (!NutritionService.Forms.DisplayMessage.ChkMusyou()) return;

            SaveFileDialog paramSaveFileDialog = new SaveFileDialog();

            paramSaveFileDialog.Title = "保存先のファイルを選択してください";
            paramSaveFileDialog.FileName = ExcelName;
            paramSaveFileDialog.InitialDirectory = System.Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            paramSaveFileDialog.Filter = "EXCELファイル(*.xlsx)|*.xlsx|すべてのファイル(*.*)|*.*";
            paramSaveFileDialog.FilterIndex = 1;
            paramSaveFileDialog.RestoreDirectory = true;
            // The dialog asks before overwriting an existing file, and the path must exist before
            // OK is accepted.
            paramSaveFileDialog.OverwritePrompt = true;
            paramSaveFileDialog.CheckPathExists = true;
            paramSaveFileDialog.ShowHelp = false;

            if (paramSaveFileDialog.ShowDialog() == DialogResult.OK)
            {
                // Any exception from SaveExcel is caught and reported with message I3218 rather
                // than propagating, and the success message I3085 is then skipped.
                try
                {
                    Spread1.SaveExcel(paramSaveFileDialog.FileName, FarPoint.Excel.ExcelSaveFlags.UseOOXMLFormat | FarPoint.Excel.ExcelSaveFlags.NoAutoFitRow);

                    NutritionService.Forms.DisplayMessage.ShowDialogMessage(0, "I3085", NutritionService.Enums.MessageType.none);

                }
                catch
                {

                    NutritionService.Forms.DisplayMessage.ShowDialogMessage(0, "I3218", NutritionService.Enums.MessageType.none);
                }

            }
        }
        #endregion
        /// <summary>
        /// Closes the form; nothing is saved automatically.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #region ●●●●●印刷列範囲●●●●●
        /// <summary>
        /// Records a print range in the four PrStart/PrEnd fields.
        /// </summary>
        private void PrArea(int row, int col, int torow, int tocol)
        {
            //印刷範囲
            PrStartRow = row;
            PrEndRow = torow;
            PrStartCol = col;
            PrEndCol = tocol;
        }
        #endregion

        /// <summary>
        /// Turns off horizontal and vertical grid lines on every sheet currently loaded. Each Pr
        /// method calls it right after OpenExcel, so the template's sheets are the ones affected.
        /// </summary>
        private void FrmSpClear()
        {
            for (int i = 0; i < Spread1.Sheets.Count; i++)
            {

                Spread1.Sheets[i].HorizontalGridLine
                    = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.None);
                Spread1.Sheets[i].VerticalGridLine
                     = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.None);

            }
        }
    }

}
