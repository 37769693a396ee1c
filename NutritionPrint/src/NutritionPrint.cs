//===========================================================================
//
//  システム　　  : 栄養管理システム （利用者画面）
//
//  ファイル名    : NutritionPrint.cs
//
//  サブシステム  : 帳票出力サブシステム
//
//  稼働環境      : Microsoft Windows XP Professional
//                  Microsoft Visual C# 2008 Professional Edition
//                  
//                  
//  概　　　要    : 帳票出力サブフォームを作成する                                        
//===========================================================================
#region
using System;
using System.IO;
using System.Data;
using System.Threading;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using NutritionService.BObject;
using NutritionService.Classes;
using NutritionService.Enums;
using NutritionService.BLogic;
using NutritionService.Forms;
using NutritionControls;
using NutritionControls.UserControlClasses;
using Excel = Microsoft.Office.Interop.Excel;
using NutritionSearchForm;
#endregion

namespace NutritionPrint
{
    /// <summary>
    /// NutritionPrintを実装したフォーム
    /// </summary>
    [Serializable()]
    public partial class NutritionPrint : UserControl
    {
        #region フィールド 
        /// <summary>
        /// Starts from the shared group id; every manager lookup in this control passes GroupCode,
        /// which reads this field.
        /// </summary>
        private string groupCode = NMService.isGroupId;
        private Thread threadB = null;
        /// <summary>
        /// Set to true once a day, meal or item search succeeds in the menu-button handler; while
        /// it is false, the next search first calls SearchMenuDspInit(0, 0).
        /// </summary>
        private bool m_SchDsp = false;
        private bool m_SchDsp2 = false;
        /// <summary>
        /// Set to true once a statistics dialog returns at least one day menu; from then on, both
        /// statistics cases reload the *3 criteria fields into the next dialog instead of calling
        /// SearchMenuDspInit(3, 0).
        /// </summary>
        private bool m_SchDsp3 = false;
        private DateTime m_dateFrom = DateTime.MinValue;
        private DateTime m_dateTo;
        private int m_FoodKindIdx;
        private string m_MenuName;
        /// <summary>
        /// The *3 fields hold the criteria last accepted in a StatisticsSearch dialog, so reopening
        /// it shows the previous range, eater class and menu name.
        /// </summary>
        private int m_ScrappageRateIdx3 = 0;
        private DateTime m_dateFrom3 = DateTime.MinValue;
        private DateTime m_dateTo3;
        private int m_FoodKindIdx3;
        private string m_MenuName3;
        /// <summary>
        /// Records which of oneDayMenuData, oneMealMenuMaster or oneItemMenuMaster holds the last
        /// loaded menu; ShowMenuMessate reads only the holder that matches this value.
        /// </summary>
        private SearchType searchType = SearchType.None;
        private OneDayMenuData oneDayMenuData = new OneDayMenuData();
        private OneMealMenuMaster oneMealMenuMaster = new OneMealMenuMaster();
        private OneItemMenuMaster oneItemMenuMaster = new OneItemMenuMaster();
        /// <summary>
        /// Menu ids returned by the last accepted StatisticsSearch dialog; it holds day, meal or
        /// item ids according to the branch that filled it.
        /// </summary>
        private List<int> menuIdList = new List<int>();

        private DateTime dateFrom = DateTime.MinValue; //集計開始日
        private DateTime dateTo = DateTime.MaxValue; //集計終了日
        private int foodKindCode = -1; //喫食者層コード
        private string foodKindItem = ""; //喫食者層
        private string oneItemMenuNameStar = FoodMenuPlannerMealService.oneItemMenuNameStar;
        /// <summary>
        /// Text of the last button whose search succeeded, or "" after a cancelled search;
        /// ShowMenuMessate skips its prompt when the same button is pressed again.
        /// </summary>
        private string m_OldBtn;
        private string m_ClickBtn;
        /// <summary>
        /// Caption of the most recently clicked print button, stored before its search or print
        /// runs.
        /// </summary>
        private string PrintName = "";
        private List<WeepPrintId> weekIdList = new List<WeepPrintId>();
        private List<OneItemWeekMenu> itemList = new List<OneItemWeekMenu>();
        private NutritionAllergyInf.Forms.StatisticsMessages frmMessageAlg;
        /// <summary>
        /// dtMaster to dtMid and ds are filled together by Get_OneDayPrintData and passed by ref to
        /// the print form.
        /// </summary>
        private DataTable dtMaster;
        private DataTable dtBreakFast;
        private DataTable dtLunch;
        private DataTable dtDinner;
        private DataTable dtMid;
        private DataSet ds;
        /// <summary>
        /// Row table built by Get_OneMealPrintData or Get_OneItemPrintData for a meal or item menu.
        /// </summary>
        private DataTable dtMealMenuData;

        private AxOfficeViewer.AxOfficeViewer axOfficeViewer1;

        #endregion

        #region スレッド管理
        /// <summary>
        /// 後処理
        /// </summary>
        private static void ThreadB_Method()
        {
            // Shows the message dialog modally, so this call blocks whatever thread runs it until
            // the dialog closes; on any exception the dialog is closed if it still exists.
            try
            {
                frmMessage.ShowDialog();
            }
            catch (Exception ex)
            {
                if (frmMessage != null) frmMessage.Close();
            }
        }

        /// <summary>
        /// 画面閉じ後の処理（スレッド情報破棄を行う）
        /// </summary>
        public void ThreadB_Dispose()
        {
            // Closing the dialog comes first, so ThreadB_Method's ShowDialog can return before the
            // thread is aborted.
            try
            {
                frmMessage.Close();
                frmMessage = null;
            }
            catch (Exception ex) { ex = null; }
            // Kept in its own try block, so a failure to close the dialog above does not stop the
            // thread from being aborted.
            try
            {
                threadB.Abort();
                threadB = null;
            }
            catch (Exception ex) { ex = null; }
        }
        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public NutritionPrint()
        {
            // The button setup below runs after InitializeComponent because it changes the Visible
            // property of designer-created buttons.
            InitializeComponent(); // フォーム設計サポートメソッドの呼び出し
            // 特定顧客用はデータ変換ボタン表示
            if (NMService.isForGaldenex)
            {
                // With the customer-specific flag set, the data-convert button is shown only while
                // the food classification count is below 100; otherwise it keeps its designer
                // visibility.
                if (FoodClassificationManager.GetFoodClassificationCount() < 100)
                {
                    btnDataConvert01.Visible = true;
                }
            }
            else
            {
                // Without the flag, both the data-convert button and btnPrintMenu11 are hidden.
                btnPrintMenu11.Visible = false;
                btnDataConvert01.Visible = false;
            }
            //料理カード印刷機能設定がTRUEなら表示
            if (OptionService.blOption[(int)OptionType.LUNCHCARD])
            {
                // The LUNCHCARD option also controls the 食事バランスガイド case in the click handler,
                // which does nothing when the option is off.
                btnPrintMenu10.Visible = true;
            }
            else
            {
                btnPrintMenu10.Visible = false;
            }
            //栄養状況報告書印刷設定がTRUEなら表示
            if (OptionService.blOption[(int)OptionType.NOURYHOUKOKUSYO])
            {
                this.ptnPrintNutritionReport.Visible = true;
            }
            else
            {
                this.ptnPrintNutritionReport.Visible = false;
            }
        }

        public string GroupCode
        {
            get { return groupCode; }
            set { groupCode = NMService.isGroupId; }
        }

        /// <summary>
        /// FilePathプロパティ
        /// </summary>
        /// <remarks>
        /// 初期値は指定したライブラリのデフォルト値に従います。
        /// </remarks>
        public string FilePath
        {
            // Returns "" when no viewer exists or no document is open, and otherwise returns the
            // full path of the open document.
            get
            {
                string path = "";

                if (axOfficeViewer1 != null && axOfficeViewer1.IsOpened)
                {
                    path = axOfficeViewer1.DocumentFullName;
                }

                return path;
            }
            set
            {
                // A value that is not an existing path is treated as a file name in the temp work
                // folder; for example "menu.xls" becomes PathService.Temp() + "work\\menu.xls".
                string path = value;
                if (!File.Exists(path))
                    path = PathService.Temp() + "work\\" + path;

                // When neither path exists, the assignment does nothing and the viewer keeps its
                // current document.
                if (File.Exists(path))
                {
                    if (axOfficeViewer1 != null)
                    {
                        axOfficeViewer1.Open(path);

                        // An empty zoom label is set to "100%" first, so the parse below has
                        // digits to read.
                        if (lblZoom.Text.Trim().Length == 0)
                        {
                            lblZoom.Text = "100%";
                        }
                        // Removes the percent sign and parses the rest, so "75%" zooms to 75; any
                        // other non-numeric text in the label makes int.Parse throw.
                        axOfficeViewer1.OfficeViewZoomTo(
                            int.Parse(lblZoom.Text.Replace("%", "")));

                        axOfficeViewer1.Refresh();
                    }
                }
            }
        }

        /// <summary>
        /// Office Viewerの終了処理（現在は何も行わない）
        /// </summary>
        public void axOfficeViewer_Close()
        {
        }

        /// <summary>
        /// 献立表印刷ボタン処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPrintMenu_Click(object sender, EventArgs e)
        {
            // Shared Click handler for all the print-menu buttons; the switch below selects the
            // case by the button's Text, so each caption must match a case label exactly.
            btnPrint.Enabled = true;
            Cursor _saveCur = Cursor.Current; //カーソル(砂時計)
            Cursor.Current = Cursors.WaitCursor;

            Button btn = (Button)sender;

            // Every button is reset to blue and then only the clicked one turns red, so exactly
            // one of these buttons is highlighted.
            Color blue = Color.FromArgb(192, 192, 255);
            Color red = Color.FromArgb(255, 192, 192);
            btnPrintMenu01.BackColor = blue;
            btnPrintMenu02.BackColor = blue;
            btnPrintMenu03.BackColor = blue;
            btnPrintMenu04.BackColor = blue;
            btnPrintMenu05.BackColor = blue;
            btnPrintMenu06.BackColor = blue;
            btnPrintMenu07.BackColor = blue;
            btnPrintMenu08.BackColor = blue;
            btnPrintMenu09.BackColor = blue;
            btnPrintMenu10.BackColor = blue;
            btnPrintMenu11.BackColor = blue;
            btnPrintMenu12.BackColor = blue;
            btnWeeklyMenu.BackColor = blue;
            btnPrintTestFood.BackColor = blue;

            btn.BackColor = red;

            Cursor.Current = _saveCur; //カーソル(矢印)

            // The caption is stored and passed to SetSearch before the switch runs, for every
            // button, including searches that are later cancelled.
            PrintName = btn.Text;
            SetSearch(btn.Text);
            switch (btn.Text)
            {
                // For these two captions, true from ShowMenuMessate means the user chose to
                // reprint the day menu already held in oneDayMenuData, so it is reloaded by its
                // own id without a new search.
                case "献立表印刷":
                case "検食簿印刷":
                    searchType = SearchType.Day;
                    if (ShowMenuMessate(btn))
                    {
                        Get_OneDayPrintData(oneDayMenuData.OneDayMenuID, ref dtMaster, ref dtBreakFast, ref dtLunch, ref dtDinner, ref dtMid, ref ds, ref oneDayMenuData);
                        searchType = SearchType.Day;
                        // The caption chooses between the menu-sheet print and the inspection-book
                        // print; both receive the same day menu id.
                        if (btn.Text == "献立表印刷") 献立表印刷(oneDayMenuData.OneDayMenuID);
                        else 検索簿印刷(oneDayMenuData.OneDayMenuID);
                    }
                    else
                    {
                        // For a new search, the search control is switched to all menu types, but
                        // the print below runs only when it returned a day menu id.
                        m_nSearchMealOnly.SearchMenuType = SearchType.All;
                        // SearchMenuDspInit(0, 0) runs only before the first successful search;
                        // later searches keep the criteria the control already holds.
                        if (m_SchDsp == false) SearchMenuDspInit(0, 0);

                        if (m_nSearchMealOnly.DayMenuID > 0)
                        {
                            m_SchDsp = true;
                            SearchMenuDspGet();
                            Get_OneDayPrintData(m_nSearchMealOnly.DayMenuID, ref dtMaster, ref dtBreakFast, ref dtLunch, ref dtDinner, ref dtMid,ref ds, ref  oneDayMenuData);
                            searchType = SearchType.Day;
                            // Loads the tables and then passes them by ref to the print form with
                            // mode 10 before showing it modally; this path prints even though the
                            // caption is 献立表印刷 or 検食簿印刷.
                            FmPrint.Pr献立栄養(10, ref dtMaster, ref dtBreakFast, ref dtLunch, ref dtDinner, ref dtMid, ref ds, oneDayMenuData);
                            FmPrint.ShowDialog();
                            m_OldBtn = btn.Text;
                        }
                        else
                        {
                            // A search with no day menu clears m_OldBtn, so the next click of any
                            // button shows the reuse prompt again if a menu is still loaded.
                            m_OldBtn = "";
                            return;
                        }
                    }
                    break;

                case "献立栄養印刷":
                case "栄養詳細印刷":
                case "レシピ材料印刷":
                case "食品単位印刷":
                case "料理カード印刷":
                    if (ShowMenuMessate(btn))
                    {
                        // After the user accepts the reuse prompt, ReRun receives only the
                        // caption; the previously loaded menu stays in the holder that searchType
                        // names.
                        ReRun(btn.Text);
                    }
                    else
                    {
                        // The search result is checked in a fixed order: day menu, then meal menu,
                        // then item menu, and the first id above zero decides which data is loaded
                        // and what searchType becomes.
                        if (m_SchDsp == false) SearchMenuDspInit(0, 0);
                        if (m_nSearchMealOnly.DayMenuID > 0)
                        {
                            m_SchDsp = true;
                            SearchMenuDspGet();
                            Get_OneDayPrintData(m_nSearchMealOnly.DayMenuID, ref dtMaster, ref dtBreakFast, ref dtLunch, ref dtDinner, ref dtMid, ref ds, ref oneDayMenuData);
                            searchType = SearchType.Day;
                            m_OldBtn = btn.Text;
                        }
                        else if (m_nSearchMealOnly.MealMenuMasterID > 0)
                        {
                            m_SchDsp = true;
                            SearchMenuDspGet();
                            Get_OneMealPrintData(this.GroupCode, m_nSearchMealOnly.MealMenuMasterID, ref oneMealMenuMaster, ref dtMealMenuData);
                            // searchType must match the holder just filled, because
                            // ShowMenuMessate on the next click looks at that holder only.
                            searchType = SearchType.Meal;
                            m_OldBtn = btn.Text;
                        }
                        else if (m_nSearchMealOnly.OneItemMenuId > 0)
                        {
                            m_SchDsp = true;
                            SearchMenuDspGet();
                            Get_OneItemPrintData(this.GroupCode, m_nSearchMealOnly.OneItemMenuId, ref oneItemMenuMaster, ref dtMealMenuData);
                            searchType = SearchType.Item;
                            m_OldBtn = btn.Text;
                        }
                        else
                        {
                            m_OldBtn = "";
                            return;
                        }
                    }
                    break;

                case "栄養状況報告書":
                    // The statistics dialog is created with all search types; the remembered *3
                    // criteria are loaded into it before it is shown.
                    StatisticsSearch dlgS = new StatisticsSearch(SearchType.All, 0);

                    if (m_SchDsp3 == true)
                    {
                        dlgS.ScrappageRateIdx = this.m_ScrappageRateIdx3;
                        dlgS.DateFrom = this.m_dateFrom3;
                        dlgS.DateTo = this.m_dateTo3;
                        dlgS.FoodKindIdx = this.m_FoodKindIdx3;
                        dlgS.MenuName = this.m_MenuName3;
                    }
                    else
                    {
                        // Before the first accepted statistics search, SearchMenuDspInit(3, 0)
                        // runs before the *3 fields are copied into the dialog.
                        SearchMenuDspInit(3, 0);
                        dlgS.ScrappageRateIdx = this.m_ScrappageRateIdx3;
                        dlgS.DateFrom = this.m_dateFrom3;
                        dlgS.DateTo = this.m_dateTo3;
                        dlgS.FoodKindIdx = this.m_FoodKindIdx3;
                        dlgS.MenuName = this.m_MenuName3;
                    }


                    dlgS.ShowDialog();

                    // Only a result with day menu ids counts as accepted here; the criteria are
                    // then saved back for the next dialog, and an empty result disposes the dialog
                    // and returns with m_OldBtn cleared.
                    if (dlgS.DayMenuIDList.Count > 0)
                    {
                        m_SchDsp3 = true;
                        this.m_ScrappageRateIdx3 = dlgS.ScrappageRateIdx;
                        this.m_dateFrom3 = dlgS.DateFrom;
                        this.m_dateTo3 = dlgS.DateTo;
                        this.m_FoodKindIdx3 = dlgS.FoodKindIdx;
                        this.m_MenuName3 = dlgS.MenuName;
                        menuIdList = dlgS.DayMenuIDList;
                        m_OldBtn = btn.Text;
                    }
                    else
                    {
                        dlgS.Dispose();
                        m_OldBtn = "";
                        return;
                    }
                    dlgS.Dispose();
                    break;

                case "買い物リスト":
                    // Shows the statistics search control and hides the meal search control, so
                    // only one of the two search panels is visible; m_OldBtn is set without any
                    // search having run.
                    usStatisticsSearch1.Visible = true;
                    usStatisticsSearch1.SearchMenuType = SearchType.Day;
                    m_OldBtn = "買い物リスト";
                    usSearchMealOnly1.Visible = false;
                    break;

                case "栄養報告書用印刷":
                    // The day-search dialog for this case hides the scrappage-rate selector, so
                    // ScrappageRateIdx is neither set nor saved here, unlike the 栄養状況報告書 case.
                    StatisticsSearch dlgS2 = new StatisticsSearch(SearchType.Day, 0);
                    dlgS2.ScrappageRateShow = false;

                    if (m_SchDsp3 == true)
                    {
                        dlgS2.DateFrom = this.m_dateFrom3;
                        dlgS2.DateTo = this.m_dateTo3;
                        dlgS2.FoodKindIdx = this.m_FoodKindIdx3;
                        dlgS2.MenuName = this.m_MenuName3;
                    }
                    else
                    {
                        SearchMenuDspInit(3, 0);
                        dlgS2.DateFrom = this.m_dateFrom3;
                        dlgS2.DateTo = this.m_dateTo3;
                        dlgS2.FoodKindIdx = this.m_FoodKindIdx3;
                        dlgS2.MenuName = this.m_MenuName3;
                    }


                    dlgS2.ShowDialog();

                    // Id lists are checked in the order day, meal, item. Only the day branch saves
                    // the criteria and sets m_SchDsp3; the meal and item branches keep only the
                    // ids and the matching searchType.
                    if (dlgS2.DayMenuIDList.Count > 0)
                    {
                        m_SchDsp3 = true;
                        this.m_dateFrom3 = dlgS2.DateFrom;
                        this.m_dateTo3 = dlgS2.DateTo;
                        this.m_FoodKindIdx3 = dlgS2.FoodKindIdx;
                        this.m_MenuName3 = dlgS2.MenuName;
                        menuIdList = dlgS2.DayMenuIDList;
                        searchType = SearchType.Day;
                        m_OldBtn = btn.Text;
                    }
                    else if (dlgS2.MealMenuMasterIDList.Count > 0)
                    {
                        menuIdList = dlgS2.MealMenuMasterIDList;
                        searchType = SearchType.Meal;
                        m_OldBtn = btn.Text;
                    }
                    else if (dlgS2.OneItemMenuIdList.Count > 0)
                    {
                        menuIdList = dlgS2.OneItemMenuIdList;
                        searchType = SearchType.Item;
                        m_OldBtn = btn.Text;
                    }
                    else
                    {
                        // With no ids of any kind, the dialog is disposed and m_OldBtn is cleared
                        // before returning.
                        dlgS2.Dispose();
                        m_OldBtn = "";
                        return;
                    }

                    if (menuIdList.Count == 0)
                    {
                        dlgS2.Dispose();
                        return;
                    }

                    if (btn.Text == "買い物リスト")
                    {
                        ShoppingMemo Memo = new ShoppingMemo();
                        Memo.SetParam(menuIdList, searchType);
                        Memo.ShowDialog();
                        if (Memo.Result() == 0)
                        {
                            dlgS2.Dispose();
                            Memo.Dispose();
                            return;
                        }
                        dlgS2.Dispose();
                        買い物リスト印刷(Memo);
                    }
                    else if (btn.Text == "栄養報告書用印刷")
                    {
                        break;
                    }
                    break;

                case "食事バランスガイド":
                    //料理カード印刷機能設定がTRUEなら処理する
                    if (OptionService.blOption[(int)OptionType.LUNCHCARD])
                    {
                        // When the user accepts reuse, nothing is reloaded; otherwise the same
                        // day, meal, item order decides what is loaded, and the day branch leaves
                        // m_OldBtn unchanged.
                        if (!ShowMenuMessate(btn))
                        {
                            if (m_nSearchMealOnly.DayMenuID > 0)
                            {
                                Get_OneDayPrintData(m_nSearchMealOnly.DayMenuID, ref dtMaster, ref dtBreakFast, ref dtLunch, ref dtDinner, ref dtMid, ref ds, ref oneDayMenuData);
                                searchType = SearchType.Day;
                            }
                            else if (m_nSearchMealOnly.MealMenuMasterID > 0)
                            {
                                Get_OneMealPrintData(this.GroupCode, m_nSearchMealOnly.MealMenuMasterID, ref oneMealMenuMaster, ref dtMealMenuData);
                                searchType = SearchType.Meal;
                                m_OldBtn = btn.Text;
                            }
                            else if (m_nSearchMealOnly.OneItemMenuId > 0)
                            {
                                Get_OneItemPrintData(this.GroupCode, m_nSearchMealOnly.OneItemMenuId, ref oneItemMenuMaster, ref dtMealMenuData);
                                searchType = SearchType.Item;
                                m_OldBtn = btn.Text;
                            }
                            else
                            {
                                m_OldBtn = "";
                                return;
                            }
                        }
                        break;
                    }
                    break;
            }
            Cursor.Current = _saveCur; //カーソル(矢印)
        }

        /// <summary>
        /// Returns true only when a menu is already loaded for the current searchType, the clicked
        /// button differs from m_OldBtn, and the user presses OK. For example, after 献立表印刷 loads
        /// day menu "A", clicking 検食簿印刷 asks whether to print "A" again; clicking 献立表印刷 a second
        /// time returns false without asking, so a new search starts.
        /// </summary>
        private Boolean ShowMenuMessate(Button btn)
        {
            Boolean ret = false;
            string msg = "";
            // With searchType still None, no case matches, msg stays empty and the method returns
            // false.
            switch (searchType)
            {
                case SearchType.Day:
                    if (oneDayMenuData.OneDayMenuID > 0 && btn.Text != m_OldBtn)
                    {
                        msg = "引き続き、" + btn.Text + "で\n";
                        msg = msg + "　一日献立\n　「" + oneDayMenuData.MenuName + "」\n\n";
                        msg = msg + "を印刷しますか？";
                    }
                    break;
                case SearchType.Meal:
                    if (oneMealMenuMaster.MealMenuMasterID > 0 && btn.Text != m_OldBtn)
                    {
                        msg = "引き続き、" + btn.Text + "で\n";
                        msg = msg + "　一食献立\n　「" + oneMealMenuMaster.MenuName + "」\n\n";
                        msg = msg + "を印刷しますか？";
                    }
                    break;
                case SearchType.Item:
                    if (oneItemMenuMaster.OneItemMasterID > 0 && btn.Text != m_OldBtn)
                    {
                        msg = "引き続き、" + btn.Text + "で\n";
                        msg = msg + "　一品献立\n　「" + oneItemMenuMaster.Name + "」\n\n";
                        msg = msg + "を印刷しますか？";
                    }
                    break;
            }
            // No prompt is shown for an empty message, so false here means either that nothing was
            // loaded or that the user cancelled.
            if (msg.Length > 0)
            {
                if (DisplayMessage.ShowDialogMessage(0, " ", MessageType.OkCancel, msg))
                {
                    ret = true;
                }
            }

            return ret;
        }

        /// <summary>
        /// Excelオブジェクトを破棄
        /// </summary>
        /// <param name="app">app</param>
        /// <param name="books">books</param>
        /// <param name="book">book</param>
        /// <param name="sheet">sheet</param>
        private void EXCEL_Dospose(Excel.Application app, Excel.Workbooks books, Excel.Workbook book, Excel.Worksheet sheet)
        {
            // Releases the COM objects from the innermost out: sheet, workbook, workbooks, then
            // application. Each step has its own try, so one failing release does not skip the
            // rest.
            try
            {
                Marshal.ReleaseComObject(sheet);
            }
            catch { }

            try
            {
                // Closes the workbook with SaveChanges set to false, so unsaved edits are
                // discarded before the reference is released.
                book.Close(false, System.Reflection.Missing.Value, System.Reflection.Missing.Value);
                Marshal.ReleaseComObject(book);
            }
            catch { }

            try
            {
                books.Close();
                Marshal.ReleaseComObject(books);
            }
            catch { }

            try
            {
                // Quit is called before the application reference is released, so the Excel
                // process is told to exit before its last reference is dropped here.
                app.Quit();
                Marshal.ReleaseComObject(app);
            }
            catch { }
        }

        /// <summary>
        /// 一日献立印刷
        /// </summary>
        /// <param name="oneDayMenuId">献立日ID</param>
        private void Get_OneDayPrintData(int oneDayMenuId, ref DataTable dtMaster, ref DataTable dtBreakFast, ref DataTable dtLunch, ref DataTable dtDinner, ref DataTable dtMid, ref DataSet ds, ref OneDayMenuData oneDayMenuData)
        {
            //印刷対象のテーブルを作成する
            ds = FoodMenuPlannerDayService.CreateTable(this.GroupCode, oneDayMenuId, out oneDayMenuData);

            // When the service returns null or an empty set, the ref tables are not touched and
            // keep whatever the previous call left in them; only ds and oneDayMenuData are
            // replaced.
            if (ds != null)
            {
                if (ds.Tables.Count > 0)
                {
                    // The set is expected to hold at least five tables: table 0 is the master, and
                    // tables 1 to 4 are breakfast, lunch, dinner and the mid-meal table in that
                    // order. Indexing a missing table throws instead of reaching the null checks.
                    dtMaster = ds.Tables[0];

                    // Each meal slot falls back to a new empty DataTable, so the print form never
                    // receives null for a slot whose table came back null.
                    if (ds.Tables[1] != null)
                    {
                        dtBreakFast = ds.Tables[1];
                    }
                    else
                    {
                        dtBreakFast = new DataTable();
                    }
                    if (ds.Tables[2] != null)
                    {
                        dtLunch = ds.Tables[2];
                    }
                    else
                    {
                        dtLunch = new DataTable();
                    }
                    if (ds.Tables[3] != null)
                    {
                        dtDinner = ds.Tables[3];
                    }
                    else
                    {
                        dtDinner = new DataTable();
                    }
                    if (ds.Tables[4] != null)
                    {
                        dtMid = ds.Tables[4];
                    }
                    else
                    {
                        dtMid = new DataTable();
                    }
                }
            }
        }


        /// <summary>
        /// 一食献立印刷
        /// </summary>
        /// <param name="pGroupCode">groupCode</param>
        /// <param name="oneMealMenuMasterId">oneMealMenuMasterId</param>
        private void Get_OneMealPrintData(string pGroupCode, int oneMealMenuMasterId, ref OneMealMenuMaster oneMealMenuMaster, ref DataTable dataTable)
        {
            // 一食献立情報を取得
            oneMealMenuMaster = OneMealMenuMasterManager.GetItem(this.GroupCode, oneMealMenuMasterId);

            // デフォルトのDataRowを追加する
            dataTable = FoodMenuPlannerDayService.CreateTable("ItemMenuData");

            // The table is always created, so an id that finds no meal menu still returns an empty
            // table with the ItemMenuData columns.
            if (oneMealMenuMaster != null)
            {
                // 一食献立に登録されている一品献立リストを取得
                List<OneItemMenuData> oneItemMenuDataList = new List<OneItemMenuData>();
                // Each item in the meal adds one header row, one row per ingredient and one
                // separator row. For example, a meal with two items of 3 and 1 ingredients gives
                // 1+3+1 + 1+1+1 = 8 rows, in item order.
                oneItemMenuDataList = OneItemMenuDataManager.GetList(this.GroupCode, oneMealMenuMaster);

                if (oneItemMenuDataList != null)
                {
                    for (int i = 0; i < oneItemMenuDataList.Count; i++)
                    {
                        // 一食献立に登録されている一品情報を取得
                        OneItemMenuMaster oneItemMenuMaster = new OneItemMenuMaster();
                        oneItemMenuMaster = oneItemMenuDataList[i].OneItemMenuMasterItem;

                        // Items without a master entry add no rows at all, not even a separator.
                        if (oneItemMenuMaster != null)
                        {
                            //一品情報行作成
                            DataRow dr = dataTable.NewRow();
                            dr["TimeID"] = 0;
                            dr["OneItemMenuMaterialMasterID"] = 0;
                            dr["OneItemMenuMasterID"] = oneItemMenuDataList[i].OneItemMenuMasterID;
                            dr["Order"] = 0;
                            // The header row is marked by oneItemMenuNameStar in FoodNumber
                            // instead of a real food number, with the item name in FoodName and
                            // zeros or empty strings in the other columns.
                            dr["FoodNumber"] = oneItemMenuNameStar;
                            dr["FoodName"] = oneItemMenuMaster.Name;
                            dr["QuantityConsumed"] = "";
                            dr["StandardQty"] = "";
                            dr["StandardUnit"] = "";
                            dr["Parenthesis"] = "";
                            dr["GroupName"] = "";
                            dr["EditStatus"] = 0;
                            dr["ItemMenuID"] = 0;
                            dr["FoodId"] = 0;
                            dr["DispUnit"] = "";
                            dr["PerUnit"] = "";
                            dataTable.Rows.Add(dr);


                            // 一品献立に登録されている食材情報を取得
                            List<OneItemMenuMeterialMaster> oneItemMenuMeterialMasterList =
                                new List<OneItemMenuMeterialMaster>();
                            oneItemMenuMeterialMasterList = oneItemMenuMaster.ObjOneItemMenuMeterialMaster;

                            if (oneItemMenuMeterialMasterList != null)
                            {
                                for (int j = 0; j < oneItemMenuMeterialMasterList.Count; j++)
                                {
                                    DataRow row = dataTable.NewRow();
                                    row["TimeID"] = 0;
                                    row["OneItemMenuMaterialMasterID"] = oneItemMenuMeterialMasterList[j].OneItemMenuMaterialMasterID;
                                    row["OneItemMenuMasterID"] = oneItemMenuMeterialMasterList[j].OneItemMenuMasterID;
                                    row["Order"] = oneItemMenuMeterialMasterList[j].OrderNo;
                                    row["FoodNumber"] = oneItemMenuMeterialMasterList[j].FoodNumber;
                                    row["FoodName"] = oneItemMenuMeterialMasterList[j].IngredientName;
                                    row["QuantityConsumed"] = oneItemMenuMeterialMasterList[j].QuantityConsumed;
                                    int stdUnitId = oneItemMenuMeterialMasterList[j].StandardUnitID;
                                    // Looks up the standard unit for every ingredient row, reading
                                    // the quantity from column 1 and the unit name from column 0
                                    // of the first row. The lookup uses pGroupCode while the menu
                                    // lookups use this.GroupCode.
                                    DataTable dt2 = StandardUnitManager.GetQtyDetails(pGroupCode, stdUnitId);
                                    // When the unit id matches no row, StandardQty and
                                    // StandardUnit stay at the new row's defaults.
                                    if (dt2.Rows.Count > 0)
                                    {
                                        row["StandardQty"] = Convert.ToString(dt2.Rows[0][1]);
                                        row["StandardUnit"] = Convert.ToString(dt2.Rows[0][0]);
                                    }
                                    row["Parenthesis"] = oneItemMenuMeterialMasterList[j].Parenthesis;
                                    row["GroupName"] = oneItemMenuMeterialMasterList[j].GroupName;
                                    row["EditStatus"] = 0;
                                    // Ingredient rows carry the meal entry's ItemMenuID, while the
                                    // header and separator rows use 0.
                                    row["ItemMenuID"] = oneItemMenuDataList[i].ItemMenuID;
                                    // FoodId is looked up again from the food number for every
                                    // ingredient row, so a meal with many ingredients makes one
                                    // lookup per row.
                                    row["FoodId"] = FoodIngredientManager.GetFoodId(oneItemMenuMeterialMasterList[j].FoodNumber);
                                    row["DispUnit"] = "";
                                    row["PerUnit"] = "";
                                    dataTable.Rows.Add(row);
                                }
                            }

                            //区切り線行作成
                            DataRow drBlank = dataTable.NewRow();
                            // The separator row is blank except for OneItemMenuMasterID, which
                            // ties it to the item it closes.
                            drBlank["TimeID"] = 0;
                            drBlank["OneItemMenuMaterialMasterID"] = 0;
                            drBlank["OneItemMenuMasterID"] = oneItemMenuMaster.OneItemMasterID;
                            drBlank["Order"] = 0;
                            drBlank["FoodNumber"] = "";
                            drBlank["FoodName"] = "";
                            drBlank["QuantityConsumed"] = "";
                            drBlank["StandardQty"] = "";
                            drBlank["StandardUnit"] = "";
                            drBlank["Parenthesis"] = "";
                            drBlank["GroupName"] = "";
                            drBlank["EditStatus"] = 0;
                            drBlank["ItemMenuID"] = 0;
                            drBlank["FoodId"] = 0;
                            drBlank["DispUnit"] = "";
                            drBlank["PerUnit"] = "";
                            dataTable.Rows.Add(drBlank);

                        }

                    }
                }
            }
        }


        /// <summary>
        /// 一品献立印刷
        /// </summary>
        /// <param name="pGroupCode">groupCode</param>
        /// <param name="oneItemMenuMasterId">oneItemMenuMasterId</param>
        private void Get_OneItemPrintData(string pGroupCode, int oneItemMenuMasterId, ref OneItemMenuMaster oneItemMenuMaster, ref DataTable dataTable)
        {
            //印刷対象のテーブルを作成する
            oneItemMenuMaster = OneItemMenuMasterManager.GetItem(this.GroupCode, oneItemMenuMasterId);

            //デフォルトのDataRowを追加する
            dataTable = FoodMenuPlannerDayService.CreateTable("ItemMenuData");

            // Builds the same header, ingredients and separator layout as the meal version, for
            // one item only; an item with 3 ingredients gives 5 rows, and an unknown id leaves the
            // table empty.
            if (oneItemMenuMaster != null)
            {
                //一品情報行作成
                DataRow row = dataTable.NewRow();
                row["TimeID"] = 0;
                row["OneItemMenuMaterialMasterID"] = 0;
                row["OneItemMenuMasterID"] = oneItemMenuMaster.OneItemMasterID;
                row["Order"] = 0;
                row["FoodNumber"] = oneItemMenuNameStar;
                row["FoodName"] = oneItemMenuMaster.Name;
                row["QuantityConsumed"] = "";
                row["StandardQty"] = "";
                row["StandardUnit"] = "";
                row["Parenthesis"] = "";
                row["GroupName"] = "";
                row["EditStatus"] = 0;
                row["ItemMenuID"] = 0;
                row["FoodId"] = 0;
                row["DispUnit"] = "";
                row["PerUnit"] = "";
                dataTable.Rows.Add(row);


                //一品献立に登録されている食材情報を取得
                List<OneItemMenuMeterialMaster> oneItemMenuMeterialMasterList =
                    new List<OneItemMenuMeterialMaster>();
                oneItemMenuMeterialMasterList = oneItemMenuMaster.ObjOneItemMenuMeterialMaster;

                if (oneItemMenuMeterialMasterList != null)
                {
                    for (int i = 0; i < oneItemMenuMeterialMasterList.Count; i++)
                    {
                        DataRow rows = dataTable.NewRow();
                        rows["TimeID"] = 0;
                        rows["OneItemMenuMaterialMasterID"] = oneItemMenuMeterialMasterList[i].OneItemMenuMaterialMasterID;
                        rows["OneItemMenuMasterID"] = oneItemMenuMeterialMasterList[i].OneItemMenuMasterID;
                        rows["Order"] = oneItemMenuMeterialMasterList[i].OrderNo;
                        rows["FoodNumber"] = oneItemMenuMeterialMasterList[i].FoodNumber;
                        rows["FoodName"] = oneItemMenuMeterialMasterList[i].IngredientName;
                        rows["QuantityConsumed"] = oneItemMenuMeterialMasterList[i].QuantityConsumed;
                        int stdUnitId = oneItemMenuMeterialMasterList[i].StandardUnitID;
                        // Same unit lookup as the meal version: column 1 gives the quantity,
                        // column 0 gives the unit, and a missing row leaves both columns at their
                        // defaults.
                        DataTable dt2 = StandardUnitManager.GetQtyDetails(pGroupCode,stdUnitId);
                        if (dt2.Rows.Count > 0)
                        {
                            rows["StandardQty"] = Convert.ToString(dt2.Rows[0][1]);
                            rows["StandardUnit"] = Convert.ToString(dt2.Rows[0][0]);
                        }
                        rows["Parenthesis"] = oneItemMenuMeterialMasterList[i].Parenthesis;
                        rows["GroupName"] = oneItemMenuMeterialMasterList[i].GroupName;
                        rows["EditStatus"] = 0;
                        // Unlike the meal version, ingredient rows here use the item's own
                        // OneItemMasterID as ItemMenuID, because there is no meal entry to take it
                        // from.
                        rows["ItemMenuID"] = oneItemMenuMaster.OneItemMasterID;
                        rows["FoodId"] = FoodIngredientManager.GetFoodId(oneItemMenuMeterialMasterList[i].FoodNumber);
                        rows["DispUnit"] = "";
                        rows["PerUnit"] = "";
                        dataTable.Rows.Add(rows);
                    }
                }

                //区切り線行作成
                DataRow drBlank = dataTable.NewRow();
                // This trailing separator is added even when the item has no ingredients, so the
                // smallest result for an existing item is the header row plus this row.
                drBlank["TimeID"] = 0;
                drBlank["OneItemMenuMaterialMasterID"] = 0;
                drBlank["OneItemMenuMasterID"] = oneItemMenuMaster.OneItemMasterID;
                drBlank["Order"] = 0;
                drBlank["FoodNumber"] = "";
                drBlank["FoodName"] = "";
                drBlank["QuantityConsumed"] = "";
                drBlank["StandardQty"] = "";
                drBlank["StandardUnit"] = "";
                drBlank["Parenthesis"] = "";
                drBlank["GroupName"] = "";
                drBlank["EditStatus"] = 0;
                drBlank["ItemMenuID"] = 0;
                drBlank["FoodId"] = 0;
                drBlank["DispUnit"] = "";
                drBlank["PerUnit"] = "";
                dataTable.Rows.Add(drBlank);
            }

        }

    }
}
