/*
 * Builds allergy report sheets for day, meal or single-item menus in a Spread grid loaded from
 * Excel templates, and lets the user preview, print or save them as .xlsx. A caller sets the
 * AllergyChk flags, AllergyMaster and ListMenuID, then calls Pf_Total. Pf_Total loads allergy rows
 * for every menu ID into DayMenu, MealMenu or ItemMenu, appends per-food entries of kind 4 to
 * allergyMaster, and hands off to PrMenu, PrMenuNutrition or PrMenuSimple for the chosen layout.
 * Those layouts share three things: allergyMaster, which sets header column order and the
 * positions GetAllergyNo returns; the four kind flags, which decide what gets marked; and
 * AllergyName, the footer text. The PrExcel methods take week-menu lists directly and draw a month
 * calendar instead. Each renderer opens its template, sets ExcelName, and then writes cells,
 * spans, borders and styles through the small helpers at the end of the class.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.Model;
using GrapeCity.Win.Buttons;
using NutritionService.BLogic;
using NutritionService.BObject;
using NutritionService.Classes;
using NutritionService.Enums;
using NutritionService.Forms;

namespace NutritionAllergyInf.Forms
{
    public partial class AllergySpPrint : Form
    {
        /// <summary>
        /// Result codes used by Sf_GetMenuData and Get_OneDayData: pc_OK after a layout has been
        /// chosen, pc_NG when the search type has no loader.
        /// </summary>
        public const int pc_OK = 1;
        public const int pc_NG = -1;
        public const int pc_CANCEL = 0;

        #region 必要な変数の定義
        /// <summary>
        /// Backing field for PrYoko. PrMenu and the three PrExcel methods set it to true;
        /// PrMenuNutrition and PrMenuSimple leave it as it was.
        /// </summary>
        private bool prYoko = false;
        /// <summary>
        /// Menu master IDs to report on, read by Pf_Total and passed whole to the loader. An empty
        /// list makes Pf_Total return false before anything is loaded or drawn.
        /// </summary>
        private List<int> listMenuID = new List<int>();
        /// <summary>
        /// Taken from NMService.isGroupId when the form is constructed, so the day and meal loaders
        /// query with the group that was current at that moment. The item loader does not take it.
        /// </summary>
        private string GroupCode = NMService.isGroupId;
        /// <summary>
        /// Japanese culture object whose calendar Pf_Total switches to the Japanese era calendar
        /// before loading data.
        /// </summary>
        private CultureInfo culture = new CultureInfo("ja-JP", true);

        #endregion

        #region  初期処理

        /// <summary>
        /// Only builds the designer controls. No data is loaded and no template is opened until a
        /// caller sets the properties and calls Pf_Total or one of the PrExcel methods.
        /// </summary>
        public AllergySpPrint()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Workbook name used in two places: to build the template path, and as the default file
        /// name in the save dialog. Every renderer overwrites it, so the save dialog offers the
        /// name of whatever was rendered last.
        /// </summary>
        public string ExcelName
        {
            get { return excelName; }
            set { excelName = value; }
        }
        string excelName = "";
        /// <summary>
        /// Template sheet to open. PrMenu, PrMenuNutrition and PrMenuSimple choose it from the
        /// search type and also reuse it as the window caption; for other search types it keeps its
        /// previous value.
        /// </summary>
        public string SheetName
        {
            get { return sheetName; }
            set { sheetName = value; }
        }
        string sheetName = "";
        /// <summary>
        /// Write-only shortcut to the form caption. There is no getter, so code that needs the
        /// caption reads Text.
        /// </summary>
        public string TitleName
        {
            set { this.Text = value; }
        }
        public bool PrYoko
        {
            get { return prYoko; }
            set { prYoko = value; }
        }
        /// <summary>
        /// Paper size text exposed through PrSize, starting as A4.
        /// </summary>
        string prSize = "A4";
        public string PrSize
        {
            get { return prSize; }
            set { prSize = value; }
        }
        int PrLeft = 30;
        int PrTop = 30;
        float PrZoom = 1;

        /// <summary>
        /// Rebuilds AllergyName and the two display positions from the current allergyMaster. The
        /// loaders call it right after SetAllergyMst, so the footer text includes the kind-4 foods
        /// that were just appended.
        /// </summary>
        private void SetAllergyName()
        {
            foreach (AllergyMasterData aller in allergyMaster)
            {
                if ((aller.AllergyKbn == 1 && !AllergyChk1)
                || (aller.AllergyKbn == 2 && !AllergyChk2)
                || (aller.AllergyKbn == 3 && !AllergyChk3)
                || (aller.AllergyKbn == 4 && !AllergyChk4))
                {

                }
            }
            // Names are joined with the Japanese comma in list order; for example, entries A, B
            // and C give A、B、C. An empty master leaves the text empty, and the footer then reads
            // only the ※ prefix.
            AllergyName = "";
            // no is the 0-based position of the entry being visited; the stored positions are no +
            // 1, so they are 1-based.
            int no = 0;
            foreach (AllergyMasterData aller in allergyMaster)
            {
                {
                    // MasterDsp keeps the position of the first kind-2 entry and MasterDsp2 the
                    // position of the first entry with kind above 2. Each is set only while still
                    // 0, so a later call never moves it. Example: kinds [1, 1, 2, 4] give
                    // MasterDsp 3 and MasterDsp2 4.
                    if (aller.AllergyKbn == 2)
                    {
                        if (MasterDsp == 0)
                        {
                            MasterDsp = no + 1;
                        }
                    }
                    if (aller.AllergyKbn > 2)
                    {
                        if (MasterDsp2 == 0)
                        {
                            MasterDsp2 = no + 1;
                        }
                    }
                    // The first name is appended without a separator; every later name is preceded
                    // by 、.
                    if (AllergyName != "")
                    {
                        AllergyName = AllergyName + "、" + aller.AllergyName;
                    }
                    else
                    {
                        AllergyName += aller.AllergyName;
                    }
                    no++;
                }
            }
        }

        #endregion

        /// <summary>
        /// 印刷
        /// </summary>
        /// <returns></returns>
        public bool Pf_Total(NutritionService.Enums.SearchType rSearchType,int PrKbn)
        {
            // Nothing to load: returns false without opening a template or touching the sheet.
            if (listMenuID.Count == 0)
            {
                return false;
            }
            // Switches the culture object's calendar to the Japanese era calendar before the
            // loaders run.
            culture.DateTimeFormat.Calendar = new JapaneseCalendar();

            // Loads, then renders. The code returned by Sf_GetMenuData is not examined, so the
            // true below means only that the ID list was non-empty.
            Sf_GetMenuData(rSearchType, PrKbn);

            return true;
        }
        /// <summary>
        /// Two-stage dispatch. The search type picks the loader that fills DayMenu, MealMenu or
        /// ItemMenu and extends allergyMaster; then PrKbn picks the layout that renders those
        /// lists. The loader must run first because every layout reads the row list and the master
        /// entries the loader has just built.
        /// </summary>
        private int Sf_GetMenuData(NutritionService.Enums.SearchType rSearchType, int PrKbn)
        {
            switch (rSearchType)
            {
                case SearchType.DayAll:
                    Get_OneDayData(listMenuID);
                    break;
                case SearchType.MealAll:
                    Get_OneMealData(listMenuID);
                    break;
                case SearchType.ItemAll:
                    Get_OneItemData(listMenuID);
                    break;
                // An unsupported search type stops here with pc_NG, before any template is opened.
                default:
                    return pc_NG;
            }
            // A PrKbn other than 1, 2 or 3 draws nothing, yet the method still returns pc_OK.
            switch (PrKbn)
            {
                case 1:　//一覧献立印刷
                    PrMenu(rSearchType);
                    break;
                case 2://詳細献立印刷
                    PrMenuNutrition(rSearchType);
                    break;
                case 3://簡易献立印刷
                    PrMenuSimple(rSearchType);
                    break;
            }
            return pc_OK;
        }

        //アレルギー献立一日
        private int Get_OneDayData(List<int> oneDayMenuId)
        {
            // Collects every menu's individual allergy foods into one list for SetAllergyMst. Each
            // menu's own list, TmpKobetuAllergy2, is used only to re-mark that menu's rows.
            List<KobetuAllergyData> TmpKobetuAllergy = new List<KobetuAllergyData>();
            foreach (int oneDayMenuMasterId in oneDayMenuId)
            {
                List<KobetuAllergyData> TmpKobetuAllergy2 = new List<KobetuAllergyData>();
                // Level 1 asks KobetuAllergyDataManager for foods registered individually against
                // this day menu; the meal and item loaders pass 2 and 3.
                TmpKobetuAllergy2 = KobetuAllergyDataManager.GetItemMenuAllergy(1, oneDayMenuMasterId);
                foreach (KobetuAllergyData aData in TmpKobetuAllergy2)
                {
                    TmpKobetuAllergy.Add(aData);
                }
                List<OneDayMenuAllergy> TmpDayMenu = new List<OneDayMenuAllergy>();
                // Loads this day menu's allergy rows for the captured group. The layouts find
                // block, item and food breaks by comparing each row with the one before it, so
                // rows of one menu, time zone and item must arrive next to each other.
                TmpDayMenu = OneDayMenuDataManager.GetAllergyItem(GroupCode, oneDayMenuMasterId);
                foreach (OneDayMenuAllergy oneDayMenu in TmpDayMenu)
                {
                    // When kind-4 reporting is on, a row whose food is in this menu's individual
                    // list is relabelled kind 4, replacing its previous kind. With AllergyChk4
                    // off, the row keeps its original kind. The Count test skips the search for
                    // menus that have no individual foods.
                    if (AllergyChk4 && TmpKobetuAllergy2.Count > 0 && GetFoodChk(TmpKobetuAllergy2, oneDayMenu.FoodId))
                    {
                        oneDayMenu.AllergyKbn = 4;
                    }
                    // Rows are appended to DayMenu, which this method never clears, so the rows of
                    // all IDs end up in one list, in the order of listMenuID.
                    DayMenu.Add(oneDayMenu);         //１日献立情報
                }
            }
            // Turns the collected foods into kind-4 master entries before SetAllergyName runs, so
            // the footer text includes them.
            SetAllergyMst(TmpKobetuAllergy);
            SetAllergyName();
            // Returns pc_OK on every path. Exceptions from the data managers propagate to the
            // caller.
            return pc_OK;
        }
        /// <summary>
        /// Appends one kind-4 master entry per distinct individual food. The entry's
        /// AllergyCategory holds the food ID as text. GetAllergyNo is asked for exactly that text
        /// when a row's kind is 4, which is how the ● mark finds the entry's column.
        /// </summary>
        private void SetAllergyMst(List<KobetuAllergyData> TmpKobetuAllergy)
        {
            // Sorting by FoodID puts repeated foods next to each other, so the loop below can skip
            // repeats just by comparing with the previous ID. Example: IDs 30, 12, 12 sort to 12,
            // 12, 30 and yield two entries, 12 and 30.
            TmpKobetuAllergy.Sort((KobetuAllergyData mca1, KobetuAllergyData mca2) =>
            {
                return mca1.FoodID - mca2.FoodID;
            });
            // Previous food ID, starting at -1 so the first food always gets an entry.
            int foodId = -1;
            for (int i = 0; i < allergyMaster.Count; i++)
            {
                if (allergyMaster[i].AllergyKbn == 4)
                {
                    allergyMaster.RemoveAt(i);
                }
            }
            foreach (KobetuAllergyData kobetu in TmpKobetuAllergy)
            {
                if (kobetu.FoodID != foodId)
                {
                    AllergyMasterData aller = new AllergyMasterData();
                    aller.AllergyCategory = kobetu.FoodID.ToString();
                    aller.AllergyKbn = 4;
                    aller.AllergyName = kobetu.FoodName;
                    // ShortName is the header text in the detailed layout and is cut to the first
                    // four characters. A six-character name keeps characters one to four; names of
                    // four characters or fewer are kept whole.
                    if (kobetu.FoodName.Length > 4)
                    {
                        aller.ShortName = kobetu.FoodName.Substring(0, 4);
                    }
                    else
                    {
                        aller.ShortName = kobetu.FoodName;
                    }
                    // The entry is added whatever AllergyChk4 says; the filtering done by the
                    // AllergyMaster setter does not apply on this path.
                    allergyMaster.Add(aller);
                }
                foodId = kobetu.FoodID;
            }
        }

        /// <summary>
        /// Linear search for a matching FoodID. Returns true at the first hit, and false for an
        /// empty list or when no entry matches.
        /// </summary>
        private bool GetFoodChk(List<KobetuAllergyData> KobetuAllergy,int FoodId)
        {
            foreach (KobetuAllergyData kobetu in KobetuAllergy)
            {
                if (kobetu.FoodID == FoodId)
                {
                    return true;
                }
            }
            return false;
        }

        //アレルギー献立一食
        private bool Get_OneMealData(List<int> listMealMenuMasterId)
        {
            // Same flow as Get_OneDayData at meal level: level 2 for individual foods, rows
            // appended to MealMenu, and the collected foods turned into kind-4 master entries
            // before AllergyName is rebuilt.
            List<KobetuAllergyData> TmpKobetuAllergy = new List<KobetuAllergyData>();
            foreach (int oneMealMenuMasterId in listMealMenuMasterId)
            {
                List<KobetuAllergyData> TmpKobetuAllergy2 = new List<KobetuAllergyData>();
                TmpKobetuAllergy2 = KobetuAllergyDataManager.GetItemMenuAllergy(2, oneMealMenuMasterId);
                foreach(KobetuAllergyData aData in TmpKobetuAllergy2)
                {
                    TmpKobetuAllergy.Add(aData);
                }
                List<OneMealMenuAllergy> TmpMealMenu = new List<OneMealMenuAllergy>();
                // Meal rows are fetched with the group code captured at construction, like the day
                // rows.
                TmpMealMenu = OneMealMenuDataManager.GetAllergyItem(GroupCode, oneMealMenuMasterId);
                foreach (OneMealMenuAllergy oneMealMenu in TmpMealMenu)
                {
                    // Relabelling to kind 4 uses only this meal's individual foods, not those
                    // gathered from earlier IDs.
                    if (AllergyChk4 && TmpKobetuAllergy2.Count > 0 && GetFoodChk(TmpKobetuAllergy2, oneMealMenu.FoodId))
                    {
                        oneMealMenu.AllergyKbn = 4;
                    }
                    MealMenu.Add(oneMealMenu);         //１食献立情報
                }
            }
            SetAllergyMst(TmpKobetuAllergy);
            SetAllergyName();
            // Returns true on every path; Sf_GetMenuData does not read the result.
            return true;
        }
        //アレルギー献立一品
        private bool Get_OneItemData(List<int> listItemMenuMasterId){
            // Item-level counterpart of the day and meal loaders: level 3 for individual foods,
            // and rows appended to ItemMenu.
            List<KobetuAllergyData> TmpKobetuAllergy = new List<KobetuAllergyData>();
            foreach (int oneItemMenuMasterId in listItemMenuMasterId)
            {
                List<KobetuAllergyData> TmpKobetuAllergy2 = new List<KobetuAllergyData>();
                TmpKobetuAllergy2 = KobetuAllergyDataManager.GetItemMenuAllergy(3, oneItemMenuMasterId);
                foreach (KobetuAllergyData aData in TmpKobetuAllergy2)
                {
                    TmpKobetuAllergy.Add(aData);
                }
                List<OneItemMenuAllergy> TmpItemMenu = new List<OneItemMenuAllergy>();
                // Item rows are requested by menu ID alone, without GroupCode.
                TmpItemMenu = OneItemMenuDataManager.GetAllergyItem(oneItemMenuMasterId);
                foreach (OneItemMenuAllergy oneItemMenu in TmpItemMenu)
                {
                    if (AllergyChk4 && TmpKobetuAllergy2.Count > 0 && GetFoodChk(TmpKobetuAllergy2, oneItemMenu.FoodId))
                    {
                        oneItemMenu.AllergyKbn = 4;
                    }
                    ItemMenu.Add(oneItemMenu);         //１品献立情報
                }
            }
            // The kind-4 master entries and AllergyName are rebuilt once, after all IDs, so every
            // collected food appears in the master exactly once.
            SetAllergyMst(TmpKobetuAllergy);
            SetAllergyName();
            return true;
        }

        /// <summary>
        /// Shared master list. Its order sets the header column order in PrMenuNutrition and the
        /// positions returned by GetAllergyNo, and its names make up AllergyName. It is filled
        /// through the AllergyMaster setter and extended by SetAllergyMst.
        /// </summary>
        private List<AllergyMasterData> allergyMaster = new List<AllergyMasterData>();
        public List<AllergyMasterData> AllergyMaster
        {
            get { return allergyMaster; }
            // The setter does not replace the list; it appends the enabled entries of value. The
            // AllergyChk flags must therefore be set before assigning, and assigning twice adds
            // the entries twice.
            set
            {
                foreach (AllergyMasterData aller in value)
                {
                    // An entry is skipped only when its kind is 1 to 4 and that kind's flag is
                    // off. Entries with any other kind are always added.
                    if ((aller.AllergyKbn == 1 && !AllergyChk1)
                    || (aller.AllergyKbn == 2 && !AllergyChk2)
                    || (aller.AllergyKbn == 3 && !AllergyChk3)
                    || (aller.AllergyKbn == 4 && !AllergyChk4))
                    {

                    }
                    else
                    {
                        allergyMaster.Add(aller);
                    }
                }
                // After adding, rebuilds AllergyName and the display positions from the whole
                // list, using the same steps as SetAllergyName.
                AllergyName = "";
                int no = 0;
                foreach (AllergyMasterData aller in allergyMaster)
                {
                    {
                        if (aller.AllergyKbn == 2)
                        {
                            if (MasterDsp == 0)
                            {
                                MasterDsp = no + 1;
                            }
                        }
                        if (aller.AllergyKbn > 2)
                        {
                            if (MasterDsp2 == 0)
                            {
                                MasterDsp2 = no + 1;
                            }
                        }
                        if (AllergyName != "")
                        {
                            AllergyName = AllergyName + "、" + aller.AllergyName;
                        }
                        else
                        {
                            AllergyName += aller.AllergyName;
                        }
                        no++;
                    }
                }
            }
        }
        /// <summary>
        /// Rows for the single-item report. Filled by Get_OneItemData and read by all three
        /// layouts; the setter swaps in the caller's list object.
        /// </summary>
        private List<OneItemMenuAllergy> itemMenu = new List<OneItemMenuAllergy>();
        public List<OneItemMenuAllergy> ItemMenu
        {
            get { return itemMenu; }
            set { itemMenu = value; }
        }
        /// <summary>
        /// Rows for the meal report, filled by Get_OneMealData. Rows of one meal menu must be
        /// consecutive for the block breaks in the layouts.
        /// </summary>
        private List<OneMealMenuAllergy> mealMenu = new List<OneMealMenuAllergy>();
        public List<OneMealMenuAllergy> MealMenu
        {
            get { return mealMenu; }
            set { mealMenu = value; }
        }
        /// <summary>
        /// Rows for the day report, filled by Get_OneDayData. Besides the menu grouping, PrMenu
        /// also expects rows of one time zone to be consecutive within a menu.
        /// </summary>
        private List<OneDayMenuAllergy> dayMenu = new List<OneDayMenuAllergy>();
        public List<OneDayMenuAllergy> DayMenu
        {
            get { return dayMenu; }
            set { dayMenu = value; }
        }
        private List<OneItemWeekMenu> itemWeekMenu = new List<OneItemWeekMenu>();
        private List<OneMealWeekMenu> mealWeekMenu = new List<OneMealWeekMenu>();
        private List<OneDayWeekMenu> dayWeekMenu = new List<OneDayWeekMenu>();

        public List<int> ListMenuID
        {
            get { return listMenuID; }
            set
            {
                listMenuID = value;
                // Null becomes an empty list, so the Count check in Pf_Total never meets a null.
                if (listMenuID == null)
                { listMenuID = new List<int>(); }
            }
        }

        /// <summary>
        /// Kind flags 1 to 4, all true by default. They filter entries in the AllergyMaster setter
        /// and decide which kinds get header columns, ● marks, listed food names and ◎○△□ marks in
        /// the layouts. AllergyChk4 also decides whether the loaders relabel individual foods as
        /// kind 4.
        /// </summary>
        private bool allergyChk1 = true;
        public bool AllergyChk1
        {
            get { return allergyChk1; }
            set { allergyChk1 = value; }
        }
        private bool allergyChk2 = true;
        public bool AllergyChk2
        {
            get { return allergyChk2; }
            set { allergyChk2 = value; }
        }
        private bool allergyChk3 = true;
        public bool AllergyChk3
        {
            get { return allergyChk3; }
            set { allergyChk3 = value; }
        }
        private bool allergyChk4 = true;
        public bool AllergyChk4
        {
            get { return allergyChk4; }
            set { allergyChk4 = value; }
        }
        // アレルギー表示順
        int MasterDsp = 0;
        /// <summary>
        /// 1-based position of the first master entry with kind above 2; stays 0 until
        /// SetAllergyName or the setter finds one.
        /// </summary>
        int MasterDsp2 = 0;

        #region　アレルギー詳細表示

        /// <summary>
        /// Names of all master entries joined with 、. PrMenu prints it after ※ in its footer; the
        /// setter and SetAllergyName rebuild it.
        /// </summary>
        string AllergyName = "";

        #endregion

        private void AllergySpPrint_Load(object sender, System.EventArgs e)
        {
        }

        #region 印刷

        #region　菜食献立印刷表示（詳細）

        /// <summary>
        /// Detailed grid. Header row 2 holds allergy short names. Below it there is one line per
        /// item with a ● under each allergy found, a □ or ■ flag, and the item's allergenic food
        /// names in a far column. Day and meal lines are grouped into blocks per menu, with kind,
        /// date and menu name merged down columns 1 to 3; item lines are not grouped.
        /// </summary>
        public void PrMenuNutrition(NutritionService.Enums.SearchType rSearchType)
        {
            ExcelName = "アレルギー.xlsx";
            switch (rSearchType)
            {
                case SearchType.DayAll:
                    SheetName = "アレルギー食品詳細一日";
                    break;
                case SearchType.MealAll:
                    SheetName = "アレルギー食品詳細一食";
                    break;
                case SearchType.ItemAll:
                    SheetName = "アレルギー食品詳細一品";
                    break;
            }
            TitleName = SheetName;

            //base\template限定
            string Src = PathService.DataRoot() + @"template90\template_" + ExcelName;
            // Opens template_アレルギー.xlsx from the template90 folder under DataRoot, using the sheet
            // named for this layout. The formatting comes from that sheet; the code below writes
            // values, spans and column widths onto it.
            Spread1.ActiveSheet.OpenExcel(Src, SheetName);
            // Turns off grid lines on every sheet, so only the template's own borders show.
            FrmSpClear();

            int no = 0;
            string AllergyNo;
            int rowTmp1;
            int rowTmp;
            double QuantityTmp;
            string AllergyNameTmp;
            int[] TimeZoonTmp = new int[4];
            int onedaymenumasteridtmp, previousTimeZoneId, row21, col21, row211;
            // Header row 2 gets one column per master entry whose kind is enabled, starting at
            // column 6 for day and meal and at column 3 for item; a disabled entry takes no
            // column. Example: kinds [1, 2, 4] with AllergyChk2 off put the kind-1 name in column
            // 6 and the kind-4 name in column 7.
            switch (rSearchType)
            {
                case SearchType.MealAll:
                case SearchType.DayAll:
                    //アレルギー食品行
                    foreach (AllergyMasterData AllergyTmp in AllergyMaster)
                    {
                        // The four branches differ only in the kind and flag they test; each
                        // enabled entry moves the next header one column right.
                        if (AllergyTmp.AllergyKbn == 1 && AllergyChk1)
                        {
                            Spread1.ActiveSheet.Cells[2, no + 5 + 1].Value = AllergyTmp.ShortName;
                            no++;
                        }
                        if (AllergyTmp.AllergyKbn == 2 && AllergyChk2)
                        {
                            Spread1.ActiveSheet.Cells[2, no + 5 + 1].Value = AllergyTmp.ShortName;
                            no++;
                        }
                        if (AllergyTmp.AllergyKbn == 3 && AllergyChk3)
                        {
                            Spread1.ActiveSheet.Cells[2, no + 5 + 1].Value = AllergyTmp.ShortName;
                            no++;
                        }
                        if (AllergyTmp.AllergyKbn == 4 && AllergyChk4)
                        {
                            Spread1.ActiveSheet.Cells[2, no + 5 + 1].Value = AllergyTmp.ShortName;
                            no++;
                        }
                    }
                    break;
                case SearchType.ItemAll:
                    //アレルギー食品行
                    foreach (AllergyMasterData AllergyTmp in AllergyMaster)
                    {
                        // Item layout headers start three columns further left, at column 3,
                        // because item lines have no kind, date or menu-name columns.
                        if (AllergyTmp.AllergyKbn == 1 && AllergyChk1)
                        {
                            Spread1.ActiveSheet.Cells[2, no + 2 + 1].Value = AllergyTmp.ShortName;
                            no++;
                        }
                        if (AllergyTmp.AllergyKbn == 2 && AllergyChk2)
                        {
                            Spread1.ActiveSheet.Cells[2, no + 2 + 1].Value = AllergyTmp.ShortName;
                            no++;
                        }
                        if (AllergyTmp.AllergyKbn == 3 && AllergyChk3)
                        {
                            Spread1.ActiveSheet.Cells[2, no + 2 + 1].Value = AllergyTmp.ShortName;
                            no++;
                        }
                        if (AllergyTmp.AllergyKbn == 4 && AllergyChk4)
                        {
                            Spread1.ActiveSheet.Cells[2, no + 2 + 1].Value = AllergyTmp.ShortName;
                            no++;
                        }
                    }
                    break;
            }
            // Running state for the row pass. row211 counts item lines, and an item's sheet row is
            // 2 + row211. rowTmp1 is the first sheet row of the current menu block. AllergyNameTmp
            // is the previous row's item name, rowTmp and QuantityTmp are the previous row's food
            // and quantity, and AllergyNo is the food names gathered for the current item.
            AllergyNo = "";
            rowTmp1 = 0;//食事区分
            rowTmp = -1;
            QuantityTmp = -1;
            AllergyNameTmp = "";
            TimeZoonTmp = new int[4];
            for (int i = 0; i < 4; i++)
            {
                TimeZoonTmp[i] = 0;
            }
            onedaymenumasteridtmp = -1;
            previousTimeZoneId = -1;
            // Fixed offsets. Item lines start below header row 2; item names go in column col21 +
            // 1, which is 5; the □ or ■ flag goes in column col21, which is 4.
            row21 = 2;
            col21 = 4;
            row211 = 0;

            ExcelName = "アレルギー.xlsx";
            switch (rSearchType)
            {
                case SearchType.DayAll:
                    foreach (OneDayMenuAllergy MealData in DayMenu)
                    {
                        // A new day menu ID closes the previous block and opens the next one on
                        // the row after it.
                        if (onedaymenumasteridtmp != MealData.OneDayMenuMasterID)
                        {
                            if (row211 > 0)
                            {
                                // A closed block shorter than 8 sheet rows is padded to 8. The
                                // block has row211 − rowTmp1 + 3 rows, so the test row211 −
                                // rowTmp1 < 5 catches blocks of 7 rows or fewer. Example: a block
                                // starting at row 3 whose items reach row 6 (row211 4) is padded
                                // to row211 8, ending at row 10.
                                if (row211 - rowTmp1 < 5)
                                {
                                    row211 = rowTmp1 + 5;
                                }
                                for (int j = rowTmp1; j < row211 + 3; j++)
                                {
                                }
                                for (int g = 0; g < 4; g++)
                                {
                                    int c = TimeZoonTmp[g];
                                }
                                // Merges columns 1, 2 and 3 over the whole block, so kind, date
                                // and menu name span it. Example: rowTmp1 3 and row211 8 give an
                                // 8-row span, rows 3 to 10.
                                SetMagen(rowTmp1, 1, row211 + 2 - rowTmp1 + 1, 1);
                                SetMagen(rowTmp1, 2, row211 + 2 - rowTmp1 + 1, 1);
                                SetMagen(rowTmp1, 3, row211 + 2 - rowTmp1 + 1, 1);
                                // The next block starts on the row after the padded end; in the
                                // example above, row 11.
                                rowTmp1 = row211 + 3;
                            }
                            else
                            {
                                // The first block starts at row 3, the first row below the header.
                                rowTmp1 = row211 + 3;
                            }
                            Spread1.ActiveSheet.Cells[rowTmp1, 1].Value = MealData.KindName;
                            // The date is written as month and day followed by the abbreviated
                            // weekday name of the current culture.
                            Spread1.ActiveSheet.Cells[rowTmp1, 2].Value = MealData.DayDate.ToString("M月d日(ddd)");
                            Spread1.ActiveSheet.Cells[rowTmp1, 3].Value = MealData.DayMenuName;
                            for (int i = 0; i < 4; i++)
                            {
                                TimeZoonTmp[i] = 0;
                            }
                        }
                        onedaymenumasteridtmp = MealData.OneDayMenuMasterID;
                        // A change of item name from the previous row starts a new sheet line;
                        // further rows of the same item add marks and names to that line. Only the
                        // name is compared, not the menu ID.
                        if (AllergyNameTmp != MealData.ItemMenuName)
                        {
                            row211++;
                            Spread1.ActiveSheet.Cells[row21 + row211, col21 + 1].Value = MealData.ItemMenuName;
                            if (previousTimeZoneId != MealData.TimeZoonId && row211 != 1)
                            {
                                TimeZoonTmp[MealData.TimeZoonId - 1] = 1 + row211;
                            }
                            previousTimeZoneId = MealData.TimeZoonId;
                            // On a new line, the gathered names and the previous-food memory are
                            // cleared, so the item's first food is always listed.
                            AllergyNo = "";
                            rowTmp = -1;
                            QuantityTmp = -1;
                        }
                        AllergyNameTmp = MealData.ItemMenuName;
                        // The column comes from the master position: by allergy category for kinds
                        // 1 to 3, and by food ID text for kind 4, matching the categories
                        // SetAllergyMst gives kind-4 entries. A result of −1, meaning no master
                        // entry, puts no mark and lists no food.
                        int allergyIndex = GetAllergyNo(MealData.AllergyCategory);
                        if (MealData.AllergyKbn == 4)
                        {
                            allergyIndex = GetAllergyNo(MealData.FoodId.ToString());
                        }
                        if (allergyIndex >= 0)
                        {
                            if (MealData.AllergyKbn == 1 && allergyChk1)
                            {
                                // Column 6 + allergyIndex lines up with the header only while every entry
                                // before this one in AllergyMaster was also written to the header.
                                Spread1.ActiveSheet.Cells[row21 + row211, col21 + allergyIndex + 1 + 1].Value = "●";
                                // A food is listed once per run of consecutive rows with the same
                                // food ID and quantity. Example: two rows for food 7 at 10 with
                                // kinds 1 and 2 give two ● marks but one name.
                                if (rowTmp != MealData.FoodId || QuantityTmp != MealData.Quantity)
                                {
                                    if (AllergyNo == "")
                                    {
                                        AllergyNo += MealData.FoodName;
                                    }
                                    else
                                    {
                                        AllergyNo = AllergyNo + "、" + MealData.FoodName;
                                    }
                                }
                            }
                            // Kinds 2 to 4 follow the kind-1 steps exactly, each gated by its own
                            // flag.
                            if (MealData.AllergyKbn == 2 && allergyChk2)
                            {
                                Spread1.ActiveSheet.Cells[row21 + row211, col21 + allergyIndex + 1 + 1].Value = "●";
                                if (rowTmp != MealData.FoodId || QuantityTmp != MealData.Quantity)
                                {
                                    if (AllergyNo == "")
                                    {
                                        AllergyNo += MealData.FoodName;
                                    }
                                    else
                                    {
                                        AllergyNo = AllergyNo + "、" + MealData.FoodName;
                                    }
                                }
                            }
                            if (MealData.AllergyKbn == 3 && allergyChk3)
                            {
                                Spread1.ActiveSheet.Cells[row21 + row211, col21 + allergyIndex + 1 + 1].Value = "●";
                                if (rowTmp != MealData.FoodId || QuantityTmp != MealData.Quantity)
                                {
                                    if (AllergyNo == "")
                                    {
                                        AllergyNo += MealData.FoodName;
                                    }
                                    else
                                    {
                                        AllergyNo = AllergyNo + "、" + MealData.FoodName;
                                    }
                                }
                            }
                            if (MealData.AllergyKbn == 4 && allergyChk4)
                            {
                                Spread1.ActiveSheet.Cells[row21 + row211, col21 + allergyIndex + 1 + 1].Value = "●";
                                if (rowTmp != MealData.FoodId || QuantityTmp != MealData.Quantity)
                                {
                                    if (AllergyNo == "")
                                    {
                                        AllergyNo += MealData.FoodName;
                                    }
                                    else
                                    {
                                        AllergyNo = AllergyNo + "、" + MealData.FoodName;
                                    }
                                }
                            }
                        }
                        // Remembers this row's food and quantity for the duplicate test on the
                        // item's next row.
                        rowTmp = MealData.FoodId;
                        QuantityTmp = MealData.Quantity;
                        // The flag is rewritten on every row, so the item ends with ■ once any
                        // food name has been gathered, and □ otherwise.
                        if (AllergyNo == "")
                        {
                            Spread1.ActiveSheet.Cells[row21 + row211, col21 - 1 + 1].Value = "□";
                        }
                        else
                        {
                            Spread1.ActiveSheet.Cells[row21 + row211, col21 - 1 + 1].Value = "■";
                        }
                        // Column 204 receives the gathered food names and stays outside the range
                        // hidden below.
                        Spread1.ActiveSheet.Cells[row21 + row211, 204].Value = AllergyNo;
                    }
                    // Closes the last block with the same padding and merging as inside the loop.
                    // Skipped when there were no rows, because row211 is then still 0.
                    if (row211 > 0)
                    {
                        if (row211 - rowTmp1 < 5)
                        {
                            row211 = rowTmp1 + 5;
                        }
                        for (int j = rowTmp1; j < row211 + 3; j++)
                        {
                        }
                        for (int g = 0; g < 4; g++)
                        {
                            int c = TimeZoonTmp[g];
                        }
                        SetMagen(rowTmp1, 1, row211 + 2 - rowTmp1 + 1, 1);
                        SetMagen(rowTmp1, 2, row211 + 2 - rowTmp1 + 1, 1);
                        SetMagen(rowTmp1, 3, row211 + 2 - rowTmp1 + 1, 1);
                        // Hides every column after the allergy columns, up to column 203, by
                        // setting its width to 0. The start uses the full AllergyMaster count.
                        // Example: 10 master entries hide columns 16 to 203.
                        for (int i = AllergyMaster.Count + 6 - 1 + 1; i < 204; i++)
                        {
                            Spread1.ActiveSheet.SetColumnWidth(i, 0);
                        }
                        // Column 204, the food-name column, becomes the last column.
                        Spread1.ActiveSheet.ColumnCount = 205;
                    }
                    // Removes rows from the first unused row, row211 + 3, onward, with the count
                    // taken against 30000 for the day layout. RowCount then keeps two rows past
                    // the last block.
                    Spread1.ActiveSheet.RemoveRows(row211 + 3, 30000 - (row211 + 3 + 1));
                    Spread1.ActiveSheet.RowCount = row211 + 3 + 2;
                    break;
                // The meal layout follows the day layout step by step, keyed on the meal menu ID
                // and using meal date and meal name. Leftover rows are counted against 10000.
                case SearchType.MealAll:
                    foreach (OneMealMenuAllergy MealData in MealMenu)
                    {
                        if (onedaymenumasteridtmp != MealData.OneMealMenuMasterID)
                        {
                            if (row211 > 0)
                            {
                                // Same 8-row minimum block height as the day layout.
                                if (row211 - rowTmp1 < 5)
                                {
                                    row211 = rowTmp1 + 5;
                                }
                                for (int j = rowTmp1; j < row211 + 3; j++)
                                {
                                }
                                for (int g = 0; g < 4; g++)
                                {
                                    int c = TimeZoonTmp[g];
                                }
                                // Columns 1 to 3 are merged over the closed meal block.
                                SetMagen(rowTmp1, 1, row211 + 2 - rowTmp1 + 1, 1);
                                SetMagen(rowTmp1, 2, row211 + 2 - rowTmp1 + 1, 1);
                                SetMagen(rowTmp1, 3, row211 + 2 - rowTmp1 + 1, 1);
                                rowTmp1 = row211 + 3;
                            }
                            else
                            {
                                rowTmp1 = row211 + 3;
                            }
                            Spread1.ActiveSheet.Cells[rowTmp1, 1].Value = MealData.KindName;
                            Spread1.ActiveSheet.Cells[rowTmp1, 2].Value = MealData.MealDate.ToString("M月d日(ddd)");
                            Spread1.ActiveSheet.Cells[rowTmp1, 3].Value = MealData.MealMenuName;
                            for (int i = 0; i < 4; i++)
                            {
                                TimeZoonTmp[i] = 0;
                            }
                        }
                        onedaymenumasteridtmp = MealData.OneMealMenuMasterID;
                        // As in the day layout, a new line starts when the item name changes from
                        // the previous row.
                        if (AllergyNameTmp != MealData.ItemMenuName)
                        {
                            row211++;
                            // col21 + 1 − 1 + 1 is column 5, the same item-name column as the day
                            // layout.
                            Spread1.ActiveSheet.Cells[row21 + row211, col21 + 1 - 1 + 1].Value = MealData.ItemMenuName;
                            AllergyNo = "";
                            rowTmp = -1;
                            QuantityTmp = -1;
                        }
                        AllergyNameTmp = MealData.ItemMenuName;
                        // Kind-4 rows are looked up by food ID text, as in the day layout.
                        int allergyIndex = GetAllergyNo(MealData.AllergyCategory);
                        if (MealData.AllergyKbn == 4)
                        {
                            allergyIndex = GetAllergyNo(MealData.FoodId.ToString());
                        }
                        if (allergyIndex >= 0)
                        {
                            if (MealData.AllergyKbn == 1 && allergyChk1)
                            {
                                // col21 + allergyIndex + 2 − 1 + 1 is 6 + index, the same mark
                                // column as the day layout.
                                Spread1.ActiveSheet.Cells[row21 + row211, col21 + allergyIndex + 2 - 1 + 1].Value = "●";
                                // A name is listed only when the food or quantity differs from the
                                // previous row of the item.
                                if (rowTmp != MealData.FoodId || QuantityTmp != MealData.Quantity)
                                {
                                    if (AllergyNo == "")
                                    {
                                        AllergyNo += MealData.FoodName;
                                    }
                                    else
                                    {
                                        AllergyNo = AllergyNo + "、" + MealData.FoodName;
                                    }
                                }
                            }
                            if (MealData.AllergyKbn == 2 && allergyChk2)
                            {
                                Spread1.ActiveSheet.Cells[row21 + row211, col21 + allergyIndex + 2 - 1 + 1].Value = "●";
                                if (rowTmp != MealData.FoodId || QuantityTmp != MealData.Quantity)
                                {
                                    if (AllergyNo == "")
                                    {
                                        AllergyNo += MealData.FoodName;
                                    }
                                    else
                                    {
                                        AllergyNo = AllergyNo + "、" + MealData.FoodName;
                                    }
                                }
                            }
                            if (MealData.AllergyKbn == 3 && allergyChk3)
                            {
                                Spread1.ActiveSheet.Cells[row21 + row211, col21 + allergyIndex + 2 - 1 + 1].Value = "●";
                                if (rowTmp != MealData.FoodId || QuantityTmp != MealData.Quantity)
                                {
                                    if (AllergyNo == "")
                                    {
                                        AllergyNo += MealData.FoodName;
                                    }
                                    else
                                    {
                                        AllergyNo = AllergyNo + "、" + MealData.FoodName;
                                    }
                                }
                            }
                            if (MealData.AllergyKbn == 4 && allergyChk4)
                            {
                                Spread1.ActiveSheet.Cells[row21 + row211, col21 + allergyIndex + 2 - 1 + 1].Value = "●";
                                if (rowTmp != MealData.FoodId || QuantityTmp != MealData.Quantity)
                                {
                                    if (AllergyNo == "")
                                    {
                                        AllergyNo += MealData.FoodName;
                                    }
                                    else
                                    {
                                        AllergyNo = AllergyNo + "、" + MealData.FoodName;
                                    }
                                }
                            }
                        }
                        rowTmp = MealData.FoodId;
                        QuantityTmp = MealData.Quantity;
                        // The flag ends as ■ when at least one food name was gathered for the
                        // item.
                        if (AllergyNo == "")
                        {
                            Spread1.ActiveSheet.Cells[row21 + row211, col21 - 1 + 1].Value = "□";
                        }
                        else
                        {
                            Spread1.ActiveSheet.Cells[row21 + row211, col21 - 1 + 1].Value = "■";
                        }
                        // Food names go to column 204, as in the day layout.
                        Spread1.ActiveSheet.Cells[row21 + row211, 204].Value = AllergyNo;
                    }
                    if (row211 > 0)
                    {
                        if (row211 - rowTmp1 < 5)
                        {
                            row211 = rowTmp1 + 5;
                        }
                        for (int j = rowTmp1; j < row211 + 3; j++)
                        {
                        }
                        for (int g = 0; g < 4; g++)
                        {
                            int c = TimeZoonTmp[g];
                        }
                        SetMagen(rowTmp1, 1, row211 + 2 - rowTmp1 + 1, 1);
                        SetMagen(rowTmp1, 2, row211 + 2 - rowTmp1 + 1, 1);
                        SetMagen(rowTmp1, 3, row211 + 2 - rowTmp1 + 1, 1);
                        // Hides the columns after the allergy columns, up to 203, only when rows
                        // exist, as in the day layout.
                        for (int i = AllergyMaster.Count + 6 - 1 + 1; i < 204; i++)
                        {
                            Spread1.ActiveSheet.SetColumnWidth(i, 0);
                        }
                        Spread1.ActiveSheet.ColumnCount = 205;
                    }
                    // Leftover rows for the meal layout are counted against 10000.
                    Spread1.ActiveSheet.RemoveRows(row211 + 3, 10000 - (row211 + 3 + 1));
                    Spread1.ActiveSheet.RowCount = row211 + 3 + 2;
                    break;
                case SearchType.ItemAll:
                    // With col21 set to 1, the flag goes in column 1, item names in column 2, ●
                    // marks at 3 + index, and food names in column 201. Item blocks are neither
                    // padded nor merged.
                    col21 = 1;
                    foreach (OneItemMenuAllergy ItemData in ItemMenu)
                    {
                        if (onedaymenumasteridtmp != ItemData.OneItemMenuMasterID)
                        {
                            if (row211 > 0)
                            {
                                for (int j = rowTmp1; j < row211 + 3; j++)
                                {
                                }
                                for (int g = 0; g < 4; g++)
                                {
                                    int c = TimeZoonTmp[g];
                                }
                                rowTmp1 = row211 + 3;
                            }
                            else
                            {
                                rowTmp1 = row211 + 3;
                            }
                            // The item menu name is written at the block's first row in column 2,
                            // the same cell the item line below fills.
                            Spread1.ActiveSheet.Cells[rowTmp1, 2].Value = ItemData.ItemMenuName;
                            for (int i = 0; i < 4; i++)
                            {
                                TimeZoonTmp[i] = 0;
                            }
                        }
                        onedaymenumasteridtmp = ItemData.OneItemMenuMasterID;
                        // A change of item name starts a new line and clears the gathered names
                        // and the previous-food memory.
                        if (AllergyNameTmp != ItemData.ItemMenuName)
                        {
                            row211++;
                            Spread1.ActiveSheet.Cells[row21 + row211, col21 + 1 - 1 + 1].Value = ItemData.ItemMenuName;
                            AllergyNo = "";
                            rowTmp = -1;
                            QuantityTmp = -1;
                        }
                        AllergyNameTmp = ItemData.ItemMenuName;
                        // Master position by category, or by food ID text for kind 4.
                        int allergyIndex = GetAllergyNo(ItemData.AllergyCategory);
                        if (ItemData.AllergyKbn == 4)
                        {
                            allergyIndex = GetAllergyNo(ItemData.FoodId.ToString());
                        }
                        if (allergyIndex >= 0)
                        {
                            if (ItemData.AllergyKbn == 1 && allergyChk1)
                            {
                                // col21 + allergyIndex + 2 − 1 + 1 is 3 + index, matching the item
                                // header columns.
                                Spread1.ActiveSheet.Cells[row21 + row211, col21 + allergyIndex + 2 - 1 + 1].Value = "●";
                                if (rowTmp != ItemData.FoodId || QuantityTmp != ItemData.Quantity)
                                {
                                    if (AllergyNo == "")
                                    {
                                        AllergyNo += ItemData.FoodName;
                                    }
                                    else
                                    {
                                        AllergyNo = AllergyNo + "、" + ItemData.FoodName;
                                    }
                                }
                            }
                            if (ItemData.AllergyKbn == 2 && allergyChk2)
                            {
                                Spread1.ActiveSheet.Cells[row21 + row211, col21 + allergyIndex + 2 - 1 + 1].Value = "●";
                                if (rowTmp != ItemData.FoodId || QuantityTmp != ItemData.Quantity)
                                {
                                    if (AllergyNo == "")
                                    {
                                        AllergyNo += ItemData.FoodName;
                                    }
                                    else
                                    {
                                        AllergyNo = AllergyNo + "、" + ItemData.FoodName;
                                    }
                                }
                            }
                            if (ItemData.AllergyKbn == 3 && allergyChk3)
                            {
                                Spread1.ActiveSheet.Cells[row21 + row211, col21 + allergyIndex + 2 - 1 + 1].Value = "●";
                                if (rowTmp != ItemData.FoodId || QuantityTmp != ItemData.Quantity)
                                {
                                    if (AllergyNo == "")
                                    {
                                        AllergyNo += ItemData.FoodName;
                                    }
                                    else
                                    {
                                        AllergyNo = AllergyNo + "、" + ItemData.FoodName;
                                    }
                                }
                            }
                            if (ItemData.AllergyKbn == 4 && allergyChk4)
                            {
                                Spread1.ActiveSheet.Cells[row21 + row211, col21 + allergyIndex + 2 - 1 + 1].Value = "●";
                                if (rowTmp != ItemData.FoodId || QuantityTmp != ItemData.Quantity)
                                {
                                    if (AllergyNo == "")
                                    {
                                        AllergyNo += ItemData.FoodName;
                                    }
                                    else
                                    {
                                        AllergyNo = AllergyNo + "、" + ItemData.FoodName;
                                    }
                                }
                            }
                        }
                        rowTmp = ItemData.FoodId;
                        QuantityTmp = ItemData.Quantity;
                        // The flag goes in column 1 and is rewritten on every row of the item.
                        if (AllergyNo == "")
                        {
                            Spread1.ActiveSheet.Cells[row21 + row211, col21 - 1 + 1].Value = "□";
                        }
                        else
                        {
                            Spread1.ActiveSheet.Cells[row21 + row211, col21 - 1 + 1].Value = "■";
                        }
                        // Food names go to column 201, the last column after trimming.
                        Spread1.ActiveSheet.Cells[row21 + row211, 201].Value = AllergyNo;
                    }
                    if (row211 > 0)
                    {
                        for (int j = rowTmp1; j < row211 + 3; j++)
                        {
                        }
                        for (int g = 0; g < 4; g++)
                        {
                            int c = TimeZoonTmp[g];
                        }
                    }
                    // Hides the columns after the allergy columns, up to 200, and keeps 201 as the
                    // last column. Unlike the day and meal layouts, this runs even when there are
                    // no rows. Example: 10 master entries hide columns 13 to 200.
                    for (int i = AllergyMaster.Count + 3 - 1 + 1; i < 201; i++)
                    {
                        Spread1.ActiveSheet.SetColumnWidth(i, 0);
                    }
                    Spread1.ActiveSheet.ColumnCount = 202;
                    // Removes leftover rows counted against 10000 and keeps two rows past the last
                    // line.
                    Spread1.ActiveSheet.RemoveRows(row211 + 3, 10000 - (row211 + 3 + 1));
                    Spread1.ActiveSheet.RowCount = row211 + 3 + 2;
                    break;
                default:
                    return;
            }
        }

        #endregion

        #region　菜食献立印刷表示（簡易）
        //簡易
        public void PrMenuSimple(NutritionService.Enums.SearchType rSearchType)
        {
            // Simple layout: the same block grouping as the detailed layout, but with no allergy
            // columns; each item line shows only its name and the gathered allergenic food names.
            // row counts item lines (sheet row 2 + row), rowTmp is the current block's first sheet
            // row, and FoodIdTmp and QuantityTmp remember the previous row's food for duplicate
            // suppression.
            int row = 0;
            string ItemMenuNameTmp = "";
            int rowTmp = 0;
            int previousMenuId = 0;
            int FoodIdTmp = -1;
            int col21 = -1;
            string AllergyNo = "";
            int[] TimeZoonTmp = new int[4];
            for (int i = 0; i < 4; i++)
            {
                TimeZoonTmp[i] = 0;
            }
            int onedaymenumasteridtmp = -1;
            double QuantityTmp = -1;


            // The simple layouts read the same workbook as the others and differ only in sheet
            // name.
            ExcelName = "アレルギー.xlsx";
            switch (rSearchType)
            {
                case SearchType.DayAll:
                    SheetName = "アレルギー食品簡易一日";
                    break;
                case SearchType.MealAll:
                    SheetName = "アレルギー食品簡易一食";
                    break;
                case SearchType.ItemAll:
                    SheetName = "アレルギー食品簡易一品";
                    break;
            }

            TitleName = SheetName;
            //base\template限定
            string Src = PathService.DataRoot() + @"template90\template_" + ExcelName;
            // Opens the simple sheet for this search type and removes grid lines.
            Spread1.ActiveSheet.OpenExcel(Src, SheetName);
            FrmSpClear();

            switch (rSearchType)
            {
                case SearchType.DayAll:
                    int c;
                    previousMenuId = -1;
                    // col21 5 puts item names in column 4 and food names in column 5.
                    col21 = 5;
                    ItemMenuNameTmp = "";
                    row = 0;
                    foreach (OneDayMenuAllergy DayData in DayMenu)
                    {
                        // A new day menu ID closes the previous block and writes kind, date and
                        // menu name on the next one's first row.
                        if (previousMenuId != DayData.OneDayMenuMasterID)
                        {
                            if (row > 0)
                            {
                                // Pads a closed block to 8 sheet rows, as in the detailed layout.
                                // Example: rowTmp 3 and row 4 become row 8, and the next block
                                // starts at row 11.
                                if (row - rowTmp < 5)
                                {
                                    row = rowTmp + 5;
                                }
                                for (int j = rowTmp; j < row + 3; j++)
                                {
                                }
                                for (int g = 0; g < 4; g++)
                                {
                                    c = TimeZoonTmp[g];
                                }
                                // Merges columns 1, 2 and 3 over the closed block.
                                SetMagen(rowTmp, 1, row + 2 - rowTmp + 1, 1);
                                SetMagen(rowTmp, 2, row + 2 - rowTmp + 1, 1);
                                SetMagen(rowTmp, 3, row + 2 - rowTmp + 1, 1);
                                rowTmp = row + 3;
                            }
                            else
                            {
                                rowTmp = row + 3;
                            }
                            Spread1.ActiveSheet.Cells[rowTmp, 1].Value = DayData.KindName;
                            Spread1.ActiveSheet.Cells[rowTmp, 2].Value = DayData.DayDate.ToString("M月d日(ddd)");
                            Spread1.ActiveSheet.Cells[rowTmp, 3].Value = DayData.DayMenuName;
                            for (int i = 0; i < 4; i++)
                            {
                                TimeZoonTmp[i] = 0;
                            }
                        }

                        previousMenuId = DayData.OneDayMenuMasterID;

                        // A change of item name starts a new line and clears the gathered names.
                        if (ItemMenuNameTmp != DayData.ItemMenuName)
                        {
                            row++;
                            Spread1.ActiveSheet.Cells[2 + row, col21 - 1 - 1 + 1].Value = DayData.ItemMenuName;
                            if (onedaymenumasteridtmp != DayData.TimeZoonId && row != 1)
                            {
                                TimeZoonTmp[DayData.TimeZoonId - 1] = 1 + row;
                            }
                            onedaymenumasteridtmp = DayData.TimeZoonId;
                            AllergyNo = "";
                            FoodIdTmp = -1;
                            QuantityTmp = -1;
                        }

                        ItemMenuNameTmp = DayData.ItemMenuName;

                        // For each enabled kind, a food's name is appended unless the same food
                        // and quantity appeared on the previous row of the item.
                        if (DayData.AllergyKbn == 1 && allergyChk1)
                        {
                            if (FoodIdTmp != DayData.FoodId || QuantityTmp != DayData.Quantity)
                            {
                                if (AllergyNo == "")
                                {
                                    AllergyNo += DayData.FoodName;
                                }
                                else
                                {
                                    AllergyNo = AllergyNo + "、" + DayData.FoodName;
                                }
                            }
                        }
                        if (DayData.AllergyKbn == 2 && allergyChk2)
                        {
                            if (FoodIdTmp != DayData.FoodId || QuantityTmp != DayData.Quantity)
                            {
                                if (AllergyNo == "")
                                {
                                    AllergyNo += DayData.FoodName;
                                }
                                else
                                {
                                    AllergyNo = AllergyNo + "、" + DayData.FoodName;
                                }
                            }
                        }
                        if (DayData.AllergyKbn == 3 && allergyChk3)
                        {
                            if (FoodIdTmp != DayData.FoodId || QuantityTmp != DayData.Quantity)
                            {
                                if (AllergyNo == "")
                                {
                                    AllergyNo += DayData.FoodName;
                                }
                                else
                                {
                                    AllergyNo = AllergyNo + "、" + DayData.FoodName;
                                }
                            }
                        }
                        if (DayData.AllergyKbn == 4 && allergyChk4)
                        {
                            if (FoodIdTmp != DayData.FoodId || QuantityTmp != DayData.Quantity)
                            {
                                if (AllergyNo == "")
                                {
                                    AllergyNo += DayData.FoodName;
                                }
                                else
                                {
                                    AllergyNo = AllergyNo + "、" + DayData.FoodName;
                                }
                            }
                        }

                        // Remembers this row's food and quantity for the next duplicate test.
                        FoodIdTmp = DayData.FoodId;
                        QuantityTmp = DayData.Quantity;
                        // The food-name cell is rewritten on every row, so it ends holding every
                        // name gathered for the item.
                        Spread1.ActiveSheet.Cells[2 + row, col21 - 1 + 1].Value = AllergyNo;
                    }
                    // Closes the last block the same way, unless there were no rows.
                    if (row > 0)
                    {
                        if (row - rowTmp < 5)
                        {
                            row = rowTmp + 5;
                        }
                        for (int j = rowTmp; j < row + 3; j++)
                        {
                        }
                        for (int g = 0; g < 4; g++)
                        {
                            c = TimeZoonTmp[g];
                        }
                        SetMagen(rowTmp, 1, row + 2 - rowTmp + 1, 1);
                        SetMagen(rowTmp, 2, row + 2 - rowTmp + 1, 1);
                        SetMagen(rowTmp, 3, row + 2 - rowTmp + 1, 1);
                    }
                    // The count 30000 − row − 4 equals 30000 − (row + 3 + 1), the same rule as the
                    // detailed day layout.
                    Spread1.ActiveSheet.RemoveRows(row + 3, 30000 - row - 4);

                    break;
                // The meal case mirrors the day case without time-zone tracking; leftover rows are
                // counted against 10000.
                case SearchType.MealAll:
                    previousMenuId = -1;
                    col21 = 5;
                    ItemMenuNameTmp = "";
                    row = 0;
                    foreach (OneMealMenuAllergy MealData in MealMenu)
                    {
                        // A new meal menu ID pads and merges the previous block, then writes kind,
                        // meal date and meal name.
                        if (previousMenuId != MealData.OneMealMenuMasterID)
                        {
                            if (row > 0)
                            {
                                if (row - rowTmp < 5)
                                {
                                    row = rowTmp + 5;
                                }
                                for (int j = rowTmp; j < row + 3; j++)
                                {
                                }
                                SetMagen(rowTmp, 1, row + 2 - rowTmp + 1, 1);
                                SetMagen(rowTmp, 2, row + 2 - rowTmp + 1, 1);
                                SetMagen(rowTmp, 3, row + 2 - rowTmp + 1, 1);
                                rowTmp = row + 3;
                            }
                            else
                            {
                                rowTmp = row + 3;
                            }
                            Spread1.ActiveSheet.Cells[rowTmp, 1].Value = MealData.KindName;
                            Spread1.ActiveSheet.Cells[rowTmp, 2].Value = MealData.MealDate.ToString("M月d日(ddd)");
                            Spread1.ActiveSheet.Cells[rowTmp, 3].Value = MealData.MealMenuName;
                        }

                        previousMenuId = MealData.OneMealMenuMasterID;

                        // Item lines in the meal case use the same columns as the day case, 4 and
                        // 5.
                        if (ItemMenuNameTmp != MealData.ItemMenuName)
                        {
                            row++;
                            Spread1.ActiveSheet.Cells[2 + row, col21 - 1 - 1 + 1].Value = MealData.ItemMenuName;
                            AllergyNo = "";
                            FoodIdTmp = -1;
                            QuantityTmp = -1;
                        }

                        ItemMenuNameTmp = MealData.ItemMenuName;

                        if (MealData.AllergyKbn == 1 && allergyChk1)
                        {
                            if (FoodIdTmp != MealData.FoodId || QuantityTmp != MealData.Quantity)
                            {
                                if (AllergyNo == "")
                                {
                                    AllergyNo += MealData.FoodName;
                                }
                                else
                                {
                                    AllergyNo = AllergyNo + "、" + MealData.FoodName;
                                }
                            }
                        }
                        if (MealData.AllergyKbn == 2 && allergyChk2)
                        {
                            if (FoodIdTmp != MealData.FoodId || QuantityTmp != MealData.Quantity)
                            {
                                if (AllergyNo == "")
                                {
                                    AllergyNo += MealData.FoodName;
                                }
                                else
                                {
                                    AllergyNo = AllergyNo + "、" + MealData.FoodName;
                                }
                            }
                        }
                        if (MealData.AllergyKbn == 3 && allergyChk3)
                        {
                            if (FoodIdTmp != MealData.FoodId || QuantityTmp != MealData.Quantity)
                            {
                                if (AllergyNo == "")
                                {
                                    AllergyNo += MealData.FoodName;
                                }
                                else
                                {
                                    AllergyNo = AllergyNo + "、" + MealData.FoodName;
                                }
                            }
                        }
                        if (MealData.AllergyKbn == 4 && allergyChk4)
                        {
                            if (FoodIdTmp != MealData.FoodId || QuantityTmp != MealData.Quantity)
                            {
                                if (AllergyNo == "")
                                {
                                    AllergyNo += MealData.FoodName;
                                }
                                else
                                {
                                    AllergyNo = AllergyNo + "、" + MealData.FoodName;
                                }
                            }
                        }

                        FoodIdTmp = MealData.FoodId;
                        QuantityTmp = MealData.Quantity;
                        // The gathered names are rewritten on every row of the item.
                        Spread1.ActiveSheet.Cells[2 + row, col21 - 1 + 1].Value = AllergyNo;
                    }
                    if (row > 0)
                    {
                        if (row - rowTmp < 5)
                        {
                            row = rowTmp + 5;
                        }
                        for (int j = rowTmp; j < row + 3; j++)
                        {
                        }
                        // Pads and merges the last meal block when rows exist.
                        SetMagen(rowTmp, 1, row + 2 - rowTmp + 1, 1);
                        SetMagen(rowTmp, 2, row + 2 - rowTmp + 1, 1);
                        SetMagen(rowTmp, 3, row + 2 - rowTmp + 1, 1);
                    }
                    Spread1.ActiveSheet.RemoveRows(row + 3, 10000 - row - 4);

                    break;
                case SearchType.ItemAll:
                    previousMenuId = -1;
                    // col21 2 puts item names in column 1 and food names in column 2. Item blocks
                    // are neither padded nor merged.
                    col21 = 2;
                    ItemMenuNameTmp = "";
                    row = 0;
                    foreach (OneItemMenuAllergy ItemData in ItemMenu)
                    {
                        if (previousMenuId != ItemData.OneItemMenuMasterID)
                        {
                            if (row > 0)
                            {
                                rowTmp = row + 3;
                            }
                            else
                            {
                                rowTmp = row + 3;
                            }
                            // The block's first row also receives the item menu name in column 1,
                            // the same cell the item line fills.
                            Spread1.ActiveSheet.Cells[rowTmp, 1].Value = ItemData.ItemMenuName;
                        }

                        previousMenuId = ItemData.OneItemMenuMasterID;

                        if (ItemMenuNameTmp != ItemData.ItemMenuName)
                        {
                            row++;
                            Spread1.ActiveSheet.Cells[2 + row, col21 - 1 - 1 + 1].Value = ItemData.ItemMenuName;
                            AllergyNo = "";
                            FoodIdTmp = -1;
                            QuantityTmp = -1;
                        }

                        ItemMenuNameTmp = ItemData.ItemMenuName;

                        if (ItemData.AllergyKbn == 1 && allergyChk1)
                        {
                            if (FoodIdTmp != ItemData.FoodId || QuantityTmp != ItemData.Quantity)
                            {
                                if (AllergyNo == "")
                                {
                                    AllergyNo += ItemData.FoodName;
                                }
                                else
                                {
                                    AllergyNo = AllergyNo + "、" + ItemData.FoodName;
                                }
                            }
                        }
                        if (ItemData.AllergyKbn == 2 && allergyChk2)
                        {
                            if (FoodIdTmp != ItemData.FoodId || QuantityTmp != ItemData.Quantity)
                            {
                                if (AllergyNo == "")
                                {
                                    AllergyNo += ItemData.FoodName;
                                }
                                else
                                {
                                    AllergyNo = AllergyNo + "、" + ItemData.FoodName;
                                }
                            }
                        }
                        if (ItemData.AllergyKbn == 3 && allergyChk3)
                        {
                            if (FoodIdTmp != ItemData.FoodId || QuantityTmp != ItemData.Quantity)
                            {
                                if (AllergyNo == "")
                                {
                                    AllergyNo += ItemData.FoodName;
                                }
                                else
                                {
                                    AllergyNo = AllergyNo + "、" + ItemData.FoodName;
                                }
                            }
                        }
                        if (ItemData.AllergyKbn == 4 && allergyChk4)
                        {
                            if (FoodIdTmp != ItemData.FoodId || QuantityTmp != ItemData.Quantity)
                            {
                                if (AllergyNo == "")
                                {
                                    AllergyNo += ItemData.FoodName;
                                }
                                else
                                {
                                    AllergyNo = AllergyNo + "、" + ItemData.FoodName;
                                }
                            }
                        }

                        FoodIdTmp = ItemData.FoodId;
                        QuantityTmp = ItemData.Quantity;
                        // Food names go to column 2, rewritten on every row.
                        Spread1.ActiveSheet.Cells[2 + row, col21 - 1 + 1].Value = AllergyNo;
                    }
                    if (row > 0)
                    {
                        for (int j = 3; j < row + 3; j++)
                        {
                        }
                    }
                    col21 = 2;
                    // Leftover rows counted against 10000.
                    Spread1.ActiveSheet.RemoveRows(row + 3, 10000 - row - 4);
                    break;
            }
            // For every search type, the sheet ends two rows past the last line.
            Spread1.ActiveSheet.RowCount = row + 5;
        }

        #endregion　菜食献立印刷表示表示（簡易）

        #region　Excel出力
        /// <summary>
        /// Month calendar of day menus. It has seven day columns, each two sheet columns wide
        /// (allergy text, menu name), and one band per week. Inside each band are four time-zone
        /// sections, each as tall as the most entries any day of that week has in that zone.
        /// Entries must arrive grouped by day and then by time zone, because both passes detect
        /// runs by comparing with the previous entry. rSearchType is not read.
        /// </summary>
        public void PrExcelDayAllergy(SearchType rSearchType
          , List<OneDayWeekMenu> DayWeekMenu, int Year, int Month)
        {
            ExcelName = "週間献立.xlsx";
            SheetName = "週間献立";
            PrYoko = true;
            //base\template限定
            string Src = PathService.DataRoot() + @"template90\template_" + ExcelName;
            // Opens the week-menu template sheet by name; the meal overloads open sheet 0 instead.
            Spread1.ActiveSheet.OpenExcel(Src, SheetName);

            TitleName = SheetName;
            FrmSpClear();
            int lret = 0;
            int row2 = 0;
            int col2 = 0;
            int adjPitch = 0;//付加列位置
            int daynumTmp = -1;
            int TimeZoon = -1;
            // WorkTable[week, zone] is a section's row count. Zones 1 to 3 start at 4 rows and
            // zone 4 at 2, and counts only grow. Six week rows cover any month.
            int[,] WorkTable = new int[6, 4];
            for (int i = 0; i < 6; i++)
            {
                WorkTable[i, 0] = 4;
                WorkTable[i, 1] = 4;
                WorkTable[i, 2] = 4;
                WorkTable[i, 3] = 2;
            }

            // DaysInMonth bounds the day numbers written in later weeks and feeds the week count
            // below.
            int DaysInMonth = DateTime.DaysInMonth(Year, Month);

            DateTime firstDay = new DateTime(Year, Month, 1);
            // firstWeek here counts Monday as 1 and Sunday as 7, so it is the 1-based Monday-start
            // column of day 1; GetrCelPosition uses a 0-based shift instead.
            int firstWeek = (int)firstDay.DayOfWeek;
            if (firstWeek == 0) firstWeek = 7;
            int PtrCounter = 0;
            int ItemCounter = 0;
            // First pass, measuring runs. ItemCounter counts the entries of one (day, zone) run.
            // When the run changes, the count becomes that zone's height for the week of the run
            // that just ended, if it is larger.
            foreach (OneDayWeekMenu DayList in DayWeekMenu)
            {
                if (daynumTmp != DayList.Day || TimeZoon != DayList.TimeZoonId)
                {
                    // At the first entry no run has finished, so the entry's own day is looked up.
                    // Later lookups use daynumTmp, the day of the run being closed.
                    if (PtrCounter == 0)
                    {
                        GetrCelPosition(DayList.Day, Year, Month, out row2, out col2);
                    }
                    else
                    {
                        GetrCelPosition(daynumTmp, Year, Month, out row2, out col2);
                    }
                    // GetrCelPosition reports Sunday as column 0 of the following row, so the row
                    // is moved back by one.
                    if (col2 == 0 && row2 > 0)
                    {
                        row2--;
                    }
                    // TimeZoon is still −1 at the first entry, so nothing is recorded there.
                    if (TimeZoon > 0)
                    {
                        if (WorkTable[row2, TimeZoon - 1] < ItemCounter)
                        {
                            WorkTable[row2, TimeZoon - 1] = ItemCounter;
                        }
                        ItemCounter = 0;
                    }
                }
                daynumTmp = DayList.Day;
                TimeZoon = DayList.TimeZoonId;
                ItemCounter++;
                PtrCounter++;
            }
            // Records the last run, which no later entry closes.
            if (TimeZoon > 0)
            {
                GetrCelPosition(daynumTmp, Year, Month, out row2, out col2);
                if (col2 == 0 && row2 > 0)
                {
                    row2--;
                }
                if (WorkTable[row2, TimeZoon - 1] < ItemCounter)
                {
                    WorkTable[row2, TimeZoon - 1] = ItemCounter;
                }
                ItemCounter = 0;
            }

            // Number of week rows: the first row holds 7 − firstWeek + 1 days, and the rest are
            // divided by 7 rounding up. Example: a 31-day month starting on Wednesday gives 5 days
            // in the first row, then (26 + 6) / 7 = 4 rows, so 5 week rows in all.
            Int32 addrow = (DaysInMonth - (7 - firstWeek + 1) + 6) / 7 + 1;

            adjPitch = 1;
            for (int i = 0; i < addrow; i++)
            {
                adjPitch += WorkTable[i, 0] + WorkTable[i, 1] + WorkTable[i, 2] + WorkTable[i, 3] + 1;
            }

            for (int i = 1; i <= 15; i++)
            {
            }

            // Style pass. For each week, Row4 + 1 walks down from the date row through zone
            // sections 1 to 3, and the style of template row 1010 is copied onto the last row of
            // each of those sections. With default heights in the first week, that is rows 7, 11
            // and 15.
            Int32 Row4 = 1;
            for (int i = 0; i < addrow; i++)
            {
                Row4++;
                for (int j = 0; j < 3; j++)
                {
                    Row4 += WorkTable[i, j];
                    CelLineCopy(1010, 1, Row4 + 2 - 1, 1, 1, 15);
                }
                Row4 += WorkTable[i, 3];
            }

            // number is the next day to print. Row5 is the current week's date row, starting at 3.
            Int32 number = 1;
            Int32 Row5 = 3;
            for (int i = 1; i <= addrow; i++)
            {
                // Borders on sheet columns 0 to 14, because SetLine shifts left by one. Each day's
                // two columns are merged in the date row.
                for (int j = 1; j <= 15; j++)
                {
                    SetLine(Row5, j);
                }
                SetMagen(Row5, 1, 1, 2);
                SetMagen(Row5, 3, 1, 2);
                SetMagen(Row5, 5, 1, 2);
                SetMagen(Row5, 7, 1, 2);
                SetMagen(Row5, 9, 1, 2);
                SetMagen(Row5, 11, 1, 2);
                SetMagen(Row5, 13, 1, 2);
                SetCelAlign(FarPoint.Win.Spread.CellHorizontalAlignment.Center, Row5, 1, Row5, 15);

                // First week: day numbers start in the column of the 1st. Example: a month
                // starting on Wednesday (firstWeek 3) puts 1 to 5 in columns 5, 7, 9, 11 and 13.
                if (Row5 == 3)
                {
                    for (int j = 1; j <= 7; j++)
                    {
                        Spread1.ActiveSheet.Cells[Row5, j * 2 - 1].Value = "";
                    }
                    for (int j = firstWeek; j <= 7; j++)
                    {
                        Spread1.ActiveSheet.Cells[Row5, j * 2 - 1].Value = number;
                        number++;
                    }
                }
                else
                {
                    // Later weeks fill from Monday and stop after DaysInMonth, leaving the
                    // remaining cells blank.
                    for (int j = 1; j <= 7; j++)
                    {
                        Spread1.ActiveSheet.Cells[Row5, j * 2 - 1].Value = "";
                    }
                    for (int j = 1; j <= 7; j++)
                    {
                        if (number <= DaysInMonth)
                        {
                            Spread1.ActiveSheet.Cells[Row5, j * 2 - 1].Value = number;
                            number++;
                        }
                    }
                }
                // Moves past the date row and the four zone sections of this week; with default
                // heights, from 3 to 18.
                Row5 += WorkTable[i - 1, 0] + 1;
                Row5 += WorkTable[i - 1, 1];
                Row5 += WorkTable[i - 1, 2];
                Row5 += WorkTable[i - 1, 3];
            }
            // Centres rows 2 and 3, keeps 16 columns, removes rows from Row5 on (counted against
            // 1000) and keeps two spare rows.
            SetCelAlign(FarPoint.Win.Spread.CellHorizontalAlignment.Center, 2, 1, 3, 15);
            Spread1.ActiveSheet.ColumnCount = 16;
            Spread1.ActiveSheet.RemoveRows(Row5, 1000 - Row5 - 1);
            Spread1.ActiveSheet.RowCount = Row5 + 2;
            daynumTmp = -1;
            TimeZoon = -1;
            // Second pass, writing entries. lret is the sheet row: 4, which is below the first
            // date row, plus each earlier week's full height including its date row.
            foreach (OneDayWeekMenu DayList in DayWeekMenu)
            {
                if (daynumTmp != DayList.Day)
                {
                    lret = 4 + 0;
                    row2 = 0;
                    col2 = 0;
                    TimeZoon = 0;
                    GetrCelPosition(DayList.Day, Year, Month, out row2, out col2);
                    // Sunday correction as in the first pass; the day goes in calendar column 7,
                    // which is sheet columns 13 and 14.
                    if (col2 == 0)
                    {
                        row2--;
                        col2 = 7;
                    }
                    for (int i = 0; i < row2; i++)
                    {
                        lret += WorkTable[i, 0] + WorkTable[i, 1] + WorkTable[i, 2] + WorkTable[i, 3] + 1;
                    }
                }
                // A change to zone 2, 3 or 4 recomputes lret as the week's start plus the heights
                // of that week's earlier zones, so each zone begins on the same row for every day
                // of the week. Example with default heights: the second week starts at 19, and its
                // zone 3 starts at 19 + 4 + 4 = 27.
                if (TimeZoon != DayList.TimeZoonId && DayList.TimeZoonId > 1)
                {
                    lret = 4 + 0;
                    for (int i = 0; i < row2; i++)
                    {
                        lret += WorkTable[i, 0] + WorkTable[i, 1] + WorkTable[i, 2] + WorkTable[i, 3] + 1;
                    }
                    for (int j = 1; j < DayList.TimeZoonId; j++)
                    {
                        lret += WorkTable[row2, j - 1];
                    }
                }
                // Calendar column c maps to sheet columns 2c − 1 for the allergy text and 2c for
                // the menu name; each entry takes the next row down.
                Spread1.ActiveSheet.Cells[lret, col2 * 2 - 1].Value = DayList.Allergy;
                Spread1.ActiveSheet.Cells[lret, col2 * 2 + 1 - 1].Value = DayList.MenuName;
                daynumTmp = DayList.Day;
                TimeZoon = DayList.TimeZoonId;
                lret++;
            }
        }
        /// <summary>
        /// Copies a range through the sheet clipboard, moves the active cell to the target and
        /// pastes there. CellRange takes a start cell and a row and column count, so row2 and col2
        /// act as counts.
        /// </summary>
        void CelCopy(int row, int col, int row2, int col2, int torow, int tocol)
        {
            CellRange cellrange = new CellRange(row, col, row2, col2);
            Spread1.ActiveSheet.ClipboardCopy(cellrange);
            Spread1.ActiveSheet.SetActiveCell(torow, tocol);
            Spread1.ActiveSheet.ClipboardPaste();
        }
        /// <summary>
        /// Meal calendar: the same layout as PrExcelDayAllergy without time zones. Each week has
        /// one content section, WorkTable[week], 4 rows by default, sized to the most entries any
        /// day of that week has. Entries must be grouped by day. rSearchType is not read.
        /// </summary>
        public void PrExcelMealAllergy(SearchType rSearchType
          , List<OneMealWeekMenu> MealWeekMenu, int Year, int Month)
        {
            ExcelName = "週間献立.xlsx";
            SheetName = "週間献立";
            PrYoko = true;
            //base\template限定
            string Src = PathService.DataRoot() + @"template90\template_" + ExcelName;
            // Opens the template's first sheet by index rather than by name.
            Spread1.ActiveSheet.OpenExcel(Src, 0);
            TitleName = SheetName;
            FrmSpClear();
            int lret = 0;
            int row2 = 0;
            int col2 = 0;
            int adjPitch = 0;
            int daynumTmp = -1;

            // One height per week row, with a minimum of 4.
            int[] WorkTable = new int[6];

            for (int i = 0; i < 6; i++)
                WorkTable[i] = 4;

            int DaysInMonth = DateTime.DaysInMonth(Year, Month);

            DateTime firstDay = new DateTime(Year, Month, 1);
            int firstWeek = (int)firstDay.DayOfWeek;
            if (firstWeek == 0) firstWeek = 7;
            int PtrCounter = 0;
            int ItemCounter = 0;
            // First pass: counts consecutive entries per day and keeps the largest count per week,
            // attributing each finished run to its own day's week.
            foreach (OneMealWeekMenu MealList in MealWeekMenu)
            {
                if (daynumTmp != MealList.Day)
                {
                    if (PtrCounter == 0)
                    {
                        GetrCelPosition(MealList.Day, Year, Month, out row2, out col2);
                    }
                    else
                    {
                        GetrCelPosition(daynumTmp, Year, Month, out row2, out col2);
                    }
                    // Sunday comes back as column 0 of the next row and is moved back to its own
                    // week.
                    if (col2 == 0 && row2 > 0)
                    {
                        row2--;
                    }
                    if (WorkTable[row2] < ItemCounter)
                    {
                        WorkTable[row2] = ItemCounter;
                    }
                    ItemCounter = 0;
                }
                daynumTmp = MealList.Day;
                ItemCounter++;
                PtrCounter++;
            }
            // Records the final day's run, which no later entry closes.
            GetrCelPosition(daynumTmp, Year, Month, out row2, out col2);
            if (col2 == 0 && row2 > 0)
            {
                row2--;
            }
            if (WorkTable[row2] < ItemCounter)
            {
                WorkTable[row2] = ItemCounter;
            }


            // Week-row count, computed as in the day calendar; e.g. 5 for a 31-day month starting
            // on Wednesday.
            Int32 addrow = (DaysInMonth - (7 - firstWeek + 1) + 6) / 7 + 1;

            adjPitch = 1;
            for (int i = 0; i < addrow; i++)
            {
                adjPitch += WorkTable[i] + 1;
            }

            Int32 number = 1;
            Int32 Row5 = 3;
            for (int i = 1; i <= addrow; i++)
            {
                // Borders here cover sheet columns 0 to 13.
                for (int j = 1; j < 15; j++)
                {
                    SetLine(Row5, j);
                }
                SetMagen(Row5, 1, 1, 2);
                SetMagen(Row5, 3, 1, 2);
                SetMagen(Row5, 5, 1, 2);
                SetMagen(Row5, 7, 1, 2);
                SetMagen(Row5, 9, 1, 2);
                SetMagen(Row5, 11, 1, 2);
                SetMagen(Row5, 13, 1, 2);
                SetCelAlign(FarPoint.Win.Spread.CellHorizontalAlignment.Center, Row5, 1, Row5, 15);

                // The first week starts at the column of the 1st; later weeks fill from Monday
                // until DaysInMonth.
                if (Row5 == 3)
                {
                    for (int j = 1; j <= 7; j++)
                    {
                        Spread1.ActiveSheet.Cells[Row5, j * 2 - 1].Value = "";
                    }
                    for (int j = firstWeek; j <= 7; j++)
                    {
                        Spread1.ActiveSheet.Cells[Row5, j * 2 - 1].Value = number;
                        number++;
                    }
                }
                else
                {
                    for (int j = 1; j <= 7; j++)
                    {
                        Spread1.ActiveSheet.Cells[Row5, j * 2 - 1].Value = "";
                    }
                    for (int j = 1; j <= 7; j++)
                    {
                        if (number <= DaysInMonth)
                        {
                            Spread1.ActiveSheet.Cells[Row5, j * 2 - 1].Value = number;
                            number++;
                        }
                    }
                }
                // A week's height is its content rows plus the date row; with the default of 4,
                // Row5 moves from 3 to 8.
                Row5 += WorkTable[i - 1] + 1;
            }
            // Keeps 16 columns, removes rows from Row5 on (counted against 1000), and keeps two
            // spare rows.
            SetCelAlign(FarPoint.Win.Spread.CellHorizontalAlignment.Center, 2, 1, 3, 15);
            Spread1.ActiveSheet.ColumnCount = 16;
            Spread1.ActiveSheet.RemoveRows(Row5, 1000 - Row5 - 1);
            Spread1.ActiveSheet.RowCount = Row5 + 2;
            daynumTmp = -1;
            // lret = 4 plus WorkTable[i] + 1 for each earlier week; with defaults, the third week
            // starts at 4 + 5 + 5 = 14.
            foreach (OneMealWeekMenu MealList in MealWeekMenu)
            {
                if (daynumTmp != MealList.Day)
                {
                    lret = 4 + 0;
                    row2 = 0;
                    col2 = 0;
                    GetrCelPosition(MealList.Day, Year, Month, out row2, out col2);
                    // Sunday is moved back to its own week and placed in calendar column 7.
                    if (col2 == 0)
                    {
                        row2--;
                        col2 = 7;
                    }
                    for (int i = 0; i < row2; i++)
                    {
                        lret += WorkTable[i] + 1;
                    }
                }
                // Allergy text in sheet column 2c − 1 and menu name in 2c, one row per entry.
                Spread1.ActiveSheet.Cells[lret, col2 * 2 - 1].Value = MealList.Allergy;
                Spread1.ActiveSheet.Cells[lret, col2 * 2 + 1 - 1].Value = MealList.MenuName;
                daynumTmp = MealList.Day;
                lret++;
            }
        }
        /// <summary>
        /// The same calendar for single-item week lists; the overload is chosen by list type.
        /// Unlike the meal version, it leaves the window caption unchanged.
        /// </summary>
        public void PrExcelMealAllergy(SearchType rSearchType
  , List<OneItemWeekMenu> MealWeekMenu, int Year, int Month)
        {
            ExcelName = "週間献立.xlsx";
            SheetName = "週間献立";
            PrYoko = true;
            //base\template限定
            string Src = PathService.DataRoot() + @"template90\template_" + ExcelName;
            // Opens the template's first sheet by index.
            Spread1.ActiveSheet.OpenExcel(Src, 0);
            FrmSpClear();
            int lret = 0;
            int row2 = 0;
            int col2 = 0;
            int adjPitch = 0;
            int daynumTmp = -1;

            int[] WorkTable = new int[6];

            for (int i = 0; i < 6; i++)
                WorkTable[i] = 4;

            int DaysInMonth = DateTime.DaysInMonth(Year, Month);

            DateTime firstDay = new DateTime(Year, Month, 1);
            int firstWeek = (int)firstDay.DayOfWeek;
            if (firstWeek == 0) firstWeek = 7;
            int PtrCounter = 0;
            int ItemCounter = 0;
            // First pass: the largest number of consecutive entries of one day within each week
            // sets that week's height, with a minimum of 4.
            foreach (OneItemWeekMenu MealList in MealWeekMenu)
            {
                if (daynumTmp != MealList.Day)
                {
                    if (PtrCounter == 0)
                    {
                        GetrCelPosition(MealList.Day, Year, Month, out row2, out col2);
                    }
                    else
                    {
                        GetrCelPosition(daynumTmp, Year, Month, out row2, out col2);
                    }
                    if (col2 == 0 && row2 > 0)
                    {
                        row2--;
                    }
                    if (WorkTable[row2] < ItemCounter)
                    {
                        WorkTable[row2] = ItemCounter;
                    }
                    ItemCounter = 0;
                }
                daynumTmp = MealList.Day;
                ItemCounter++;
                PtrCounter++;
            }
            // Records the final day's run.
            GetrCelPosition(daynumTmp, Year, Month, out row2, out col2);
            if (col2 == 0 && row2 > 0)
            {
                row2--;
            }
            if (WorkTable[row2] < ItemCounter)
            {
                WorkTable[row2] = ItemCounter;
            }


            // Number of week rows in the month, computed as in the other calendars.
            Int32 addrow = (DaysInMonth - (7 - firstWeek + 1) + 6) / 7 + 1;

            adjPitch = 1;
            for (int i = 0; i < addrow; i++)
            {
                adjPitch += WorkTable[i] + 1;
            }

            Int32 number = 1;
            Int32 Row5 = 3;
            for (int i = 1; i <= addrow; i++)
            {
                // Borders on sheet columns 0 to 13, and each day's two columns merged in the date
                // row.
                for (int j = 1; j < 15; j++)
                {
                    SetLine(Row5, j);
                }
                SetMagen(Row5, 1, 1, 2);
                SetMagen(Row5, 3, 1, 2);
                SetMagen(Row5, 5, 1, 2);
                SetMagen(Row5, 7, 1, 2);
                SetMagen(Row5, 9, 1, 2);
                SetMagen(Row5, 11, 1, 2);
                SetMagen(Row5, 13, 1, 2);
                SetCelAlign(FarPoint.Win.Spread.CellHorizontalAlignment.Center, Row5, 1, Row5, 15);

                if (Row5 == 3)
                {
                    for (int j = 1; j <= 7; j++)
                    {
                        Spread1.ActiveSheet.Cells[Row5, j * 2 - 1].Value = "";
                    }
                    for (int j = firstWeek; j <= 7; j++)
                    {
                        Spread1.ActiveSheet.Cells[Row5, j * 2 - 1].Value = number;
                        number++;
                    }
                }
                else
                {
                    for (int j = 1; j <= 7; j++)
                    {
                        Spread1.ActiveSheet.Cells[Row5, j * 2 - 1].Value = "";
                    }
                    for (int j = 1; j <= 7; j++)
                    {
                        if (number <= DaysInMonth)
                        {
                            Spread1.ActiveSheet.Cells[Row5, j * 2 - 1].Value = number;
                            number++;
                        }
                    }
                }
                // Moves down by the week's content height plus its date row.
                Row5 += WorkTable[i - 1] + 1;
            }
            SetCelAlign(FarPoint.Win.Spread.CellHorizontalAlignment.Center, 2, 1, 3, 15);
            Spread1.ActiveSheet.ColumnCount = 16;
            Spread1.ActiveSheet.RemoveRows(Row5, 1000 - Row5 - 1);
            Spread1.ActiveSheet.RowCount = Row5 + 2;
            daynumTmp = -1;
            // Second pass: each new day starts below its date row, after the full heights of the
            // earlier weeks.
            foreach (OneItemWeekMenu MealList in MealWeekMenu)
            {
                if (daynumTmp != MealList.Day)
                {
                    lret = 4 + 0;
                    row2 = 0;
                    col2 = 0;
                    GetrCelPosition(MealList.Day, Year, Month, out row2, out col2);
                    if (col2 == 0)
                    {
                        row2--;
                        col2 = 7;
                    }
                    for (int i = 0; i < row2; i++)
                    {
                        lret += WorkTable[i] + 1;
                    }
                }
                // Allergy text in sheet column 2c − 1 and item name in 2c.
                Spread1.ActiveSheet.Cells[lret, col2 * 2 - 1].Value = MealList.Allergy;
                Spread1.ActiveSheet.Cells[lret, col2 * 2 + 1 - 1].Value = MealList.MenuName;
                daynumTmp = MealList.Day;
                lret++;
            }
        }
        #endregion

        // 菜食献立印刷表示
        public void PrMenu(NutritionService.Enums.SearchType rSearchType)
        {
            // List layout. Menus sit side by side in blocks four columns wide, starting at column
            // 2, seven per band (columns 2, 6, …, 26). When the next block would start beyond
            // column 26, the layout wraps to a new band below the lowest row used so far. In these
            // loops the variable row is a column index and ap is the sheet row. Each block has a
            // header (kind, date, menu name, captions), then a ● line per item and a line per food
            // with kind marks, name and quantity.
            int ap = 0;
            int row = 0;
            string ExplainTmp = "";
            string ExplainTmp2 = "";
            string ExplainTmp3 = "";
            string ExplainTmp4 = "";
            int rowTmp = 0;
            int FoodBlockTmpId = -1;
            double QuantityTmp = -1;
            string ItemMenuNameTmp = "";
            int WeekTmp = -1;
            // In the day case, TimeZoonTmp holds per-zone heights that are later turned into
            // running totals for aligning zones across blocks.
            int[] TimeZoonTmp = new int[4];
            for (int i = 0; i < 4; i++)
            {
                TimeZoonTmp[i] = 0;
            }
            int onedaymenumasteridtmp = -1;

            PrYoko = true;
            ExcelName = "アレルギー.xlsx";
            switch (rSearchType)
            {
                case SearchType.DayAll:
                    SheetName = "アレルギー献立表一日";
                    break;
                case SearchType.MealAll:
                    SheetName = "アレルギー献立表一食";
                    break;
                case SearchType.ItemAll:
                    SheetName = "アレルギー献立表一品";
                    break;
            }
            // Width of one menu block in columns.
            const int sab = 4;
            TitleName = SheetName;
            //base\template限定
            string Src = PathService.DataRoot() + @"template90\template_" + ExcelName;
            // Opens the list-layout sheet for this search type and removes grid lines.
            Spread1.ActiveSheet.OpenExcel(Src, SheetName);
            FrmSpClear();

            // The lowest sheet row reached by any block so far; it decides where a new band and
            // the footer go.
            int max = 0;
            switch (rSearchType)
            {
                case SearchType.DayAll:
                    rowTmp = 0;
                    ItemMenuNameTmp = "";
                    foreach (OneDayMenuAllergy DayData in DayMenu)
                    {
                        // First pass, day only. For each run of one menu and one time zone, it
                        // counts one line per row plus one per change of item name, and keeps the
                        // largest count per zone across all menus.
                        if (onedaymenumasteridtmp != DayData.OneDayMenuMasterID || WeekTmp != DayData.TimeZoonId)
                        {
                            if (WeekTmp > 0)
                            {
                                if (TimeZoonTmp[WeekTmp - 1] < rowTmp)
                                {
                                    TimeZoonTmp[WeekTmp - 1] = rowTmp;
                                }
                                rowTmp = 0;
                            }
                        }
                        onedaymenumasteridtmp = DayData.OneDayMenuMasterID;
                        WeekTmp = DayData.TimeZoonId;
                        rowTmp++;
                        if (ItemMenuNameTmp != DayData.ItemMenuName)
                        {
                            rowTmp++;
                        }
                        ItemMenuNameTmp = DayData.ItemMenuName;
                    }
                    // Records the last run, which no later row closes.
                    if (WeekTmp > 0)
                    {
                        if (TimeZoonTmp[WeekTmp - 1] < rowTmp)
                        {
                            TimeZoonTmp[WeekTmp - 1] = rowTmp;
                        }
                        rowTmp = 0;
                    }

                    // Turns the per-zone heights into running totals. Example: maxima 6, 5, 3, 0
                    // become 6, 11, 14, 14.
                    for (int i = 1; i < 4; i++)
                    {
                        TimeZoonTmp[i] = TimeZoonTmp[i - 1] + TimeZoonTmp[i];
                    }
                    ExplainTmp = "";

                    FoodBlockTmpId = -1;
                    QuantityTmp = -1;
                    ItemMenuNameTmp = "";
                    onedaymenumasteridtmp = -1;
                    WeekTmp = -1;
                    ExplainTmp2 = "";
                    ExplainTmp3 = "";
                    ExplainTmp4 = "";
                    row = 2;
                    ap = 0;
                    // Second pass, layout; all run-tracking state is reset first.
                    foreach (OneDayMenuAllergy DayData in DayMenu)
                    {
                        if (onedaymenumasteridtmp != DayData.OneDayMenuMasterID)
                        {
                            if (ap > 0)
                            {
                                // The next block goes four columns to the right; max keeps the
                                // lowest row reached by any block so far.
                                row += sab;
                                if (max < ap)
                                {
                                    max = ap;
                                }
                                // Beyond column 26 the band is full, and the new band starts below
                                // max.
                                if (row > 26)
                                {
                                    // Centres and blanks the new band's four header rows in every
                                    // column group before any block writes there.
                                    for (int i = 2; i <= 26; i += sab)
                                    {
                                        SetCelAlign(FarPoint.Win.Spread.CellHorizontalAlignment.Center, max + 1, i, max + 1, i);
                                        SetCelAlign(FarPoint.Win.Spread.CellHorizontalAlignment.Center, max + 2, i, max + 2, i);
                                        SetCelAlign(FarPoint.Win.Spread.CellHorizontalAlignment.Center, max + 3, i, max + 3, i);
                                        SetCelAlign(FarPoint.Win.Spread.CellHorizontalAlignment.Center, max + 4, i, max + 4, i + 1);
                                        Spread1.ActiveSheet.Cells[max + 1, i].Value = "";
                                        Spread1.ActiveSheet.Cells[max + 2, i].Value = "";
                                        Spread1.ActiveSheet.Cells[max + 3, i].Value = "";
                                        Spread1.ActiveSheet.Cells[max + 4, i + 1].Value = "";
                                        Spread1.ActiveSheet.Cells[max + 4, i + 3].Value = "";
                                    }
                                    row = 2;
                                    if (ap != max)
                                    {
                                        for (int i = ap; i < max; i++)
                                        {
                                        }
                                    }
                                    // Both ap and rowTmp move to max, so rowTmp stays the top of
                                    // the current band for the zone arithmetic below.
                                    ap = max;
                                    rowTmp = max;
                                    // The new band's labels go in column 1, and its first zone
                                    // name goes on the row where that zone's first line will be.
                                    Spread1.ActiveSheet.Cells[ap + 1, 1].Value = "食種";
                                    Spread1.ActiveSheet.Cells[ap + 2, 1].Value = "日付";
                                    Spread1.ActiveSheet.Cells[ap + 3, 1].Value = "献立名";
                                    Spread1.ActiveSheet.Cells[ap + 4, 1].Value = "食事";
                                    // NMService.isTimeZone is indexed by zone − 1; a zone outside
                                    // 1 to 4 writes no name.
                                    switch (DayData.TimeZoonId)
                                    {
                                        case 1:
                                            Spread1.ActiveSheet.Cells[ap + 5, 1].Value = NMService.isTimeZone[0].TimeName;
                                            break;
                                        case 2:
                                            Spread1.ActiveSheet.Cells[ap + 5, 1].Value = NMService.isTimeZone[1].TimeName;
                                            break;
                                        case 3:
                                            Spread1.ActiveSheet.Cells[ap + 5, 1].Value = NMService.isTimeZone[2].TimeName;
                                            break;
                                        case 4:
                                            Spread1.ActiveSheet.Cells[ap + 5, 1].Value = NMService.isTimeZone[3].TimeName;
                                            break;
                                        default:
                                            break;
                                    }
                                }
                                else
                                {
                                    // Same band: the block returns to the band's top row so that
                                    // it starts level with the blocks beside it.
                                    ap = rowTmp;
                                }
                            }
                            else
                            {
                                // First block of all: the band top is row 0.
                                rowTmp = ap;
                            }
                            ap++;
                            // A block that opens a later band (row back at 2 and ap past the first
                            // band's header) gets the style of template rows 1 to 4 on its header
                            // and a row page break at its first row, so each band begins a printed
                            // page.
                            if (ap > 4)
                            {
                                if (row == 2)
                                {
                                    CelLineCopy(1, 1, ap, 1, 4, 29);
                                    Spread1.ActiveSheet.SetRowPageBreak(ap, true);
                                }
                            }
                            // Kind, date and menu name rows each span the block's four columns.
                            SetMagen(ap, row, 1, sab);
                            SetCelAlign(FarPoint.Win.Spread.CellHorizontalAlignment.Center, ap, row, ap, row);
                            Spread1.ActiveSheet.Cells[ap, row].Value = DayData.KindName;
                            ap++;
                            SetMagen(ap, row, 1, sab);
                            SetCelAlign(FarPoint.Win.Spread.CellHorizontalAlignment.Center, ap, row, ap, row);
                            Spread1.ActiveSheet.Cells[ap, row].Value = DayData.DayDate.ToString("M月d日(ddd)");
                            ap++;
                            SetMagen(ap, row, 1, sab);
                            SetCelAlign(FarPoint.Win.Spread.CellHorizontalAlignment.Center, ap, row, ap, row);
                            Spread1.ActiveSheet.Cells[ap, row].Value = DayData.DayMenuName;
                            ap++;
                            // Caption row: the item-and-ingredient caption spans two columns and
                            // the quantity caption sits in the block's last column.
                            SetMagen(ap, row + 1, 1, 2);
                            Spread1.ActiveSheet.Cells[ap, row + 1].Value = "献立名・材料";
                            Spread1.ActiveSheet.Cells[ap, row + 3].Value = "使用量";
                        }
                        onedaymenumasteridtmp = DayData.OneDayMenuMasterID;
                        // A change of item name starts an item line.
                        if (ItemMenuNameTmp != DayData.ItemMenuName)
                        {
                            ap++;
                            // The first item of zone 2, 3 or 4 jumps to the band top + 4 header
                            // rows + the total height of earlier zones + 1, so each zone starts on
                            // the same row in every block of the band. Example: rowTmp 0 and
                            // totals 6, 11 give row 11 for zone 2 and row 16 for zone 3.
                            if (WeekTmp != DayData.TimeZoonId && ap != 5)
                            {
                                if (DayData.TimeZoonId > 1)
                                {
                                    ap = TimeZoonTmp[DayData.TimeZoonId - 2] + rowTmp + 4 + 1;
                                    // The style of template row 5000 is copied onto the row above
                                    // the zone's first line, and the zone name goes in column 1.
                                    CelLineCopy(5000, 1, ap - 1, 1, 1, 29);
                                    switch (DayData.TimeZoonId)
                                    {
                                        case 1:
                                            Spread1.ActiveSheet.Cells[ap, 1].Value = NMService.isTimeZone[0].TimeName;
                                            break;
                                        case 2:
                                            Spread1.ActiveSheet.Cells[ap, 1].Value = NMService.isTimeZone[1].TimeName;
                                            break;
                                        case 3:
                                            Spread1.ActiveSheet.Cells[ap, 1].Value = NMService.isTimeZone[2].TimeName;
                                            break;
                                        case 4:
                                            Spread1.ActiveSheet.Cells[ap, 1].Value = NMService.isTimeZone[3].TimeName;
                                            break;
                                        default:
                                            break;
                                    }
                                }
                            }
                            else if (WeekTmp != DayData.TimeZoonId && ap == rowTmp + 5)
                            {
                                CelLineCopy(5000, 1, ap - 1, 1, 1, 29);
                                switch (DayData.TimeZoonId)
                                {
                                    case 1:
                                        Spread1.ActiveSheet.Cells[ap, 1].Value = NMService.isTimeZone[0].TimeName;
                                        break;
                                    case 2:
                                        Spread1.ActiveSheet.Cells[ap, 1].Value = NMService.isTimeZone[1].TimeName;
                                        break;
                                    case 3:
                                        Spread1.ActiveSheet.Cells[ap, 1].Value = NMService.isTimeZone[2].TimeName;
                                        break;
                                    case 4:
                                        Spread1.ActiveSheet.Cells[ap, 1].Value = NMService.isTimeZone[3].TimeName;
                                        break;
                                    default:
                                        break;
                                }

                            }
                            if (row > 2)
                            {
                                int dell = WeekTmp;
                                int dell2 = DayData.TimeZoonId;
                            }
                            // ● in the block's first column, and the item name left-aligned across
                            // the next two merged columns.
                            Spread1.ActiveSheet.Cells[ap, row].Value = "●";
                            SetMagen(ap, row + 1, 1, 2);
                            SetCelAlign(FarPoint.Win.Spread.CellHorizontalAlignment.Left, ap, row + 1, ap, row + 1);
                            Spread1.ActiveSheet.Cells[ap, row + 1].Value = DayData.ItemMenuName;
                            // Resetting the previous food forces a new food line right after the
                            // item line.
                            FoodBlockTmpId = -1;
                            WeekTmp = DayData.TimeZoonId;
                            QuantityTmp = -1;
                        }
                        ItemMenuNameTmp = DayData.ItemMenuName;
                        // A new food line starts only when the food or quantity differs from the
                        // previous row; marks from further rows of the same food build up on that
                        // line. Example: one food listed as kinds 1 and 2 on consecutive rows
                        // shows ◎○.
                        if (FoodBlockTmpId != DayData.FoodId || QuantityTmp != DayData.Quantity)
                        {
                            ap++;
                            ExplainTmp = "";
                            ExplainTmp2 = "";
                            ExplainTmp3 = "";
                            ExplainTmp4 = "";
                        }
                        // One mark per enabled kind, in fixed order, explained by the legend
                        // written at the end.
                        if (DayData.AllergyKbn == 1 && AllergyChk1)
                        {
                            ExplainTmp = "◎";
                        }
                        if (DayData.AllergyKbn == 2 && AllergyChk2)
                        {
                            ExplainTmp2 = "○";
                        }
                        if (DayData.AllergyKbn == 3 && AllergyChk3)
                        {
                            ExplainTmp3 = "△";
                        }
                        if (DayData.AllergyKbn == 4 && AllergyChk4)
                        {
                            ExplainTmp4 = "□";
                        }
                        // Marks, food name and quantity take the block's last three columns on the
                        // food line.
                        Spread1.ActiveSheet.Cells[ap, row + 1].Value = ExplainTmp + ExplainTmp2 + ExplainTmp3 + ExplainTmp4;
                        Spread1.ActiveSheet.Cells[ap, row + 2].Value = DayData.FoodName;
                        Spread1.ActiveSheet.Cells[ap, row + 3].Value = DayData.Quantity;
                        FoodBlockTmpId = DayData.FoodId;
                        QuantityTmp = DayData.Quantity;
                    }
                    // After the last block, max is raised to cover its rows.
                    if (row >= 2)
                    {
                        if (max < ap)
                        {
                            max = ap;
                        }
                        row += sab;
                    }
                    // Footer below everything: the master names on max + 2 and the legend on max +
                    // 3, each spanning 18 columns from column 0, with the separator style copied
                    // onto max + 1.
                    SetMagen(max + 2, 0, 1, 18);
                    SetCelAlign(FarPoint.Win.Spread.CellHorizontalAlignment.Left, max + 2, 0, max + 2, 0);
                    Spread1.ActiveSheet.Cells[max + 2, 0].Value = "※ " + AllergyName;
                    CelLineCopy(5000, 1, max + 1, 1, 1, 29);
                    SetMagen(max + 3, 0, 1, 18);
                    SetCelAlign(FarPoint.Win.Spread.CellHorizontalAlignment.Left, max + 3, 0, max + 3, 0);
                    Spread1.ActiveSheet.Cells[max + 3, 0].Value = "※ アレルギー種別　　義務：◎　推奨：○　その他：△　個別：□";
                    break;
                case SearchType.MealAll:
                    // First pass for meals: the largest number of rows any meal menu has, plus sab
                    // − 1, seeds max, so a wrap never starts a band above that row.
                    row = 0;
                    foreach (OneMealMenuAllergy MealData in MealMenu)
                    {
                        if (onedaymenumasteridtmp != MealData.OneMealMenuMasterID)
                        {
                            if (max < row)
                            {
                                max = row;
                            }
                            row = 0;
                        }
                        onedaymenumasteridtmp = MealData.OneMealMenuMasterID;
                        row++;
                    }
                    if (max < row)
                    {
                        max = row;
                    }
                    max += sab - 1;
                    row = 2;
                    ap = 0;
                    onedaymenumasteridtmp = -1;
                    // Second pass: the same band and wrap arithmetic as the day case, without time
                    // zones.
                    foreach (OneMealMenuAllergy MealData in MealMenu)
                    {
                        if (onedaymenumasteridtmp != MealData.OneMealMenuMasterID)
                        {
                            if (ap > 0)
                            {
                                row += sab;
                                if (max < ap)
                                {
                                    max = ap;
                                }
                                if (row > 26)
                                {
                                    for (int i = 2; i <= 26; i += sab)
                                    {
                                        // ２５列約束処理
                                        Spread1.ActiveSheet.Cells[max + 1, i].Value = "";
                                        Spread1.ActiveSheet.Cells[max + 2, i].Value = "";
                                        Spread1.ActiveSheet.Cells[max + 3, i].Value = "";
                                        Spread1.ActiveSheet.Cells[max + 4, i + 1].Value = "";
                                        Spread1.ActiveSheet.Cells[max + 4, i + 3].Value = "";
                                    }
                                    row = 2;
                                    if (ap != max)
                                    {
                                        for (int i = ap; i < max; i++)
                                        {
                                        }
                                    }
                                    ap = max;
                                    rowTmp = max;
                                }
                                else
                                {
                                    // Same band: the block restarts at the band's top row.
                                    ap = rowTmp;
                                }
                            }
                            else
                            {
                                rowTmp = ap;
                            }
                            ap++;
                            // A block opening a later band gets the style of template rows 1 to 4
                            // on its header rows.
                            if (ap > 4)
                            {
                                if (row == 2)
                                {
                                    CelLineCopy(1, 1, ap, 1, 4, 29);
                                }
                            }
                            // Labels go in column 1 only for the first block of a band.
                            if (row <= 2)
                            {
                                Spread1.ActiveSheet.Cells[ap, 1].Value = "食種";
                                Spread1.ActiveSheet.Cells[ap + 1, 1].Value = "日付";
                                Spread1.ActiveSheet.Cells[ap + 2, 1].Value = "献立名";
                                Spread1.ActiveSheet.Cells[ap + 3, 1].Value = "食事";
                            }
                            // Borders on the four header rows, over sheet columns row − 1 to row +
                            // 3.
                            for (int i = row; i <= (row + 4); i++)
                            {
                                SetLine(ap, i);
                                SetLine(ap + 1, i);
                                SetLine(ap + 2, i);
                                SetLine(ap + 3, i);
                            }
                            // Kind, meal date and meal name rows span the block's four columns.
                            SetMagen(ap, row, 1, sab);
                            SetCelAlign(FarPoint.Win.Spread.CellHorizontalAlignment.Center, ap, row, ap, row);
                            Spread1.ActiveSheet.Cells[ap, row].Value = MealData.KindName;
                            ap++;
                            SetMagen(ap, row, 1, sab);
                            SetCelAlign(FarPoint.Win.Spread.CellHorizontalAlignment.Center, ap, row, ap, row);
                            Spread1.ActiveSheet.Cells[ap, row].Value = MealData.MealDate.ToString("M月d日(ddd)");
                            ap++;
                            SetMagen(ap, row, 1, sab);
                            SetCelAlign(FarPoint.Win.Spread.CellHorizontalAlignment.Center, ap, row, ap, row);
                            Spread1.ActiveSheet.Cells[ap, row].Value = MealData.MealMenuName;
                            ap++;
                            Spread1.ActiveSheet.Cells[ap, row + 1].Value = "献立名・材料";
                            Spread1.ActiveSheet.Cells[ap, row + 3].Value = "使用量";
                        }
                        onedaymenumasteridtmp = MealData.OneMealMenuMasterID;
                        // A change of item name gives an item line with ● and the item name across
                        // two columns.
                        if (ItemMenuNameTmp != MealData.ItemMenuName)
                        {
                            ap++;
                            Spread1.ActiveSheet.Cells[ap, row].Value = "●";
                            SetMagen(ap, row + 1, 1, 2);
                            SetCelAlign(FarPoint.Win.Spread.CellHorizontalAlignment.Left, ap, row + 1, ap, row + 1);
                            Spread1.ActiveSheet.Cells[ap, row + 1].Value = MealData.ItemMenuName;
                            FoodBlockTmpId = -1;
                            QuantityTmp = -1;
                        }
                        ItemMenuNameTmp = MealData.ItemMenuName;
                        // Same food-line rule as the day case: a new line only when the food or
                        // quantity changes.
                        if (FoodBlockTmpId != MealData.FoodId || QuantityTmp != MealData.Quantity)
                        {
                            ap++;
                            ExplainTmp = "";
                            ExplainTmp2 = "";
                            ExplainTmp3 = "";
                            ExplainTmp4 = "";
                        }
                        if (MealData.AllergyKbn == 1 && AllergyChk1)
                        {
                            ExplainTmp = "◎";
                        }
                        if (MealData.AllergyKbn == 2 && AllergyChk2)
                        {
                            ExplainTmp2 = "○";
                        }
                        if (MealData.AllergyKbn == 3 && AllergyChk3)
                        {
                            ExplainTmp3 = "△";
                        }
                        if (MealData.AllergyKbn == 4 && AllergyChk4)
                        {
                            ExplainTmp4 = "□";
                        }
                        // Marks, food name and quantity go in the block's last three columns.
                        Spread1.ActiveSheet.Cells[ap, row + 1].Value = ExplainTmp + ExplainTmp2 + ExplainTmp3 + ExplainTmp4;
                        Spread1.ActiveSheet.Cells[ap, row + 2].Value = MealData.FoodName;
                        Spread1.ActiveSheet.Cells[ap, row + 3].Value = MealData.Quantity;
                        FoodBlockTmpId = MealData.FoodId;
                        QuantityTmp = MealData.Quantity;
                    }
                    if (row >= 2)
                    {
                        if (max < ap)
                        {
                            max = ap;
                        }
                        row += sab;
                    }
                    // Separator style on max + 1, then the footer with master names and legend.
                    CelLineCopy(5000, 1, max + 1, 1, 1, 29);
                    SetMagen(max + 2, 0, 1, 18);
                    Spread1.ActiveSheet.Cells[max + 2, 0].Value = "※ " + AllergyName;
                    SetMagen(max + 3, 0, 1, 18);
                    Spread1.ActiveSheet.Cells[max + 3, 0].Value = "※ アレルギー種別　　義務：◎　推奨：○　その他：△　個別：□";
                    break;
                case SearchType.ItemAll:
                    // First pass for items seeds max with the largest row count of any item menu
                    // plus sab − 1.
                    row = 0;
                    foreach (OneItemMenuAllergy MealData in ItemMenu)
                    {
                        if (onedaymenumasteridtmp != MealData.OneItemMenuMasterID)
                        {
                            if (max < row)
                            {
                                max = row;
                            }
                            row = 0;
                        }
                        onedaymenumasteridtmp = MealData.OneItemMenuMasterID;
                        row++;
                    }
                    if (max < row)
                    {
                        max = row;
                    }
                    // The seed is raised by three rows, one fewer than the block width.
                    max += sab - 1;
                    row = 2;
                    ap = 0;
                    onedaymenumasteridtmp = -1;
                    // Item blocks have a three-row header: date, item menu name and captions.
                    foreach (OneItemMenuAllergy DayData in ItemMenu)
                    {
                        if (onedaymenumasteridtmp != DayData.OneItemMenuMasterID)
                        {
                            if (ap > 0)
                            {
                                row += sab;
                                if (max < ap)
                                {
                                    max = ap;
                                }
                                if (row > 26)
                                {
                                    for (int i = 2; i <= 26; i += sab)
                                    {
                                        // ２５列約束処理
                                        Spread1.ActiveSheet.Cells[max + 1, i].Value = "";
                                        Spread1.ActiveSheet.Cells[max + 2, i].Value = "";
                                        Spread1.ActiveSheet.Cells[max + 3, i + 1].Value = "";
                                        Spread1.ActiveSheet.Cells[max + 3, i + 3].Value = "";
                                    }
                                    row = 2;
                                    ap = max;
                                    rowTmp = max;
                                }
                                else
                                {
                                    // Same band: the block restarts at the band top.
                                    ap = rowTmp;
                                }
                            }
                            else
                            {
                                rowTmp = ap;
                            }
                            ap++;
                            if (ap > 4)
                            {
                                if (row == 2)
                                {
                                    // A later band copies only template rows 1 to 3 onto its
                                    // header, matching the three-row item header.
                                    CelLineCopy(1, 1, ap, 1, 3, 29);
                                }
                            }
                            // Labels for the three header rows go in column 1, centred, only for
                            // the first block of a band.
                            if (row <= 2)
                            {
                                SetCelAlign(FarPoint.Win.Spread.CellHorizontalAlignment.Center, ap, 1, ap, 1);
                                Spread1.ActiveSheet.Cells[ap, 1].Value = "日付";
                                SetCelAlign(FarPoint.Win.Spread.CellHorizontalAlignment.Center, ap + 1, 1, ap + 1, 1);
                                Spread1.ActiveSheet.Cells[ap + 1, 1].Value = "献立名・材料";
                                SetCelAlign(FarPoint.Win.Spread.CellHorizontalAlignment.Center, ap + 2, 1, ap + 2, 1);
                                Spread1.ActiveSheet.Cells[ap + 2, 1].Value = "食事";
                            }
                            SetMagen(ap, row, 1, sab);
                            // The item date spans the block's four columns.
                            Spread1.ActiveSheet.Cells[ap, row].Value = DayData.ItemDate.ToString("M月d日(ddd)");
                            ap++;
                            SetMagen(ap, row, 1, sab);
                            Spread1.ActiveSheet.Cells[ap, row].Value = DayData.ItemMenuName;
                            ap++;
                            SetMagen(ap, row + 1, 1, 2);
                            Spread1.ActiveSheet.Cells[ap, row + 1].Value = "献立名・材料";
                            Spread1.ActiveSheet.Cells[ap, row + 3].Value = "使用量";
                        }
                        onedaymenumasteridtmp = DayData.OneItemMenuMasterID;
                        if (ItemMenuNameTmp != DayData.ItemMenuName)
                        {
                            ap++;
                            Spread1.ActiveSheet.Cells[ap, row].Value = "●";
                            SetMagen(ap, row + 1, 1, 2);
                            SetCelAlign(FarPoint.Win.Spread.CellHorizontalAlignment.Left, ap, row + 1, ap, row + 1);
                            Spread1.ActiveSheet.Cells[ap, row + 1].Value = DayData.ItemMenuName;
                            FoodBlockTmpId = -1;
                            QuantityTmp = -1;
                        }
                        ItemMenuNameTmp = DayData.ItemMenuName;
                        // A new food line only when the food or quantity changes from the previous
                        // row.
                        if (FoodBlockTmpId != DayData.FoodId || QuantityTmp != DayData.Quantity)
                        {
                            ap++;
                            ExplainTmp = "";
                            ExplainTmp2 = "";
                            ExplainTmp3 = "";
                            ExplainTmp4 = "";
                        }
                        if (DayData.AllergyKbn == 1 && AllergyChk1)
                        {
                            ExplainTmp = "◎";
                        }
                        if (DayData.AllergyKbn == 2 && AllergyChk2)
                        {
                            ExplainTmp2 = "○";
                        }
                        if (DayData.AllergyKbn == 3 && AllergyChk3)
                        {
                            ExplainTmp3 = "△";
                        }
                        if (DayData.AllergyKbn == 4 && AllergyChk4)
                        {
                            ExplainTmp4 = "□";
                        }
                        // Marks, food name and quantity for the food line.
                        Spread1.ActiveSheet.Cells[ap, row + 1].Value = ExplainTmp + ExplainTmp2 + ExplainTmp3 + ExplainTmp4;
                        Spread1.ActiveSheet.Cells[ap, row + 2].Value = DayData.FoodName;
                        Spread1.ActiveSheet.Cells[ap, row + 3].Value = DayData.Quantity;
                        FoodBlockTmpId = DayData.FoodId;
                        QuantityTmp = DayData.Quantity;
                    }
                    if (row >= 2)
                    {
                        if (max < ap)
                        {
                            max = ap;
                        }
                        row += sab;
                    }
                    // Separator style on max + 1, then the footer rows.
                    CelLineCopy(5000, 1, max + 1, 1, 1, 29);
                    SetMagen(max + 2, 0, 1, 18);
                    Spread1.ActiveSheet.Cells[max + 2, 0].Value = "※ " + AllergyName;
                    SetMagen(max + 3, 0, 1, 18);
                    Spread1.ActiveSheet.Cells[max + 3, 0].Value = "※ アレルギー種別　　義務：◎　推奨：○　その他：△　個別：□";
                    break;
            }
            // Keeps 30 columns and ends the sheet at the legend row, max + 3.
            Spread1.ActiveSheet.ColumnCount = 30;
            Spread1.ActiveSheet.RowCount = max + 3 + 1;
        }

        //セルコピー
        private void CelLineCopy(int row, int col, int rowCount, int colCount, int toRow, int toCol)
        {
            // Copies style only, not values, through the active sheet's style model. The cast
            // throws InvalidCastException if that model is not a DefaultSheetStyleModel.
            DefaultSheetStyleModel ss = new DefaultSheetStyleModel();
            ss = (DefaultSheetStyleModel)Spread1.ActiveSheet.Models.Style;

            // Copy takes source row and column, destination row and column, then row and column
            // counts. As called in this class, the third and fourth arguments are the destination
            // and the last two the size; e.g. (1010, 1, r, 1, 1, 15) copies one 15-column row from
            // row 1010 to row r.
            ss.Copy(row, col, rowCount, colCount, toRow, toCol);
        }

        // 日付から行位置を取得
        private void GetrCelPosition(int day, int Year, int Month, out int row, out int col)
        {
            // Maps a day of the month to a week row and a Monday-start column of the calendar.
            DateTime firstDay = new DateTime(Year, Month, 1);
            // DayOfWeek formatted with d is its number, Sunday 0 to Saturday 6. Sunday becomes 6
            // and the other days drop by one, giving how many days of a Monday-start week come
            // before the 1st.
            int firstWeek = int.Parse(firstDay.DayOfWeek.ToString("d"));
            if (firstWeek == 0)
            {
                firstWeek = 6;
            }
            else
            {
                firstWeek -= 1;
            }

            // Columns 1 to 6 are Monday to Saturday of that row. Column 0 means Sunday, but the
            // row is then one past its week, and callers correct it. Example with a Wednesday
            // start (shift 2): day 1 gives row 0 column 3; day 5 gives row 1 column 0, which
            // callers treat as row 0, Sunday.
            int col1 = (day + firstWeek) % 7;
            int row1 = (day + firstWeek) / 7;
            col = col1;
            row = row1;
        }

        // 印刷
        private void btnPrint_Click(object sender, EventArgs e)
        {
            // DisplayMessage.ChkMusyou gates output; a false result returns without showing
            // anything.
            if (!DisplayMessage.ChkMusyou())
            {
                return;
            }
            // A maximised preview dialog is attached to the spread. With Preview set on the
            // sheet's PrintInfo, PrintSheet opens that preview instead of printing straight away.
            PrintPreviewDialog preview = new PrintPreviewDialog();
            preview.WindowState = FormWindowState.Maximized;
            Spread1.SetPrintPreview(preview);
            PrintInfo pi = new PrintInfo();
            pi.ShowPrintDialog = false;
            pi.Preview = true;
            Spread1.ActiveSheet.PrintInfo.Preview = true;
            Spread1.ActiveSheet.PrintInfo.UseMax = false;
            Spread1.PrintSheet(Spread1.ActiveSheet);
        }

        // 印刷プレビュー
        private void btnPreview_Click(object sender, EventArgs e)
        {
            // Runs the same steps as btnPrint_Click.
            if (!DisplayMessage.ChkMusyou()) return;
            PrintPreviewDialog preview = new PrintPreviewDialog();
            preview.WindowState = FormWindowState.Maximized;
            Spread1.SetPrintPreview(preview);
            PrintInfo pi = new PrintInfo();
            pi.ShowPrintDialog = false;
            pi.Preview = true;
            Spread1.ActiveSheet.PrintInfo.Preview = true;
            Spread1.ActiveSheet.PrintInfo.UseMax = false;
            Spread1.PrintSheet(Spread1.ActiveSheet);
        }
        #region　//EXCEL出力
        // Excel保存
        private void btnSave_Click(object sender, EventArgs e)
        {
            // Same gate as the print buttons.
            if (!DisplayMessage.ChkMusyou()) return;
            SaveFileDialog fd = new SaveFileDialog();
            fd.Title = "保存先のファイルを選択してください";
            // The default file name is the ExcelName set by the last renderer.
            fd.FileName = ExcelName;
            // Starts in the user's Documents folder; RestoreDirectory puts the working directory
            // back afterwards, and OverwritePrompt asks before replacing a file.
            fd.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            fd.Filter = "EXCELファイル(*.xlsx)|*.xlsx|すべてのファイル(*.*)|*.*";
            fd.FilterIndex = 1;
            fd.RestoreDirectory = true;
            fd.OverwritePrompt = true;
            fd.CheckPathExists = true;
            fd.ShowHelp = false;
            if (fd.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    // SaveCustomColumnWidth keeps the zero widths that hide unused columns, and
                    // UseOOXMLFormat writes the .xlsx format.
                    Spread1.SaveExcel(fd.FileName, FarPoint.Excel.ExcelSaveFlags.SaveCustomColumnWidth | FarPoint.Excel.ExcelSaveFlags.UseOOXMLFormat);
                    DisplayMessage.ShowDialogMessage(0, "I3085", MessageType.Information);
                }
                catch
                {
                    // Any exception during the save is reported with message I3218 instead of
                    // propagating.
                    DisplayMessage.ShowDialogMessage(0, "I3218", MessageType.Information);
                }
            }
        }
        // 画面を閉じる
        private void button1_Click(object sender, EventArgs e)
        {
            Close();
        }
        #endregion

        #endregion

        #region　罫線、セルの文字列位置、セルの塗りつぶし処理
        //罫線
        private void SetLine(int row, int col)
        {
            // Thin black border on the cell at column col − 1; callers pass 1-based columns, so
            // SetLine(3, 1) borders cell (3, 0).
            FarPoint.Win.LineBorder ss1 = new FarPoint.Win.LineBorder(Color.Black, 1);
            Spread1.ActiveSheet.Cells[row, col - 1].Border = ss1;
        }
        //罫線削除
        private void DeleteLine(int row, int col)
        {
            // White lowered bevel border on column col − 1, the same shift as SetLine.
            FarPoint.Win.BevelBorder line = new FarPoint.Win.BevelBorder(FarPoint.Win.BevelBorderType.Lowered, Color.White, Color.White);
            Spread1.ActiveSheet.Cells[row, col - 1].Border = line;
        }
        //アライメント設定
        private void SetCelAlign(FarPoint.Win.Spread.CellHorizontalAlignment Alinge, int row, int col, int row2, int col2)
        {
            // Both corners are inclusive, and each cell in the rectangle is set one by one.
            for (int i = row; i <= row2; i++)
            {
                for (int j = col; j <= col2; j++)
                {
                    Spread1.ActiveSheet.Cells[i, j].HorizontalAlignment = Alinge;
                }
            }
        }
        //セル結合
        private void SetMagen(int row, int col, int row2, int col2)
        {
            // AddSpanCell takes a start cell plus a row count and a column count, so row2 and col2
            // are sizes: SetMagen(ap, row, 1, 4) merges one row across four columns.
            Spread1.ActiveSheet.AddSpanCell(row, col, row2, col2);
        }
        //セルの色
        private void SetColor(Color color, int row, int col, int row2, int col2)
        {
            // The four-index Cells range runs from the start cell to the end cell inclusive.
            Spread1.ActiveSheet.Cells[row, col, row2, col2].BackColor = color;
        }
        #endregion

        /// <summary>
        /// Returns the 0-based position of the first master entry whose AllergyCategory equals the
        /// argument, or −1. Positions count all entries, including those whose kind flag is off.
        /// Example: categories A, B, 12 and the argument 12 give 2.
        /// </summary>
        int GetAllergyNo(string AllergyCategory)
        {
            int no = -1;
            int index = 0;
            foreach (AllergyMasterData Aller in AllergyMaster)
            {
                if (Aller.AllergyCategory == AllergyCategory)
                {
                    no = index;
                    break;
                }
                index++;
            }
            return no;
        }

        // 表示初期化
        private void FrmSpClear()
        {
            // Removes horizontal and vertical grid lines on every sheet of the spread, so only
            // borders from the template or SetLine show.
            for (int i = 0; i < Spread1.Sheets.Count; i++)
            {
                Spread1.Sheets[i].HorizontalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.None);
                Spread1.Sheets[i].VerticalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.None);
            }
        }
        /// <summary>
        /// Print area bounds, filled by SetPrintAlia.
        /// </summary>
        int PrStartRow;
        int PrEndRow;
        int PrStartCol;
        int PrEndCol;
        // 印刷位置
        private void SetPrintAlia(int row, int col, int row2, int col2)
        {
            // Stores the rectangle as given, with start and end rows and columns kept separately.
            PrStartRow = row;
            PrEndRow = row2;
            PrStartCol = col;
            PrEndCol = col2;
        }
    }
}
