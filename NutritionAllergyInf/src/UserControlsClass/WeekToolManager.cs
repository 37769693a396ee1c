/*
 * Builds the weekly menu allergy reports. Pf_WeekTotal takes the menu IDs in ListMenuID, loads
 * day, meal or dish rows from the data managers, and marks each dish with "●" when an enabled
 * allergy category or food check matches. It then hands the resulting list to an AllergySpPrint
 * form for display. The Get_ methods fill DayMenu and MealMenu, the state shared with the printing
 * side. The SetExcel methods lay those lists out as a Monday-first month calendar on the 週間献立
 * worksheet, sizing each week band to its busiest day, and they need pv_週間献立 set by
 * Sf_OpenOutputFile first.
 */
using System;
using System.Collections.Generic;
using NutritionService.BObject;
using NutritionService.Enums;
using System.Data;
using NutritionService.BLogic;
using NutritionService.Classes;
using System.Windows.Forms;
using System.Globalization;
using Excel = Microsoft.Office.Interop.Excel;
using System.Runtime.InteropServices;
using NutritionAllergyInf.Forms;

namespace NutritionAllergyInf.UserControlsClass
{
    public partial class WeekToolManager : IDisposable
    {
        #region 定数定義
        public const int ResultOk = 1;           // 正常終了
        public const int ResultNg = -1;          // エラーの場合
        public const int pc_CANCEL = 0;          // キャンセル

        // ファイル名・Sheet名
        private const string pc_週間献立 = "週間献立";
        #endregion

        #region Private変数宣言
        // Excelオブジェクト
        private Excel.Worksheet pv_週間献立;
        #endregion

        #region プロパティ
        //データリスト
        private List<OneItemWeekMenu> itemMenu = new List<OneItemWeekMenu>();
        //献立明細データ
        public List<OneItemWeekMenu> ItemMenu
        {
            // Read by SetExcelItemAllergy and passed to the print form in the dish case of
            // Pf_WeekTotal; the setter replaces the list object outright.
            get { return this.itemMenu; }
            set { this.itemMenu = value; }
        }
        //データリスト
        private List<OneMealWeekMenu> mealMenu = new List<OneMealWeekMenu>();
        //献立明細データ
        public List<OneMealWeekMenu> MealMenu
        {
            // Appended to by Get_OneMealData, one entry per dish group, and read by
            // SetExcelMealAllergy.
            get { return this.mealMenu; }
            set { this.mealMenu = value; }
        }
        //データリスト
        private List<OneDayWeekMenu> dayMenu = new List<OneDayWeekMenu>();
        //献立明細データ
        public List<OneDayWeekMenu> DayMenu
        {
            // Appended to by Get_OneDayWeekData, one entry per dish and time-zone group, and read
            // by SetExcelDayAllergy.
            get { return this.dayMenu; }
            set { this.dayMenu = value; }
        }
        // 施設CD
        private string GroupCode = NutritionService.Classes.NMService.isGroupId;

        //食種項目選択フラグ
        private bool allergyChk1 = true;
        //食種項目選択フラグ
        private bool allergyChk2 = true;
        //食種項目選択フラグ
        private bool allergyChk3 = true;
        //食種項目選択フラグ
        private bool allergyChk4 = true;
        //食種項目選択フラグ
        public bool AllergyChk1
        {
            // Flags 1 to 3 enable the ● mark for rows whose AllergyKbn is 1, 2 or 3. Flag 4
            // enables the food-level check through GetFoodChk. All four default to true.
            get { return this.allergyChk1; }
            set { this.allergyChk1 = value; }
        }
        //食種項目選択フラグ
        public bool AllergyChk2
        {
            get { return this.allergyChk2; }
            set { this.allergyChk2 = value; }
        }
        //食種項目選択フラグ
        public bool AllergyChk3
        {
            get { return this.allergyChk3; }
            set { this.allergyChk3 = value; }
        }
        //食種項目選択フラグ
        public bool AllergyChk4
        {
            get { return this.allergyChk4; }
            set { this.allergyChk4 = value; }
        }

        //廃棄済みデータ取得フラグ
        private bool scrappage = false;
        //廃棄済みデータ取得フラグ
        public bool Scrappage
        {
            get { return this.scrappage; }
            set { this.scrappage = value; }
        }
        #endregion

        /// <summary>
        /// フィールド宣言
        /// </summary>
        private List<DataSet> ds = new List<DataSet>();
        /// <summary>
        /// These working lists, along with ds, are emptied at the end of every Pf_WeekTotal call.
        /// </summary>
        private List<OneDayMenuData> listDayMenuData = new List<OneDayMenuData>();
        private List<OneMealMenuMaster> listMealMenuMaster = new List<OneMealMenuMaster>();
        private List<DataTable> dataTable = new List<DataTable>();
        private List<OneItemMenuMaster> listItemMenuMaster = new List<OneItemMenuMaster>();
        /// <summary>
        /// ja-JP culture. Pf_WeekTotal switches its calendar to the Japanese era calendar, and that
        /// change stays on this instance.
        /// </summary>
        private CultureInfo culture = new CultureInfo("ja-JP", true);
        private List<WeepPrintId> listMenuID = new List<WeepPrintId>();

        public List<WeepPrintId> ListMenuID
        {
            get { return this.listMenuID; }
            // A null assignment is replaced by an empty list, so Pf_WeekTotal can read Count
            // without a null check. An empty list makes it return false at once.
            set
            {
                this.listMenuID = value;
                if (this.listMenuID == null)
                {
                    this.listMenuID = new List<WeepPrintId>();
                }
            }
        }
        /// <summary>
        /// 帳票の印刷を行う。
        /// </summary>
        public bool Pf_WeekTotal(SearchType rSearchType, int Year, int Month)
        {
            // With no IDs there is nothing to print, so it returns false before any data access or
            // form creation. This lets the caller tell this case from a completed run.
            if (listMenuID.Count == 0)
            {
                return false;
            }

            //カルチャ設定
            culture.DateTimeFormat.Calendar = new JapaneseCalendar();

            // One print form per call. Each case fills it with its list and title, then ShowDialog
            // blocks until the user closes it.
            AllergySpPrint frmTest = new AllergySpPrint();

            // A search type not listed here shows nothing, and the method still clears the working
            // lists and returns true.
            switch (rSearchType)
            {
                #region データセットにデータを保存する。
                case SearchType.週間献立一日検索: //一日
                    {
                        Get_OneDayWeekData(listMenuID);
                        frmTest.PrExcelDayAllergy(rSearchType, dayMenu, Year, Month);
                        frmTest.TitleName = "週間献立一日 " + Year + "年" + Month + "月";
                        frmTest.ShowDialog();
                    }
                    break;

                case SearchType.週間献立一食検索: //一食
                    {
                        Get_OneMealData(listMenuID);
                        frmTest.PrExcelMealAllergy(rSearchType, mealMenu, Year, Month);
                        frmTest.TitleName = "週間献立一食 " + Year + "年" + Month + "月";
                        frmTest.ShowDialog();
                    }
                    break;

                case SearchType.週間献立一品検索: //一品
                    {
                        Get_OneItemData(listMenuID);
                        frmTest.PrExcelMealAllergy(rSearchType, itemMenu, Year, Month);
                        frmTest.TitleName = "週間献立一品 " + Year + "年" + Month + "月";
                        frmTest.ShowDialog();
                    }
                    break;
                #endregion
            }

            // Only the working lists are cleared. DayMenu, MealMenu and ItemMenu keep their
            // contents, so a second call on the same instance appends to them.
            if (ds != null)
                ds.Clear();
            if (listDayMenuData != null)
                listDayMenuData.Clear();
            if (listMealMenuMaster != null)
                listMealMenuMaster.Clear();
            if (dataTable != null)
                dataTable.Clear();
            if (listItemMenuMaster != null)
                listItemMenuMaster.Clear();

            return true;
        }

        /// <summary>
        /// 正常終了を返す。
        /// </summary>
        private int Sf_SetMenuData(SearchType rSearchType)
        {
            return ResultOk;
        }

        /// <summary>
        /// Excelアプリケーションを解放する。
        /// </summary>
        private int Sf_DisposeOutputFile(Excel.Workbook rBook)
        {
            // Releases only the COM reference to the template worksheet and leaves rBook
            // untouched. Any exception is swallowed, and ResultOk is returned in every case.
            try
            {
                // Excelオブジェクトのリソースを解放する。
                #region Excelオブジェクトのリソースを解放する。
                Marshal.ReleaseComObject(pv_週間献立);
                #endregion
            }
            catch
            {
            }

            return ResultOk;
        }

        /// <summary>
        /// 指定シートをアクティブにする。
        /// </summary>
        private void ExcelSheetActive(Excel.Worksheet rSheet)
        {
            ((Excel._Worksheet)rSheet).Activate();
        }

        /// <summary>
        /// 一日単位の週間献立データを取得し、アレルギー表示を設定する。
        /// </summary>
        private int Get_OneDayWeekData(List<WeepPrintId> oneDayMenuId)
        {
            // Concatenates the rows of every requested menu ID in list order. The grouping below
            // depends on rows of one dish and time zone arriving consecutively.
            List<OneDayWeekMenu> weekList = new List<OneDayWeekMenu>();

            //献立IDごとにデータを取得
            foreach (WeepPrintId menuId in oneDayMenuId)
            {
                foreach (OneDayWeekMenu item in OneDayMenuDataManager.GetWeekItem(GroupCode, menuId))
                {
                    weekList.Add(item);
                }
            }

            // The -1 and 0 starting values make the first row look like a change, which triggers
            // the allergy and food lookup. Because count is still 0, nothing is emitted yet.
            int beforeTimeZoonId = -1;
            int beforeItemMenuId = 0;
            string allergy = "";
            int count = 0;
            int beforeDay = 0;
            int beforeMenuId = 0;
            OneDayWeekMenu beforeMenu = new OneDayWeekMenu();
            List<KobetuAllergyData> allergyList = new List<KobetuAllergyData>();
            List<DayWeekMenuFood> foodList = new List<DayWeekMenuFood>();

            foreach (OneDayWeekMenu item in weekList)
            {
                //日付または献立が変わったらアレルギー情報・食品一覧を取得
                if (item.Day != beforeDay || item.MenuId != beforeMenuId)
                {
                    // Lookups are refreshed only when the day or menu changes, so all dishes of
                    // one day's menu share one allergy list and one food list. The list object
                    // being replaced is cleared first.
                    allergyList.Clear();
                    allergyList = KobetuAllergyDataManager.GetItemMenuAllergy(1, item.MenuId);
                    foodList = OneDayMenuDataManager.GetFoodList(GroupCode, item.MenuId);
                }

                //料理または時間帯が変わったら前の料理を登録
                if (beforeItemMenuId != item.ItemMenuId || beforeTimeZoonId != item.TimeZoonId)
                {
                    // A group is a run of consecutive rows with the same dish and time zone; a
                    // change of day alone does not end it. The object added is the group's last
                    // row, carrying the mark gathered across all its rows. Example: rows (dish 10,
                    // zone 1, kbn 0), (dish 10, zone 1, kbn 2), (dish 11, zone 1, kbn 0) with
                    // AllergyChk2 on add the second row with "●" when the third row arrives.
                    if (count > 0)
                    {
                        beforeMenu.Allergy = allergy;
                        DayMenu.Add(beforeMenu);
                        allergy = "";
                    }
                }

                // Marks are set only when the allergy-warning option is on; otherwise every
                // emitted entry gets an empty Allergy. Once "●" is set it stays until the group is
                // emitted. The food check is skipped when a category already matched or the
                // allergy list is empty.
                if (OptionService.blOption[Convert.ToInt32(OptionType.アレルギー警告機能)])
                {
                    if ((item.AllergyKbn == 1 && allergyChk1) || (item.AllergyKbn == 2 && allergyChk2) || (item.AllergyKbn == 3 && allergyChk3))
                    {
                        allergy = "●";
                    }
                    if (allergyChk4 && allergy != "●" && allergyList.Count > 0 && OneDayMenuDataManager.GetFoodChk(GroupCode, allergyList, foodList, item.ItemMenuId))
                    {
                        allergy = "●";
                    }
                }

                // Storing the current row as beforeMenu is why the emitted object is the last row
                // of its group, not the first.
                beforeItemMenuId = item.ItemMenuId;
                beforeTimeZoonId = item.TimeZoonId;
                beforeDay = item.Day;
                beforeMenuId = item.MenuId;
                beforeMenu = item;
                count++;
            }

            //最後の料理を登録
            if (count > 0)
            {
                // The final group has no following row to end it, so it is emitted here. An empty
                // input adds nothing.
                beforeMenu.Allergy = allergy;
                DayMenu.Add(beforeMenu);
            }

            return ResultOk;
        }

        /// <summary>
        /// 一食単位の週間献立データを取得し、アレルギー表示を設定する。
        /// </summary>
        private bool Get_OneMealData(List<WeepPrintId> listMealMenuMasterId)
        {
            // Same flow as the day version, except that groups end only on a change of dish; time
            // zone is not compared.
            List<OneMealWeekMenu> weekList = new List<OneMealWeekMenu>();

            //献立IDごとにデータを取得
            foreach (WeepPrintId menuId in listMealMenuMasterId)
            {
                foreach (OneMealWeekMenu item in OneMealMenuDataManager.GetWeekItem(GroupCode, menuId))
                {
                    weekList.Add(item);
                }
            }

            // beforeItemMenuId starts at 0, so the count > 0 test below keeps the first row from
            // emitting the empty starting object.
            int beforeItemMenuId = 0;
            string allergy = "";
            int count = 0;
            int beforeDay = 0;
            int beforeMenuId = 0;
            OneMealWeekMenu beforeMenu = new OneMealWeekMenu();
            List<KobetuAllergyData> allergyList = new List<KobetuAllergyData>();
            List<MealWeekMenuFood> foodList = new List<MealWeekMenuFood>();

            foreach (OneMealWeekMenu item in weekList)
            {
                //日付または献立が変わったらアレルギー情報・食品一覧を取得
                if (item.Day != beforeDay || item.MenuId != beforeMenuId)
                {
                    allergyList.Clear();
                    // Passes 2 here where the day version passes 1.
                    allergyList = KobetuAllergyDataManager.GetItemMenuAllergy(2, item.MenuId);
                    foodList = OneMealMenuDataManager.GetFoodList(GroupCode, item.MenuId);
                }

                //料理が変わったら前の料理を登録
                if (beforeItemMenuId != item.ItemMenuId && count > 0)
                {
                    // Emits the previous dish with its accumulated mark and restarts the mark for
                    // the new dish.
                    beforeMenu.Allergy = allergy;
                    MealMenu.Add(beforeMenu);
                    allergy = "";
                }

                if (OptionService.blOption[Convert.ToInt32(OptionType.アレルギー警告機能)])
                {
                    if ((item.AllergyKbn == 1 && allergyChk1) || (item.AllergyKbn == 2 && allergyChk2) || (item.AllergyKbn == 3 && allergyChk3))
                    {
                        allergy = "●";
                    }
                    if (allergyChk4 && allergy != "●" && allergyList.Count > 0 && OneMealMenuDataManager.GetFoodChk(GroupCode, allergyList, foodList, item.ItemMenuId))
                    {
                        allergy = "●";
                    }
                }

                beforeItemMenuId = item.ItemMenuId;
                beforeDay = item.Day;
                beforeMenuId = item.MenuId;
                beforeMenu = item;
                count++;
            }

            //最後の料理を登録
            if (count > 0)
            {
                beforeMenu.Allergy = allergy;
                MealMenu.Add(beforeMenu);
            }

            return true;
        }

        /// <summary>
        /// 一品単位の週間献立データを取得する。
        /// </summary>
        private bool Get_OneItemData(List<WeepPrintId> listItemMenuMasterId)
        {
            // Queries OneItemMenuMasterManager once per menu ID, passing the Id property rather
            // than the whole WeepPrintId.
            foreach (WeepPrintId menuId in listItemMenuMasterId)
            {
                OneItemMenuMasterManager.GetWeekItem(GroupCode, menuId.Id);
            }

            return true;
        }

        /// <summary>
        /// Excel帳票ファイルをオープンする。
        /// </summary>
        private int Sf_OpenOutputFile(Excel.Workbook rBook)
        {
            //テンプレートシートを取得する。
            pv_週間献立 = (Excel.Worksheet)rBook.Worksheets[pc_週間献立];

            // The sheet is looked up by name in rBook.Worksheets. The reference stored in pv_週間献立
            // is what every SetExcel method and Sf_DisposeOutputFile work on.
            return ResultOk;
        }

        /// <summary>
        /// Draws DayMenu as a calendar. Each week is a band of one date row followed by four
        /// sections, one per time zone, and each section is as tall as the most dishes any day of
        /// that week has in it. DayMenu must be ordered by day and then time zone, with TimeZoonId
        /// from 1 to 4, since it indexes the second array dimension.
        /// </summary>
        private void SetExcelDayAllergy(SearchType rSearchType, int Year, int Month)
        {
            int cnt = 0;
            int row = 0;
            int StartRow = 0;
            int StartCol = 0;
            int LastRow = 0;
            int AddIndex = -1;
            int AddType = -1;    //朝昼夜の別

            // Indexed by week band (0 to 5, as GetrCelPosition returns) and by time zone minus
            // one. Defaults are 4 rows for the first three zones and 2 for the fourth, and the
            // values only grow.
            int[,] AddRowCount = new int[6, 4];  //朝昼夜別に最大行数分を保持しておく。

            for (int i = 0; i < 6; i++)
            {
                AddRowCount[i, 0] = 4;
                AddRowCount[i, 1] = 4;
                AddRowCount[i, 2] = 4;
                AddRowCount[i, 3] = 2;
            }
            //抽出月の日数取得
            int YearMonthDay;
            YearMonthDay = DateTime.DaysInMonth(Year,Month);
            //抽出月の一日取得
            DateTime _WeekTime = new DateTime(Year, Month,1);
            //抽出月一日の曜日取得
            int WeekDay;
            // Monday is 1 and Sunday is 7, so WeekDay is the calendar column of the 1st.
            WeekDay=int.Parse(_WeekTime.DayOfWeek.ToString("d"));
            //日曜日は7日とする。
            if (WeekDay==0)
            {
                WeekDay =7;
            }

            // 最大行数取得
            int MaxGyo = 0;
            int cntWeek = 0;
            foreach (OneDayWeekMenu maxrow in DayMenu)
            {
                //日付または時間帯が変わったら
                if ((AddIndex != maxrow.Day) || (AddType != maxrow.TimeZoonId))
                {
                    //初回は現在の日付の位置を取得する
                    if (cntWeek == 0)
                    {
                        // StartRow is the week band of the day whose run just ended (AddIndex).
                        // Only on the very first row is the current day used instead. The run
                        // length in MaxGyo is then applied to that band and to the previous time
                        // zone.
                        GetrCelPosition(maxrow.Day, Year, Month, ref StartRow, ref StartCol);
                    }
                    else
                    {
                        GetrCelPosition(AddIndex, Year, Month, ref StartRow, ref StartCol);
                    }
                    //設定対象日の行数
                    //各筒所別の最大行数を取得しておく。
                    if (AddType> 0)
                    {
                        // AddType is -1 before the first row, so the first change only records
                        // position and applies nothing.
                        if (AddRowCount[StartRow,AddType-1] < MaxGyo) { AddRowCount[StartRow, AddType - 1] = MaxGyo; }
                        MaxGyo = 0;
                    }
                }
                AddIndex = maxrow.Day;
                AddType = maxrow.TimeZoonId;
                MaxGyo++;
                cntWeek++;
            }

            //最後の献立分の最大行数を取得
            if (AddType > 0)
            {
                // The last run has no following change to apply it, so it is applied here, using
                // the band found at the last change.
                if (AddRowCount[StartRow, AddType - 1] < MaxGyo) { AddRowCount[StartRow, AddType - 1] = MaxGyo; }
                MaxGyo = 0;
            }

            int excelWeek;
            // Counts the week bands: the first band holds 7 - WeekDay + 1 days and the rest are
            // rounded up in sevens. Example: a 31-day month starting Wednesday (WeekDay 3) has 5
            // days in week one, then (26 + 6) / 7 = 4 more weeks, giving 5.
            excelWeek = (YearMonthDay - (7 - WeekDay + 1) + 6) / 7 + 1;

            //最終行を取得
            LastRow = 1;
            for (int i = 0; i < excelWeek; i++)
            {
                // Each band adds its four section heights plus one date row. With default heights
                // a band is 15 rows, so five weeks end at 1 + 75 = 76.
                LastRow = LastRow + AddRowCount[i, 0] + AddRowCount[i, 1] + AddRowCount[i, 2] + AddRowCount[i, 3] + 1;
            }

            // Left edges of columns 1 to 15 form the vertical grid, running one row past LastRow.
            for (int i = 1; i <= 15; i++)
            SetBorderLines(pv_週間献立, 1, LastRow+1, i, i,(int)Excel.XlLineStyle.xlContinuous,(int)Excel.XlBorderWeight.xlThin,(int)Excel.XlBordersIndex.xlEdgeLeft);

            //内部格子線の設定
            int Gyo = 1;
            // Gyo walks band by band: it skips the date row, then draws a dotted bottom line after
            // each of the first three sections. The fourth section reaches the next date row
            // without one.
            for (int j = 0; j < excelWeek; j++)
            {
                Gyo = Gyo + 1;
                for (int i = 0; i <= 2; i++)
                {
                    Gyo = Gyo + AddRowCount[j, i];
                    SetBorderLines(pv_週間献立, Gyo, Gyo, 1, 14, (int)Excel.XlLineStyle.xlDot, (int)Excel.XlBorderWeight.xlThin, (int)Excel.XlBordersIndex.xlEdgeBottom);
                }
                Gyo = Gyo + AddRowCount[j, 3];
            }
            SetBorderLines(pv_週間献立, LastRow+1, LastRow+1, 1, 14, (int)Excel.XlLineStyle.xlContinuous, (int)Excel.XlBorderWeight.xlThin, (int)Excel.XlBordersIndex.xlEdgeBottom);

            //カレンダーの１行目を設定
            StartRow = 2;

            // Row 2 holds the first week's dates in odd columns 1, 3, ..., 13, one pair of columns
            // per weekday. Blanks cover the days before the 1st.
            for (int i = 1; i <= 7; i++)
            {
                pv_週間献立.Cells[2, i * 2 - 1] = "";
            }

            cnt = 1;
            for (int i = WeekDay; i <= 7; i++)
            {
                pv_週間献立.Cells[2, i * 2 - 1] = cnt;
                cnt++;
            }
            //２行目以降の行に記入
            for (int j = 1; j < excelWeek; j++)
            {
                ((Excel.Range)pv_週間献立.Range[DBService.setExcel(StartRow, 1) + ":" + DBService.setExcel(StartRow, 14), System.Type.Missing]).Copy(System.Type.Missing);
                // StartCol is reused as a sheet row here: the date row of band j comes after row 1
                // and all earlier bands with their date rows. With default heights band 1 starts
                // at 1 + 15 + 1 = 17. Row 2 is pasted there so the formatting matches, then the
                // dates are overwritten.
                StartCol = 1;
                for (int i = 0; i < j; i++)
                {
                    StartCol = StartCol + AddRowCount[i,0]+ AddRowCount[i, 1] + AddRowCount[i, 2] + AddRowCount[i, 3] + 1;
                }
                StartCol = StartCol + 1;
                ((Excel.Range)pv_週間献立.Range[DBService.setExcel(StartCol, 1) + ":" + DBService.setExcel(StartCol, 14), System.Type.Missing]).PasteSpecial(Excel.XlPasteType.xlPasteAll, Excel.XlPasteSpecialOperation.xlPasteSpecialOperationNone, false, false);

                for (int i = 1; i <= 7; i++)
                {
                    // cnt continues from the first week, and cells past the month's last day are
                    // blanked.
                    if (cnt <= YearMonthDay)
                    {
                        pv_週間献立.Cells[StartCol, i * 2 - 1] = cnt;
                        cnt++;
                    }
                    else
                    {
                        pv_週間献立.Cells[StartCol, i * 2 - 1] = "";
                    }
                }
            }
            //各行に印刷
            AddIndex = -1;
            // The second pass writes entries. Row starts at 3, the first section row of band 0,
            // plus the full height of each earlier band.
            AddType = -1;
            foreach (OneDayWeekMenu aega in DayMenu)
            {
                //日付が変わったら
                if (AddIndex != aega.Day)
                {
                    //行位置初期化
                    row = 3;
                    // Resetting AddType to 0 on a new day means time zone 1 keeps this base row,
                    // while a higher zone triggers the offset below.
                    AddType = 0;
                    GetrCelPosition(aega.Day, Year, Month, ref StartRow, ref StartCol);

                    for (int i = 0; i < StartRow; i++)
                    {
                        row = row +(AddRowCount[i,0]+ AddRowCount[i, 1] + AddRowCount[i, 2] + AddRowCount[i, 3]) + 1;
                    }
                }
                // For zones above 1 the row is rebuilt from the band base plus the heights of the
                // earlier sections in that band. Each zone therefore starts at its own section
                // even when the previous zone used fewer rows.
                if ((AddType != aega.TimeZoonId) && (aega.TimeZoonId>1))
                {
                    //行位置初期化
                    row = 3;
                    for (int i = 0; i < StartRow; i++)
                    {
                        row = row + (AddRowCount[i, 0] + AddRowCount[i, 1] + AddRowCount[i, 2] + AddRowCount[i, 3]) + 1;
                    }
                    for (int i = 1; i < aega.TimeZoonId; i++)
                    {
                        row = row + AddRowCount[StartRow,i - 1];
                    }
                }

                // Weekday column c maps to sheet column 2c+1 for the mark and 2c+2 for the name,
                // the same pair whose first cell holds the date in the date row.
                pv_週間献立.Cells[row, StartCol * 2 + 1] = aega.Allergy;
                pv_週間献立.Cells[row, StartCol * 2 + 2] = aega.MenuName;
                AddIndex = aega.Day;
                AddType = aega.TimeZoonId;
                row++;
            }

            // 選択セルを移動する。
            ((Excel.Range)pv_週間献立.Range[DBService.setExcel(1, 1) + ":" + DBService.setExcel(1, 1), System.Type.Missing]).Activate();
        }

        /// <summary>
        /// 該当年月の曜日位置を取得
        /// </summary>
        /// <param name="day">日</param>
        /// <param name="Year">年</param>
        /// <param name="Month">月</param>
        /// <param name="row">週の位置</param>
        /// <param name="col">曜日の位置</param>
        private void GetrCelPosition(int day, int Year,int Month,ref int row, ref int col)
        {
            //当月の１日の曜日を取得
            DateTime _WeekTime = new DateTime(Year, Month, 1);
            int WeekDay = int.Parse(_WeekTime.DayOfWeek.ToString("d"));
            //日曜日は6日とする。
            if (WeekDay == 0)
            {
                WeekDay = 6;
            }
            else
            {
                WeekDay = WeekDay-1;
            }

            // DayOfWeek is shifted to a Monday-first offset (Monday 0, Sunday 6) before counting.
            // Example: a month starting Wednesday has offset 2, so day 1 gives column 2, row 0,
            // and day 6 gives (6+2-1) = 7, column 0, row 1, the Monday of the second week.
            col = (day + WeekDay - 1) % 7;
            row = (day + WeekDay - 1) / 7;
        }

        /// <summary>
        /// Same calendar layout as the day version, but each week band has a single section sized
        /// to the most entries any day of that week has, minimum 4. MealMenu must be grouped by
        /// day.
        /// </summary>
        private void SetExcelMealAllergy(SearchType rSearchType, int Year, int Month)
        {
            int cnt = 0;
            int row = 0;
            int StartRow = 0;
            int StartCol = 0;
            int LastRow = 0;
            int AddIndex = -1;

            int[] AddRowCount = new int[6];  //週ごとに最大行数分を保持しておく。

            for (int i = 0; i < 6; i++)
            {
                AddRowCount[i] = 4;
            }
            //抽出月の日数取得
            int YearMonthDay;
            YearMonthDay = DateTime.DaysInMonth(Year, Month);
            //抽出月の一日取得
            DateTime _WeekTime = new DateTime(Year, Month, 1);
            //抽出月一日の曜日取得
            int WeekDay;
            WeekDay = int.Parse(_WeekTime.DayOfWeek.ToString("d"));
            //日曜日は7日とする。
            if (WeekDay == 0)
            {
                WeekDay = 7;
            }

            // 最大行数取得
            int MaxGyo = 0;
            int cntWeek = 0;
            foreach (OneMealWeekMenu maxrow in MealMenu)
            {
                //日付が変わったら
                if (AddIndex != maxrow.Day)
                {
                    //初回は現在の日付の位置を取得する
                    if (cntWeek == 0)
                    {
                        GetrCelPosition(maxrow.Day, Year, Month, ref StartRow, ref StartCol);
                    }
                    else
                    {
                        GetrCelPosition(AddIndex, Year, Month, ref StartRow, ref StartCol);
                    }
                    //設定対象日の行数
                    if (AddRowCount[StartRow] < MaxGyo) { AddRowCount[StartRow] = MaxGyo;}

                    // There is no first-row guard here: on the first row MaxGyo is 0, so the
                    // comparison changes nothing.
                    MaxGyo = 0;
                }
                AddIndex = maxrow.Day;
                MaxGyo++;
                cntWeek++;
            }

            //最後のデータに対応する最大行数を取得
            GetrCelPosition(AddIndex, Year, Month, ref StartRow, ref StartCol);
            // The last day's run is applied after the loop, with its band taken from AddIndex, the
            // last day seen.
            if (AddRowCount[StartRow] < MaxGyo) { AddRowCount[StartRow] = MaxGyo; }

            int excelWeek;
            excelWeek = (YearMonthDay - (7 - WeekDay + 1) + 6) / 7 + 1;


            //最終行を取得
            LastRow = 1;
            for (int i = 0; i < excelWeek; i++)
            {
                // A band is its one section plus a date row, so default heights give 5 rows per
                // week.
                LastRow = LastRow + AddRowCount[i ] + 1;
            }

            for (int i = 1; i <= 15; i++)
            {
                // Here the vertical lines and the bottom border stop at LastRow, where the day
                // version runs one row further.
                SetBorderLines(pv_週間献立, 1, LastRow , i, i, (int)Excel.XlLineStyle.xlContinuous, (int)Excel.XlBorderWeight.xlThin, (int)Excel.XlBordersIndex.xlEdgeLeft);
            }

            SetBorderLines(pv_週間献立, LastRow, LastRow, 1, 14, (int)Excel.XlLineStyle.xlContinuous, (int)Excel.XlBorderWeight.xlThin, (int)Excel.XlBordersIndex.xlEdgeBottom);

            //カレンダーの１行目を設定
            StartRow = 2;

            for (int i = 1; i <= 7; i++)
            {
                pv_週間献立.Cells[2, i * 2 - 1] = "";
            }

            cnt = 1;
            for (int i = WeekDay; i <= 7; i++)
            {
                pv_週間献立.Cells[2, i * 2 - 1] = cnt;
                cnt++;
            }
            //２行目以降の行に記入
            for (int j = 1; j < excelWeek; j++)
            {
                ((Excel.Range)pv_週間献立.Range[DBService.setExcel(StartRow, 1) + ":" + DBService.setExcel(StartRow, 14), System.Type.Missing]).Copy(System.Type.Missing);
                StartCol = 1;
                for (int i = 0; i < j; i++)
                {
                    // Same row arithmetic as the day version with one section per band. With
                    // default heights band 1's date row is 1 + 5 + 1 = 7.
                    StartCol = StartCol + AddRowCount[i] + 1;
                }
                StartCol = StartCol + 1;
                ((Excel.Range)pv_週間献立.Range[DBService.setExcel(StartCol, 1) + ":" + DBService.setExcel(StartCol, 14), System.Type.Missing]).PasteSpecial(Excel.XlPasteType.xlPasteAll, Excel.XlPasteSpecialOperation.xlPasteSpecialOperationNone, false, false);

                for (int i = 1; i <= 7; i++)
                {
                    if (cnt <= YearMonthDay)
                    {
                        pv_週間献立.Cells[StartCol, i * 2 - 1] = cnt;
                        cnt++;
                    }
                    else
                    {
                        pv_週間献立.Cells[StartCol, i*2 - 1] = "";
                    }
                }
            }
            //各行に印刷
            AddIndex = -1;
            foreach (OneMealWeekMenu aega in MealMenu)
            {
                //日付が変わったら
                if (AddIndex != aega.Day)
                {
                    //行位置初期化
                    row = 3;
                    GetrCelPosition(aega.Day, Year, Month, ref StartRow, ref StartCol);

                    for (int i = 0; i < StartRow; i++)
                    {
                        // The base row of the entry's band is 3 plus the height and date row of
                        // each earlier band.
                        row = row + (AddRowCount[i ] + 1);
                    }
                }

                // The stored mark is written whatever the option says, because Get_OneMealData
                // already leaves it empty when the allergy-warning option is off.
                pv_週間献立.Cells[row, StartCol * 2 + 1] = aega.Allergy;
                pv_週間献立.Cells[row, StartCol * 2 + 2] = aega.MenuName;

               AddIndex = aega.Day;
               row++;
            }
        }

        /// <summary>
        /// Same layout and row arithmetic as SetExcelMealAllergy, applied to ItemMenu.
        /// </summary>
        private void SetExcelItemAllergy(SearchType rSearchType, int Year, int Month)
        {
            int cnt = 0;
            int row = 0;
            int StartRow = 0;
            int StartCol = 0;
            int LastRow = 0;
            int AddIndex = -1;

            int[] AddRowCount = new int[6];  //週ごとに最大行数分を保持しておく。

            for (int i = 0; i < 6; i++)
            {
                AddRowCount[i] = 4;
            }
            //抽出月の日数取得
            int YearMonthDay;
            YearMonthDay = DateTime.DaysInMonth(Year, Month);
            //抽出月の一日取得
            DateTime _WeekTime = new DateTime(Year, Month, 1);
            //抽出月一日の曜日取得
            int WeekDay;
            WeekDay = int.Parse(_WeekTime.DayOfWeek.ToString("d"));
            //日曜日は7日とする。
            if (WeekDay == 0)
            {
                WeekDay = 7;
            }

            // 最大行数取得
            int MaxGyo = 0;
            int cntWeek = 0;
            foreach (OneItemWeekMenu maxrow in ItemMenu)
            {
                //日付が変わったら
                if (AddIndex != maxrow.Day)
                {
                    //初回は現在の日付の位置を取得する
                    if (cntWeek == 0)
                    {
                        GetrCelPosition(maxrow.Day, Year, Month, ref StartRow, ref StartCol);
                    }
                    else
                    {
                        GetrCelPosition(AddIndex, Year, Month, ref StartRow, ref StartCol);
                    }
                    //設定対象日の行数
                    if (AddRowCount[StartRow] < MaxGyo) { AddRowCount[StartRow] = MaxGyo; }

                    MaxGyo = 0;
                }
                AddIndex = maxrow.Day;
                MaxGyo++;
                cntWeek++;
            }

            //最後のデータに対応する最大行数を取得
            GetrCelPosition(AddIndex, Year, Month, ref StartRow, ref StartCol);
            if (AddRowCount[StartRow] < MaxGyo) { AddRowCount[StartRow] = MaxGyo; }

            int excelWeek;
            excelWeek = (YearMonthDay - (7 - WeekDay + 1) + 6) / 7 + 1;


            //最終行を取得
            LastRow = 1;
            for (int i = 0; i < excelWeek; i++)
            {
                LastRow = LastRow + AddRowCount[i] + 1;
            }

            for (int i = 1; i <= 15; i++)
            {
                SetBorderLines(pv_週間献立, 1, LastRow, i, i, (int)Excel.XlLineStyle.xlContinuous, (int)Excel.XlBorderWeight.xlThin, (int)Excel.XlBordersIndex.xlEdgeLeft);
            }

            SetBorderLines(pv_週間献立, LastRow, LastRow, 1, 14, (int)Excel.XlLineStyle.xlContinuous, (int)Excel.XlBorderWeight.xlThin, (int)Excel.XlBordersIndex.xlEdgeBottom);

            //カレンダーの１行目を設定
            StartRow = 2;

            for (int i = 1; i <= 7; i++)
            {
                pv_週間献立.Cells[2, i * 2 - 1] = "";
            }

            cnt = 1;
            for (int i = WeekDay; i <= 7; i++)
            {
                pv_週間献立.Cells[2, i * 2 - 1] = cnt;
                cnt++;
            }
            //２行目以降の行に記入
            for (int j = 1; j < excelWeek; j++)
            {
                ((Excel.Range)pv_週間献立.Range[DBService.setExcel(StartRow, 1) + ":" + DBService.setExcel(StartRow, 14), System.Type.Missing]).Copy(System.Type.Missing);
                StartCol = 1;
                for (int i = 0; i < j; i++)
                {
                    StartCol = StartCol + AddRowCount[i] + 1;
                }
                StartCol = StartCol + 1;
                ((Excel.Range)pv_週間献立.Range[DBService.setExcel(StartCol, 1) + ":" + DBService.setExcel(StartCol, 14), System.Type.Missing]).PasteSpecial(Excel.XlPasteType.xlPasteAll, Excel.XlPasteSpecialOperation.xlPasteSpecialOperationNone, false, false);

                for (int i = 1; i <= 7; i++)
                {
                    if (cnt <= YearMonthDay)
                    {
                        pv_週間献立.Cells[StartCol, i * 2 - 1] = cnt;
                        cnt++;
                    }
                    else
                    {
                        pv_週間献立.Cells[StartCol, i * 2 - 1] = "";
                    }
                }
            }
            //各行に印刷
            AddIndex = -1;
            foreach (OneItemWeekMenu aega in ItemMenu)
            {
                //日付が変わったら
                if (AddIndex != aega.Day)
                {
                    //行位置初期化
                    row = 3;
                    GetrCelPosition(aega.Day, Year, Month, ref StartRow, ref StartCol);

                    for (int i = 0; i < StartRow; i++)
                    {
                        row = row + (AddRowCount[i] + 1);
                    }
                }

                // Here the allergy-warning option is checked at write time: the mark is written
                // only when it is on, and blanked otherwise.
                if (OptionService.blOption[Convert.ToInt32(OptionType.アレルギー警告機能)])
                {
                    pv_週間献立.Cells[row, StartCol * 2 + 1] = aega.Allergy;
                }
                else
                {
                    pv_週間献立.Cells[row, StartCol * 2 + 1] = "";
                }
                pv_週間献立.Cells[row, StartCol * 2 + 2] = aega.MenuName;

                AddIndex = aega.Day;
                row++;
            }
        }

        #region Excel Util Methods
        #region ExcelセルのStartCel:EndCelから、Excelセルの文字列表現を求める
        /// <summary>
        /// ExcelセルのStartCel:EndCelから、Excelセルの文字列表現を求める
        /// </summary>
        /// <param name="StartCel">開始列インデックス</param>
        /// <param name="EndCel">終了列インデックス</param>
        /// <returns>Excel表現セル文字列 (A:B など)</returns>
        private string GetCelName(int StartCel, int EndCel)
        {
            return GetColumnName(StartCel) + ":" + GetColumnName(EndCel);
        }
        #endregion

        #region Excel列マッピング処理
        /// <summary>
        /// 列マッピング処理
        /// </summary>
        /// <param name="index">列インデックス</param>
        /// <returns>列のExcel表記法</returns>
        private string GetColumnName(int index)
        {
            string Result = "";
            do
            {
                // Turns a zero-based index into letters in bijective base 26. The rightmost letter
                // is index % 26, and subtracting one after dividing makes 26 become "AA". Trace
                // 27: 'B' and index 0, then 'A' and index -1, giving "AB".
                Result = System.Convert.ToChar(index % 26 + 65) + Result;
                index = index / 26 - 1;
            } while (index != -1);

            return Result;
        }

        /// <summary>
        /// Disposed by Dispose(true). The worksheet COM reference is released separately through
        /// Sf_DisposeOutputFile.
        /// </summary>
        private System.ComponentModel.Component component = new System.ComponentModel.Component();

        private bool disposed = false;
        #endregion
        #endregion

        public void Dispose()
        {
            Dispose(true);
            // After a full dispose, suppressing finalization stops the finalizer from running
            // Dispose(false) again.
            GC.SuppressFinalize(this);
        }
        private void Dispose(bool disposing)
        {
            if (!disposed)
            {
                // Managed members are disposed only on the explicit path; when called from the
                // finalizer they may already have been collected.
                if (disposing)
                {
                    component.Dispose();
                }
            }
            // The flag is set on both paths, so later calls do nothing.
            disposed = true;
        }
        ~WeekToolManager()
        {
            Dispose(false);
        }
    }
}
