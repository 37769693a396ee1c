/*
 * Builds the nutrition-guidance printouts in a FarPoint Spread control and lets the user print,
 * preview or save them as an xlsx workbook. Each public PrMake method sets ExcelName and SheetName
 * and opens template_ plus ExcelName from the template90 folder under PathService.DataRoot() into
 * Spread1. It then removes grid lines with FrmSpClear, writes values into fixed cell positions of
 * that template and returns a bool. Several methods also put chart data in rows from about 30000
 * down and trim RowCount or ColumnCount afterwards. Private helpers lay out menu text, trim meal
 * tables, look up nutrient values by name, derive P/F/C and S/M/P ratios and build target values
 * from a history record. The print, preview and save buttons act on whatever the last PrMake call
 * left in Spread1, and the save dialog proposes the ExcelName that call set.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using FarPoint.Excel;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.Model;
using NutritionControls.UserControlClasses;
using NutritionControlsBalance.UserControlClasses;
using NutritionPersonalInf.BLogic;
using NutritionPersonalInf.BObject;
using NutritionPersonalInf.UserControls;
using NutritionService.BLogic;
using NutritionService.BObject;
using NutritionService.Classes;
using NutritionService.Enums;
using NutritionService.Forms;

namespace NutritionPersonalInf.Forms
{
    /// <summary>
    /// A form holding one Spread control and four buttons. The public PrMake methods are separate
    /// entry points, and each reloads Spread1 from its own template before writing. Calling a
    /// second one replaces what the first one produced, so a caller fills the form with one report
    /// at a time.
    /// </summary>
    public class PersonalSpPrint : System.Windows.Forms.Form
    {
        /// <summary>
        /// The spreadsheet that every PrMake method fills and that the print, preview and save
        /// handlers output. Its sheets are replaced or reloaded whenever a template is opened.
        /// </summary>
        private FarPoint.Win.Spread.FpSpread Spread1;
        /// <summary>
        /// Sheet 0 as obtained in InitializeComponent. The fill methods always go through
        /// Spread1.ActiveSheet or a sheet index instead, so the sheets the loaded template brings
        /// are the ones that get written.
        /// </summary>
        private FarPoint.Win.Spread.SheetView Spread1_Sheet1;
        /// <summary>
        /// Preview button, wired to btnPreview_Click in InitializeComponent.
        /// </summary>
        private GrapeCity.Win.Buttons.GcButton btnPreview;
        /// <summary>
        /// Close button, wired to button1_Click, which closes the form.
        /// </summary>
        private System.Windows.Forms.Button button1;
        /// <summary>
        /// Excel export button, wired to btnSave_Click, which writes every sheet of Spread1 to an
        /// xlsx file.
        /// </summary>
        private System.Windows.Forms.Button btnSave;
        /// <summary>
        /// Print button, wired to btnPrint_Click.
        /// </summary>
        private System.Windows.Forms.Button btnPrint;

        private List<PrintHistoryList> m_履歴一覧 = new List<PrintHistoryList>();
        /// <summary>
        /// File name of the current report, set by each PrMake method before its template path is
        /// built. It decides which template_ file is opened and is the default file name in the
        /// save dialog.
        /// </summary>
        string excelName = "";
        /// <summary>
        /// Sheet name chosen by the current PrMake method. PrMake摂取献立記録 also passes it as the
        /// second argument of OpenExcel.
        /// </summary>
        string sheetName = "";
        /// <summary>
        /// Landscape flag exposed through PrYoko, false until a caller sets it.
        /// </summary>
        private bool prYoko = false;
        /// <summary>
        /// Paper size text exposed through PrSize, A4 by default.
        /// </summary>
        private string prSize = "A4";
        /// <summary>
        /// PrStartRow to PrEndCol hold a print area as start and end row and column. SetPrintAlia
        /// sets all four at once, and PrMake個人記録の推移 sets them to rows 0 to 38 and columns 0 to 15.
        /// </summary>
        private int PrStartRow = 0;
        private int PrEndRow = 0;
        private int PrStartCol = 0;
        private int PrEndCol = 0;
        private int PrLeft = 30;    //印刷時左余白
        private int PrTop = 30;     //印刷時上余白
        private float PrZoom = (float)1.0;    //印刷時倍率

        /// <summary>
        /// Export settings list exposed through PrAlea; starts empty.
        /// </summary>
        private List<PrintAlea> prAlea = new List<PrintAlea>();

        /// <summary>
        /// 約束食事設定データ
        /// </summary>
        private YakusokuSyokujiSenData pYakusokuData = null;

        /// <summary>
        /// 栄養素等の基準値データ
        /// </summary>
        private EiyoTargetData pEiyoTargetData = null;

        /// <summary>
        /// Designer component container, disposed in Dispose when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Only creates the controls. The spread shows nothing useful until a PrMake method loads a
        /// template.
        /// </summary>
        public PersonalSpPrint()
        {
            InitializeComponent();
        }
        #region プロパティ

        /// <summary>
        /// Excel出力時設定値
        /// </summary>
        public List<PrintAlea> PrAlea
        {
            get { return prAlea; }
            // Replaces the list reference itself, so the caller and the form then share one list
            // object.
            set { prAlea = value; }
        }

        /// <summary>
        /// 印刷オプション_横印刷 
        /// </summary>
        public bool PrYoko
        {
            get { return prYoko; }
            set { prYoko = value; }
        }

        /// <summary>
        ///印刷オプション_印刷サイズ
        /// </summary>
        public string PrSize
        {
            get { return prSize; }
            set { prSize = value; }
        }

        /// <summary>
        ///Excelファイル名
        /// </summary>
        public string ExcelName
        {
            get { return excelName; }
            // Changing ExcelName after a PrMake call changes only the name the save dialog offers.
            // The template already loaded into Spread1 stays as it is.
            set { excelName = value; }
        }

        /// <summary>
        ///シート名
        /// </summary>
        public string SheetName
        {
            get { return sheetName; }
            set { sheetName = value; }
        }

        /// <summary>
        /// タイトルセット
        /// </summary>
        public string TitleName
        {
            set
            {
                // Write-only: the value goes straight to the window caption and is not kept
                // anywhere else.
                this.Text = value;
            }
        }
        #endregion

        #region 検査日履歴一覧

        /// <summary>
        /// Fills the history list: one row per entry from row 4, with a running number and seven
        /// fields in columns 1 to 8. It then copies a template range below the last entry and cuts
        /// the sheet right after it. Writing failures return false. Loading the template sits
        /// before the try, so an exception from OpenExcel reaches the caller.
        /// </summary>
        public bool PrMake検査日履歴一覧(List<PrintHistoryList> HistoryList)
        {
            // More than 1000 entries only raises information message I3083; the method does not
            // stop, and the whole list is still written.
            if (HistoryList.Count > 1000)
            {
                DisplayMessage.ShowDialogMessage(0, "I3083", MessageType.Information);
            }
            // ExcelName has to be set before the path is built, because the template file name is
            // derived from it.
            this.ExcelName = "検査日履歴一覧.xlsx";
            this.SheetName = "検査日履歴一覧";

            // The template path is DataRoot + template90\ + template_ + ExcelName; here it
            // resolves to template_検査日履歴一覧.xlsx.
            string fname = PathService.DataRoot() + @"template90\" + "template_" + ExcelName;
            string path = PathService.Temp() + @"work\" + ExcelName;
            // Loads sheet 0 of the template into the active sheet. FrmSpClear runs after this so
            // that its grid line change applies to the sheet as loaded.
            this.Spread1.ActiveSheet.OpenExcel(fname, 0);
            FrmSpClear();

            // j is the sheet row for the next entry, starting at row 4. line is the number shown
            // in column 1, starting at 1.
            int j = 4;
            int line = 0;
            try
            {
                // Entries are written in list order; nothing is sorted here.
                foreach (PrintHistoryList h in HistoryList)
                {
                    line++;
                    // The running number goes in as text, so entry 1 shows the string 1.
                    this.Spread1.ActiveSheet.Cells[j, 1].Value = line.ToString();       // No
                    this.Spread1.ActiveSheet.Cells[j, 2].Value = h.日付;                // 日付
                    this.Spread1.ActiveSheet.Cells[j, 3].Value = h.患者名;              // 患者名
                    this.Spread1.ActiveSheet.Cells[j, 4].Value = h.入院外来;            // 入外
                    this.Spread1.ActiveSheet.Cells[j, 5].Value = h.主病名;              // 主病名
                    this.Spread1.ActiveSheet.Cells[j, 6].Value = h.加算非加算;          // 区分
                    this.Spread1.ActiveSheet.Cells[j, 7].Value = h.担当医師;            // 担当医師
                    this.Spread1.ActiveSheet.Cells[j, 8].Value = h.担当管理栄養士;      // 担当栄養士
                    j++;
                }
                // Copies the template range that starts at row 1003, column 1, to row j, which is
                // the first row after the data. With three entries, rows 4 to 6 hold data and the
                // copy lands on row 7.
                CelCopy(1003, 1, 1003, 9, j, 1);
                // A row count of j + 1 keeps the copied row and drops everything below it, row
                // 1003 of the template included. With three entries RowCount becomes 8.
                this.Spread1.ActiveSheet.RowCount = j + 1;

                return true;
            }
            catch
            {
                // Any exception while writing cells, copying the range or resizing the sheet ends
                // here.
                return false;
            }
        }
        #endregion

        #region 個人情報一覧

        /// <summary>
        /// Fills the one-page personal record from PersonalData and the facility name. Every
        /// ToString call needs its property to be non-null; a null one throws and the catch returns
        /// false. The template load happens before the try.
        /// </summary>
        public bool PrMake個人情報一覧(PrintPersonalData PersonalData, string Facility)
        {
            this.ExcelName = "個人情報一覧.xlsx";
            this.SheetName = "個人情報一覧";

            string fname = PathService.DataRoot() + @"template90\" + "template_" + ExcelName;
            string path = PathService.Temp() + @"work\" + ExcelName;
           
            this.Spread1.ActiveSheet.OpenExcel(fname, 0);
            FrmSpClear();
            try
            {
                // Guidance date formatted as yyyy年MM月dd日 text.
                this.Spread1.ActiveSheet.Cells[3, 7].Value = PersonalData.指導日付.ToString("yyyy年MM月dd日"); // 開始日時
                this.Spread1.ActiveSheet.Cells[4, 7].Value = PersonalData.指導回数.ToString();                // 指導回数
                this.Spread1.ActiveSheet.Cells[4, 11].Value = PersonalData.No;                              // No                
                this.Spread1.ActiveSheet.Cells[6, 7].Value = PersonalData.患者名.ToString();                // 患者名
                this.Spread1.ActiveSheet.Cells[7, 7].Value = PersonalData.ふりがな.ToString();              // ふりがな
                this.Spread1.ActiveSheet.Cells[8, 7].Value = PersonalData.性別.ToString();                  // 性別
                // An empty birth date leaves the cell as the template has it. A non-empty one must
                // parse with DateTime.Parse, or the method returns false, and it is stored as a
                // DateTime so the cell format decides how it looks.
                if (PersonalData.生年月日 != "")                                                            // 生年月日
                {
                    this.Spread1.ActiveSheet.Cells[9, 7].Value = DateTime.Parse(PersonalData.生年月日);
                }
                this.Spread1.ActiveSheet.Cells[8, 24].Value = PersonalData.職業.ToString();                 // 職業
                // 年齢 is tested for null first because ToString on a null value would throw.
                if (PersonalData.年齢 != null)
                {                                                                                           // 年齢
                    this.Spread1.ActiveSheet.Cells[9, 24].Value = PersonalData.年齢.ToString();
                }
                this.Spread1.ActiveSheet.Cells[11, 10].Value = PersonalData.担当医師.ToString();            // 担当医師
                this.Spread1.ActiveSheet.Cells[12, 10].Value = PersonalData.担当管理栄養士.ToString();      // 担当管理栄養士
                this.Spread1.ActiveSheet.Cells[13, 10].Value = PersonalData.主病名.ToString();              // 主病名
                this.Spread1.ActiveSheet.Cells[14, 10].Value = PersonalData.入院外来.ToString();            // 入院外来
                this.Spread1.ActiveSheet.Cells[15, 10].Value = PersonalData.既往歴.ToString();              // 既往歴
                this.Spread1.ActiveSheet.Cells[16, 10].Value = PersonalData.加算非加算.ToString();          // 加算非加算

                this.Spread1.ActiveSheet.Cells[18, 7].Value = PersonalData.PostNo.ToString();               // 郵便番号
                this.Spread1.ActiveSheet.Cells[19, 7].Value = PersonalData.Adr.ToString();                  // 住所
                this.Spread1.ActiveSheet.Cells[20, 7].Value = PersonalData.Tel.ToString();                  // 電話番号
                this.Spread1.ActiveSheet.Cells[21, 7].Value = PersonalData.Fax.ToString();                  // Fax番号
                this.Spread1.ActiveSheet.Cells[22, 7].Value = PersonalData.携帯番号.ToString();             // 携帯番号
                this.Spread1.ActiveSheet.Cells[23, 7].Value = PersonalData.メールアドレス.ToString();         // メールアドレス

                this.Spread1.ActiveSheet.Cells[4, 49].Value = PersonalData.エネルギー設定.ToString();        // エネルギー設定

                // Protein, fat and carbohydrate amounts get a g suffix and their ratios a %
                // suffix, so these cells hold text rather than numbers.
                this.Spread1.ActiveSheet.Cells[5, 57].Value = PersonalData.たんぱく質量.ToString() + "g";    // たんぱく質量
                this.Spread1.ActiveSheet.Cells[5, 62].Value = PersonalData.たんぱく質比.ToString() + "%";    // たんぱく質比
                this.Spread1.ActiveSheet.Cells[6, 57].Value = PersonalData.脂質量.ToString() + "g";          // 脂質量
                this.Spread1.ActiveSheet.Cells[6, 62].Value = PersonalData.脂質比.ToString() + "%";          // 脂質比
                this.Spread1.ActiveSheet.Cells[7, 57].Value = PersonalData.炭水化物量.ToString() + "g";      // 炭水化物量
                this.Spread1.ActiveSheet.Cells[7, 62].Value = PersonalData.炭水化物比.ToString() + "%";      // 炭水化物比
                this.Spread1.ActiveSheet.Cells[8, 57].Value = PersonalData.塩分.ToString() + "g";            // 塩分
                // Height, weight and BMI go in as the raw values, unlike the g and % cells above.
                this.Spread1.ActiveSheet.Cells[10, 43].Value = PersonalData.身長;                            // 身長
                this.Spread1.ActiveSheet.Cells[11, 43].Value = PersonalData.体重;                            // 体重
                this.Spread1.ActiveSheet.Cells[12, 43].Value = PersonalData.BMI値;                           // BMI値
                // buf collects the target BMI text. A stored non-zero BMI目標値 is used first,
                // formatted to one decimal such as 22.0. Otherwise NMService.CalcBmiAge gives a
                // value from the age. If neither applies, the cell gets an empty string.
                string buf = "";
                int age = 0;
                // 目標BMI
                if (PersonalData.BMI目標値 != 0)
                {
                    buf = PersonalData.BMI目標値.ToString("0.0");
                }
                // The age is worked out from the birth date's year, month and day and the guidance
                // date. It is computed whenever a birth date exists but is used only when no
                // stored target BMI was found.
                if (PersonalData.生年月日 != string.Empty)
                {
                    DateTime birthday = DateTime.Parse(PersonalData.生年月日);
                    age = PersonalRecord.IntCalcAge(birthday.Year.ToString(), birthday.Month.ToString(), birthday.Day.ToString(), PersonalData.指導日付);
                    // An age of 0 or less yields no age-based target, and buf stays empty.
                    if (buf.Length == 0 && age > 0)
                    {
                        buf = NMService.CalcBmiAge(age);
                    }
                }
                this.Spread1.ActiveSheet.Cells[13, 43].Value = buf;                           // 目標BMI
                this.Spread1.ActiveSheet.Cells[10, 55].Value = PersonalData.標準体重;        // 標準体重
                this.Spread1.ActiveSheet.Cells[11, 55].Value = PersonalData.肥満度;           // 肥満度
                this.Spread1.ActiveSheet.Cells[12, 55].Value = PersonalData.労作.ToString();  // 労作

                this.Spread1.ActiveSheet.Cells[10, 69].Value = PersonalData.食品アレルギー.ToString();   // 食品アレルギー
                this.Spread1.ActiveSheet.Cells[11, 69].Value = PersonalData.家族構成.ToString();         // 家族構成
                this.Spread1.ActiveSheet.Cells[12, 69].Value = PersonalData.料理担当.ToString();         // 料理担当

                this.Spread1.ActiveSheet.Cells[16, 37].Value = PersonalData.投薬.ToString();             // 投薬
                this.Spread1.ActiveSheet.Cells[16, 53].Value = PersonalData.合併症.ToString();           // 合併症

                // 家族歴
                this.Spread1.ActiveSheet.Cells[16, 68].Value = PersonalData.家族歴01.ToString();
                this.Spread1.ActiveSheet.Cells[17, 68].Value = PersonalData.家族歴02.ToString();
                this.Spread1.ActiveSheet.Cells[18, 68].Value = PersonalData.家族歴03.ToString();
                this.Spread1.ActiveSheet.Cells[19, 68].Value = PersonalData.家族歴04.ToString();
                this.Spread1.ActiveSheet.Cells[20, 68].Value = PersonalData.家族歴05.ToString();
                this.Spread1.ActiveSheet.Cells[21, 68].Value = PersonalData.家族歴06.ToString();
                this.Spread1.ActiveSheet.Cells[22, 68].Value = PersonalData.家族歴07.ToString();
                this.Spread1.ActiveSheet.Cells[23, 68].Value = PersonalData.家族歴08.ToString();

                // The SUBJECT, OBJECT and Bikou texts fill three areas of row 26 that start at
                // columns 1, 26 and 52.
                this.Spread1.ActiveSheet.Cells[26, 1].Value = PersonalData.SUBJECT.ToString();          // SUBJECT
                this.Spread1.ActiveSheet.Cells[26, 26].Value = PersonalData.OBJECT.ToString();         // OBJECT
                this.Spread1.ActiveSheet.Cells[26, 52].Value = PersonalData.Bikou.ToString();           // その他

                // Facility name at row 34, column 1.
                this.Spread1.ActiveSheet.Cells[34, 1].Value = Facility;         // 施設名

                string sFile = PersonalData.写真ファイル名.ToString();      // 写真ファイル名

                // A name without a drive part such as C:\ after the first character is taken as
                // relative to PathService.ImageRoot(). For example, photo.jpg becomes ImageRoot()
                // + photo.jpg, while C:\img\photo.jpg, with :\ at index 1, is kept as given.
                if (!(sFile.IndexOf(":\\") > 0))
                {
                    sFile = PathService.ImageRoot() + sFile;
                }

                // FileInfo rejects a malformed path by throwing, which sends the method to the
                // catch and a false result.
                FileInfo f = new System.IO.FileInfo(sFile);

                return true;
            }
            catch
            {
                // Any exception in the cell writes, the birth date parse, the age calculation or
                // the path handling returns false.
                return false;
            }
        }
        #endregion

        #region 摂取献立記録

        /// <summary>
        /// Fills one sheet per recorded day plus a summary sheet. r_listMenuDs holds a DataSet and
        /// r_listMenuData a OneDayMenuData for each day, in the same order. Each day sheet gets the
        /// menu text in two blocks side by side and a nutrient table per meal. Sheet 5 gets totals
        /// averaged over the days and per-meal energy for a chart.
        /// </summary>
        public bool PrMake摂取献立記録(ArrayList r_listMenuDs, ArrayList r_listMenuData, PrintPersonalData 個人情報データ)
        {
            this.ExcelName = "一日摂取献立記録.xlsx";
            this.SheetName = "摂取記録平均";

            string fname = PathService.DataRoot() + @"template90\" + "template_" + ExcelName;
            string path = PathService.Temp() + @"work\" + ExcelName;
            // Opens the template workbook with the sheet name as the second argument. The loop
            // below then addresses sheets by index: sheets 0 to 4 are the days and sheet 5 is the
            // summary.
            this.Spread1.OpenExcel(fname, this.SheetName);
            FrmSpClear();
            try
            {

                // BufLine is the 200 x 60 text grid for the menu lines and HyouLine the 30 x 60
                // grid for the nutrient table. Row 0 and column 0 of both are never copied to the
                // sheet.
                string[,] BufLine = new string[200, 60];
                string[,] HyouLine = new string[30, 60];
                // TempData holds energy per day (first index) and per meal (second index, with 4
                // being the day total). Its five rows cap the method at five days. A sixth day
                // throws inside the try, so the method returns false.
                double[,] TempData = new double[5, 5];
                int i;
                int OutRow;
                int OutRowMax = 1;

                int CellRow;
                int NoOfPersons;

                // wRate scales ingredient quantities down to one person before their nutrients are
                // summed.
                double wRate = 1;

                // Row labels for the nutrient table. Index 0 is blank, 1 to 4 are the four meal
                // times from NMService.isTimeZone, and 5 is the total.
                string[] strTimeZone = { "", NMService.isTimeZone[0].TimeName,
                                             NMService.isTimeZone[1].TimeName,
                                             NMService.isTimeZone[2].TimeName,
                                             NMService.isTimeZone[3].TimeName,
                                             "合計"};

                // These strings are filled by GetVariousRate for each meal and for the total.
                // RatioSFA, RatioMFA, RatioPFA and RatioN6N3 go into the table, and those four
                // together with ProteinRate, FatRate and Pate feed the cross-day sums.
                string Rate01 = "";
                string Rate02 = "";
                string Rate03 = "";
                string RatioSFA = "";           //
                string RatioMFA = "";           // 成分比
                string RatioPFA = "";           //
                string Rate07 = "";
                string ProteinRate = "";        //
                string FatRate = "";            // 栄養素構成比
                string Pate = "";               //
                string Rate11 = "";
                string RatioN6N3 = "";          // n-6/n-3比
                string Rate13 = "";
                string Rate14 = "";

                DataTable dtlmyfood = new DataTable();
                DataTable dt朝 = new DataTable();
                DataTable dt昼 = new DataTable();
                DataTable dt夕 = new DataTable();
                DataTable dt間食 = new DataTable(); 
                OneDayMenuData MenuData = new OneDayMenuData();

                DataSet ds = new DataSet();
                // tmpDayOfTimeZone adds up each day's total over all days. Divided by the day
                // count, it gives the averages written on the summary sheet.
                FoodIngredientTomato tmpDayOfTimeZone = new FoodIngredientTomato();

                // Cross-day sums of the P/F/C energy ratios and of the S, M, P and n-6/n-3 ratios,
                // so they can be averaged the same way as the nutrients.
                double AllPf = 0;
                double AllFf = 0;
                double AllPats = 0;
                double AllRatioSFA = 0;
                double AllRatioMFA = 0;
                double AllRatioPFA = 0;
                double AllRatioN6N3 = 0;


                //１回目から、表示スプレッド数までループ
                for (int TimeDayCount = 1; TimeDayCount <= r_listMenuDs.Count; TimeDayCount++)
                {
                    // Day n is drawn on sheet n - 1.
                    Spread1.ActiveSheetIndex = TimeDayCount - 1;
                    // Fresh grids for every day, so that text from the previous day is not copied
                    // onto this day's sheet.
                    BufLine = new string[200, 60];
                    HyouLine = new string[30, 60];

                    //DataSetの献立に関わるパラメーターを取得
                    MenuData = (OneDayMenuData)r_listMenuData[TimeDayCount - 1];

                    //献立名称を展開
                    Spread1.ActiveSheet.Cells[1, 0].Value = MenuData.MenuName.ToString();

                    NoOfPersons = MenuData.NoOfPersons;
                    //食数 ＝　0を返さない。
                    if (NoOfPersons > 1)
                    {
                        // Four persons give wRate 0.25, so 120 g of an ingredient counts as 30 g.
                        // Zero or one person keeps a factor of 1, which also avoids dividing by
                        // zero.
                        wRate = 1d / NoOfPersons;
                    }
                    else
                    {
                        wRate = 1;
                    }

                    ds = new DataSet();
                    dtlmyfood = new DataTable();
                    dt朝 = new DataTable();
                    dt昼 = new DataTable();
                    dt夕 = new DataTable();
                    dt間食 = new DataTable();

                    // Table 0 is read into dtlmyfood, and tables 1 to 4 are the four meals in
                    // isTimeZone order. These are the same indexes ItemMaterialMasterTime uses
                    // when it reads a meal by number.
                    ds = (DataSet)r_listMenuDs[TimeDayCount - 1];
                    dtlmyfood = ds.Tables[0];
                    dt朝 = ds.Tables[1];
                    dt昼 = ds.Tables[2];
                    dt夕 = ds.Tables[3];
                    dt間食 = ds.Tables[4];


                    // Runs before the layout, so the 200-row check in Make_KondateHyouTable_Upper
                    // and the nutrient sums both see the compacted tables.
                    Make_KondateTable(ref dt朝);     // 朝の献立のデーターテーブルの行の文字が無い最終行以下を削除します。
                    Make_KondateTable(ref dt昼);     // 昼の献立のデーターテーブルの行の文字が無い最終行以下を削除します。
                    Make_KondateTable(ref dt夕);     // 夕の献立のデーターテーブルの行の文字が無い最終行以下を削除します。
                    Make_KondateTable(ref dt間食);     // おやつの献立のデーターテーブルの行の文字が無い最終行以下を削除します。


                    #region --------朝の献立--------------
                    // OutRow is the next free grid row, shared by the two meals of one block.
                    // CellRow is passed as the block's column offset, which is 1 for the first
                    // block.
                    OutRow = 1;
                    CellRow = 1;

                    //-----------献立の左上　朝と昼
                    bool blnSusses = Make_KondateHyouTable_Upper(NMService.isTimeZone[0].TimeName, dt朝, 1, ref OutRow, CellRow, BufLine);
                    if (!blnSusses)
                    {
                        return false;
                    }

                    blnSusses = Make_KondateHyouTable_Upper(NMService.isTimeZone[1].TimeName, dt昼, 1, ref OutRow, CellRow, BufLine);
                    if (!blnSusses)
                    {
                        return false;
                    }

                    //　OutRow比較用に保存
                    OutRowMax = OutRow;


                    //-----------献立の左下 夕と間食
                    OutRow = 1;
                    // The second block starts again at row 1 but at column offset 28. Dinner and
                    // snacks therefore sit beside breakfast and lunch in the grid, in the same
                    // rows.
                    CellRow = 28;
                    blnSusses = Make_KondateHyouTable_Upper(NMService.isTimeZone[2].TimeName, dt夕, 1, ref OutRow, CellRow, BufLine);
                    if (!blnSusses)
                    {
                        return false;
                    }

                    // Snacks continue below dinner in the second block, using the OutRow left by
                    // the dinner call.
                    blnSusses = Make_KondateHyouTable_Upper(NMService.isTimeZone[3].TimeName, dt間食, 1, ref OutRow, CellRow, BufLine);
                    if (!blnSusses)
                    {
                        return false;
                    }

                    //----- 上下で比較して高いのを記憶。
                    if (OutRow > OutRowMax)
                    {
                        // OutRowMax is the deeper of the two blocks; for example 30 against 42
                        // keeps 42. The remarks cell and the row cut further down are both placed
                        // from it.
                        OutRowMax = OutRow;
                    }
                    #endregion --------朝の献立--------------

                    #region  予定献立

                    // Running nutrient totals for the day. The results of each meal are added into
                    // them while i goes from 1 to 4.
                    FoodIngredientFatty tmpfatty = new FoodIngredientFatty();    // 保存時の栄養素の計算をする
                    FoodIngredientTomato tmpfood = new FoodIngredientTomato();
                    FoodIngredientCar tmpx = new FoodIngredientCar();

                    // i = 1 to 4 are the meals, read from DataSet table i, and i = 5 is the day
                    // total.
                    for (i = 1; i <= 5; i++)
                    {
                        int SyokujiCount = 0;

                        FoodIngredientFatty atmpfatty = new FoodIngredientFatty();    // 保存時の栄養素の計算をする
                        FoodIngredientTomato atmpfood = new FoodIngredientTomato();
                        FoodIngredientCar atmpx = new FoodIngredientCar();

                        // For a meal, the ingredient list is scaled by wRate and summed into the
                        // atmp objects, which are then added into the running day totals.
                        if (i != 5)
                        {
                            //朝昼夜の食事明細から食材品目情報を展開
                            List<OneItemMenuMeterialMaster> MenuMater = ItemMaterialMasterTime(i, ds, wRate);

                            //栄養成分の合計を求める
                            FoodIngredientManager.GetItems(MenuMater, 1, ref atmpfood, ref atmpfatty, ref atmpx);

                            //同じ分類の食材の栄養素を積算する
                            FoodIngredientFattyManager.Sum(tmpfatty, atmpfatty);

                            //同じ分類の食材の栄養素を積算する
                            FoodIngredientTomatoManager.Sum(tmpfood, atmpfood);

                            //同じ分類の食材の栄養素を積算する
                            FoodIngredientCarManager.Sum(tmpx, atmpx);
                        }
                        else
                        {
                            // For the total row, the atmp variables point at the running totals
                            // themselves, so the same code below writes the day total.
                            atmpfatty = tmpfatty;

                            atmpfood = tmpfood;

                            atmpx = tmpx;
                        }


                        // Derives the ratio strings from this meal's sums or, when i is 5, from
                        // the day's sums.
                        FoodIngredientTomatoManager.GetVariousRate(atmpfood, atmpfatty,
                            ref Rate01, ref Rate02, ref Rate03,
                            ref RatioSFA, ref RatioMFA, ref RatioPFA, ref Rate07,
                            ref ProteinRate, ref FatRate, ref Pate,
                            ref Rate11, ref RatioN6N3, ref Rate13, ref Rate14);

                        // Table rows 7 to 11 hold the four meals and the total; they end up on
                        // sheet rows 201 to 205.
                        CellRow = 6 + i;

                        // Each nutrient has a fixed template column. The values go in as the text
                        // from ToString, with no rounding here.
                        HyouLine[CellRow, 1] = strTimeZone[i];                                     // 食事区分
                        HyouLine[CellRow, 7] = atmpfood.Calorie.ToString();                        // エネルギー
                        HyouLine[CellRow, 10] = atmpfood.Protein.ToString();                        // たんぱく質
                        HyouLine[CellRow, 13] = atmpfood.Fat.ToString();                           // 脂質
                        HyouLine[CellRow, 16] = atmpfood.Carbohydrate.ToString();                   // 炭水化物
                        HyouLine[CellRow, 19] = atmpfood.Calcium.ToString();                        // カルシウム
                        HyouLine[CellRow, 22] = atmpfood.Iron.ToString();                           // 鉄
                        HyouLine[CellRow, 25] = atmpfood.RetinolEquivalance.ToString();             // レチノール当量
                        HyouLine[CellRow, 27] = atmpfood.VitaminB1.ToString();                      // ビタミンB1
                        HyouLine[CellRow, 30] = atmpfood.VitaminB2.ToString();                      // ビタミンB2
                        HyouLine[CellRow, 33] = atmpfood.VitaminC.ToString();                       // ビタミンC
                        HyouLine[CellRow, 36] = atmpfood.Cholestrol.ToString();                     // コレステロール
                        HyouLine[CellRow, 39] = atmpx.DietaryFiberGross.ToString();                 // 食物繊維
                        HyouLine[CellRow, 42] = atmpfood.SaltSuitableQuantity.ToString();           // 食塩相当量

                        HyouLine[CellRow, 45] = RatioSFA;                                           // S
                        HyouLine[CellRow, 48] = RatioMFA;                                           // M
                        HyouLine[CellRow, 51] = RatioPFA;                                           // P
                        HyouLine[CellRow, 53] = RatioN6N3;                                          // n-6/n-3比

                        // Energy per day and meal for the summary chart; the index i - 1 puts the
                        // day total at position 4.
                        TempData[TimeDayCount - 1, i - 1] = atmpfood.Calorie;

                        SyokujiCount = SyokujiCount + 1;                             //割る数


                        //合計の結果より
                        if (i == 5)
                        {
                            // Only the day total is added to the cross-day sums, so each meal
                            // counts exactly once.
                            tmpDayOfTimeZone.Calorie = tmpDayOfTimeZone.Calorie + atmpfood.Calorie;            // kcal  エネルギー
                            tmpDayOfTimeZone.Protein = tmpDayOfTimeZone.Protein + atmpfood.Protein;            // g  たんぱく質
                            tmpDayOfTimeZone.Fat = tmpDayOfTimeZone.Fat + atmpfood.Fat;                        // g  脂質
                            tmpDayOfTimeZone.Carbohydrate = tmpDayOfTimeZone.Carbohydrate + atmpfood.Carbohydrate;    // g  炭水化物

                            // The ratio strings are turned into numbers and summed so that the
                            // summary can show their mean over the days.
                            AllPf = AllPf + NMService.ConvertToDouble(ProteinRate);   // P
                            AllFf = AllFf + NMService.ConvertToDouble(FatRate);       // F
                            AllPats = AllPats + NMService.ConvertToDouble(Pate);      // C

                            tmpDayOfTimeZone.Sodium = tmpDayOfTimeZone.Sodium + atmpfood.Sodium;                // mg  ナトリウム
                            tmpDayOfTimeZone.Potassium = tmpDayOfTimeZone.Potassium + atmpfood.Potassium;            // mg  カリウム
                            tmpDayOfTimeZone.Calcium = tmpDayOfTimeZone.Calcium + atmpfood.Calcium;               // mg  カルシウム
                            tmpDayOfTimeZone.Magnesium = tmpDayOfTimeZone.Magnesium + atmpfood.Magnesium;            // mg  マグネシウム
                            tmpDayOfTimeZone.Phosphorus = tmpDayOfTimeZone.Phosphorus + atmpfood.Phosphorus;            // mg  リン
                            tmpDayOfTimeZone.Iron = tmpDayOfTimeZone.Iron + atmpfood.Iron;                      // mg  鉄
                            tmpDayOfTimeZone.Zinc = tmpDayOfTimeZone.Zinc + atmpfood.Zinc;                      // mg  亜鉛
                            tmpDayOfTimeZone.Copper = tmpDayOfTimeZone.Copper + atmpfood.Copper;                  // mg  銅
                            tmpDayOfTimeZone.Manganese = tmpDayOfTimeZone.Manganese + atmpfood.Manganese;            // mg  マンガン

                            tmpDayOfTimeZone.Retinol = tmpDayOfTimeZone.Retinol + atmpfood.Retinol;               // μg  レチノール
                            tmpDayOfTimeZone.BetaCarotinEquivalence = tmpDayOfTimeZone.BetaCarotinEquivalence + atmpfood.BetaCarotinEquivalence;    // μg  βカロテン当量
                            tmpDayOfTimeZone.RetinolEquivalance = tmpDayOfTimeZone.RetinolEquivalance + atmpfood.RetinolEquivalance;      // μg  レチノール当量
                            tmpDayOfTimeZone.VitaminD = tmpDayOfTimeZone.VitaminD + atmpfood.VitaminD;              // μg  ビタミンD
                            tmpDayOfTimeZone.VitaminE = tmpDayOfTimeZone.VitaminE + atmpfood.VitaminE;              // mg  ビタミンE
                            tmpDayOfTimeZone.VitaminK = tmpDayOfTimeZone.VitaminK + atmpfood.VitaminK;              // μg  ビタミンK
                            tmpDayOfTimeZone.VitaminB1 = tmpDayOfTimeZone.VitaminB1 + atmpfood.VitaminB1;             // mg  ビタミンB1
                            tmpDayOfTimeZone.VitaminB2 = tmpDayOfTimeZone.VitaminB2 + atmpfood.VitaminB2;             // mg  ビタミンB2
                            tmpDayOfTimeZone.Niacin = tmpDayOfTimeZone.Niacin + atmpfood.Niacin;                  // mg  ナイアシン
                            tmpDayOfTimeZone.NiacinEquivalent = tmpDayOfTimeZone.NiacinEquivalent + atmpfood.NiacinEquivalent;       // mg  ナイアシン当量
                            tmpDayOfTimeZone.VitaminB6 = tmpDayOfTimeZone.VitaminB6 + atmpfood.VitaminB6;             // mg  ビタミンB6
                            tmpDayOfTimeZone.VitaminB12 = tmpDayOfTimeZone.VitaminB12 + atmpfood.VitaminB12;            // μg  ビタミンB12
                            tmpDayOfTimeZone.FolicAcid = tmpDayOfTimeZone.FolicAcid + atmpfood.FolicAcid;             // μg  葉酸
                            tmpDayOfTimeZone.PantothenicAcid = tmpDayOfTimeZone.PantothenicAcid + atmpfood.PantothenicAcid;      // mg  パントテン酸
                            tmpDayOfTimeZone.VitaminC = tmpDayOfTimeZone.VitaminC + atmpfood.VitaminC;              // mg  ビタミンC

                            AllRatioSFA = AllRatioSFA + NMService.ConvertToDouble(RatioSFA);      // 飽和脂肪酸
                            AllRatioMFA = AllRatioMFA + NMService.ConvertToDouble(RatioMFA);      // 一価不飽和脂肪酸
                            AllRatioPFA = AllRatioPFA + NMService.ConvertToDouble(RatioPFA);      // 多価不飽和脂肪酸
                            AllRatioN6N3 = AllRatioN6N3 + NMService.ConvertToDouble(RatioN6N3);   // n-6/n-3比

                            tmpDayOfTimeZone.Cholestrol = tmpDayOfTimeZone.Cholestrol + atmpfood.Cholestrol;          // mg  コレステロール
                            tmpDayOfTimeZone.DietaryFiberGross = tmpDayOfTimeZone.DietaryFiberGross + atmpx.DietaryFiberGross;      // g  食物繊維総量

                            tmpDayOfTimeZone.SaltSuitableQuantity = tmpDayOfTimeZone.SaltSuitableQuantity + atmpfood.SaltSuitableQuantity;  // g  食塩相当量
                        }

                    }

                    #endregion 予定献立

                    // Copies every non-blank grid cell. Grid cell (Ln, FooNo) goes to sheet cell
                    // (Ln + 1, FooNo - 1), so the first heading at grid (1, 1) lands at sheet (2,
                    // 0). Blank cells are skipped, so the template content in those positions
                    // stays.
                    for (int Ln = 1; Ln < BufLine.GetLength(0); Ln++)
                    {
                        for (int FooNo = 1; FooNo < BufLine.GetLength(1); FooNo++)
                        {
                            if (BufLine[Ln, FooNo] != null)
                            {
                                string s1 = BufLine[Ln, FooNo];
                                if (s1.Trim() != "")
                                {
                                    // Because the block offsets are 1 and 28, the menu text ends
                                    // up in sheet columns 0 to 25 and 27 to 52.
                                    this.Spread1.ActiveSheet.Cells[Ln + 1, FooNo - 1].Value = BufLine[Ln, FooNo];
                                }
                            }
                        }
                    }

                    // The remarks go three rows below the deepest menu line; with OutRowMax 42
                    // that is row 45.
                    this.Spread1.ActiveSheet.Cells[OutRowMax + 3, 0].Value = MenuData.Remarks;                       // 留意点事項

                    //解析結果はOutRowMaxより　下段に行くので、別途行を用意します。

                    int HyouStaRow = 195;

                    // HyouStaRow starts at 195 and rises once per grid row from 1, so grid row Ln
                    // lands on sheet row 194 + Ln.
                    for (int Ln = 1; Ln < HyouLine.GetLength(0); Ln++)
                    {
                        for (int FooNo = 1; FooNo < HyouLine.GetLength(1); FooNo++)
                        {
                            if (HyouLine[Ln, FooNo] != null)
                            {

                                string s1 = HyouLine[Ln, FooNo];
                                if (s1.Trim() != "")
                                {

                                    this.Spread1.ActiveSheet.Cells[HyouStaRow, FooNo - 1].Value = HyouLine[Ln, FooNo];

                                }

                            }
                        }
                        // The row advances even for an empty grid row, which keeps the mapping
                        // from grid row to sheet row fixed.
                        HyouStaRow = HyouStaRow + 1;
                    }


                    // Deletes the unused part of the 200-row menu area starting at row OutRowMax +
                    // 4, which pulls the nutrient table written at rows 201 to 205 up under the
                    // menu. With OutRowMax 42 the count is 200 - 46 = 154 rows, so the table moves
                    // to rows 47 to 51. The RemoveRows must come after both grids are copied,
                    // because the HyouLine row positions assume the full 200-row area.
                    if (200 - (OutRowMax + 4) > 0)
                        this.Spread1.ActiveSheet.RemoveRows(OutRowMax + 4, 200 - (OutRowMax + 4));


                }

                #region  解析表
                // Sheet 5 receives the averages over all days.
                Spread1.ActiveSheetIndex = 5;

                // Header text for the summary. Replace removes 性 from the sex, so 男性 shows as 男.
                this.Spread1.ActiveSheet.Cells[2, 20].Value = 個人情報データ.患者名 + "様  (" + 個人情報データ.性別.Replace("性", "") + "：" + 個人情報データ.年齢 + "歳) 病名：" + 個人情報データ.主病名;


                string[,] arrData = new string[36, 1];
                // Each value is the cross-day sum divided by the number of days and rounded to one
                // place. Energy totals of 1800, 2000 and 2200 over three days give 2000.
                arrData[0, 0] = (MathService.Round(tmpDayOfTimeZone.Calorie / r_listMenuDs.Count, 1)).ToString();           // kcal  エネルギー
                arrData[1, 0] = (MathService.Round(tmpDayOfTimeZone.Protein / r_listMenuDs.Count, 1)).ToString();           // g  たんぱく質
                arrData[2, 0] = (MathService.Round(tmpDayOfTimeZone.Fat / r_listMenuDs.Count, 1)).ToString();               // g  脂質
                arrData[3, 0] = (MathService.Round(tmpDayOfTimeZone.Carbohydrate / r_listMenuDs.Count, 1)).ToString();      // g  炭水化物

                // Mean P, F and C energy ratios, each written with a % sign.
                arrData[4, 0] = (MathService.Round(AllPf / r_listMenuDs.Count, 1)).ToString() + "%";         // PFCバランス
                arrData[5, 0] = (MathService.Round(AllFf / r_listMenuDs.Count, 1)).ToString() + "%";
                arrData[6, 0] = (MathService.Round(AllPats / r_listMenuDs.Count, 1)).ToString() + "%";

                arrData[7, 0] = (MathService.Round(tmpDayOfTimeZone.Sodium / r_listMenuDs.Count, 1)).ToString();             // mg  ナトリウム
                arrData[8, 0] = (MathService.Round(tmpDayOfTimeZone.Potassium / r_listMenuDs.Count, 1)).ToString();          // mg  カリウム
                arrData[9, 0] = (MathService.Round(tmpDayOfTimeZone.Calcium / r_listMenuDs.Count, 1)).ToString();             // mg  カルシウム
                arrData[10, 0] = (MathService.Round(tmpDayOfTimeZone.Magnesium / r_listMenuDs.Count, 1)).ToString();           // mg  マグネシウム
                arrData[11, 0] = (MathService.Round(tmpDayOfTimeZone.Phosphorus / r_listMenuDs.Count, 1)).ToString();          // mg  リン
                arrData[12, 0] = (MathService.Round(tmpDayOfTimeZone.Iron / r_listMenuDs.Count, 1)).ToString();                // mg  鉄
                arrData[13, 0] = (MathService.Round(tmpDayOfTimeZone.Zinc / r_listMenuDs.Count, 1)).ToString();                // mg  亜鉛
                arrData[14, 0] = (MathService.Round(tmpDayOfTimeZone.Copper / r_listMenuDs.Count, 1)).ToString();             // mg  銅
                arrData[15, 0] = (MathService.Round(tmpDayOfTimeZone.Manganese / r_listMenuDs.Count, 1)).ToString();           // mg  マンガン

                arrData[16, 0] = (MathService.Round(tmpDayOfTimeZone.Retinol / r_listMenuDs.Count, 1)).ToString();             // μg  レチノール
                arrData[17, 0] = (MathService.Round(tmpDayOfTimeZone.BetaCarotinEquivalence / r_listMenuDs.Count, 1)).ToString(); 
                arrData[18, 0] = (MathService.Round(tmpDayOfTimeZone.RetinolEquivalance / r_listMenuDs.Count, 1)).ToString();     // μg  レチノール当量
                arrData[19, 0] = (MathService.Round(tmpDayOfTimeZone.VitaminD / r_listMenuDs.Count, 1)).ToString();              // μg  ビタミンD
                arrData[20, 0] = (MathService.Round(tmpDayOfTimeZone.VitaminE / r_listMenuDs.Count, 1)).ToString();              // mg  ビタミンE
                arrData[21, 0] = (MathService.Round(tmpDayOfTimeZone.VitaminK / r_listMenuDs.Count, 1)).ToString();              // μg  ビタミンK
                arrData[22, 0] = (MathService.Round(tmpDayOfTimeZone.VitaminB1 / r_listMenuDs.Count, 1)).ToString();             // mg  ビタミンB1
                arrData[23, 0] = (MathService.Round(tmpDayOfTimeZone.VitaminB2 / r_listMenuDs.Count, 1)).ToString();             // mg  ビタミンB2
                arrData[24, 0] = (MathService.Round(tmpDayOfTimeZone.Niacin / r_listMenuDs.Count, 1)).ToString();                // mg  ナイアシン
                arrData[25, 0] = (MathService.Round(tmpDayOfTimeZone.NiacinEquivalent / r_listMenuDs.Count, 1)).ToString();      // mg  ナイアシン当量
                arrData[26, 0] = (MathService.Round(tmpDayOfTimeZone.VitaminB6 / r_listMenuDs.Count, 1)).ToString();             // mg  ビタミンB6
                arrData[27, 0] = (MathService.Round(tmpDayOfTimeZone.VitaminB12 / r_listMenuDs.Count, 1)).ToString();            // μg  ビタミンB12
                arrData[28, 0] = (MathService.Round(tmpDayOfTimeZone.FolicAcid / r_listMenuDs.Count, 1)).ToString();             // μg  葉酸
                arrData[29, 0] = (MathService.Round(tmpDayOfTimeZone.PantothenicAcid / r_listMenuDs.Count, 1)).ToString();      // mg  パントテン酸
                arrData[30, 0] = (MathService.Round(tmpDayOfTimeZone.VitaminC / r_listMenuDs.Count, 1)).ToString();              // mg  ビタミンC
                // The mean S, M and P ratios are joined with full-width colons into one text.
                arrData[31, 0] = (MathService.Round(AllRatioSFA / r_listMenuDs.Count, 1)).ToString() + "：" + (MathService.Round(AllRatioMFA / r_listMenuDs.Count, 1)).ToString() + "：" + (MathService.Round(AllRatioPFA / r_listMenuDs.Count, 1)).ToString();          //SFA：MFA：PFA
                arrData[32, 0] = (MathService.Round(AllRatioN6N3 / r_listMenuDs.Count, 1)).ToString();                          // n-6/n-3比
                arrData[33, 0] = (MathService.Round(tmpDayOfTimeZone.Cholestrol / r_listMenuDs.Count, 1)).ToString();           // mg  コレステロール
                arrData[34, 0] = (MathService.Round(tmpDayOfTimeZone.DietaryFiberGross / r_listMenuDs.Count, 1)).ToString();    // g  食物繊維総量
                arrData[35, 0] = (MathService.Round(tmpDayOfTimeZone.SaltSuitableQuantity / r_listMenuDs.Count, 1)).ToString();  // g  食塩相当量

                // The 36 values fill rows 4 to 39 of column 2 in this fixed order.
                for (int k = 0; k <= arrData.GetUpperBound(0); k++)
                {
                    this.Spread1.ActiveSheet.Cells[k + 4, 2].Value = arrData[k, 0];
                }
                // Per-meal energy for each day goes to row 30000 + the day index, columns 5 to 8.
                // The day total at TempData index 4 is not written.
                for (int k = 0; k < r_listMenuDs.Count; k++)
                {     // 食事区分別エネルギー
                    for (int kk = 0; kk < 4; kk++)
                    {
                        this.Spread1.ActiveSheet.Cells[30000 + k, 5 + kk].Value = TempData[k, kk];
                    }
                }
                // The formula text appends the day count to "3000": for three days it
                // reads AVERAGE(F30001:F30003).
                this.Spread1.ActiveSheet.Cells[30006, 5].Formula = "AVERAGE(F30001:F3000" + r_listMenuDs.Count + ")";
                this.Spread1.ActiveSheet.Cells[30006, 6].Formula = "AVERAGE(G30001:G3000" + r_listMenuDs.Count + ")";
                this.Spread1.ActiveSheet.Cells[30006, 7].Formula = "AVERAGE(H30001:H3000" + r_listMenuDs.Count + ")";
                this.Spread1.ActiveSheet.Cells[30006, 8].Formula = "AVERAGE(I30001:I3000" + r_listMenuDs.Count + ")";
                this.Spread1.ActiveSheet.Cells[30006, 9].Formula = "AVERAGE(J30001:J3000" + r_listMenuDs.Count + ")";


                #endregion

                return true;
            }
            catch
            {
                // Any exception, including the one from a sixth day or an unreadable quantity,
                // returns false. Whatever was already written stays in the control.
                return false;
            }
        }

        /// <summary>
        /// 献立表内で朝昼夜間食毎に加工の終了が一致していないので、そろえておく
        /// </summary>
        /// <param name="dt"></param>
        private bool Make_KondateTable(ref DataTable dt)
        {
            // 最終の明細は合計の行になるので対象外にしておく
            for (int ii = 0; ii < dt.Rows.Count - 3; ii++)
            {

                // Each pass compares row ii with the next row by FoodNumber. The bound Count - 3
                // is read again on every pass, so it shrinks as rows go, and the last three rows
                // are never the current row.
                DataRow drV = dt.Rows[ii];

                bool IMark = false;
                bool NMark = false;

                // A DBNull FoodNumber passes the null test but gives an empty string, so it counts
                // as blank.
                if (drV["FoodNumber"] != null)
                    if (drV["FoodNumber"].ToString().Trim().Length != 0)
                    {
                        IMark = true;
                    }


                drV = dt.Rows[ii + 1];

                if (drV["FoodNumber"] != null) 
                    if (drV["FoodNumber"].ToString().Trim().Length != 0)
                    {
                        NMark = true;
                    }

                // 現在行・次行とも入力なしなら削除
                if (IMark == false && NMark == false)
                {
                    // A row is deleted only when it and the row after it are both blank. A run of
                    // blank rows therefore shrinks to the single blank just before the next filled
                    // row: filled, blank, blank, blank, filled becomes filled, blank, filled.
                    dt.Rows[ii].Delete();
                    // Delete removes a row in the Added state from Rows at once. Stepping ii back
                    // makes the next pass check the row that moved into this index.
                    ii = ii - 1;
                }

            }


            // Always returns true; the callers do not read the result.
            return true;

        }


        ///<summary>
        /// 【食材項目品目】
        /// 食事明細行から品目番号と数量を展開
        /// </summary>
        /// <returns>食材項目品目明細</returns>
        private List<OneItemMenuMeterialMaster> ItemMaterialMasterTime(int timeID, DataSet ds, double wRate)
        {
            // Builds the ingredient list for meal timeID, which is also the index of that meal's
            // table in ds.
            List<OneItemMenuMeterialMaster> MenuMaster = new List<OneItemMenuMeterialMaster>();
            DataTable dt = null;

            dt = ds.Tables[timeID];

            // Row 0 of the meal table is never read.
            for (int i = 1; i < dt.Rows.Count; i++)
            {
                // Rows with a blank FoodNumber or the ITEM_MENU_NAME_STAR value are not taken as
                // ingredients and are skipped.
                if (Convert.ToString(dt.Rows[i]["FoodNumber"]) != "" &&
                    Convert.ToString(dt.Rows[i]["FoodNumber"]) != FoodMenuPlannerDayService.ITEM_MENU_NAME_STAR)
                {
                    OneItemMenuMeterialMaster outti = new OneItemMenuMeterialMaster();
                    outti.FoodNumber = Convert.ToString(dt.Rows[i]["FoodNumber"]);

                    double s1 = 0;
                    s1 = Convert.ToDouble(dt.Rows[i]["QuantityConsumed"]);
                    // The amount is scaled per person; for example 150 with wRate 0.5 gives 75.
                    outti.QuantityConsumed = s1 * wRate;

                    MenuMaster.Add(outti);
                }

            }

            return MenuMaster;

        }


        /// <summary>
        /// 一時食事献立を処理する
        /// </summary>
        /// <param name="MealTitle"></param>
        /// <param name="dt"></param>
        /// <param name="wRate"></param>
        /// <param name="OtRow"></param>
        /// <param name="OtCol"></param>
        /// <param name="OtBL"></param>
        private bool Make_KondateHyouTable_Upper(string MealTitle, DataTable dt, double wRate, ref int OtRow, int OtCol, string[,] OtBL)
        {
            // Writes one meal into the text grid OtBL from row OtRow, with OtCol as the column
            // offset; on return OtRow is the first free row, so the next meal follows straight on.
            // The last table row is never drawn because the loop stops at Count - 1. OtBL has 200
            // rows; a row that may not fit in them shows message I3084 and returns false, which
            // abandons the whole record.
            int i;
            // HeaderSw becomes true once the meal heading is written. A table whose only row is
            // the one the loop stops before writes nothing, not even the heading.
            bool HeaderSw = false;
            for (i = 0; i < dt.Rows.Count - 1; i++)
            {
                // Reserves room for the worst case of one item: an extra bracket row, the item row
                // and a unit row, plus one more row for the heading before the first item. Once
                // the heading is written, OtRow 197 passes (197 + 3 = 200) and OtRow 198 stops.
                if (OtRow + (HeaderSw ? 3 : 4) > 200)
                {
                    DisplayMessage.ShowDialogMessage(0, "I3084", MessageType.Information);

                    return false;
                }

                if (!HeaderSw)
                {
                    // The heading takes a row of its own in the block's first column.
                    OtBL[OtRow, OtCol] = "<< " + MealTitle + " >>";
                    HeaderSw = true;
                    OtRow = OtRow + 1;
                }

                DataRow mydr;
                mydr = dt.Rows[i];

                // Column 3 is cast to string. A DBNull or other non-string value throws, and the
                // caller's catch returns false.
                string s1 = (string)mydr[3];

                // A ★ row puts column 4 one column in and does not move OtRow. The next item is
                // therefore written on the same grid row, to the right.
                if (s1.Trim() == "★")
                {

                    OtBL[OtRow, OtCol + 1] = (string)mydr[4];
                }
                else
                {

                    s1 = (string)mydr[8];
                    // A ┓ mark writes column 9 on a row of its own in the mark column and moves
                    // down one row. The mark in the DataRow itself is changed to ┏, so the
                    // caller's DataSet keeps the new mark afterwards.
                    if (s1.Trim() == "┓")
                    {
                        OtBL[OtRow, OtCol + 12] = (string)mydr[9];
                        OtRow = OtRow + 1;
                        mydr[8] = "┏";
                    }

                    // ┛ is likewise rewritten to ┗ in the DataRow before it is printed.
                    if ((string)mydr[8] == "┛")
                    {
                        mydr[8] = "┗";
                    }

                    // The mark goes at offset 12, and the item text from column 4 goes at offset
                    // 13.
                    OtBL[OtRow, OtCol + 12] = (string)mydr[8];
                    OtBL[OtRow, OtCol + 13] = (string)mydr[4];

                    s1 = (string)mydr[5];

                    double dblPut;
                    // Column 5 is parsed with the invariant culture. Only a number is printed: it
                    // is multiplied by wRate, rounded to two places and written with a g column
                    // beside it, so 120 with a factor of 1 gives 120.00. On a failed parse dblPut
                    // is 0 and no amount is written.
                    if (double.TryParse(s1, System.Globalization.NumberStyles.Any,
                        System.Globalization.NumberFormatInfo.InvariantInfo,
                        out dblPut))
                    {
                        dblPut = MathService.Round(dblPut * wRate, 2);
                        OtBL[OtRow, OtCol + 24] = dblPut.ToString("0.00");
                        OtBL[OtRow, OtCol + 25] = "g";
                    }

                    OtRow = OtRow + 1;

                    // When isSunitDsp is on and a standard unit is found for this food and amount,
                    // it is printed on an extra row under the amount column. An amount that did
                    // not parse is looked up as 0.
                    if (NMService.isSunitDsp)
                    {
                        FoodStandardUnit r_ctrFoodStandardUnit = FoodStandardUnitManager.GetItem((string)mydr["FoodNumber"], dblPut);

                        if (r_ctrFoodStandardUnit != null)
                        {
                            OtBL[OtRow, OtCol + 24] = r_ctrFoodStandardUnit.PerUnit + " " + r_ctrFoodStandardUnit.DisplayUnit;
                            OtRow = OtRow + 1;
                        }
                    }

                }

            }

            // Reached only when every row fitted into the 200-row grid.
            return true;

        }

        #endregion

        #region 検査基準値一覧

        /// <summary>
        /// Lists reference values one entry per row from row 3: number, name, unit, lower and upper
        /// limit and comment in columns 1 to 6. The sheet ends right after the last entry.
        /// </summary>
        public bool PrMake検査基準値一覧(List<PrintKensaKijuntiList> KensaKijuntiLis)
        {
            int i = 0;
            int j = 0;
            this.ExcelName = "検査基準値一覧.xlsx";
            this.SheetName = "基準値一覧";

            try
            {

                string fname = PathService.DataRoot() + @"template90\" + "template_" + ExcelName;
                string path = PathService.Temp() + @"work\" + ExcelName;
                this.Spread1.ActiveSheet.OpenExcel(fname, 0);
                FrmSpClear();
                try
                {
                    foreach (PrintKensaKijuntiList k in KensaKijuntiLis)
                    {
                        j = i + 1;
                        // The row index is i + 3, so the first entry lands on row 3.
                        this.Spread1.ActiveSheet.Cells[i + 3, 1].Value = k.項目番号.ToString();         // 項目番号
                        this.Spread1.ActiveSheet.Cells[i + 3, 2].Value = k.項目名;                      // 項目名
                        this.Spread1.ActiveSheet.Cells[i + 3, 3].Value = k.単位;                        // 単位
                        this.Spread1.ActiveSheet.Cells[i + 3, 4].Value = k.基準値下限;                  // 基準値下限
                        this.Spread1.ActiveSheet.Cells[i + 3, 5].Value = k.基準値上限;                  // 基準値上限
                        this.Spread1.ActiveSheet.Cells[i + 3, 6].Value = k.コメント;                    // コメント
                        i++;
                    }
                    // A row count of i + 3 keeps rows 0 to i + 2. With 10 entries the data fills
                    // rows 3 to 12 and RowCount is 13.
                    this.Spread1.ActiveSheet.RowCount = i + 3;
                    return true;
                }
                catch
                {
                    // The inner catch covers writing the rows and returns false.
                    return false;
                }
            }
            catch (Exception ex)
            {
                // The outer catch covers building the path and opening the template, and shows the
                // exception text in a message box.
                MessageBox.Show(ex.Message);
                return true;
            }
        }
        #endregion

        #region 検査値統計一覧
        /// <summary>
        /// Builds the test-value statistics sheet. It writes a header line, then a table and radar
        /// chart for readings whose data kind is RaderChart, then per-item trend tables and chart
        /// data for rows whose kind is TokeiGraph. r_dtTokei is read through its DefaultView, and
        /// the RowFilter and Sort set here remain on that view afterwards.
        /// </summary>
        public bool PrMake検査値統計一覧(PrintPersonalData 個人情報データ, DataTable r_dtTokei, string str施設名, InspectionTokeiData 検査値統計)
        {
            string[,] arrTokei;
            string KeisenMei;
            double tmpMin = 0;
            double tmpMax = 0;
            double tmpVal = 0;
            double tmpN = 0;
            bool blnX = false;
            string grahName = "";
            string raderName = "";
            string[] arrKeisenDate;
            int i = 0;
            int j = 0;


            this.ExcelName = "検査値統計.xlsx";
            this.SheetName = "検査値一覧";

            string fname = PathService.DataRoot() + @"template90\" + "template_" + ExcelName;
            string path = PathService.Temp() + @"work\" + ExcelName;
            this.Spread1.ActiveSheet.OpenExcel(fname, 0);
            FrmSpClear();

            try
            {

                //検査日グラフタイトル
                string keisenDate = "検査日：";

                DataView Dview = r_dtTokei.DefaultView;
                //ヘッダ部
                arrTokei = new string[1, 15];
                // Header parts: element 0 is the patient line and element 14 the guidance date and
                // dietitian.
                arrTokei[0, 0] = "No. " + 個人情報データ.No + "  " + 個人情報データ.患者名 + "様  " + 個人情報データ.性別 + "  " + 個人情報データ.年齢 + "歳  身長 " + 個人情報データ.身長 + "cm  体重 " + 個人情報データ.体重 + "kg  標準体重 " + 個人情報データ.標準体重 + "kg  BMI " + 個人情報データ.BMI値;
                arrTokei[0, 14] = (個人情報データ.指導日付).ToString("yyyy年MM月dd日") + "  担当管理栄養士： " + 個人情報データ.担当管理栄養士;

                double[,] ArrTokeiNum;
                string[,] ArrKeisen;
                double[,] ArrKeisenNum;

                i = 0;
                //EXCELに書き出します
                for (int k = 2; k <= 2; k++)
                {
                    j = 0;
                    for (int n = 2; n <= 16; n++)
                    {
                        // Writes elements 0 to 14 to row 2, columns 1 to 15. The middle elements
                        // were never set and are null, so those cells are written as null.
                        this.Spread1.ActiveSheet.Cells[k, n - 1].Value = arrTokei[i, j];
                        j++;
                    }
                    i++;
                }

                // Bikou needs to be non-null, or ToString throws and the method returns false.
                this.Spread1.ActiveSheet.Cells[21, 2].Value = 検査値統計.Bikou.ToString();//その他

                //施設名
                Spread1.ActiveSheet.Cells[43, 15].Value = str施設名;

                //年間データ
                Dview.RowFilter = "データ区分 = " + (int)InspectionTokeiData.enumDataKbn.RaderChart;
                // The filter compares データ区分 with the integer value of the enum member.
                if (Dview.Count > 0)
                {
                    // One entry per reading in each array: the text (name, blank, unit), the
                    // numbers (lower limit, upper limit, reading) and the chart data (label;
                    // point, lower band, upper band).
                    arrTokei = new string[Dview.Count, 3];
                    ArrTokeiNum = new double[Dview.Count, 3];
                    ArrKeisen = new string[Dview.Count, 1];
                    ArrKeisenNum = new double[Dview.Count, 3];

                    // Sorting by date makes the first and last rows give the date range shown in
                    // the chart title.
                    Dview.Sort = "検査日";

                    keisenDate = "検査日：";
                    // The format has no 日 after dd, so each date ends with the day number.
                    keisenDate += string.Format("{0:yyyy年MM月dd}", Dview[0]["検査日"]);
                    keisenDate += "～";
                    keisenDate += string.Format("{0:yyyy年MM月dd}", Dview[Dview.Count - 1]["検査日"]);

                    using (InspectionTokeiDataManager ctrDataManager = new InspectionTokeiDataManager())
                    {
                        for (int rec = 0; rec < Dview.Count; rec++)
                        {
                            KeisenMei = Dview[rec]["検査項目名"].ToString().Trim();
                            tmpMin = NMService.ConvertToDouble(Dview[rec]["下限値"].ToString());
                            tmpMax = NMService.ConvertToDouble(Dview[rec]["上限値"].ToString());
                            tmpVal = NMService.ConvertToDouble(Dview[rec]["検査値"].ToString());
                            arrTokei[rec, 0] = KeisenMei;
                            arrTokei[rec, 1] = "";
                            arrTokei[rec, 2] = Dview[rec]["単位"].ToString();
                            ArrTokeiNum[rec, 0] = tmpMin;
                            ArrTokeiNum[rec, 1] = tmpMax;
                            ArrTokeiNum[rec, 2] = tmpVal;
                            // Maps the reading onto the chart scale given by the manager's
                            // CHART_LOW, CHART_HIGH and CHART_MAX. When blnX comes back true, the
                            // reading is drawn at 100 and its label gets a leading ★.
                            tmpN = ctrDataManager.CalcChartTokeiPoint(tmpMin, tmpMax, tmpVal, ctrDataManager.CHART_LOW, ctrDataManager.CHART_HIGH, ctrDataManager.CHART_MAX, ref blnX);
                            if (blnX == true)
                            {
                                tmpN = 100;
                            }
                            // Labels are shortened by CutString with a limit of 15 before the ★ is
                            // added, so the mark is not cut off.
                            KeisenMei = ctrDataManager.CutString(KeisenMei, 15);
                            if (blnX == true)
                            {
                                KeisenMei = "★" + KeisenMei;
                            }
                            ArrKeisen[rec, 0] = KeisenMei;
                            ArrKeisenNum[rec, 0] = tmpN;
                            // The lower and upper band values are the same for every reading,
                            // which gives two flat reference series in the chart data.
                            ArrKeisenNum[rec, 1] = ctrDataManager.CHART_LOW;
                            ArrKeisenNum[rec, 2] = ctrDataManager.CHART_HIGH;
                        }
                    }

                    //EXCELに書き出します
                    Spread1.ActiveSheet.Cells[4, 1].Value = keisenDate;


                    i = 0;
                    // Table rows start at row 6: reading r goes to row 6 + r, with its text in
                    // columns 2 to 4 and its numbers in columns 5 to 7.
                    for (int k = 6; k <= Dview.Count + 5; k++)
                    {
                        j = 0;
                        for (int n = 3; n <= 5; n++)
                        {
                            this.Spread1.ActiveSheet.Cells[k, n - 1].Value = arrTokei[i, j];
                            j++;
                        }
                        i++;
                    }

                    i = 0;
                    for (int k = 6; k <= Dview.Count + 5; k++)
                    {
                        j = 0;
                        for (int n = 6; n <= 8; n++)
                        {
                            this.Spread1.ActiveSheet.Cells[k, n - 1].Value = ArrTokeiNum[i, j];
                            j++;
                        }
                        i++;
                    }

                    i = 0;
                    // The radar chart data goes to rows 30000 + r: the label in column 2, then the
                    // point, lower band and upper band in columns 3 to 5.
                    for (int k = 30000; k <= Dview.Count + 29999; k++)
                    {
                        j = 0;
                        for (int n = 3; n <= 3; n++)
                        {
                            this.Spread1.ActiveSheet.Cells[k, n - 1].Value = ArrKeisen[i, j];
                            j++;
                        }
                        i++;
                    }
                    i = 0;
                    for (int k = 30000; k <= Dview.Count + 29999; k++)
                    {
                        j = 0;
                        for (int n = 4; n <= 6; n++)
                        {
                            this.Spread1.ActiveSheet.Cells[k, n - 1].Value = ArrKeisenNum[i, j];
                            j++;
                        }
                        i++;
                    }

                    arrKeisenDate = new string[Dview.Count];
                    for (int rec = 0; rec < Dview.Count; rec++)
                    {
                        arrKeisenDate[rec] = ArrKeisen[rec, 0];
                    }
                    //image名の取得
                    raderName = "ReaderGrah";
                    // SetGraph receives the labels, the three-series data, a 297 x 203 size and a
                    // 0 to 100 scale. Its return value is the name that SetImage then loads as an
                    // image file.
                    ChartRader ctrGrah = new ChartRader();
                    raderName = ctrGrah.SetGraph(raderName, arrKeisenDate, ArrKeisenNum, Dview.Count,
                        3,      //縦軸
                        297,    //Width
                        203,    //height
                        0,      //Min
                        100,    //Max
                        100);   //レンジ区分表示

                    // The chart object is closed once its file name is known, before the image is
                    // loaded.
                    ctrGrah.Close();

                    // The chart image is placed in cell (30, 2).
                    SetImage(30, 2, raderName);
                }

                //経過データ
                string strTmp = "";
                // dataN counts the readings of the current item, and DatasyoriNo counts the items
                // already written out.
                int dataN = 0;
                int DatasyoriNo = 0;
                Dview.RowFilter = "データ区分 = " + (int)InspectionTokeiData.enumDataKbn.TokeiGraph;
                if (Dview.Count > 0)
                {
                    // Buffers for one item. They hold up to ten readings, with arrTokei keeping
                    // the name at index 0 and dates from index 2. An eleventh reading for one item
                    // throws, and the method returns false.
                    arrTokei = new string[1, 12];
                    ArrTokeiNum = new double[1, 10];
                    ArrKeisen = new string[1, 10];
                    ArrKeisenNum = new double[3, 10];
                    using (InspectionTokeiDataManager clsTokei = new InspectionTokeiDataManager())
                    {
                        // Sorting by item number keeps each item's readings together, ordered by
                        // history and date. A change of 項目番号 marks the end of an item.
                        Dview.Sort = "項目番号, 履歴データID, 検査日";

                        strTmp = Dview[0]["項目番号"].ToString();
                        arrTokei[0, 0] = Dview[0]["検査項目名"].ToString();
                        for (int rec = 0; rec < Dview.Count; rec++)
                        {
                            // On the first row of a new item, the buffers of the previous item are
                            // written out before this row is added.
                            if (strTmp != Dview[rec]["項目番号"].ToString())
                            {
                                strTmp = Dview[rec]["項目番号"].ToString();
                                j = 0;
                                //検査値の出力
                                for (int k = DatasyoriNo * 2 + 5; k <= DatasyoriNo * 2 + 5; k++)
                                {
                                    i = 0;
                                    for (int n = 11; n <= dataN + 12; n++)
                                    {
                                        // Item g's text goes to row 2g + 5 from column 10: the
                                        // name, then a blank, then the dates from column 12. With
                                        // four readings it spans columns 10 to 15.
                                        this.Spread1.ActiveSheet.Cells[k, n - 1].Value = arrTokei[j, i];
                                        i++;
                                    }
                                    j++;
                                }
                                j = 0;
                                //下限値の出力
                                for (int k = DatasyoriNo * 2 + 6; k <= DatasyoriNo * 2 + 6; k++)
                                {
                                    i = 0;
                                    for (int n = 13; n <= dataN + 12; n++)
                                    {
                                        // Item g's readings go to row 2g + 6, from column 12
                                        // onward, each under its date.
                                        this.Spread1.ActiveSheet.Cells[k, n - 1].Value = ArrTokeiNum[j, i];
                                        i++;
                                    }

                                    // Copies the names in rows 5, 7, 9 and 11 (items 0 to 3) to
                                    // the title cells in rows 18, 25, 32 and 39. This repeats at
                                    // every item change, and the last item gets its title
                                    // separately after the loop.
                                    if ((string)(Spread1.ActiveSheet.Cells[5, 10].Value) != "")
                                    {
                                        this.Spread1.ActiveSheet.Cells[18, 10].Value = (string)(Spread1.ActiveSheet.Cells[5, 10].Value);
                                    }

                                    if ((string)(Spread1.ActiveSheet.Cells[7, 10].Value) != "")
                                    {
                                        this.Spread1.ActiveSheet.Cells[25, 10].Value = (string)(Spread1.ActiveSheet.Cells[7, 10].Value);
                                    }

                                    if ((string)(Spread1.ActiveSheet.Cells[9, 10].Value) != "")
                                    {
                                        this.Spread1.ActiveSheet.Cells[32, 10].Value = (string)(Spread1.ActiveSheet.Cells[9, 10].Value);
                                    }

                                    if ((string)(Spread1.ActiveSheet.Cells[11, 10].Value) != "")
                                    {
                                        this.Spread1.ActiveSheet.Cells[39, 10].Value = (string)(Spread1.ActiveSheet.Cells[11, 10].Value);
                                    }

                                    j++;
                                }

                                //グラフの出力
                                j = 0;
                                for (int k = DatasyoriNo * 4 + 30000; k <= DatasyoriNo * 4 + 30000; k++)
                                {
                                    i = 0;
                                    for (int n = 13; n <= dataN + 12; n++)
                                    {
                                        // The trend chart data uses four rows per item, starting
                                        // at 30000 + 4g: labels, then point, lower band and upper
                                        // band. Item 1 uses rows 30004 to 30007.
                                        this.Spread1.ActiveSheet.Cells[k, n - 1].Value = ArrKeisen[j, i];
                                        i++;
                                    }
                                    j++;
                                }
                                j = 0;
                                for (int k = DatasyoriNo * 4 + 30001; k <= DatasyoriNo * 4 + 30003; k++)
                                {
                                    i = 0;
                                    for (int n = 13; n <= dataN + 12; n++)
                                    {
                                        this.Spread1.ActiveSheet.Cells[k, n - 1].Value = ArrKeisenNum[j, i];
                                        i++;
                                    }
                                    j++;
                                }

                                // Fresh buffers for the next item, so no reading carries over.
                                arrTokei = new string[1, 12];
                                ArrTokeiNum = new double[1, 10];
                                ArrKeisen = new string[1, 10];
                                ArrKeisenNum = new double[3, 10];

                                arrKeisenDate = new string[dataN];
                                for (int rec2 = 0; rec2 < dataN; rec2++)
                                {
                                    arrKeisenDate[rec2] = ArrKeisen[0, rec2];
                                }

                                //image名の取得
                                switch (DatasyoriNo)
                                {
                                    case 0:
                                        grahName = "LineGrah01";
                                        break;
                                    case 1:
                                        grahName = "LineGrah02";
                                        break;
                                    case 2:
                                        grahName = "LineGrah03";
                                        break;
                                    case 3:
                                        grahName = "LineGrah04";
                                        break;
                                    case 4:
                                        grahName = "LineGrah05";
                                        break;
                                }

                                // Moves on to the next item's rows and restarts the reading count.
                                DatasyoriNo = DatasyoriNo + 1;
                                dataN = 0;
                            }
                            //検査値の展開
                            arrTokei[0, 0] = Dview[rec]["検査項目名"].ToString();
                            // A row with an empty item name is not counted.
                            if (arrTokei[0, 0] != "")
                            {
                                //データ抽出
                                tmpMin = NMService.ConvertToDouble(Dview[rec]["下限値"].ToString());
                                tmpMax = NMService.ConvertToDouble(Dview[rec]["上限値"].ToString());
                                tmpVal = NMService.ConvertToDouble(Dview[rec]["検査値"].ToString());
                                // Dates go from index 2 as yy/MM/dd for the table and as MM/dd for
                                // the chart labels.
                                arrTokei[0, dataN + 2] = string.Format("{0:yy/MM/dd}", Dview[rec]["検査日"]);
                                ArrTokeiNum[0, dataN] = tmpVal;
                                //グラフ値の計算
                                tmpN = clsTokei.CalcChartTokeiPoint(tmpMin, tmpMax, tmpVal, clsTokei.GRAPH_LOW, clsTokei.GRAPH_HIGH, clsTokei.GRAPH_MAX, ref blnX);
                                ArrKeisen[0, dataN] = string.Format("{0:MM/dd}", Dview[rec]["検査日"]);
                                ArrKeisenNum[0, dataN] = tmpN;
                                ArrKeisenNum[1, dataN] = clsTokei.GRAPH_LOW;
                                ArrKeisenNum[2, dataN] = clsTokei.GRAPH_HIGH;
                                dataN = dataN + 1;
                            }
                        }
                    }

                    //最後の行分
                    j = 0;
                    //検査値の出力
                    for (int k = DatasyoriNo * 2 + 5; k <= DatasyoriNo * 2 + 5; k++)
                    {
                        // Writes out the last item, which has no following change of item number
                        // to trigger the write.
                        i = 0;
                        for (int n = 11; n <= dataN + 12; n++)
                        {
                            this.Spread1.ActiveSheet.Cells[k, n - 1].Value = arrTokei[j, i];
                            i++;
                        }
                        // The last item's title goes straight to row (g + 1) × 7 + 11. Item 3
                        // lands on row 39, matching the spacing of the copies made at each item
                        // change.
                        Spread1.ActiveSheet.Cells[(DatasyoriNo + 1) * 7 + 11, 10].Value = arrTokei[j, 0];
                        j++;
                    }

                    j = 0;
                    //下限値の出力
                    for (int k = DatasyoriNo * 2 + 6; k <= DatasyoriNo * 2 + 6; k++)
                    {
                        i = 0;
                        for (int n = 13; n <= dataN + 12; n++)
                        {
                            this.Spread1.ActiveSheet.Cells[k, n - 1].Value = ArrTokeiNum[j, i];
                            i++;
                        }
                        j++;
                    }

                    //グラフの出力
                    j = 0;
                    for (int k = DatasyoriNo * 4 + 30000; k <= DatasyoriNo * 4 + 30000; k++)
                    {
                        i = 0;
                        for (int n = 13; n <= dataN + 12; n++)
                        {
                            this.Spread1.ActiveSheet.Cells[k, n - 1].Value = ArrKeisen[j, i];
                            i++;
                        }
                        j++;
                    }
                    j = 0;
                    for (int k = DatasyoriNo * 4 + 30001; k <= DatasyoriNo * 4 + 30003; k++)
                    {
                        i = 0;
                        for (int n = 13; n <= dataN + 12; n++)
                        {
                            this.Spread1.ActiveSheet.Cells[k, n - 1].Value = ArrKeisenNum[j, i];
                            i++;
                        }
                        j++;
                    }

                    // Trims the sheet to 23 columns.
                    Spread1.ActiveSheet.ColumnCount = 23;
                }

                // An empty view for either data kind simply skips that part, and the method still
                // returns true.
                return true;
            }

            catch
            {
                // Any exception, including one from the chart image file or from an eleventh
                // reading, returns false.
                return false;
            }
        }

        /// <summary>
        /// Puts an image from a file into one cell of the active sheet by giving the cell an image
        /// cell type. Image.FromFile throws if the file is missing or is not an image, and it keeps
        /// the file open for as long as the Image object lives.
        /// </summary>
        private void SetImage(int row, int col, string FileName)
        {
            Image img = Image.FromFile(FileName);
            FarPoint.Win.Spread.CellType.ImageCellType type = new FarPoint.Win.Spread.CellType.ImageCellType();
            this.Spread1.ActiveSheet.Cells[row, col].CellType = type;
            this.Spread1.ActiveSheet.Cells[row, col].Value = img;
        }
        #endregion

        #region フレイルの推移

        /// <summary>
        /// Builds the frailty trend workbook for up to ten guidance histories and up to four chosen
        /// nutrients. Data is gathered per history first and then written as chart rows on sheets 1
        /// and 0. The gathering loop sits before the try, so exceptions from the data managers
        /// there reach the caller.
        /// </summary>
        public bool PrMakeフレイルの推移(PrintPersonalData 個人情報データ, List<int> 推移_履歴, List<string> 推移_栄養)
        {
            int i = 0;
            int j = 0;
            double[,] Tmphyou;
            // Ten histories and four nutrients are the sizes of the arrays below. More shows
            // message I3083 and returns false before any template is loaded.
            if (推移_履歴.Count > 10)
            {
                DisplayMessage.ShowDialogMessage(0, "I3083", MessageType.Information);
                return false;
            }
            if (推移_栄養.Count > 4)
            {
                DisplayMessage.ShowDialogMessage(0, "I3083", MessageType.Information);
                return false;
            }

            Tmphyou = new double[10, 10];
            ExcelName = "フレイルの推移.xlsx";
            SheetName = "個人記録の推移";

            string fname = PathService.DataRoot() + @"template90\" + "template_" + ExcelName;
            string path = PathService.Temp() + @"work\" + ExcelName;
            // Opens the whole workbook, because both sheet 0 and sheet 1 are written.
            this.Spread1.OpenExcel(fname);
            Spread1.ActiveSheetIndex = 0;
            FrmSpClear();

            // Index k in every per-history array follows the order of 推移_履歴.
            string[] 指導日 = new string[10];
            double[,] arrJuryo = new double[2, 10];
            double[] arrkinniku = new double[10];
            double[,] arrchangeJuryo = new double[13, 10];
            double[] BaseEnergy = new double[10];
            double[] BaseProtein = new double[10];
            double[] fValine = new double[10];
            double[] fLeucine = new double[10];
            double[,] strVariousRate = new double[10, 10];

            double[,] arrPFC = new double[3, 10];
            double[] arrAlbumin = new double[10];
            double[] arrCholesterol = new double[10];
            double[] arrHemoglobin = new double[10];

            double allEnergy = 0;
            double allCereal = 0;
            double allProtein = 0;
            double allAnimal = 0;
            for (int k = 0; k < 推移_履歴.Count; k++)
            {
                PersonalHistoryData data = PersonalHistoryDataManager.GetData(推移_履歴[k], true);
                // The dates are MM/dd labels for the chart columns.
                指導日[k] = data.指導日付.ToString("MM/dd");
                arrJuryo[0, k] = data.体重;
                // The second weight row holds the obesity index from height and weight, rounded to
                // one place.
                arrJuryo[1, k] = MathService.Round(PersonalRecord.CalcStdObesity(data.身長, data.体重), 1);
                arrkinniku[k] = data.筋肉;
                arrAlbumin[k] = data.血清アルブミン;
                arrCholesterol[k] = data.血清総コレステロール;
                arrHemoglobin[k] = data.血清ヘモグロビン;
                // The enoughData values fill rows of arrchangeJuryo, which has 13 rows; more
                // values than that throw.
                List<double> enoughData = FoodEnoughMasterManager.GetEnoughData(推移_履歴[k], false);
                for (int kk = 0; kk < enoughData.Count; kk++)
                {
                    arrchangeJuryo[kk, k] = enoughData[kk];
                }

                FoodIngredientAmino csAmino = new FoodIngredientAmino();
                FoodIngredientFatty csFatty = new FoodIngredientFatty();
                FoodIngredientTomato csTomato = new FoodIngredientTomato();
                FoodIngredientCar csCar = new FoodIngredientCar();
                double csAlbumin = 0;
                double csCholesterol = 0;
                double csHemoglobin = 0;
                int TotalDays = 0;
                int[] arrHn;
                // arrHn has one entry per recorded day. TotalDays counts the leading positive
                // entries and stops at the first zero or negative one, so {3, 2, 0, 5} gives 2.
                InfoIntakeDataManager.GetIngredient(推移_履歴[k], ref csAmino, ref csFatty, ref csTomato, ref csCar, out csAlbumin, out csCholesterol, out csHemoglobin, out arrHn);
                for (int kk = 0; kk < arrHn.Length; kk++)
                {
                    if (arrHn[kk] > 0)
                    {
                        TotalDays = kk + 1;
                    }
                    else
                    {
                        break;
                    }
                }
                // Cross-history sums for the cereal energy share and animal protein share written
                // at the end.
                allEnergy += csTomato.Calorie;
                allCereal += csTomato.CerealsCalorie;
                allProtein += csTomato.Protein;
                allAnimal += csTomato.AnimalProtein;

                // Each chosen nutrient name is looked up with Select栄養Item and stored by its
                // position in the list, not by its name. The first name always goes to BaseEnergy,
                // even if it is カルシウム.
                for (int n = 0; n < 推移_栄養.Count; n++)
                {
                    switch (n)
                    {
                        case 0:
                            BaseEnergy[k] = Select栄養Item(csTomato, csFatty, 推移_栄養[n]);
                            Tmphyou[k, n] = Select栄養Item(csTomato, csFatty, 推移_栄養[n]);
                            break;
                        case 1:
                            BaseProtein[k] = Select栄養Item(csTomato, csFatty, 推移_栄養[n]);
                            Tmphyou[k, n] = Select栄養Item(csTomato, csFatty, 推移_栄養[n]);
                            break;
                        case 2:
                            fValine[k] = Select栄養Item(csTomato, csFatty, 推移_栄養[n]);
                            Tmphyou[k, n] = Select栄養Item(csTomato, csFatty, 推移_栄養[n]);
                            break;
                        case 3:
                            fLeucine[k] = Select栄養Item(csTomato, csFatty, 推移_栄養[n]);
                            Tmphyou[k, n] = Select栄養Item(csTomato, csFatty, 推移_栄養[n]);
                            break;
                    }

                }
                // The P/F/C energy ratios of this history's intake.
                SetPFC(csTomato, csFatty, out arrPFC[0, k], out arrPFC[1, k], out arrPFC[2, k]);
                // Rates are computed only when at least one day was recorded; otherwise this
                // history's rates stay 0.
                if (TotalDays > 0)
                {
                    using (NutritionControlsBalance.UserControlClasses.NutritionControlFlailClass tmpControl = new NutritionControlsBalance.UserControlClasses.NutritionControlFlailClass())
                    {
                        tmpControl.性別 = data.性別;
                        // A birth date that is missing or does not parse is ignored, and the age
                        // stays at whatever the control class holds.
                        try
                        {
                            DateTime dt = DateTime.Parse(data.生年月日);
                            tmpControl.年齢 = NMService.ConvertToInt(PersonalRecord.CalcAge(dt.Year.ToString(), dt.Month.ToString(), dt.Day.ToString(), data.指導日付));
                        }
                        catch
                        {
                        }
                        tmpControl.労作 = data.労作区分;


                        // Each rate is the per-day intake as a percent of the target. For example,
                        // 5400 kcal over 3 days against a target of 1800 gives 100.0.
                        strVariousRate[0, k] = MathService.Round(csAlbumin * 100d / TotalDays / tmpControl.血清アルブミン, 1);
                        strVariousRate[1, k] = MathService.Round(csCholesterol * 100d / TotalDays / tmpControl.血清総コレステロール, 1);
                        strVariousRate[2, k] = MathService.Round(csHemoglobin * 100d / TotalDays / tmpControl.血清ヘモグロビン, 1);
                        strVariousRate[3, k] = MathService.Round(csTomato.Calorie * 100d / TotalDays / tmpControl.エネルギー, 1);
                        strVariousRate[4, k] = MathService.Round(csTomato.Protein * 100d / TotalDays / tmpControl.たんぱく質, 1);
                        strVariousRate[5, k] = MathService.Round(csAmino.Valine * 100d / TotalDays / tmpControl.バリン, 1);
                        strVariousRate[6, k] = MathService.Round(csAmino.Leucine * 100d / TotalDays / tmpControl.ロイシン, 1);
                        strVariousRate[7, k] = MathService.Round(csAmino.Isoleucine * 100d / TotalDays / tmpControl.イソロイシン, 1);
                        strVariousRate[8, k] = MathService.Round(csTomato.Calcium * 100d / TotalDays / tmpControl.カルシウム, 1);
                        strVariousRate[9, k] = MathService.Round(csTomato.VitaminD * 100d / TotalDays / tmpControl.ビタミンD, 1);
                    }
                }
            }

            try
            {
                //グラフ用データーの作成　その１　折れ線グラフへのエクセル表展開
                int KiteiCount = 0;

                // Sheet 1 receives the line chart data.
                Spread1.ActiveSheetIndex = 1;

                string ideal = "";
                // 目標BMI
                if (個人情報データ.BMI目標値 != 0)
                {
                    ideal = "目標BMI " + 個人情報データ.BMI目標値.ToString("0.0");
                }
                if (個人情報データ.生年月日 != string.Empty)
                {
                    DateTime birthday = DateTime.Parse(個人情報データ.生年月日);
                    KiteiCount = PersonalRecord.IntCalcAge(birthday.Year.ToString(), birthday.Month.ToString(), birthday.Day.ToString(), 個人情報データ.指導日付);
                    if (ideal.Length == 0 && KiteiCount > 0)
                    {
                        ideal = "目標BMI " + NMService.CalcBmiAge(KiteiCount);
                    }
                }

                for (i = 0; i < 推移_栄養.Count; i++)
                {
                    j = 0;
                    for (int Clm = 3; Clm <= 推移_履歴.Count + 2; Clm++)
                    {
                        // Nutrient i uses two rows: dates at 30000 + 2i - 1 and values at 30000 +
                        // 2i, from column 2. Nutrient 0 uses rows 29999 and 30000, and nutrient 1
                        // uses rows 30001 and 30002.
                        Spread1.ActiveSheet.Cells[30000 + i * 2 - 1, Clm - 1].Value = 指導日[j]; // 指導日
                        j++;
                    }

                    switch (i)
                    {
                        case 0:
                            j = 0;
                            for (int Clm = 3; Clm <= 推移_履歴.Count + 2; Clm++)
                            {
                                Spread1.ActiveSheet.Cells[30001 + i * 2 - 1, Clm - 1].Value = BaseEnergy[j];
                                j++;
                            }
                            break;
                        case 1:
                            j = 0;
                            for (int Clm = 3; Clm <= 推移_履歴.Count + 2; Clm++)
                            {
                                Spread1.ActiveSheet.Cells[30001 + i * 2 - 1, Clm - 1].Value = BaseProtein[j];
                                j++;
                            }
                            break;
                        case 2:
                            j = 0;
                            for (int Clm = 3; Clm <= 推移_履歴.Count + 2; Clm++)
                            {
                                Spread1.ActiveSheet.Cells[30001 + i * 2 - 1, Clm - 1].Value = fValine[j];
                                j++;
                            }
                            break;
                        case 3:
                            j = 0;
                            for (int Clm = 3; Clm <= 推移_履歴.Count + 2; Clm++)
                            {
                                Spread1.ActiveSheet.Cells[30001 + i * 2 - 1, Clm - 1].Value = fLeucine[j];
                                j++;
                            }
                            break;
                    }

                    // The nutrient name goes in column 1 of its value row.
                    Spread1.ActiveSheet.Cells[30001 + i * 2 - 1, 1].Value = 推移_栄養[i]; // 項目名
                }


                //グラフ用データーの作成　その２　棒グラフへのエクセル表展開
                Spread1.ActiveSheetIndex = 0;
                j = 0;
                for (int Clm = 3; Clm <= 推移_履歴.Count + 2; Clm++)
                {
                    // Sheet 0 gets the bar chart data in ten-row blocks, each starting with a date
                    // row at 30021, 30031, 30041, 30051 or 30061.
                    Spread1.ActiveSheet.Cells[30021, Clm - 1].Value = 指導日[j]; // 指導日
                    j++;
                }
                j = 0;
                for (int Clm = 3; Clm <= 推移_履歴.Count + 2; Clm++)
                {
                    Spread1.ActiveSheet.Cells[30031, Clm - 1].Value = 指導日[j]; // 指導日
                    j++;
                }
                j = 0;
                for (int Clm = 3; Clm <= 推移_履歴.Count + 2; Clm++)
                {
                    Spread1.ActiveSheet.Cells[30041, Clm - 1].Value = 指導日[j]; // 指導日
                    j++;
                }
                j = 0;
                for (int Clm = 3; Clm <= 推移_履歴.Count + 2; Clm++)
                {
                    Spread1.ActiveSheet.Cells[30051, Clm - 1].Value = 指導日[j]; // 指導日
                    j++;
                }
                j = 0;
                for (int Clm = 3; Clm <= 推移_履歴.Count + 2; Clm++)
                {
                    Spread1.ActiveSheet.Cells[30061, Clm - 1].Value = 指導日[j]; // 指導日
                    j++;
                }

                i = 0;
                // The loop value minus one is the sheet row, so weight goes to row 30022 and the
                // obesity index to row 30023.
                for (int Clm = 30023; Clm <= 30024; Clm++)
                {
                    j = 0;
                    for (int Rw = 3; Rw <= 推移_履歴.Count + 2; Rw++)
                    {
                        Spread1.ActiveSheet.Cells[Clm - 1, Rw - 1].Value = arrJuryo[i, j];
                        j++;
                    }
                    i++;
                }
                i = 0;
                // The ten intake rates fill rows 30000 to 30009, one history per column.
                for (int Clm = 30001; Clm <= 30010; Clm++)
                {
                    j = 0;
                    for (int Rw = 3; Rw <= 推移_履歴.Count + 2; Rw++)
                    {
                        Spread1.ActiveSheet.Cells[Clm - 1, Rw - 1].Value = strVariousRate[i, j];
                        j++;
                    }
                    i++;
                }
                j = 0;
                for (int Clm = 30033; Clm <= 30033; Clm++)
                {
                    for (int Rw = 3; Rw <= 推移_履歴.Count + 2; Rw++)
                    {
                        // Muscle goes to row 30032, and likewise albumin to 30042, cholesterol to
                        // 30052 and hemoglobin to 30062, each under its block's date row.
                        Spread1.ActiveSheet.Cells[Clm - 1, Rw - 1].Value = arrkinniku[j];
                        j++;
                    }
                }
                i = 0;
                for (int Clm = 30043; Clm <= 30043; Clm++)
                {
                    j = 0;
                    for (int Rw = 3; Rw <= 推移_履歴.Count + 2; Rw++)
                    {
                        Spread1.ActiveSheet.Cells[Clm - 1, Rw - 1].Value = arrAlbumin[j];
                        j++;
                    }
                    i++;
                }
                i = 0;
                for (int Clm = 30053; Clm <= 30053; Clm++)
                {
                    j = 0;
                    for (int Rw = 3; Rw <= 推移_履歴.Count + 2; Rw++)
                    {
                        Spread1.ActiveSheet.Cells[Clm - 1, Rw - 1].Value = arrCholesterol[j];
                        j++;
                    }
                    i++;
                }
                i = 0;
                for (int Clm = 30063; Clm <= 30063; Clm++)
                {
                    j = 0;
                    for (int Rw = 3; Rw <= 推移_履歴.Count + 2; Rw++)
                    {
                        Spread1.ActiveSheet.Cells[Clm - 1, Rw - 1].Value = arrHemoglobin[j];
                        j++;
                    }
                    i++;
                }

                // The share of cereal energy in all energy over every history, as a fraction: 2400
                // of 6000 kcal gives 0.4. Zero total energy writes 0.
                if (allEnergy != 0)
                {
                    Spread1.ActiveSheet.Cells[32, 6].Value = allCereal / allEnergy;
                }
                else
                {
                    Spread1.ActiveSheet.Cells[32, 6].Value = 0;
                }
                if (allProtein != 0)
                {
                    // The share of animal protein in all protein over every history, with the same
                    // zero rule.
                    Spread1.ActiveSheet.Cells[33, 6].Value = allAnimal / allProtein;
                }
                else
                {
                    Spread1.ActiveSheet.Cells[33, 6].Value = 0;
                }

                // Trims sheet 0 to 16 columns.
                Spread1.ActiveSheet.ColumnCount = 16;
                return true;
            }
            catch (Exception ex)
            {
                // Shows the exception text in a message box.
                MessageBox.Show(ex.Message);
                return true;
            }
        }
        #endregion

        #region 個人記録の推移
        /// <summary>
        /// Builds the personal record trend workbook in the same way as PrMakeフレイルの推移. Per history
        /// it collects weight with BMI or obesity index, the chosen nutrients, nine intake rates,
        /// P/F/C against targets, the enough data and the eating-habit scores. The gathering loop
        /// again runs before the try.
        /// </summary>
        public bool PrMake個人記録の推移(PrintPersonalData 個人情報データ, List<int> 推移_履歴, List<string> 推移_栄養,bool 推移_BMI)
        {
            int i = 0;
            int j = 0;

            // Same limits and message as the frailty trend, checked before anything is loaded.
            if (推移_履歴.Count > 10)
            {
                DisplayMessage.ShowDialogMessage(0, "I3083", MessageType.Information);
                return false;
            }
            if (推移_栄養.Count > 4)
            {
                DisplayMessage.ShowDialogMessage(0, "I3083", MessageType.Information);
                return false;
            }

            string[] 指導日 = new string[10];
            double[,] arrJuryo = new double[2, 10];
            double[,] arrchangeJuryo = new double[13, 10];
            double[] changeStandardJuryo = new double[10];
            double[] changeJuryo = new double[10];
            double[] changeThirdJuryo = new double[10];
            double[] changeFourthJuryo = new double[10];
            double[,] strPFC = new double[9, 10];

            double[,] arrPFC1 = new double[3, 10];
            double[,] arrHyou = new double[6, 10];

            double allEnergy = 0;
            double allCereal = 0;
            double allProtein = 0;
            double allAnimal = 0;

            ExcelName = "個人記録の推移.xlsx";
            SheetName = "個人記録の推移";

            string fname = PathService.DataRoot() + @"template90\" + "template_" + ExcelName;
            string path = PathService.Temp() + @"work\" + ExcelName;
            this.Spread1.OpenExcel(fname);
            Spread1.ActiveSheetIndex = 0;
            FrmSpClear();
            // PFC出力域を指定
            SetPrintAlia(0, 0, 38, 15);

            for (int k = 0; k < 推移_履歴.Count; k++)
            {
                PersonalHistoryData data = PersonalHistoryDataManager.GetData(推移_履歴[k], true);
                // Here the dates are M月d日 labels.
                指導日[k] = data.指導日付.ToString("M月d日");
                arrJuryo[0, k] = data.体重;
                // 推移_BMI picks the BMI, rounded by ToHalfAdjust, instead of the obesity index for
                // the second weight row.
                if (推移_BMI)
                {
                  arrJuryo[1, k] = PersonalRecord.ToHalfAdjust(PersonalRecord.CalcBmi(data.身長, data.体重), 1);
                }else 
                { 
                  arrJuryo[1, k] = MathService.Round(PersonalRecord.CalcStdObesity(data.身長, data.体重), 1);
                }
                // Up to 13 enough-data values per history; more would not fit arrchangeJuryo and
                // would throw.
                List<double> enoughData = FoodEnoughMasterManager.GetEnoughData(推移_履歴[k], false);
                for (int kk = 0; kk < enoughData.Count; kk++)
                {
                    arrchangeJuryo[kk, k] = enoughData[kk];
                }


                FoodIngredientAmino csAmino = new FoodIngredientAmino();
                FoodIngredientFatty csFatty = new FoodIngredientFatty();
                FoodIngredientTomato csTomato = new FoodIngredientTomato();
                FoodIngredientCar csCar = new FoodIngredientCar();
                int[] arrHn;
                int TotalDays = 0;
                // This GetIngredient overload returns no blood values, only the nutrient objects
                // and the per-day array.
                InfoIntakeDataManager.GetIngredient(推移_履歴[k], ref csAmino, ref csFatty, ref csTomato, ref csCar, out arrHn);
                for (int kk = 0; kk < arrHn.Length; kk++)
                {
                    if (arrHn[kk] > 0)
                    {
                        TotalDays = kk + 1;
                    }
                    else
                    {
                        break;
                    }
                }
                // These sums are taken before csTomato is overwritten with targets further down.
                allEnergy += csTomato.Calorie;
                allCereal += csTomato.CerealsCalorie;
                allProtein += csTomato.Protein;
                allAnimal += csTomato.AnimalProtein;

                for (int n = 0; n < 推移_栄養.Count; n++)
                {
                    switch (n)
                    {
                        case 0:
                        // The slot position decides the array, as in the frailty trend.
                        changeStandardJuryo[k] = Select栄養Item(csTomato, csFatty, 推移_栄養[n]);
                        break;

                        case 1:
                        changeJuryo[k] = Select栄養Item(csTomato, csFatty, 推移_栄養[n]);
                        break;

                        case 2:
                        changeThirdJuryo[k] = Select栄養Item(csTomato, csFatty, 推移_栄養[n]);
                        break;

                        case 3:
                        changeFourthJuryo[k] = Select栄養Item(csTomato, csFatty, 推移_栄養[n]);
                        break;
                    }
                    
                }
                // The actual P/F/C energy ratios for this history.
                SetPFC(csTomato, csFatty, out  arrPFC1[0, k], out arrPFC1[1, k], out  arrPFC1[2, k]);


                // The default target ratios 15, 25 and 60 stay in use when no day was recorded.
                double[] arrRatio;
                arrRatio = new double[3];
                arrRatio[0] = 15;
                arrRatio[1] = 25;
                arrRatio[2] = 60;

                if (TotalDays > 0)
                {
                    using (NutritionControlsBalance.UserControlClasses.NutritionControlBalnceClass tmpControl = new NutritionControlsBalance.UserControlClasses.NutritionControlBalnceClass())
                    {
                        tmpControl.性別 = data.性別;
                        tmpControl.妊婦区分 = data.妊婦区分;
                        try
                        {
                            DateTime dt = DateTime.Parse(data.生年月日);
                            tmpControl.年齢 = NMService.ConvertToInt(PersonalRecord.CalcAge(dt.Year.ToString(), dt.Month.ToString(), dt.Day.ToString(), data.指導日付));
                        }
                        catch
                        {
                        }
                        tmpControl.労作 = data.労作区分;

                        // Nine intake rates as a percent of the per-day target, using the same
                        // formula as the frailty rates.
                        strPFC[0, k] = MathService.Round(csTomato.Calorie * 100d / TotalDays / tmpControl.エネルギー, 1);
                        strPFC[1, k] = MathService.Round(csTomato.Protein * 100d / TotalDays / tmpControl.たんぱく質, 1);
                        strPFC[2, k] = MathService.Round(csTomato.Fat * 100d / TotalDays / tmpControl.脂質, 1);
                        strPFC[3, k] = MathService.Round(csTomato.Carbohydrate * 100d / TotalDays / tmpControl.炭水化物, 1);
                        strPFC[4, k] = MathService.Round(csTomato.DietaryFiberGross * 100d / TotalDays / tmpControl.食物繊維総量, 1);
                        strPFC[5, k] = MathService.Round(csTomato.VitaminB2 * 100d / TotalDays / tmpControl.ビタミンB2, 1);
                        strPFC[6, k] = MathService.Round(csTomato.VitaminC * 100d / TotalDays / tmpControl.ビタミンC, 1);
                        strPFC[7, k] = MathService.Round(csTomato.Calcium * 100d / TotalDays / tmpControl.カルシウム, 1);
                        strPFC[8, k] = MathService.Round(csTomato.Iron * 100d / TotalDays / tmpControl.鉄, 1);

                        // Overwrites the intake figures with the targets so that SetPFC returns
                        // the target P/F/C split. This must come after the strPFC lines, which
                        // still need the intake.
                        csTomato.Calorie = tmpControl.エネルギー;
                        csTomato.Protein = tmpControl.たんぱく質;
                        csTomato.Fat = tmpControl.脂質;
                        csTomato.Carbohydrate = tmpControl.炭水化物;
                        SetPFC(csTomato, csFatty, out arrRatio[0], out arrRatio[1], out arrRatio[2]);
                    }
                }
                // The actual ratio as a percent of the target ratio: 18 against 15 gives 120.0. A
                // target of zero or less leaves the actual ratio in place.
                if (arrRatio[0] > 0)
                {
                    arrPFC1[0, k] = MathService.Round(arrPFC1[0, k] / arrRatio[0] * 100, 1);
                }
                if (arrRatio[1] > 0)
                {
                    arrPFC1[1, k] = MathService.Round(arrPFC1[1, k] / arrRatio[1] * 100, 1);
                }
                if (arrRatio[2] > 0)
                {
                    arrPFC1[2, k] = MathService.Round(arrPFC1[2, k] / arrRatio[2] * 100, 1);
                }

                //食習慣の算出
                List<double> LisDayo = new List<double>();

                 // The eating-habit scores for this history. arrHyou has six rows, so more than
                 // six scores throw.
                 LisDayo = EatingHabitsDataManager.CalcEatingHabits(推移_履歴[k],true);

                int pp = 0;
                while (pp < LisDayo.Count)
                {
                    arrHyou[pp, k] = LisDayo[pp];
                    pp++;
                }
            }

            try
            {
                //グラフ用データーの作成　その１　折れ線グラフへのエクセル表展開
                int KiteiCount = 0;

                Spread1.ActiveSheetIndex = 1;

                string ideal = "";
                // 目標BMI
                if (個人情報データ.BMI目標値 != 0)
                {
                    ideal = "目標BMI " + 個人情報データ.BMI目標値.ToString("0.0");
                }
                if (個人情報データ.生年月日 != string.Empty)
                {
                    DateTime birthday = DateTime.Parse(個人情報データ.生年月日);
                    KiteiCount = PersonalRecord.IntCalcAge(birthday.Year.ToString(), birthday.Month.ToString(), birthday.Day.ToString(), 個人情報データ.指導日付);
                    if (ideal.Length == 0 && KiteiCount > 0)
                    {
                        ideal = "目標BMI " + NMService.CalcBmiAge(KiteiCount);
                    }
                }

                for (i = 0; i < 推移_栄養.Count; i++)
                {
                    j = 0;
                    for (int Clm = 3; Clm <= 推移_履歴.Count + 2; Clm++)
                    {
                        // Here nutrient i uses dates at row 30000 + 2i and values at row 30001 +
                        // 2i.
                        Spread1.ActiveSheet.Cells[30000 + i * 2, Clm - 1].Value = 指導日[j]; // 指導日
                        j++;
                    }

                    switch (i)
                    {
                        case 0:
                            j = 0;
                            for (int Clm = 3; Clm <= 推移_履歴.Count + 2; Clm++)
                            {
                                Spread1.ActiveSheet.Cells[30001 + i * 2, Clm - 1].Value = changeStandardJuryo[j];
                                j++;
                            }
                            break;
                        case 1:
                            j = 0;
                            for (int Clm = 3; Clm <= 推移_履歴.Count + 2; Clm++)
                            {
                                Spread1.ActiveSheet.Cells[30001 + i * 2, Clm - 1].Value = changeJuryo[j];
                                j++;
                            }
                            break;

                        case 2:
                            j = 0;
                            for (int Clm = 3; Clm <= 推移_履歴.Count + 2; Clm++)
                            {
                                Spread1.ActiveSheet.Cells[30001 + i * 2, Clm - 1].Value = changeThirdJuryo[j];
                                j++;
                            }
                            break;
                        case 3:
                            j = 0;
                            for (int Clm = 3; Clm <= 推移_履歴.Count + 2; Clm++)
                            {
                                Spread1.ActiveSheet.Cells[30001 + i * 2, Clm - 1].Value = changeFourthJuryo[j];
                                j++;
                            }
                            break;
                    }

                    Spread1.ActiveSheet.Cells[30001 + i * 2, 1].Value = 推移_栄養[i]; // 項目名

                    // The four slot names also become chart titles at (1, 1), (1, 9), (19, 1) and
                    // (19, 9).
                    if (i == 0)
                    {
                        Spread1.ActiveSheet.Cells[1, 1].Value = 推移_栄養[i];
                    }
                    if (i == 1)
                    {
                        Spread1.ActiveSheet.Cells[1, 9].Value = 推移_栄養[i];
                    }
                    if (i == 2)
                    {
                        Spread1.ActiveSheet.Cells[19, 1].Value = 推移_栄養[i];
                    }
                    if (i == 3)
                    {
                        Spread1.ActiveSheet.Cells[19, 9].Value = 推移_栄養[i];
                    }
                }

                // PFCの推移
                Spread1.ActiveSheetIndex = 0;
                Spread1.ActiveSheetIndex = 0;

                j = 0;
                for (int Clm = 3; Clm <= 推移_履歴.Count + 2; Clm++)
                {
                    // Sheet 0 rows: dates at 30002, weight at 30003, BMI or obesity index at
                    // 30004, intake rates at 30008 to 30016, P/F/C at 30019 to 30021, enough data
                    // at 30024 to 30036 and eating habits at 30039 to 30044.
                    Spread1.ActiveSheet.Cells[30002, Clm - 1].Value = 指導日[j]; // 指導日
                    j++;
                }
                i = 0;
                for (int Clm = 30002; Clm <= 30003; Clm++)
                {
                    j = 0;
                    for (int Rw = 3; Rw <= 推移_履歴.Count + 2; Rw++)
                    {
                        // The row is the loop value + 1, so weight lands on row 30003.
                        Spread1.ActiveSheet.Cells[Clm + 1, Rw - 1].Value = arrJuryo[i, j];
                        j++;
                    }
                    i++;
                }

                i = 0;
                for (int Clm = 30008; Clm <= 30016; Clm++)
                {
                    j = 0;
                    for (int Rw = 3; Rw <= 推移_履歴.Count + 2; Rw++)
                    {
                        Spread1.ActiveSheet.Cells[Clm, Rw - 1].Value = strPFC[i, j];
                        j++;
                    }
                    i++;
                }
                i = 0;
                for (int Clm = 30019; Clm <= 30021; Clm++)
                {
                    j = 0;
                    for (int Rw = 3; Rw <= 推移_履歴.Count + 2; Rw++)
                    {
                        Spread1.ActiveSheet.Cells[Clm, Rw - 1].Value = arrPFC1[i, j];
                        j++;
                    }
                    i++;
                }
                i = 0;
                for (int Clm = 30024; Clm <= 30036; Clm++)
                {
                    j = 0;
                    for (int Rw = 3; Rw <= 推移_履歴.Count + 2; Rw++)
                    {
                        Spread1.ActiveSheet.Cells[Clm, Rw - 1].Value = arrchangeJuryo[i, j];
                        j++;
                    }
                    i++;
                }

                i = 0;
                for (int Clm = 30039; Clm <= 30044; Clm++)
                {
                    j = 0;
                    for (int Rw = 3; Rw <= 推移_履歴.Count + 2; Rw++)
                    {
                        Spread1.ActiveSheet.Cells[Clm, Rw - 1].Value = arrHyou[i, j];
                        j++;
                    }
                    i++;
                }

                if(推移_BMI == true)
                {
                // With BMI chosen, these label cells are given BMI wording.
                Spread1.ActiveSheet.Cells[2, 1].Value = "体重とBMI"; // 項目名
                Spread1.ActiveSheet.Cells[ 3, 6].Value = "BMI"; // 項目名
                Spread1.ActiveSheet.Cells[ 30003, 1].Value = "BMI"; // 項目名
    		    }
                if (allEnergy != 0)
                {
                    // The cereal energy and animal protein shares, as in the frailty trend but one
                    // row lower: rows 33 and 34.
                    Spread1.ActiveSheet.Cells[33, 6].Value = allCereal / allEnergy;
                }
                else
                {
                    Spread1.ActiveSheet.Cells[33, 6].Value = 0;
                }
                if (allProtein != 0)
                {
                    Spread1.ActiveSheet.Cells[34, 6].Value = allAnimal / allProtein;
                }
                else
                {
                    Spread1.ActiveSheet.Cells[34, 6].Value = 0;
                }

                Spread1.ActiveSheetIndex = 0;

                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return true;
            }
        }
        #endregion

        #region 食事調査表

        /// <summary>
        /// 個人の食事調査表
        /// </summary>
        /// <returns></returns>
        public bool PrMake食事調査表()
        {
            this.ExcelName = "食事調査票.xlsx";
            this.SheetName = "食事調査票１";

            string fname = PathService.DataRoot() + @"template90\" + "template_" + ExcelName;
            string path = PathService.Temp() + @"work\" + ExcelName;
            this.Spread1.ActiveSheet.OpenExcel(fname, 0);
            FrmSpClear();

            Spread1.ActiveSheet.RowCount = 60;
            Spread1.ActiveSheet.ColumnCount = 13;

            return true;
        }

        #endregion

        #region 食習慣調査

        /// <summary>
        /// 食習慣調査
        /// </summary>
        /// <param name="SyokuSyukan"></param>
        /// <returns></returns>
        public bool PrMake食習慣調査表(List<PrintSyokuSyukan> SyokuSyukan)
        {
            int i = 0;
            int j = 0;
            this.ExcelName = "食習慣調査表.xlsx";
            this.SheetName = "食習慣調査票";

            string fname = PathService.DataRoot() + @"template90\" + "template_" + ExcelName;
            string path = PathService.Temp() + @"work\" + ExcelName;
            this.Spread1.ActiveSheet.OpenExcel(fname, 0);
            FrmSpClear();

            try
            {
                foreach (PrintSyokuSyukan k in SyokuSyukan)
                {
                    j = i + 1;
                    this.Spread1.ActiveSheet.Cells[i + 5, 1].Value = k.設問;            // 設問
                    this.Spread1.ActiveSheet.Cells[i + 5, 2].Value = "";
                    this.Spread1.ActiveSheet.Cells[i + 5, 3].Value = k.回答1;           // 回答1
                    this.Spread1.ActiveSheet.Cells[i + 5, 4].Value = k.回答2;           // 回答2
                    this.Spread1.ActiveSheet.Cells[i + 5, 5].Value = k.回答3;           // 回答3
                    this.Spread1.ActiveSheet.Cells[i + 5, 6].Value = k.回答4;           // 回答4
                    i++;
                }
                // Keeps two rows after the last question: 20 questions fill rows 5 to 24, and
                // RowCount becomes 27.
                this.Spread1.ActiveSheet.RowCount = i + 7;


                return true;

            }
            catch
            {
                return false;
            }
        }
        #endregion

        #region レポート
        /// <summary>
        /// Builds the one-page report for one history. It writes a header, an achievement table of
        /// the selected nutrients, meal energy, P/F/C and S/M/P figures, diet-style figures,
        /// eating-habit scores with a grade, and the comments from レポートデータ. Get選択 and Get目標値 decide
        /// which nutrients show and which targets they are measured against.
        /// </summary>
        public bool PrMakeレポート(int HistoryID, PersonalReportData レポートデータ)
        {
            ExcelName = "レポート.xlsx";
            SheetName = "レポート";

            string fname = PathService.DataRoot() + @"template90\" + "template_" + ExcelName;
            string path = PathService.Temp() + @"work\" + ExcelName;
            this.Spread1.ActiveSheet.OpenExcel(fname, 0);
            FrmSpClear();
            try
            {

                PrintPersonalData PersonalData = new PrintPersonalData();
                string ideal = "";
                int age = 0;

                using (PersonalPrintDataManager ctrDataManager = new PersonalPrintDataManager())
                {
                    // Age, standard weight and BMI are recomputed here only when a birth date
                    // exists; otherwise the stored values print as they are.
                    PersonalData = ctrDataManager.GetPersonalData(HistoryID);
                    // 目標BMI
                    if (PersonalData.BMI目標値 != 0)
                    {
                        ideal = "目標BMI " + PersonalData.BMI目標値.ToString("0.0");
                    }
                    if (PersonalData.生年月日 != string.Empty)
                    {
                        DateTime birthday = DateTime.Parse(PersonalData.生年月日);
                        age = PersonalRecord.IntCalcAge(birthday.Year.ToString(), birthday.Month.ToString(), birthday.Day.ToString(), PersonalData.指導日付);
                        // 年齢 is stored as text from CalcAge and later converted with ConvertToInt
                        // for the balance class.
                        PersonalData.年齢 = PersonalRecord.CalcAge(birthday.Year.ToString(), birthday.Month.ToString(), birthday.Day.ToString(), PersonalData.指導日付);
                        PersonalData.標準体重 = PersonalRecord.ToHalfAdjust(PersonalRecord.CalcStdWeight(PersonalData.身長), 1);
                        PersonalData.BMI値 = PersonalRecord.ToHalfAdjust(PersonalRecord.CalcBmi(PersonalData.身長, PersonalData.体重), 1);
                        if (ideal.Length == 0 && age > 0)
                        {
                            ideal = "目標BMI " + NMService.CalcBmiAge(age);
                        }
                    }
                }

                // One header line with date, number, name, sex, height, weight, BMI, standard
                // weight and the target BMI text.
                this.Spread1.ActiveSheet.Cells[2, 1].Value = "指導日付 " + PersonalData.指導日付.ToString("yyyy年MM月dd日") + "  No." + PersonalData.No + "  " + PersonalData.患者名 + "様  " + PersonalData.性別 + "  身長" + PersonalData.身長 + "cm  体重" + PersonalData.体重 + "kg  BMI" + PersonalData.BMI値 + "  標準体重" + PersonalData.標準体重 + "kg  " + ideal;
                //左端３行　摂取基準
                //栄養成分の取得
                double tmpWashokuEnerage;
                tmpWashokuEnerage = 0;

                List<double> EnoughData = new List<double>();

                // The first 13 values are meal data for chart rows. Any values beyond them are
                // energies listed from row 35 in column 4 and summed into row 34; with 15 values,
                // values 13 and 14 go to rows 35 and 36.
                EnoughData = FoodEnoughMasterManager.GetEnoughData(HistoryID, true);
                double[,] Shokuji;
                Shokuji = new double[13, 1];

                for (int ii = 0; ii < EnoughData.Count; ii++)
                {
                    if (ii < 13)
                    {
                        Shokuji[ii, 0] = EnoughData[ii];
                    }
                    else
                    {
                        this.Spread1.ActiveSheet.Cells[ii  - 13 + 35, 4].Value = EnoughData[ii] + "kcal";

                        tmpWashokuEnerage += EnoughData[ii];
                    }
                }

                Spread1.ActiveSheet.Cells[34, 4].Value =  tmpWashokuEnerage + "kcal";

                int j = 0;
                // The 13 meal values go to rows 30000 to 30012 in column 3; any missing ones stay
                // 0.
                for (int k = 30000; k <= 30012; k++)
                {
                    this.Spread1.ActiveSheet.Cells[k, 3].Value = Shokuji[j, 0];
                    j++;
                }

                //摂取基準
                double[,] strTable;
                double[,] arrRatio;
                double[] arrSMP;
                double[,] strjissu;
                string[,] strP;
                int aa;

                // strTable columns are 0 for the target, 1 for the intake and 2 for the percent of
                // target, with one row per name in strName.
                strTable = new double[37, 3];
                arrRatio = new double[3, 1];
                arrSMP = new double[3];
                strjissu = new double[3, 1];
                strP = new string[3, 1];
                aa = 0;

                string[] strName;

                // The display names are in the same order as the 目標値 and 選択 indexes, so index 9 is
                // 食物繊維総量 everywhere.
                strName = new string[] { "ｴﾈﾙｷﾞｰ", "水分", "ﾀﾝﾊﾟｸ質", "脂質", "炭水化物", "飽和脂肪酸", "n-6系脂肪酸", "n-3系脂肪酸", "ｺﾚｽﾃﾛｰﾙ", "食物繊維総量", "ビタミンB1", "ビタミンB2", "ナイアシン", "ナイアシン当量", "ビタミンB6", "葉酸", "ビタミンB12", "ビオチン", "パントテン酸", "ビタミンC", "レチノール活性当量", "ビタミンE", "ビタミンD", "ビタミンK", "マグネシウム", "カルシウム", "リン", "クロム", "モリブデン", "マンガン", "鉄", "銅", "亜鉛", "セレン", "ヨウ素", "ナトリウム", "カリウム" };

                string[] strSMP = { "S", "M", "P" };

                double WashokuGohan = 0;
                double WashokuNiku = 0;
                double WashokuSakana = 0;
                double WashokuTamago = 0;

                FoodIngredientAmino ctlAmino = new FoodIngredientAmino();
                FoodIngredientFatty ctlFatty = new FoodIngredientFatty();
                FoodIngredientTomato ctlTomato = new FoodIngredientTomato();
                FoodIngredientCar ctlCar = new FoodIngredientCar();

                PersonalBalanceSelectData selectData = new PersonalBalanceSelectData();
                PersonalBalanceMokuhyouData mokuhyouData = new PersonalBalanceMokuhyouData();
                int[] arryen;
                int TotalDay = 0;

                InfoIntakeDataManager.GetIngredient(HistoryID, ref ctlAmino, ref ctlFatty, ref ctlTomato, ref ctlCar, out arryen);
                double ctlFUP = 0;
                double ctlF3 = 0;
                // n-6 and n-3 sums from the fatty acid breakdown. When both are zero, the same
                // fields are taken from ctlTomato instead, and those sums fill table rows 6 and 7.
                ctlFUP = ctlFatty.LinoleicAcid + ctlFatty.ylinolenicAcid + ctlFatty.IcosadienoicAcid + ctlFatty.IcosatrienoicAcidn6 + ctlFatty.ArachidonicAcid + ctlFatty.DocosapentaenoicAcidn6;
                ctlF3 = ctlFatty.Linolenicacid + ctlFatty.OctadecatetraenoicAcid + ctlFatty.IcosatetraenoicAcid + ctlFatty.IcosapentaenoicAcid + ctlFatty.DocosapentaenoicAcidn3 + ctlFatty.DocosahexaenoicAcid;
                if (ctlFUP == 0 && ctlF3 == 0)
                {
                    if (ctlTomato != null)
                    {
                        ctlFUP = ctlTomato.LinoleicAcid + ctlTomato.YlinolenicAcid + ctlTomato.IcosadienoicAcid + ctlTomato.IcosatrienoicAcidn6 + ctlTomato.ArachidonicAcid + ctlTomato.DocosapentaenoicAcidn6;
                        ctlF3 = ctlTomato.Linolenicacid + ctlTomato.OctadecatetraenoicAcid + ctlTomato.IcosatetraenoicAcid + ctlTomato.IcosapentaenoicAcid + ctlTomato.DocosapentaenoicAcidn3 + ctlTomato.DocosahexaenoicAcid;
                        if (ctlF3 != 0)
                        {
                            WashokuSakana = ctlFUP / ctlF3;
                        }
                        else
                        {
                            WashokuSakana = 0;
                        }
                    }
                }
                else
                {
                    if (ctlF3 != 0)
                    {
                        WashokuSakana = ctlFUP / ctlF3;
                    }
                    else
                    {
                        WashokuSakana = 0;
                    }
                }

                // Which nutrients to show, and their targets, for this history.
                selectData = Get選択(HistoryID);
                mokuhyouData = Get目標値(HistoryID);

                bool[] aryHyoji = new bool[40];
                aryHyoji[0] = selectData.選択00; // エネルギー
                aryHyoji[1] = selectData.選択01; // 水分
                aryHyoji[2] = selectData.選択02; // たんぱく質
                aryHyoji[3] = selectData.選択03; // 脂質
                aryHyoji[4] = selectData.選択04; // 炭水化物
                aryHyoji[5] = selectData.選択05; // 飽和脂肪酸
                aryHyoji[6] = selectData.選択06; // n-6系脂肪酸
                aryHyoji[7] = selectData.選択07; // n-3系脂肪酸
                aryHyoji[8] = selectData.選択08; // コレステロール
                aryHyoji[9] = selectData.選択09; // 食物繊維総量
                aryHyoji[10] = selectData.選択10; // ビタミンB1
                aryHyoji[11] = selectData.選択11; // ビタミンB2
                aryHyoji[12] = selectData.選択12; // ナイアシン
                aryHyoji[13] = selectData.選択13; // ナイアシン当量
                aryHyoji[14] = selectData.選択14; // ビタミンB6
                aryHyoji[15] = selectData.選択15; // 葉酸
                aryHyoji[16] = selectData.選択16; // ビタミンB12
                aryHyoji[17] = selectData.選択17; // ビオチン
                aryHyoji[18] = selectData.選択18; // パントテン酸
                aryHyoji[19] = selectData.選択19; // ビタミンC
                aryHyoji[20] = selectData.選択20; // レチノール
                aryHyoji[21] = selectData.選択21; // ビタミンE
                aryHyoji[22] = selectData.選択22; // ビタミンD
                aryHyoji[23] = selectData.選択23; // ビタミンK
                aryHyoji[24] = selectData.選択24; // マグネシウム
                aryHyoji[25] = selectData.選択25; // カルシウム
                aryHyoji[26] = selectData.選択26; // リン
                aryHyoji[27] = selectData.選択27; // クロム
                aryHyoji[28] = selectData.選択28; // モリブデン
                aryHyoji[29] = selectData.選択29; // マンガン
                aryHyoji[30] = selectData.選択30; // 鉄
                aryHyoji[31] = selectData.選択31; // 銅
                aryHyoji[32] = selectData.選択32; // 亜鉛
                aryHyoji[33] = selectData.選択33; // セレン
                aryHyoji[34] = selectData.選択34; // ヨウ素
                aryHyoji[35] = selectData.選択35; // ナトリウム
                aryHyoji[36] = selectData.選択36; // カリウム

                strTable[0, 0] = mokuhyouData.目標値00;
                strTable[1, 0] = mokuhyouData.目標値01;
                strTable[2, 0] = mokuhyouData.目標値02;
                strTable[3, 0] = mokuhyouData.目標値03;
                strTable[4, 0] = mokuhyouData.目標値04;
                strTable[5, 0] = mokuhyouData.目標値05;
                strTable[6, 0] = mokuhyouData.目標値06;
                strTable[7, 0] = mokuhyouData.目標値07;
                strTable[8, 0] = mokuhyouData.目標値08;
                strTable[9, 0] = mokuhyouData.目標値09;
                strTable[10, 0] = mokuhyouData.目標値10;
                strTable[11, 0] = mokuhyouData.目標値11;
                strTable[12, 0] = mokuhyouData.目標値12;
                strTable[13, 0] = mokuhyouData.目標値13;
                strTable[14, 0] = mokuhyouData.目標値14;
                strTable[15, 0] = mokuhyouData.目標値15;
                strTable[16, 0] = mokuhyouData.目標値16;
                strTable[17, 0] = mokuhyouData.目標値17;
                strTable[18, 0] = mokuhyouData.目標値18;
                strTable[19, 0] = mokuhyouData.目標値19;
                strTable[20, 0] = mokuhyouData.目標値20;
                strTable[21, 0] = mokuhyouData.目標値21;
                strTable[22, 0] = mokuhyouData.目標値22;
                strTable[23, 0] = mokuhyouData.目標値23;
                strTable[24, 0] = mokuhyouData.目標値24;
                strTable[25, 0] = mokuhyouData.目標値25;
                strTable[26, 0] = mokuhyouData.目標値26;
                strTable[27, 0] = mokuhyouData.目標値27;
                strTable[28, 0] = mokuhyouData.目標値28;
                strTable[29, 0] = mokuhyouData.目標値29;
                strTable[30, 0] = mokuhyouData.目標値30;
                strTable[31, 0] = mokuhyouData.目標値31;
                strTable[32, 0] = mokuhyouData.目標値32;
                strTable[33, 0] = mokuhyouData.目標値33;
                strTable[34, 0] = mokuhyouData.目標値34;
                strTable[35, 0] = mokuhyouData.目標値35;
                strTable[36, 0] = mokuhyouData.目標値36;

                strTable[0, 1] = ctlTomato.Calorie;
                strTable[1, 1] = ctlTomato.Moisture;
                strTable[2, 1] = ctlTomato.Protein;
                strTable[3, 1] = ctlTomato.Fat;
                strTable[4, 1] = ctlTomato.Carbohydrate;
                strTable[5, 1] = ctlFatty.FattyAcidSaturation;
                strTable[6, 1] = ctlFUP;
                strTable[7, 1] = ctlF3;
                strTable[8, 1] = ctlTomato.Cholestrol;
                strTable[9, 1] = ctlTomato.DietaryFiberGross;
                strTable[10, 1] = ctlTomato.VitaminB1;
                strTable[11, 1] = ctlTomato.VitaminB2;
                strTable[12, 1] = ctlTomato.Niacin;
                strTable[13, 1] = ctlTomato.NiacinEquivalent;
                strTable[14, 1] = ctlTomato.VitaminB6;
                strTable[15, 1] = ctlTomato.FolicAcid;
                strTable[16, 1] = ctlTomato.VitaminB12;
                strTable[17, 1] = ctlTomato.Piochin;
                strTable[18, 1] = ctlTomato.PantothenicAcid;
                strTable[19, 1] = ctlTomato.VitaminC;
                strTable[20, 1] = ctlTomato.RetinolEquivalance;
                strTable[21, 1] = ctlTomato.VitaminE;
                strTable[22, 1] = ctlTomato.VitaminD;
                strTable[23, 1] = ctlTomato.VitaminK;
                strTable[24, 1] = ctlTomato.Magnesium;
                strTable[25, 1] = ctlTomato.Calcium;
                strTable[26, 1] = ctlTomato.Phosphorus;
                strTable[27, 1] = ctlTomato.Chromium;
                strTable[28, 1] = ctlTomato.Moriputen;
                strTable[29, 1] = ctlTomato.Manganese;
                strTable[30, 1] = ctlTomato.Iron;
                strTable[31, 1] = ctlTomato.Copper;
                strTable[32, 1] = ctlTomato.Zinc;
                strTable[33, 1] = ctlTomato.Selenium;
                strTable[34, 1] = ctlTomato.Iodine;
                strTable[35, 1] = ctlTomato.Sodium;
                strTable[36, 1] = ctlTomato.Potassium;

                // The percent of target, rounded to one place: 1500 of 1800 gives 83.3. A zero
                // target gives 0.
                for (int ii = 0; ii < 37; ii++)
                {
                    strTable[ii, 2] = 0;
                    if (strTable[ii, 0] != 0)
                    {
                        strTable[ii, 2] = MathService.Round(strTable[ii, 1] * 100 / strTable[ii, 0], 1);
                    }
                }

                // TotalDay counts the leading positive day entries, as in the trend reports.
                for (int cols = 0; cols < arryen.Length; cols++)
                {
                    if (arryen[cols] > 0)
                    {
                        TotalDay = cols + 1;
                    }
                    else
                    {
                        break;
                    }
                }

                // Diet-style figures: the cereal share of energy and the animal share of protein
                // in percent, plus cholesterol as it is. A zero denominator leaves the figure at
                // 0.
                if (ctlTomato.Calorie != 0)
                {
                    WashokuGohan = MathService.Round(ctlTomato.CerealsCalorie / ctlTomato.Calorie * 100, 1);
                }
                if (ctlTomato.Protein != 0)
                {
                    WashokuNiku = MathService.Round(ctlTomato.AnimalProtein / ctlTomato.Protein * 100, 1);
                }

                WashokuTamago = ctlTomato.Cholestrol;

                // The actual P/F/C, S/M/P and n-6/n-3 figures. The n-6/n-3 result replaces the
                // WashokuSakana value set earlier.
                SetPFC_SMP_N6N3(ctlTomato, ctlFatty,
                    out strjissu[0, 0], out strjissu[1, 0], out strjissu[2, 0], out arrSMP[0],
                    out arrSMP[1], out arrSMP[2], out WashokuSakana);

                arrRatio[0, 0] = 15.0;
                arrRatio[1, 0] = 25.0;
                arrRatio[2, 0] = 60.0;

                double[,] arrX;
                arrX = new double[12, 3];
                using (NutritionControlBalnceClass ctlBalance = new NutritionControlBalnceClass())
                {
                    // The balance class gets sex, age, activity and pregnancy from the personal
                    // data; its target properties are read below.
                    ctlBalance.性別 = PersonalData.性別区分;
                    ctlBalance.年齢 = NMService.ConvertToInt(PersonalData.年齢);
                    ctlBalance.労作 = PersonalData.労作区分;
                    ctlBalance.妊婦区分 = PersonalData.妊婦区分;
                    arrX[0, 0] = ctlTomato.Calorie;
                    arrX[1, 0] = ctlTomato.Protein;
                    arrX[2, 0] = ctlTomato.Fat;
                    arrX[3, 0] = ctlTomato.Carbohydrate;
                    arrX[4, 0] = ctlTomato.Calcium;
                    arrX[5, 0] = ctlTomato.Iron;
                    arrX[6, 0] = ctlTomato.RetinolEquivalance;
                    arrX[7, 0] = ctlTomato.VitaminB1;
                    arrX[8, 0] = ctlTomato.VitaminB2;
                    arrX[9, 0] = ctlTomato.VitaminC;
                    arrX[10, 0] = ctlTomato.DietaryFiberGross;
                    arrX[11, 0] = MathService.Round(ctlTomato.SaltSuitableQuantity, 1);


                    arrX[0, 1] = mokuhyouData.目標値00;
                    arrX[1, 1] = mokuhyouData.目標値02;
                    arrX[2, 1] = mokuhyouData.目標値03;
                    arrX[3, 1] = mokuhyouData.目標値04;
                    arrX[4, 1] = mokuhyouData.目標値24;
                    arrX[5, 1] = mokuhyouData.目標値29;
                    arrX[6, 1] = mokuhyouData.目標値19;
                    arrX[7, 1] = mokuhyouData.目標値10;
                    arrX[8, 1] = mokuhyouData.目標値11;
                    arrX[9, 1] = mokuhyouData.目標値18;
                    arrX[10, 1] = mokuhyouData.目標値09;
                    arrX[11, 1] = MathService.Round(mokuhyouData.目標値34 * 2.54 / 1000d, 1);

                    if (pYakusokuData != null)
                    {
                        arrX[0, 1] = pYakusokuData.目標エネルギー;
                        arrX[1, 1] = pYakusokuData.基準たんぱく質g;
                        arrX[2, 1] = pYakusokuData.基準脂質g;
                        arrX[3, 1] = pYakusokuData.基準炭水化物g;
                        if (pEiyoTargetData != null)
                        {
                            arrX[4, 1] = pEiyoTargetData.目標値19;
                            arrX[5, 1] = pEiyoTargetData.目標値24;
                            arrX[6, 1] = pEiyoTargetData.目標値14;
                            arrX[7, 1] = pEiyoTargetData.目標値05;
                            arrX[8, 1] = pEiyoTargetData.目標値06;
                            arrX[9, 1] = pEiyoTargetData.目標値13;
                            arrX[10, 1] = pEiyoTargetData.目標値04;
                            arrX[11, 1] = MathService.Round(pEiyoTargetData.目標値29 * 2.54 / 1000d, 1);
                        }
                        else
                        {
                            arrX[4, 1] = ctlBalance.カルシウム;
                            arrX[5, 1] = ctlBalance.鉄;
                            arrX[6, 1] = ctlBalance.レチノール当量;
                            arrX[7, 1] = ctlBalance.ビタミンB1;
                            arrX[8, 1] = ctlBalance.ビタミンB2;
                            arrX[9, 1] = ctlBalance.ビタミンC;
                            arrX[10, 1] = ctlBalance.食物繊維総量;
                            arrX[11, 1] = MathService.Round(ctlBalance.食塩相当量 * 2.54 / 1000d, 1);
                        }
                    }
                    else
                    {
                        arrX[0, 1] = ctlBalance.エネルギー;
                        arrX[1, 1] = ctlBalance.たんぱく質;
                        arrX[2, 1] = ctlBalance.脂質;
                        arrX[3, 1] = ctlBalance.炭水化物;
                        arrX[4, 1] = ctlBalance.カルシウム;
                        arrX[5, 1] = ctlBalance.鉄;
                        arrX[6, 1] = ctlBalance.レチノール当量;
                        arrX[7, 1] = ctlBalance.ビタミンB1;
                        arrX[8, 1] = ctlBalance.ビタミンB2;
                        arrX[9, 1] = ctlBalance.ビタミンC;
                        arrX[10, 1] = ctlBalance.食物繊維総量;
                        arrX[11, 1] = MathService.Round(ctlBalance.食塩相当量 * 2.54 / 1000d, 1);
                    }

                    arrX[0, 1] = mokuhyouData.目標値00;
                    arrX[1, 1] = mokuhyouData.目標値02;
                    arrX[2, 1] = mokuhyouData.目標値03;
                    arrX[3, 1] = mokuhyouData.目標値04;
                    arrX[4, 1] = mokuhyouData.目標値24;
                    arrX[5, 1] = mokuhyouData.目標値29;
                    arrX[6, 1] = mokuhyouData.目標値19;
                    arrX[7, 1] = mokuhyouData.目標値10;
                    arrX[8, 1] = mokuhyouData.目標値11;
                    arrX[9, 1] = mokuhyouData.目標値18;
                    arrX[10, 1] = mokuhyouData.目標値09;
                    arrX[11, 1] = MathService.Round(mokuhyouData.目標値34 * 2.54 / 1000d, 1);

                    arrX[0, 2] = 0;
                    arrX[1, 2] = 0;
                    arrX[2, 2] = 0;
                    arrX[3, 2] = 0;
                    arrX[4, 2] = 0;
                    arrX[5, 2] = 0;
                    arrX[6, 2] = 0;
                    arrX[7, 2] = 0;
                    arrX[8, 2] = 0;
                    arrX[9, 2] = 0;
                    arrX[10, 2] = 0;
                    arrX[11, 2] = 0;

                    if (TotalDay != 0)
                    {
                        // エネルギー
                        if (arrX[0, 1] != 0)
                        {
                            arrX[0, 2] = MathService.Round(arrX[0, 0] * 100 / arrX[0, 1], 1);
                        }

                        // たんぱく質
                        if (arrX[1, 1] != 0)
                        {
                            arrX[1, 2] = MathService.Round(arrX[1, 0] * 100 / arrX[1, 1], 1);
                        }
                        // 脂質
                        if (arrX[2, 1] != 0)
                        {
                            arrX[2, 2] = MathService.Round(arrX[2, 0] * 100 / arrX[2, 1], 1);
                        }
                        // 炭水化物
                        if (arrX[3, 1] != 0)
                        {
                            arrX[3, 2] = MathService.Round(arrX[3, 0] * 100 / arrX[3, 1], 1);
                        }
                        // カルシウム
                        if (arrX[4, 1] != 0)
                        {
                            arrX[4, 2] = MathService.Round(arrX[4, 0] * 100 / arrX[4, 1], 1);
                        }
                        // 鉄  
                        if (arrX[5, 1] != 0)
                        {
                            arrX[5, 2] = MathService.Round(arrX[5, 0] * 100 / arrX[5, 1], 1);
                        }
                        // レチノール
                        if (arrX[6, 1] != 0)
                        {
                            arrX[6, 2] = MathService.Round(arrX[6, 0] * 100 / arrX[6, 1], 1);
                        }
                        // ビタミンB1   
                        if (arrX[7, 1] != 0)
                        {
                            arrX[7, 2] = MathService.Round(arrX[7, 0] * 100 / arrX[7, 1], 1);
                        }
                        // ビタミンB2   
                        if (arrX[8, 1] != 0)
                        {
                            arrX[8, 2] = MathService.Round(arrX[8, 0] * 100 / arrX[8, 1], 1);
                        }
                        // ビタミンC    
                        if (arrX[9, 1] != 0)
                        {
                            arrX[9, 2] = MathService.Round(arrX[9, 0] * 100 / arrX[9, 1], 1);
                        }
                        // 食物繊維 
                        if (arrX[10, 1] != 0)
                        {
                            arrX[10, 2] = MathService.Round(arrX[10, 0] * 100 / arrX[10, 1], 1);
                        }
                        // 食塩相当量 
                        if (arrX[11, 1] != 0)
                        {
                            arrX[11, 2] = MathService.Round(arrX[11, 0] * 100 / arrX[11, 1], 1);
                        }
                    }

                    // Overwrites ctlTomato's energy and macronutrients with the balance targets,
                    // so that SetPFC returns the target P/F/C split into arrRatio. The actual
                    // split was already taken into strjissu, so this has to stay after
                    // SetPFC_SMP_N6N3.
                    ctlTomato.Calorie = ctlBalance.エネルギー;
                    ctlTomato.Protein = ctlBalance.たんぱく質;
                    ctlTomato.Fat = ctlBalance.脂質;
                    ctlTomato.Carbohydrate = ctlBalance.炭水化物;
                    SetPFC(ctlTomato, ctlFatty, out arrRatio[0, 0], out arrRatio[1, 0], out arrRatio[2, 0]);
                }

                double[,] strjissu2;
                // strjissu2 has 13 rows, so more than 13 selected nutrients throw and the method
                // returns false.
                strjissu2 = new double[13, 1];

                int kk = 0;
                // Selected nutrients are listed in name order with no gaps, starting at row 5.
                // With items 0, 2 and 3 selected they use rows 5, 6 and 7, and the same order
                // feeds the chart rows from 30000.
                for (int iii = 0; iii < 37; iii++)
                {
                    if (aryHyoji[iii] == true && iii < 37)
                    {
                        this.Spread1.ActiveSheet.Cells[5 + aa, 1].Value = strName[iii]; // 項目名
                        this.Spread1.ActiveSheet.Cells[5 + aa, 3].Value = strTable[iii, 1]; // 現在
                        this.Spread1.ActiveSheet.Cells[5 + aa, 4].Value = strTable[iii, 0]; // 目標
                        this.Spread1.ActiveSheet.Cells[5 + aa, 5].Value = strTable[iii, 2]; // 達成率

                        this.Spread1.ActiveSheet.Cells[30000 + aa, 5].Value = strName[iii]; // 項目名
                        this.Spread1.ActiveSheet.Cells[30000 + aa, 6].Value = strTable[iii, 2]; // 達成率

                        strjissu2[kk, 0] = strTable[iii, 2];
                        kk++;
                        aa++;
                    }
                }
                // P/F/C labels such as P 18 go to column 8 of rows 30000 to 30002, the actual
                // values to column 9 and the target ratios to column 10.
                strP[0, 0] = "P " + strjissu[0, 0].ToString();
                strP[1, 0] = "F " + strjissu[1, 0].ToString();
                strP[2, 0] = "C " + strjissu[2, 0].ToString();

                aa = 0;
                for (int hh = 30000; hh <= 30002; hh++)
                {
                    j = 0;
                    for (int nn = 9; nn <= 9; nn++)
                    {
                        this.Spread1.ActiveSheet.Cells[hh, nn - 1].Value = strP[aa, j];
                        j++;
                    }
                    aa++;
                }

                aa = 0;
                for (int hh = 30000; hh <= 30002; hh++)
                {
                    j = 0;
                    for (int nn = 10; nn <= 10; nn++)
                    {
                        this.Spread1.ActiveSheet.Cells[hh, nn - 1].Value = strjissu[aa, j];
                        j++;
                    }
                    aa++;
                }
                aa = 0;
                for (int hh = 30000; hh <= 30002; hh++)
                {
                    j = 0;
                    for (int nn = 11; nn <= 11; nn++)
                    {
                        this.Spread1.ActiveSheet.Cells[hh, nn - 1].Value = arrRatio[aa, j];
                        j++;
                    }
                    aa++;
                }
                aa = 0;
                // The S, M and P figures go to rows 30004 to 30006 of column 9.
                for (int hh = 30004; hh <= 30006; hh++)
                {
                    this.Spread1.ActiveSheet.Cells[hh, 9].Value = arrSMP[aa]; // SMP比をグラフ上にセットする
                    aa++;
                }

                string s1 = "ReaderGrah04";
                ChartPie myPie = new ChartPie();
                s1 = myPie.SetGraph(s1, strSMP, arrSMP, 3,//縦軸
                    1,
                    213, //Width
                    146, //height
                    0,       //Min
                    100,  //Max
                    10);   //レンジ区分表示

                // The diet-style figures go to fixed cells in rows 24 and 25, columns 8 and 10.
                this.Spread1.ActiveSheet.Cells[24, 8].Value = WashokuGohan;
                this.Spread1.ActiveSheet.Cells[25, 8].Value = WashokuNiku;
                this.Spread1.ActiveSheet.Cells[24, 10].Value = WashokuTamago;
                this.Spread1.ActiveSheet.Cells[25, 10].Value = WashokuSakana;

                //食習慣の確認
                double allScore = 0;
                // Each eating-habit score is shown as a percent of 20, so 15 gives 75, and the
                // total takes the first slot. strC has six slots, so more than five scores throw.
                List<double> LisDayo = EatingHabitsDataManager.CalcEatingHabits(HistoryID, false);
                double[,] strC;
                strC = new double[6, 1];

                int ii2 = 0;
                while (ii2 < LisDayo.Count)
                {
                    allScore += LisDayo[ii2];
                    strC[ii2 + 1, 0] = MathService.Round(LisDayo[ii2] / 20 * 100, 0);
                    ii2++;
                }
                // Dividing by 100 and multiplying by 100 leaves the total, which is then rounded
                // to a whole number.
                strC[0, 0] = MathService.Round(allScore / 100d * 100, 0);
                aa = 0;
                // The six slots go to rows 30007 to 30012 of column 9.
                for (int hh = 30008; hh <= 30013; hh++)
                {
                    int nn =10;
                    this.Spread1.ActiveSheet.Cells[hh - 1, nn - 1].Value = strC[aa, 0];
                    aa++;
                }
                // Grade from the total: 85 and up is 優, 70 to 84 is 良, 50 to 69 is 可, and the rest
                // is 不可. A total of 72 prints as 72点 followed by two spaces and 良.
                if (allScore >= 85)
                {
                    this.Spread1.ActiveSheet.Cells[39, 9].Value = allScore + "点" + "　　優";
                }else if (allScore <= 84 && allScore >= 70)
                {
                    this.Spread1.ActiveSheet.Cells[39, 9].Value =  allScore + "点" + "　　良";
                }else if (allScore <= 69 && allScore >= 50)
                {
                    this.Spread1.ActiveSheet.Cells[39, 9].Value =  allScore + "点" + "　　可";
                }
                else
                {
                    this.Spread1.ActiveSheet.Cells[39, 9].Value =  allScore + "点" + "　　不可";
                }

                // The comment texts go down column 13; comments with several parts are joined with
                // CR LF.
                this.Spread1.ActiveSheet.Cells[4, 13].Value = レポートデータ.留意点コメント;
                this.Spread1.ActiveSheet.Cells[10, 13].Value = レポートデータ.栄養コメント1 + "\r\n" + レポートデータ.栄養コメント2 + "\r\n" + レポートデータ.栄養コメント3 + "\r\n" + レポートデータ.栄養コメント4;
                this.Spread1.ActiveSheet.Cells[18, 13].Value = レポートデータ.過不足コメント1 + "\r\n" + レポートデータ.過不足コメント2 + "\r\n" + レポートデータ.過不足コメント3;
                this.Spread1.ActiveSheet.Cells[24, 13].Value = レポートデータ.食習慣コメント1 + "\r\n" + レポートデータ.食習慣コメント2 + "\r\n" + レポートデータ.食習慣コメント3;
                this.Spread1.ActiveSheet.Cells[30, 13].Value = レポートデータ.総合評価コメント;
                this.Spread1.ActiveSheet.Cells[37, 13].Value = レポートデータ.特記事項コメント;

                // Trims the report to 19 columns.
                Spread1.ActiveSheet.ColumnCount = 19;
                return true;
            }
            catch
            {
                // Any exception after the template load returns false.
                return false;
            }
        }

        /// <summary>
        /// Starts from a default selection with items 00, 02, 03, 04, 09, 11, 18, 24 and 29 on. It
        /// returns whatever GetSelectData gives back for the current group and this history, with
        /// those defaults passed in.
        /// </summary>
        private PersonalBalanceSelectData Get選択(long r_ID)
        {
            PersonalBalanceSelectData ret = new PersonalBalanceSelectData();
            ret.履歴日ID = 0;
            ret.選択00 = true;
            ret.選択01 = false;
            ret.選択02 = true;
            ret.選択03 = true;
            ret.選択04 = true;
            ret.選択05 = false;
            ret.選択06 = false;
            ret.選択07 = false;
            ret.選択08 = false;
            ret.選択09 = true;
            ret.選択10 = false;
            ret.選択11 = true;
            ret.選択12 = false;
            ret.選択13 = false;
            ret.選択14 = false;
            ret.選択15 = false;
            ret.選択16 = false;
            ret.選択17 = false;
            ret.選択18 = true;
            ret.選択19 = false;
            ret.選択20 = false;
            ret.選択21 = false;
            ret.選択22 = false;
            ret.選択23 = false;
            ret.選択24 = true;
            ret.選択25 = false;
            ret.選択26 = false;
            ret.選択27 = false;
            ret.選択28 = false;
            ret.選択29 = true;
            ret.選択30 = false;
            ret.選択31 = false;
            ret.選択32 = false;
            ret.選択33 = false;
            ret.選択34 = false;
            ret.選択35 = false;
            ret.選択36 = false;
            ret.選択37 = false;
            ret.選択38 = false;
            ret.選択39 = false;
            ret.選択40 = false;

            using (PersonalReportDataManager myRep = new PersonalReportDataManager())
            {
                ret = myRep.GetSelectData(NMService.isGroupId, (int)r_ID, 0, ret);
            }
            return ret;
        }



        /// <summary>
        /// Targets for the report. They are computed by the balance class from the person's data,
        /// or taken from pYakusokuData and pEiyoTargetData when those are set. The result is passed
        /// as defaults to GetMokuhyouData, and what that returns is the result.
        /// </summary>
        private PersonalBalanceMokuhyouData Get目標値(long r_ID)
        {
            PersonalBalanceMokuhyouData ret = new PersonalBalanceMokuhyouData();

            using (NutritionControlBalnceClass ctlBalance = new NutritionControlBalnceClass())
            {
                PrintPersonalData PersonalData;
                using (PersonalPrintDataManager ctrDataManager = new PersonalPrintDataManager())
                {
                    PersonalData = ctrDataManager.GetPersonalData((int)r_ID);
                }
                if (PersonalData.生年月日 != string.Empty)
                {
                    DateTime birthday = DateTime.Parse(PersonalData.生年月日);
                    PersonalData.年齢 = PersonalRecord.CalcAge(birthday.Year.ToString(), birthday.Month.ToString(), birthday.Day.ToString(), PersonalData.指導日付);
                }
                ctlBalance.性別 = PersonalData.性別区分;
                ctlBalance.年齢 = NMService.ConvertToInt(PersonalData.年齢);
                ctlBalance.労作 = PersonalData.労作区分;
                ctlBalance.妊婦区分 = PersonalData.妊婦区分;
                // CalicurateTarget runs after sex, age, activity and pregnancy are set and before
                // any target property is read.
                ctlBalance.CalicurateTarget();

                if (pYakusokuData != null)
                {
                    // With a diet setting, energy and the three macronutrients come from it, and
                    // 目標値01 is left at its default.
                    ret.目標値00 = pYakusokuData.目標エネルギー;
                    ret.目標値02 = 0;
                    ret.目標値02 = pYakusokuData.基準たんぱく質g;
                    ret.目標値03 = pYakusokuData.基準脂質g;
                    ret.目標値04 = pYakusokuData.基準炭水化物g;

                    if (pEiyoTargetData != null)
                    {
                        // pEiyoTargetData is shifted by five places: its 目標値00 becomes 目標値05, and
                        // its 目標値29 becomes 目標値34.
                        ret.目標値05 = pEiyoTargetData.目標値00;
                        ret.目標値06 = pEiyoTargetData.目標値01;
                        ret.目標値07 = pEiyoTargetData.目標値02;
                        ret.目標値08 = pEiyoTargetData.目標値03;
                        ret.目標値09 = pEiyoTargetData.目標値04;
                        ret.目標値10 = pEiyoTargetData.目標値05;
                        ret.目標値11 = pEiyoTargetData.目標値06;
                        ret.目標値12 = pEiyoTargetData.目標値07;
                        ret.目標値13 = pEiyoTargetData.目標値08;
                        ret.目標値14 = pEiyoTargetData.目標値09;
                        ret.目標値15 = pEiyoTargetData.目標値10;
                        ret.目標値16 = pEiyoTargetData.目標値11;
                        ret.目標値17 = pEiyoTargetData.目標値12;
                        ret.目標値18 = pEiyoTargetData.目標値13;
                        ret.目標値19 = pEiyoTargetData.目標値14;
                        ret.目標値20 = pEiyoTargetData.目標値15;
                        ret.目標値21 = pEiyoTargetData.目標値16;
                        ret.目標値22 = pEiyoTargetData.目標値17;
                        ret.目標値23 = pEiyoTargetData.目標値18;
                        ret.目標値24 = pEiyoTargetData.目標値19;
                        ret.目標値25 = pEiyoTargetData.目標値20;
                        ret.目標値26 = pEiyoTargetData.目標値21;
                        ret.目標値27 = pEiyoTargetData.目標値22;
                        ret.目標値28 = pEiyoTargetData.目標値23;
                        ret.目標値29 = pEiyoTargetData.目標値24;
                        ret.目標値30 = pEiyoTargetData.目標値25;
                        ret.目標値31 = pEiyoTargetData.目標値26;
                        ret.目標値32 = pEiyoTargetData.目標値27;
                        ret.目標値33 = pEiyoTargetData.目標値28;
                        ret.目標値34 = pEiyoTargetData.目標値29;
                        ret.目標値35 = pEiyoTargetData.目標値30;
                        ret.目標値36 = pEiyoTargetData.目標値31;
                    }
                    else
                    {
                        // Without nutrient targets, the rest comes from the balance class.
                        ret.目標値05 = ctlBalance.飽和脂肪酸;
                        ret.目標値06 = ctlBalance.n6系脂肪酸;
                        ret.目標値07 = ctlBalance.n3系脂肪酸;
                        ret.目標値08 = ctlBalance.ｺﾚｽﾃﾛｰﾙ;
                        ret.目標値09 = ctlBalance.食物繊維総量;
                        ret.目標値10 = ctlBalance.ビタミンB1;
                        ret.目標値11 = ctlBalance.ビタミンB2;
                        ret.目標値12 = ctlBalance.ナイアシン;
                        ret.目標値13 = ctlBalance.ナイアシン当量;
                        ret.目標値14 = ctlBalance.ビタミンB6;
                        ret.目標値15 = ctlBalance.葉酸;
                        ret.目標値16 = ctlBalance.ビタミンB12;
                        ret.目標値17 = ctlBalance.ビオチン;
                        ret.目標値18 = ctlBalance.パントテン酸;
                        ret.目標値19 = ctlBalance.ビタミンC;
                        ret.目標値20 = ctlBalance.レチノール当量;
                        ret.目標値21 = ctlBalance.ビタミンE;
                        ret.目標値22 = ctlBalance.ビタミンD;
                        ret.目標値23 = ctlBalance.ビタミンK;
                        ret.目標値24 = ctlBalance.マグネシウム;
                        ret.目標値25 = ctlBalance.カルシウム;
                        ret.目標値26 = ctlBalance.リン;
                        ret.目標値27 = ctlBalance.クロム;
                        ret.目標値28 = ctlBalance.モリブデン;
                        ret.目標値29 = ctlBalance.マンガン;
                        ret.目標値30 = ctlBalance.鉄;
                        ret.目標値31 = ctlBalance.銅;
                        ret.目標値32 = ctlBalance.亜鉛;
                        ret.目標値33 = ctlBalance.セレン;
                        ret.目標値34 = ctlBalance.ヨウ素;
                        ret.目標値35 = ctlBalance.ナトリウム;
                        ret.目標値36 = ctlBalance.カリウム;
                    }
                }
                else
                {
                    // Without a diet setting, every target comes from the balance class, and 目標値01
                    // is 0.
                    ret.目標値00 = ctlBalance.エネルギー;
                    ret.目標値01 = 0;
                    ret.目標値02 = ctlBalance.たんぱく質;
                    ret.目標値03 = ctlBalance.脂質;
                    ret.目標値04 = ctlBalance.炭水化物;
                    ret.目標値05 = ctlBalance.飽和脂肪酸;
                    ret.目標値06 = ctlBalance.n6系脂肪酸;
                    ret.目標値07 = ctlBalance.n3系脂肪酸;
                    ret.目標値08 = ctlBalance.ｺﾚｽﾃﾛｰﾙ;
                    ret.目標値09 = ctlBalance.食物繊維総量;
                    ret.目標値10 = ctlBalance.ビタミンB1;
                    ret.目標値11 = ctlBalance.ビタミンB2;
                    ret.目標値12 = ctlBalance.ナイアシン;
                    ret.目標値13 = ctlBalance.ナイアシン当量;
                    ret.目標値14 = ctlBalance.ビタミンB6;
                    ret.目標値15 = ctlBalance.葉酸;
                    ret.目標値16 = ctlBalance.ビタミンB12;
                    ret.目標値17 = ctlBalance.ビオチン;
                    ret.目標値18 = ctlBalance.パントテン酸;
                    ret.目標値19 = ctlBalance.ビタミンC;
                    ret.目標値20 = ctlBalance.レチノール当量;
                    ret.目標値21 = ctlBalance.ビタミンE;
                    ret.目標値22 = ctlBalance.ビタミンD;
                    ret.目標値23 = ctlBalance.ビタミンK;
                    ret.目標値24 = ctlBalance.マグネシウム;
                    ret.目標値25 = ctlBalance.カルシウム;
                    ret.目標値26 = ctlBalance.リン;
                    ret.目標値27 = ctlBalance.クロム;
                    ret.目標値28 = ctlBalance.モリブデン;
                    ret.目標値29 = ctlBalance.マンガン;
                    ret.目標値30 = ctlBalance.鉄;
                    ret.目標値31 = ctlBalance.銅;
                    ret.目標値32 = ctlBalance.亜鉛;
                    ret.目標値33 = ctlBalance.セレン;
                    ret.目標値34 = ctlBalance.ヨウ素;
                    ret.目標値35 = ctlBalance.ナトリウム;
                    ret.目標値36 = ctlBalance.カリウム;
                }


            }

            using (PersonalReportDataManager myRep = new PersonalReportDataManager())
            {
                ret = myRep.GetMokuhyouData(NMService.isGroupId, (int)r_ID, 0, ret);
            }
            return ret;

        }

        /// <summary>
        /// Maps a nutrient display name to its intake figure. The three fatty acid classes come
        /// from ctlFatty and every other name from the tomato data. A name with no matching case
        /// gives 0.
        /// </summary>
        private double Select栄養Item(FoodIngredientTomato r_ctlTomato, FoodIngredientFatty ctlFatty, string r_栄養素名)
        {
            double ret = 0;
            switch (r_栄養素名)
            {

                case "エネルギー(kcal)":
                    ret = r_ctlTomato.Calorie;
                    break;

                case "エネルギー(kJ)":
                    ret = r_ctlTomato.CaloriekJ;
                    break;

                case "水分":
                    ret = r_ctlTomato.Moisture;
                    break;

                case "たんぱく質":
                    ret = r_ctlTomato.Protein;
                    break;

                case "脂質":
                    ret = r_ctlTomato.Fat;
                    break;

                case "炭水化物":
                    ret = r_ctlTomato.Carbohydrate;
                    break;

                case "灰分":
                    ret = r_ctlTomato.Ash;
                    break;

                case "ナトリウム":
                    ret = r_ctlTomato.Sodium;
                    break;

                case "カリウム":
                    ret = r_ctlTomato.Potassium;
                    break;

                case "カルシウム":
                    ret = r_ctlTomato.Calcium;
                    break;

                case "マグネシウム":
                    ret = r_ctlTomato.Magnesium;
                    break;

                case "リン":
                    ret = r_ctlTomato.Phosphorus;
                    break;

                case "鉄":
                    ret = r_ctlTomato.Iron;
                    break;

                case "亜鉛":
                    ret = r_ctlTomato.Zinc;
                    break;

                case "銅":
                    ret = r_ctlTomato.Copper;
                    break;

                case "レチノール":
                    ret = r_ctlTomato.Retinol;
                    break;

                case "カロテン":
                    ret = r_ctlTomato.Carotin;
                    break;

                case "レチノール当量":
                    ret = r_ctlTomato.RetinolEquivalance;
                    break;

                case "ビタミンD":
                    ret = r_ctlTomato.VitaminD;
                    break;

                case "ビタミンE":
                    ret = r_ctlTomato.VitaminE;
                    break;

                case "ビタミンK":
                    ret = r_ctlTomato.VitaminK;
                    break;

                case "ビタミンB1":
                    ret = r_ctlTomato.VitaminB1;
                    break;
                case "ビタミンB2":
                    ret = r_ctlTomato.VitaminB2;
                    break;

                case "ナイアシン":
                    ret = r_ctlTomato.Niacin;
                    break;

                case "ナイアシン当量":
                    ret = r_ctlTomato.NiacinEquivalent;
                    break;

                case "ビタミンB6":
                    ret = r_ctlTomato.VitaminB6;
                    break;

                case "ビタミンB12":
                    ret = r_ctlTomato.VitaminB12;
                    break;

                case "葉酸":
                    ret = r_ctlTomato.FolicAcid;
                    break;

                case "パントテン酸":
                    ret = r_ctlTomato.PantothenicAcid;
                    break;

                case "ビタミンC":
                    ret = r_ctlTomato.VitaminC;
                    break;

                case "飽和脂肪酸":
                    ret = ctlFatty.FattyAcidSaturation;
                    break;

                case "一価不飽和脂肪酸":
                    ret = ctlFatty.FattyAcidMonobalency;
                    break;

                case "多価不飽和脂肪酸":
                    ret = ctlFatty.FattyAcidPolyvalence;
                    break;

                case "コレステロール":
                    ret = r_ctlTomato.Cholestrol;
                    break;

                case "食物繊維総量":
                    ret = r_ctlTomato.DietaryFiberGross;
                    break;

                case "低分子量水溶性食物繊維":
                    ret = r_ctlTomato.LowDietaryFiberWaterSolubility;
                    break;

                case "高分子量水溶性食物繊維":
                    ret = r_ctlTomato.HighDietaryFiberWaterSolubility;
                    break;

                case "不溶性食物繊維":
                    ret = r_ctlTomato.DietaryFiberInsolubility;
                    break;

                case "食塩相当量":
                    ret = r_ctlTomato.SaltSuitableQuantity;
                    break;

                case "マンガン":
                    ret = r_ctlTomato.Manganese;
                    break;

                case "カロテンα":
                    ret = r_ctlTomato.CarotinAlpha;
                    break;

                case "カロテンβ":
                    ret = r_ctlTomato.CarotinBeta;
                    break;

                case "クリプトキサンチン":
                    ret = r_ctlTomato.Criptokisantin;
                    break;

                case "βカロテン当量":
                    ret = r_ctlTomato.BetaCarotinEquivalence;
                    break;

                case "トコフェロールα":
                    ret = r_ctlTomato.TocopherolAlpha;
                    break;

                case "トコフェロールβ":
                    ret = r_ctlTomato.TocopherolBeta;
                    break;

                case "トコフェロールγ":
                    ret = r_ctlTomato.TocopherolGamma;
                    break;

                case "トコフェロールδ":
                    ret = r_ctlTomato.TocopherolDelta;
                    break;
            }
            return ret;
        }

        /// <summary>
        /// Turns GetVariousRate's text results into numbers: the energy shares of protein, fat and
        /// carbohydrate, the S, M and P fatty acid ratios, and n-6/n-3. All outputs stay 0 when
        /// either input is null.
        /// </summary>
        private void SetPFC_SMP_N6N3(FoodIngredientTomato r_ctlTomato, FoodIngredientFatty r_ctlFatty, out double r_P, out double r_F, out double r_C, out double r_SMPS, out double r_SMPM, out double r_SMPP, out double r_N6N3)
        {
            r_P = 0;
            r_F = 0;
            r_C = 0;
            r_SMPS = 0;
            r_SMPM = 0;
            r_SMPP = 0;
            r_N6N3 = 0;

            if (r_ctlTomato == null)
            {
                return;
            }
            if (r_ctlFatty == null)
            {
                return;
            }

            string strRate01 = "";
            string strRate02 = "";
            string strRate03 = "";
            string strRatioSFA = "";
            string strRatioMFA = "";
            string strRatioPFA = "";
            string strRate07 = "";
            string strProteinRate = "";
            string strFatRate = "";
            string strPate = "";
            string strRate11 = "";
            string strn6n3 = "";
            string strRate13 = "";
            string strRate14 = "";

            FoodIngredientTomatoManager.GetVariousRate(r_ctlTomato, r_ctlFatty,
                ref strRate01, ref strRate02, ref strRate03,
                ref strRatioSFA, ref strRatioMFA, ref strRatioPFA, ref strRate07,
                ref strProteinRate, ref strFatRate, ref strPate,
                ref strRate11, ref strn6n3, ref strRate13, ref strRate14);

            // ConvertToDouble reads the strings that GetVariousRate filled.
            r_P = NMService.ConvertToDouble(strProteinRate);
            r_F = NMService.ConvertToDouble(strFatRate);
            r_C = NMService.ConvertToDouble(strPate);
            r_SMPS = NMService.ConvertToDouble(strRatioSFA);
            r_SMPM = NMService.ConvertToDouble(strRatioMFA);
            r_SMPP = NMService.ConvertToDouble(strRatioPFA);
            r_N6N3 = NMService.ConvertToDouble(strn6n3);
        }

        /// <summary>
        /// Gives only the P/F/C part of SetPFC_SMP_N6N3 and drops the other results.
        /// </summary>
        private void SetPFC(FoodIngredientTomato r_ctlTomato, FoodIngredientFatty r_ctlFatty, out double r_P, out double r_F, out double r_C)
        {
            r_P = 0;
            r_F = 0;
            r_C = 0;

            double r_SMPS = 0;
            double r_SMPM = 0;
            double r_SMPP = 0;
            double wyen = 0;
            SetPFC_SMP_N6N3(r_ctlTomato, r_ctlFatty, out r_P, out r_F, out r_C, out r_SMPS, out r_SMPM, out r_SMPP, out wyen);
        }
        #endregion

        #region 簡易レポート
        /// <summary>
        /// Simple report: two header lines from the personal data. There is no try, so a failed
        /// load or an unreadable birth date throws to the caller.
        /// </summary>
        public bool PrMake簡易レポート(long HistoryID)
        {
            ExcelName = "簡易.xlsx";
            SheetName = "簡易";

            string fname = PathService.DataRoot() + @"template90\" + "template_" + ExcelName;
            string path = PathService.Temp() + @"work\" + ExcelName;
            this.Spread1.ActiveSheet.OpenExcel(fname, 0);
            FrmSpClear();

            string ideal = "";
            int age = 0;

            PrintPersonalData PersonalData = new PrintPersonalData();
            using (PersonalPrintDataManager ctrDataManager = new PersonalPrintDataManager())
            {
                PersonalData = ctrDataManager.GetPersonalData(HistoryID);
                // 目標BMI
                if (PersonalData.BMI目標値 != 0)
                {
                    // The target BMI text starts with a space because it is appended straight
                    // after the BMI value.
                    ideal = " 目標BMI " + PersonalData.BMI目標値.ToString("0.0");
                }
                if (PersonalData.生年月日 != string.Empty)
                {
                    DateTime birthday = DateTime.Parse(PersonalData.生年月日);
                    age = PersonalRecord.IntCalcAge(birthday.Year.ToString(), birthday.Month.ToString(), birthday.Day.ToString(), PersonalData.指導日付);
                    PersonalData.年齢 = PersonalRecord.CalcAge(birthday.Year.ToString(), birthday.Month.ToString(), birthday.Day.ToString(), PersonalData.指導日付);
                    PersonalData.標準体重 = PersonalRecord.ToHalfAdjust(PersonalRecord.CalcStdWeight(PersonalData.身長), 1);
                    PersonalData.BMI値 = PersonalRecord.ToHalfAdjust(PersonalRecord.CalcBmi(PersonalData.身長, PersonalData.体重), 1);
                    if (ideal.Length == 0 && age > 0)
                    {
                        ideal = " 目標BMI " + NMService.CalcBmiAge(age);
                    }
                }
            }

            this.Spread1.ActiveSheet.Cells[2, 1].Value = " No." + PersonalData.No + "  " + PersonalData.患者名 + "様  " + PersonalData.性別 + "  身長" + PersonalData.身長 + "cm  体重" + PersonalData.体重 + "  標準体重" + PersonalData.標準体重 + "kg BMI " + PersonalData.BMI値 + ideal;
            // Second line: guidance date and the doctor in charge.
            this.Spread1.ActiveSheet.Cells[3, 1].Value = (PersonalData.指導日付).ToString("yyyy年MM月dd日") + "  担当： " + PersonalData.担当医師;


            return true;
        }
        #endregion

        #region 各種函数・宣言
        /// <summary>
        /// セルスタイルのコピー
        /// </summary>
        private void CelLineCopy(int row, int col, int rowCount, int colCount, int toRow, int toCol)
        {
            // Copies only styles, not values, through the sheet's style model. The cast needs the
            // sheet to use a DefaultSheetStyleModel.
            DefaultSheetStyleModel Stmodel = new DefaultSheetStyleModel();
            Stmodel = (DefaultSheetStyleModel)this.Spread1.ActiveSheet.Models.Style;
            Stmodel.Copy(row, col, rowCount, colCount, toRow, toCol);
        }
        /// <summary>
        /// セルのコピーと貼り付け
        /// </summary>
        private void CelCopy(int row, int col, int row2, int col2, int torow, int tocol)
        {
            // The four numbers go straight into a CellRange, and the copy covers everything that
            // ClipboardCopyOptions.All includes.
            CellRange range0 = new CellRange(row, col, row2, col2);
            this.Spread1.ActiveSheet.ClipboardCopy(range0, ClipboardCopyOptions.All);

            // ClipboardPaste pastes at the active cell, so the target has to be made active
            // between the copy and the paste; it stays active afterwards.
            this.Spread1.ActiveSheet.SetActiveCell(torow, tocol);


            this.Spread1.ActiveSheet.ClipboardPaste();
        }
   
        #endregion

        #region 押下ボタン処理
        /// <summary>
        /// シートクリック
        /// </summary>
        private void fpSpread1_CellClick(object sender, FarPoint.Win.Spread.CellClickEventArgs e)
        {
        }

        /// <summary>
        /// 印刷
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            // ChkMusyou gates every output button; when it returns false, nothing happens.
            if (!NutritionService.Forms.DisplayMessage.ChkMusyou()) return;	// 無照合対応

            // A maximised preview dialog is set as the preview target before printing.
            System.Windows.Forms.PrintPreviewDialog printDialog = new PrintPreviewDialog();
            printDialog.WindowState = System.Windows.Forms.FormWindowState.Maximized;


            Spread1.SetPrintPreview(printDialog);
            // With Preview on, PrintSheet shows the sheet in the preview dialog.
            Spread1.ActiveSheet.PrintInfo.Preview = true;
            // The five daily intake sheets keep the UseMax setting they were loaded with; every
            // other sheet prints with UseMax off.
            if (Spread1.ActiveSheet.SheetName != "摂取記録1日目" &&
                Spread1.ActiveSheet.SheetName != "摂取記録2日目" &&
                Spread1.ActiveSheet.SheetName != "摂取記録3日目" &&
                Spread1.ActiveSheet.SheetName != "摂取記録4日目" &&
                Spread1.ActiveSheet.SheetName != "摂取記録5日目")
            {
                Spread1.ActiveSheet.PrintInfo.UseMax = false;
            }
            // Only the active sheet is printed.
            Spread1.PrintSheet(Spread1.ActiveSheet);
        }

        /// <summary>
        /// プレビュー
        /// </summary>
        private void btnPreview_Click(object sender, EventArgs e)
        {
            // Same steps as the print button.
            if (!NutritionService.Forms.DisplayMessage.ChkMusyou()) return;	// 無照合対応
            System.Windows.Forms.PrintPreviewDialog printDialog = new PrintPreviewDialog();
            printDialog.WindowState = System.Windows.Forms.FormWindowState.Maximized;

            Spread1.SetPrintPreview(printDialog);
            FarPoint.Win.Spread.PrintInfo objPrintInfo = new PrintInfo();
            objPrintInfo.ShowPrintDialog = false;
            objPrintInfo.Preview = true;

            Spread1.ActiveSheet.PrintInfo.Preview = true;

            if (Spread1.ActiveSheet.SheetName != "摂取記録1日目" &&
                Spread1.ActiveSheet.SheetName != "摂取記録2日目" &&
                Spread1.ActiveSheet.SheetName != "摂取記録3日目" &&
                Spread1.ActiveSheet.SheetName != "摂取記録4日目" &&
                Spread1.ActiveSheet.SheetName != "摂取記録5日目")
            {
                Spread1.ActiveSheet.PrintInfo.UseMax = false;
            }

            Spread1.PrintSheet(Spread1.ActiveSheet);
        }

        /// <summary>
        /// 保存
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            if (!NutritionService.Forms.DisplayMessage.ChkMusyou()) return;	// 無照合対応
            // Offers ExcelName in the user's documents folder and asks before overwriting an
            // existing file.
            System.Windows.Forms.SaveFileDialog dialog = new SaveFileDialog();
            dialog.Title = "保存先のファイルを選択してください";
            dialog.FileName = ExcelName;
            dialog.InitialDirectory = System.Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            dialog.Filter = "EXCELファイル(*.xlsx)|*.xlsx|すべてのファイル(*.*)|*.*";
            dialog.FilterIndex = 1;
            dialog.RestoreDirectory = true;
            dialog.OverwritePrompt = true;
            dialog.CheckPathExists = true;
            dialog.ShowHelp = false;
            if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                try
                {
                    // Saves every sheet of the control in xlsx format. Message I3085 reports
                    // success, and I3218 reports any exception.
                    Spread1.SaveExcel(dialog.FileName, ExcelSaveFlags.UseOOXMLFormat);
                    NutritionService.Forms.DisplayMessage.ShowDialogMessage(0, "I3085", MessageType.Information);
                }
                catch
                {
                    NutritionService.Forms.DisplayMessage.ShowDialogMessage(0, "I3218", MessageType.Information);
                }
            }
        }
        private void button1_Click(object sender, EventArgs e)
        {
            // Closing does not save anything.
            this.Close();
        }
        private void PersonalSpPrint_Load(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Turns off horizontal and vertical grid lines on every sheet. Each PrMake method calls it
        /// right after loading a template, so all the loaded sheets are covered.
        /// </summary>
        private void FrmSpClear()
        {
            for (int i = 0; i < Spread1.Sheets.Count; i++)
            {
                Spread1.Sheets[i].HorizontalGridLine = new GridLine(GridLineType.None);
                Spread1.Sheets[i].VerticalGridLine = new GridLine(GridLineType.None);
            }
        }
        /// <summary>
        /// Stores a print area as start and end row and column.
        /// </summary>
        private void SetPrintAlia(int row, int col, int row2, int col2)
        {
            PrStartRow = row;
            PrEndRow = row2;
            PrStartCol = col;
            PrEndCol = col2;
        }
        #endregion

        #region フォームデザイナ

        /// <summary>
        /// Disposes the designer container before the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer code: creates Spread1 from the form's resources, wires the four buttons, the
        /// cell click and the load event to their handlers, and lays out the form.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PersonalSpPrint));
            this.Spread1 = new FarPoint.Win.Spread.FpSpread(FarPoint.Win.Spread.LegacyBehaviors.None, resources.GetObject("resource1"));
            this.Spread1_Sheet1 = this.Spread1.GetSheet(0);
            this.btnPreview = new GrapeCity.Win.Buttons.GcButton();
            this.button1 = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnPrint = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.Spread1)).BeginInit();
            this.SuspendLayout();
            // 
            // Spread1
            // 
            this.Spread1.AccessibleDescription = "Spread1, Sheet1, Row 0, Column 0";
            this.Spread1.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 11F);
            this.Spread1.Location = new System.Drawing.Point(4, 10);
            this.Spread1.Name = "Spread1";
            this.Spread1.Size = new System.Drawing.Size(853, 690);
            this.Spread1.TabIndex = 0;
            this.Spread1.CellClick += new FarPoint.Win.Spread.CellClickEventHandler(this.fpSpread1_CellClick);
            // 
            // btnPreview
            // 
            this.btnPreview.Location = new System.Drawing.Point(867, 84);
            this.btnPreview.Name = "btnPreview";
            this.btnPreview.Size = new System.Drawing.Size(129, 27);
            this.btnPreview.TabIndex = 27;
            this.btnPreview.Text = "印刷プレビュー";
            this.btnPreview.UseVisualStyleBackColor = true;
            this.btnPreview.Click += new System.EventHandler(this.btnPreview_Click);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(864, 632);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(129, 27);
            this.button1.TabIndex = 26;
            this.button1.Text = "閉じる";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(867, 342);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(129, 27);
            this.btnSave.TabIndex = 25;
            this.btnSave.Text = "EXCEL出力";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.Location = new System.Drawing.Point(867, 12);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(129, 27);
            this.btnPrint.TabIndex = 24;
            this.btnPrint.Text = "印刷";
            this.btnPrint.UseVisualStyleBackColor = true;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // PersonalSpPrint
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1008, 721);
            this.Controls.Add(this.btnPreview);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnPrint);
            this.Controls.Add(this.Spread1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PersonalSpPrint";
            this.ShowIcon = false;
            this.Text = "PersonalSpPrint";
            this.Load += new System.EventHandler(this.PersonalSpPrint_Load);
            ((System.ComponentModel.ISupportInitialize)(this.Spread1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

    }
}
