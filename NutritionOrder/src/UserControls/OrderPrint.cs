/*
 * Renders a print menu for order and cost reports. The buttons' captions decide which report is
 * meant and which date picker appears. Clicking a button stores its caption in PrintName and fills
 * one of two overlapping date-input controls with the dates that have data. Pressing OK in that
 * control copies the chosen date or period into the dtPrint fields and starts a separate thread
 * that shows a message form. An OrderSpPrint then builds the report chosen by PrintName, the
 * thread is aborted, and the preview dialog opens if building succeeded. The Print helpers fill an
 * Excel template sheet from the manager lists, growing or shrinking the template's row blocks to
 * fit the row count first.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using NutritionOrder.BLogic;
using NutritionService;
using NutritionService.Classes;
using NutritionService.Enums;
using Excel = Microsoft.Office.Interop.Excel;
using NutritionService.Forms;
using System.IO;
using NutritionOrder.BObject;
using NutritionOrder.Forms;
using System.Runtime.InteropServices;
using C1.Win.C1FlexGrid;
using System.Threading;
using NutritionControls.UserControlClasses;

namespace NutritionOrder.UserControls
{
    public partial class OrderPrint : System.Windows.Forms.UserControl
    {
        string oneItemMenuNameStar = FoodMenuPlannerMealService.oneItemMenuNameStar; //リストコンボに「★」を付ける文字列

        /// <summary>
        /// Set only by the single-date OK handler and read by the single-date helpers. MinValue
        /// means no date has been confirmed yet.
        /// </summary>
        DateTime dtPrintDate = DateTime.MinValue;
        /// <summary>
        /// This pair is set only by the period OK handler and read by the cost-summary helpers as
        /// the inclusive query range. The defaults of MinValue and MaxValue would span every date
        /// if a helper ran before any period was confirmed.
        /// </summary>
        DateTime dtPrintStartDate = DateTime.MinValue;
        DateTime dtPrintEndDate = DateTime.MaxValue;

        /// <summary>
        /// Created anew on each OK press, so only the latest message thread is held here.
        /// ThreadB_Dispose aborts it if it is still referenced when the control is disposed.
        /// </summary>
        private System.Threading.Thread threadB;
        /// ///////////////////////////////////
        /// 同時印刷禁止
        /// ///////////////////////////////////
        string PrintName = "";

        // 異なるフォームから影響を受けずにメッセージ表示するためのスレッド
        static PrintMessages frmMessage;
        // メッセージフォーム表示メソッド
        static void ThreadB_Method()
        {
            // The form runs as this thread's own window until it is closed or the thread is
            // aborted (not modal: a modal loop disables the main form, and the abort would leave it
            // so). Any failure there closes the form instead of escaping the thread.
            try
            {
                Application.Run(frmMessage);
            }
            catch
            {
                if (frmMessage != null) frmMessage.Close();
            }
        }

        /// <summary>
        /// Called from Dispose when disposing is true. Each step has its own try, so a null or
        /// already closed static message form does not stop the thread abort that follows. Because
        /// frmMessage is static, this clears the form for every OrderPrint instance, not only this
        /// one.
        /// </summary>
        public void ThreadB_Dispose()
        {
            try
            {
                // When frmMessage is already null this throws and the catch swallows it, so the
                // null assignment below is skipped harmlessly.
                frmMessage.Close();
                frmMessage = null;
            }
            catch
            {
            }
            // The abort runs even when the form close above failed. If threadB was never created
            // or was already cleared by an OK handler, the null reference is caught here.
            try
            {
                this.threadB.Abort();
                this.threadB = null;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Starts as NMService.isGroupId when the control is constructed and can be replaced from
        /// outside. The two per-company cost lookups and the past day and past meal queries read
        /// it, while most other queries ask DBService.GetGroupId() directly, so the two sources can
        /// differ.
        /// </summary>
        private string groupCode = NMService.isGroupId;
        public string GroupCode
        {
            get
            {
                return this.groupCode;
            }
            set
            {
                this.groupCode = value;
            }
        }

        /// <summary>
        /// The layout from InitializeComponent is adjusted here, before Load runs, so the buttons
        /// never appear in their unadjusted places.
        /// </summary>
        public OrderPrint()
        {
            InitializeComponent();
            // 過去献立入力機能強化オプションが無効の場合、ボタンを非表示にして残りのボタンを上へ詰める
            if (!NutritionService.Classes.OptionService.blOption[Convert.ToInt32(OptionType.過去献立入力機能強化1)])
            {
                btnPrintKind01.Visible = false;
                btnPrintKind02.Visible = false;
                btnPrintKind03.Visible = false;
                btnPrintKind04.Visible = false;
                btnPrintKind05.Visible = false;
                btnPrintKind06.Visible = false;
                btnPrintKind07.Visible = false;
                btnPrintKind08.Visible = false;
                btnPrintKind09.Visible = false;
                btnPrintKind10.Visible = false;
                btnPrintKind11.Visible = false;
                // With the option off, only buttons 12 to 14 remain visible. Designed at y 323,
                // 348 and 373, they move to 23, 63 and 103. The first one lands where button 01
                // sits and the three end up 40 pixels apart instead of 25.
                btnPrintKind12.Location = new Point(btnPrintKind12.Location.X, btnPrintKind12.Location.Y - 300);
                btnPrintKind13.Location = new Point(btnPrintKind13.Location.X, btnPrintKind13.Location.Y - 285);
                btnPrintKind14.Location = new Point(btnPrintKind14.Location.X, btnPrintKind14.Location.Y - 270);
            }
        }

        #region Property

        /// <summary>
        /// The getter returns an empty string unless a viewer exists and has a document open. The
        /// setter opens a document and applies the current zoom label, so lblZoom must hold a
        /// number with an optional percent sign.
        /// </summary>
        public string FilePath
        {
            get
            {
                string path = "";
                if (axOfficeViewer1 != null)
                {
                    if (axOfficeViewer1.IsOpened)
                        path = axOfficeViewer1.DocumentFullName;
                }
                return path;
            }
            set
            {
                string path = value;
                if (!File.Exists(path))
                {
                    // A value that is not an existing file is treated as a bare file name under
                    // the temp work folder. For example, "a.xls" becomes Temp() + "work\a.xls". If
                    // neither path exists, the setter does nothing.
                    path = NutritionService.Classes.PathService.Temp() + @"work\" + path;
                }
                if (File.Exists(path) && axOfficeViewer1 != null)
                {
                    if (axOfficeViewer1.IsOpened)
                        axOfficeViewer1.Close();
                    axOfficeViewer1.Open(path);
                    // A blank label is reset to 100%. Any other non-numeric label text makes
                    // int.Parse throw here, after the document has already been opened.
                    if (this.lblZoom.Text.Trim().Length == 0) this.lblZoom.Text = "100%";
                    axOfficeViewer1.OfficeViewZoomTo(int.Parse(this.lblZoom.Text.Replace("%", "")));
                }
            }
        }
 
        #endregion

        #region EVENT LISTENER

        /// <summary>
        /// Closes only an open document and leaves the viewer itself alive, unlike
        /// axOfficeViewer_Dispose below.
        /// </summary>
        public void axOfficeViewer_Close()
        {
            if (axOfficeViewer1 != null)  
            {
                if (axOfficeViewer1.IsOpened)
                    axOfficeViewer1.Close();
            }
        }

        /// <summary>
        /// Shared by all fourteen report buttons. The clicked button's caption string is the key
        /// for every later step (GetDateList, PrintName and the OK handlers), so changing a caption
        /// in the designer without changing these case labels silently drops that report.
        /// </summary>
        private void btnPrintKind_Click(object sender, EventArgs e)
        {
            this.btnPrint.Enabled = true;

            Cursor saveCusor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;


            // The new Button is discarded at once; only the sender cast matters.
            Button clickBtn = new Button();
            clickBtn =  (Button)sender;

            Color btnColor01 = Color.FromArgb(192, 192, 255);
            Color btnColor02 = Color.FromArgb(255, 192, 255);
            Color btnColor03 = Color.FromArgb(255, 192, 192);

            // Each click resets every button to its default colour first: 01 to 11 use the first
            // colour and 12 to 14 the second. Then the clicked one is highlighted, so exactly one
            // button shows as selected.
            btnPrintKind01.BackColor = btnColor01;
            btnPrintKind02.BackColor = btnColor01;
            btnPrintKind03.BackColor = btnColor01;
            btnPrintKind04.BackColor = btnColor01;
            btnPrintKind05.BackColor = btnColor01;
            btnPrintKind06.BackColor = btnColor01;
            btnPrintKind07.BackColor = btnColor01;
            btnPrintKind08.BackColor = btnColor01;
            btnPrintKind09.BackColor = btnColor01;
            btnPrintKind10.BackColor = btnColor01;
            btnPrintKind11.BackColor = btnColor01;
            btnPrintKind12.BackColor = btnColor02;
            btnPrintKind13.BackColor = btnColor02;
            btnPrintKind14.BackColor = btnColor02;

            clickBtn.BackColor = btnColor03;

            // The wait cursor only covers the recolouring. It is restored before the database
            // calls in the switch, and again at the end for the paths that do not return early.
            Cursor.Current = saveCusor;

            string kbn = clickBtn.Text;

            List<DateTime> dtList = new List<DateTime>();

            // The reports fall into three groups: a single day picker, a single month picker (the
            // same control with a yyyy/MM format), and a start-to-end period picker. 食品在庫一覧 skips
            // the pickers and prints at once. A caption matching no case leaves the pickers and
            // PrintName untouched.
            switch (kbn)
            {
                case "業者毎発注書":
                case "区分別発注書":
                case "在庫食品発注書":
                case "食数伝票":
                    // With no dates, the message is shown and the method returns before PrintName
                    // or the pickers change, so the previously chosen report and visible picker
                    // stay as they were.
                    dtList = GetDateList(DBService.GetGroupId(), clickBtn.Text);
                    if (dtList.Count == 0)
                    {
                        DisplayMessage.ShowDialogMessage(0, "I3073", MessageType.ShowMessage);
                        return;
                    }
                    usOrderDatePeriodInput1.Visible = false;
                    usOrderDatePeriodInput1.Enabled = false;
                    usOrderDateInput1.Visible = true;
                    usOrderDateInput1.Enabled = true;
                    usOrderDateInput1.DateList = dtList;
                    usOrderDateInput1.TitleName = "印刷：" + clickBtn.Text;
                    // Only one of the two pickers is left visible and enabled at a time. Both sit
                    // at the same location and size in the designer, so the hidden one must also
                    // be disabled to keep it from taking input.
                    usOrderDateInput1.CustomFormat = "yyyy/MM/dd";
                    PrintName = clickBtn.Text;
                    break;
                case "一ヶ月発注額集計":
                case "仕入業者毎発注額":
                case "食品分類毎発注額":
                    dtList = GetDateList(DBService.GetGroupId(), clickBtn.Text);
                    if (dtList.Count == 0)
                    {
                        DisplayMessage.ShowDialogMessage(0, "I3073", MessageType.ShowMessage);
                        return;
                    }
                    usOrderDatePeriodInput1.Visible = false;
                    usOrderDatePeriodInput1.Enabled = false;
                    usOrderDateInput1.Visible = true;
                    usOrderDateInput1.Enabled = true;
                    usOrderDateInput1.DateList = dtList;
                    usOrderDateInput1.TitleName = "印刷：" + clickBtn.Text;
                    // The month-based totals reuse the single-date picker. Only the display format
                    // differs, so the OK handler still reads a full DateTime from it.
                    usOrderDateInput1.CustomFormat = "yyyy/MM";
                    PrintName = clickBtn.Text;
                    break;

                case "食品在庫一覧":
                    // The stock list needs no date. PrSyoZaiko builds it directly and the dialog
                    // opens only when that returns true. PrintName is cleared so a later OK press
                    // from a picker does not reprint this report.
                    OrderSpPrint OrderSpPrint1 = new OrderSpPrint();
                    string ProtName = clickBtn.Text;
                    OrderSpPrint1.TitleName = ProtName;
                    if (OrderSpPrint1.PrSyoZaiko())
                    {
                        OrderSpPrint1.ShowDialog();
                    }
                    PrintName = "";

                    break;

                case "一日献立原価集計":
                case "一食献立原価集計":
                case "一品献立原価集計":
                                                 
                case "過去一日献立原価集計":
                case "過去一食献立原価集計":
                case "過去一品献立原価集計":
                    // The current and past cost summaries share one path. They differ only in the
                    // caption, which picks the manager in GetDateList and the OrderSpPrint method
                    // in the period OK handler.
                    dtList = GetDateList(DBService.GetGroupId(), clickBtn.Text);
                    if (dtList.Count == 0)
                    {
                        DisplayMessage.ShowDialogMessage(0, "I3073", MessageType.ShowMessage);
                        return;
                    }
                    usOrderDatePeriodInput1.Visible = true;
                    usOrderDatePeriodInput1.Enabled = true;
                    usOrderDateInput1.Visible = false;
                    usOrderDateInput1.Enabled = false;
                    usOrderDatePeriodInput1.DateList = dtList;
                    usOrderDatePeriodInput1.TitleName = "印刷：" + clickBtn.Text;
                    usOrderDatePeriodInput1.CustomFormat = "yyyy/MM/dd";
                    PrintName = clickBtn.Text;
                    break;
            }

            Cursor.Current = saveCusor;
        }

        /// <summary>
        /// Maps a button caption to the manager that lists the dates having data for the group.
        /// 食品在庫一覧 and any unknown caption get an empty list, so callers treat them as having no
        /// data.
        /// </summary>
        private List<DateTime> GetDateList(string pGroupCode, string btnText)
        {
            switch (btnText)
            {
                case "業者毎発注書":
                    return OrderPurchaseTraderManager.GetDateList(pGroupCode);
                case "区分別発注書":
                    return OrderPurchaseDivisionManager.GetDateList(pGroupCode);
                case "在庫食品発注書":
                    return OrderPurchaseStockManager.GetDateList(pGroupCode);
                case "一ヶ月発注額集計":
                    return OrderTotalForMonthManager.GetDateList(pGroupCode);
                case "仕入業者毎発注額":
                    return OrderTotalForTraderManager.GetDateList(pGroupCode);
                case "食品分類毎発注額":
                    return OrderTotalForFoodGroupManager.GetDateList(pGroupCode);
                case "食品在庫一覧":
                    return new List<DateTime>();
                case "食数伝票":
                    return OrderTotalForFoodNumberManager.GetDateList(pGroupCode);
                case "一日献立原価集計":
                    return OrderTotalCostForDayMenuManager.GetDateList(pGroupCode);
                case "一食献立原価集計":
                    return OrderTotalCostForMealMenuManager.GetDateList(pGroupCode);
                case "一品献立原価集計":
                    return OrderTotalCostForItemMenuManager.GetDateList(pGroupCode);
                case "過去一日献立原価集計":
                    // The past-menu managers also receive the enhancement option flag. The same
                    // flag hides buttons 01 to 11 in the constructor, so the date list depends on
                    // it too.
                    return OrderTotalCostForOldDayMenuManager.GetDateList(pGroupCode, OptionService.blOption[Convert.ToInt32(OptionType.過去献立入力機能強化1)]);
                case "過去一食献立原価集計":
                    return OrderTotalCostForOldMealMenuManager.GetDateList(pGroupCode, OptionService.blOption[Convert.ToInt32(OptionType.過去献立入力機能強化1)]);
                case "過去一品献立原価集計":
                    return OrderTotalCostForOldItemMenuManager.GetDateList(pGroupCode, OptionService.blOption[Convert.ToInt32(OptionType.過去献立入力機能強化1)]);
                default:
                    return new List<DateTime>();
            }
        }
        #endregion

        /// <summary>
        /// Releases an Excel automation session from the inside out: sheet, then workbook closed
        /// without saving, then the workbooks collection, then the application after Quit. Each
        /// step has its own try, so a failure or null argument at one level still lets the outer
        /// objects close.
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
                // The false argument discards unsaved changes, so anything written to the sheet
                // must already have been saved before this runs.
                book.Close(false, Type.Missing, Type.Missing);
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

        /// <summary>
        /// Any exception from disposing, including a null viewer, is swallowed.
        /// </summary>
        public void axOfficeViewer_Dispose()
        {
            try
            {
                axOfficeViewer1.Dispose();
            }
            catch
            {
            }
        }

        private void btnZoomIn_Click(object sender, EventArgs e)
        {
        }

        private void btnZoomOut_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Uses the same parsing as the FilePath setter, so lblZoom must hold digits with an
        /// optional percent sign. A blank label makes int.Parse throw here, because this method has
        /// no reset to 100%.
        /// </summary>
        private void ChangeZoom()
        {
            axOfficeViewer1.OfficeViewZoomTo(int.Parse(this.lblZoom.Text.Replace("%", "")));
        }

        /// <summary>
        /// Printing needs a viewer that exists, is not disposed and has a document open. Otherwise
        /// the click does nothing, even though btnPrintKind_Click enables the button.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            if (axOfficeViewer1 == null) return;
            if (axOfficeViewer1.IsDisposed) return;
            if (!axOfficeViewer1.IsOpened) return;

            // When the Office option is off, a message dialog is shown instead and nothing goes to
            // the printer.
            if (!NutritionService.Classes.OptionService.blOption[Convert.ToInt32(OptionType.Office利用)])
            {
                DisplayMessage.ShowDialogMessage(0, "I3032", MessageType.ShowMessage);
                return;
            }

            axOfficeViewer1.PrintOut();
        }

        #region 印刷処理

        /// <summary>
        /// Fills the month total sheet for dtPrintDate's month. The date goes in row 1 column 7,
        /// data rows start at row 4 (No + 3), and the totals go in the row after the last data row.
        /// The template has room for three data rows and is grown or shrunk to list.Count first.
        /// </summary>
        private bool Print一ヶ月発注額集計(Excel.Worksheet rSheet)
        {
            List<OrderTotalForMonth> list = new List<OrderTotalForMonth>();

            int No = 0;
            double 発注額合計 = 0;
            double 本体価格合計 = 0;
            double 消費税額合計 = 0;

            Excel.Range hRange = null;
            Excel.Range range = null;

            Excel.Range tmp01 = null;
            Excel.Range tmp02 = null;
            Excel.Range tmp03 = null;

            list = OrderTotalForMonthManager.GetList(DBService.GetGroupId(), this.dtPrintDate);
            if (list.Count == 0)
            {
                DisplayMessage.ShowDialogMessage(0, "I3073", MessageType.ShowMessage);
                return false;
            }

            hRange = rSheet.Cells;
            hRange[1, 7] = this.dtPrintDate;

            // Row 5 is copied as the format source, and rows 6 to Count + 2 are inserted and
            // pasted. For example, with 5 rows, rows 6 to 7 are inserted, data fills rows 4 to 8
            // and the totals land in row 9. Exactly three rows leaves the template as it is.
            if (list.Count > 3)
            {
                Excel.Range tmp1 = rSheet.Range[DBService.setExcel(5, 1) + ":" + DBService.setExcel(5, 256), Type.Missing];
                rSheet.Range[DBService.setExcel(6, 1) + ":" + DBService.setExcel(list.Count + 2, 256), Type.Missing].Insert(Excel.XlInsertShiftDirection.xlShiftDown, System.Type.Missing);
                tmp1.Copy(Type.Missing);
                rSheet.Range[DBService.setExcel(6, 1) + ":" + DBService.setExcel(list.Count + 2, 256), Type.Missing].PasteSpecial(Excel.XlPasteType.xlPasteAll, Excel.XlPasteSpecialOperation.xlPasteSpecialOperationNone, false, false);
            }
            else if (list.Count < 3)
            {
                // Rows 4 to 6 - Count are removed. With 1 row, rows 4 to 5 go, so data sits in row
                // 4 and the totals sit in row 5, where the template's total row has moved up to.
                rSheet.Range[DBService.setExcel(4, 1) + ":" + DBService.setExcel(6 - list.Count, 256), Type.Missing].Delete(Excel.XlDeleteShiftDirection.xlShiftUp);
            }

            foreach (OrderTotalForMonth getData in list)
            {
                No++;
                hRange[No + 3, 2] = getData.発注日;
                hRange[No + 3, 3] = NMService.ConvertToWeekDay(getData.発注日, 1);
                hRange[No + 3, 4] = getData.発注額;
                hRange[No + 3, 5] = getData.本体価格;
                hRange[No + 3, 6] = getData.消費税額;

                発注額合計 += getData.発注額;
                本体価格合計 += getData.本体価格;
                消費税額合計 += getData.消費税額;
            }

            // No now points one past the last data row, which is the template's total row after
            // the resize above.
            No++;
            hRange[No + 3, 4] = 発注額合計;
            hRange[No + 3, 5] = 本体価格合計;
            hRange[No + 3, 6] = 消費税額合計;

            // Selects A1 so the sheet opens scrolled to the top. The release block below frees
            // every Range that was assigned.
            rSheet.Range[DBService.setExcel(1, 1) + ":" + DBService.setExcel(1, 1), Type.Missing].Select();

            #region Excel解放など
            if (tmp03 != null)
            {
                Marshal.ReleaseComObject(tmp03);
            }
            if (tmp02 != null)
            {
                Marshal.ReleaseComObject(tmp02);
            }
            if (tmp01 != null)
            {
                Marshal.ReleaseComObject(tmp01);
            }
            if (range != null)
            {
                Marshal.ReleaseComObject(range);
            }
            if (hRange != null)
            {
                Marshal.ReleaseComObject(hRange);
            }
            #endregion


            return true;
        }

        /// <summary>
        /// Builds one sheet per ShireId from a list that must arrive ordered by ShireId, because
        /// groups break only where consecutive rows differ. Each sheet is renamed to the trader's
        /// name, gets the name and date in its header, lists the rows from row 6 and ends with a
        /// total row.
        /// </summary>
        private bool Print仕入業者毎発注額(ref Excel.Workbook rBook)
        {
            List<OrderTotalForTrader> list = new List<OrderTotalForTrader>();

            string jigyo = " 発注額";

            int tmpShireId = 0;
            List<int> GroupSu = new List<int>();

            double 発注額合計 = 0;
            double 本体価格合計 = 0;
            double 消費税額合計 = 0;

            Excel.Worksheet tmpWorksheet = null;
            Excel.Range hRange = null;

            Excel.Range tmp01 = null;
            Excel.Range tmp02 = null;
            Excel.Range tmp03 = null;
            Excel.Range tmp04 = null;

            list = OrderTotalForTraderManager.GetList(DBService.GetGroupId(), this.dtPrintDate);
            if (list.Count == 0)
            {
                DisplayMessage.ShowDialogMessage(0, "I3073", MessageType.ShowMessage);
                return false;
            }

            tmpShireId = list[0].ShireId;
            int tmpRow = 0;
            int GroupCount = 1;

            // Counts consecutive runs of ShireId. For example, ids A, A, B give GroupCount 2 and
            // GroupSu [2, 1]. This method uses only GroupCount; the per-group row counts are not
            // used to resize rows here.
            foreach (OrderTotalForTrader lOrderTotalForTrader in list)
            {
                if (tmpShireId != lOrderTotalForTrader.ShireId)
                {
                    if (tmpRow > 0)
                    {
                        GroupSu.Add(tmpRow);
                        GroupCount++;
                    }
                    tmpRow = 0;
                    tmpShireId = lOrderTotalForTrader.ShireId;
                }
                tmpRow++;
            }
            if (tmpRow > 0)
            {
                GroupSu.Add(tmpRow);
            }

            tmpRow = 0;

            // Copies sheet 1 in front of itself GroupCount - 1 times. Excel names each copy with a
            // " (n)" suffix, which the lookups below depend on, so the template sheet must be
            // named exactly 仕入業者毎発注額.
            for (int i = 1; i < GroupCount; i++)
            {
                tmpWorksheet = (Excel.Worksheet)rBook.Sheets[1];
                tmpWorksheet.Copy(tmpWorksheet, Type.Missing);
            }

            // The lookup returns a 1-based index, or 0 when no sheet has the name.
            tmpWorksheet = (Excel.Worksheet)rBook.Sheets[getSheetIndex("仕入業者毎発注額", rBook.Sheets)];
            tmpWorksheet.Name = list[0].ShireName;

            tmpShireId = list[0].ShireId;

            hRange = tmpWorksheet.Cells;
            int GroupNo = 0;

            hRange[2, 2] = list[0].ShireName + jigyo;
            hRange[3, 7] = this.dtPrintDate;

            foreach (OrderTotalForTrader lOrderTotalForTrader in list)
            {
                // At each change of trader, the running totals go one row below the last data row
                // (tmpRow + 6). The sums are then reset and writing moves to the next copied
                // sheet.
                if (tmpShireId != lOrderTotalForTrader.ShireId)
                {
                    hRange[tmpRow + 6, 4] = 発注額合計;
                    hRange[tmpRow + 6, 5] = 本体価格合計;
                    hRange[tmpRow + 6, 6] = 消費税額合計;

                    tmpRow = 0;
                    GroupNo++;

                    発注額合計 = 0;
                    本体価格合計 = 0;
                    消費税額合計 = 0;

                    ExcelSheetActive(tmpWorksheet);

                    tmpWorksheet.Range[DBService.setExcel(1, 1) + ":" + DBService.setExcel(1, 1), Type.Missing].Select();
                    // The second trader uses "(2)", the third "(3)" and so on, matching the names
                    // Excel gave the copies. The renaming at 963 must follow this lookup, because
                    // the lookup still needs the original copy name.
                    tmpWorksheet = (Excel.Worksheet)rBook.Sheets[getSheetIndex("仕入業者毎発注額 (" + (GroupNo + 1) + ")", rBook.Sheets)];
                    tmpWorksheet.Name = lOrderTotalForTrader.ShireName;
                    hRange = tmpWorksheet.Cells;

                    hRange[2, 2] = lOrderTotalForTrader.ShireName + jigyo;
                    hRange[3, 7] = this.dtPrintDate;

                    tmpShireId = lOrderTotalForTrader.ShireId;
                }

                tmpRow++;
                hRange[tmpRow + 5, 2] = lOrderTotalForTrader.発注日;
                hRange[tmpRow + 5, 3] = NMService.ConvertToWeekDay(lOrderTotalForTrader.発注日, 1);
                hRange[tmpRow + 5, 4] = lOrderTotalForTrader.発注額の合計;
                hRange[tmpRow + 5, 5] = lOrderTotalForTrader.本体価格の合計;
                hRange[tmpRow + 5, 6] = lOrderTotalForTrader.消費税額の合計;

                発注額合計 += lOrderTotalForTrader.発注額の合計;
                本体価格合計 += lOrderTotalForTrader.本体価格の合計;
                消費税額合計 += lOrderTotalForTrader.消費税額の合計;
            }

            hRange[tmpRow + 6, 4] = 発注額合計;
            hRange[tmpRow + 6, 5] = 本体価格合計;
            hRange[tmpRow + 6, 6] = 消費税額合計;
            // On the last sheet, everything from below the total row down to row 3999 is deleted.
            tmpWorksheet.Range[DBService.setExcel(tmpRow + 7, 1) + ":" + DBService.setExcel(3999, 256), Type.Missing].Delete(Excel.XlDeleteShiftDirection.xlShiftUp);
            ExcelSheetActive(tmpWorksheet);
            tmpWorksheet.Range[DBService.setExcel(1, 1) + ":" + DBService.setExcel(1, 1), Type.Missing].Select();
            // Sheet 1 is activated last so the workbook opens on the first sheet in tab order.
            tmpWorksheet = (Excel.Worksheet)rBook.Sheets[1];
            ExcelSheetActive(tmpWorksheet);

            #region Excel解放など

            if (tmp04 != null)
            {
                Marshal.ReleaseComObject(tmp04);
            }

            if (tmp03 != null)
            {
                Marshal.ReleaseComObject(tmp03);
            }
            if (tmp02 != null)
            {
                Marshal.ReleaseComObject(tmp02);
            }
            if (tmp01 != null)
            {
                Marshal.ReleaseComObject(tmp01);
            }

            if (hRange != null)
            {
                Marshal.ReleaseComObject(hRange);
            }
            if (tmpWorksheet != null)
            {
                Marshal.ReleaseComObject(tmpWorksheet);
            }

            #endregion


            return true;
        }

        /// <summary>
        /// Works like the trader report but groups by 仕入区分. The group name is wrapped in 【】 in the
        /// header and the date goes in row 3 column 6. Unlike the trader report, each group's sheet
        /// has its data rows resized to GroupSu for that group before it is filled.
        /// </summary>
        private bool Print食品分類毎発注額(ref Excel.Workbook rBook)
        {
            List<OrderTotalForFoodGroup> list = new List<OrderTotalForFoodGroup>();

            string bKakko = "【";
            string sKakko = "】";
            string jigyo = " 発注額";

            string tmpKbn = "";
            List<int> GroupSu = new List<int>();

            double 発注額合計 = 0;
            double 本体価格合計 = 0;
            double 消費税額合計 = 0;

            Excel.Worksheet tmpWorksheet = null;
            Excel.Range hRange = null;                  // 書式貼付用

            Excel.Range tmp01 = null;
            Excel.Range tmp02 = null;
            Excel.Range tmp03 = null;
            Excel.Range tmp04 = null;

            list = OrderTotalForFoodGroupManager.GetList(DBService.GetGroupId(), this.dtPrintDate);
            if (list.Count == 0)
            {
                DisplayMessage.ShowDialogMessage(0, "I3073", MessageType.ShowMessage);
                return false;
            }

            tmpKbn = list[0].仕入区分;
            int tmpRow = 0;
            int GroupCount = 1;
            foreach (OrderTotalForFoodGroup lOrderTotalForFoodGroup in list)
            {
                if (tmpKbn != lOrderTotalForFoodGroup.仕入区分)
                {
                    GroupSu.Add(tmpRow);
                    tmpRow = 0;
                    GroupCount++;
                    tmpKbn = lOrderTotalForFoodGroup.仕入区分;
                }
                tmpRow++;
            }
            GroupSu.Add(tmpRow);

            tmpRow = 0;

            for (int i = 1; i < GroupCount; i++)
            {
                tmpWorksheet = (Excel.Worksheet)rBook.Sheets[1];
                tmpWorksheet.Copy(tmpWorksheet, Type.Missing);
            }

            tmpWorksheet = (Excel.Worksheet)rBook.Sheets[getSheetIndex("食品分類毎発注額", rBook.Sheets)];
            tmpWorksheet.Name = list[0].仕入区分;

            hRange = tmpWorksheet.Cells;
            int GroupNo = 0;

            hRange[2, 2] = bKakko + list[0].仕入区分 + sKakko + jigyo;
            hRange[3, 6] = this.dtPrintDate;

            // Data rows start at row 6 and the template has three, rows 6 to 8. With 5 rows, row 7
            // is copied into inserted rows 8 to 9, so data fills rows 6 to 10 and the total goes
            // to row 11 (tmpRow + 6). With 1 row, rows 6 to 7 are deleted.
            if (GroupSu[GroupNo] > 3)
            {
                Excel.Range tmp1 = tmpWorksheet.Range[DBService.setExcel(7, 1) + ":" + DBService.setExcel(7, 256), Type.Missing];
                tmpWorksheet.Range[DBService.setExcel(8, 1) + ":" + DBService.setExcel(GroupSu[GroupNo] + 4, 256), Type.Missing].Insert(Excel.XlInsertShiftDirection.xlShiftDown, System.Type.Missing);
                tmp1.Copy(Type.Missing);
                tmpWorksheet.Range[DBService.setExcel(8, 1) + ":" + DBService.setExcel(GroupSu[GroupNo] + 4, 256), Type.Missing].PasteSpecial(Excel.XlPasteType.xlPasteAll, Excel.XlPasteSpecialOperation.xlPasteSpecialOperationNone, false, false);
            }
            else if (GroupSu[GroupNo] < 3)
            {
                tmpWorksheet.Range[DBService.setExcel(6, 1) + ":" + DBService.setExcel(8 - GroupSu[GroupNo], 256), Type.Missing].Delete(Excel.XlDeleteShiftDirection.xlShiftUp);
            }

            tmpKbn = list[0].仕入区分;

            // This loop repeats the resize for each later group's sheet as soon as it switches to
            // that sheet, so each sheet is sized before any of its rows are written.
            foreach (OrderTotalForFoodGroup lOrderTotalForFoodGroup in list)
            {
                if (tmpKbn != lOrderTotalForFoodGroup.仕入区分)
                {
                    hRange[tmpRow + 6, 4] = 発注額合計;
                    hRange[tmpRow + 6, 5] = 本体価格合計;
                    hRange[tmpRow + 6, 6] = 消費税額合計;

                    tmpRow = 0;
                    GroupNo++;

                    発注額合計 = 0;
                    本体価格合計 = 0;
                    消費税額合計 = 0;

                    ExcelSheetActive(tmpWorksheet);

                    tmpWorksheet.Range[DBService.setExcel(1, 1) + ":" + DBService.setExcel(1, 1), Type.Missing].Select();
                    tmpWorksheet = (Excel.Worksheet)rBook.Sheets[getSheetIndex("食品分類毎発注額 (" + (GroupNo + 1) + ")", rBook.Sheets)];

                    tmpWorksheet.Name = lOrderTotalForFoodGroup.仕入区分;
                    hRange = tmpWorksheet.Cells;

                    hRange[2, 2] = bKakko + lOrderTotalForFoodGroup.仕入区分 + sKakko + jigyo;
                    hRange[3, 6] = this.dtPrintDate;

                    if (GroupSu[GroupNo] > 3)
                    {
                        Excel.Range tmp2 = tmpWorksheet.Range[DBService.setExcel(7, 1) + ":" + DBService.setExcel(7, 256), Type.Missing];
                        tmpWorksheet.Range[DBService.setExcel(8, 1) + ":" + DBService.setExcel(GroupSu[GroupNo] + 4, 256), Type.Missing].Insert(Excel.XlInsertShiftDirection.xlShiftDown, System.Type.Missing);
                        tmp2.Copy(Type.Missing);
                        tmpWorksheet.Range[DBService.setExcel(8, 1) + ":" + DBService.setExcel(GroupSu[GroupNo] + 4, 256), Type.Missing].PasteSpecial(Excel.XlPasteType.xlPasteAll, Excel.XlPasteSpecialOperation.xlPasteSpecialOperationNone, false, false);
                    }
                    else if (GroupSu[GroupNo] < 3)
                    {
                        tmpWorksheet.Range[DBService.setExcel(6, 1) + ":" + DBService.setExcel(8 - GroupSu[GroupNo], 256), Type.Missing].Delete(Excel.XlDeleteShiftDirection.xlShiftUp);
                    }

                    tmpKbn = lOrderTotalForFoodGroup.仕入区分;
                }

                tmpRow++;
                hRange[tmpRow + 5, 2] = lOrderTotalForFoodGroup.発注日;
                hRange[tmpRow + 5, 3] = NMService.ConvertToWeekDay(lOrderTotalForFoodGroup.発注日, 1);
                hRange[tmpRow + 5, 4] = lOrderTotalForFoodGroup.発注額;
                hRange[tmpRow + 5, 5] = lOrderTotalForFoodGroup.本体価格;
                hRange[tmpRow + 5, 6] = lOrderTotalForFoodGroup.消費税額;

                発注額合計 += lOrderTotalForFoodGroup.発注額;
                本体価格合計 += lOrderTotalForFoodGroup.本体価格;
                消費税額合計 += lOrderTotalForFoodGroup.消費税額;
            }

            hRange[tmpRow + 6, 4] = 発注額合計;
            hRange[tmpRow + 6, 5] = 本体価格合計;
            hRange[tmpRow + 6, 6] = 消費税額合計;
            ExcelSheetActive(tmpWorksheet);

            tmpWorksheet.Range[DBService.setExcel(1, 1) + ":" + DBService.setExcel(1, 1), Type.Missing].Select();
            tmpWorksheet = (Excel.Worksheet)rBook.Sheets[1];
            ExcelSheetActive(tmpWorksheet);

            #region Excel解放など

            if (tmp03 != null)
            {
                Marshal.ReleaseComObject(tmp03);
            }
            if (tmp04 != null)
            {
                Marshal.ReleaseComObject(tmp04);
            }
            if (tmp02 != null)
            {
                Marshal.ReleaseComObject(tmp02);
            }
            if (tmp01 != null)
            {
                Marshal.ReleaseComObject(tmp01);
            }
            if (hRange != null)
            {
                Marshal.ReleaseComObject(hRange);
            }
            if (tmpWorksheet != null)
            {
                Marshal.ReleaseComObject(tmpWorksheet);
            }
            #endregion

            return true;
        }

        /// <summary>
        /// Lists current stock for the group with no date filter. Today's date goes in row 1 column
        /// 8 and one row per item starts at row 4. The template holds three rows and is grown or
        /// shrunk with the same rule as the month total sheet.
        /// </summary>
        private bool Print食品在庫一覧(Excel.Worksheet rSheet)
        {
            List<FoodStockList> list = new List<FoodStockList>();

            int No = 0;

            Excel.Range hRange = null;

            Excel.Range tmp01 = null;
            Excel.Range tmp02 = null;
            Excel.Range tmp03 = null;
            Excel.Range tmp04 = null;

            list = FoodStockListManager.GetList(DBService.GetGroupId());
            if (list.Count == 0)
            {
                DisplayMessage.ShowDialogMessage(0, "I3073", MessageType.ShowMessage);
                return false;
            }

            hRange = rSheet.Cells;
            // DateTime.Today is written rather than dtPrintDate, so this sheet always shows the
            // day it was produced.
            hRange[1, 8] = System.DateTime.Today;

            if (list.Count > 3)
            {
                Excel.Range tmp1 = rSheet.Range[DBService.setExcel(5, 1) + ":" + DBService.setExcel(5, 256), Type.Missing];
                rSheet.Range[DBService.setExcel(6, 1) + ":" + DBService.setExcel(list.Count + 2, 256), Type.Missing].Insert(Excel.XlInsertShiftDirection.xlShiftDown, System.Type.Missing);
                tmp1.Copy(Type.Missing);
                rSheet.Range[DBService.setExcel(6, 1) + ":" + DBService.setExcel(list.Count + 2, 256), Type.Missing].PasteSpecial(Excel.XlPasteType.xlPasteAll, Excel.XlPasteSpecialOperation.xlPasteSpecialOperationNone, false, false);
            }
            else if (list.Count < 3)
            {
                rSheet.Range[DBService.setExcel(4, 1) + ":" + DBService.setExcel(6 - list.Count, 256), Type.Missing].Delete(Excel.XlDeleteShiftDirection.xlShiftUp);
            }

            foreach (FoodStockList getData in list)
            {
                No++;
                hRange[No + 3, 2] = getData.食品番号;         // 食品記号
                hRange[No + 3, 3] = getData.仕入食品名;              // 仕入食品名
                hRange[No + 3, 4] = getData.適正在庫量;           //適性在庫
                hRange[No + 3, 5] = getData.在庫量;           //在庫量
                hRange[No + 3, 6] = getData.仕入単位;           // 仕入単位
                hRange[No + 3, 7] = getData.仕入食品規格g;           // 仕入食品規格
                hRange[No + 3, 8] = getData.単価;           // 仕入食品単価
                hRange[No + 3, 9] = getData.ShireName;           //業者名

            }

            rSheet.Range[DBService.setExcel(1, 1) + ":" + DBService.setExcel(1, 1), Type.Missing].Select();

            #region Excel解放など
            if (tmp02 != null)
            {
                Marshal.ReleaseComObject(tmp02);
            }
            if (tmp04 != null)
            {
                Marshal.ReleaseComObject(tmp04);
            }
            if (tmp03 != null)
            {
                Marshal.ReleaseComObject(tmp03);
            }
            if (tmp01 != null)
            {
                Marshal.ReleaseComObject(tmp01);
            }
            if (hRange != null)
            {
                Marshal.ReleaseComObject(hRange);
            }
            #endregion


            return true;
        }

        // 食数伝票を印刷
        private bool Print食数伝票(Excel.Worksheet rSheet)
        {
            // Lays out one block per 食種区分名 on a single sheet: a 【name】 header, one row per 食種名,
            // and a subtotal row. A grand total row follows the last block. The list must be
            // ordered by class, because blocks break only where consecutive rows differ.
            List<OrderTotalForFoodNumber> list = new List<OrderTotalForFoodNumber>();

            string bKakko = "【";
            string sKakko = "】区分　食種名";

            string tmpKbn = "";                                 // 集合キーを格納する
            List<int> GroupSu = new List<int>();                // 食種区分名区切りの行数

            // The 食数 variables hold the current class's subtotal. The 人数 variables are the running
            // grand total across all classes; each subtotal is added into them when its class
            // ends.
            double 合計_朝食人数 = 0;
            double 合計_朝食食数 = 0;
            double 合計_昼食人数 = 0;
            double 合計_昼食食数 = 0;
            double 合計_夕食人数 = 0;
            double 合計_夕食食数 = 0;
            double 合計_間食人数 = 0;
            double 合計_間食食数 = 0;

            // Excelオブジェクトを宣言
            Excel.Range rangeFrom = null;                  // 移動元用
            Excel.Range rangeToA = null;                   // 範囲足し込み用
            Excel.Range rangeToS = null;                   // 単独列足し込み用
            Excel.Range rangeTo = null;                    // 貼り付け用

            // 元データをリストに格納
            list = OrderTotalForFoodNumberManager.GetList(DBService.GetGroupId(), dtPrintDate);
            if (list.Count == 0)
            {
                DisplayMessage.ShowDialogMessage(0, "I3073", MessageType.ShowMessage);
                return false;
            }

            // 食種区分名区切りの行数と、グループ数を求める
            tmpKbn = list[0].食種区分名;
            int tmpRow = 0;
            int GroupCount = 1;
            // Counts rows per 食種区分名. tmpKbn follows the current class, so each change of
            // class starts a new count.
            foreach (OrderTotalForFoodNumber lOrderTotalForFoodNumber in list)
            {
                if (tmpKbn != lOrderTotalForFoodNumber.食種区分名)
                {
                    GroupSu.Add(tmpRow);
                    tmpRow = 0;
                    GroupCount++;
                    tmpKbn = lOrderTotalForFoodNumber.食種区分名;
                }
                tmpRow++;
            }
            GroupSu.Add(tmpRow);
            tmpRow = 0;

            // 範囲指定変更
            if (GroupSu.Count > 1)
            {
                Excel.Range tmp1;
                // The four-row template block in rows 3 to 6 is repeated once per extra class. For
                // example, 3 classes insert and paste rows 7 to 14, giving blocks at rows 3 to 6,
                // 7 to 10 and 11 to 14.
                tmp1 = rSheet.Range[DBService.setExcel(3, 1) + ":" + DBService.setExcel(6, 256), Type.Missing];                                        // 移動元(3,1)-(6,256)
                rSheet.Range[DBService.setExcel(7, 1) + ":" + DBService.setExcel((GroupSu.Count - 1) * 4 + 6, 256), Type.Missing].Insert(Excel.XlInsertShiftDirection.xlShiftDown, System.Type.Missing);
                tmp1.Copy(Type.Missing);
                rSheet.Range[DBService.setExcel(7, 1) + ":" + DBService.setExcel((GroupSu.Count - 1) * 4 + 6, 256), Type.Missing].PasteSpecial(Excel.XlPasteType.xlPasteAll, Excel.XlPasteSpecialOperation.xlPasteSpecialOperationNone, false, false);
            }

            // Blocks are resized from the last to the first, so inserting or deleting rows in one
            // block only shifts the blocks below it. GroupRow, computed as i * 4 + 4, stays
            // correct for every earlier block still to be handled.
            for (int i = GroupSu.Count - 1; i >= 0; i--)
            {
                // The row just under block i's header. For i = 1 this is row 8, below the header
                // in row 7.
                int GroupRow = i * 4 + 4;
                if (GroupSu[i] > 3)
                {
                    Excel.Range tmp1 = rSheet.Range[DBService.setExcel(GroupRow + 1, 1) + ":" + DBService.setExcel(GroupRow + 1, 256), Type.Missing];                                        // 足し込み元
                    rSheet.Range[DBService.setExcel(GroupRow + 2, 1) + ":" + DBService.setExcel(GroupSu[i] + GroupRow + 1, 256), Type.Missing].Insert(Excel.XlInsertShiftDirection.xlShiftDown, System.Type.Missing);
                    tmp1.Copy(Type.Missing);
                    rSheet.Range[DBService.setExcel(GroupRow + 2, 1) + ":" + DBService.setExcel(GroupSu[i] + GroupRow + 1, 256), Type.Missing].PasteSpecial(Excel.XlPasteType.xlPasteAll, Excel.XlPasteSpecialOperation.xlPasteSpecialOperationNone, false, false);
                }
                else if (GroupSu[i] < 3)
                {
                    // Deletes rows GroupRow to GroupRow + 1 - GroupSu[i] from the block. For a
                    // one-row class, this removes row GroupRow only.
                    rSheet.Range[DBService.setExcel(GroupRow, 1) + ":" + DBService.setExcel(GroupRow + 1 - GroupSu[i], 256), Type.Missing].Delete(Excel.XlDeleteShiftDirection.xlShiftUp);
                }
            }

            rangeFrom = rSheet.Cells;
            rangeFrom[1, 5] = dtPrintDate;

            #region 先頭の食種区分の印刷
            // Only the first header is written before the loop. Every later header is written when
            // the class changes, in the row right after the previous subtotal.
            rangeFrom[3, 2] = bKakko + list[0].食種区分名 + sKakko;
            tmpRow = 0;
            tmpKbn = list[0].食種区分名;
            #endregion

            foreach (OrderTotalForFoodNumber lOrderTotalForFoodNumber in list)
            {
                if (tmpKbn != lOrderTotalForFoodNumber.食種区分名)      // 食種区分名が切り替わったら
                {
                    // A class change writes the finished class's subtotal first, so each subtotal
                    // row sits right under that class's last data row.
                    tmpRow++;                                                           // 印刷行数加算
                    rangeFrom[tmpRow + 3, 2] = tmpKbn + "　合計";                    // 食種区分名の印刷
                    rangeFrom[tmpRow + 3, 3] = 合計_朝食食数;                                     // 朝食食数の印刷
                    rangeFrom[tmpRow + 3, 4] = 合計_昼食食数;                                     // 昼食食数の印刷
                    rangeFrom[tmpRow + 3, 5] = 合計_夕食食数;                                     // 夕食食数の印刷 
                    rangeFrom[tmpRow + 3, 6] = 合計_間食食数;                                     // 間食食数の印刷
                    合計_朝食人数 += 合計_朝食食数;                                              // 総合計行のための加算
                    合計_昼食人数 += 合計_昼食食数;
                    合計_夕食人数 += 合計_夕食食数;
                    合計_間食人数 += 合計_間食食数;
                    合計_朝食食数 = 0;                                                           // 集計したのでゼロクリア
                    合計_昼食食数 = 0;
                    合計_夕食食数 = 0;
                    合計_間食食数 = 0;
                    tmpRow++;                                                       // 印刷行数加算
                    // The header goes at tmpRow+3, the row after the subtotal, and the next data
                    // row lands below it after tmpRow++ and +3.
                    rangeFrom[tmpRow + 3, 2] = bKakko + lOrderTotalForFoodNumber.食種区分名 + sKakko;     // 次の食種区分名の印刷
                    tmpKbn = lOrderTotalForFoodNumber.食種区分名;                  // 集合キー情報更新
                }

                tmpRow++;
                rangeFrom[tmpRow + 3, 2] = lOrderTotalForFoodNumber.食種名;
                rangeFrom[tmpRow + 3, 3] = lOrderTotalForFoodNumber.朝食食数の合計;
                rangeFrom[tmpRow + 3, 4] = lOrderTotalForFoodNumber.昼食食数の合計;
                rangeFrom[tmpRow + 3, 5] = lOrderTotalForFoodNumber.夕食食数の合計;
                rangeFrom[tmpRow + 3, 6] = lOrderTotalForFoodNumber.間食食数の合計;
                合計_朝食食数 += lOrderTotalForFoodNumber.朝食食数の合計;
                合計_昼食食数 += lOrderTotalForFoodNumber.昼食食数の合計;
                合計_夕食食数 += lOrderTotalForFoodNumber.夕食食数の合計;
                合計_間食食数 += lOrderTotalForFoodNumber.間食食数の合計;
            }
            // 最終行条件で上記印刷の繰返しがないため、ここで印刷
            合計_朝食人数 += 合計_朝食食数;
            合計_昼食人数 += 合計_昼食食数;
            合計_夕食人数 += 合計_夕食食数;
            合計_間食人数 += 合計_間食食数;

            // The last class's subtotal goes in the next row and the grand total in the row after
            // that. The grand total row has no label in column 2.
            tmpRow++;
            rangeFrom[tmpRow + 3, 2] = tmpKbn + "　合計";                    // 食種区分名の印刷
            rangeFrom[tmpRow + 3, 3] = 合計_朝食食数;                                     // 朝食食数の印刷
            rangeFrom[tmpRow + 3, 4] = 合計_昼食食数;                                     // 昼食食数の印刷
            rangeFrom[tmpRow + 3, 5] = 合計_夕食食数;                                     // 夕食食数の印刷 
            rangeFrom[tmpRow + 3, 6] = 合計_間食食数;                                     // 間食食数の印刷
            tmpRow++;
            rangeFrom[tmpRow + 3, 3] = 合計_朝食人数;                                     // 朝食食数の総合計印刷
            rangeFrom[tmpRow + 3, 4] = 合計_昼食人数;                                     // 昼食食数の総合計印刷
            rangeFrom[tmpRow + 3, 5] = 合計_夕食人数;                                     // 夕食食数の総合計印刷 
            rangeFrom[tmpRow + 3, 6] = 合計_間食人数;                                     // 間食食数の総合計印刷

            #region Excel解放など
            rSheet.Range[DBService.setExcel(1, 1) + ":" + DBService.setExcel(1, 1), Type.Missing].Select();

            if (rangeToA != null)
            {
                Marshal.ReleaseComObject(rangeToA);
            }
            if (rangeTo != null)
            {
                Marshal.ReleaseComObject(rangeTo);
            }
            if (rangeToS != null)
            {
                Marshal.ReleaseComObject(rangeToS);
            }
            if (rangeFrom != null)
            {
                Marshal.ReleaseComObject(rangeFrom);
            }
            #endregion

            return true;
        }

        /// <summary>
        /// Lists one row per day menu in the period, from row 3, with a total in the row after the
        /// last one. Each per-person cost is rounded as the company's TaxCalc setting says, to
        /// NMService.DecimalPoint digits, and the total adds up the rounded values.
        /// </summary>
        private bool Print一日献立原価集計(Excel.Worksheet rSheet)
        {
            List<OrderTotalCostForDayMenu> list = new List<OrderTotalCostForDayMenu>();
            // Looked up with the GroupCode property, while the list comes from
            // DBService.GetGroupId(). TaxCalc picks the rounding: 1 uses Round, 2 RoundUp and 3
            // ToRoundDown.
            OwnCompanyData OwnCompanyData = OwnCompanyDataManager.GetItem(groupCode);
            int No = 0;
            double 原価合計 = 0;
            double 一人当原価 = 0;

            Excel.Range hRange = null;

            Excel.Range tmp01 = null;
            Excel.Range tmp02 = null;
            Excel.Range tmp03 = null;
            Excel.Range tmp04 = null;


            list = OrderTotalCostForDayMenuManager.GetList(DBService.GetGroupId(), this.dtPrintStartDate, this.dtPrintEndDate);
            if (list.Count == 0)
            {
                DisplayMessage.ShowDialogMessage(0, "I3073", MessageType.ShowMessage);
                return false;
            }

            hRange = rSheet.Cells;

            // Template data rows are 3 to 5. With 6 rows, row 4 is copied into inserted rows 5 to
            // 7, data fills rows 3 to 8 and the total goes to row 9. With 2 rows, row 3 alone is
            // deleted.
            if (list.Count > 3)
            {
                Excel.Range tmp1 = rSheet.Range[DBService.setExcel(4, 1) + ":" + DBService.setExcel(4, 256), Type.Missing];
                rSheet.Range[DBService.setExcel(5, 1) + ":" + DBService.setExcel(list.Count + 1, 256), Type.Missing].Insert(Excel.XlInsertShiftDirection.xlShiftDown, System.Type.Missing);
                tmp1.Copy(Type.Missing);
                rSheet.Range[DBService.setExcel(5, 1) + ":" + DBService.setExcel(list.Count + 1, 256), Type.Missing].PasteSpecial(Excel.XlPasteType.xlPasteAll, Excel.XlPasteSpecialOperation.xlPasteSpecialOperationNone, false, false);
            }
            else if (list.Count < 3)
            {
                rSheet.Range[DBService.setExcel(3, 1) + ":" + DBService.setExcel(5 - list.Count, 256), Type.Missing].Delete(Excel.XlDeleteShiftDirection.xlShiftUp);
            }

            // 小数点以下１桁の場合の表示形式
            if (NMService.DecimalPoint == 1)
            {
                // Covers column 6 onward from the first data row through the total row (list.Count
                // + 3). The template's own format stays when DecimalPoint is not 1.
                rSheet.Range[DBService.setExcel(3, 6) + ":" + DBService.setExcel(list.Count + 3, 256), Type.Missing].NumberFormat = "#,##0.0 円";
            }

            int baselen = 0;

            // The rounding precision follows the global decimal setting here. The meal and item
            // summaries round to 0 digits instead, even when a one-decimal format is applied.
            baselen = NMService.DecimalPoint;

            foreach (OrderTotalCostForDayMenu getData in list)
            {
                No++;
                hRange[No + 2, 2] = getData.年月日;
                hRange[No + 2, 3] = getData.食種名;
                hRange[No + 2, 4] = getData.一日献立名;
                hRange[No + 2, 5] = getData.名称;

                switch (OwnCompanyData.TaxCalc)
                {
                    case 1://四捨五入
                        一人当原価 = MathService.Round(getData.一人当原価, baselen);
                        break; 
                    case 2://切り上げ
                        一人当原価 = MathService.RoundUp(getData.一人当原価, baselen);
                        break;
                    case 3://切り捨て
                        一人当原価 = MathService.ToRoundDown(getData.一人当原価, baselen);
                        break;
                }

                hRange[No + 2, 6] = 一人当原価;

                原価合計 += 一人当原価;
            }

            // The total is the sum of the already-rounded per-row values, so it matches the
            // printed rows.
            No++;
            hRange[No + 2, 6] = 原価合計;

            rSheet.Range[DBService.setExcel(1, 1) + ":" + DBService.setExcel(1, 1), Type.Missing].Select();

            #region Excel解放など
            if (tmp01 != null)
            {
                Marshal.ReleaseComObject(tmp01);
            }
            if (tmp03 != null)
            {
                Marshal.ReleaseComObject(tmp03);
            }
            if (tmp04 != null)
            {
                Marshal.ReleaseComObject(tmp04);
            }
            if (tmp02 != null)
            {
                Marshal.ReleaseComObject(tmp02);
            }
            if (hRange != null)
            {
                Marshal.ReleaseComObject(hRange);
            }
            #endregion


            return true;
        }

        /// <summary>
        /// Same layout and sizing as the day summary, with one column fewer. The cost sits in
        /// column 5 and is always rounded to 0 digits by the TaxCalc rule.
        /// </summary>
        private bool Print一食献立原価集計(Excel.Worksheet rSheet)
        {
            List<OrderTotalCostForMealMenu> list = new List<OrderTotalCostForMealMenu>();
            OwnCompanyData OwnCompanyData = OwnCompanyDataManager.GetItem(groupCode);

            int No = 0;
            double 原価合計 = 0;
            double 一人当原価 = 0;

            Excel.Range hRange = null;

            Excel.Range tmp01 = null;
            Excel.Range tmp02 = null;
            Excel.Range tmp03 = null;
            Excel.Range tmp04 = null;


            list = OrderTotalCostForMealMenuManager.GetList(DBService.GetGroupId(), this.dtPrintStartDate, this.dtPrintEndDate);
            if (list.Count == 0)
            {
                DisplayMessage.ShowDialogMessage(0, "I3073", MessageType.ShowMessage);
                return false;
            }

            hRange = rSheet.Cells;

            if (list.Count > 3)
            {
                Excel.Range tmp1 = rSheet.Range[DBService.setExcel(4, 1) + ":" + DBService.setExcel(4, 256), Type.Missing];
                rSheet.Range[DBService.setExcel(5, 1) + ":" + DBService.setExcel(list.Count + 1, 256), Type.Missing].Insert(Excel.XlInsertShiftDirection.xlShiftDown, System.Type.Missing);
                tmp1.Copy(Type.Missing);
                rSheet.Range[DBService.setExcel(5, 1) + ":" + DBService.setExcel(list.Count + 1, 256), Type.Missing].PasteSpecial(Excel.XlPasteType.xlPasteAll, Excel.XlPasteSpecialOperation.xlPasteSpecialOperationNone, false, false);
            }
            else if (list.Count < 3)
            {
                rSheet.Range[DBService.setExcel(3, 1) + ":" + DBService.setExcel(5 - list.Count, 256), Type.Missing].Delete(Excel.XlDeleteShiftDirection.xlShiftUp);
            }

            // 小数点以下１桁の場合の表示形式
            if (NMService.DecimalPoint == 1)
            {
                rSheet.Range[DBService.setExcel(3, 5) + ":" + DBService.setExcel(list.Count + 3, 256), Type.Missing].NumberFormat = "#,##0.0 円";
            }

            foreach (OrderTotalCostForMealMenu getData in list)
            {
                No++;
                hRange[No + 2, 2] = getData.年月日;
                hRange[No + 2, 3] = getData.食種名;
                hRange[No + 2, 4] = getData.一食献立名;
                // With DecimalPoint 1, column 5 is formatted to one decimal place, but the values
                // written are already whole numbers.
                switch (OwnCompanyData.TaxCalc)
                {
                    case 1://四捨五入
                        一人当原価 = MathService.Round(getData.一人当原価, 0);
                        break;
                    case 2://切り上げ
                        一人当原価 = MathService.RoundUp(getData.一人当原価, 0);
                        break;
                    case 3://切り捨て
                        一人当原価 = MathService.ToRoundDown(getData.一人当原価, 0);
                        break;
                }
                hRange[No + 2, 5] = 一人当原価;

                原価合計 += 一人当原価;
            }

            No++;
            hRange[No + 2, 5] = 原価合計;

            rSheet.Range[DBService.setExcel(1, 1) + ":" + DBService.setExcel(1, 1), Type.Missing].Select();

            #region Excel解放など
            if (tmp01 != null)
            {
                Marshal.ReleaseComObject(tmp01);
            }
            if (tmp03 != null)
            {
                Marshal.ReleaseComObject(tmp03);
            }
            if (tmp04 != null)
            {
                Marshal.ReleaseComObject(tmp04);
            }
            if (tmp02 != null)
            {
                Marshal.ReleaseComObject(tmp02);
            }
            if (hRange != null)
            {
                Marshal.ReleaseComObject(hRange);
            }
            #endregion


            return true;
        }

        /// <summary>
        /// Same layout as the other current summaries with just date and item name. Cost is in
        /// column 4, and the number format touches column 4 only.
        /// </summary>
        private bool Print一品献立原価集計(Excel.Worksheet rSheet)
        {
            List<OrderTotalCostForItemMenu> list = new List<OrderTotalCostForItemMenu>();
            OwnCompanyData OwnCompanyData = OwnCompanyDataManager.GetItem(groupCode);

            int No = 0;
            double 原価合計 = 0;
            double 一人当原価 = 0;

            Excel.Range hRange = null;

            Excel.Range tmp01 = null;
            Excel.Range tmp02 = null;
            Excel.Range tmp03 = null;
            Excel.Range tmp04 = null;

            list = OrderTotalCostForItemMenuManager.GetList(DBService.GetGroupId(), this.dtPrintStartDate, this.dtPrintEndDate);
            if (list.Count == 0)
            {
                DisplayMessage.ShowDialogMessage(0, "I3073", MessageType.ShowMessage);
                return false;
            }

            hRange = rSheet.Cells;

            if (list.Count > 3)
            {
                Excel.Range tmp1 = rSheet.Range[DBService.setExcel(4, 1) + ":" + DBService.setExcel(4, 256), Type.Missing];
                rSheet.Range[DBService.setExcel(5, 1) + ":" + DBService.setExcel(list.Count + 1, 256), Type.Missing].Insert(Excel.XlInsertShiftDirection.xlShiftDown, System.Type.Missing);
                tmp1.Copy(Type.Missing);
                rSheet.Range[DBService.setExcel(5, 1) + ":" + DBService.setExcel(list.Count + 1, 256), Type.Missing].PasteSpecial(Excel.XlPasteType.xlPasteAll, Excel.XlPasteSpecialOperation.xlPasteSpecialOperationNone, false, false);
            }
            else if (list.Count < 3)
            {
                rSheet.Range[DBService.setExcel(3, 1) + ":" + DBService.setExcel(5 - list.Count, 256), Type.Missing].Delete(Excel.XlDeleteShiftDirection.xlShiftUp);
            }

            // 小数点以下１桁の場合の表示形式
            if (NMService.DecimalPoint == 1)
            {
                rSheet.Range[DBService.setExcel(3, 4) + ":" + DBService.setExcel(list.Count + 3, 4), Type.Missing].NumberFormat = "#,##0.0 円";
            }

            foreach (OrderTotalCostForItemMenu getData in list)
            {
                No++;
                hRange[No + 2, 2] = getData.年月日;
                hRange[No + 2, 3] = getData.一品献立名;
                switch (OwnCompanyData.TaxCalc)
                {
                    case 1://四捨五入
                        一人当原価 = MathService.Round(getData.一人当原価, 0);
                        break;
                    case 2://切り上げ
                        一人当原価 = MathService.RoundUp(getData.一人当原価, 0);
                        break;
                    case 3://切り捨て
                        一人当原価 = MathService.ToRoundDown(getData.一人当原価, 0);
                        break;
                }
                hRange[No + 2, 4] = 一人当原価;

                原価合計 += 一人当原価;
            }

            No++;
            hRange[No + 2, 4] = 原価合計;

            rSheet.Range[DBService.setExcel(1, 1) + ":" + DBService.setExcel(1, 1), Type.Missing].Select();

            #region Excel解放など
            if (tmp01 != null)
            {
                Marshal.ReleaseComObject(tmp01);
            }
            if (tmp03 != null)
            {
                Marshal.ReleaseComObject(tmp03);
            }
            if (tmp04 != null)
            {
                Marshal.ReleaseComObject(tmp04);
            }
            if (tmp02 != null)
            {
                Marshal.ReleaseComObject(tmp02);
            }
            if (hRange != null)
            {
                Marshal.ReleaseComObject(hRange);
            }
            #endregion


            return true;
        }

        /// <summary>
        /// Past day cost summary. The value printed per row is not computed here but picked from
        /// precomputed fields of each row, according to the stored cost-calculation flag.
        /// </summary>
        private bool Print過去一日献立原価集計(Excel.Worksheet rSheet)
        {
            // データ取得
            List<OrderTotalCostForOldDayMenu> list = new List<OrderTotalCostForOldDayMenu>();
            int No = 0;
            double 原価合計 = 0;

            // Excelオブジェクトを宣言
            Excel.Range hRange = null;

            Excel.Range tmp01 = null;
            Excel.Range tmp02 = null;
            Excel.Range tmp03 = null;
            Excel.Range tmp04 = null;

            // The flag is read while the connection is open. The connection is then released, and
            // only if this call opened it, before GetList runs, so an outer caller's connection
            // stays open.
            var cn = DBService.GetConnection();
            int costFlg = DBOrderService.GetCostCalcFlg();// 原価計算方法のフラッグを取得する

            // このメソッドで接続を開いた場合は接続を閉じる
            if (cn == true)
            {
                DBService.DisposeConnection();
            }

            // The group comes from the GroupCode property and the option flag is passed through.
            // With the option off, only the past buttons are shown.
            list = OrderTotalCostForOldDayMenuManager.GetList(
                GroupCode,
                OptionService.blOption[Convert.ToInt32(OptionType.過去献立入力機能強化1)],
                this.dtPrintStartDate,
                this.dtPrintEndDate);
            if (list.Count == 0)
            {
                DisplayMessage.ShowDialogMessage(0, "I3073", MessageType.ShowMessage);
                return false;
            }

            hRange = rSheet.Cells;

            if (list.Count > 3)
            {
                Excel.Range tmp1 = rSheet.Range[DBService.setExcel(4, 1) + ":" + DBService.setExcel(4, 256), Type.Missing];
                rSheet.Range[DBService.setExcel(5, 1) + ":" + DBService.setExcel(list.Count + 1, 256), Type.Missing].Insert(Excel.XlInsertShiftDirection.xlShiftDown, System.Type.Missing);
                tmp1.Copy(Type.Missing);
                rSheet.Range[DBService.setExcel(5, 1) + ":" + DBService.setExcel(list.Count + 1, 256), Type.Missing].PasteSpecial(Excel.XlPasteType.xlPasteAll, Excel.XlPasteSpecialOperation.xlPasteSpecialOperationNone, false, false);
            }
            else if (list.Count < 3)
            {
                rSheet.Range[DBService.setExcel(3, 1) + ":" + DBService.setExcel(5 - list.Count, 256), Type.Missing].Delete(Excel.XlDeleteShiftDirection.xlShiftUp);
            }

            if (NutritionService.Classes.NMService.DecimalPoint == 1)
            {
                rSheet.Range[DBService.setExcel(3, 6) + ":" + DBService.setExcel(list.Count + 3, 6), Type.Missing].NumberFormat = "#,##0.0 円";
            }

            double price = 0.0;
            foreach (OrderTotalCostForOldDayMenu getData in list)
            {
                No++;
                hRange[No + 2, 2] = getData.MenuDate;
                hRange[No + 2, 3] = getData.食種名;
                hRange[No + 2, 4] = getData.一日献立名;
                hRange[No + 2, 5] = getData.名称;

                // The flag picks one precomputed price per row: 0 GenkaChk, 1 Avg, 2 Min and 3
                // Max. The total in the row after the last one adds up whichever field was chosen.
                if (costFlg == 0)// 自動計算を採用の場合
                {
                    price = getData.GenkaChk;
                }
                else if (costFlg == 1)// 平均
                {
                    price = getData.Avg;
                }
                else if (costFlg == 2) // 最低
                {
                    price = getData.Min;
                }
                else if (costFlg == 3) // 最高
                {
                    price = getData.Max;
                }

                hRange[No + 2, 6] = price;
                原価合計 += price;
            }

            No++;
            hRange[No + 2, 6] = 原価合計;

            rSheet.Range[DBService.setExcel(1, 1) + ":" + DBService.setExcel(1, 1), Type.Missing].Select();

            #region Excel解放など
            if (tmp02 != null)
            {
                Marshal.ReleaseComObject(tmp02);
            }
            if (tmp01 != null)
            {
                Marshal.ReleaseComObject(tmp01);
            }
            if (tmp04 != null)
            {
                Marshal.ReleaseComObject(tmp04);
            }
            if (tmp03 != null)
            {
                Marshal.ReleaseComObject(tmp03);
            }
            if (hRange != null)
            {
                Marshal.ReleaseComObject(hRange);
            }
            #endregion


            return true;
        }

        /// <summary>
        /// Past meal cost summary. It mirrors the past day version with one column fewer: the price
        /// is in column 5 and is chosen by the same cost flag.
        /// </summary>
        private bool Print過去一食献立原価集計(Excel.Worksheet rSheet)
        {
            // データ取得
            List<OrderTotalCostForOldMealMenu> list = new List<OrderTotalCostForOldMealMenu>();
            int No = 0;
            double 原価合計 = 0;

            // Excelオブジェクトを宣言
            Excel.Range hRange = null;

            Excel.Range tmp01 = null;
            Excel.Range tmp02 = null;
            Excel.Range tmp03 = null;
            Excel.Range tmp04 = null;

            var cn = DBService.GetConnection();
            int costFlg = DBOrderService.GetCostCalcFlg();// 原価計算方法のフラッグを取得する

            // このメソッドで接続を開いた場合は接続を閉じる
            if (cn == true)
            {
                DBService.DisposeConnection();
            }

            list = OrderTotalCostForOldMealMenuManager.GetList(
                GroupCode,
                OptionService.blOption[Convert.ToInt32(OptionType.過去献立入力機能強化1)],
                this.dtPrintStartDate,
                this.dtPrintEndDate);
            if (list.Count == 0)
            {
                DisplayMessage.ShowDialogMessage(0, "I3073", MessageType.ShowMessage);
                return false;
            }

            hRange = rSheet.Cells;

            if (list.Count > 3)
            {
                Excel.Range tmp1 = rSheet.Range[DBService.setExcel(4, 1) + ":" + DBService.setExcel(4, 256), Type.Missing];
                rSheet.Range[DBService.setExcel(5, 1) + ":" + DBService.setExcel(list.Count + 1, 256), Type.Missing].Insert(Excel.XlInsertShiftDirection.xlShiftDown, System.Type.Missing);
                tmp1.Copy(Type.Missing);
                rSheet.Range[DBService.setExcel(5, 1) + ":" + DBService.setExcel(list.Count + 1, 256), Type.Missing].PasteSpecial(Excel.XlPasteType.xlPasteAll, Excel.XlPasteSpecialOperation.xlPasteSpecialOperationNone, false, false);
            }
            else if (list.Count < 3)
            {
                rSheet.Range[DBService.setExcel(3, 1) + ":" + DBService.setExcel(5 - list.Count, 256), Type.Missing].Delete(Excel.XlDeleteShiftDirection.xlShiftUp);
            }

            if (NutritionService.Classes.NMService.DecimalPoint == 1)
            {
                rSheet.Range[DBService.setExcel(3, 5) + ":" + DBService.setExcel(list.Count + 3, 256), Type.Missing].NumberFormat = "#,##0.0 円";
            }

            double price = 0.0;
            foreach (OrderTotalCostForOldMealMenu getData in list)
            {
                No++;
                hRange[No + 2, 2] = getData.MenuDate;
                hRange[No + 2, 3] = getData.食種名;
                hRange[No + 2, 4] = getData.一食献立名;

                if (costFlg == 0)// 自動計算を採用の場合
                {
                    price = getData.GenkaChk;
                }
                else if (costFlg == 1)// 平均
                {
                    price = getData.Avg;
                }
                else if (costFlg == 2) // 最低
                {
                    price = getData.Min;
                }
                else if (costFlg == 3) // 最高
                {
                    price = getData.Max;
                }

                hRange[No + 2, 5] = price;
                原価合計 += price;

            }

            No++;
            hRange[No + 2, 5] = 原価合計;

            rSheet.Range[DBService.setExcel(1, 1) + ":" + DBService.setExcel(1, 1), Type.Missing].Select();

            #region Excel解放など
            if (tmp02 != null)
            {
                Marshal.ReleaseComObject(tmp02);
            }
            if (tmp01 != null)
            {
                Marshal.ReleaseComObject(tmp01);
            }
            if (tmp04 != null)
            {
                Marshal.ReleaseComObject(tmp04);
            }
            if (tmp03 != null)
            {
                Marshal.ReleaseComObject(tmp03);
            }
            if (hRange != null)
            {
                Marshal.ReleaseComObject(hRange);
            }
            #endregion


            return true;
        }

        /// <summary>
        /// Past item cost summary with the same row sizing and flag-based price choice. Unlike the
        /// past day and meal versions, the list is queried with DBService.GetGroupId() rather than
        /// the GroupCode property.
        /// </summary>
        private bool Print過去一品献立原価集計(Excel.Worksheet rSheet)
        {
            List<OrderTotalCostForOldItemMenu> list = new List<OrderTotalCostForOldItemMenu>();
            int No = 0;
            double 原価合計 = 0;

            Excel.Range hRange = null;

            Excel.Range tmp01 = null;
            Excel.Range tmp02 = null;
            Excel.Range tmp03 = null;
            Excel.Range tmp04 = null;

            var cn = DBService.GetConnection();
            int costFlg = DBOrderService.GetCostCalcFlg();// 原価計算方法のフラッグを取得する

            // このメソッドで接続を開いた場合は接続を閉じる
            if (cn == true)
            {
                DBService.DisposeConnection();
            }

            // The group id here comes from DBService, so a GroupCode set from outside does not
            // affect this report.
            list = OrderTotalCostForOldItemMenuManager.GetList(
                DBService.GetGroupId(),
                OptionService.blOption[Convert.ToInt32(OptionType.過去献立入力機能強化1)],
                this.dtPrintStartDate,
                this.dtPrintEndDate);
            if (list.Count == 0)
            {
                DisplayMessage.ShowDialogMessage(0, "I3073", MessageType.ShowMessage);
                return false;
            }

            hRange = rSheet.Cells;

            if (list.Count > 3)
            {
                Excel.Range tmp1 = rSheet.Range[DBService.setExcel(4, 1) + ":" + DBService.setExcel(4, 256), Type.Missing];
                rSheet.Range[DBService.setExcel(5, 1) + ":" + DBService.setExcel(list.Count + 1, 256), Type.Missing].Insert(Excel.XlInsertShiftDirection.xlShiftDown, System.Type.Missing);
                tmp1.Copy(Type.Missing);
                rSheet.Range[DBService.setExcel(5, 1) + ":" + DBService.setExcel(list.Count + 1, 256), Type.Missing].PasteSpecial(Excel.XlPasteType.xlPasteAll, Excel.XlPasteSpecialOperation.xlPasteSpecialOperationNone, false, false);
            }
            else if (list.Count < 3)
            {
                rSheet.Range[DBService.setExcel(3, 1) + ":" + DBService.setExcel(5 - list.Count, 256), Type.Missing].Delete(Excel.XlDeleteShiftDirection.xlShiftUp);
            }

            if (NutritionService.Classes.NMService.DecimalPoint == 1)
            {
                rSheet.Range[DBService.setExcel(3, 4) + ":" + DBService.setExcel(list.Count + 3, 4), Type.Missing].NumberFormat = "#,##0.0 円";
            }

            foreach (OrderTotalCostForOldItemMenu getData in list)
            {
                No++;
                hRange[No + 2, 2] = getData.MenuDate;
                hRange[No + 2, 3] = getData.一品献立名;

                // The quotient of the rounded-up cost and head count is replaced when costFlg is 0
                // to 3. It is printed only for any other flag value.
                double price = MathService.RoundUp(getData.一人当原価, NutritionService.Classes.NMService.DecimalPoint) / MathService.RoundUp(getData.人数, NutritionService.Classes.NMService.DecimalPoint);
                if (costFlg == 0)// 自動計算を採用の場合
                {
                    price = getData.GenkaChk;
                }
                else if (costFlg == 1)// 平均
                {
                    price = getData.Avg;
                }
                else if (costFlg == 2) // 最低
                {
                    price = getData.Min;
                }
                else if (costFlg == 3) // 最高
                {
                    price = getData.Max;
                }
                hRange[No + 2, 4] = price;
                原価合計 += price;
            }

            No++;
            hRange[No + 2, 4] = 原価合計;

            rSheet.Range[DBService.setExcel(1, 1) + ":" + DBService.setExcel(1, 1), Type.Missing].Select();

            #region Excel解放など
            if (tmp02 != null)
            {
                Marshal.ReleaseComObject(tmp02);
            }
            if (tmp01 != null)
            {
                Marshal.ReleaseComObject(tmp01);
            }
            if (tmp04 != null)
            {
                Marshal.ReleaseComObject(tmp04);
            }
            if (tmp03 != null)
            {
                Marshal.ReleaseComObject(tmp03);
            }
            if (hRange != null)
            {
                Marshal.ReleaseComObject(hRange);
            }
            #endregion


            return true;
        }

        #endregion

        /// <summary>
        /// Returns the 1-based position of the first worksheet whose Name matches exactly, which is
        /// what the Excel Sheets indexer expects, or 0 when none matches. Every item in the
        /// collection is cast to Worksheet while iterating.
        /// </summary>
        private int getSheetIndex(string sheetName, Excel.Sheets shs)
        {
            int i = 0;
            foreach (Excel.Worksheet sh in shs)
            {
                if (sheetName == sh.Name)
                    return i + 1;
                i++;
            }
            return 0;
        }

        /// <summary>
        /// Clears the temporary menu order data of all three menu levels (day, meal, item) for the
        /// given group, in that order.
        /// </summary>
        private void 献立データ削除(string pGroupCode)
        {
            OneDayMenuOrderDataManager.DeleteTempMenu(pGroupCode);
            OneMealMenuOrderDataManager.DeleteTempMenu(pGroupCode);
            OneItemMenuOrderDataManager.DeleteTempMenu(pGroupCode);
        }

        /// <summary>
        /// A support aid hidden behind the path label. It shows the template file expected under
        /// DataRoot + "template\template_" + the open document's name, and the open document's own
        /// path, each with whether its folder and file exist.
        /// </summary>
        private void lblPath_Click(object sender, EventArgs e)
        {
            if (axOfficeViewer1 == null)
            {
                MessageBox.Show("ファイルが表示されていません。");
                return;
            }

            if (axOfficeViewer1.IsDisposed)
            {
                MessageBox.Show("ファイルが表示されていません。");
                return;
            }

            if (!axOfficeViewer1.IsOpened)
            {
                MessageBox.Show("ファイルが表示されていません。");
                return;
            }

            string file = System.IO.Path.GetFileName(axOfficeViewer1.DocumentFullName);
            // For example, an open document named a.xls maps to DataRoot() +
            // "template\template_a.xls".
            string path01 = PathService.DataRoot() + @"template\template_" + file;
            file = System.IO.Path.GetDirectoryName(path01);

            string ex1 = "  ディレクトリ　" + (System.IO.Directory.Exists(file) ? "有" : "無");
            string ex2 = "  ファイル　" + (System.IO.File.Exists(path01) ? "有" : "無");

            // %20 is turned back into a space before the existence check, since DocumentFullName
            // may carry it in URL-escaped form.
            string path02 = axOfficeViewer1.DocumentFullName.Replace("%20", " ");
            file = System.IO.Path.GetDirectoryName(path02);

            string ex3 = "  ディレクトリ　" + (System.IO.Directory.Exists(file) ? "有" : "無");
            string ex4 = "  ファイル　" + (System.IO.File.Exists(path02) ? "有" : "無");

            MessageBox.Show("コピー元\n" + path01 + "\n" + ex1 + "\n" + ex2 + "\n"
                + "\nコピー先\n" + path02 + "\n" + ex3 + "\n" + ex4 + "\n");
        }

        /// <summary>
        /// Wrapped so the report builders make the sheet active before selecting A1, because Select
        /// only works on the active sheet.
        /// </summary>
        private void ExcelSheetActive(Excel.Worksheet rSheet)
        {
            rSheet.Activate();
        }

        /// <summary>
        /// Resets the pickers for a report caption without recolouring buttons. Unlike the click
        /// handler, the period branch leaves PrintName unchanged, only the month branch sets a
        /// format, and 食品在庫一覧 just hides both pickers.
        /// </summary>
        private void CtlSearch(string kbn)
        {
            List<DateTime> dtList = new List<DateTime>();
            switch (kbn)
            {
                case "業者毎発注書":
                case "区分別発注書":
                case "在庫食品発注書":
                case "食数伝票":
                    usOrderDatePeriodInput1.Enabled = false;
                    usOrderDatePeriodInput1.Visible = false;
                    usOrderDateInput1.Enabled = true;
                    usOrderDateInput1.Visible = true;
                    usOrderDateInput1.TitleName = "印刷：" + kbn;
                    dtList = GetDateList(DBService.GetGroupId(), kbn);
                    if (dtList.Count == 0)
                    {
                        DisplayMessage.ShowDialogMessage(0, "I3073", MessageType.ShowMessage);
                        return;
                    }
                    usOrderDateInput1.DateList = dtList;
                    PrintName = kbn;
                    break;
                case "一ヶ月発注額集計":
                case "仕入業者毎発注額":
                case "食品分類毎発注額":
                    usOrderDatePeriodInput1.Enabled = false;
                    usOrderDatePeriodInput1.Visible = false;
                    usOrderDateInput1.Enabled = true;
                    usOrderDateInput1.Visible = true;
                    usOrderDateInput1.TitleName = "印刷：" + kbn;
                    usOrderDateInput1.CustomFormat = "yyyy/MM";
                    dtList = GetDateList(DBService.GetGroupId(), kbn);
                    if (dtList.Count == 0)
                    {
                        DisplayMessage.ShowDialogMessage(0, "I3073", MessageType.ShowMessage);
                        return;
                    }
                    usOrderDateInput1.DateList = dtList;
                    PrintName = kbn;
                    break;

                // The stock list has no date, so both pickers are hidden and nothing else changes.
                case "食品在庫一覧":
                    usOrderDatePeriodInput1.Enabled = false;
                    usOrderDatePeriodInput1.Visible = false;
                    usOrderDateInput1.Enabled = false;
                    usOrderDateInput1.Visible = false;
                    break;

                // The period picker gets its title before the date lookup, so on an empty list it
                // is already visible with the new title but keeps its old date list.
                case "一日献立原価集計":
                case "一食献立原価集計":
                case "一品献立原価集計":
     
                case "過去一日献立原価集計":
                case "過去一食献立原価集計":
                case "過去一品献立原価集計":
                    usOrderDatePeriodInput1.Enabled = true;
                    usOrderDatePeriodInput1.Visible = true;
                    usOrderDateInput1.Enabled = false;
                    usOrderDateInput1.Visible = false;
                    usOrderDatePeriodInput1.TitleName = "印刷：" + kbn;
                    dtList = GetDateList(DBService.GetGroupId(), kbn);
                    if (dtList.Count == 0)
                    {
                        DisplayMessage.ShowDialogMessage(0, "I3073", MessageType.ShowMessage);
                        return;
                    }
                    usOrderDatePeriodInput1.DateList = dtList;
                    break;
            }
        }



        /// <summary>
        /// Runs when the period picker confirms. It stores the period, shows the message form on
        /// its own thread while the chosen cost report is built on the UI thread, then shows the
        /// preview if building succeeded. Because PrintName is cleared at the end, a second OK
        /// press builds nothing.
        /// </summary>
        private void usOrderDatePeriodInput1_OnOk(object sender, EventArgs e)
        {
            bool res = false;
            #region 印刷処理

            dtPrintStartDate = usOrderDatePeriodInput1.StartDate;
            dtPrintEndDate = usOrderDatePeriodInput1.EndDate;

            OrderSpPrint OrderSpPrint1 = new OrderSpPrint();
            string ProtName = PrintName;
            OrderSpPrint1.TitleName = ProtName;

            Cursor.Current = Cursors.WaitCursor;

            // frmMessage must be assigned before Start, because the new thread passes it to
            // Application.Run at once. The form is created on this thread and then run on the new
            // one.
            threadB = new System.Threading.Thread(new System.Threading.ThreadStart(OrderPrint.ThreadB_Method));
            OrderPrint.frmMessage = new PrintMessages();
            threadB.Start();

            // An empty or non-period PrintName matches no case, so res stays false, no preview
            // appears, and the message thread is just aborted.
            switch (PrintName)
            {
                case "一日献立原価集計":
                    res = OrderSpPrint1.PrDayGeinka(this.dtPrintStartDate, this.dtPrintEndDate);
                    break;
                case "一食献立原価集計":
                    res = OrderSpPrint1.PrMeleGenka(this.dtPrintStartDate, this.dtPrintEndDate);
                    break;
                case "一品献立原価集計":
                    res = OrderSpPrint1.PrItemGenka(this.dtPrintStartDate, this.dtPrintEndDate);
                    break;
               
                case "過去一日献立原価集計":
                    res = OrderSpPrint1.PrPastDayGeinka(this.dtPrintStartDate, this.dtPrintEndDate);// 過去献立5本
                    break;
                case "過去一食献立原価集計":
                    res = OrderSpPrint1.PrPastMelsGenka(this.dtPrintStartDate, this.dtPrintEndDate);// 過去献立5本
                    break;
                case "過去一品献立原価集計":
                    res = OrderSpPrint1.PrPastItemGenka(this.dtPrintStartDate, this.dtPrintEndDate);// 過去献立5本
                    break;
            }
            // Aborting stops the message form's loop and closes it. A thread that has already
            // ended or a null thread throws here, and the exception is ignored.
            try
            {
                this.threadB.Abort();
                this.threadB = null;
            }
            catch (Exception) { }
            // The preview opens only after the message thread is gone, so the two windows never
            // overlap.
            if (res) OrderSpPrint1.ShowDialog();

            #endregion

            // The picker is hidden even when building failed, so the user has to click a report
            // button again to retry.
            usOrderDatePeriodInput1.Visible = false;
            usOrderDatePeriodInput1.Enabled = false;
            PrintName = "";
        }

        /// <summary>
        /// Single-date counterpart of the period handler. dtPrintDate holds the picked day, or a
        /// date in the picked month for the month totals, and the same message thread, abort and
        /// preview sequence follows.
        /// </summary>
        private void usOrderDateInput1_OnOk(object sender, EventArgs e)
        {
            bool res = false;

            #region 印刷処理

            dtPrintDate = usOrderDateInput1.Date;

            OrderSpPrint OrderSpPrint1 = new OrderSpPrint();
            string ProtName = PrintName;
            OrderSpPrint1.TitleName = ProtName;

            Cursor.Current = Cursors.WaitCursor;

            threadB = new System.Threading.Thread(new System.Threading.ThreadStart(OrderPrint.ThreadB_Method));
            OrderPrint.frmMessage = new PrintMessages();
            threadB.Start();

            // Only the seven single-date and month captions are handled here. The period and stock
            // captions never reach this handler because their pickers are different.
            switch (PrintName)
            {
                case "業者毎発注書":
                    res = OrderSpPrint1.PrMenu(this.dtPrintDate);
                    break;
                case "区分別発注書":
                    res = OrderSpPrint1.PrKbn(this.dtPrintDate);
                    break;
                case "在庫食品発注書":
                    res = OrderSpPrint1.PrZaiko(this.dtPrintDate);
                    break;
                case "食数伝票":
                    res = OrderSpPrint1.PrSyoku(this.dtPrintDate);
                    break;
                case "一ヶ月発注額集計":
                    res = OrderSpPrint1.PrMoonSum(this.dtPrintDate);
                    break;
                case "仕入業者毎発注額":
                    res = OrderSpPrint1.PrShire(this.dtPrintDate);
                    break;
                case "食品分類毎発注額":
                    res = OrderSpPrint1.PrSyokuBun(this.dtPrintDate);
                    break;
            }
            try
            {
                this.threadB.Abort();
                this.threadB = null;
            }
            catch (Exception) { }
            if (res) OrderSpPrint1.ShowDialog();

            #endregion

            usOrderDateInput1.Visible = false;
            usOrderDateInput1.Enabled = false;
            PrintName = "";
        }

        /// <summary>
        /// Both pickers start hidden and disabled, so nothing can be confirmed until a report
        /// button has set PrintName and shown one of them.
        /// </summary>
        private void OrderPrint_Load(object sender, EventArgs e)
        {
            this.usOrderDatePeriodInput1.Enabled = false;
            this.usOrderDatePeriodInput1.Visible = false;
            this.usOrderDateInput1.Enabled = false;
            this.usOrderDateInput1.Visible = false;
        }

        private void usOrderDatePeriodInput1_OnOk_1(object sender, EventArgs e)
        {

        }
    }//end of class
}
