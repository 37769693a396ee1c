/*
 * Builds the printing screen for one patient: it fills an Excel worksheet with a simple report
 * header, saves or prints the document shown in the embedded Office viewer, and switches between
 * three overlay search panels by report name. CtlSearch reveals the panel for the chosen report
 * and, for the transition reports, hands it the patient ID. The panel's OnOk handler then reads
 * its selections, loads data, passes it to a new PersonalSpPrint dialog and hides the panel again.
 * Fields such as m_HistoryID, m_PersonalID, PrintName and the m_推移_ lists carry state between
 * these calls, so CtlSearch must run before the matching OnOk.
 */
using System;
using System.Data;
using System.Drawing;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using NutritionService;
using NutritionService.Classes;
using NutritionService.Enums;
using NutritionService.Forms;
using NutritionPersonalInf.BObject;
using NutritionPersonalInf.Forms;
using NutritionPersonalInf.BLogic;
using NutritionControls;
using Microsoft.Win32;

namespace NutritionPersonalInf.UserControls
{
    /// <summary>
    /// 印刷制御
    /// </summary>
    public partial class PersonalPrint : UserControl
    {
        /// <summary>
        /// Static, so a single reference is shared by every PersonalPrint instance rather than held
        /// per control.
        /// </summary>
        private static NutritionService.Forms.PrintMessages frmMessage = null;

        /// <summary>
        /// 簡易レポート作成
        /// </summary>
        /// <param name="r_Sheet"></param>
        /// <returns></returns>
        private bool Make簡易レポート(Microsoft.Office.Interop.Excel.Worksheet r_Sheet)
        {
            // With no sheet, the method returns false without touching Excel or the database.
            if (r_Sheet == null)
            {
                return false;
            }

            // Each COM reference starts as null so the finally block releases only the ones that
            // were actually obtained.
            Microsoft.Office.Interop.Excel.Range RngTemp = null;            // レンジカーソルCellsで取得するレンジを保持する一時用
            Microsoft.Office.Interop.Excel.Range cells = null;              // レンジカーソルCellsで取得するレンジを保持する
            Microsoft.Office.Interop.Excel.ChartObject oChart = null;       // コントロール上に配置されるチャートオブジェクト
            Microsoft.Office.Interop.Excel.Axis oAxis = null;               // 軸オブジェクト

            // Any exception while loading data or writing cells ends in the catch and returns
            // false, and the finally block still releases every COM reference.
            try
            {
                //印刷位置
                cells = r_Sheet.Cells;

                //目標BMI
                string BMI目標値 = "";

                // Stays 0 when there is no birth date, and 0 blocks the age-based target BMI
                // fallback further down.
                int 年齢 = 0;
                // This empty instance is replaced by the object that GetPersonalData returns.
                PrintPersonalData data = new PrintPersonalData();
                using (PersonalPrintDataManager mgr = new PersonalPrintDataManager())
                {
                    //患者データ取得
                    data = mgr.GetPersonalData(m_HistoryID);
                    // A stored target of 0 means none is set; otherwise it is shown with one
                    // decimal, so a stored 22 becomes " 目標BMI 22.0".
                    if (data.BMI目標値 != 0)
                        BMI目標値 = " 目標BMI " + data.BMI目標値.ToString("0.0");
                    if (data.生年月日 != string.Empty)
                    {
                        // DateTime.Parse throws on text it cannot read, which sends control to the
                        // catch and makes the method return false.
                        DateTime b = DateTime.Parse(data.生年月日);
                        // Age is worked out relative to the guidance date, not today. The integer
                        // form drives the BMI fallback, and the CalcAge form is stored in data.年齢.
                        年齢 = PersonalRecord.IntCalcAge(b.Year.ToString(), b.Month.ToString(), b.Day.ToString(), data.指導日付);
                        data.年齢 = PersonalRecord.CalcAge(b.Year.ToString(), b.Month.ToString(), b.Day.ToString(), data.指導日付);
                        //標準体重、BMI
                        data.標準体重 = PersonalRecord.ToHalfAdjust(PersonalRecord.CalcStdWeight(data.身長), 1);
                        data.BMI値 = PersonalRecord.ToHalfAdjust(PersonalRecord.CalcBmi(data.身長, data.体重), 1);
                        // The age-derived target is a fallback only, used when no stored target
                        // was found and the age is positive.
                        if (BMI目標値.Length == 0 && 年齢 > 0)
                            BMI目標値 = " 目標BMI " + NMService.CalcBmiAge(年齢);
                    }
                }

                //患者名
                cells[2, 2] = " No." + data.No + "  " + data.患者名 + "様  " + data.性別 + "  身長" + data.身長 + "cm  体重" + data.体重 + "  標準体重" + data.標準体重 + "kg BMI " + data.BMI値 + BMI目標値;

                //指導日
                cells[3, 2] = data.指導日付.ToString("yyyy年MM月dd日") + "  担当： " + data.担当医師;

                //印刷範囲
                r_Sheet.PageSetup.PrintArea = "$A$1:$I$53";

                //グリッド線の印刷無し
                r_Sheet.PageSetup.PrintGridlines = false;

                //シート先頭を参照する
                RngTemp = r_Sheet.Range[DBService.setExcel(1, 1) + ":" + DBService.setExcel(1, 1), Type.Missing];

                //シート先頭を選択する
                RngTemp.Select();

                // Reached only after both header cells and the page setup succeed; the finally
                // block still runs after this return.
                return true;
            }
            catch
            {
                return false;
            }
            finally
            {
                //MicrosoftのCOMオブジェクト解放
                if (RngTemp != null)
                {
                    // Releasing the runtime-callable wrapper drops this code's hold on the Excel
                    // object, so the Excel process is not kept alive by stale references.
                    Marshal.ReleaseComObject(RngTemp);
                }
                if (cells != null)
                {
                    Marshal.ReleaseComObject(cells);
                }
                if (oChart != null)
                {
                    Marshal.ReleaseComObject(oChart);
                }
                if (oAxis != null)
                {
                    Marshal.ReleaseComObject(oAxis);
                }
            }
        }

        // Excelのインデックスを取得する
        private int getSheetIndex(string sheetName, Microsoft.Office.Interop.Excel.Sheets shs)
        {
            // The counter is 0-based, but Excel sheet indices start at 1, hence the +1. For sheets
            // "A" and "B", asking for "B" returns 2, and a name that matches no sheet returns 0.
            int i = 0;
            foreach (Microsoft.Office.Interop.Excel.Worksheet ws in shs)
            {
                if (sheetName == ws.Name)
                {
                    return (i + 1);
                }
                i++;
            }
            return 0;
        }

        /// <summary>
        /// ブラウザーを開放する。
        /// </summary>
        public void axOfficeViewer_Dispose()
        {
            // Exceptions are swallowed so that disposing the viewer again, or after it failed,
            // never interrupts the caller.
            try
            {
                this.axOfficeViewer30.Dispose();
            }
            catch
            {
            }
        }

        //////////////////////////////////////////
        // エクセルで保存
        private void btnSaveExcel_Click(object sender, EventArgs e)
        {

            // 不正な場面ではさようなら
            if (this.axOfficeViewer30 == null)
                return;
            // Together these guards require the viewer to exist, not be disposed, and have a
            // document open before anything is saved.
            if (this.axOfficeViewer30.IsDisposed)
                return;
            if (!this.axOfficeViewer30.IsOpened)
                return;

            // When the report-management option flag is off, saving is refused with an information
            // message.
            if (!OptionService.blOption[(Int32)OptionType.帳票管理])
            {
                DisplayMessage.ShowDialogMessage(0, "I3032", MessageType.Information);
                return;
            }

            SaveFileDialog saveFileDialog = new SaveFileDialog();
            // Turned off so the user can type a file name that does not exist yet.
            saveFileDialog.CheckFileExists = false;
            saveFileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
            saveFileDialog.Title = "ファイルの保存先を指定します。";
            saveFileDialog.AddExtension = true;
            saveFileDialog.DefaultExt = "xls";
            saveFileDialog.Filter = "EXCEL files (*.xls)|*.xls";
            // The suggested name is the viewer's current document name, and the dialog starts on
            // the desktop.
            saveFileDialog.FileName = this.axOfficeViewer30.DocumentName;
            DialogResult result = saveFileDialog.ShowDialog();
            if (result == DialogResult.OK)
            {
                string outputFile = this.axOfficeViewer30.DocumentFullName;
                string newFile = saveFileDialog.FileName;
                // Copies the file on disk at the viewer's full path to the chosen name, and the
                // true argument overwrites any existing file there.
                System.IO.File.Copy(outputFile, newFile, true);
                DisplayMessage.ShowDialogMessage(0, "I3085", MessageType.Information);
            }
        }

        private void ChangeZoom()
        {
        }

        //////////////////////////////////////////
        // 印刷プレビュー
        private void btnPrint_Click(object sender, EventArgs e)
        {

            // 不正な場面ではさようなら
            if (this.axOfficeViewer30 == null)
                return;
            if (this.axOfficeViewer30.IsDisposed)
                return;
            if (!this.axOfficeViewer30.IsOpened)
                return;

            // The same option flag that gates saving also gates printing. PrintOut runs only in
            // the else branch, so no return is needed here.
            if (!OptionService.blOption[(Int32)OptionType.帳票管理])
            {
                DisplayMessage.ShowDialogMessage(0, "I3032", MessageType.Information);
            }
            else
                this.axOfficeViewer30.PrintOut();

        }

        private void ExcelSheetActive(Microsoft.Office.Interop.Excel.Worksheet r_Sheet)
        {
            r_Sheet.Activate();
        }

        /// <summary>
        /// 検索画面を制御します。
        /// </summary>
        /// <param name="kbn"></param>
        private void CtlSearch(string kbn)
        {
            // The report name decides which of the three overlay panels is visible. Cases that
            // need a selected record return early with a message when the ID is negative, leaving
            // every panel as it was. A name that matches no case changes nothing.
            switch (kbn)
            {
                // List reports collect their search conditions in usPrintSearch1; the result is
                // handled in usPrintSearch1_OnOk through PrintName.
                case "履歴一覧":
                    this.usPersonalFlailTransition1.Visible = false;
                    this.usPersonalFlailTransition1.Enabled = false;
                    this.usPrintSearch1.Visible = true;
                    this.usPrintSearch1.Enabled = true;
                    this.usPersonalTransition1.Visible = false;
                    this.usPersonalTransition1.Enabled = false;
                    break;
                case "個人情報一覧":
                    // A negative history ID means no guidance record is selected.
                    if (this.m_HistoryID < 0)
                    {
                        // 患者情報の指定がありません。
                        DisplayMessage.ShowDialogMessage(0, "I3158", MessageType.Information);
                        return;
                    }
                    else
                    {
                        this.usPersonalFlailTransition1.Visible = false;
                        this.usPersonalFlailTransition1.Enabled = false;
                        this.usPrintSearch1.Visible = false;
                        this.usPrintSearch1.Enabled = false;
                        this.usPersonalTransition1.Visible = false;
                        this.usPersonalTransition1.Enabled = false;
                    }
                    break;
                case "一日摂取献立記録":
                    if (this.m_HistoryID < 0)
                    {
                        // 患者情報の指定がありません。
                        DisplayMessage.ShowDialogMessage(0, "I3158", MessageType.Information);
                        return;
                    }
                    else
                    {
                        this.usPersonalFlailTransition1.Visible = false;
                        this.usPersonalFlailTransition1.Enabled = false;
                        this.usPrintSearch1.Visible = false;
                        this.usPrintSearch1.Enabled = false;
                        this.usPersonalTransition1.Visible = false;
                        this.usPersonalTransition1.Enabled = false;
                    }
                    break;
                case "検査値統計":
                    if (this.m_HistoryID < 0)
                    {
                        // 患者情報の指定がありません。
                        DisplayMessage.ShowDialogMessage(0, "I3158", MessageType.Information);
                        return;
                    }
                    else
                    {
                        this.usPersonalFlailTransition1.Visible = false;
                        this.usPersonalFlailTransition1.Enabled = false;
                        this.usPrintSearch1.Visible = false;
                        this.usPrintSearch1.Enabled = false;
                        this.usPersonalTransition1.Visible = false;
                        this.usPersonalTransition1.Enabled = false;
                    }
                    break;
                case "検査日履歴一覧":
                    this.usPersonalFlailTransition1.Visible = false;
                    this.usPersonalFlailTransition1.Enabled = false;
                    this.usPrintSearch1.Visible = true;
                    this.usPrintSearch1.Enabled = true;
                    this.usPersonalTransition1.Visible = false;
                    this.usPersonalTransition1.Enabled = false;
                    break;
                case "個人記録の推移":
                    // Transition reports are keyed by the personal ID, not the history ID, because
                    // they span several records of one person.
                    if (this.m_PersonalID < 0)
                    {
                        // 患者情報の指定がありません。
                        DisplayMessage.ShowDialogMessage(0, "I3158", MessageType.Information);
                        return;
                    }
                    else
                    {
                        this.usPersonalFlailTransition1.Visible = false;
                        this.usPersonalFlailTransition1.Enabled = false;
                        this.usPrintSearch1.Visible = false;
                        this.usPrintSearch1.Enabled = false;
                        this.usPersonalTransition1.Visible = true;
                        this.usPersonalTransition1.Enabled = true;
                        // The panel receives the patient text and ID so it can list that person's
                        // history before the user presses OK.
                        this.usPersonalTransition1.患者情報 = this.m_str患者情報;
                        this.usPersonalTransition1.個人情報ID = this.m_PersonalID;
                    }
                    break;
                case "フレイルの推移":
                    if (this.m_PersonalID < 0)
                    {
                        // 患者情報の指定がありません。
                        DisplayMessage.ShowDialogMessage(0, "I3158", MessageType.Information);
                        return;
                    }
                    else
                    {
                        this.usPersonalFlailTransition1.Visible = true;
                        this.usPersonalFlailTransition1.Enabled = true;
                        this.usPrintSearch1.Visible = false;
                        this.usPrintSearch1.Enabled = false;
                        this.usPersonalTransition1.Visible = false;
                        this.usPersonalTransition1.Enabled = false;
                        this.usPersonalFlailTransition1.患者情報 = this.m_str患者情報;
                        this.usPersonalFlailTransition1.個人情報ID = this.m_PersonalID;
                    }
                    break;
                case "検査基準値一覧":
                    this.usPersonalFlailTransition1.Visible = false;
                    this.usPersonalFlailTransition1.Enabled = false;
                    this.usPrintSearch1.Visible = false;
                    this.usPrintSearch1.Enabled = false;
                    this.usPersonalTransition1.Visible = false;
                    this.usPersonalTransition1.Enabled = false;
                    // This report needs no panel, so its master list is loaded right away into
                    // m_検査基準値一覧.
                    this.m_検査基準値一覧 = this.Get検査基準値一覧();
                    break;
                case "食事調査票":
                    this.usPersonalFlailTransition1.Visible = false;
                    this.usPersonalFlailTransition1.Enabled = false;
                    this.usPrintSearch1.Visible = false;
                    this.usPrintSearch1.Enabled = false;
                    this.usPersonalTransition1.Visible = false;
                    this.usPersonalTransition1.Enabled = false;
                    break;
                case "食習慣調査表":
                    this.usPersonalFlailTransition1.Visible = false;
                    this.usPersonalFlailTransition1.Enabled = false;
                    this.usPrintSearch1.Visible = false;
                    this.usPrintSearch1.Enabled = false;
                    this.usPersonalTransition1.Visible = false;
                    this.usPersonalTransition1.Enabled = false;
                    // Also loaded right away, with every panel hidden.
                    this.m_食習慣調査表 = this.Get食習慣調査表();
                    break;
                case "レポート":
                    if (this.m_HistoryID < 0)
                    {
                        // 患者情報の指定がありません。
                        DisplayMessage.ShowDialogMessage(0, "I3158", MessageType.Information);
                        return;
                    }
                    else
                    {
                        this.usPersonalFlailTransition1.Visible = false;
                        this.usPersonalFlailTransition1.Enabled = false;
                        this.usPrintSearch1.Visible = false;
                        this.usPrintSearch1.Enabled = false;
                        this.usPersonalTransition1.Visible = false;
                        this.usPersonalTransition1.Enabled = false;
                    }
                    break;
                case "簡易レポート":
                    if (this.m_HistoryID < 0)
                    {
                        // 患者情報の指定がありません。
                        DisplayMessage.ShowDialogMessage(0, "I3158", MessageType.Information);
                        return;
                    }
                    else
                    {
                        this.usPersonalFlailTransition1.Visible = false;
                        this.usPersonalFlailTransition1.Enabled = false;
                        this.usPrintSearch1.Visible = false;
                        this.usPrintSearch1.Enabled = false;
                        this.usPersonalTransition1.Visible = false;
                        this.usPersonalTransition1.Enabled = false;
                        // Report data for the selected history record is fetched here and kept in
                        // m_レポートデータ for later use.
                        this.m_レポートデータ = this.Getレポート(this.m_HistoryID);
                    }
                    break;
            }
        }

        /// <summary>
        /// Each panel is initialised once and then hidden; later only CtlSearch makes one visible.
        /// </summary>
        private void PersonalPrint_Load(object sender, EventArgs e)
        {
            usPrintSearch1.InitForm();
            usPrintSearch1.Visible = false;
            usPrintSearch1.Enabled = false;
            usPersonalFlailTransition1.InitForm();
            usPersonalFlailTransition1.Visible = false;
            usPersonalFlailTransition1.Enabled = false;
            usPersonalTransition1.InitForm();
            usPersonalTransition1.Visible = false;
            usPersonalTransition1.Enabled = false;
        }

        private void usPrintSearch1_OnOk(object sender, EventArgs e)
        {
            // A new dialog is created on every OK, so no earlier report carries over.
            PersonalSpPrint 帳票 = new PersonalSpPrint();

            switch (PrintName)
            {
                case "履歴一覧":
                    this.m_履歴一覧 = this.Get履歴一覧(usPrintSearch1.一覧印刷条件);
                    // An empty result shows a message instead of an empty dialog.
                    if (this.m_履歴一覧.Count > 0)
                    {
                        帳票.PrMake検査日履歴一覧(this.m_履歴一覧);
                        帳票.TitleName = "履歴一覧";
                        帳票.ShowDialog();
                    }
                    else
                    {
                        DisplayMessage.ShowDialogMessage(0, "I3073", MessageType.Information);
                    }
                    break;
                case "検査日履歴一覧":
                    this.m_履歴一覧 = this.Get検査履歴一覧(usPrintSearch1.一覧印刷条件);
                    if (this.m_履歴一覧.Count > 0)
                    {
                        // Both list reports use the same builder and differ only in the data query
                        // and the title.
                        帳票.PrMake検査日履歴一覧(this.m_履歴一覧);
                        帳票.TitleName = "検査日履歴一覧";
                        帳票.ShowDialog();
                    }
                    else
                    {
                        DisplayMessage.ShowDialogMessage(0, "I3073", MessageType.Information);
                    }
                    break;
            }

            //検索非表示
            usPrintSearch1.Visible = false;
            usPrintSearch1.Enabled = false;
            // Clearing PrintName means a later OK with no fresh menu choice matches no case in the
            // switch.
            PrintName = "";
        }

        private void usPersonalTransition1_OnOk(object sender, EventArgs e)
        {
            PersonalSpPrint 帳票 = new PersonalSpPrint();

            //検索非表示
            this.m_推移_履歴 = this.usPersonalTransition1.履歴一覧;
            this.m_推移_栄養 = this.usPersonalTransition1.栄養素一覧;
            this.m_推移_BMI = this.usPersonalTransition1.Bmi;
            usPersonalTransition1.Visible = false;
            usPersonalTransition1.Enabled = false;

            // At least one history entry must be selected, and the last one drives the personal
            // data; with three entries, index 2 is used.
            this.m_個人情報データ = this.Get個人記録の推移(this.m_推移_履歴[this.m_推移_履歴.Count - 1]);
            帳票.PrMake個人記録の推移(this.m_個人情報データ, this.m_推移_履歴, this.m_推移_栄養, this.m_推移_BMI);
            帳票.TitleName = "個人記録の推移";
            帳票.ShowDialog();

            PrintName = "";
        }

        private void usPersonalFlailTransition1_OnOk(object sender, EventArgs e)
        {
            PersonalSpPrint 帳票 = new PersonalSpPrint();

            //検索非表示
            this.m_推移_履歴 = this.usPersonalFlailTransition1.履歴一覧;
            usPersonalFlailTransition1.Visible = false;
            usPersonalFlailTransition1.Enabled = false;

            // m_推移_栄養 is not set in this handler, so it holds whatever the last
            // personal-transition OK stored in it.
            this.m_個人情報データ = this.Get個人記録の推移(this.m_推移_履歴[this.m_推移_履歴.Count - 1]);
            帳票.PrMakeフレイルの推移(this.m_個人情報データ, this.m_推移_履歴, this.m_推移_栄養);
            帳票.TitleName = "フレイルの推移";
            帳票.ShowDialog();
        }

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Designer components are disposed only on an explicit Dispose call, not during
            // finalisation.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Every menu button shares btnPrintMenu_Click. The three panels share one location and
        /// size (210,35, 985×550), so their Visible flags alone decide which one the user sees.
        /// </summary>
        private void InitializeComponent()
        {
            PrintSearchData printSearchData1 = new PrintSearchData();
            this.btnPrintMenu07 = new System.Windows.Forms.Button();
            this.btnPrintMenu06 = new System.Windows.Forms.Button();
            this.btnPrintMenu05 = new System.Windows.Forms.Button();
            this.btnPrintMenu04 = new System.Windows.Forms.Button();
            this.btnPrintMenu03 = new System.Windows.Forms.Button();
            this.btnPrintMenu02 = new System.Windows.Forms.Button();
            this.btnPrintMenu01 = new System.Windows.Forms.Button();
            this.btnPrintMenu09 = new System.Windows.Forms.Button();
            this.btnPrintMenu08 = new System.Windows.Forms.Button();
            this.lblHistoryData = new System.Windows.Forms.Label();
            this.btnPrintMenu10 = new System.Windows.Forms.Button();
            this.btnPrintMenu11 = new System.Windows.Forms.Button();
            this.btnPrintMenu061 = new System.Windows.Forms.Button();
            this.usPersonalTransition1 = new UsPersonalTransition();
            this.usPersonalFlailTransition1 = new UsPersonalFlailTransition();
            this.usPrintSearch1 = new UsPrintSearch();
            this.SuspendLayout();
            // 
            // btnPrintMenu07
            // 
            this.btnPrintMenu07.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            this.btnPrintMenu07.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.btnPrintMenu07.Location = new System.Drawing.Point(32, 216);
            this.btnPrintMenu07.Name = "btnPrintMenu07";
            this.btnPrintMenu07.Size = new System.Drawing.Size(162, 25);
            this.btnPrintMenu07.TabIndex = 44;
            this.btnPrintMenu07.Text = "検査基準値一覧";
            this.btnPrintMenu07.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPrintMenu07.UseCompatibleTextRendering = true;
            this.btnPrintMenu07.UseVisualStyleBackColor = false;
            this.btnPrintMenu07.Click += new System.EventHandler(this.btnPrintMenu_Click);
            // 
            // btnPrintMenu06
            // 
            this.btnPrintMenu06.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            this.btnPrintMenu06.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.btnPrintMenu06.Location = new System.Drawing.Point(32, 160);
            this.btnPrintMenu06.Name = "btnPrintMenu06";
            this.btnPrintMenu06.Size = new System.Drawing.Size(162, 25);
            this.btnPrintMenu06.TabIndex = 43;
            this.btnPrintMenu06.Text = "個人記録の推移";
            this.btnPrintMenu06.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPrintMenu06.UseVisualStyleBackColor = false;
            this.btnPrintMenu06.Click += new System.EventHandler(this.btnPrintMenu_Click);
            // 
            // btnPrintMenu05
            // 
            this.btnPrintMenu05.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            this.btnPrintMenu05.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.btnPrintMenu05.Location = new System.Drawing.Point(32, 135);
            this.btnPrintMenu05.Name = "btnPrintMenu05";
            this.btnPrintMenu05.Size = new System.Drawing.Size(162, 25);
            this.btnPrintMenu05.TabIndex = 42;
            this.btnPrintMenu05.Text = "検査日履歴一覧";
            this.btnPrintMenu05.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPrintMenu05.UseVisualStyleBackColor = false;
            this.btnPrintMenu05.Click += new System.EventHandler(this.btnPrintMenu_Click);
            // 
            // btnPrintMenu04
            // 
            this.btnPrintMenu04.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            this.btnPrintMenu04.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.btnPrintMenu04.Location = new System.Drawing.Point(32, 110);
            this.btnPrintMenu04.Name = "btnPrintMenu04";
            this.btnPrintMenu04.Size = new System.Drawing.Size(162, 25);
            this.btnPrintMenu04.TabIndex = 41;
            this.btnPrintMenu04.Text = "検査値統計";
            this.btnPrintMenu04.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPrintMenu04.UseVisualStyleBackColor = false;
            this.btnPrintMenu04.Click += new System.EventHandler(this.btnPrintMenu_Click);
            // 
            // btnPrintMenu03
            // 
            this.btnPrintMenu03.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            this.btnPrintMenu03.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.btnPrintMenu03.Location = new System.Drawing.Point(32, 85);
            this.btnPrintMenu03.Name = "btnPrintMenu03";
            this.btnPrintMenu03.Size = new System.Drawing.Size(162, 25);
            this.btnPrintMenu03.TabIndex = 40;
            this.btnPrintMenu03.Text = "一日摂取献立記録";
            this.btnPrintMenu03.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPrintMenu03.UseVisualStyleBackColor = false;
            this.btnPrintMenu03.Click += new System.EventHandler(this.btnPrintMenu_Click);
            // 
            // btnPrintMenu02
            // 
            this.btnPrintMenu02.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            this.btnPrintMenu02.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.btnPrintMenu02.Location = new System.Drawing.Point(32, 60);
            this.btnPrintMenu02.Name = "btnPrintMenu02";
            this.btnPrintMenu02.Size = new System.Drawing.Size(162, 25);
            this.btnPrintMenu02.TabIndex = 39;
            this.btnPrintMenu02.Text = "個人情報一覧";
            this.btnPrintMenu02.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPrintMenu02.UseVisualStyleBackColor = false;
            this.btnPrintMenu02.Click += new System.EventHandler(this.btnPrintMenu_Click);
            // 
            // btnPrintMenu01
            // 
            this.btnPrintMenu01.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            this.btnPrintMenu01.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.btnPrintMenu01.Location = new System.Drawing.Point(32, 35);
            this.btnPrintMenu01.Name = "btnPrintMenu01";
            this.btnPrintMenu01.Size = new System.Drawing.Size(162, 25);
            this.btnPrintMenu01.TabIndex = 38;
            this.btnPrintMenu01.Text = "履歴一覧";
            this.btnPrintMenu01.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPrintMenu01.UseVisualStyleBackColor = false;
            this.btnPrintMenu01.Click += new System.EventHandler(this.btnPrintMenu_Click);
            // 
            // btnPrintMenu09
            // 
            this.btnPrintMenu09.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            this.btnPrintMenu09.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.btnPrintMenu09.Location = new System.Drawing.Point(32, 268);
            this.btnPrintMenu09.Name = "btnPrintMenu09";
            this.btnPrintMenu09.Size = new System.Drawing.Size(162, 25);
            this.btnPrintMenu09.TabIndex = 52;
            this.btnPrintMenu09.Text = "食習慣調査表";
            this.btnPrintMenu09.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPrintMenu09.UseVisualStyleBackColor = false;
            this.btnPrintMenu09.Click += new System.EventHandler(this.btnPrintMenu_Click);
            // 
            // btnPrintMenu08
            // 
            this.btnPrintMenu08.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            this.btnPrintMenu08.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.btnPrintMenu08.Location = new System.Drawing.Point(32, 242);
            this.btnPrintMenu08.Name = "btnPrintMenu08";
            this.btnPrintMenu08.Size = new System.Drawing.Size(162, 25);
            this.btnPrintMenu08.TabIndex = 51;
            this.btnPrintMenu08.Text = "食事調査票";
            this.btnPrintMenu08.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPrintMenu08.UseVisualStyleBackColor = false;
            this.btnPrintMenu08.Click += new System.EventHandler(this.btnPrintMenu_Click);
            // 
            // lblHistoryData
            // 
            this.lblHistoryData.AutoSize = true;
            this.lblHistoryData.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblHistoryData.Location = new System.Drawing.Point(29, 11);
            this.lblHistoryData.Name = "lblHistoryData";
            this.lblHistoryData.Size = new System.Drawing.Size(335, 13);
            this.lblHistoryData.TabIndex = 296;
            this.lblHistoryData.Text = "\u3000指導日：ｙｙｙｙ年mm月dd日\u3000患者様（性別：年齢）\u3000主病名\u3000";
            this.lblHistoryData.Visible = false;
            // 
            // btnPrintMenu10
            // 
            this.btnPrintMenu10.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            this.btnPrintMenu10.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.btnPrintMenu10.Location = new System.Drawing.Point(32, 295);
            this.btnPrintMenu10.Name = "btnPrintMenu10";
            this.btnPrintMenu10.Size = new System.Drawing.Size(162, 25);
            this.btnPrintMenu10.TabIndex = 53;
            this.btnPrintMenu10.Text = "レポート";
            this.btnPrintMenu10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPrintMenu10.UseVisualStyleBackColor = false;
            this.btnPrintMenu10.Click += new System.EventHandler(this.btnPrintMenu_Click);
            // 
            // btnPrintMenu11
            // 
            this.btnPrintMenu11.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            this.btnPrintMenu11.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.btnPrintMenu11.Location = new System.Drawing.Point(32, 322);
            this.btnPrintMenu11.Name = "btnPrintMenu11";
            this.btnPrintMenu11.Size = new System.Drawing.Size(162, 25);
            this.btnPrintMenu11.TabIndex = 297;
            this.btnPrintMenu11.Text = "簡易レポート";
            this.btnPrintMenu11.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPrintMenu11.UseVisualStyleBackColor = false;
            this.btnPrintMenu11.Click += new System.EventHandler(this.btnPrintMenu_Click);
            // 
            // btnPrintMenu061
            // 
            this.btnPrintMenu061.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            this.btnPrintMenu061.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.btnPrintMenu061.Location = new System.Drawing.Point(32, 188);
            this.btnPrintMenu061.Name = "btnPrintMenu061";
            this.btnPrintMenu061.Size = new System.Drawing.Size(162, 25);
            this.btnPrintMenu061.TabIndex = 298;
            this.btnPrintMenu061.Text = "フレイルの推移";
            this.btnPrintMenu061.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPrintMenu061.UseVisualStyleBackColor = false;
            this.btnPrintMenu061.Click += new System.EventHandler(this.btnPrintMenu_Click);
            // 
            // usPersonalTransition1
            // 
            this.usPersonalTransition1.BackColor = System.Drawing.Color.Honeydew;
            this.usPersonalTransition1.Bmi = false;
            this.usPersonalTransition1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.usPersonalTransition1.Location = new System.Drawing.Point(210, 35);
            this.usPersonalTransition1.Name = "usPersonalTransition1";
            this.usPersonalTransition1.Size = new System.Drawing.Size(985, 550);
            this.usPersonalTransition1.TabIndex = 301;
            this.usPersonalTransition1.個人情報ID = 0;
            this.usPersonalTransition1.OnOk += new System.EventHandler(this.usPersonalTransition1_OnOk);
            // 
            // usPersonalFlailTransition1
            // 
            this.usPersonalFlailTransition1.BackColor = System.Drawing.Color.Honeydew;
            this.usPersonalFlailTransition1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.usPersonalFlailTransition1.Location = new System.Drawing.Point(210, 35);
            this.usPersonalFlailTransition1.Name = "usPersonalFlailTransition1";
            this.usPersonalFlailTransition1.Size = new System.Drawing.Size(985, 550);
            this.usPersonalFlailTransition1.TabIndex = 300;
            this.usPersonalFlailTransition1.個人情報ID = 0;
            this.usPersonalFlailTransition1.OnOk += new System.EventHandler(this.usPersonalFlailTransition1_OnOk);
            // 
            // usPrintSearch1
            // 
            this.usPrintSearch1.BackColor = System.Drawing.Color.Honeydew;
            this.usPrintSearch1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.usPrintSearch1.Location = new System.Drawing.Point(210, 35);
            this.usPrintSearch1.Name = "usPrintSearch1";
            this.usPrintSearch1.Size = new System.Drawing.Size(985, 550);
            this.usPrintSearch1.TabIndex = 299;
            this.usPrintSearch1.一覧印刷条件 = printSearchData1;
            this.usPrintSearch1.OnOk += new System.EventHandler(this.usPrintSearch1_OnOk);
            // 
            // PersonalPrint
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(221, 251, 197);
            this.Controls.Add(this.usPersonalTransition1);
            this.Controls.Add(this.usPersonalFlailTransition1);
            this.Controls.Add(this.usPrintSearch1);
            this.Controls.Add(this.btnPrintMenu061);
            this.Controls.Add(this.btnPrintMenu11);
            this.Controls.Add(this.btnPrintMenu10);
            this.Controls.Add(this.lblHistoryData);
            this.Controls.Add(this.btnPrintMenu09);
            this.Controls.Add(this.btnPrintMenu08);
            this.Controls.Add(this.btnPrintMenu07);
            this.Controls.Add(this.btnPrintMenu06);
            this.Controls.Add(this.btnPrintMenu05);
            this.Controls.Add(this.btnPrintMenu04);
            this.Controls.Add(this.btnPrintMenu03);
            this.Controls.Add(this.btnPrintMenu02);
            this.Controls.Add(this.btnPrintMenu01);
            this.Name = "PersonalPrint";
            this.Size = new System.Drawing.Size(1289, 591);
            this.Load += new System.EventHandler(this.PersonalPrint_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
