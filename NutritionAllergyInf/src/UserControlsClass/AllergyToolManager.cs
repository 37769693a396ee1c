/*
 * Fills an Excel template workbook with allergy reports for day, meal or item menus. A caller sets
 * the four AllergyChk flags, then assigns AllergyMaster and ListMenuID, then calls Pf_Total or
 * Pf_WeekTotal. The workbook overload of Pf_Total looks up nine report sheets by name and deletes
 * the six that belong to the other two menu kinds. Sf_GetMenuData then fetches each menu id's
 * allergy records through the service managers, relabels client foods as kind 4, rebuilds the kind
 * 4 master entries and calls one SetExcel*Allergy writer, which fills that kind's menu table,
 * summary sheet and detail matrix. The order of AllergyMaster ties the writers together:
 * SetExcelAllergyHead writes one header column per entry, and GetAllergyNo maps each record to the
 * same position.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Microsoft.Office.Interop.Excel;
using System.Globalization;
using NutritionService;
using NutritionService.BLogic;
using NutritionService.BObject;
using NutritionService.Classes;
using NutritionService.Enums;

namespace NutritionAllergyInf.UserControlsClass
{
    /// <summary>
    /// 日献立・食事献立・食品献立のアレルギー情報をExcel帳票に出力する。
    /// </summary>
    public partial class AllergyToolManager : IDisposable
    {
        #region 定数変数

        /// <summary>
        /// Status codes of the Sf_ helpers. pc_NG has the value -1, which is the value the Pf_
        /// methods test the helper results against.
        /// </summary>
        public const int pc_OK = 1;
        public const int pc_NG = -1;
        public const int pc_CANCEL = 0;

        public const long pc_MaxSyukeiRowCount = 1000;
        /// <summary>
        /// Sheet names looked up by name in the workbook by Sf_OpenOutputFile. There are three
        /// layouts (menu table, simple food summary, detailed food matrix) for each of the day,
        /// meal and item kinds, nine sheets in all.
        /// </summary>
        const string pc_献立表一日 = "アレルギー献立表一日";
        const string pc_献立表一食 = "アレルギー献立表一食";
        const string pc_献立表一品 = "アレルギー献立表一品";
        const string pc_食品簡易一日 = "アレルギー食品簡易一日";
        const string pc_食品簡易一食 = "アレルギー食品簡易一食";
        const string pc_食品簡易一品 = "アレルギー食品簡易一品";
        const string pc_食品詳細一日 = "アレルギー食品詳細一日";
        const string pc_食品詳細一食 = "アレルギー食品詳細一食";
        const string pc_食品詳細一品 = "アレルギー食品詳細一品";
        /// <summary>
        /// Name of the weekly sheet. Only Pf_WeekTotal looks it up; Sf_OpenOutputFile does not.
        /// </summary>
        const string pc_週間献立 = "週間献立";

        #endregion

        #region フィールド

        /// <summary>
        /// Backing list of master entries. It starts empty and grows through the setter and through
        /// SetAllergyMst. Its order fixes the order of the detail-sheet columns, both for the
        /// header cells and for the ● marks.
        /// </summary>
        private List<AllergyMasterData> allergyMaster = new List<AllergyMasterData>();
        /// <summary>
        /// The getter hands out this same list object, so SetAllergyMst's RemoveAt and Add calls
        /// made through the property change the field itself.
        /// </summary>
        public List<AllergyMasterData> AllergyMaster
        {
            get { return allergyMaster; }
            set
            {
                // Keeps only the kinds whose check flag is on, so the AllergyChk flags must be set
                // before this assignment. Kinds outside 1 to 4 always pass. Entries are appended
                // to the current list, not put in its place.
                foreach (AllergyMasterData data in value)
                {
                    // Example with AllergyChk2 off: input entries of kinds 1, 2, 3 keep only the
                    // kind 1 and kind 3 entries, in input order.
                    if (data.AllergyKbn == 1 && !AllergyChk1) continue;
                    if (data.AllergyKbn == 2 && !AllergyChk2) continue;
                    if (data.AllergyKbn == 3 && !AllergyChk3) continue;
                    if (data.AllergyKbn == 4 && !AllergyChk4) continue;
                    allergyMaster.Add(data);
                }
                // The legend is rebuilt from the whole list on each assignment, so entries
                // appended by an earlier assignment appear in it again.
                AllergyName = "";
                // n counts every entry in the list. The MasterDsp values therefore equal the
                // 0-based positions that GetAllergyNo returns, plus one.
                int n = 0;
                foreach (AllergyMasterData data in allergyMaster)
                {
                    // MasterDsp and MasterDsp2 are the 1-based positions of the first recommended
                    // entry and of the first entry of kind 3 or above. They are set only while
                    // still 0, so a later assignment or SetAllergyName keeps the first value
                    // found.
                    if (data.AllergyKbn == 2 && MasterDsp == 0)
                    {
                        MasterDsp = n + 1;
                    }
                    if (data.AllergyKbn > 2 && MasterDsp2 == 0)
                    {
                        MasterDsp2 = n + 1;
                    }
                    // Builds the legend text; two entries named A and B give "A、B".
                    if (AllergyName != "")
                    {
                        AllergyName = AllergyName + "、" + data.AllergyName;
                    }
                    else
                    {
                        AllergyName += data.AllergyName;
                    }
                    n++;
                }
            }
        }
        /// <summary>
        /// 0 means no entry of that kind was found.
        /// </summary>
        int MasterDsp = 0;
        /// <summary>
        /// The detail writers use this to draw a solid line before the first column of kind 3 or
        /// above. Kind 4 entries appended by SetAllergyMst also count toward it.
        /// </summary>
        int MasterDsp2 = 0;

        /// <summary>
        /// Records of item menus. Get_OneItemData fills it, and SetExcelItemAllergy reads it in
        /// list order.
        /// </summary>
        private List<OneItemMenuAllergy> itemMenu = new List<OneItemMenuAllergy>();
        public List<OneItemMenuAllergy> ItemMenu { get => itemMenu; set => itemMenu = value; }

        /// <summary>
        /// Records of meal menus. Get_OneMealData fills it, and SetExcelMealAllergy reads it in
        /// list order. Each writer pass assumes that the records of one meal sit next to each
        /// other.
        /// </summary>
        private List<OneMealMenuAllergy> mealMenu = new List<OneMealMenuAllergy>();
        public List<OneMealMenuAllergy> MealMenu { get => mealMenu; set => mealMenu = value; }

        /// <summary>
        /// Records of day menus. Get_OneDayData fills it, and SetExcelDayAllergy reads it in list
        /// order. Every pass of that writer detects a new menu, zone or dish only by comparing a
        /// record with the one before it.
        /// </summary>
        private List<OneDayMenuAllergy> dayMenu = new List<OneDayMenuAllergy>();
        public List<OneDayMenuAllergy> DayMenu { get => dayMenu; set => dayMenu = value; }


        // 帳票オブジェクト
        private Worksheet pv_献立表一日;
        /// <summary>
        /// Sf_OpenOutputFile assigns these sheet fields, the writers fill them, and
        /// Sf_DisposeOutputFile releases them.
        /// </summary>
        private Worksheet pv_献立表一食;
        private Worksheet pv_献立表一品;
        private Worksheet pv_食品簡易一日;
        private Worksheet pv_食品簡易一食;
        private Worksheet pv_食品簡易一品;
        private Worksheet pv_食品詳細一日;
        private Worksheet pv_食品詳細一食;
        private Worksheet pv_食品詳細一品;
        /// <summary>
        /// Set only by Pf_WeekTotal, from the sheet named pc_週間献立.
        /// </summary>
        private Worksheet pv_週間献立;

        // ローカル変数

        string GroupCode = NMService.isGroupId;
        /// <summary>
        /// Menu ids whose records are fetched. Each id is passed in turn to the day, meal or item
        /// manager, so their order is the order of the menus on the sheets.
        /// </summary>
        private List<int> listMenuID = new List<int>();
        public List<int> ListMenuID
        {
            get { return listMenuID; }
            set
            {
                listMenuID = value;
                // A null value becomes an empty list, so the Count checks in Pf_Total and
                // Pf_WeekTotal never see null.
                if (listMenuID == null)
                {
                    listMenuID = new List<int>();
                }
            }
        }

        /// <summary>
        /// The four kind flags are read in three places. The AllergyMaster setter drops unchecked
        /// kinds. The Get_One*Data methods relabel client foods only while allergyChk4 is on. The
        /// writers print marks, names and header cells only for checked kinds.
        /// </summary>
        private bool allergyChk1 = true;        // 義務
        private bool allergyChk2 = true;        // 推奨
        private bool allergyChk3 = true;        // その他
        private bool allergyChk4 = true;        // 個別
        /// <summary>
        /// Legend text: the entry names joined by "、". The writers print it after "※ " under each
        /// menu table.
        /// </summary>
        string AllergyName = "";
        public bool AllergyChk1 { get => allergyChk1; set => allergyChk1 = value; }
        public bool AllergyChk2 { get => allergyChk2; set => allergyChk2 = value; }
        public bool AllergyChk3 { get => allergyChk3; set => allergyChk3 = value; }
        public bool AllergyChk4 { get => allergyChk4; set => allergyChk4 = value; }

        /// <summary>
        /// Working lists that are emptied at the end of each Pf_ run.
        /// </summary>
        private List<System.Data.DataSet> ds = new List<System.Data.DataSet>();
         
        private List<OneDayMenuData> listDayMenuData = new List<OneDayMenuData>();
        private List<OneMealMenuMaster> listMealMenuMaster = new List<OneMealMenuMaster>();
        private List<System.Data.DataTable> dataTable = new List<System.Data.DataTable>();
        private List<OneItemMenuMaster> listItemMenuMaster = new List<OneItemMenuMaster>();

        /// <summary>
        /// Japanese-locale culture. Each Pf_ method replaces its calendar with JapaneseCalendar
        /// before any sheet is written.
        /// </summary>
        private CultureInfo culture = new CultureInfo("ja-JP", true);
        #endregion

        /// <summary>
        /// Recomputes the legend text and the MasterDsp markers over the whole list, including the
        /// kind 4 entries SetAllergyMst appended after the setter ran.
        /// </summary>
        private void SetAllergyName()
        {
            foreach (AllergyMasterData data in allergyMaster)
            {
                if (data.AllergyKbn == 1 && !AllergyChk1) continue;
                if (data.AllergyKbn == 2 && !AllergyChk2) continue;
                if (data.AllergyKbn == 3 && !AllergyChk3) continue;
                if (data.AllergyKbn == 4 && !AllergyChk4) continue;
            }
            // Starting from "" lets the first name go in without a leading "、". Each later name is
            // joined with one.
            AllergyName = "";
            int n = 0;
            foreach (AllergyMasterData data in allergyMaster)
            {
                // Example: entries of kinds 1, 1, 2, 3, 4 with both markers at 0 give MasterDsp 3
                // and MasterDsp2 4.
                if (data.AllergyKbn == 2 && MasterDsp == 0)
                {
                    MasterDsp = n + 1;
                }
                if (data.AllergyKbn > 2 && MasterDsp2 == 0)
                {
                    MasterDsp2 = n + 1;
                }
                if (AllergyName != "")
                {
                    AllergyName = AllergyName + "、" + data.AllergyName;
                }
                else
                {
                    AllergyName += data.AllergyName;
                }
                n++;
            }
        }
        /// <summary>
        /// Full run on a workbook: keep only the sheets of the chosen report kind, write them,
        /// release the sheet references and save. With no menu id set, it returns false and leaves
        /// the workbook untouched.
        /// </summary>
        public bool Pf_Total(SearchType rSearchType, Microsoft.Office.Interop.Excel.Workbook rBook)
        {
            if (listMenuID.Count == 0)
            {
                return false;
            }

            // Must run before the deletion and writing below, which use the sheet fields it sets.
            if (Sf_OpenOutputFile(rBook) == -1) return false;
            // 和歴対応
            culture.DateTimeFormat.Calendar = new JapaneseCalendar();

            // Deletes the six sheets of the other two report kinds; only the chosen kind's sheets
            // are written afterwards. An unknown type returns false before any data is fetched.
            switch (rSearchType)
            {
                // Example: a day search deletes the 一食 and 一品 sheets of all three layouts and
                // keeps the three 一日 sheets for writing.
                case SearchType.日献立Search:
                    Sf_DayWorksheet();
                    break;
                case SearchType.食事献立Search:
                    Sf_MealWorksheet();
                    break;
                case SearchType.食品献立Search:
                    Sf_ItemWorksheet();
                    break;
                default:
                    return false;
            }

            // Sf_GetMenuData both fetches the records and writes the three sheets of the chosen
            // kind, so all sheet output is finished once it returns.
            Sf_GetMenuData(rSearchType);
            Sf_SetMenuData(rSearchType);
            switch (rSearchType)
            {
                case SearchType.日献立Search:
                    Sf_DayWorksheetFormat();
                    break;
                case SearchType.食事献立Search:
                    Sf_MealWorksheetFormat();
                    break;
                case SearchType.食品献立Search:
                    Sf_ItemWorksheetFormat();
                    break;
                default:
                    return false;
            }
            // Sf_DisposeOutputFile always returns pc_OK, so this check never ends the run.
            if (Sf_DisposeOutputFile(rBook) == -1) return false;
            // Saves the workbook in place, after the sheet references have been released.
            rBook.Save();

            // Empties the working lists once the workbook is saved.
            if (ds != null) ds.Clear();
            if (listDayMenuData != null) listDayMenuData.Clear();
            if (listMealMenuMaster != null) listMealMenuMaster.Clear();
            if (dataTable != null) dataTable.Clear();
            if (listItemMenuMaster != null) listItemMenuMaster.Clear();

            // true means the sheets were written and the workbook saved. Every false return in
            // this method comes before the save.
            return true;
        }
        /// <summary>
        /// Same run without a workbook: no sheet is looked up or deleted and nothing is saved, so
        /// the sheet fields must already refer to open sheets.
        /// </summary>
        public bool Pf_Total(SearchType rSearchType)
        {
            // Same empty-list guard as the workbook overload. With no ids, nothing is fetched or
            // written.
            if (listMenuID.Count == 0)
            {
                return false;
            }

            // 和歴対応
            culture.DateTimeFormat.Calendar = new JapaneseCalendar();

            // Same fetch-and-write step as the workbook overload, on whatever sheets the fields
            // currently refer to.
            Sf_GetMenuData(rSearchType);
            Sf_SetMenuData(rSearchType);
            switch (rSearchType)
            {
                case SearchType.日献立Search:
                    Sf_DayWorksheetFormat();
                    break;
                case SearchType.食事献立Search:
                    Sf_MealWorksheetFormat();
                    break;
                case SearchType.食品献立Search:
                    Sf_ItemWorksheetFormat();
                    break;
                default:
                    return false;
            }

            // No sheet reference is released and nothing is saved before the lists are emptied.
            if (ds != null) ds.Clear();
            if (listDayMenuData != null) listDayMenuData.Clear();
            if (listMealMenuMaster != null) listMealMenuMaster.Clear();
            if (dataTable != null) dataTable.Clear();
            if (listItemMenuMaster != null) listItemMenuMaster.Clear();

            return true;
        }
        /// <summary>
        /// Weekly run: only the weekly sheet is looked up here. The day, meal and item sheet fields
        /// used by the writers must already be set.
        /// </summary>
        public bool Pf_WeekTotal(SearchType rSearchType, Microsoft.Office.Interop.Excel.Workbook rBook)
        {
            if (listMenuID.Count == 0)
            {
                return false;
            }

            // イ．週間表示シートにﾃﾞｰﾀを出力する。 
            pv_週間献立 = (Worksheet)rBook.Worksheets[pc_週間献立];

            // 和歴対応
            culture.DateTimeFormat.Calendar = new JapaneseCalendar();

            switch (rSearchType)
            {
                case SearchType.日献立Search:
                    // This switch does what Sf_GetMenuData does, inline. It passes the ListMenuID
                    // property, whose getter returns the same list as listMenuID.
                    Get_OneDayData(ListMenuID);
                    SetExcelDayAllergy(rSearchType);
                    break;
                case SearchType.食事献立Search:
                    Get_OneMealData(ListMenuID);
                    SetExcelMealAllergy(rSearchType);
                    break;
                case SearchType.食品献立Search:
                    Get_OneItemData(ListMenuID);
                    SetExcelItemAllergy(rSearchType);
                    break;
            }
            // Returns pc_OK for every type; its result is not read.
            Sf_SetMenuData(rSearchType);

            // For an unknown type nothing was fetched above; this switch then returns false.
            switch (rSearchType)
            {
                case SearchType.日献立Search:
                    Sf_DayWorksheetFormat();
                    break;
                case SearchType.食事献立Search:
                    Sf_MealWorksheetFormat();
                    break;
                case SearchType.食品献立Search:
                    Sf_ItemWorksheetFormat();
                    break;
                default:
                    return false;
            }

            // Releases the nine report sheet fields that Sf_OpenOutputFile sets. pv_週間献立 is not
            // among them.
            if (Sf_DisposeOutputFile(rBook) == -1) return false;
            // Saves after the release, as Pf_Total does.
            rBook.Save();

            if (ds != null) ds.Clear();
            if (listDayMenuData != null) listDayMenuData.Clear();
            if (listMealMenuMaster != null) listMealMenuMaster.Clear();
            if (dataTable != null) dataTable.Clear();
            if (listItemMenuMaster != null) listItemMenuMaster.Clear();

            return true;
        }

        int Sf_SetMenuData(SearchType rSearchType)
        {
            return pc_OK;
        }

        /// <summary>
        /// Keeps the three day sheets. The deleted sheets stay referenced by their fields until
        /// Sf_DisposeOutputFile.
        /// </summary>
        void Sf_DayWorksheet()
        {
            pv_献立表一品.Delete();
            pv_献立表一食.Delete();

            pv_食品簡易一品.Delete();
            pv_食品簡易一食.Delete();

            pv_食品詳細一品.Delete();
            pv_食品詳細一食.Delete();
        }

        void Sf_MealWorksheet()
        {
            // Keeps the three meal sheets; the day and item sheets of every layout are removed.
            pv_献立表一日.Delete();
            pv_献立表一品.Delete();

            pv_食品簡易一日.Delete();
            pv_食品簡易一品.Delete();

            pv_食品詳細一日.Delete();
            pv_食品詳細一品.Delete();
        }

        void Sf_ItemWorksheet()
        {
            // Keeps the three item sheets; the day and meal sheets of every layout are removed.
            pv_献立表一日.Delete();
            pv_献立表一食.Delete();

            pv_食品簡易一日.Delete();
            pv_食品簡易一食.Delete();

            pv_食品詳細一日.Delete();
            pv_食品詳細一食.Delete();
        }
        void Sf_DayWorksheetFormat()
        {
        }

        void Sf_MealWorksheetFormat()
        {
        }

        void Sf_ItemWorksheetFormat()
        {
        }

        /// <summary>
        /// Releases the nine report sheets. Each call has its own try, so a failure on one (a null
        /// field, or a sheet deleted earlier) does not stop the rest.
        /// </summary>
        int Sf_DisposeOutputFile(Microsoft.Office.Interop.Excel.Workbook rBook)
        {
            // Marshal.ReleaseComObject decrements the reference count of the wrapper around each
            // sheet. The fields still point at the released wrappers, so a later run on this
            // instance needs Sf_OpenOutputFile again before it writes.
            try { Marshal.ReleaseComObject(pv_献立表一日); } catch { }
            try { Marshal.ReleaseComObject(pv_献立表一食); } catch { }
            try { Marshal.ReleaseComObject(pv_献立表一品); } catch { }

            try { Marshal.ReleaseComObject(pv_食品簡易一日); } catch { }
            try { Marshal.ReleaseComObject(pv_食品簡易一食); } catch { }
            try { Marshal.ReleaseComObject(pv_食品簡易一品); } catch { }

            try { Marshal.ReleaseComObject(pv_食品詳細一日); } catch { }
            try { Marshal.ReleaseComObject(pv_食品詳細一食); } catch { }
            try { Marshal.ReleaseComObject(pv_食品詳細一品); } catch { }

            // Returns pc_OK even when every release above failed.
            return pc_OK;
        }

        #region ワーク帳票機能

        private void ExcelSheetActive(Worksheet rSheet)
        {
            // Makes the given sheet the active sheet of its workbook.
            rSheet.Activate();
        }
     
        #endregion

        #region データ取得

        /// <summary>
        /// データ取得
        /// </summary>
        /// <returns></returns>
        int Sf_GetMenuData(SearchType rSearchType)
        {
            // Each case fetches the records and then writes all three sheets of that kind in one
            // go.
            switch (rSearchType)
            {
                // Example: a day search calls Get_OneDayData on the stored ids, then
                // SetExcelDayAllergy, which writes its header row first and then the three sheets.
                case SearchType.日献立Search:
                    Get_OneDayData(this.listMenuID);
                    SetExcelDayAllergy(rSearchType);
                    break;
                case SearchType.食事献立Search:
                    Get_OneMealData(this.listMenuID);
                    SetExcelMealAllergy(rSearchType);
                    break;
                case SearchType.食品献立Search:
                    Get_OneItemData(this.listMenuID);
                    SetExcelItemAllergy(rSearchType);
                    break;
                default:
                    // Returns pc_NG (-1) for a type that none of the cases handle. The callers in
                    // this class do not read the result.
                    return pc_NG;
            }
            return pc_OK;
        }

        /// <summary>
        /// 日献立のアレルギー食品を取得する
        /// </summary>
        /// <param name="oneDayMenuId"></param>          
        private int Get_OneDayData(List<int> oneDayMenuId)
        {

            // アレルギー食品一覧のコード取得
            List<KobetuAllergyData> TmpKobetuAllergy = new List<KobetuAllergyData>();
            // Collects the client foods of every requested menu into one list before SetAllergyMst
            // runs, so a food used in several menus still gets a single column.
            foreach (int Id in oneDayMenuId)
            {
                // アレルギー食品一覧
                List<KobetuAllergyData> KobetuAllergy = new List<KobetuAllergyData>();
                // The first argument is 1 here, 2 in Get_OneMealData and 3 in Get_OneItemData. The
                // second is one menu id from the list.
                KobetuAllergy = KobetuAllergyDataManager.GetItemMenuAllergy(1, Id);

                foreach (KobetuAllergyData Tmp in KobetuAllergy)
                {
                    // Every client food of every menu goes into the combined list, duplicates
                    // included. SetAllergyMst later keeps one entry per FoodID.
                    TmpKobetuAllergy.Add(Tmp);
                }

                List<OneDayMenuAllergy> WorkDayMenu = new List<OneDayMenuAllergy>();
                // Day records are fetched per menu for the group code that the GroupCode field
                // read from NMService.isGroupId when this instance was created.
                WorkDayMenu = OneDayMenuDataManager.GetAllergyItem(this.GroupCode, Id);
                foreach (OneDayMenuAllergy Tmp in WorkDayMenu)
                {
                    // アレルギー食品を個別アレルギーに追加
                    if (allergyChk4 && KobetuAllergy.Count > 0 && GetFoodChk(KobetuAllergy, Tmp.FoodId))
                    {
                        // A record whose food is on this menu's client list is relabelled kind 4.
                        // This replaces its category for marks and columns, and happens only when
                        // client-specific output is on.
                        Tmp.AllergyKbn = 4;
                    }
                    // Records are appended. DayMenu is never cleared in this class, so a second
                    // run on the same instance adds to the earlier records.
                    this.DayMenu.Add(Tmp);
                }
            }

            // アレルギー食品一覧のコードからアレルギー情報取得
            SetAllergyMst(TmpKobetuAllergy);
            // Runs after SetAllergyMst, so the legend text and MasterDsp2 include the
            // client-specific entries.
            SetAllergyName();

            // Always pc_OK. Sf_GetMenuData and Pf_WeekTotal do not read the result.
            return pc_OK;
        }

        /// <summary>
        /// Rebuilds the client-specific (kind 4) master entries from the collected client foods:
        /// one entry per distinct FoodID, appended at the end of AllergyMaster.
        /// </summary>
        private void SetAllergyMst(List<KobetuAllergyData> TmpKobetuAllergy)
        {
            // Sorting puts repeats of a FoodID next to each other; the loop below relies on this
            // to add each food once. The columns therefore follow ascending FoodID.
            TmpKobetuAllergy.Sort(delegate (KobetuAllergyData mca1, KobetuAllergyData mca2)
            { return mca1.FoodID - mca2.FoodID; });
            // 食品単位でアレルギー設定
            int Cnt = -1;
            // Removes kind 4 entries from an earlier run or from the setter. It walks backwards so
            // RemoveAt does not shift items not yet visited.
            for (int i = this.AllergyMaster.Count - 1; i >= 0; i--)
            {
                if (this.AllergyMaster[i].AllergyKbn == 4)
                {
                    this.AllergyMaster.RemoveAt(i);
                }
            }
            // Example: sorted ids 12, 12, 30 add entries for 12 and 30 only, because the second 12
            // equals Cnt when it is reached.
            foreach (KobetuAllergyData Tmp in TmpKobetuAllergy)
            {
                if (Tmp.FoodID != Cnt)
                {
                    AllergyMasterData Work = new AllergyMasterData();
                    // The id as text is the key that GetAllergyNo later matches against
                    // rec.FoodId.ToString().
                    Work.AllergyCategory = Tmp.FoodID.ToString();
                    // Kind 4 puts these entries under AllergyChk4 in the header and mark writers.
                    // Because they are appended after the remaining kind 1 to 3 entries, their
                    // columns come last.
                    Work.AllergyKbn = 4;
                    Work.AllergyName = Tmp.FoodName;
                    // The header label keeps at most the first four characters of the name.
                    if (Tmp.FoodName.Length > 4)
                    {
                        // Example: a six-character name keeps characters 0 to 3. A name of four
                        // characters or fewer is used whole.
                        Work.ShortName = Tmp.FoodName.Substring(0, 4);
                    }
                    else
                    {
                        Work.ShortName = Tmp.FoodName;
                    }

                    // Added without the kind filter of the AllergyMaster setter; the header and
                    // mark writers test AllergyChk4 themselves.
                    this.AllergyMaster.Add(Work);
                }
                // Cnt starts at -1, so the first food is always added unless its id is -1.
                Cnt = Tmp.FoodID;
            }
        }
        /// <summary>
        /// True if any entry in this menu's client list has the given FoodID.
        /// </summary>
        private bool GetFoodChk(List<KobetuAllergyData> KobetuAllergy, int FoodId)
        {
            // Linear scan in list order; the first matching FoodID ends it.
            foreach (KobetuAllergyData Tmp in KobetuAllergy)
            {
                if (Tmp.FoodID == FoodId)
                {
                    return true;
                }
            }
            // An empty list also gives false, though every caller checks Count before calling.
            return false;
        }


        /// <summary>
        /// 食事献立のアレルギー食品を取得する
        /// </summary>
        /// <param name="listMealMenuMasterId"></param>
        /// <returns></returns>
        private bool Get_OneMealData(List<int> listMealMenuMasterId)
        {
            // アレルギー食品一覧のコード取得
            List<KobetuAllergyData> TmpKobetuAllergy = new List<KobetuAllergyData>();
            foreach (int Id in listMealMenuMasterId)
            {
                // アレルギー食品一覧
                List<KobetuAllergyData> KobetuAllergy = new List<KobetuAllergyData>();
                // Same steps as Get_OneDayData for meal menus, with 2 as the first argument.
                // Client foods of all meals are pooled before SetAllergyMst runs.
                KobetuAllergy = KobetuAllergyDataManager.GetItemMenuAllergy(2, Id);

                foreach (KobetuAllergyData Tmp in KobetuAllergy)
                {
                    TmpKobetuAllergy.Add(Tmp);
                }

                List<OneMealMenuAllergy> WorkMealMenu = new List<OneMealMenuAllergy>();
                // Meal records are fetched per id for the same group code as day records. They are
                // appended to MealMenu in the order the manager returns them.
                WorkMealMenu = OneMealMenuDataManager.GetAllergyItem(this.GroupCode, Id);

                foreach (OneMealMenuAllergy Tmp in WorkMealMenu) {
                    // アレルギー食品を個別アレルギーに追加
                    if (allergyChk4 && KobetuAllergy.Count > 0 && GetFoodChk(KobetuAllergy, Tmp.FoodId))
                    {
                        Tmp.AllergyKbn = 4;
                    }
                    this.MealMenu.Add(Tmp);
                }
            }

            // アレルギー食品一覧のコードからアレルギー情報取得
            SetAllergyMst(TmpKobetuAllergy);

            // Recomputes the legend and the column markers with the new kind 4 entries included.
            this.SetAllergyName();

            // Always true. Sf_GetMenuData and Pf_WeekTotal ignore it.
            return true;
        }

        /// <summary>
        /// 食品献立のアレルギー食品を取得する
        /// </summary>
        /// <param name="listItemMenuMasterId"></param>
        private bool Get_OneItemData(List<int> listItemMenuMasterId)
        {
            // アレルギー食品一覧のコード取得
            List<KobetuAllergyData> TmpKobetuAllergy = new List<KobetuAllergyData>();
            foreach (int Id in listItemMenuMasterId)
            {
                // アレルギー食品一覧
                List<KobetuAllergyData> KobetuAllergy = new List<KobetuAllergyData>();
                // Same steps for item menus, with 3 as the first argument.
                KobetuAllergy = KobetuAllergyDataManager.GetItemMenuAllergy(3, Id);

                foreach (KobetuAllergyData Tmp in KobetuAllergy)
                {
                    TmpKobetuAllergy.Add(Tmp);
                }

                List<OneItemMenuAllergy> WorkItemMenu = new List<OneItemMenuAllergy>();
                // Item records are fetched by id alone, without the group code that the day and
                // meal managers receive.
                WorkItemMenu = OneItemMenuDataManager.GetAllergyItem(Id);
                foreach (OneItemMenuAllergy Tmp in WorkItemMenu) {
                    // アレルギー食品を個別アレルギーに追加
                    if (allergyChk4 && KobetuAllergy.Count > 0 && GetFoodChk(KobetuAllergy, Tmp.FoodId))
                    {
                        // Same kind 4 relabelling rule as for day and meal records.
                        Tmp.AllergyKbn = 4;
                    }
                    this.ItemMenu.Add(Tmp);
                }
            }

            // アレルギー食品一覧のコードからアレルギー情報取得
            SetAllergyMst(TmpKobetuAllergy);

            this.SetAllergyName();

            // Always true; the callers ignore it.
            return true;
        }
        #endregion

        #region ワークブック操作

        /// <summary>
        /// 出力用のファイルオープン
        /// </summary>
        /// <returns></returns>
        private int Sf_OpenOutputFile(Microsoft.Office.Interop.Excel.Workbook rBook)
        {
            // 献立表一日
            pv_献立表一日 = (Worksheet)rBook.Worksheets[pc_献立表一日];
            // 献立表一食
            pv_献立表一食 = (Worksheet)rBook.Worksheets[pc_献立表一食];
            // 献立表一品
            pv_献立表一品 = (Worksheet)rBook.Worksheets[pc_献立表一品];

            // 食品簡易一日
            pv_食品簡易一日 = (Worksheet)rBook.Worksheets[pc_食品簡易一日];
            // 食品簡易一食
            pv_食品簡易一食 = (Worksheet)rBook.Worksheets[pc_食品簡易一食];
            // 食品簡易一品
            pv_食品簡易一品 = (Worksheet)rBook.Worksheets[pc_食品簡易一品];

            // 食品詳細一日
            pv_食品詳細一日 = (Worksheet)rBook.Worksheets[pc_食品詳細一日];
            // 食品詳細一食
            pv_食品詳細一食 = (Worksheet)rBook.Worksheets[pc_食品詳細一食];
            // 食品詳細一品
            pv_食品詳細一品 = (Worksheet)rBook.Worksheets[pc_食品詳細一品];

            // Always pc_OK once all nine lookups have returned, so the -1 test in Pf_Total is
            // never met by this result.
            return pc_OK;
        }
        /// <summary>
        /// Writes the three day sheets: the menu table (menus side by side, seven per band, rows
        /// aligned by time zone), the summary and the detail matrix. DayMenu is read in order and
        /// expected grouped by day menu, time zone, dish and food.
        /// </summary>
        private void SetExcelDayAllergy(SearchType rSearchType)
        {
            // The header goes first, so the detail sheet takes its column titles from the master
            // list as Get_OneDayData left it.
            this.SetExcelAllergyHead(rSearchType);
            // 表示行位置
            int iRow = 0;
            // 表示列位置
            int iCol = 0;
            // 献立名・材料表示行位置
            int iRow2 = 3;
            // ディスプレイブックマーク
            string strDisBookmark = "";
            // Marks of the current detail row, one per kind. All four are cleared whenever a new
            // detail row opens, and a kind's mark is set when a record of that kind arrives.
            string Mark1 = "";
            string Mark2 = "";
            string Mark3 = "";
            string Mark4 = "";
            // キーブレイク
            int KeyBreak1Max = 0;
            int KeyBreak1Start = 0;
            // Previous-record trackers for menu, food, quantity, dish name and zone. They start at
            // -1 and "" so that the first record is seen as a change for any positive id and any
            // non-empty name.
            int iOneDayMenuMasterID = -1;
            int iCallFoodId = -1;
            double dCallQuantity = -1;
            string MenuName = "";
            int iTimeZoonId = -1;
            // One slot per time zone 1 to 4. In the menu-table pass a slot first holds the zone
            // height and then the running total. The summary and detail passes reuse the slots for
            // separator rows.
            int[] iCutRow = new int[4];
            int icutRowSum, l;

            // Sets all four zone heights to 0 before the first pass counts them.
            for (l = 0; l < 4; l++)
            {
                iCutRow[l] = 0;
            }
            icutRowSum = 0;
            // First pass: for each time zone, find the tallest block any day menu needs. This lets
            // breakfast, lunch, dinner and snack start on the same row in every menu column of a
            // band. Each record counts one row, and each change of dish name counts one more for
            // the ● row. Example: a dish with 3 records and one with 1 record count 4 + 2 = 6.
            // TimeZoonId must be 1 to 4, or the iCutRow index is out of range.
            foreach (OneDayMenuAllergy rec in this.DayMenu)
            {
                // A block ends when the day menu or the time zone changes, so records must arrive
                // grouped by menu and, inside a menu, by zone.
                if (iOneDayMenuMasterID != rec.OneDayMenuMasterID || iTimeZoonId != rec.TimeZoonId)
                {
                    if (iTimeZoonId > 0)
                    {
                        if (iCutRow[iTimeZoonId - 1] < icutRowSum)
                        {
                            iCutRow[iTimeZoonId - 1] = icutRowSum;
                        }
                        icutRowSum = 0;
                    }
                }
                // The trackers update on every record, so the change test above always compares a
                // record with the one just before it.
                iOneDayMenuMasterID = rec.OneDayMenuMasterID;
                iTimeZoonId = rec.TimeZoonId;
                icutRowSum += 1;
                // One more row for the dish's ● line whenever the dish name changes, matching the
                // extra row the writing pass opens for each new dish.
                if (MenuName != rec.ItemMenuName)
                {
                    icutRowSum += 1;
                }
                MenuName = rec.ItemMenuName;
            }

            // Closes the block of the last record, which no later change can trigger.
            if (iTimeZoonId > 0)
            {
                if (iCutRow[iTimeZoonId - 1] < icutRowSum)
                {
                    iCutRow[iTimeZoonId - 1] = icutRowSum;
                }
                icutRowSum = 0;
            }

            // Turns the per-zone heights into running totals. After this, iCutRow[i] is the number
            // of rows that zones 1 to i+1 take together below the four header rows. Example:
            // heights 6, 8, 5, 0 become 6, 14, 19, 19.
            for (int i = 1; i < 4; i++)
            {
                iCutRow[i] = iCutRow[i - 1] + iCutRow[i];
            }

            // The first pass left the trackers at the last record's values. They restart so that
            // the writing pass sees its first record as a change.
            iOneDayMenuMasterID = -1;
            iCallFoodId = -1;
            dCallQuantity = -1;
            MenuName = "";
            iTimeZoonId = -1;
            // The first menu column is 2, because column 1 holds the zone labels. iRow 0 means no
            // menu has been written yet.
            iCol = 2;
            iRow = 0;

            // キーブレイク
            // １献立起動
            foreach (OneDayMenuAllergy rec in this.DayMenu)
            {
                // A new day menu starts a new header block. The header is four rows at the band
                // top, in the next group of four columns.
                if (iOneDayMenuMasterID != rec.OneDayMenuMasterID)
                {
                    // Every menu after the first moves four columns right. Menus sit at columns 2,
                    // 6, …, 26, so the eighth menu (column 30) starts a new band below the tallest
                    // menu of the current band. KeyBreak1Max holds that tallest end row.
                    if (iRow > 0)
                    {
                        // 次表示行位置
                        iCol += 4;
                        // 献立起動位置
                        if (KeyBreak1Max < iRow)  // 最大行数判定
                            KeyBreak1Max = iRow;
                        // 改ページ
                        if (iCol > 26)
                        {
                            // The header block of the new band is copied from the template area
                            // (rows 1 to 4, columns 100 to 128) to the rows under the finished
                            // band.
                            pv_献立表一日.Range[DBService.setExcel(1, 100) + ":" + DBService.setExcel(4, 128)].Copy();					// 献立表型シートのコピー
                            // The paste target starts on the row below the finished band's lowest
                            // row, so the new band's header sits directly under the old band.
                            pv_献立表一日.Range[DBService.setExcel(KeyBreak1Max + 1, 1) + ":" + DBService.setExcel(KeyBreak1Max + 5, 26)].PasteSpecial(Microsoft.Office.Interop.Excel.XlPasteType.xlPasteAll, Microsoft.Office.Interop.Excel.XlPasteSpecialOperation.xlPasteSpecialOperationNone);	// 貼り付け
                            // Clears the kind, date, name and two label cells at all seven menu
                            // positions of the pasted header. Positions that no menu fills then
                            // carry no template values; the code below rewrites them for each menu
                            // that lands there.
                            for (int i = 2; i <= 26; i += 4)
                            {
                                this.pv_献立表一日.Cells[KeyBreak1Max + 1, i] = "";
                                this.pv_献立表一日.Cells[KeyBreak1Max + 2, i] = "";
                                this.pv_献立表一日.Cells[KeyBreak1Max + 3, i] = "";
                                this.pv_献立表一日.Cells[KeyBreak1Max + 4, i + 1] = "";
                                this.pv_献立表一日.Cells[KeyBreak1Max + 4, i + 3] = "";
                            }
                            // Zone separators of the finished band go on the bottom edge of row
                            // band top + 4 + running height. Example: band top 0 and breakfast
                            // height 6 draw under row 10. Only zones 1 to 3 get one, because
                            // nothing follows the snack zone.
                            for (int i = 0; i < 3; i++)
                            {
                                if (iCutRow[i] > 0)
                                {
                                    // 横罫線
                                    this.SetBorderLines(this.pv_献立表一日, KeyBreak1Start + iCutRow[i] + 4, KeyBreak1Start + iCutRow[i] + 4, 1, iCol - 1,
                                    (int)XlLineStyle.xlContinuous, (int)XlBorderWeight.xlThin, (int)XlBordersIndex.xlEdgeBottom);
                                }
                            }
                            // 横罫線
                            this.SetBorderLines(this.pv_献立表一日, KeyBreak1Start + 1, KeyBreak1Start + 1, 1, iCol - 1,
                            (int)XlLineStyle.xlContinuous, (int)XlBorderWeight.xlThin, (int)XlBordersIndex.xlEdgeBottom);
                            this.SetBorderLines(this.pv_献立表一日, KeyBreak1Start + 2, KeyBreak1Start + 2, 1, iCol - 1,
                            (int)XlLineStyle.xlContinuous, (int)XlBorderWeight.xlThin, (int)XlBordersIndex.xlEdgeBottom);
                            this.SetBorderLines(this.pv_献立表一日, KeyBreak1Start + 3, KeyBreak1Start + 3, 1, iCol - 1,
                            (int)XlLineStyle.xlContinuous, (int)XlBorderWeight.xlThin, (int)XlBordersIndex.xlEdgeBottom);
                            this.SetBorderLines(this.pv_献立表一日, KeyBreak1Start + 4, KeyBreak1Start + 4, 1, iCol - 1,
                            (int)XlLineStyle.xlContinuous, (int)XlBorderWeight.xlThin, (int)XlBordersIndex.xlEdgeBottom);
                            // Bottom edge of the finished band, on its lowest row.
                            this.SetBorderLines(this.pv_献立表一日, KeyBreak1Max, KeyBreak1Max, 1, iCol - 1,
                            (int)XlLineStyle.xlContinuous, (int)XlBorderWeight.xlThin, (int)XlBordersIndex.xlEdgeBottom);
                            // 縦罫線
                            this.SetBorderLines(this.pv_献立表一日, KeyBreak1Start + 1, KeyBreak1Max, 1, 1,
                            (int)XlLineStyle.xlContinuous, (int)XlBorderWeight.xlThin, (int)XlBordersIndex.xlEdgeLeft);
                            // For each menu column i (2, 6, …, 26): a solid line left of i, a
                            // dotted line left of i + 1 from the second header row, and a solid
                            // line left of i + 4, where the next menu starts.
                            for (int i = 2; i < iCol; i += 4)
                            {
                                // 縦罫線
                                this.SetBorderLines(this.pv_献立表一日, KeyBreak1Start + 1, KeyBreak1Max, i, i,
                                (int)XlLineStyle.xlContinuous, (int)XlBorderWeight.xlThin, (int)XlBordersIndex.xlEdgeLeft);
                                this.SetBorderLines(this.pv_献立表一日, KeyBreak1Start + 2, KeyBreak1Max, i + 1, i + 1,
                                (int)XlLineStyle.xlDot, (int)XlBorderWeight.xlHairline, (int)XlBordersIndex.xlEdgeLeft);
                                this.SetBorderLines(this.pv_献立表一日, KeyBreak1Start + 1, KeyBreak1Max, i + 4, i + 4,
                                (int)XlLineStyle.xlContinuous, (int)XlBorderWeight.xlThin, (int)XlBordersIndex.xlEdgeLeft);
                            }
                            // The new band starts under the old one. Its first zone label goes on
                            // the first row under its header, iRow + 5.
                            iCol = 2;
                            // Example: a band ending at row 30 puts the next band's header on rows
                            // 31 to 34 and its first dish on row 35.
                            iRow = KeyBreak1Max;
                            KeyBreak1Start = KeyBreak1Max;
                            // Only the zone of this band's first record is labelled here. Later
                            // zones get their labels when the row jump below reaches them.
                            switch (rec.TimeZoonId)
                            {
                                case 1:
                                    this.pv_献立表一日.Cells[iRow + 5, 1] = "朝食";
                                    break;
                                case 2:
                                    this.pv_献立表一日.Cells[iRow + 5, 1] = "昼食";
                                    break;
                                case 3:
                                    this.pv_献立表一日.Cells[iRow + 5, 1] = "夕食";
                                    break;
                                case 4:
                                    this.pv_献立表一日.Cells[iRow + 5, 1] = "間食";
                                    break;
                            }
                        }
                        else
                        {
                            // Menus in the same band all restart at the band top, so their header
                            // rows line up side by side.
                            iRow = KeyBreak1Start;
                        }
                    }
                    else
                    {
                        // First menu: the band top is row 0, so its header fills rows 1 to 4.
                        KeyBreak1Start = iRow;
                    }
                    // The first three header rows are merged across the menu's four columns: mark,
                    // name, food and quantity.
                    iRow += 1;
                    // Merging iCol to iCol + 3 makes each of the first three header cells as wide
                    // as the menu's four columns.
                    this.pv_献立表一日.Range[DBService.setExcel(iRow, iCol) + ":" + DBService.setExcel(iRow, iCol + 3)].MergeCells = true;
                    this.pv_献立表一日.Cells[iRow, iCol] = rec.KindName;		//食事区分
                    iRow += 1;
                    this.pv_献立表一日.Range[DBService.setExcel(iRow, iCol) + ":" + DBService.setExcel(iRow, iCol + 3)].MergeCells = true;
                    this.pv_献立表一日.Cells[iRow, iCol] = rec.DayDate;
                    iRow += 1;
                    this.pv_献立表一日.Range[DBService.setExcel(iRow, iCol) + ":" + DBService.setExcel(iRow, iCol + 3)].MergeCells = true;
                    this.pv_献立表一日.Cells[iRow, iCol] = rec.DayMenuName;
                    iRow += 1;
                    // The label row merges only the name and food columns. The quantity label
                    // stands alone in iCol + 3.
                    this.pv_献立表一日.Range[DBService.setExcel(iRow, iCol + 1) + ":" + DBService.setExcel(iRow, iCol + 2)].MergeCells = true;
                    this.pv_献立表一日.Cells[iRow, iCol + 1] = "献立名・材料";
                    this.pv_献立表一日.Cells[iRow, iCol + 3] = "使用量";
                }
                iOneDayMenuMasterID = rec.OneDayMenuMasterID;
                // A dish change is detected by name alone. A new ● row opens for each change,
                // including at a menu boundary when the names differ.
                if (MenuName != rec.ItemMenuName)
                {
                    iRow += 1;
                    // On a zone change the row moves to that zone's fixed start. Row 5 is the
                    // first row under the header of the first band; there only the zone label is
                    // written, by the next branch. Zone 1 never moves, because it starts directly
                    // under the header.
                    if (iTimeZoonId != rec.TimeZoonId && iRow != 5)
                    {
                        // 次表示行位置
                        if (rec.TimeZoonId > 1)
                        {
                            // Jumps to the first row reserved for this zone: the band top, plus
                            // the four header rows, plus the running height of all earlier zones.
                            // Example: band top 0 and a breakfast height of 6 put lunch at 6 + 0 +
                            // 4 + 1 = row 11.
                            iRow = iCutRow[rec.TimeZoonId - 2] + KeyBreak1Start + 4 + 1;
                            switch (rec.TimeZoonId)
                            {
                                case 1:
                                    this.pv_献立表一日.Cells[iRow, 1] = "朝食";
                                    break;
                                case 2:
                                    this.pv_献立表一日.Cells[iRow, 1] = "昼食";
                                    break;
                                case 3:
                                    this.pv_献立表一日.Cells[iRow, 1] = "夕食";
                                    break;
                                case 4:
                                    this.pv_献立表一日.Cells[iRow, 1] = "間食";
                                    break;
                            }
                        }
                    }
                    else if (iTimeZoonId != rec.TimeZoonId && iRow == KeyBreak1Start + 5)
                    {
                        switch (rec.TimeZoonId)
                        {
                            case 1:
                                this.pv_献立表一日.Cells[iRow, 1] = "朝食";
                                break;
                            case 2:
                                this.pv_献立表一日.Cells[iRow, 1] = "昼食";
                                break;
                            case 3:
                                this.pv_献立表一日.Cells[iRow, 1] = "夕食";
                                break;
                            case 4:
                                this.pv_献立表一日.Cells[iRow, 1] = "間食";
                                break;
                        }
                    }
                    // The ● in the mark column flags the dish row, and the dish name goes next to
                    // it.
                    this.pv_献立表一日.Cells[iRow, iCol] = "●";					//献立名
                    this.pv_献立表一日.Cells[iRow, iCol + 1] = rec.ItemMenuName;	//献立名
                    // Forgets the previous food, so the first food of a new dish always opens its
                    // own row, even when it equals the last food of the previous dish.
                    iCallFoodId = -1;
                    // The zone is tracked only on dish changes, so every food of a dish stays in
                    // the zone of the dish's first record.
                    iTimeZoonId = rec.TimeZoonId;
                    strDisBookmark = "";
                    iCallFoodId = -1;
                    dCallQuantity = -1;
                }

                MenuName = rec.ItemMenuName;
                // 献立明細行起動
                if (iCallFoodId != rec.FoodId || dCallQuantity != rec.Quantity)
                {
                    // Example: records (food 5, 10 g, kind 1) and (food 5, 10 g, kind 3) share one
                    // row showing ◎△, while (food 5, 20 g) opens a new row.
                    iRow += 1;
                    Mark1 = "";
                    Mark2 = "";
                    Mark3 = "";
                    Mark4 = "";
                }
                // A detail row opens only when food or quantity differ from the previous record.
                // Consecutive records for the same food share one row and their marks add up; for
                // example, kinds 1 and 3 give "◎△".
                if (rec.AllergyKbn == 1 && this.AllergyChk1)
                {
                    Mark1 = "◎";
                }
                if (rec.AllergyKbn == 2 && this.AllergyChk2)
                {
                    Mark2 = "○";
                }
                if (rec.AllergyKbn == 3 && this.AllergyChk3)
                {
                    Mark3 = "△";
                }
                if (rec.AllergyKbn == 4 && this.AllergyChk4)
                {
                    Mark4 = "□";
                }
                // Marks always appear in the order ◎○△□, whatever order the records come in.
                this.pv_献立表一日.Cells[iRow, iCol + 1] = Mark1 + Mark2 + Mark3 + Mark4;
                // Name and quantity are written again for each record of a shared row, with the
                // same values.
                this.pv_献立表一日.Cells[iRow, iCol + 2] = rec.FoodName;		// 材料名
                this.pv_献立表一日.Cells[iRow, iCol + 3] = rec.Quantity;			// 使用量
                // The food and quantity are kept so the next record can tell whether it belongs on
                // the same row.
                iCallFoodId = rec.FoodId;
                dCallQuantity = rec.Quantity;
            }

            // Inside the loop a band is framed only when a later menu forces a new band, so the
            // last band is framed here. iCol is at least 2 at this point, so this runs even when
            // DayMenu is empty.
            if (iCol >= 2)
            {
                // With an empty DayMenu, iRow and KeyBreak1Max both stay 0 here.
                if (KeyBreak1Max < iRow)
                    KeyBreak1Max = iRow;
                // 次表示行位置
                iCol += 4;

                this.SetBorderLines(this.pv_献立表一日, KeyBreak1Start + 1, KeyBreak1Start + 1, 1, iCol - 1,
                (int)XlLineStyle.xlContinuous, (int)XlBorderWeight.xlThin, (int)XlBordersIndex.xlEdgeBottom);
                this.SetBorderLines(this.pv_献立表一日, KeyBreak1Start + 2, KeyBreak1Start + 2, 1, iCol - 1,
                (int)XlLineStyle.xlContinuous, (int)XlBorderWeight.xlThin, (int)XlBordersIndex.xlEdgeBottom);
                this.SetBorderLines(this.pv_献立表一日, KeyBreak1Start + 3, KeyBreak1Start + 3, 1, iCol - 1,
                (int)XlLineStyle.xlContinuous, (int)XlBorderWeight.xlThin, (int)XlBordersIndex.xlEdgeBottom);
                this.SetBorderLines(this.pv_献立表一日, KeyBreak1Start + 4, KeyBreak1Start + 4, 1, iCol - 1,
                (int)XlLineStyle.xlContinuous, (int)XlBorderWeight.xlThin, (int)XlBordersIndex.xlEdgeBottom);
                this.SetBorderLines(this.pv_献立表一日, KeyBreak1Max, KeyBreak1Max, 1, iCol - 1,
                (int)XlLineStyle.xlContinuous, (int)XlBorderWeight.xlThin, (int)XlBordersIndex.xlEdgeBottom);
                // 縦罫線
                this.SetBorderLines(this.pv_献立表一日, KeyBreak1Start + 1, KeyBreak1Max, 1, 1,
                (int)XlLineStyle.xlContinuous, (int)XlBorderWeight.xlThin, (int)XlBordersIndex.xlEdgeLeft);

                // Zone separators of the last band, at the same offsets as in the loop.
                for (int i = 0; i < 3; i++)
                {
                    if (iCutRow[i] > 0)
                    {
                        // 横罫線
                        this.SetBorderLines(this.pv_献立表一日, KeyBreak1Start + iCutRow[i] + 4, KeyBreak1Start + iCutRow[i] + 4, 1, iCol - 1,
                        (int)XlLineStyle.xlContinuous, (int)XlBorderWeight.xlThin, (int)XlBordersIndex.xlEdgeBottom);
                    }
                }
                // The same three vertical lines per menu column as at a band break, from the
                // band's header down to its lowest row.
                for (int i = 2; i < iCol; i += 4)
                {
                    // 縦罫線
                    this.SetBorderLines(this.pv_献立表一日, KeyBreak1Start + 1, KeyBreak1Max, i, i,
                    (int)XlLineStyle.xlContinuous, (int)XlBorderWeight.xlThin, (int)XlBordersIndex.xlEdgeLeft);
                    this.SetBorderLines(this.pv_献立表一日, KeyBreak1Start + 2, KeyBreak1Max, i + 1, i + 1,
                    (int)XlLineStyle.xlDot, (int)XlBorderWeight.xlHairline, (int)XlBordersIndex.xlEdgeLeft);
                    this.SetBorderLines(this.pv_献立表一日, KeyBreak1Start + 1, KeyBreak1Max, i + 4, i + 4,
                    (int)XlLineStyle.xlContinuous, (int)XlBorderWeight.xlThin, (int)XlBordersIndex.xlEdgeLeft);
                }
            }
            // セルのデータ消去
            this.pv_献立表一日.Range[GetCelName(this.AllergyMaster.Count + iRow2 - 1, 200 + 2)].Delete(XlDeleteShiftDirection.xlShiftToLeft);	//列削除

            // アレルギー凡例
            this.pv_献立表一日.Cells[(KeyBreak1Max + 2), 1] = "※ " + this.AllergyName;
            // Legend: the allergy names go two rows and the mark key three rows below the lowest
            // band end.
            Range rng = this.pv_献立表一日.Range[DBService.setExcel(KeyBreak1Max + 3, 1) + ":" + DBService.setExcel(KeyBreak1Max + 3, 1)];
            // Only the key row gets the 9-point, left-aligned format here; the names row keeps the
            // sheet's own format.
            rng.Font.Size = 9;
            rng.HorizontalAlignment = (int)Constants.xlLeft;		//左詰
            this.pv_献立表一日.Cells[(KeyBreak1Max + 3), 1] = "※ アレルギー種別　　義務：◎　推奨：○　その他：△　個別：□";

            // 食品簡易一日シートの出力
            iOneDayMenuMasterID = -1;
            // Summary sheet: the dish name goes in column 4 and the allergic food names in column
            // 5 (iRow2). Blocks start at row 3, one row per dish.
            iRow2 = 5;
            MenuName = "";

            // iRow now counts dish rows. A dish sits on sheet row 2 + iRow, so the first dish
            // lands on row 3, below the two header rows.
            iRow = 0;
            foreach (OneDayMenuAllergy rec in this.DayMenu)
            {
                if (iOneDayMenuMasterID != rec.OneDayMenuMasterID)
                {
                    if (iRow > 0)
                    {
                        // Pads a menu block to at least eight rows, so the merged kind, date and
                        // name cells in columns 1 to 3 have room. Example: a block starting at row
                        // 3 with 2 dishes ends at row 4. iRow is then raised to 8, the block runs
                        // to row 10, and the next block starts at row 11.
                        if (iRow - KeyBreak1Start < 5)
                        {
                            iRow = KeyBreak1Start + 5;
                        }
                        // Example: a block running from row 3 to row 10 gets dotted bottom edges
                        // on each of rows 3 to 10.
                        for (int i = KeyBreak1Start; i < iRow + 3; i++)
                        {
                            // 横罫線
                            this.SetBorderLines(this.pv_食品簡易一日, i, i, 1, iRow2,
                                (int)XlLineStyle.xlDot, (int)XlBorderWeight.xlHairline, (int)XlBordersIndex.xlEdgeBottom);
                        }
                        // iCutRow is reused here with a different meaning: a sheet row under which
                        // a zone change falls. It is set per menu below.
                        for (int i = 0; i < 4; i++)
                        {
                            // Only zones that changed inside this menu have a non-zero row. The
                            // reset at each menu start keeps a separator from being drawn again in
                            // later blocks.
                            if (iCutRow[i] > 0)
                            {
                                // 横罫線
                                this.SetBorderLines(this.pv_食品簡易一日, iCutRow[i], iCutRow[i], 1, iRow2,
                                    (int)XlLineStyle.xlContinuous, (int)XlBorderWeight.xlThin, (int)XlBordersIndex.xlEdgeBottom);
                            }
                        }
                        // Solid bottom edge on iRow + 2, the block's last row after padding.
                        this.SetBorderLines(this.pv_食品簡易一日, iRow + 2, iRow + 2, 1, iRow2,
                            (int)XlLineStyle.xlContinuous, (int)XlBorderWeight.xlThin, (int)XlBordersIndex.xlEdgeBottom);

                        // セルの結合
                        this.pv_食品簡易一日.Range[DBService.setExcel(KeyBreak1Start, 1) + ":" + DBService.setExcel(iRow + 2, 1)].MergeCells = true;
                        this.pv_食品簡易一日.Range[DBService.setExcel(KeyBreak1Start, 2) + ":" + DBService.setExcel(iRow + 2, 2)].MergeCells = true;
                        this.pv_食品簡易一日.Range[DBService.setExcel(KeyBreak1Start, 3) + ":" + DBService.setExcel(iRow + 2, 3)].MergeCells = true;

                        // The next menu block starts on the row after this block's last row, iRow
                        // + 2.
                        KeyBreak1Start = iRow + 3;
                    }
                    else
                    {
                        // The first block starts at row 3, under the two header rows.
                        KeyBreak1Start = iRow + 3;
                    }
                    // Written to the block's first row; the merge when the block closes spans
                    // these cells over the whole block.
                    this.pv_食品簡易一日.Cells[KeyBreak1Start, 1] = rec.KindName;		//食事区分
                    this.pv_食品簡易一日.Cells[KeyBreak1Start, 2] = rec.DayDate;
                    this.pv_食品簡易一日.Cells[KeyBreak1Start, 3] = rec.DayMenuName;
                    // Reset per menu, so one menu's separators are not drawn again in the next.
                    for (int i = 0; i < 4; i++)
                    {
                        iCutRow[i] = 0;
                    }
                }
                iOneDayMenuMasterID = rec.OneDayMenuMasterID;
                if (MenuName != rec.ItemMenuName)
                {
                    iRow += 1;
                    // Dish name in column 4 (iRow2 - 1), on the dish's own row.
                    this.pv_食品簡易一日.Cells[2 + iRow, iRow2 - 1] = rec.ItemMenuName;		//献立名
                    // Records a zone change at a dish, except at the very first dish of the sheet.
                    // The stored row, 1 + iRow, is the previous dish's row, so the thin line falls
                    // between the two zones.
                    if (iTimeZoonId != rec.TimeZoonId && iRow != 1)
                    {
                        // TimeZoonId must be 1 to 4 here as well, because it indexes iCutRow.
                        iCutRow[rec.TimeZoonId - 1] = 1 + iRow;
                    }
                    iTimeZoonId = rec.TimeZoonId;
                    strDisBookmark = "";
                    iCallFoodId = -1;
                    dCallQuantity = -1;
                }
                // 献立明細行起動
                MenuName = rec.ItemMenuName;
                // Collects the allergic food names of a dish, joined with "、". A name is skipped
                // only when food and quantity equal those of the record just before, so the same
                // food further apart appears twice.
                if (rec.AllergyKbn == 1 && allergyChk1)
                {
                    if (iCallFoodId != rec.FoodId || dCallQuantity != rec.Quantity)
                    {
                        if (strDisBookmark == "")
                        {
                            strDisBookmark += rec.FoodName;
                        }
                        else
                        {
                            strDisBookmark += "、" + rec.FoodName;
                        }
                    }
                }
                if (rec.AllergyKbn == 2 && allergyChk2)
                {
                    if (iCallFoodId != rec.FoodId || dCallQuantity != rec.Quantity)
                    {
                        if (strDisBookmark == "")
                        {
                            strDisBookmark += rec.FoodName;
                        }
                        else
                        {
                            strDisBookmark += "、" + rec.FoodName;
                        }
                    }
                }
                if (rec.AllergyKbn == 3 && allergyChk3)
                {
                    if (iCallFoodId != rec.FoodId || dCallQuantity != rec.Quantity)
                    {
                        if (strDisBookmark == "")
                        {
                            strDisBookmark += rec.FoodName;
                        }
                        else
                        {
                            strDisBookmark += "、" + rec.FoodName;
                        }
                    }
                }
                if (rec.AllergyKbn == 4 && allergyChk4)
                {
                    if (iCallFoodId != rec.FoodId || dCallQuantity != rec.Quantity)
                    {
                        if (strDisBookmark == "")
                        {
                            strDisBookmark += rec.FoodName;
                        }
                        else
                        {
                            strDisBookmark += "、" + rec.FoodName;
                        }
                    }
                }
                // The food and quantity are kept for the duplicate check of the next record.
                iCallFoodId = rec.FoodId;
                dCallQuantity = rec.Quantity;
                // Written on every record; the last write for a dish holds its full list.
                this.pv_食品簡易一日.Cells[2 + iRow, iRow2] = strDisBookmark;		// アレルギー
            }

            // Closes the last block, which no later menu change closes. It uses the same padding,
            // lines and merges as the loop.
            if (iRow > 0)
            {
                // 横罫線
                if (iRow - KeyBreak1Start < 5)
                {
                    iRow = KeyBreak1Start + 5;
                }
                for (int i = KeyBreak1Start; i < iRow + 3; i++)
                {
                    // 横罫線
                    this.SetBorderLines(this.pv_食品簡易一日, i, i, 1, iRow2,
                            (int)XlLineStyle.xlDot, (int)XlBorderWeight.xlHairline, (int)XlBordersIndex.xlEdgeBottom);
                }
                for (int i = 0; i < 4; i++)
                {
                    if (iCutRow[i] > 0)
                    {
                        // 横罫線
                        this.SetBorderLines(this.pv_食品簡易一日, iCutRow[i], iCutRow[i], 1, iRow2,
                            (int)XlLineStyle.xlContinuous, (int)XlBorderWeight.xlThin, (int)XlBordersIndex.xlEdgeBottom);
                    }
                }
                this.SetBorderLines(this.pv_食品簡易一日, iRow + 2, iRow + 2, 1, iRow2,
                            (int)XlLineStyle.xlContinuous, (int)XlBorderWeight.xlThin, (int)XlBordersIndex.xlEdgeBottom);

                // セルの結合
                this.pv_食品簡易一日.Range[DBService.setExcel(KeyBreak1Start, 1) + ":" + DBService.setExcel(iRow + 2, 1)].MergeCells = true;
                this.pv_食品簡易一日.Range[DBService.setExcel(KeyBreak1Start, 2) + ":" + DBService.setExcel(iRow + 2, 2)].MergeCells = true;
                this.pv_食品簡易一日.Range[DBService.setExcel(KeyBreak1Start, 3) + ":" + DBService.setExcel(iRow + 2, 3)].MergeCells = true;
            }
            // 縦罫線
            this.SetBorderLines(this.pv_食品簡易一日, 3, 2 + iRow, 1, 1,
                        (int)XlLineStyle.xlContinuous, (int)XlBorderWeight.xlThin, (int)XlBordersIndex.xlEdgeLeft);
            // 縦罫線
            this.SetBorderLines(this.pv_食品簡易一日, 3, 2 + iRow, 2, 2,
                        (int)XlLineStyle.xlContinuous, (int)XlBorderWeight.xlThin, (int)XlBordersIndex.xlEdgeLeft);
            // 縦罫線
            this.SetBorderLines(this.pv_食品簡易一日, 3, 2 + iRow, 3, 3,
                        (int)XlLineStyle.xlContinuous, (int)XlBorderWeight.xlThin, (int)XlBordersIndex.xlEdgeLeft);
            // 縦罫線
            this.SetBorderLines(this.pv_食品簡易一日, 3, 2 + iRow, 4, 4,
                        (int)XlLineStyle.xlContinuous, (int)XlBorderWeight.xlThin, (int)XlBordersIndex.xlEdgeLeft);
            // 縦罫線
            this.SetBorderLines(this.pv_食品簡易一日, 3, 2 + iRow, 5, 5,
                        (int)XlLineStyle.xlContinuous, (int)XlBorderWeight.xlThin, (int)XlBordersIndex.xlEdgeLeft);
            // 縦罫線
            this.SetBorderLines(this.pv_食品簡易一日, 3, 2 + iRow, 6, 6,
                        (int)XlLineStyle.xlContinuous, (int)XlBorderWeight.xlThin, (int)XlBordersIndex.xlEdgeLeft);

            // 縦罫線
            this.SetBorderLines(this.pv_食品簡易一日, 1, 2 + iRow, iRow2, iRow2,
                        (int)XlLineStyle.xlContinuous, (int)XlBorderWeight.xlThin, (int)XlBordersIndex.xlEdgeLeft);
            // 縦罫線
            this.SetBorderLines(this.pv_食品簡易一日, 1, 2 + iRow, iRow2, iRow2,
                        (int)XlLineStyle.xlContinuous, (int)XlBorderWeight.xlThin, (int)XlBordersIndex.xlEdgeRight);
            // 横罫線
            this.SetBorderLines(this.pv_食品簡易一日, 2 + iRow, 2 + iRow, 1, iRow2,
                        (int)XlLineStyle.xlContinuous, (int)XlBorderWeight.xlThin, (int)XlBordersIndex.xlEdgeBottom);

            // Activating the sheet and then A1 leaves the summary sheet showing its top-left cell.
            this.pv_食品簡易一日.Activate();
            this.pv_食品簡易一日.Range[DBService.setExcel(1, 1) + ":" + DBService.setExcel(1, 1)].Activate();

            // 食品詳細一日シートの出力
            iOneDayMenuMasterID = -1;
            iRow2 = 6;
            iRow = 0;
            MenuName = "";
            // Deletes the unused template columns from column AllergyMaster.Count + 6 through
            // column 203, so the columns after them shift left next to the allergy columns.
            // GetColumnName is 0-based: with 30 entries the range is GetCelName(35, 202) =
            // "AJ:GU", which is columns 36 to 203.
            this.pv_食品詳細一日.Range[GetCelName(this.AllergyMaster.Count + iRow2 - 1, 200 + 2)].Delete(XlDeleteShiftDirection.xlShiftToLeft);	//列削除
            // Same block layout as the summary sheet, plus one ● per matched allergy column and a
            // ■/□ marker for each dish.
            foreach (OneDayMenuAllergy rec in this.DayMenu)
            {
                if (iOneDayMenuMasterID != rec.OneDayMenuMasterID)
                {
                    if (iRow > 0)
                    {
                        // Same padding to at least eight rows per menu block as on the summary
                        // sheet.
                        if (iRow - KeyBreak1Start < 5)
                        {
                            iRow = KeyBreak1Start + 5;
                        }
                        for (int i = KeyBreak1Start; i < iRow + 3; i++)
                        {
                            // 横罫線
                            this.SetBorderLines(this.pv_食品詳細一日, i, i, 1, this.AllergyMaster.Count + iRow2,
                                (int)XlLineStyle.xlDot, (int)XlBorderWeight.xlHairline, (int)XlBordersIndex.xlEdgeBottom);
                        }
                        for (int i = 0; i < 4; i++)
                        {
                            if (iCutRow[i] > 0)
                            {
                                // 横罫線
                                this.SetBorderLines(this.pv_食品詳細一日, iCutRow[i], iCutRow[i], 1, this.AllergyMaster.Count + iRow2,
                                    (int)XlLineStyle.xlContinuous, (int)XlBorderWeight.xlThin, (int)XlBordersIndex.xlEdgeBottom);
                            }
                        }
                        // Solid bottom edge of the block, across every allergy column and the list
                        // column.
                        this.SetBorderLines(this.pv_食品詳細一日, iRow + 2, iRow + 2, 1, this.AllergyMaster.Count + iRow2,
                            (int)XlLineStyle.xlContinuous, (int)XlBorderWeight.xlThin, (int)XlBordersIndex.xlEdgeBottom);

                        // セルの結合
                        this.pv_食品詳細一日.Range[DBService.setExcel(KeyBreak1Start, 1) + ":" + DBService.setExcel(iRow + 2, 1)].MergeCells = true;
                        this.pv_食品詳細一日.Range[DBService.setExcel(KeyBreak1Start, 2) + ":" + DBService.setExcel(iRow + 2, 2)].MergeCells = true;
                        this.pv_食品詳細一日.Range[DBService.setExcel(KeyBreak1Start, 3) + ":" + DBService.setExcel(iRow + 2, 3)].MergeCells = true;

                        // The next menu block starts on the row after this block's last row.
                        KeyBreak1Start = iRow + 3;
                    }
                    else
                    {
                        KeyBreak1Start = iRow + 3;
                    }
                    // Kind, date and menu name on the block's first row, merged down the block
                    // when it closes.
                    this.pv_食品詳細一日.Cells[KeyBreak1Start, 1] = rec.KindName;		//食事区分
                    this.pv_食品詳細一日.Cells[KeyBreak1Start, 2] = rec.DayDate;
                    this.pv_食品詳細一日.Cells[KeyBreak1Start, 3] = rec.DayMenuName;
                    for (int i = 0; i < 4; i++)
                    {
                        iCutRow[i] = 0;
                    }
                }
                iOneDayMenuMasterID = rec.OneDayMenuMasterID;
                if (MenuName != rec.ItemMenuName)
                {
                    iRow += 1;
                    this.pv_食品詳細一日.Cells[2 + iRow, iRow2 - 1] = rec.ItemMenuName;		//献立名
                    // Zone separators work as on the summary sheet, one row per changed zone.
                    if (iTimeZoonId != rec.TimeZoonId && iRow != 1)
                    {
                        iCutRow[rec.TimeZoonId - 1] = 1 + iRow;
                    }
                    iTimeZoonId = rec.TimeZoonId;
                    strDisBookmark = "";
                    iCallFoodId = -1;
                    dCallQuantity = -1;
                }
                MenuName = rec.ItemMenuName;
                // 献立明細行起動
                iCol = GetAllergyNo(rec.AllergyCategory);

                // Client-specific rows are looked up by FoodId, because SetAllergyMst stores each
                // client food's id as the AllergyCategory of its master entry.
                if (rec.AllergyKbn == 4)
                {
                    // Example: food 57, relabelled kind 4, maps to the master entry whose
                    // AllergyCategory is "57".
                    iCol = GetAllergyNo(rec.FoodId.ToString());
                }

                // -1 means no master entry matches, for example because its kind was filtered out.
                // Such a record gets no ● and adds no name. Otherwise the column is iRow2 + the
                // entry's position, which matches the header column as long as every entry's kind
                // is checked.
                if (iCol >= 0)
                {
                    // The four branches differ only in the kind and the flag they test. Each
                    // writes ● in the record's column and adds the food name unless the food and
                    // quantity repeat the previous record.
                    if (rec.AllergyKbn == 1 && allergyChk1)
                    {
                        this.pv_食品詳細一日.Cells[2 + iRow, iRow2 + iCol] = "●";		// アレルギー
                        if (iCallFoodId != rec.FoodId || dCallQuantity != rec.Quantity)
                        {
                            if (strDisBookmark == "")
                            {
                                strDisBookmark += rec.FoodName;
                            }
                            else
                            {
                                strDisBookmark += "、" + rec.FoodName;
                            }
                        }
                    }
                    if (rec.AllergyKbn == 2 && allergyChk2)
                    {
                        this.pv_食品詳細一日.Cells[2 + iRow, iRow2 + iCol] = "●";		// アレルギー
                        if (iCallFoodId != rec.FoodId || dCallQuantity != rec.Quantity)
                        {
                            if (strDisBookmark == "")
                            {
                                strDisBookmark += rec.FoodName;
                            }
                            else
                            {
                                strDisBookmark += "、" + rec.FoodName;
                            }
                        }
                    }
                    if (rec.AllergyKbn == 3 && allergyChk3)
                    {
                        this.pv_食品詳細一日.Cells[2 + iRow, iRow2 + iCol] = "●";		// アレルギー
                        if (iCallFoodId != rec.FoodId || dCallQuantity != rec.Quantity)
                        {
                            if (strDisBookmark == "")
                            {
                                strDisBookmark += rec.FoodName;
                            }
                            else
                            {
                                strDisBookmark += "、" + rec.FoodName;
                            }
                        }
                    }
                    if (rec.AllergyKbn == 4 && allergyChk4)
                    {
                        this.pv_食品詳細一日.Cells[2 + iRow, iRow2 + iCol] = "●";		// アレルギー
                        if (iCallFoodId != rec.FoodId || dCallQuantity != rec.Quantity)
                        {
                            if (strDisBookmark == "")
                            {
                                strDisBookmark += rec.FoodName;
                            }
                            else
                            {
                                strDisBookmark += "、" + rec.FoodName;
                            }
                        }
                    }
                }
                // The food and quantity are kept for the duplicate-name check of the next record.
                iCallFoodId = rec.FoodId;
                dCallQuantity = rec.Quantity;
                // Column 4 shows ■ when the dish has at least one listed allergic food, □
                // otherwise. It is rewritten on each record, so the last record of the dish
                // decides.
                if (strDisBookmark == "")
                {
                    this.pv_食品詳細一日.Cells[2 + iRow, iRow2 - 2] = "□";		//献立名
                }
                else
                {
                    this.pv_食品詳細一日.Cells[2 + iRow, iRow2 - 2] = "■";		//献立名
                }
                // The free-text list goes in the column right after the last allergy column.
                this.pv_食品詳細一日.Cells[2 + iRow, this.AllergyMaster.Count + iRow2] = strDisBookmark;		// アレルギー
            }

            // Closes the last menu block, with the same padding, lines and merges as the loop.
            if (iRow > 0)
            {
                if (iRow - KeyBreak1Start < 5)
                {
                    iRow = KeyBreak1Start + 5;
                }
                // 横罫線
                for (int i = KeyBreak1Start; i < iRow + 3; i++)
                {
                    this.SetBorderLines(this.pv_食品詳細一日, i, i, 1, this.AllergyMaster.Count + iRow2,
                            (int)XlLineStyle.xlDot, (int)XlBorderWeight.xlHairline, (int)XlBordersIndex.xlEdgeBottom);
                }
                for (int i = 0; i < 4; i++)
                {
                    if (iCutRow[i] > 0)
                    {
                        // 横罫線
                        this.SetBorderLines(this.pv_食品詳細一日, iCutRow[i], iCutRow[i], 1, this.AllergyMaster.Count + iRow2,
                            (int)XlLineStyle.xlContinuous, (int)XlBorderWeight.xlThin, (int)XlBordersIndex.xlEdgeBottom);
                    }
                }
                this.SetBorderLines(this.pv_食品詳細一日, iRow + 2, iRow + 2, 1, this.AllergyMaster.Count + iRow2,
                            (int)XlLineStyle.xlContinuous, (int)XlBorderWeight.xlThin, (int)XlBordersIndex.xlEdgeBottom);

                // Merges kind, date and menu name down the last block.
                this.pv_食品詳細一日.Range[DBService.setExcel(KeyBreak1Start,  1) + ":" + DBService.setExcel(iRow + 2,  1)].MergeCells = true;
                this.pv_食品詳細一日.Range[DBService.setExcel(KeyBreak1Start,  2) + ":" + DBService.setExcel(iRow + 2,  2)].MergeCells = true;
                this.pv_食品詳細一日.Range[DBService.setExcel(KeyBreak1Start,  3) + ":" + DBService.setExcel(iRow + 2,  3)].MergeCells = true;

            }

            // 縦罫線
            this.SetBorderLines(this.pv_食品詳細一日, 3, 2 + iRow, 1, 1,
                        (int)XlLineStyle.xlContinuous, (int)XlBorderWeight.xlThin, (int)XlBordersIndex.xlEdgeLeft);
            // 縦罫線
            this.SetBorderLines(this.pv_食品詳細一日, 3, 2 + iRow, 2, 2,
                        (int)XlLineStyle.xlContinuous, (int)XlBorderWeight.xlThin, (int)XlBordersIndex.xlEdgeLeft);
            // 縦罫線
            this.SetBorderLines(this.pv_食品詳細一日, 3, 2 + iRow, 3, 3,
                        (int)XlLineStyle.xlContinuous, (int)XlBorderWeight.xlThin, (int)XlBordersIndex.xlEdgeLeft);
            // 縦罫線
            this.SetBorderLines(this.pv_食品詳細一日, 3, 2 + iRow, 4, 4,
                        (int)XlLineStyle.xlContinuous, (int)XlBorderWeight.xlThin, (int)XlBordersIndex.xlEdgeLeft);
            // 縦罫線
            this.SetBorderLines(this.pv_食品詳細一日, 3, 2 + iRow, 5, 5,
                        (int)XlLineStyle.xlContinuous, (int)XlBorderWeight.xlThin, (int)XlBordersIndex.xlEdgeLeft);
            // 縦罫線
            this.SetBorderLines(this.pv_食品詳細一日, 3, 2 + iRow, 6, 6,
                        (int)XlLineStyle.xlContinuous, (int)XlBorderWeight.xlThin, (int)XlBordersIndex.xlEdgeLeft);

            // 縦罫線
            for (int i = 1; i < this.AllergyMaster.Count; i++)
            {
                // Dotted separators between the allergy columns, from the second allergy column
                // on.
                this.SetBorderLines(this.pv_食品詳細一日, 3, 2 + iRow, i + iRow2, i + iRow2,
                            (int)XlLineStyle.xlDot, (int)XlBorderWeight.xlHairline, (int)XlBordersIndex.xlEdgeLeft);
            }
            // 縦罫線
            this.SetBorderLines(this.pv_食品詳細一日, 1, 2 + iRow, this.AllergyMaster.Count + iRow2, this.AllergyMaster.Count + iRow2,
                        (int)XlLineStyle.xlContinuous, (int)XlBorderWeight.xlThin, (int)XlBordersIndex.xlEdgeLeft);
            // 縦罫線
            this.SetBorderLines(this.pv_食品詳細一日, 1, 2 + iRow, this.AllergyMaster.Count + iRow2, this.AllergyMaster.Count + iRow2,
                        (int)XlLineStyle.xlContinuous, (int)XlBorderWeight.xlThin, (int)XlBordersIndex.xlEdgeRight);
            // 横罫線
            this.SetBorderLines(this.pv_食品詳細一日, 2 + iRow, 2 + iRow, 1, this.AllergyMaster.Count + iRow2,
                        (int)XlLineStyle.xlContinuous, (int)XlBorderWeight.xlThin, (int)XlBordersIndex.xlEdgeBottom);

            // Solid line on the left of the first recommended column. MasterDsp is 1-based: with
            // seven mandatory entries first, MasterDsp = 8 gives column 8 + 6 - 1 = 13. With no
            // recommended entry it stays 0, and the line lands on column 5, whose left edge is
            // drawn anyway.
            this.SetBorderLines(this.pv_食品詳細一日, 3, 2 + iRow, this.MasterDsp + iRow2 - 1, this.MasterDsp +  iRow2 - 1,
                            (int)XlLineStyle.xlContinuous, (int)XlBorderWeight.xlThin, (int)XlBordersIndex.xlEdgeLeft);
            // MasterDsp2 marks the first column of kind 3 or above; 0 means there is none.
            if (this.MasterDsp2 > 0)
            {
                // The second group line is drawn only when an entry of kind 3 or above exists.
                this.SetBorderLines(this.pv_食品詳細一日, 3, 2 + iRow, this.MasterDsp2 + iRow2 - 1, this.MasterDsp2 + iRow2 - 1,
                            (int)XlLineStyle.xlContinuous, (int)XlBorderWeight.xlThin, (int)XlBordersIndex.xlEdgeLeft);
            }
            // Activates the sheet and selects A1, as on the summary sheet.
            this.pv_食品詳細一日.Activate();

            this.pv_食品詳細一日.Range[DBService.setExcel(1, 1) + ":" + DBService.setExcel(1, 1)].Activate();

            // Leaves the menu-table sheet active with A1 selected, after the other two sheets were
            // activated in turn.
            this.pv_献立表一日.Activate();
            this.pv_献立表一日.Range[DBService.setExcel(1, 1) + ":" + DBService.setExcel(1, 1)].Activate();
        }

        /// <summary>
        /// Writes the three meal sheets with the same band layout as the day sheets, without time
        /// zones.
        /// </summary>
        private void SetExcelMealAllergy(SearchType rSearchType)
        {
            // The header is written after Get_OneMealData has run SetAllergyMst, so
            // client-specific entries get header cells too.
            this.SetExcelAllergyHead(rSearchType);
            // 表示行位置
            int iRow = 0;
            // 表示列位置
            int iCol = 0;
            // 献立名・材料表示行位置
            int iRow2 = 3;
            // ディスプレイブックマーク
            string strDisBookmark = "";
            // Marks of the current detail row, cleared whenever a new row opens.
            string Mark1 = "";
            string Mark2 = "";
            string Mark3 = "";
            string Mark4 = "";
            // キーブレイク
            int KeyBreak1Max = 0;
            // Band top row, starting at 0 for the first band.
            int KeyBreak1Start = 0;
            // Work holds the previous dish name, as MenuName does in the day writer.
            string Work = "";
            int iCallFoodId = -1;
            double dCallQuantity = -1;
            // MenuCount counts the records of the current meal. iOneMealMenuMasterID below holds
            // the previous meal id.
            int MenuCount = 0;
            int iOneMealMenuMasterID = -1;

            // Counts the records per meal and keeps the largest count.
            foreach (OneMealMenuAllergy rec in this.MealMenu)
            {
                // A change of meal id ends a meal's count and keeps it if it is the largest so
                // far.
                if (iOneMealMenuMasterID != rec.OneMealMenuMasterID)
                {
                    if (KeyBreak1Max < MenuCount)
                    {
                        KeyBreak1Max = MenuCount;
                    }
                    // Restarts the count for the new meal.
                    MenuCount = 0;
                }
                iOneMealMenuMasterID = rec.OneMealMenuMasterID;
                MenuCount++;
            }

            // The last meal has no following change, so its count is checked here.
            if (KeyBreak1Max < MenuCount)
            {
                KeyBreak1Max = MenuCount;
            }
            // Example: meals of 6 and 9 records give KeyBreak1Max = 12, the starting end row of
            // the first band.
            KeyBreak1Max = KeyBreak1Max + 3;
            // 献立表一食のﾃﾞｰﾀ展開
            iOneMealMenuMasterID = -1;
            // The writing pass starts at column 2 with no meal written yet.
            iCol = 2;
            iRow = 0;
            iOneMealMenuMasterID = -1;
            foreach (OneMealMenuAllergy rec in this.MealMenu)
            {
                // A new meal id starts a new header block in the next group of four columns.
                if (iOneMealMenuMasterID != rec.OneMealMenuMasterID)
                {
                    if (iRow > 0)
                    {
                        // 次表示行位置
                        iCol += 4;
                        // 献立起動位置
                        if (KeyBreak1Max < iRow)  //　最大行数判定
                            KeyBreak1Max = iRow;
                        // 改ページ
                        if (iCol > 26)
                        {
                            // Meal header rows are not merged. The template rows 1 to 4, columns
                            // 100 to 128, are copied under the finished band.
                            this.pv_献立表一食.Range[DBService.setExcel(1, 100) + ":" + DBService.setExcel(4, 128)].Copy();					// 献立表型シートのコピー
                            // Pastes the template header onto the rows below the finished band.
                            this.pv_献立表一食.Range[DBService.setExcel(KeyBreak1Max + 1, 1) + ":" + DBService.setExcel(KeyBreak1Max + 5, 26)].PasteSpecial(Microsoft.Office.Interop.Excel.XlPasteType.xlPasteAll, Microsoft.Office.Interop.Excel.XlPasteSpecialOperation.xlPasteSpecialOperationNone);	// 貼り付け
                            // Clears the kind, date and name at all seven menu positions of the
                            // pasted header, and the two label cells in its fourth row.
                            for (int i = 2; i <= 26; i += 4)
                            {
                                this.pv_献立表一食.Cells[KeyBreak1Max + 1, i] = "";
                                this.pv_献立表一食.Cells[KeyBreak1Max + 2, i] = "";
                                this.pv_献立表一食.Cells[KeyBreak1Max + 3, i] = "";
                                this.pv_献立表一食.Cells[KeyBreak1Max + 4, i + 1] = "";
                                this.pv_献立表一食.Cells[KeyBreak1Max + 4, i + 3] = "";
                            }

                            // 横罫線
                            this.SetBorderLines(this.pv_献立表一食, KeyBreak1Start + 1, KeyBreak1Start + 1, 1, iCol - 1,
                                (int)XlLineStyle.xlContinuous, (int)XlBorderWeight.xlThin, (int)XlBordersIndex.xlEdgeBottom);
                            this.SetBorderLines(this.pv_献立表一食, KeyBreak1Start + 2, KeyBreak1Start + 2, 1, iCol - 1,
                                (int)XlLineStyle.xlContinuous, (int)XlBorderWeight.xlThin, (int)XlBordersIndex.xlEdgeBottom);
                            this.SetBorderLines(this.pv_献立表一食, KeyBreak1Start + 3, KeyBreak1Start + 3, 1, iCol - 1,
                                (int)XlLineStyle.xlContinuous, (int)XlBorderWeight.xlThin, (int)XlBordersIndex.xlEdgeBottom);
                            this.SetBorderLines(this.pv_献立表一食, KeyBreak1Start + 4, KeyBreak1Start + 4, 1, iCol - 1,
                                (int)XlLineStyle.xlContinuous, (int)XlBorderWeight.xlThin, (int)XlBordersIndex.xlEdgeBottom);
                            // Bottom edge of the finished band on its lowest row.
                            this.SetBorderLines(this.pv_献立表一食, KeyBreak1Max, KeyBreak1Max, 1, iCol - 1,
                                (int)XlLineStyle.xlContinuous, (int)XlBorderWeight.xlThin, (int)XlBordersIndex.xlEdgeBottom);
                            // 縦罫線
                            this.SetBorderLines(this.pv_献立表一食, KeyBreak1Start + 1, KeyBreak1Max, 1, 1,
                                (int)XlLineStyle.xlContinuous, (int)XlBorderWeight.xlThin, (int)XlBordersIndex.xlEdgeLeft);

                            // Vertical lines for each meal column of the finished band, as in the
                            // day table.
                            for (int i = 2; i < iCol; i += 4)
                            {
                                // 縦罫線
                                this.SetBorderLines(this.pv_献立表一食, KeyBreak1Start + 1, KeyBreak1Max, i, i,
                                (int)XlLineStyle.xlContinuous, (int)XlBorderWeight.xlThin, (int)XlBordersIndex.xlEdgeLeft);
                                this.SetBorderLines(this.pv_献立表一食, KeyBreak1Start + 2, KeyBreak1Max, i + 1, i + 1,
                                (int)XlLineStyle.xlDot, (int)XlBorderWeight.xlHairline, (int)XlBordersIndex.xlEdgeLeft);
                                this.SetBorderLines(this.pv_献立表一食, KeyBreak1Start + 1, KeyBreak1Max, i + 4, i + 4,
                                (int)XlLineStyle.xlContinuous, (int)XlBorderWeight.xlThin, (int)XlBordersIndex.xlEdgeLeft);
                            }
                            // Example: a band ending at row 20 puts the next header on rows 21 to
                            // 24.
                            iCol = 2;
                            iRow = KeyBreak1Max;
                            KeyBreak1Start = KeyBreak1Max;
                        }
                        else
                        {
                            // Meals in the same band restart at the band top so that their headers
                            // line up.
                            iRow = KeyBreak1Start;
                        }
                    }
                    else
                    {
                        // First meal: the band top is row 0, so the header fills rows 1 to 4.
                        KeyBreak1Start = iRow;
                    }
                    iRow += 1;
                    // Header rows in order: kind, date, meal name, then the labels row.
                    this.pv_献立表一食.Cells[iRow, iCol] = rec.KindName;		//食事区分
                    iRow += 1;
                    this.pv_献立表一食.Cells[iRow, iCol] = rec.MealDate;
                    iRow += 1;
                    this.pv_献立表一食.Cells[iRow, iCol] = rec.MealMenuName;
                    iRow += 1;
                    this.pv_献立表一食.Cells[iRow, iCol + 1] = "献立名・材料";
                    this.pv_献立表一食.Cells[iRow, iCol + 3] = "使用量";
                }
                iOneMealMenuMasterID = rec.OneMealMenuMasterID;
                // A dish change is found by name only, so adjacent records with equal dish names
                // stay under one ● row.
                if (Work != rec.ItemMenuName)
                {
                    // A ● row opens for each dish, with no zone jumps.
                    iRow += 1;
                    this.pv_献立表一食.Cells[iRow, iCol] = "●";						//献立名
                    this.pv_献立表一食.Cells[iRow, iCol + 1] = rec.ItemMenuName;	//献立名
                    iCallFoodId = -1;
                    strDisBookmark = "";
                    iCallFoodId = -1;
                    dCallQuantity = -1;
                }

                Work = rec.ItemMenuName;
                // 献立明細行起動
                if (iCallFoodId != rec.FoodId || dCallQuantity != rec.Quantity)
                {
                    // Same shared-row rule as the day table: only a change in food or quantity
                    // opens a new detail row.
                    iRow += 1;
                    Mark1 = "";
                    Mark2 = "";
                    Mark3 = "";
                    Mark4 = "";
                }
                if (rec.AllergyKbn == 1 && this.AllergyChk1)
                {
                    Mark1 = "◎";
                }
                if (rec.AllergyKbn == 2 && this.AllergyChk2)
                {
                    Mark2 = "○";
                }
                if (rec.AllergyKbn == 3 && this.AllergyChk3)
                {
                    Mark3 = "△";
                }
                if (rec.AllergyKbn == 4 && this.AllergyChk4)
                {
                    Mark4 = "□";
                }
                // Marks appear in the order ◎○△□ whatever the order of the records.
                this.pv_献立表一食.Cells[iRow, iCol + 1] = Mark1 + Mark2 + Mark3 + Mark4;
                this.pv_献立表一食.Cells[iRow, iCol + 2] = rec.FoodName;		// 材料名
                this.pv_献立表一食.Cells[iRow, iCol + 3] = rec.Quantity;			// 使用量
                iCallFoodId = rec.FoodId;
                dCallQuantity = rec.Quantity;
            }
            // Frames the last band, which no later meal closes.
            if (iCol >= 2)
            {
                // KeyBreak1Max already holds at least the largest record count plus 3. It is
                // raised only if the last band ran lower.
                if (KeyBreak1Max < iRow)
                {
                    KeyBreak1Max = iRow;
                }
                  // 次表示行位置
                    iCol += 4;

                    // Header and bottom lines of the last band, across the columns it uses.
                    this.SetBorderLines(this.pv_献立表一食, KeyBreak1Start + 1, KeyBreak1Start + 1, 1, iCol - 1,
                        (int)XlLineStyle.xlContinuous, (int)XlBorderWeight.xlThin, (int)XlBordersIndex.xlEdgeBottom);
                    this.SetBorderLines(this.pv_献立表一食, KeyBreak1Start + 2, KeyBreak1Start + 2, 1, iCol - 1,
                        (int)XlLineStyle.xlContinuous, (int)XlBorderWeight.xlThin, (int)XlBordersIndex.xlEdgeBottom);
                    this.SetBorderLines(this.pv_献立表一食, KeyBreak1Start + 3, KeyBreak1Start + 3, 1, iCol - 1,
                        (int)XlLineStyle.xlContinuous, (int)XlBorderWeight.xlThin, (int)XlBordersIndex.xlEdgeBottom);
                    this.SetBorderLines(this.pv_献立表一食, KeyBreak1Start + 4, KeyBreak1Start + 4, 1, iCol - 1,
                        (int)XlLineStyle.xlContinuous, (int)XlBorderWeight.xlThin, (int)XlBordersIndex.xlEdgeBottom);
                    this.SetBorderLines(this.pv_献立表一食, KeyBreak1Max, KeyBreak1Max, 1, iCol - 1,
                        (int)XlLineStyle.xlContinuous, (int)XlBorderWeight.xlThin, (int)XlBordersIndex.xlEdgeBottom);
                    // 縦罫線
                    this.SetBorderLines(this.pv_献立表一食, KeyBreak1Start + 1, KeyBreak1Max, 1, 1,
                        (int)XlLineStyle.xlContinuous, (int)XlBorderWeight.xlThin, (int)XlBordersIndex.xlEdgeLeft);

                    // Vertical lines for each meal column of the last band.
                    for (int i = 2; i < iCol; i += 4)
                    {
                        // 縦罫線
                        this.SetBorderLines(this.pv_献立表一食, KeyBreak1Start + 1, KeyBreak1Max, i, i,
                        (int)XlLineStyle.xlContinuous, (int)XlBorderWeight.xlThin, (int)XlBordersIndex.xlEdgeLeft);
                        this.SetBorderLines(this.pv_献立表一食, KeyBreak1Start + 2, KeyBreak1Max, i + 1, i + 1,
                        (int)XlLineStyle.xlDot, (int)XlBorderWeight.xlHairline, (int)XlBordersIndex.xlEdgeLeft);
                        this.SetBorderLines(this.pv_献立表一食, KeyBreak1Start + 1, KeyBreak1Max, i + 4, i + 4,
                        (int)XlLineStyle.xlContinuous, (int)XlBorderWeight.xlThin, (int)XlBordersIndex.xlEdgeLeft);
                    }
            }

            // アレルギー凡例
            Range rng1 = this.pv_献立表一食.Range[DBService.setExcel(KeyBreak1Max + 2, 1) + ":" + DBService.setExcel(KeyBreak1Max + 2, 1)];
            // Both legend rows get 9-point, left-aligned text: the names two rows and the key
            // three rows below the lowest band end.
            rng1.Font.Size = 9;
            rng1.HorizontalAlignment = (int)Constants.xlLeft;		//左詰
            this.pv_献立表一食.Cells[(KeyBreak1Max + 2), 1] = "※ " + this.AllergyName;
            Range rng2 = this.pv_献立表一食.Range[DBService.setExcel(KeyBreak1Max + 3, 1) + ":" + DBService.setExcel(KeyBreak1Max + 3, 1)];
            rng2.Font.Size = 9;
            rng2.HorizontalAlignment = (int)Constants.xlLeft;		//左詰
            this.pv_献立表一食.Cells[(KeyBreak1Max + 3), 1] = "※ アレルギー種別　　義務：◎　推奨：○　その他：△　個別：□";
            // 食品簡易一食シートの出力
            iRow2 = 5;
            // Meal summary: same columns and eight-row minimum as the day summary, without zone
            // separators.
            iOneMealMenuMasterID = -1;
            // Resets the dish tracker so that the first meal's first dish opens a row.
            Work = "";
            iRow = 0;
            // Dish rows sit at 2 + iRow from row 3, with the dish name in column 4 and the allergy
            // list in column 5.
            foreach (OneMealMenuAllergy rec in this.MealMenu)
            {
                if (iOneMealMenuMasterID != rec.OneMealMenuMasterID)
                {
                    if (iRow > 0)
                    {
                        // Same padding as the day summary: at least eight rows per meal block.
                        if (iRow - KeyBreak1Start < 5)
                        {
                            // Pads the meal block so that it spans at least eight rows.
                            iRow = KeyBreak1Start + 5;
                        }
                        // Dotted bottom edges on every row of the block.
                        for (int i = KeyBreak1Start; i < iRow + 3; i++)
                        {
                            // 横罫線
                            this.SetBorderLines(this.pv_食品簡易一食, i, i, 1, iRow2,
                                (int)XlLineStyle.xlDot, (int)XlBorderWeight.xlHairline, (int)XlBordersIndex.xlEdgeBottom);
                        }
                        // Solid bottom edge on the block's last row.
                        this.SetBorderLines(this.pv_食品簡易一食, iRow + 2, iRow + 2, 1, iRow2,
                            (int)XlLineStyle.xlContinuous, (int)XlBorderWeight.xlThin, (int)XlBordersIndex.xlEdgeBottom);

                        // セルの結合
                        this.pv_食品簡易一食.Range[DBService.setExcel(KeyBreak1Start, 1) + ":" + DBService.setExcel(iRow + 2, 1)].MergeCells = true;
                        this.pv_食品簡易一食.Range[DBService.setExcel(KeyBreak1Start, 2) + ":" + DBService.setExcel(iRow + 2, 2)].MergeCells = true;
                        this.pv_食品簡易一食.Range[DBService.setExcel(KeyBreak1Start, 3) + ":" + DBService.setExcel(iRow + 2, 3)].MergeCells = true;

                        // The next meal block starts right after this one.
                        KeyBreak1Start = iRow + 3;
                    }
                    else
                    {
                        KeyBreak1Start = iRow + 3;
                    }
                    // Kind, date and meal name on the block's first row.
                    this.pv_食品簡易一食.Cells[KeyBreak1Start, 1] = rec.KindName;		//食事区分
                    this.pv_食品簡易一食.Cells[KeyBreak1Start, 2] = rec.MealDate;
                    this.pv_食品簡易一食.Cells[KeyBreak1Start, 3] = rec.MealMenuName;
                }
                iOneMealMenuMasterID = rec.OneMealMenuMasterID;
                if (Work != rec.ItemMenuName)
                {
                    iRow += 1;
                    // Dish name in column 4 on its own row.
                    this.pv_食品簡易一食.Cells[2 + iRow, iRow2 - 1] = rec.ItemMenuName;		//献立名
                    iCallFoodId = -1;
                    strDisBookmark = "";
                    iCallFoodId = -1;
                    dCallQuantity = -1;
                }
                // 献立明細行起動
                Work = rec.ItemMenuName;
                // Same name collection as the day summary: a name is added unless its food and
                // quantity repeat the previous record.
                if (rec.AllergyKbn == 1 && allergyChk1)
                {
                    if (iCallFoodId != rec.FoodId || dCallQuantity != rec.Quantity)
                    {
                        if (strDisBookmark == "")
                        {
                            strDisBookmark += rec.FoodName;
                        }
                        else
                        {
                            strDisBookmark += "、" + rec.FoodName;
                        }
                    }
                }
                if (rec.AllergyKbn == 2 && allergyChk2)
                {
                    if (iCallFoodId != rec.FoodId || dCallQuantity != rec.Quantity)
                    {
                        if (strDisBookmark == "")
                        {
                            strDisBookmark += rec.FoodName;
                        }
                        else
                        {
                            strDisBookmark += "、" + rec.FoodName;
                        }
                    }
                }
                if (rec.AllergyKbn == 3 && allergyChk3)
                {
                    if (iCallFoodId != rec.FoodId || dCallQuantity != rec.Quantity)
                    {
                        if (strDisBookmark == "")
                        {
                            strDisBookmark += rec.FoodName;
                        }
                        else
                        {
                            strDisBookmark += "、" + rec.FoodName;
                        }
                    }
                }
                if (rec.AllergyKbn == 4 && allergyChk4)
                {
                    if (iCallFoodId != rec.FoodId || dCallQuantity != rec.Quantity)
                    {
                        if (strDisBookmark == "")
                        {
                            strDisBookmark += rec.FoodName;
                        }
                        else
                        {
                            strDisBookmark += "、" + rec.FoodName;
                        }
                    }
                }
                iCallFoodId = rec.FoodId;
                dCallQuantity = rec.Quantity;
                // Written on every record, so the dish's last record leaves the full list.
                this.pv_食品簡易一食.Cells[2 + iRow, iRow2] = strDisBookmark;		// アレルギー
            }

            // Closes the last meal block, with the same padding, lines and merges.
            if (iRow > 0)
            {
                // 横罫線
                if (iRow - KeyBreak1Start < 5)
                {
                    iRow = KeyBreak1Start + 5;
                }
                for (int i = KeyBreak1Start; i < iRow + 3; i++)
                {
                    // 横罫線
                    this.SetBorderLines(this.pv_食品簡易一食, i, i, 1, iRow2,
                        (int)XlLineStyle.xlDot, (int)XlBorderWeight.xlHairline, (int)XlBordersIndex.xlEdgeBottom);
                }
                this.SetBorderLines(this.pv_食品簡易一食, iRow + 2, iRow + 2, 1, iRow2,
                    (int)XlLineStyle.xlContinuous, (int)XlBorderWeight.xlThin, (int)XlBordersIndex.xlEdgeBottom);
                // セルの結合
                this.pv_食品簡易一食.Range[DBService.setExcel(KeyBreak1Start, 1) + ":" + DBService.setExcel(iRow + 2, 1)].MergeCells = true;
                this.pv_食品簡易一食.Range[DBService.setExcel(KeyBreak1Start, 2) + ":" + DBService.setExcel(iRow + 2, 2)].MergeCells = true;
                this.pv_食品簡易一食.Range[DBService.setExcel(KeyBreak1Start, 3) + ":" + DBService.setExcel(iRow + 2, 3)].MergeCells = true;
            }

            // Left edges of columns 1 to 6 from row 3 down to the last row.
            this.SetBorderLines(this.pv_食品簡易一食, 3, 2 + iRow, 1, 1,
                (int)XlLineStyle.xlContinuous, (int)XlBorderWeight.xlThin, (int)XlBordersIndex.xlEdgeLeft);
            this.SetBorderLines(this.pv_食品簡易一食, 3, 2 + iRow, 2, 2,
                (int)XlLineStyle.xlContinuous, (int)XlBorderWeight.xlThin, (int)XlBordersIndex.xlEdgeLeft);
            this.SetBorderLines(this.pv_食品簡易一食, 3, 2 + iRow, 3, 3,
                (int)XlLineStyle.xlContinuous, (int)XlBorderWeight.xlThin, (int)XlBordersIndex.xlEdgeLeft);
            this.SetBorderLines(this.pv_食品簡易一食, 3, 2 + iRow, 4, 4,
                (int)XlLineStyle.xlContinuous, (int)XlBorderWeight.xlThin, (int)XlBordersIndex.xlEdgeLeft);
            this.SetBorderLines(this.pv_食品簡易一食, 3, 2 + iRow, 5, 5,
                (int)XlLineStyle.xlContinuous, (int)XlBorderWeight.xlThin, (int)XlBordersIndex.xlEdgeLeft);
            this.SetBorderLines(this.pv_食品簡易一食, 3, 2 + iRow, 6, 6,
                (int)XlLineStyle.xlContinuous, (int)XlBorderWeight.xlThin, (int)XlBordersIndex.xlEdgeLeft);

            // Activates the sheet and selects A1.
            this.pv_食品簡易一食.Activate();
            this.pv_食品簡易一食.Range[DBService.setExcel(1, 1) + ":" + DBService.setExcel(1, 1)].Activate();

            // 食品詳細一食シートの出力
            iRow2 = 6;
            // Resets the trackers for the detail pass over the same records.
            iOneMealMenuMasterID = -1;
            iRow = 0;
            Work = "";
            // Same column deletion as the day detail sheet, columns Count + 6 through 203. The
            // header cells written by SetExcelAllergyHead in columns 6 to Count + 5 lie left of it
            // and stay in place.
            this.pv_食品詳細一食.Range[GetCelName(this.AllergyMaster.Count + iRow2 - 1, 200 + 2)].Delete(XlDeleteShiftDirection.xlShiftToLeft);	//列削除

            // Meal detail blocks use the same rows as the meal summary, but in the loop they get
            // only dotted lines and merges, with no zone separators or solid block bottom.
            foreach (OneMealMenuAllergy rec in this.MealMenu)
            {
                if (iOneMealMenuMasterID != rec.OneMealMenuMasterID)
                {
                    if (iRow > 0)
                    {
                        if (iRow - KeyBreak1Start < 5)
                        {
                            iRow = KeyBreak1Start + 5;
                        }
                        // Dotted bottom edges across every allergy column and the list column.
                        for (int i = KeyBreak1Start; i < iRow + 3; i++)
                        {
                            // 横罫線
                            this.SetBorderLines(this.pv_食品詳細一食, i, i, 1, this.AllergyMaster.Count + iRow2,
                                (int)XlLineStyle.xlDot, (int)XlBorderWeight.xlHairline, (int)XlBordersIndex.xlEdgeBottom);
                        }
                        // セルの結合
                        this.pv_食品詳細一食.Range[DBService.setExcel(KeyBreak1Start, 1) + ":" + DBService.setExcel(iRow + 2, 1)].MergeCells = true;
                        this.pv_食品詳細一食.Range[DBService.setExcel(KeyBreak1Start, 2) + ":" + DBService.setExcel(iRow + 2, 2)].MergeCells = true;
                        this.pv_食品詳細一食.Range[DBService.setExcel(KeyBreak1Start, 3) + ":" + DBService.setExcel(iRow + 2, 3)].MergeCells = true;

                        // The next meal block starts right after this one.
                        KeyBreak1Start = iRow + 3;
                    }
                    else
                    {
                        KeyBreak1Start = iRow + 3;
                    }
                    // Kind, date and meal name on the block's first row.
                    this.pv_食品詳細一食.Cells[KeyBreak1Start, 1] = rec.KindName;		//食事区分
                    this.pv_食品詳細一食.Cells[KeyBreak1Start, 2] = rec.MealDate;
                    this.pv_食品詳細一食.Cells[KeyBreak1Start, 3] = rec.MealMenuName;
                }
                iOneMealMenuMasterID = rec.OneMealMenuMasterID;
                if (Work != rec.ItemMenuName)
                {
                    iRow += 1;
                    // Dish name in column 5, the ■/□ marker in column 4, and allergy columns from
                    // column 6.
                    this.pv_食品詳細一食.Cells[2 + iRow, iRow2 - 1] = rec.ItemMenuName;		//献立名
                    iCallFoodId = -1;
                    strDisBookmark = "";
                    iCallFoodId = -1;
                    dCallQuantity = -1;
                }
                // 献立明細行起動
                Work = rec.ItemMenuName;
                // 0-based position of the record's category in the master list, or -1 when none
                // matches.
                iCol = GetAllergyNo(rec.AllergyCategory);
                // Client-specific rows use the FoodId key, as in the day detail sheet.
                if (rec.AllergyKbn == 4)
                {
                    iCol = GetAllergyNo(rec.FoodId.ToString());
                }

                // A result of -1 writes no ● and adds no name for this record.
                if (iCol >= 0)
                {
                    if (rec.AllergyKbn == 1 && allergyChk1)
                    {
                        this.pv_食品詳細一食.Cells[2 + iRow, iRow2 + iCol] = "●";		// アレルギー
                        if (iCallFoodId != rec.FoodId || dCallQuantity != rec.Quantity)
                        {
                            if (strDisBookmark == "")
                            {
                                strDisBookmark += rec.FoodName;
                            }
                            else
                            {
                                strDisBookmark += "、" + rec.FoodName;
                            }
                        }
                    }
                    if (rec.AllergyKbn == 2 && allergyChk2)
                    {
                        this.pv_食品詳細一食.Cells[2 + iRow, iRow2 + iCol] = "●";		// アレルギー
                        if (iCallFoodId != rec.FoodId || dCallQuantity != rec.Quantity)
                        {
                            if (strDisBookmark == "")
                            {
                                strDisBookmark += rec.FoodName;
                            }
                            else
                            {
                                strDisBookmark += "、" + rec.FoodName;
                            }
                        }
                    }
                    if (rec.AllergyKbn == 3 && allergyChk3)
                    {
                        this.pv_食品詳細一食.Cells[2 + iRow, iRow2 + iCol] = "●";		// アレルギー
                        if (iCallFoodId != rec.FoodId || dCallQuantity != rec.Quantity)
                        {
                            if (strDisBookmark == "")
                            {
                                strDisBookmark += rec.FoodName;
                            }
                            else
                            {
                                strDisBookmark += "、" + rec.FoodName;
                            }
                        }
                    }
                    if (rec.AllergyKbn == 4 && allergyChk4)
                    {
                        this.pv_食品詳細一食.Cells[2 + iRow, iRow2 + iCol] = "●";		// アレルギー
                        if (iCallFoodId != rec.FoodId || dCallQuantity != rec.Quantity)
                        {
                            if (strDisBookmark == "")
                            {
                                strDisBookmark += rec.FoodName;
                            }
                            else
                            {
                                strDisBookmark += "、" + rec.FoodName;
                            }
                        }
                    }
                }
                // Kept for the duplicate-name check of the next record.
                iCallFoodId = rec.FoodId;
                dCallQuantity = rec.Quantity;
                // ■ when the dish's list holds at least one name, □ when it holds none.
                if (strDisBookmark == "")
                {
                    this.pv_食品詳細一食.Cells[2 + iRow, iRow2 - 2] = "□";		//献立名
                }
                else
                {
                    this.pv_食品詳細一食.Cells[2 + iRow, iRow2 - 2] = "■";		//献立名
                }
                // The list goes in column Count + 6, right after the last allergy column.
                this.pv_食品詳細一食.Cells[2 + iRow, this.AllergyMaster.Count + iRow2] = strDisBookmark;		// アレルギー
            }
            // Closes the last meal block with padding, dotted lines and merges.
            if (iRow > 0)
            {
                // 横罫線
                if (iRow - KeyBreak1Start < 5)
                {
                    iRow = KeyBreak1Start + 5;
                }
                for (int i = KeyBreak1Start; i < iRow + 3; i++)
                {
                    // 横罫線
                    this.SetBorderLines(this.pv_食品詳細一食, i, i, 1, this.AllergyMaster.Count + iRow2,
                        (int)XlLineStyle.xlDot, (int)XlBorderWeight.xlHairline, (int)XlBordersIndex.xlEdgeBottom);
                }
                // セルの結合
                this.pv_食品詳細一食.Range[DBService.setExcel(KeyBreak1Start, 1) + ":" + DBService.setExcel(iRow + 2, 1)].MergeCells = true;
                this.pv_食品詳細一食.Range[DBService.setExcel(KeyBreak1Start, 2) + ":" + DBService.setExcel(iRow + 2, 2)].MergeCells = true;
                this.pv_食品詳細一食.Range[DBService.setExcel(KeyBreak1Start, 3) + ":" + DBService.setExcel(iRow + 2, 3)].MergeCells = true;
            }

            // Left edges of columns 1 to 6 from row 3 down to the last row.
            this.SetBorderLines(this.pv_食品詳細一食, 3, 2 + iRow, 1, 1,
                (int)XlLineStyle.xlContinuous, (int)XlBorderWeight.xlThin, (int)XlBordersIndex.xlEdgeLeft);
            this.SetBorderLines(this.pv_食品詳細一食, 3, 2 + iRow, 2, 2,
                (int)XlLineStyle.xlContinuous, (int)XlBorderWeight.xlThin, (int)XlBordersIndex.xlEdgeLeft);
            this.SetBorderLines(this.pv_食品詳細一食, 3, 2 + iRow, 3, 3,
                (int)XlLineStyle.xlContinuous, (int)XlBorderWeight.xlThin, (int)XlBordersIndex.xlEdgeLeft);
            this.SetBorderLines(this.pv_食品詳細一食, 3, 2 + iRow, 4, 4,
                (int)XlLineStyle.xlContinuous, (int)XlBorderWeight.xlThin, (int)XlBordersIndex.xlEdgeLeft);
            this.SetBorderLines(this.pv_食品詳細一食, 3, 2 + iRow, 5, 5,
                (int)XlLineStyle.xlContinuous, (int)XlBorderWeight.xlThin, (int)XlBordersIndex.xlEdgeLeft);
            this.SetBorderLines(this.pv_食品詳細一食, 3, 2 + iRow, 6, 6,
                (int)XlLineStyle.xlContinuous, (int)XlBorderWeight.xlThin, (int)XlBordersIndex.xlEdgeLeft);
            //縦罫線
            for (int i = 1; i < AllergyMaster.Count; i ++)
            {
                // Dotted lines left of columns 7 to Count + 5, between neighbouring allergy
                // columns.
                this.SetBorderLines(this.pv_食品詳細一食, 3, 2 + iRow, i + iRow2, i + iRow2,
                            (int)XlLineStyle.xlDot, (int)XlBorderWeight.xlHairline, (int)XlBordersIndex.xlEdgeLeft);
            }
            // 縦罫線
            this.SetBorderLines(this.pv_食品詳細一食, 1, 2 + iRow, this.AllergyMaster.Count + iRow2, this.AllergyMaster.Count + iRow2,
                        (int)XlLineStyle.xlContinuous, (int)XlBorderWeight.xlThin, (int)XlBordersIndex.xlEdgeLeft);
            // Right edge of the list column, Count + 6, from row 1.
            this.SetBorderLines(this.pv_食品詳細一食, 1, 2 + iRow, this.AllergyMaster.Count + iRow2, this.AllergyMaster.Count + iRow2,
                        (int)XlLineStyle.xlContinuous, (int)XlBorderWeight.xlThin, (int)XlBordersIndex.xlEdgeRight);
            // 横罫線
            this.SetBorderLines(this.pv_食品詳細一食, 2 + iRow, 2 + iRow, 1, this.AllergyMaster.Count + iRow2,
                        (int)XlLineStyle.xlContinuous, (int)XlBorderWeight.xlThin, (int)XlBordersIndex.xlEdgeBottom);

            // Group separators placed from MasterDsp and MasterDsp2, as on the day detail sheet.
            this.SetBorderLines(this.pv_食品詳細一食, 3, 2 + iRow, this.MasterDsp + iRow2 - 1, this.MasterDsp + iRow2 - 1,
                            (int)XlLineStyle.xlContinuous, (int)XlBorderWeight.xlThin, (int)XlBordersIndex.xlEdgeLeft);
            if (this.MasterDsp2 > 0)
            {
                this.SetBorderLines(this.pv_食品詳細一食, 3, 2 + iRow, this.MasterDsp2 + iRow2 - 1, this.MasterDsp2 + iRow2 - 1,
                            (int)XlLineStyle.xlContinuous, (int)XlBorderWeight.xlThin, (int)XlBordersIndex.xlEdgeLeft);
            }
            // Activates the sheet and selects A1.
            this.pv_食品詳細一食.Activate();

            this.pv_食品詳細一食.Range[DBService.setExcel(1, 1) + ":" + DBService.setExcel(1, 1)].Activate();

            // Leaves the meal table active with A1 selected.
            this.pv_献立表一食.Activate();
            this.pv_献立表一食.Range[DBService.setExcel(1, 1) + ":" + DBService.setExcel(1, 1)].Activate();
        }

        /// <summary>
        /// Writes the three item sheets. The menu table has a three-row header; the summary and
        /// detail sheets have one row per dish.
        /// </summary>
        private void SetExcelItemAllergy(SearchType rSearchType)
        {
            // Writes the item detail header from the master list, starting at column 3.
            this.SetExcelAllergyHead(rSearchType);
            // Holds the template range copied at each band break.
            Range rngSrcSoeji = null;
            // 表示行位置
            int iRow = 0;
            // 表示列位置
            int iCol = 0;
            // 献立名・材料表示行位置
            int iRow2 = 3;
            // ディスプレイブックマーク
            string strDisBookmark = "";
            string Mark1 = "";
            string Mark2 = "";
            string Mark3 = "";
            string Mark4 = "";
            // キーブレイク
            int KeyBreak1Max = 0;
            int KeyBreak1Start = 0;
            string Work = "";
            int iCallFoodId = -1;
            double dCallQuantity = -1;
            int MenuCount = 0;
            // Previous item menu id for the counting pass.
            int iOneItemMenuMasterID = -1;

            // Counts the records per item menu; the largest count plus three becomes the first
            // band's end row.
            foreach (OneItemMenuAllergy rec in this.ItemMenu)
            {
                // A change of item menu id ends a count and keeps it if it is the largest so far.
                if (iOneItemMenuMasterID != rec.OneItemMenuMasterID)
                {
                    if (KeyBreak1Max < MenuCount)
                    {
                        KeyBreak1Max = MenuCount;
                    }
                    MenuCount = 0;
                }
                iOneItemMenuMasterID = rec.OneItemMenuMasterID;
                MenuCount++;
            }

            if (KeyBreak1Max < MenuCount)
            {
                KeyBreak1Max = MenuCount;
            }
            // Example: item menus of 4 and 7 records give 10.
            KeyBreak1Max = KeyBreak1Max + 3;

            // 献立表一品のﾃﾞｰﾀ展開
            iOneItemMenuMasterID = -1;
            // The writing pass starts at column 2 with no item written yet.
            iCol = 2;
            iRow = 0;
            foreach (OneItemMenuAllergy rec in this.ItemMenu)
            {
                if (iOneItemMenuMasterID != rec.OneItemMenuMasterID)
                {
                    if (iRow > 0)
                    {
                        // 次表示行位置
                        iCol += 4;
                        // 献立起動位置
                        if (KeyBreak1Max < iRow)  //　最大行数判定
                            KeyBreak1Max = iRow;
                        // 改ページ
                        if (iCol > 26)
                        {
                            // The item header is three rows, so only template rows 1 to 3 are
                            // copied.
                            rngSrcSoeji = this.pv_献立表一品.Range[DBService.setExcel(1,100) + ":" + DBService.setExcel(3,128)];
                            // Copies template rows 1 to 3, columns 100 to 128, for the new band's
                            // header.
                            rngSrcSoeji.Copy();

                            // Pastes the template onto the rows below the finished band.
                            this.pv_献立表一品.Range[DBService.setExcel(KeyBreak1Max + 1, 1) + ":" + DBService.setExcel(KeyBreak1Max + 4, 26)].PasteSpecial(Microsoft.Office.Interop.Excel.XlPasteType.xlPasteAll, Microsoft.Office.Interop.Excel.XlPasteSpecialOperation.xlPasteSpecialOperationNone);	// 貼り付け
                            // Clears the date and name at all seven menu positions, and the two
                            // labels in the third header row.
                            for (int i = 2; i <= 26; i += 4)
                            {
                                this.pv_献立表一品.Cells[KeyBreak1Max + 1, i] = "";
                                this.pv_献立表一品.Cells[KeyBreak1Max + 2, i] = "";
                                this.pv_献立表一品.Cells[KeyBreak1Max + 3, i + 1] = "";
                                this.pv_献立表一品.Cells[KeyBreak1Max + 3, i + 3] = "";
                            }
                            // 横罫線
                            this.SetBorderLines(this.pv_献立表一品, KeyBreak1Start + 1, KeyBreak1Start + 1, 1, iCol - 1,
                                (int)XlLineStyle.xlContinuous, (int)XlBorderWeight.xlThin, (int)XlBordersIndex.xlEdgeBottom);
                            this.SetBorderLines(this.pv_献立表一品, KeyBreak1Start + 2, KeyBreak1Start + 2, 1, iCol - 1,
                                (int)XlLineStyle.xlContinuous, (int)XlBorderWeight.xlThin, (int)XlBordersIndex.xlEdgeBottom);
                            this.SetBorderLines(this.pv_献立表一品, KeyBreak1Start + 3, KeyBreak1Start + 3, 1, iCol - 1,
                                (int)XlLineStyle.xlContinuous, (int)XlBorderWeight.xlThin, (int)XlBordersIndex.xlEdgeBottom);
                            // Bottom edge of the finished band on its lowest row.
                            this.SetBorderLines(this.pv_献立表一品, KeyBreak1Max, KeyBreak1Max, 1, iCol - 1,
                                (int)XlLineStyle.xlContinuous, (int)XlBorderWeight.xlThin, (int)XlBordersIndex.xlEdgeBottom);
                            // 縦罫線
                            this.SetBorderLines(this.pv_献立表一品, KeyBreak1Start + 1, KeyBreak1Max, 1, 1,
                                (int)XlLineStyle.xlContinuous, (int)XlBorderWeight.xlThin, (int)XlBordersIndex.xlEdgeLeft);

                            // Vertical lines for each item column of the finished band.
                            for (int i = 2; i < iCol; i += 4)
                            {
                                // 縦罫線
                                this.SetBorderLines(this.pv_献立表一品, KeyBreak1Start + 1, KeyBreak1Max, i, i,
                                (int)XlLineStyle.xlContinuous, (int)XlBorderWeight.xlThin, (int)XlBordersIndex.xlEdgeLeft);
                                this.SetBorderLines(this.pv_献立表一品, KeyBreak1Start + 2, KeyBreak1Max, i + 1, i + 1,
                                (int)XlLineStyle.xlDot, (int)XlBorderWeight.xlHairline, (int)XlBordersIndex.xlEdgeLeft);
                                this.SetBorderLines(this.pv_献立表一品, KeyBreak1Start + 1, KeyBreak1Max, i + 4, i + 4,
                                (int)XlLineStyle.xlContinuous, (int)XlBorderWeight.xlThin, (int)XlBordersIndex.xlEdgeLeft);
                            }

                            // The new band starts below the old one, at column 2.
                            iCol = 2;
                            iRow = KeyBreak1Max;
                            KeyBreak1Start = KeyBreak1Max;
                        }
                        else
                        {
                            iRow = KeyBreak1Start;
                        }
                    }
                    else
                    {
                        // First item: the band top is row 0, so the header fills rows 1 to 3.
                        KeyBreak1Start = iRow;
                    }
                    // Header rows: date, dish name, then the labels row.
                    iRow += 1;
                    this.pv_献立表一品.Cells[iRow, iCol] = rec.ItemDate;
                    iRow += 1;
                    this.pv_献立表一品.Cells[iRow, iCol] = rec.ItemMenuName;
                    iRow += 1;
                    this.pv_献立表一品.Cells[iRow, iCol + 1] = "献立名・材料";
                    this.pv_献立表一品.Cells[iRow, iCol + 3] = "使用量";
                }
                iOneItemMenuMasterID = rec.OneItemMenuMasterID;
                // A ● row opens for each dish name change.
                if (Work != rec.ItemMenuName)
                {
                    iRow += 1;
                    this.pv_献立表一品.Cells[iRow, iCol] = "●";						//献立名
                    this.pv_献立表一品.Cells[iRow, iCol + 1] = rec.ItemMenuName;	//献立名
                    iCallFoodId = -1;
                    strDisBookmark = "";
                    iCallFoodId = -1;
                    dCallQuantity = -1;
                }

                Work = rec.ItemMenuName;
                // 献立明細行起動
                if (iCallFoodId != rec.FoodId || dCallQuantity != rec.Quantity)
                {
                    // Same shared-row rule: only a change in food or quantity opens a new detail
                    // row.
                    iRow += 1;
                    Mark1 = "";
                    Mark2 = "";
                    Mark3 = "";
                    Mark4 = "";
                }
                if (rec.AllergyKbn == 1 && this.AllergyChk1)
                {
                    Mark1 = "◎";
                }
                if (rec.AllergyKbn == 2 && this.AllergyChk2)
                {
                    Mark2 = "○";
                }
                if (rec.AllergyKbn == 3 && this.AllergyChk3)
                {
                    Mark3 = "△";
                }
                if (rec.AllergyKbn == 4 && this.AllergyChk4)
                {
                    Mark4 = "□";
                }
                // Marks appear in the order ◎○△□.
                this.pv_献立表一品.Cells[iRow, iCol + 1] = Mark1 + Mark2 + Mark3 + Mark4;
                this.pv_献立表一品.Cells[iRow, iCol + 2] = rec.FoodName;		// 材料名
                this.pv_献立表一品.Cells[iRow, iCol + 3] = rec.Quantity;			// 使用量
                iCallFoodId = rec.FoodId;
                dCallQuantity = rec.Quantity;
            }

            // The last item band is closed one row lower, at KeyBreak1Max + 1.
            if (iCol >= 2)
            {
                if (KeyBreak1Max < iRow)
                    KeyBreak1Max = iRow;
                // Adding 4 makes iCol - 1 the last column of the last item.
                iCol += 4;

                this.SetBorderLines(this.pv_献立表一品, KeyBreak1Start + 1, KeyBreak1Start + 1, 1, iCol - 1,
                    (int)XlLineStyle.xlContinuous, (int)XlBorderWeight.xlThin, (int)XlBordersIndex.xlEdgeBottom);
                this.SetBorderLines(this.pv_献立表一品, KeyBreak1Start + 2, KeyBreak1Start + 2, 1, iCol - 1,
                    (int)XlLineStyle.xlContinuous, (int)XlBorderWeight.xlThin, (int)XlBordersIndex.xlEdgeBottom);
                this.SetBorderLines(this.pv_献立表一品, KeyBreak1Start + 3, KeyBreak1Start + 3, 1, iCol - 1,
                    (int)XlLineStyle.xlContinuous, (int)XlBorderWeight.xlThin, (int)XlBordersIndex.xlEdgeBottom);
                this.SetBorderLines(this.pv_献立表一品, KeyBreak1Max + 1, KeyBreak1Max + 1, 1, iCol - 1,
                    (int)XlLineStyle.xlContinuous, (int)XlBorderWeight.xlThin, (int)XlBordersIndex.xlEdgeBottom);
                // 縦罫線
                this.SetBorderLines(this.pv_献立表一品, KeyBreak1Start + 1, KeyBreak1Max + 1, 1, 1,
                    (int)XlLineStyle.xlContinuous, (int)XlBorderWeight.xlThin, (int)XlBordersIndex.xlEdgeLeft);

                // Vertical lines run down to KeyBreak1Max + 1, matching the lowered bottom edge.
                for (int i = 2; i < iCol; i += 4)
                {
                    // 縦罫線
                    this.SetBorderLines(this.pv_献立表一品, KeyBreak1Start + 1, KeyBreak1Max + 1, i, i,
                    (int)XlLineStyle.xlContinuous, (int)XlBorderWeight.xlThin, (int)XlBordersIndex.xlEdgeLeft);
                    this.SetBorderLines(this.pv_献立表一品, KeyBreak1Start + 2, KeyBreak1Max + 1, i + 1, i + 1,
                    (int)XlLineStyle.xlDot, (int)XlBorderWeight.xlHairline, (int)XlBordersIndex.xlEdgeLeft);
                    this.SetBorderLines(this.pv_献立表一品, KeyBreak1Start + 1, KeyBreak1Max + 1, i + 4, i + 4,
                    (int)XlLineStyle.xlContinuous, (int)XlBorderWeight.xlThin, (int)XlBordersIndex.xlEdgeLeft);
                }
            }
            // アレルギー凡例
            Range rng1 = this.pv_献立表一品.Range[DBService.setExcel(KeyBreak1Max + 2, 1) + ":" + DBService.setExcel(KeyBreak1Max + 2, 1)];
            // Both legend rows get 9-point, left-aligned text, two and three rows below the band
            // end.
            rng1.Font.Size = 9;
            rng1.HorizontalAlignment = (int)Constants.xlLeft;		//左詰
            this.pv_献立表一品.Cells[(KeyBreak1Max + 2), 1] = "※ " + this.AllergyName;
            Range rng2 = this.pv_献立表一品.Range[DBService.setExcel(KeyBreak1Max + 3, 1) + ":" + DBService.setExcel(KeyBreak1Max + 3, 1)];
            rng2.Font.Size = 9;
            rng2.HorizontalAlignment = (int)Constants.xlLeft;		//左詰
            this.pv_献立表一品.Cells[(KeyBreak1Max + 3), 1] = "※ アレルギー種別　　義務：◎　推奨：○　その他：△　個別：□";

            // Resets the trackers for the summary pass.
            iOneItemMenuMasterID = -1;
            // Item summary: the dish name goes in column 1 and the allergy list in column 2. No
            // block padding or merging.
            iRow2 = 2;
            Work = "";
            iRow = 0;
            // One row per distinct dish name: row 2 + iRow from row 3, with the name in column 1
            // and the allergy list in column 2.
            foreach (OneItemMenuAllergy rec in this.ItemMenu)
            {
                if (iOneItemMenuMasterID != rec.OneItemMenuMasterID)
                {
                    if (iRow > 0)
                    {
                        // Both branches set the same value, the row of the next dish.
                        KeyBreak1Start = iRow + 3;
                    }
                    else
                    {
                        KeyBreak1Start = iRow + 3;
                    }
                    // This row equals 2 + iRow after the increment below, so the next write of the
                    // dish name lands on the same cell.
                    this.pv_食品簡易一品.Cells[KeyBreak1Start, 1] = rec.ItemMenuName;		//献立名
                }
                iOneItemMenuMasterID = rec.OneItemMenuMasterID;
                if (Work != rec.ItemMenuName)
                {
                    iRow += 1;
                    this.pv_食品簡易一品.Cells[2 + iRow, iRow2 - 1] = rec.ItemMenuName;		//献立名
                    iCallFoodId = -1;
                    strDisBookmark = "";
                    iCallFoodId = -1;
                    dCallQuantity = -1;
                }
                // 献立明細行起動
                Work = rec.ItemMenuName;
                // Same name collection and duplicate rule as the day summary.
                if (rec.AllergyKbn == 1 && allergyChk1)
                {
                    if (iCallFoodId != rec.FoodId || dCallQuantity != rec.Quantity)
                    {
                        if (strDisBookmark == "")
                        {
                            strDisBookmark += rec.FoodName;
                        }
                        else
                        {
                            strDisBookmark += "、" + rec.FoodName;
                        }
                    }
                }
                if (rec.AllergyKbn == 2 && allergyChk2)
                {
                    if (iCallFoodId != rec.FoodId || dCallQuantity != rec.Quantity)
                    {
                        if (strDisBookmark == "")
                        {
                            strDisBookmark += rec.FoodName;
                        }
                        else
                        {
                            strDisBookmark += "、" + rec.FoodName;
                        }
                    }
                }
                if (rec.AllergyKbn == 3 && allergyChk3)
                {
                    if (iCallFoodId != rec.FoodId || dCallQuantity != rec.Quantity)
                    {
                        if (strDisBookmark == "")
                        {
                            strDisBookmark += rec.FoodName;
                        }
                        else
                        {
                            strDisBookmark += "、" + rec.FoodName;
                        }
                    }
                }
                if (rec.AllergyKbn == 4 && allergyChk4)
                {
                    if (iCallFoodId != rec.FoodId || dCallQuantity != rec.Quantity)
                    {
                        if (strDisBookmark == "")
                        {
                            strDisBookmark += rec.FoodName;
                        }
                        else
                        {
                            strDisBookmark += "、" + rec.FoodName;
                        }
                    }
                }
                iCallFoodId = rec.FoodId;
                dCallQuantity = rec.Quantity;
                // Written on every record, so the dish's last record leaves the full list.
                this.pv_食品簡易一品.Cells[2 + iRow, iRow2] = strDisBookmark;		// アレルギー
            }

            if (iRow > 0)
            {
                // Dotted line under every dish row from row 3.
                for (int i = 3; i < iRow + 3; i++)
                {
                    // 横罫線
                    this.SetBorderLines(this.pv_食品簡易一品, i, i, 1, iRow2,
                                (int)XlLineStyle.xlDot, (int)XlBorderWeight.xlHairline, (int)XlBordersIndex.xlEdgeBottom);
                }
            }
            // 縦罫線
            this.SetBorderLines(this.pv_食品簡易一品, 3, 2 + iRow, 1, 1,
                        (int)XlLineStyle.xlContinuous, (int)XlBorderWeight.xlThin, (int)XlBordersIndex.xlEdgeRight);
            // 縦罫線
            this.SetBorderLines(this.pv_食品簡易一品, 3, 2 + iRow, 2, 2,
                        (int)XlLineStyle.xlContinuous, (int)XlBorderWeight.xlThin, (int)XlBordersIndex.xlEdgeRight);
            // 縦罫線
            this.SetBorderLines(this.pv_食品簡易一品, 1, 2 + iRow, iRow2 + 1, iRow2 + 1,
                        (int)XlLineStyle.xlContinuous, (int)XlBorderWeight.xlThin, (int)XlBordersIndex.xlEdgeLeft);
            // 横罫線
            this.SetBorderLines(this.pv_食品簡易一品, 2 + iRow, 2 + iRow, 1, iRow2,
                        (int)XlLineStyle.xlContinuous, (int)XlBorderWeight.xlThin, (int)XlBordersIndex.xlEdgeBottom);

            // Activates the summary sheet.
            this.pv_食品簡易一品.Activate();
            // rng3 is cell A1 of the summary sheet. It is activated here, and its MergeCells is
            // set after the detail pass.
            Range rng3 = this.pv_食品簡易一品.Range[DBService.setExcel(1, 1) + ":" + DBService.setExcel(1, 1)];
            rng3.Activate();

            iRow = 0;
            iRow2 = 2;
            iOneItemMenuMasterID = -1;
            // Item detail layout: marker in column 1, dish name in column 2, allergy columns from
            // column 3.
            iRow2 = 3;
            // Resets the row counter and dish tracker for the detail pass.
            iRow = 0;
            Work = "";
            // Deletes columns Count + 3 through 200. With 30 entries, GetCelName(32, 199) gives
            // "AG:GR".
            this.pv_食品詳細一品.Range[GetCelName(this.AllergyMaster.Count + iRow2 - 1, 200 - 1)].Delete(XlDeleteShiftDirection.xlShiftToLeft);	//列削除
            // One row per dish from row 3, with the item name also written on the first row of
            // each menu. ● marks go in columns 3 onward.
            foreach (OneItemMenuAllergy rec in this.ItemMenu)
            {
                if (iOneItemMenuMasterID != rec.OneItemMenuMasterID)
                {
                    // Both branches set the same value, the row of the next dish.
                    if (iRow > 0)
                    {
                        KeyBreak1Start = iRow + 3;
                    }
                    else
                    {
                        KeyBreak1Start = iRow + 3;
                    }
                    // Column 2 at KeyBreak1Start is the same cell as the dish name written below
                    // for the menu's first dish.
                    this.pv_食品詳細一品.Cells[KeyBreak1Start, 2] = rec.ItemMenuName;		//献立名
                }
                iOneItemMenuMasterID = rec.OneItemMenuMasterID;
                if (Work != rec.ItemMenuName)
                {
                    iRow += 1;
                    // Dish name in column 2 on its own row.
                    this.pv_食品詳細一品.Cells[2 + iRow, iRow2 - 1] = rec.ItemMenuName;		//献立名
                    iCallFoodId = -1;
                    strDisBookmark = "";
                    iCallFoodId = -1;
                    dCallQuantity = -1;
                }
                // 献立明細行起動
                Work = rec.ItemMenuName;
                // 0-based position of the record's category, or -1 when none matches.
                iCol = GetAllergyNo(rec.AllergyCategory);
                // Client-specific rows use the FoodId key, as in the day detail sheet.
                if (rec.AllergyKbn == 4)
                {
                    iCol = GetAllergyNo(rec.FoodId.ToString());
                }

                // A result of -1 writes no ● and adds no name.
                if (iCol >= 0)
                {
                    if (rec.AllergyKbn == 1 && allergyChk1)
                    {
                        this.pv_食品詳細一品.Cells[2 + iRow, iRow2 + iCol] = "●";		// アレルギー
                        if (iCallFoodId != rec.FoodId || dCallQuantity != rec.Quantity)
                        {
                            if (strDisBookmark == "")
                            {
                                strDisBookmark += rec.FoodName;
                            }
                            else
                            {
                                strDisBookmark += "、" + rec.FoodName;
                            }
                        }
                    }
                    if (rec.AllergyKbn == 2 && allergyChk2)
                    {
                        this.pv_食品詳細一品.Cells[2 + iRow, iRow2 + iCol] = "●";		// アレルギー
                        if (iCallFoodId != rec.FoodId || dCallQuantity != rec.Quantity)
                        {
                            if (strDisBookmark == "")
                            {
                                strDisBookmark += rec.FoodName;
                            }
                            else
                            {
                                strDisBookmark += "、" + rec.FoodName;
                            }
                        }
                    }
                    if (rec.AllergyKbn == 3 && allergyChk3)
                    {
                        this.pv_食品詳細一品.Cells[2 + iRow, iRow2 + iCol] = "●";		// アレルギー
                        if (iCallFoodId != rec.FoodId || dCallQuantity != rec.Quantity)
                        {
                            if (strDisBookmark == "")
                            {
                                strDisBookmark += rec.FoodName;
                            }
                            else
                            {
                                strDisBookmark += "、" + rec.FoodName;
                            }
                        }
                    }
                    if (rec.AllergyKbn == 4 && allergyChk4)
                    {
                        this.pv_食品詳細一品.Cells[2 + iRow, iRow2 + iCol] = "●";		// アレルギー
                        if (iCallFoodId != rec.FoodId || dCallQuantity != rec.Quantity)
                        {
                            if (strDisBookmark == "")
                            {
                                strDisBookmark += rec.FoodName;
                            }
                            else
                            {
                                strDisBookmark += "、" + rec.FoodName;
                            }
                        }
                    }
                }
                // Kept for the duplicate-name check of the next record.
                iCallFoodId = rec.FoodId;
                dCallQuantity = rec.Quantity;
                if (strDisBookmark == "")
                {
                    // For items the ■/□ marker goes in column 1.
                    this.pv_食品詳細一品.Cells[2 + iRow, iRow2 - 2] = "□";		//献立名
                }
                else
                {
                    this.pv_食品詳細一品.Cells[2 + iRow, iRow2 - 2] = "■";		//献立名
                }
                // The list goes in column Count + 3, right after the last allergy column.
                this.pv_食品詳細一品.Cells[2 + iRow, this.AllergyMaster.Count + iRow2] = strDisBookmark;		// アレルギー
            }

            // Dotted lines from the last menu's start row down to the last dish row.
            if (iRow > 0)
            {
                for (int i = KeyBreak1Start; i < iRow + 3; i++)
                {
                    // 横罫線
                    this.SetBorderLines(this.pv_食品詳細一品, i, i, 1, this.AllergyMaster.Count + iRow2,
                        (int)XlLineStyle.xlDot, (int)XlBorderWeight.xlHairline, (int)XlBordersIndex.xlEdgeBottom);
                }
                // セルの結合
                rng3.MergeCells = true;
            }

            // Left edges of columns 1 to 3 from row 3.
            this.SetBorderLines(this.pv_食品詳細一品, 3, 2 + iRow, 1, 1,
                (int)XlLineStyle.xlContinuous, (int)XlBorderWeight.xlThin, (int)XlBordersIndex.xlEdgeLeft);
            this.SetBorderLines(this.pv_食品詳細一品, 3, 2 + iRow, 2, 2,
                (int)XlLineStyle.xlContinuous, (int)XlBorderWeight.xlThin, (int)XlBordersIndex.xlEdgeLeft);
            this.SetBorderLines(this.pv_食品詳細一品, 3, 2 + iRow, 3, 3,
                (int)XlLineStyle.xlContinuous, (int)XlBorderWeight.xlThin, (int)XlBordersIndex.xlEdgeLeft);
            // 縦罫線
            for (int i = 1; i < this.AllergyMaster.Count; i++)
            {
                // Dotted separators left of columns 4 to Count + 2.
                this.SetBorderLines(this.pv_食品詳細一品, 3, 2 + iRow, i + iRow2, i + iRow2,
                            (int)XlLineStyle.xlDot, (int)XlBorderWeight.xlHairline, (int)XlBordersIndex.xlEdgeLeft);
            }
            // 縦罫線
            this.SetBorderLines(this.pv_食品詳細一品, 1, 2 + iRow, this.AllergyMaster.Count + iRow2, this.AllergyMaster.Count + iRow2,
                        (int)XlLineStyle.xlContinuous, (int)XlBorderWeight.xlThin, (int)XlBordersIndex.xlEdgeLeft);
            // Right edge of the list column, Count + 3, from row 1.
            this.SetBorderLines(this.pv_食品詳細一品, 1, 2 + iRow, this.AllergyMaster.Count + iRow2, this.AllergyMaster.Count + iRow2,
                        (int)XlLineStyle.xlContinuous, (int)XlBorderWeight.xlThin, (int)XlBordersIndex.xlEdgeRight);
            // 横罫線
            for (int i = 3; i < iRow + 3; i++)
            {
                // Dotted bottom edges under every dish row from row 3, covering all menus.
                this.SetBorderLines(this.pv_食品詳細一品, i, i, 1, this.AllergyMaster.Count + iRow2,
                            (int)XlLineStyle.xlDot, (int)XlBorderWeight.xlHairline, (int)XlBordersIndex.xlEdgeBottom);
            }
            // 横罫線
            this.SetBorderLines(this.pv_食品詳細一品, 2 + iRow, 2 + iRow, 1, this.AllergyMaster.Count + iRow2,
                        (int)XlLineStyle.xlContinuous, (int)XlBorderWeight.xlThin, (int)XlBordersIndex.xlEdgeBottom);

            // Group separator as in the day sheet, with iRow2 = 3: MasterDsp = 8 gives column 10.
            this.SetBorderLines(this.pv_食品詳細一品, 3, 2 + iRow, this.MasterDsp + iRow2 - 1, this.MasterDsp + iRow2 - 1,
                            (int)XlLineStyle.xlContinuous, (int)XlBorderWeight.xlThin, (int)XlBordersIndex.xlEdgeLeft);
            // The second group line is drawn only when an entry of kind 3 or above exists.
            if (this.MasterDsp2 > 0)
            {
                this.SetBorderLines(this.pv_食品詳細一品, 3, 2 + iRow, this.MasterDsp2 + iRow2 - 1, this.MasterDsp2 + iRow2 - 1,
                            (int)XlLineStyle.xlContinuous, (int)XlBorderWeight.xlThin, (int)XlBordersIndex.xlEdgeLeft);
            }
            // Activates the detail sheet and selects A1.
            this.pv_食品詳細一品.Activate();
            this.pv_食品詳細一品.Range[DBService.setExcel(1, 1) + ":" + DBService.setExcel(1, 1)].Activate();

            // Leaves the item table active with A1 selected.
            this.pv_献立表一品.Activate();
            this.pv_献立表一品.Range[DBService.setExcel(1, 1) + ":" + DBService.setExcel(1, 1)].Activate();
        }

        private void SetDataAllergyHead(SearchType rSearchType)
        {
            // 献立名表示行位置
            int iRow2 = 0;
            string[,] Wall = new string[3, this.AllergyMaster.Count + 7];

            switch (rSearchType)
            {
                case SearchType.日献立Search:
                    foreach (AllergyMasterData rec in this.AllergyMaster)
                    {
                        if (rec.AllergyKbn == 1 && this.AllergyChk1)
                        {
                            Wall[2, iRow2 + 6] = rec.ShortName;
                            iRow2 += 1;
                        }
                        if (rec.AllergyKbn == 2 && this.AllergyChk2)
                        {
                            Wall[2, iRow2 + 6] = rec.ShortName;
                            iRow2 += 1;
                        }
                        if (rec.AllergyKbn == 3 && this.AllergyChk3)
                        {
                            Wall[2, iRow2 + 6] = rec.ShortName;
                            iRow2 += 1;
                        }
                        if (rec.AllergyKbn == 4 && this.AllergyChk4)
                        {
                            Wall[2, iRow2 + 6] = rec.ShortName;
                            iRow2 += 1;
                        }
                    }
                    break;
                case SearchType.食事献立Search:
                    foreach (AllergyMasterData rec in this.AllergyMaster)
                    {
                        if (rec.AllergyKbn == 1 && this.AllergyChk1)
                        {
                            Wall[2, iRow2 + 6] = rec.ShortName;
                            iRow2 += 1;
                        }
                        if (rec.AllergyKbn == 2 && this.AllergyChk2)
                        {
                            Wall[2, iRow2 + 6] = rec.ShortName;
                            iRow2 += 1;
                        }
                        if (rec.AllergyKbn == 3 && this.AllergyChk3)
                        {
                            Wall[2, iRow2 + 6] = rec.ShortName;
                            iRow2 += 1;
                        }
                        if (rec.AllergyKbn == 4 && this.AllergyChk4)
                        {
                            Wall[2, iRow2 + 6] = rec.ShortName;
                            iRow2 += 1;
                        }
                    }
                    break;
                case SearchType.食品献立Search:
                    foreach (AllergyMasterData rec in this.AllergyMaster)
                    {
                        if (rec.AllergyKbn == 1 && this.AllergyChk1)
                        {
                            Wall[2, iRow2 + 3] = rec.ShortName;
                            iRow2 += 1;
                        }
                        if (rec.AllergyKbn == 2 && this.AllergyChk2)
                        {
                            Wall[2, iRow2 + 3] = rec.ShortName;
                            iRow2 += 1;
                        }
                        if (rec.AllergyKbn == 3 && this.AllergyChk3)
                        {
                            Wall[2, iRow2 + 3] = rec.ShortName;
                            iRow2 += 1;
                        }
                        if (rec.AllergyKbn == 4 && this.AllergyChk4)
                        {
                            Wall[2, iRow2 + 3] = rec.ShortName;
                            iRow2 += 1;
                        }
                    }
                    break;
            }
        }
        /// <summary>
        /// Writes each checked entry's ShortName to row 2 of the detail sheet, in list order, from
        /// column 6 (day, meal) or column 3 (item). A column advances only for a checked kind,
        /// while GetAllergyNo counts every entry. The two agree because the setter already dropped
        /// unchecked kinds and SetAllergyMst appends its entries after them.
        /// </summary>
        private void SetExcelAllergyHead(SearchType rSearchType)
        {
            // 献立名表示行位置
            int iRow2 = 0;
            switch (rSearchType)
            {
                case SearchType.日献立Search:
                    foreach (AllergyMasterData rec in this.AllergyMaster)
                    {
                        if (rec.AllergyKbn == 1 && this.AllergyChk1)
                        {
                            // Example: entries of kinds 1, 1, 4 with every flag on go to columns
                            // 6, 7 and 8.
                            this.pv_食品詳細一日.Cells[2, iRow2 + 6] = rec.ShortName;
                            iRow2 += 1;
                        }
                        if (rec.AllergyKbn == 2 && this.AllergyChk2)
                        {
                            this.pv_食品詳細一日.Cells[2, iRow2 + 6] = rec.ShortName;
                            iRow2 += 1;
                        }
                        if (rec.AllergyKbn == 3 && this.AllergyChk3)
                        {
                            this.pv_食品詳細一日.Cells[2, iRow2 + 6] = rec.ShortName;
                            iRow2 += 1;
                        }
                        if (rec.AllergyKbn == 4 && this.AllergyChk4)
                        {
                            this.pv_食品詳細一日.Cells[2, iRow2 + 6] = rec.ShortName;
                            iRow2 += 1;
                        }
                    }
                    break;
                case SearchType.食事献立Search:
                    foreach (AllergyMasterData rec in this.AllergyMaster)
                    {
                        if (rec.AllergyKbn == 1 && this.AllergyChk1)
                        {
                            this.pv_食品詳細一食.Cells[2, iRow2 + 6] = rec.ShortName;
                            iRow2 += 1;
                        }
                        if (rec.AllergyKbn == 2 && this.AllergyChk2)
                        {
                            this.pv_食品詳細一食.Cells[2, iRow2 + 6] = rec.ShortName;
                            iRow2 += 1;
                        }
                        if (rec.AllergyKbn == 3 && this.AllergyChk3)
                        {
                            this.pv_食品詳細一食.Cells[2, iRow2 + 6] = rec.ShortName;
                            iRow2 += 1;
                        }
                        if (rec.AllergyKbn == 4 && this.AllergyChk4)
                        {
                            this.pv_食品詳細一食.Cells[2, iRow2 + 6] = rec.ShortName;
                            iRow2 += 1;
                        }
                    }
                    break;
                case SearchType.食品献立Search:
                    foreach (AllergyMasterData rec in this.AllergyMaster)
                    {
                        if (rec.AllergyKbn == 1 && this.AllergyChk1)
                        {
                            // The item header starts at column 3, right of the dish name in column
                            // 2.
                            this.pv_食品詳細一品.Cells[2, iRow2 + 3] = rec.ShortName;
                            iRow2 += 1;
                        }
                        if (rec.AllergyKbn == 2 && this.AllergyChk2)
                        {
                            this.pv_食品詳細一品.Cells[2, iRow2 + 3] = rec.ShortName;
                            iRow2 += 1;
                        }
                        if (rec.AllergyKbn == 3 && this.AllergyChk3)
                        {
                            this.pv_食品詳細一品.Cells[2, iRow2 + 3] = rec.ShortName;
                            iRow2 += 1;
                        }
                        if (rec.AllergyKbn == 4 && this.AllergyChk4)
                        {
                            this.pv_食品詳細一品.Cells[2, iRow2 + 3] = rec.ShortName;
                            iRow2 += 1;
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Returns the 0-based position of the first entry whose AllergyCategory matches, or -1.
        /// The detail column is iRow2 + this value.
        /// </summary>
        private int GetAllergyNo(string AllergyCategory)
        {
            // Returns -1 when nothing matches, including when the list is empty.
            int iRowno = -1;
            int iRow2 = 0;
            foreach (AllergyMasterData rec in this.AllergyMaster)
            {
                // Ordinal string equality. For kind 4 the key is FoodId text, so "57" matches the
                // entry that SetAllergyMst built from FoodID 57.
                if (rec.AllergyCategory == AllergyCategory)
                {
                    iRowno = iRow2;
                    break;
                }
                // Example: a match on the third entry returns 2.
                iRow2 += 1;
            }
            return iRowno;
        }

        /// <summary>
        /// Whole-column range between two 0-based indexes; for example, (0, 2) gives "A:C".
        /// </summary>
        private string GetCelName(int StartCel, int EndCel)
        {
            // Whole-column address for Worksheet.Range; both ends are converted by GetColumnName.
            return GetColumnName(StartCel) + ":" + GetColumnName(EndCel);
        }

        /// <summary>
        /// Turns a 0-based column index into letters: 0 gives "A", 25 "Z", 26 "AA", 52 "BA". index
        /// / 26 is integer division, done before the conversion to double.
        /// </summary>
        private string GetColumnName(Int32 index)
        {
            // code is 65 ('A') plus the remainder, giving the last letter.
            var code = 65 + index % 26;
            // div is the quotient minus one, which is the index of the prefix letters, or -1 when
            // index is below 26.
            var div = Math.Floor(Convert.ToDouble(index / 26)) - 1;
            var ret = Convert.ToChar(code) + "";
            // Example: 702 gives remainder 0 ("A") and div 26, whose name is "AA", so the result
            // is "AAA".
            if (div > -1)
                ret = GetColumnName(Convert.ToInt32(div)) + ret;
            return ret;
        }

        #endregion
        #region IDisposable Support

        /// <summary>
        /// Worksheet references are released by Sf_DisposeOutputFile, not here.
        /// </summary>
        public void Dispose()
        {
            // Dispose(true) disposes the component. SuppressFinalize stops the finalizer from
            // running Dispose(false) later.
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        /// <summary>
        /// Disposed by Dispose(true).
        /// </summary>
        private System.ComponentModel.Component component = new System.ComponentModel.Component();
        private bool disposed = false;
        /// <summary>
        /// The disposed flag makes repeated calls do nothing. The component is disposed only
        /// through Dispose(), never from the finalizer.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (!disposed)
            {
                if (disposing)
                {
                    component.Dispose();
                }
                disposed = true;
            }
        }
        /// <summary>
        /// The finalizer calls Dispose(false), which only sets the flag.
        /// </summary>
        ~AllergyToolManager()
        {
            Dispose(false);
        }

        #endregion
    }
}
