/*
 * Builds and previews printed reports about one person's nutrition-guidance history: each
 * print-menu button highlights itself, loads the data that report needs and hands it to a modal
 * PersonalSpPrint form. The button handler dispatches on the clicked button's caption. The private
 * Get… helpers each open a short-lived data manager, fetch records and, where a report needs them,
 * add age, standard weight, BMI, obesity and nutrient ratios. The caller must set the history and
 * person IDs through 履歴データID and 個人情報ID before pressing a button, because both fields are read at
 * click time. Target-value assembly in Get目標値 depends on whether YakusokuData and EiyoTargetData
 * have been set. The control also hosts an Office document viewer driven by FilePath, a thread
 * that shows a modal wait form, and a routine that releases Excel COM objects.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using System.Drawing;
using NutritionControlsBalance.UserControlClasses;
using NutritionPersonalInf.BLogic;
using NutritionPersonalInf.BObject;
using NutritionPersonalInf.Forms;
using NutritionSearchForm.BObject;
using NutritionService.BObject;
using NutritionService.Classes;
using NutritionService.Enums;
using NutritionService.Forms;
using NutritionControls.UserControlClasses;
using C1.Win.C1FlexGrid;

using C1.C1Excel;

namespace NutritionPersonalInf.UserControls
{
    public partial class PersonalPrint : UserControl
    {
        #region --- Thread宣言 ---

        /// <summary>
        /// Runs ThreadB_Method so the wait form stays modal off the UI thread. ThreadB_Dispose
        /// aborts this thread and sets the field back to null.
        /// </summary>
        Thread threadB;                     // スレッド変数(ThreadB用)

        #endregion

        #region コントロール

        /// <summary>
        /// Embedded Office document viewer. FilePath opens a file in it and reports its open
        /// document, and axOfficeViewer_Close shuts it.
        /// </summary>
        private AxOfficeViewer.AxOfficeViewer axOfficeViewer30;
        private System.Windows.Forms.Button btnPrintMenu07;
        private System.Windows.Forms.Button btnPrintMenu06;
        private System.Windows.Forms.Button btnPrintMenu05;
        private System.Windows.Forms.Button btnPrintMenu04;
        private System.Windows.Forms.Button btnPrintMenu03;
        private System.Windows.Forms.Button btnPrintMenu02;
        private System.Windows.Forms.Button btnPrintMenu01;
        private System.Windows.Forms.Button btnPrintMenu09;
        private System.Windows.Forms.Button btnPrintMenu08;
        private System.Windows.Forms.Label lblHistoryData;
        private System.Windows.Forms.Button btnPrintMenu10;
        private System.Windows.Forms.Button btnPrintMenu11;
        private System.Windows.Forms.Button btnPrintMenu061;
        /// <summary>
        /// Search panel that the 履歴一覧 and 検査日履歴一覧 buttons show and enable; these two buttons do not
        /// open a print form directly.
        /// </summary>
        private UsPrintSearch usPrintSearch1;
        private UsPersonalFlailTransition usPersonalFlailTransition1;
        private UsPersonalTransition usPersonalTransition1;
        private System.ComponentModel.IContainer components = null;

        #endregion
      
        #region メンバ変数

        /// <summary>
        /// Refreshed from m_HistoryID at every button press, before the switch runs. Only the
        /// 個人情報一覧 and 検査値統計 prints receive it.
        /// </summary>
        private string m_str施設名 = "";

        // 印刷データクラス
        private PrintPersonalData m_個人情報データ = new PrintPersonalData();           // 個人情報データクラス(印刷用)
        private InspectionTokeiData m_検査値統計 = new InspectionTokeiData();         // 検査値統計クラス(印刷用)
        private List<PrintHistoryList> m_履歴一覧 = new List<PrintHistoryList>();      // 履歴一覧リスト(印刷用)
        private List<PrintKensaKijuntiList> m_検査基準値一覧 = new List<PrintKensaKijuntiList>();      // 検査基準値リスト(印刷用)
        private List<PrintSyokuSyukan> m_食習慣調査表 = new List<PrintSyokuSyukan>();      // 食習慣調査表一覧リスト(印刷用)
        private List<int> m_推移_履歴 = new List<int>();
        private List<string> m_推移_栄養 = new List<string>();
        private bool m_推移_BMI = false;

        /// <summary>
        /// Reassigned by Getレポート from both the レポート and 簡易レポート branches of the button handler.
        /// </summary>
        private PersonalReportData m_レポートデータ = new PersonalReportData();           // レポートュデータクラス(印刷用)
        /// <summary>
        /// Null until YakusokuData is set. When it is set, Get目標値 takes the energy, protein, fat
        /// and carbohydrate targets from it instead of from the balance calculator.
        /// </summary>
        private YakusokuSyokujiSenData pYakusokuData = null;
        private EiyoTargetData pEiyoTargetData = null;

        /// <summary>
        /// Starts at 0, which is neither of the 1/2 codes in the comment, until Sex is assigned.
        /// </summary>
        private int m_sex = 0;//性別（１：男、２：女）
        private int m_rousaku = -1;//老朔（１：老年、０：若年

        /// <summary>
        /// Designer-generated controls are created here; the data fields keep their initializer
        /// values until the host sets the properties.
        /// </summary>
        public PersonalPrint()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Holds the reference the host passes in without copying it. Get目標値 reads it on each call.
        /// </summary>
        public YakusokuSyokujiSenData YakusokuData
        {
            get
            {
                return this.pYakusokuData;
            }
            set
            {
                this.pYakusokuData = value;
            }
        }
        /// <summary>
        /// Get目標値 consults this only when YakusokuData is also non-null; with YakusokuData null,
        /// every target comes from the balance calculator whatever this holds.
        /// </summary>
        public EiyoTargetData EiyoTargetData
        {
            get
            {
                return this.pEiyoTargetData;
            }
            set
            {
                this.pEiyoTargetData = value;
            }
        }

        /// <summary>
        /// 性別（１：男、２：女）　アクセサ
        /// </summary>
        public int Sex
        {
            get
            {
                return m_sex;
            }
            set
            {
                m_sex = value;
            }
        }
        /// <summary>
        /// 老朔（１：老年、０：若年）　アクセサ
        /// </summary>
        public int Rousaku
        {
            get
            {
                return m_rousaku;
            }
            set
            {
                m_rousaku = value;
            }
        }

        
        /// <summary>
        /// Caption of the last pressed print button, stored before dispatch.
        /// </summary>
        string PrintName = "";

        /// <summary>
        /// ファイル名を受渡し。
        /// </summary>
        public string FilePath
        {
            // Returns an empty string when the viewer has not been created or has no document
            // open.
            get
            {
                string path = "";

                if (this.axOfficeViewer30 != null)
                {
                    if (this.axOfficeViewer30.IsOpened)
                    {
                        path = this.axOfficeViewer30.DocumentFullName;
                    }
                }

                return path;
            }
            // A value that is not an existing file path is retried as a file name under the temp
            // "work" folder. For example "a.xlsx" becomes PathService.Temp() + "work\a.xlsx".
            set
            {
                string path = value;

                if (!System.IO.File.Exists(path))
                {
                    path = PathService.Temp() + "work\\" + path;
                }

                // If neither the given path nor the temp-folder path exists, the setter does
                // nothing and the viewer keeps showing its current document.
                if (System.IO.File.Exists(path))
                {
                    if (this.axOfficeViewer30 != null)
                    {
                        // Any open document is closed before the new one is opened, so the viewer
                        // shows only one file at a time.
                        if (this.axOfficeViewer30.IsOpened)
                        {
                            axOfficeViewer30.Close();
                        }
                        this.axOfficeViewer30.Open(path);
                        this.axOfficeViewer30.Refresh();
                    }
                }
            }
        }

        /// <summary>
        /// Buttons that guard on this value refuse negative IDs with warning I3158. Because it
        /// starts at 1, those buttons pass the guard even before the host assigns an ID.
        /// </summary>
        private long m_HistoryID = 1;
        /// <summary>
        /// Starts at -1, so 個人記録の推移 and フレイルの推移 show warning I3158 until 個人情報ID is set to a
        /// non-negative value.
        /// </summary>
        private int m_PersonalID = -1;
        private int m_instruction = 0;

        public int 個人情報ID
        {
            get
            {
                return this.m_PersonalID;
            }
            set
            {
                this.m_PersonalID = value;
            }
        }
        public int Instruction
        {
            get
            {
                return this.m_instruction;
            }
            set
            {
                this.m_instruction = value;
            }
        }

        public long 履歴データID
        {
            get
            {
                return this.m_HistoryID;
            }
            set
            {
                this.m_HistoryID = value;
            }
        }
        /// <summary>
        /// Write-only; the value goes straight to the label's text and is not stored anywhere else.
        /// </summary>
        public string str履歴情報
        {
            set
            {
                this.lblHistoryData.Text = value;
            }
        }
        private string m_str患者情報 = "";
        public string 患者情報
        {
            get
            {
                return this.m_str患者情報;
            }
            set
            {
                this.m_str患者情報 = value;
            }
        }
        /// <summary>
        /// Read from NMService.isGroupId once, when the control is constructed. Later changes to
        /// the service value do not reach this control; the menu and report lookups use this copy.
        /// </summary>
        string GroupCode = NMService.isGroupId;

        #endregion

        #region メソッド

        #region --- Thread_ShowWaitForm ---

        /// <summary>
        /// ThreadBの処理を記述したメソッドです。
        /// </summary>
        private static void ThreadB_Method()
        {
            // Blocks inside ShowDialog until the form is closed or the thread is aborted.
            try
            {

                // The bare catch also swallows the abort raised by ThreadB_Dispose. The form is
                // then closed from this thread if the shared reference has not yet been cleared.
                frmMessage.ShowDialog();
            }
            catch
            {
                // ThreadAがAbortしたとき、つまりウェイトフォームを強制的に閉じたときに呼ばれます。
                if (frmMessage != null)
                {
                    frmMessage.Close();
                }
            }

        }

        /// <summary>
        /// ShowWaitFormメソッドにより生成されたスレッドをDisposeします。
        /// </summary>
        public void ThreadB_Dispose()
        {
            // Threadをくっつけないといけない…
            try
            {
                // The form is closed and cleared first, then the thread is aborted. Each step has
                // its own empty catch, so a failure in one does not stop the other, and calling
                // this with nothing running has no effect.
                frmMessage.Close();
                frmMessage = null;
            }
            catch
            {

            }

            try
            {
                // Abort raises an exception inside ThreadB_Method, whose catch handles it.
                threadB.Abort();
                threadB = null;
            }
            catch
            {

            }
        }
        #endregion

        /// <summary>
        /// axOfficeViewerがCloseされているかどうか。
        /// </summary>
        public void axOfficeViewer_Close()
        {
            // Safe to call repeatedly: nothing happens when the viewer is missing or already has
            // no document.
            if (this.axOfficeViewer30 != null)
            {
                if (this.axOfficeViewer30.IsOpened)
                {
                    axOfficeViewer30.Close();
                }
            }
        }

        /// <summary>
        /// ボタン押下時の処理を行う。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPrintMenu_Click(object sender, EventArgs e)
        {
            // The previous cursor is kept so that the wait cursor can be swapped back at the end
            // of the handler.
            Cursor CurCursor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;

            Color cBack = Color.FromArgb(192, 192, 255);
            Color cForceC = Color.FromArgb(255, 192, 192);

            // All twelve menu buttons are first reset to the normal colour, and then only the
            // pressed one is recoloured. This way exactly one button shows as selected after each
            // click.
            this.btnPrintMenu01.BackColor = cBack;
            this.btnPrintMenu02.BackColor = cBack;
            this.btnPrintMenu03.BackColor = cBack;
            this.btnPrintMenu04.BackColor = cBack;
            this.btnPrintMenu05.BackColor = cBack;
            this.btnPrintMenu06.BackColor = cBack;
            this.btnPrintMenu061.BackColor = cBack;
            this.btnPrintMenu07.BackColor = cBack;
            this.btnPrintMenu08.BackColor = cBack;
            this.btnPrintMenu09.BackColor = cBack;
            this.btnPrintMenu10.BackColor = cBack;
            this.btnPrintMenu11.BackColor = cBack;

            ((Button)sender).BackColor = cForceC;


            // These containers are new on every click, so Get摂取献立記録 appends its day data into
            // empty lists and results from an earlier press never carry over.
            DataTable itemDataTable = new DataTable();
            ArrayList r_listFoodMenuDs = new ArrayList();   // 摂取献立記録の一日分の献立記録データ用
            ArrayList r_listMenuData = new ArrayList();     // 摂取献立記録の一日分の献立日付情報データ用

            // ★施設名情報の取得 
            m_str施設名 = Get施設名(this.m_HistoryID);

            // Receives the button caption for every button, before any ID check in the switch.
            CtlSearch(((Button)sender).Text);

            // 共通パラメータ設定
            PersonalSpPrint formSpPrint = new PersonalSpPrint();
            PrintName = ((Button)sender).Text;                    // 押下されたボタンのTEXTを保存
            // Dispatch is by the button's displayed caption, so a caption edited in the designer
            // must match its case label here, or the click only recolours the button.
            switch (((Button)sender).Text)
            {
                    #region 文書紹介タブ

                // This and 検査日履歴一覧 only reveal the search panel; the printing for these lists
                // starts from that panel.
                case "履歴一覧":
                    usPrintSearch1.Visible = true;
                    usPrintSearch1.Enabled = true;
                    break;

                case "個人情報一覧":
                    // A negative history ID stops the handler with warning I3158 before any data
                    // is loaded.
                    if (m_HistoryID < 0)
                    {
                        DisplayMessage.ShowDialogMessage(0, "I3158", MessageType.Warning);
                        return;
                    }

                    // 印刷データを取得
                    m_個人情報データ = Get個人情報一覧(this.m_HistoryID);

                    // 印刷処理
                    formSpPrint.PrMake個人情報一覧(m_個人情報データ, m_str施設名);
                    formSpPrint.TitleName = "個人情報一覧";
                    formSpPrint.ShowDialog();

                    break;
                case "一日摂取献立記録":
                    // Two warnings can end this branch: I3158 for a negative history ID, and I3073
                    // when Get摂取献立記録 collects no menu days.
                    if (m_HistoryID < 0)
                    {
                        DisplayMessage.ShowDialogMessage(0, "I3158", MessageType.Warning);
                        return;
                    }

                    // 印刷データを取得
                    m_個人情報データ = Get摂取献立記録(this.m_HistoryID, ref r_listFoodMenuDs, ref r_listMenuData);

                    // 印刷処理
                    if (r_listFoodMenuDs.Count == 0)
                    {
                        DisplayMessage.ShowDialogMessage(0, "I3073", MessageType.Warning);
                        return;
                    }

                    // Receives the two lists in step, so index i of the DataSet list describes the
                    // same day as index i of the menu-data list.
                    formSpPrint.PrMake摂取献立記録(r_listFoodMenuDs, r_listMenuData, m_個人情報データ);
                    formSpPrint.TitleName = "一日摂取献立記録";
                    formSpPrint.ShowDialog();

                    break;
                    #endregion
                    #region 帳票印刷タブ

                case "検査値統計":

                    // Same negative-ID guard as the other history-based reports. The statistics
                    // table and the person's data both come back through ref parameters.
                    if (m_HistoryID < 0)
                    {
                        DisplayMessage.ShowDialogMessage(0, "I3158", MessageType.Warning);
                        return;
                    }
                    // 印刷データを取得
                    m_検査値統計 = Get検査値統計一覧(m_HistoryID, ref itemDataTable, ref m_個人情報データ);



                    // 印刷処理
                    formSpPrint.PrMake検査値統計一覧(m_個人情報データ, itemDataTable, m_str施設名,m_検査値統計);

                    // The title is set after the content is built and before the modal preview is
                    // shown.
                    formSpPrint.TitleName = "検査値統計";
                    formSpPrint.ShowDialog();


                    break;

                case "検査日履歴一覧":

                    usPrintSearch1.Visible = true;
                    usPrintSearch1.Enabled = true;
                    break;

                case "個人記録の推移":

                    // In this switch these trend buttons only check the person ID; they print
                    // nothing here.
                    if (m_PersonalID < 0)
                    {
                        DisplayMessage.ShowDialogMessage(0, "I3158", MessageType.Warning);
                        return;
                    }
                    break;

                case "フレイルの推移":

                    if (m_PersonalID < 0)
                    {
                        DisplayMessage.ShowDialogMessage(0, "I3158", MessageType.Warning);
                        return;
                    }
                    break;

                // The list does not depend on the selected person or history, so no ID check is
                // made.
                case "検査基準値一覧":
                    // 印刷データを取得
                    m_検査基準値一覧 = Get検査基準値一覧();
                    // 印刷処理
                    formSpPrint.PrMake検査基準値一覧(m_検査基準値一覧);
                    formSpPrint.TitleName = "検査基準値一覧";
                    formSpPrint.ShowDialog();


                    break;

                // Prints a layout that takes no data, so no fetch happens first.
                case "食事調査票":
                    // 印刷処理
                    formSpPrint.PrMake食事調査表();
                    formSpPrint.TitleName = "食事調査票";
                    formSpPrint.ShowDialog();
                    break;

                // Like 検査基準値一覧, this list is loaded without reference to the current person or
                // history.
                case "食習慣調査表":
                    // 印刷データを取得
                    m_食習慣調査表 = Get食習慣調査表();
                    // 印刷処理
                    formSpPrint.PrMake食習慣調査表(m_食習慣調査表);
                    formSpPrint.TitleName = "食習慣調査表";
                    formSpPrint.ShowDialog();

                    break;

                case "レポート":
                    // The history ID is cast to int for both the report fetch and the print call.
                    if (m_HistoryID < 0)
                    {
                        DisplayMessage.ShowDialogMessage(0, "I3158", MessageType.Warning);
                        return;
                    }

                    // 印刷データを取得
                    m_レポートデータ = Getレポート(this.m_HistoryID);

                    // 印刷処理
                    formSpPrint.PrMakeレポート((int)m_HistoryID, m_レポートデータ);
                    formSpPrint.TitleName = "レポートデータ";
                    formSpPrint.ShowDialog();

                    break;

                case "簡易レポート":
                    if (m_HistoryID < 0)
                    {
                        DisplayMessage.ShowDialogMessage(0, "I3158", MessageType.Warning);
                        return;
                    }

                    // This branch builds and shows a second print form, and the shared formSpPrint
                    // is not shown. PrMake簡易レポート receives only the history ID.
                    PersonalSpPrint formSpPrint2 = new PersonalSpPrint();

                    // 印刷データを取得
                    m_レポートデータ = Getレポート(this.m_HistoryID);

                    // 印刷処理
                    formSpPrint2.PrMake簡易レポート(m_HistoryID);
                    formSpPrint2.TitleName = "簡易レポート";
                    formSpPrint2.ShowDialog();

                    break;
                    #endregion

            }
            // Put back whatever cursor was active when the click began.
            Cursor.Current = CurCursor;
        }

        #region　autmate

        /// <summary>
        /// オートメーション終了処理
        /// </summary>
        /// <param name="app"></param>
        /// <param name="books"></param>
        /// <param name="book"></param>
        /// <param name="sheet"></param>
        private void EXCEL_Dospose(Microsoft.Office.Interop.Excel.Application app, Microsoft.Office.Interop.Excel.Workbooks books, Microsoft.Office.Interop.Excel.Workbook book, Microsoft.Office.Interop.Excel.Worksheet sheet)
        {
            // ---シートの解放①
            try
            {
                // Objects are released innermost first: sheet, workbook, workbooks collection,
                // then the application. Each step is in its own empty try, so one failure does not
                // stop the later releases.
                System.Runtime.InteropServices.Marshal.ReleaseComObject(sheet);
            }
            catch { }

            // ---ブックの解放②
            try
            {
                // Close(false) closes the workbook without saving changes before its COM reference
                // is released.
                book.Close(false, System.Reflection.Missing.Value, System.Reflection.Missing.Value);
                System.Runtime.InteropServices.Marshal.ReleaseComObject(book);
            }
            catch { }

            // ---ブックの解放②
            try
            {
                // The same empty try keeps a failure here from skipping the release of the
                // application below.
                books.Close();
                System.Runtime.InteropServices.Marshal.ReleaseComObject(books);
            }
            catch { }

            // ---Excelの解放③
            try
            {
                // Quit asks Excel to exit before the last reference is released. If this throws,
                // the empty catch hides the error.
                app.Quit();
                System.Runtime.InteropServices.Marshal.ReleaseComObject(app);
            }
            catch { }

        }
        #endregion

        /// <summary>
        /// 施設名を取得する
        /// </summary>
        /// <param name="r_ID"></param>
        /// <returns></returns>
        private string Get施設名(long r_ID)
        {
            string str施設名 = "";

            using (PersonalPrintDataManager l_cManager = new PersonalPrintDataManager())
            {
                // The manager is disposed straight after this one lookup; the facility name comes
                // from the history ID alone.
                str施設名 = l_cManager.GetShisetu(r_ID);
            }

            return str施設名;
        }

        /// <summary>
        /// 履歴一覧を取得する
        /// </summary>
        private List<PrintHistoryList> Get履歴一覧(PrintSearchData r_PrintSearchData)
        {
            List<PrintHistoryList> list履歴一覧 = new List<PrintHistoryList>();

            using (PersonalPrintDataManager l_cManager = new PersonalPrintDataManager())
            {
                // Differs from Get検査履歴一覧 only by passing 0 rather than 1 as the second argument to
                // GetHistoryList.
                list履歴一覧 = l_cManager.GetHistoryList(r_PrintSearchData, 0);
            }

            return list履歴一覧;
        }

        /// <summary>
        /// 印刷用Dataを取得する
        /// </summary>
        private PrintPersonalData Get個人情報一覧(long r_ID)
        {
            // Builds the personal summary. After the stored record is read, age is computed from
            // the birth date and the guidance date, then standard weight, BMI, obesity and the
            // protein/fat/carbohydrate energy ratios are derived.
            PrintPersonalData itemPersonal = new PrintPersonalData();

            using (PersonalPrintDataManager l_cManager = new PersonalPrintDataManager())
            {
                itemPersonal = l_cManager.GetPersonalData(r_ID);
                // An ID of -1 on the fetched record ends the method early, so none of the derived
                // values below are filled in.
                if (itemPersonal.個人情報データID == -1)
                {
                    return itemPersonal;
                }

                // An empty birth date skips the age calculation. A non-empty one must parse as a
                // DateTime or DateTime.Parse throws.
                if (itemPersonal.生年月日 != string.Empty)
                {
                    DateTime ss = DateTime.Parse(itemPersonal.生年月日);

                    itemPersonal.年齢 = PersonalRecord.CalcAge(ss.Year.ToString(), ss.Month.ToString(), ss.Day.ToString(), itemPersonal.指導日付);

                }

                // Standard weight and BMI are rounded to one decimal place and obesity to a whole
                // number.
                itemPersonal.標準体重 = PersonalRecord.ToHalfAdjust(PersonalRecord.CalcStdWeight(itemPersonal.身長), 1);
                itemPersonal.BMI値 = PersonalRecord.ToHalfAdjust(PersonalRecord.CalcBmi(itemPersonal.身長, itemPersonal.体重), 1);
                itemPersonal.肥満度 = PersonalRecord.ToHalfAdjust(PersonalRecord.CalcStdObesity(itemPersonal.身長, itemPersonal.体重), 0);
                // A zero or negative energy target skips the ratios, which avoids a division by
                // zero.
                if (itemPersonal.目標エネルギー > 0)
                {
                    // Each ratio turns grams into kilocalories (4 per gram of protein, 9 per gram
                    // of fat) and divides by the energy target before multiplying by 100. For
                    // example, 75 g protein and 60 g fat at 2000 kcal give 300/2000*100 = 15 and
                    // 540/2000*100 = 27.
                    itemPersonal.たんぱく質比 = PersonalRecord.ToHalfAdjust((itemPersonal.たんぱく質量 * 4) / itemPersonal.目標エネルギー * 100, 0);
                    itemPersonal.脂質比 = PersonalRecord.ToHalfAdjust((itemPersonal.脂質量 * 9) / itemPersonal.目標エネルギー * 100, 0);
                    // Carbohydrate is the remainder, so the three ratios always add up to 100; in
                    // the example above it is 100 - 15 - 27 = 58.
                    itemPersonal.炭水化物比 = 100 - itemPersonal.たんぱく質比 - itemPersonal.脂質比;
                }
            }

            return itemPersonal;
        }


        /// <summary>
        /// 印刷用Dataを取得する
        /// </summary>
        private PrintPersonalData Get摂取献立記録(long r_ID, ref ArrayList r_listFoodMenuDs, ref ArrayList r_listMenuData)
        {
            // Loads the person's data and the list of menu IDs for the history, then builds one
            // DataSet and one day-info object per menu. These are appended to the two ref lists in
            // the same order.
            DataSet ds = new DataSet();                                 // 共通パラメータDataSet
            OneDayMenuData onedayitem = new OneDayMenuData();           // 一日分の献立日付情報データ
            PrintPersonalData itemPersonal = new PrintPersonalData();

            int[] iMenuIds;

            using (PersonalPrintDataManager l_cManager = new PersonalPrintDataManager())
            {
                // Unlike Get個人情報一覧, there is no early return on a -1 record ID here, so the menu
                // IDs are fetched either way.
                itemPersonal = l_cManager.GetPersonalData(r_ID);

                // Both null and empty birth dates skip the age calculation here.
                if (itemPersonal.生年月日 != string.Empty && itemPersonal.生年月日 != null)
                {
                    DateTime ss = DateTime.Parse(itemPersonal.生年月日);
                    itemPersonal.年齢 = PersonalRecord.CalcAge(ss.Year.ToString(), ss.Month.ToString(), ss.Day.ToString(), itemPersonal.指導日付);
                }

                // The menu IDs are read while the manager is still open; the per-day tables are
                // built after it has been disposed.
                iMenuIds = l_cManager.GetMenuIDList(r_ID);
            }

            foreach (int lMenuId in iMenuIds)
            {
                // Entries of -1 are skipped, so they add nothing to either list and are not
                // counted by the caller's empty-list check.
                if (lMenuId == -1)
                {
                    continue;
                }

                ds = new DataSet();
                onedayitem = new OneDayMenuData();
                // The day info comes back through the out parameter. It is added together with its
                // DataSet so the two lists stay index-aligned.
                ds = FoodMenuPlannerDayService.CreateTable(GroupCode, lMenuId, out onedayitem);
                r_listFoodMenuDs.Add(ds);
                r_listMenuData.Add(onedayitem);
            }

            return itemPersonal;
        }

        /// <summary>
        /// 検査項目統計印刷用Dataを取得する
        /// </summary>
        private InspectionTokeiData Get検査値統計一覧(long r_ID, ref DataTable r_dtTokei, ref PrintPersonalData r_itemPersonal)
        {
            // Returns the statistics object, and through ref parameters fills the statistics table
            // and replaces the caller's personal data with freshly loaded data.
            InspectionTokeiData itemData = new InspectionTokeiData();
            using (PersonalPrintDataManager l_cManager = new PersonalPrintDataManager())
            {
                // The statistics table is filled before the personal data is checked, so it is
                // populated even when the early return below is taken.
                itemData = l_cManager.GetTokeiData(r_ID, ref r_dtTokei);
                r_itemPersonal = l_cManager.GetPersonalData(r_ID);
                // With an ID of -1 the personal record is returned as loaded: no age, standard
                // weight or BMI is computed.
                if (r_itemPersonal.個人情報データID == -1)
                {
                    return itemData;
                }

                // Only the empty string is excluded here; a null birth date reaches
                // DateTime.Parse.
                if (r_itemPersonal.生年月日 != "")
                {

                    DateTime ss = DateTime.Parse(r_itemPersonal.生年月日);

                    r_itemPersonal.年齢 = PersonalRecord.CalcAge(ss.Year.ToString(), ss.Month.ToString(), ss.Day.ToString(), r_itemPersonal.指導日付);

                }
                // Only standard weight and BMI are computed for this report, each rounded to one
                // decimal place. Obesity and the nutrient ratios from Get個人情報一覧 are not filled in.
                r_itemPersonal.標準体重 = PersonalRecord.ToHalfAdjust(PersonalRecord.CalcStdWeight(r_itemPersonal.身長), 1);
                r_itemPersonal.BMI値 = PersonalRecord.ToHalfAdjust(PersonalRecord.CalcBmi(r_itemPersonal.身長, r_itemPersonal.体重), 1);
            }

            return itemData;
        }

        /// <summary>
        /// 検査履歴一覧を取得する
        /// </summary>
        private List<PrintHistoryList> Get検査履歴一覧(PrintSearchData r_PrintSearchData)
        {
            List<PrintHistoryList> list検査履歴一覧 = new List<PrintHistoryList>();

            using (PersonalPrintDataManager l_cManager = new PersonalPrintDataManager())
            {
                // The flag 1 is the only difference from Get履歴一覧.
                list検査履歴一覧 = l_cManager.GetHistoryList(r_PrintSearchData, 1);
            }

            return list検査履歴一覧;
        }

        /// <summary>
        /// 個人記録の推移を取得する
        /// </summary>
        private PrintPersonalData Get個人記録の推移(int r_ID)
        {
            // Loads a person by an int ID and fills in only the age. The early return on an ID of
            // -1 and the empty-string birth-date check match Get個人情報一覧.
            PrintPersonalData itemPersonal = new PrintPersonalData();

            using (PersonalPrintDataManager l_cManager = new PersonalPrintDataManager())
            {
                itemPersonal = l_cManager.GetPersonalData(r_ID);
                if (itemPersonal.個人情報データID == -1)
                {
                    return itemPersonal;
                }

                if (itemPersonal.生年月日 != string.Empty)
                {
                    DateTime ss = DateTime.Parse(itemPersonal.生年月日);
                    itemPersonal.年齢 = PersonalRecord.CalcAge(ss.Year.ToString(),
                                                                    ss.Month.ToString(),
                                                                    ss.Day.ToString(),
                                                                    itemPersonal.指導日付);
                }
            }

            return itemPersonal;
        }

        /// <summary>
        /// 検査基準値一覧を取得する
        /// </summary>
        private List<PrintKensaKijuntiList> Get検査基準値一覧()
        {
            List<PrintKensaKijuntiList> r_list検査基準値一覧 = new List<PrintKensaKijuntiList>();

            using (PersonalPrintDataManager l_cManager = new PersonalPrintDataManager())
            {
                // The manager gets no ID, so the result is the same whichever person is shown.
                r_list検査基準値一覧 = l_cManager.GetKensaKijuntiList();
            }

            return r_list検査基準値一覧;
        }

        /// <summary>
        /// 食習慣調査表一覧を取得する
        /// </summary>
        private List<PrintSyokuSyukan> Get食習慣調査表()
        {
            List<PrintSyokuSyukan> r_list食習慣調査表 = new List<PrintSyokuSyukan>();

            using (PersonalPrintDataManager l_cManager = new PersonalPrintDataManager())
            {
                // The manager gets no ID, and the manager is disposed before the list is returned.
                r_list食習慣調査表 = l_cManager.GetSyokuSyukan();
            }

            return r_list食習慣調査表;
        }

        /// <summary>
        /// 印刷用Dataを取得する
        /// </summary>
        private PersonalReportData Getレポート(long r_ID)
        {
            PersonalReportData itemReport = new PersonalReportData();

            using (PersonalReportDataManager l_cManager = new PersonalReportDataManager())
            {
                // The cached group code and the int-cast history ID are the report lookup keys.
                itemReport = l_cManager.GetReportData(GroupCode, (int)r_ID);
            }

            return itemReport;
        }


        #region//レポート拡張

        /// <summary>
        /// レポートの選択を取得する
        /// </summary>
        private PersonalBalanceSelectData Get選択(long r_ID)
        {
            // Sets a fixed default pattern of selection flags with day ID 0. Only 00, 02–04, 09,
            // 11, 18, 24 and 29 start true.
            PersonalBalanceSelectData itemSelect = null;
            itemSelect = new PersonalBalanceSelectData();
            itemSelect.履歴日ID = 0;
            itemSelect.選択00 = true;
            itemSelect.選択01 = false;
            itemSelect.選択02 = true;
            itemSelect.選択03 = true;
            itemSelect.選択04 = true;
            itemSelect.選択05 = false;
            itemSelect.選択06 = false;
            itemSelect.選択07 = false;
            itemSelect.選択08 = false;
            itemSelect.選択09 = true;
            itemSelect.選択10 = false;
            itemSelect.選択11 = true;
            itemSelect.選択12 = false;
            itemSelect.選択13 = false;
            itemSelect.選択14 = false;
            itemSelect.選択15 = false;
            itemSelect.選択16 = false;
            itemSelect.選択17 = false;
            itemSelect.選択18 = true;
            itemSelect.選択19 = false;
            itemSelect.選択20 = false;
            itemSelect.選択21 = false;
            itemSelect.選択22 = false;
            itemSelect.選択23 = false;
            itemSelect.選択24 = true;
            itemSelect.選択25 = false;
            itemSelect.選択26 = false;
            itemSelect.選択27 = false;
            itemSelect.選択28 = false;
            itemSelect.選択29 = true;
            itemSelect.選択30 = false;
            itemSelect.選択31 = false;
            itemSelect.選択32 = false;
            itemSelect.選択33 = false;
            itemSelect.選択34 = false;
            itemSelect.選択35 = false;
            itemSelect.選択36 = false;
            itemSelect.選択37 = false;
            itemSelect.選択38 = false;
            itemSelect.選択39 = false;
            itemSelect.選択40 = false;
            using (PersonalReportDataManager l_cManager = new PersonalReportDataManager())
            {
                // The defaults are passed in, and the object GetSelectData returns replaces them,
                // for the same group, history and day 0.
                itemSelect = l_cManager.GetSelectData(GroupCode, (int)r_ID, 0, itemSelect);
            }
            return itemSelect;
        }
        /// <summary>
        /// 目標値データを取得する
        /// </summary>
        private PersonalBalanceMokuhyouData Get目標値(long r_ID)
        {
            // Builds the target values in two stages. First the defaults are computed from the
            // person's sex, age, activity level and pregnancy category, or taken from the
            // Yakusoku/Eiyo data when set. Then the defaults are passed to GetMokuhyouData, whose
            // result is returned.
            PersonalBalanceMokuhyouData itemMokuhyou = new PersonalBalanceMokuhyouData();

            using (NutritionControlBalnceClass cBalance = new NutritionControlBalnceClass())
            {
                PrintPersonalData PersonalData;
                using (PersonalPrintDataManager personalPrint = new PersonalPrintDataManager())
                {
                    // No -1 check is made on this record before its fields are used.
                    PersonalData = personalPrint.GetPersonalData(r_ID);
                }
                // An empty birth date leaves the age as loaded; ConvertToInt then turns whatever
                // is stored into the calculator's age.
                if (PersonalData.生年月日 != string.Empty)
                {
                    DateTime birthday = DateTime.Parse(PersonalData.生年月日);
                    PersonalData.年齢 = PersonalRecord.CalcAge(birthday.Year.ToString(), birthday.Month.ToString(), birthday.Day.ToString(), PersonalData.指導日付);
                }
                // All four inputs must be assigned before CalicurateTarget runs, because the
                // calculation reads them.
                cBalance.性別 = PersonalData.性別区分;
                cBalance.年齢 = NMService.ConvertToInt(PersonalData.年齢);
                cBalance.労作 = PersonalData.労作区分;
                cBalance.妊婦区分 = PersonalData.妊婦区分;
                // The balance targets must be calculated, for the person of this history, before
                // any of the cBalance properties below are read.
                cBalance.CalicurateTarget();
                // With YakusokuData set, energy and the three macronutrients come from it. Values
                // 05–36 come from EiyoTargetData when that is set, and otherwise from the
                // calculator.
                if (this.pYakusokuData != null)
                {
                    itemMokuhyou.目標値00 = this.pYakusokuData.目標エネルギー;
                    itemMokuhyou.目標値02 = 0;
                    itemMokuhyou.目標値02 = this.pYakusokuData.基準たんぱく質g;
                    itemMokuhyou.目標値03 = this.pYakusokuData.基準脂質g;
                    itemMokuhyou.目標値04 = this.pYakusokuData.基準炭水化物g;
                    // EiyoTargetData's values 00–31 are copied one-for-one into targets 05–36, so
                    // each source index is offset by five.
                    if (this.pEiyoTargetData != null)
                    {
                        itemMokuhyou.目標値05 = this.pEiyoTargetData.目標値00;
                        itemMokuhyou.目標値06 = this.pEiyoTargetData.目標値01;
                        itemMokuhyou.目標値07 = this.pEiyoTargetData.目標値02;
                        itemMokuhyou.目標値08 = this.pEiyoTargetData.目標値03;
                        itemMokuhyou.目標値09 = this.pEiyoTargetData.目標値04;
                        itemMokuhyou.目標値10 = this.pEiyoTargetData.目標値05;
                        itemMokuhyou.目標値11 = this.pEiyoTargetData.目標値06;
                        itemMokuhyou.目標値12 = this.pEiyoTargetData.目標値07;
                        itemMokuhyou.目標値13 = this.pEiyoTargetData.目標値08;
                        itemMokuhyou.目標値14 = this.pEiyoTargetData.目標値09;
                        itemMokuhyou.目標値15 = this.pEiyoTargetData.目標値10;
                        itemMokuhyou.目標値16 = this.pEiyoTargetData.目標値11;
                        itemMokuhyou.目標値17 = this.pEiyoTargetData.目標値12;
                        itemMokuhyou.目標値18 = this.pEiyoTargetData.目標値13;
                        itemMokuhyou.目標値19 = this.pEiyoTargetData.目標値14;
                        itemMokuhyou.目標値20 = this.pEiyoTargetData.目標値15;
                        itemMokuhyou.目標値21 = this.pEiyoTargetData.目標値16;
                        itemMokuhyou.目標値22 = this.pEiyoTargetData.目標値17;
                        itemMokuhyou.目標値23 = this.pEiyoTargetData.目標値18;
                        itemMokuhyou.目標値24 = this.pEiyoTargetData.目標値19;
                        itemMokuhyou.目標値25 = this.pEiyoTargetData.目標値20;
                        itemMokuhyou.目標値26 = this.pEiyoTargetData.目標値21;
                        itemMokuhyou.目標値27 = this.pEiyoTargetData.目標値22;
                        itemMokuhyou.目標値28 = this.pEiyoTargetData.目標値23;
                        itemMokuhyou.目標値29 = this.pEiyoTargetData.目標値24;
                        itemMokuhyou.目標値30 = this.pEiyoTargetData.目標値25;
                        itemMokuhyou.目標値31 = this.pEiyoTargetData.目標値26;
                        itemMokuhyou.目標値32 = this.pEiyoTargetData.目標値27;
                        itemMokuhyou.目標値33 = this.pEiyoTargetData.目標値28;
                        itemMokuhyou.目標値34 = this.pEiyoTargetData.目標値29;
                        itemMokuhyou.目標値35 = this.pEiyoTargetData.目標値30;
                        itemMokuhyou.目標値36 = this.pEiyoTargetData.目標値31;
                    }
                    else
                    {
                        itemMokuhyou.目標値05 = cBalance.飽和脂肪酸;
                        itemMokuhyou.目標値06 = cBalance.n6系脂肪酸;
                        itemMokuhyou.目標値07 = cBalance.n3系脂肪酸;
                        itemMokuhyou.目標値08 = cBalance.ｺﾚｽﾃﾛｰﾙ;
                        itemMokuhyou.目標値09 = cBalance.食物繊維総量;
                        itemMokuhyou.目標値10 = cBalance.ビタミンB1;
                        itemMokuhyou.目標値11 = cBalance.ビタミンB2;
                        itemMokuhyou.目標値12 = cBalance.ナイアシン;
                        itemMokuhyou.目標値13 = cBalance.ナイアシン当量;
                        itemMokuhyou.目標値14 = cBalance.ビタミンB6;
                        itemMokuhyou.目標値15 = cBalance.葉酸;
                        itemMokuhyou.目標値16 = cBalance.ビタミンB12;
                        itemMokuhyou.目標値17 = cBalance.ビオチン;
                        itemMokuhyou.目標値18 = cBalance.パントテン酸;
                        itemMokuhyou.目標値19 = cBalance.ビタミンC;
                        itemMokuhyou.目標値20 = cBalance.レチノール当量;
                        itemMokuhyou.目標値21 = cBalance.ビタミンE;
                        itemMokuhyou.目標値22 = cBalance.ビタミンD;
                        itemMokuhyou.目標値23 = cBalance.ビタミンK;
                        itemMokuhyou.目標値24 = cBalance.マグネシウム;
                        itemMokuhyou.目標値25 = cBalance.カルシウム;
                        itemMokuhyou.目標値26 = cBalance.リン;
                        itemMokuhyou.目標値27 = cBalance.クロム;
                        itemMokuhyou.目標値28 = cBalance.モリブデン;
                        itemMokuhyou.目標値29 = cBalance.マンガン;
                        itemMokuhyou.目標値30 = cBalance.鉄;
                        itemMokuhyou.目標値31 = cBalance.銅;
                        itemMokuhyou.目標値32 = cBalance.亜鉛;
                        itemMokuhyou.目標値33 = cBalance.セレン;
                        itemMokuhyou.目標値34 = cBalance.ヨウ素;
                        itemMokuhyou.目標値35 = cBalance.ナトリウム;
                        itemMokuhyou.目標値36 = cBalance.カリウム;
                    }
                }
                else
                {
                    // Without YakusokuData, every target comes from the calculator, and target 01
                    // is set to 0.
                    itemMokuhyou.目標値00 = cBalance.エネルギー;
                    itemMokuhyou.目標値01 = 0;
                    itemMokuhyou.目標値02 = cBalance.たんぱく質;
                    itemMokuhyou.目標値03 = cBalance.脂質;
                    itemMokuhyou.目標値04 = cBalance.炭水化物;
                    itemMokuhyou.目標値05 = cBalance.飽和脂肪酸;
                    itemMokuhyou.目標値06 = cBalance.n6系脂肪酸;
                    itemMokuhyou.目標値07 = cBalance.n3系脂肪酸;
                    itemMokuhyou.目標値08 = cBalance.ｺﾚｽﾃﾛｰﾙ;
                    itemMokuhyou.目標値09 = cBalance.食物繊維総量;
                    itemMokuhyou.目標値10 = cBalance.ビタミンB1;
                    itemMokuhyou.目標値11 = cBalance.ビタミンB2;
                    itemMokuhyou.目標値12 = cBalance.ナイアシン;
                    itemMokuhyou.目標値13 = cBalance.ナイアシン当量;
                    itemMokuhyou.目標値14 = cBalance.ビタミンB6;
                    itemMokuhyou.目標値15 = cBalance.葉酸;
                    itemMokuhyou.目標値16 = cBalance.ビタミンB12;
                    itemMokuhyou.目標値17 = cBalance.ビオチン;
                    itemMokuhyou.目標値18 = cBalance.パントテン酸;
                    itemMokuhyou.目標値19 = cBalance.ビタミンC;
                    itemMokuhyou.目標値20 = cBalance.レチノール当量;
                    itemMokuhyou.目標値21 = cBalance.ビタミンE;
                    itemMokuhyou.目標値22 = cBalance.ビタミンD;
                    itemMokuhyou.目標値23 = cBalance.ビタミンK;
                    itemMokuhyou.目標値24 = cBalance.マグネシウム;
                    itemMokuhyou.目標値25 = cBalance.カルシウム;
                    itemMokuhyou.目標値26 = cBalance.リン;
                    itemMokuhyou.目標値27 = cBalance.クロム;
                    itemMokuhyou.目標値28 = cBalance.モリブデン;
                    itemMokuhyou.目標値29 = cBalance.マンガン;
                    itemMokuhyou.目標値30 = cBalance.鉄;
                    itemMokuhyou.目標値31 = cBalance.銅;
                    itemMokuhyou.目標値32 = cBalance.亜鉛;
                    itemMokuhyou.目標値33 = cBalance.セレン;
                    itemMokuhyou.目標値34 = cBalance.ヨウ素;
                    itemMokuhyou.目標値35 = cBalance.ナトリウム;
                    itemMokuhyou.目標値36 = cBalance.カリウム;
                }
            }
            using (PersonalReportDataManager l_cManager = new PersonalReportDataManager())
            {
                // The assembled defaults go in, and the returned object, which may differ from
                // them, becomes the result for this group, history and day 0.
                itemMokuhyou = l_cManager.GetMokuhyouData(GroupCode, (int)r_ID, 0, itemMokuhyou);

            }
            return itemMokuhyou;
        }

        #endregion

        #region Excelでの印刷

        /// <summary>
        /// Writes the history list to the given sheet by reusing the inspection-date history
        /// routine on the same sheet, and returns that routine's result.
        /// </summary>
        private bool Make履歴一覧(Microsoft.Office.Interop.Excel.Worksheet r_Sheet)
        {
            return this.Make検査日履歴一覧(r_Sheet);
        }


        #endregion


        #endregion
    }
}
