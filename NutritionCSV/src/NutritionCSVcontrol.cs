/*
 * Imports CSV files into the nutrition database and exports menus, food kinds and standard units
 * back to CSV. The file-select button validates a path into txtInputFile. The import button parses
 * that file with CSVParser.ToArr and branches on the first header cell: food kinds, standard
 * units, personal records (passed to a subscriber through an event), or menus. For menus, the user
 * picks entries in InportDaySelect, the matching rows are copied out, and Regist_Day_Meal_Item is
 * called repeatedly, saving one menu per call. The export buttons are told apart by their Text,
 * and each button handler does nothing unless the part-time nutrient-management option is on; the
 * dialogs, the overwrite answer, the search filters and the last output folder are kept in fields
 * between calls.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Windows.Forms;
using NutritionService;
using NutritionService.Classes;
using NutritionService.Enums;
using NutritionService.Forms;
using NutritionService.BObject;
using NutritionService.BLogic;
using NutritionSearchForm;
using NutritionControls.UserControlClasses;
using NutritionCSV.Forms;

namespace NutritionCSV
{
    public partial class NutritionCSVcontrol : UserControl
    {
        #region イベント定義 個人記録書
        /// <summary>
        /// Raised with no arguments by btnPersonalRecord_Click, so the subscriber must produce the
        /// personal-record file itself.
        /// </summary>
        public delegate void OutputPersonalRecordHandler();
        /// <summary>
        /// Receives the parsed header row and the data rows (row by column) of a personal-record
        /// CSV; returning false makes the import stop before the settings-changed flag and the
        /// completion message.
        /// </summary>
        public delegate bool InputPersonalRecordHandler(string[] key, string[,] Value);
        #endregion

        #region イベント
        /// <summary>
        /// Checked for null before raising, so with no subscriber the personal-record button
        /// silently does nothing after the option check.
        /// </summary>
        public event OutputPersonalRecordHandler outputPersonalRecordClicked;
        /// <summary>
        /// If nothing is subscribed, a file whose first header is 指導日付 passes through the import
        /// without being handled and still ends with the completion message.
        /// </summary>
        public event InputPersonalRecordHandler inputPersonalRecordClicked;
        #endregion

        #region メンバー変数
        /// <summary>
        /// Created on first export by either output handler and then kept; each click overwrites
        /// its FileName, so only the first creation's settings (desktop folder, filter, title)
        /// persist, plus the InitialDirectory set from PhathName.
        /// </summary>
        private SaveFileDialog sfd;
        /// <summary>
        /// Created on the first file selection with the application's Backup folder as start
        /// directory; RestoreDirectory is set so browsing does not change the process working
        /// directory.
        /// </summary>
        private OpenFileDialog ofd;
        /// <summary>
        /// Reloaded from FoodKindMasterManager at the start of each menu import;
        /// Regist_Day_Meal_Item reads it only to show a food-kind name in the one-day overwrite
        /// prompt.
        /// </summary>
        private List<FoodKindMaster> FoodKindList = new List<FoodKindMaster>();
        /// <summary>
        /// Holds the answer of the InportPresenceCheck overwrite prompt across calls of
        /// Regist_Day_Meal_Item. The prompt is shown only while it is 0 or 1, and an existing menu
        /// is overwritten only when it is 1 or 2; so 1 overwrites and keeps asking, 2 overwrites
        /// every later duplicate silently, and any other value skips every later duplicate
        /// silently. It is reset to 0 when an import starts and when a call runs out of rows.
        /// </summary>
        private int InportKbn;
        #endregion
        #region 一日献立
        /// <summary>
        /// Search filter for one-day and one-meal exports; it starts at today and is replaced by
        /// the dialog's values only when that dialog returns at least one menu, so the next export
        /// reopens with the previous filter.
        /// </summary>
        private DateTime DayDateFrom = DateTime.Today;
        /// <summary>
        /// DateTime.MaxValue leaves the upper end of the first search open.
        /// </summary>
        private DateTime DayDateTo = DateTime.MaxValue;
        /// <summary>
        /// Food-kind index handed to and read back from the StatisticsSearch dialog; both day and
        /// meal exports share it.
        /// </summary>
        private int DayfoodKindIdx = 0;
        /// <summary>
        /// Null until the first successful day or meal search supplies a name filter.
        /// </summary>
        private string DayMenuName;
        #endregion
        #region 旧Optiovn用コントロールのデータを引き継ぐ
        /// <summary>
        /// Folder of the last file saved by a menu export; while empty the save dialog keeps its
        /// own start folder.
        /// </summary>
        private string PhathName = "";
        #endregion

        #region メンバー メソッド
        /// <summary>
        /// Shows the personal-record group when that option is on; the Load handler hides and
        /// disables it when the option is off, so the group's state follows the option both ways.
        /// </summary>
        public NutritionCSVcontrol()
        {
            InitializeComponent();
            if ((OptionService.blOption[(int)OptionType.OP_INDIVISUALRECORD]))
            {
                grpPersonal.Visible = true;
            }
        }

        #region クラス メソッド

        /// <summary>
        /// Field initializers run before the constructor body, so the group id is read once from
        /// NMService.isGroupId when the control is created and is not refreshed afterwards.
        /// </summary>
        private string GroupCode = NMService.isGroupId;
        /// <summary>
        /// Lets the user pick a CSV file and writes its path into txtInputFile only after the file
        /// could actually be opened.
        /// </summary>
        private void btnSelectInputFile_Click(object sender, EventArgs e)
        {
            // Every button handler starts with this same option gate and shows message I3032
            // instead of acting.
            if (!OptionService.blOption[(int)OptionType.OP_NUTRIENT_MANAGEMENT_PART_TIME])
            {
                DisplayMessage.ShowDialogMessage("I3032", MessageType.INFORMATION);
                return;
            }
            if (ofd == null)
            {
                // Configured only once; later clicks reuse the dialog so its last selected file
                // name stays as the default.
                ofd = new OpenFileDialog();
                ofd.FileName = "";
                ofd.InitialDirectory = PathService.AppRoot() + "Backup";
                ofd.Filter = "CSVファイル(*.csv)|*.csv";
                ofd.FilterIndex = 1;
                ofd.Title = "開くファイルを選択してください";
                ofd.RestoreDirectory = true;
            }
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                Stream myStream = null;
                try
                {
                    // Opening the stream is the readability test: a locked or unreadable file
                    // shows E1002 and leaves the text box unchanged.
                    myStream = ofd.OpenFile();
                }
                catch
                {
                    DisplayMessage.ShowDialogMessage("E1002", MessageType.INFORMATION); return;
                }
                // The path is stored only when OpenFile returned a stream.
                if (myStream != null)
                {
                    txtInputFile.Text = ofd.FileName;
                }
            }
        }
        /// <summary>
        /// Runs the import for the file named in txtInputFile; the path can also be typed, which is
        /// why existence is checked again here.
        /// </summary>
        private void btnExecuteInput_Click(object sender, EventArgs e)
        {
            if (!OptionService.blOption[(int)OptionType.OP_NUTRIENT_MANAGEMENT_PART_TIME])
            {
                DisplayMessage.ShowDialogMessage("I3032", MessageType.INFORMATION);
                return;
            }
            // An empty path gives warning I3035 before any file access.
            if (txtInputFile.Text == "")
            {
                DisplayMessage.ShowDialogMessage("I3035", MessageType.WARN);
                return;
            }
            // Clearing the saved overwrite answer makes the first existing menu of this import ask
            // again. inportId is the row cursor that Regist_Day_Meal_Item advances by reference
            // across its calls.
            InportKbn = 0;
            int inportId = 0;
            var fileInfo = new System.IO.FileInfo(txtInputFile.Text);
            // A missing file gives warning I3079 and nothing is parsed.
            if (!fileInfo.Exists)
            {
                DisplayMessage.ShowDialogMessage("I3079", MessageType.WARN);
                return;
            }
            string[] Key = null;
            string[,] Value = null;
            // Copies the group id captured at construction; all menu and standard-unit writes of
            // this import use it.
            string pGroupCode = GroupCode;

            bool rEOF = false;
            FoodKindList.Clear();
            // Replaces the list with a fresh one from the master table so overwrite prompts show
            // current food-kind names.
            FoodKindList = FoodKindMasterManager.GetList();
            Cursor OldCursor = Cursor.Current;
            // The wait cursor is set before parsing; the success path and the menu-failure path
            // restore the saved cursor.
            Cursor.Current = Cursors.WaitCursor;
            // Fills Key with the header cells and Value with a rows-by-columns grid of data cells;
            // Key[0] works as the file-type tag and, for menu files, Key[1] tells the menu kind.
            CSVParser.ToArr(txtInputFile.Text, ref Key, ref Value);
            #region 食種情報をインポート時の対応
            // Food-kind files are imported by Regist_FoodKind, which parses the same file again; a
            // non-zero result (an existing kind name) ends the import without the completion
            // message.
            if (Key[0] == "FoodKind")
            {
                if (Regist_FoodKind() != 0)
                {
                    return;
                }
            }
            #endregion
            #region 目安分量情報をインポート時の対応
            else if (Key[0] == "FoodStandardUnit")
            {
                // Standard-unit files are imported against the captured group code; the method
                // shown returns 0 in all cases, so this branch always continues to the completion
                // message.
                if (Regist_FoodStandardUnit(pGroupCode) != 0)
                {

                    return;
                }
            }
            #endregion
            #region 個人記録情報をインポート時の対応
            else if (Key[0] == "指導日付")
            {
                // A personal-record file is passed on unchanged; the subscriber decides whether
                // the import counts as done.
                if (inputPersonalRecordClicked != null && !inputPersonalRecordClicked(Key, Value))
                {
                    return;
                }
            }
            #endregion

            #region 献立情報をインポート時の対応
            else
            {
                // Kojin receives the number of menus the user chose in the selection dialog; Kinmu
                // holds the menu kind derived from the second header.
                int Kojin = 0;
                int Kinmu = 0;
                // An item file can have either a name or a date header in column 1; when none of
                // the three headers matches, Kinmu stays 0.
                if (Key[1] == "一品献立名" || Key[1] == "一品年月日")
                {
                    Kinmu = (int)enum_MenuKind.OneItem;
                }
                else if (Key[1] == "一食年月日")
                {
                    Kinmu = (int)enum_MenuKind.OneMeal;
                }
                else if (Key[1] == "一日年月日")
                {
                    Kinmu = (int)enum_MenuKind.OneDay;
                }
                List<CsvInport> ListMenu = null;
                // Builds one selectable entry per run of consecutive rows sharing date, kind and
                // name (columns 1, 2 and 3).
                ListMenu = SetInportData(Value, Kinmu);
                InportDaySelect InportSelect = new InportDaySelect();
                InportSelect.CsvfileName = txtInputFile.Text;
                InportSelect.InportMenuData = ListMenu;
                InportSelect.MenuKind = Kinmu;
                // Modal dialog; its InportMenuData comes back with SelectKbn flags set and
                // InportCount holds how many were chosen.
                InportSelect.ShowDialog();
                ListMenu = InportSelect.InportMenuData;
                Kojin = InportSelect.InportCount;
                InportSelect.Dispose();
                // Choosing nothing ends the import silently, with no message and the cursor still
                // set to wait.
                if (Kojin == 0) { return; }
                int selectedRowCount = 0;
                // DataStack collects the row numbers of Value that belong to chosen menus, so it
                // is sized for the case where every row is chosen.
                int[] DataStack = new int[Value.GetLength(0)];
                foreach (CsvInport RecordData in ListMenu)
                {
                    if (RecordData.SelectKbn)
                    {
                        for (int i = 0; i < Value.GetLength(0); i++)
                        {
                            // Day and meal rows must match the chosen entry on date (column 1),
                            // kind (column 2) and name (column 3); item rows only on name (column
                            // 3). For example, with rows 0–3 for menu A and rows 4–6 for menu B
                            // and only B chosen, DataStack receives 4, 5, 6 and selectedRowCount
                            // becomes 3.
                            if ((Kinmu == (int)enum_MenuKind.OneDay || Kinmu == (int)enum_MenuKind.OneMeal) && (RecordData.MenuDate == DateTime.Parse(Value[i, 1]) && RecordData.Kind == Value[i, 2] && RecordData.MenuName == Value[i, 3])
                                || (Kinmu == (int)enum_MenuKind.OneItem && RecordData.MenuName == Value[i, 3]))
                            {
                                DataStack[selectedRowCount] = i;
                                selectedRowCount = selectedRowCount + 1;
                            }
                        }
                    }
                }
                // Copies the chosen rows, whole, into a compact grid in the order the entries were
                // listed, keeping the rows of each menu adjacent as Regist_Day_Meal_Item requires.
                string[,] ValueSelect = new string[selectedRowCount, Key.Length];
                for (int j = 0; j < selectedRowCount; j++)
                {
                    for (int k = 0; k < Key.Length; k++)
                    {
                        ValueSelect[j, k] = Value[DataStack[j], k];
                    }
                }
                // Each call saves at most one menu and moves inportId past it; the loop ends once
                // a call has consumed the last row and set rEOF.
                while (!rEOF)
                {

                    // A false result only comes from the header and empty-data checks, which show
                    // their own warning before I2021 is shown here.
                    if (!Regist_Day_Meal_Item(pGroupCode, ref inportId, ref rEOF, Key, ValueSelect, ListMenu))
                    {
                        Cursor.Current = OldCursor;
                        DisplayMessage.ShowDialogMessage("I2021", MessageType.INFORMATION);
                        return;
                    }
                }
            }

            #endregion
            Cursor.Current = OldCursor;
            // Tells the rest of the application that master data changed, so it can reload what it
            // caches.
            NMService.isVariousSettingChanged = true;
            DisplayMessage.ShowDialogMessage("I3034", MessageType.INFORMATION);
        }

        /// <summary>
        /// Doubles each single quote so the text can sit inside a single-quoted SQL literal; for
        /// example O'Neil becomes O''Neil. A null becomes an empty string, so the query compares
        /// with ''.
        /// </summary>
        private static string EscapeSqlValue(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

        /// <summary>
        /// Reads rows from rRow onward, builds one day, meal or item menu from the consecutive rows
        /// that share its key columns, and saves it when the next row starts a different menu or
        /// the data ends. It then returns true with rRow on the first row after that menu. Existing
        /// menus trigger the overwrite prompt, where skipping moves rRow forward without saving.
        /// Columns are found by header name, so the column order in the file may vary.
        /// </summary>
        private bool Regist_Day_Meal_Item(string pGroupCode, ref int rRow, ref bool rEOF, string[] Key, string[,] Value, List<CsvInport> Inport)
        {
            List<OneMealMenuData> OneMealList = new List<OneMealMenuData>();
            OneDayMenuData oneday = new OneDayMenuData();
            OneItemMenuMeterialMaster MeterialMaster = new OneItemMenuMeterialMaster();
            FoodIngredientTomato Obj_FdIngTomato = new FoodIngredientTomato();
            FoodIngredientAmino Obj_FdIngAmino = new FoodIngredientAmino();
            FoodIngredientFatty Obj_FdIngFatty = new FoodIngredientFatty();
            FoodIngredientCar Obj_FdIngCar = new FoodIngredientCar();
            FoodIngredient food = null;
            FoodKindMaster foodkind = null;
            int i;
            string StrSetData = "";
            int intSetData = 0;
            double doubleSetData = 0;
            bool blKouSin = false;
            DateTime dayDate = new DateTime();
            string MenuName = "";
            string MenuName1 = "";
            DateTime mealDate = new DateTime();
            string Kind = "";
            string ItemMenuName = "";
            int KindIdx = 0;
            int DayKindIdx = 0;
            int WeightCNT = 0;
            int TimeZoneCNT = 0;
            string KINMUKYOYU = "";
            string MenuDate = "";
            // Per-call answer of the changed-food prompt, using the same 0/1/2 scheme as
            // InportKbn; starting at 1 means the first changed food of every menu asks again.
            int intUpSel = 1;
            // Only files whose first header is Kondate or Seibun are menu files; anything else
            // gives warning I3039 and makes the caller stop.
            if (Key[0] != "Kondate" && Key[0] != "Seibun")
            {
                DisplayMessage.ShowDialogMessage("I3039", MessageType.WARN, "指定されたファイルは献立ファイルではありません");
                return false;
            }
            // Length counts every cell, so this is true only when the grid has no rows or no
            // columns.
            if (Value.Length == 0)
            {
                DisplayMessage.ShowDialogMessage("I3039", MessageType.WARN, "指定されたファイルは取り込みデータがありません");
                return false;
            }
            int MenuKind = 0;
            FileOutputService objFileOut = new FileOutputService();
            // One output-setting object per level (day, meal, item, food);
            // Initialize_ItemDataColumnArray_Menu uses them to prepare the column table that
            // SetTypeAdjust and setSeibunToObject consult when converting cells.
            OutputSettingKondate Kondate1 = new OutputSettingKondate();
            OutputSettingKondate Kondate2 = new OutputSettingKondate();
            OutputSettingKondate Kondate3 = new OutputSettingKondate();
            OutputSettingKondate Kondate4 = new OutputSettingKondate();
            Kondate1.pr_MenuKind = (int)enum_MenuKind.OneDay;
            Kondate2.pr_MenuKind = (int)enum_MenuKind.OneMeal;
            Kondate3.pr_MenuKind = (int)enum_MenuKind.OneItem;
            Kondate4.pr_MenuKind = (int)enum_MenuKind.OneFood;
            #region 献立種別の設定
            // Same header rule as the caller; MenuKind chooses the switch branches below, so a
            // file matching none of the headers builds objects but never saves them.
            if (Key[1] == "一品献立名" || Key[1] == "一品年月日")
            {
                MenuKind = (int)enum_MenuKind.OneItem;
            }
            else if (Key[1] == "一食年月日")
            {
                MenuKind = (int)enum_MenuKind.OneMeal;
            }
            else if (Key[1] == "一日年月日")
            {
                MenuKind = (int)enum_MenuKind.OneDay;
            }

            Kondate1.Init_CheckBox();
            Kondate2.Init_CheckBox();
            Kondate3.Init_CheckBox();
            Kondate4.Init_CheckBox();
            // The Kondate/Seibun tag picks which column layout the service prepares, so a file
            // must be imported with the same kind it was exported as.
            if (Key[0] == "Kondate")
            {
                objFileOut.Initialize_ItemDataColumnArray_Menu(enum_OutputFileKind.Kondate, Kondate1, Kondate2, Kondate3, Kondate4, MenuKind);
            }
            else
            {
                objFileOut.Initialize_ItemDataColumnArray_Menu(enum_OutputFileKind.Seibun, Kondate1, Kondate2, Kondate3, Kondate4, MenuKind);
            }
            #endregion
            #region 食品情報をインポート時の対応
            int i1, i2, i3, i4, i5, i6, i7, j11, j16, j55;
            for (i1 = 0; i1 < Key.Length; i1++)
            {
                if (Key[i1] == "五訂食品番号")
                {
                    break;
                }
            }
            #endregion
            #region 一日献立インポート時の対応
            // Each search below counts with the next index variable and stores its hit in the
            // previous one, so a name such as i1 ends up meaning the 一日献立名 column, not a loop
            // counter. Columns that are absent fall back to 0, the tag column, except i2 and j11,
            // which use -1 so the date parse is skipped.
            i1 = 0;
            for (i2 = 0; i2 < Key.Length; i2++)
            {
                if (Key[i2] == "一日献立名")
                {
                    i1 = i2;
                    break;
                }
            }
            i2 = -1;
            for (i3 = 0; i3 < Key.Length; i3++)
            {
                if (Key[i3] == "一日年月日")
                {
                    i2 = i3;
                    break;
                }
            }

            // i3 is the 一日コメント column; it also supplies the explanation of a food kind created
            // during this import.
            i3 = 0;
            if (Key[0] == "Kondate" || Key[0] == "Seibun")
            {
                for (i4 = 0; i4 < Key.Length; i4++)
                {
                    if (Key[i4] == "一日コメント")
                    {
                        i3 = i4;
                        break;
                    }
                }
            }
            // i4 also points at 一日年月日, but defaults to 0 instead of -1; it feeds the one-day menu
            // date.
            i4 = 0;
            if (Key[0] == "Kondate" || Key[0] == "Seibun")
            {
                for (i5 = 0; i5 < Key.Length; i5++)
                {
                    if (Key[i5] == "一日年月日")
                    {
                        i4 = i5;
                        break;
                    }
                }
            }
            // DayKindIdx keeps 0 when the file has no 一日食種 column.
            for (i5 = 0; i5 < Key.Length; i5++)
            {
                if (Key[i5] == "一日食種")
                {
                    DayKindIdx = i5;
                    break;
                }
            }
            // i5 and i6 locate the scrappage and weight-change flags that are written into the
            // one-day header as bytes.
            i5 = 0;
            for (i6 = 0; i6 < Key.Length; i6++)
            {
                if (Key[i6] == "一日廃棄率")
                {
                    i5 = i6;
                    break;
                }
            }
            i6 = 0;
            for (i7 = 0; i7 < Key.Length; i7++)
            {
                if (Key[i7] == "一日重量変換率")
                {
                    i6 = i7;
                    break;
                }
            }
            #endregion 
            #region 一食献立インポート時の対応
            // i7 is the 一食献立名 column; a change in it, or in the meal date j11, closes a one-meal
            // menu.
            i7 = 0;
            for (j11 = 0; j11 < Key.Length; j11++)
            {
                if (Key[j11] == "一食献立名")
                {
                    i7 = j11;
                    break;
                }
            }
            j11 = -1;
            for (j16 = 0; j16 < Key.Length; j16++)
            {
                if (Key[j16] == "一食年月日")
                {
                    j11 = j16;
                    break;
                }
            }

            for (j16 = 0; j16 < Key.Length; j16++)
            {
                if (Key[j16] == "一食年月日")
                {
                    break;
                }
            }
            for (j16 = 0; j16 < Key.Length; j16++)
            {
                if (Key[j16] == "一食時間帯")
                {
                    break;
                }
            }
            // The food-kind header depends on the menu kind, so KindIdx points at the kind column
            // of the level being imported.
            if (MenuKind == (int)enum_MenuKind.OneItem)
            {
                KINMUKYOYU = "一品食種";
            }
            else if (MenuKind == (int)enum_MenuKind.OneDay)
            {
                KINMUKYOYU = "一日食種";
            }
            else
            {
                KINMUKYOYU = "一食食種";
            }
            // KindIdx stays 0 when the header is absent, and the lookup below then uses whatever
            // food kind was resolved earlier in this call.
            for (j16 = 0; j16 < Key.Length; j16++)
            {
                if (Key[j16] == KINMUKYOYU)
                {
                    KindIdx = j16;
                    break;
                }
            }
            for (j16 = 0; j16 < Key.Length; j16++)
            {
                if (Key[j16] == "一食登録")
                {
                    break;
                }
            }
            #endregion
            #region 一品献立インポート時の対応
            // j55 is the 一品献立名 column; a change in it starts a new item within a meal and closes
            // an item menu.
            j55 = 0;
            for (j16 = 0; j16 < Key.Length; j16++)
            {
                if (Key[j16] == "一品献立名")
                {
                    j55 = j16;
                    break;
                }
            }
            for (j16 = 0; j16 < Key.Length; j16++)
            {
                if (Key[j16] == "一品年月日")
                {
                    break;
                }
            }
            for (j16 = 0; j16 < Key.Length; j16++)
            {
                if (Key[j16] == "一品コメント")
                {
                    break;
                }
            }
            for (j16 = 0; j16 < Key.Length; j16++)
            {
                if (Key[j16] == "画像")
                {
                    break;
                }
            }
            #endregion
            List<OneItemMenuData> itemList = null;
            List<OneItemMenuMeterialMaster> mList = null;
            OneMealMenuData OM = null;
            OneMealMenuMaster OM1 = null;
            OneItemMenuData OneItem = null;
            OneItemMenuMaster OneItemM = null;
            // -1 is never a real time-zone id here, so the first row always opens a meal.
            int TimeZoneIDNO = -1;
            int ItemOrder = 0;
            int TimeZoneIndex = 0;
            OneMealList = new List<OneMealMenuData>();
            itemList = new List<OneItemMenuData>();
            food = new FoodIngredient();
            // The key values of the first row of this menu; they are compared with the next row to
            // decide when the menu ends.
            if (i2 >= 0)
            {
                dayDate = DateTime.Parse(Value[rRow, i2]);
            }
            if (j11 >= 0)
            {
                mealDate = DateTime.Parse(Value[rRow, j11]);
            }
            Kind = Value[rRow, DayKindIdx];
            MenuName = Value[rRow, i1];
            MenuName1 = Value[rRow, i7];
            // The one-day header is filled from the first row; Furigana is set to the menu name,
            // one person and a zero Aminoleban value are assumed.
            if (MenuKind == (int)enum_MenuKind.OneDay)
            {
                oneday.OneDayMenuID = -1;
                oneday.MenuDate = Convert.ToDateTime(Value[rRow, i4]);
                oneday.FoodKindCode = Convert.ToInt32(FoodKindMasterManager.GetFoodKindCode(Value[rRow, DayKindIdx]));
                oneday.MenuName = Value[rRow, i1];
                oneday.Furigana = Value[rRow, i1];
                oneday.ScrappageFlag = Convert.ToByte(Value[rRow, i5]);
                oneday.WeightchangeFlag = Convert.ToByte(Value[rRow, i6]);
                oneday.Remarks = Value[rRow, i3];
                oneday.AminolebanEN = 0;
                oneday.NoOfPersons = 1;
            }
            // The menu for which the overwrite prompt was last answered; every row of an existing
            // menu passes the existence check, and these values keep the prompt to once per menu.
            string beffMenuName = "";
            string beffMenuDate = "";
            int beffFoodKindCode = -1;
            // One iteration per row; every exit that saves a menu returns from inside the loop.
            while (rRow < Value.GetLength(0))
            {
                // Both are reset on every row; since every row of an existing menu runs the check
                // again, the values on its last row decide between insert and update.
                bool IdSaku = false;
                int intMenuId = 0;
                MeterialMaster = new OneItemMenuMeterialMaster();
                // Set before processing, so rEOF is true while the last row is being handled and
                // the menu is saved on that row.
                if ((rRow + 1) >= Value.GetLength(0))
                {
                    rEOF = true;
                }
                #region 献立名チェック 一食データ
                // The case labels are literal numbers, so they must equal the enum_MenuKind values
                // of day, meal and item for each branch to run.
                switch (MenuKind)
                {
                    #region 1日献立
                    case 1:
                        // A day menu exists when group, name, date (as yyyy/MM/dd) and food-kind
                        // code all match.
                        if (OneDayMenuDataManager.GetCountByMenuName(pGroupCode, oneday.MenuName, oneday.MenuDate.ToString("yyyy/MM/dd"), oneday.FoodKindCode) > 0)
                        {
                            if (InportKbn == 1 || InportKbn == 0)
                            {
                                string fdkindName = "";
                                // The prompt is shown only for a menu different from the one last
                                // asked about.
                                if ((beffMenuName != oneday.MenuName) || (beffMenuDate != oneday.MenuDate.ToString("yyyy/MM/dd")) || (beffFoodKindCode != oneday.FoodKindCode))
                                {

                                    NutritionService.Forms.InportPresenceCheck kbnForm = new NutritionService.Forms.InportPresenceCheck();
                                    // The first food kind with a matching code supplies the name
                                    // shown in the prompt; the list was loaded by the caller.
                                    foreach (FoodKindMaster item in FoodKindList)
                                    {
                                        if (item.FoodKindCode == oneday.FoodKindCode)
                                        {
                                            fdkindName = item.FoodKindName;
                                            break;
                                        }
                                    }
                                    kbnForm.MsgFormat = oneday.MenuDate.ToString("yyyy/MM/dd") + " " + fdkindName + " " + oneday.MenuName + "\n\n" + "既に存在します、上書きしますか。？";
                                    kbnForm.StartPosition = FormStartPosition.CenterScreen;
                                    kbnForm.ShowDialog();
                                    InportKbn = kbnForm.InportKbn;
                                    kbnForm.Dispose();
                                }

                            }
                            beffMenuName = oneday.MenuName;
                            beffMenuDate = oneday.MenuDate.ToString("yyyy/MM/dd");
                            beffFoodKindCode = oneday.FoodKindCode;
                            // Overwriting deletes the stored day menu first, and the rows are then
                            // rebuilt as a new one and saved by SaveCSVDayData.
                            if (InportKbn == 1 || InportKbn == 2)
                            {
                                intMenuId = OneDayMenuDataManager.GetIdByMenuName(pGroupCode, oneday.MenuName, oneday.MenuDate.ToString("yyyy/MM/dd"), oneday.FoodKindCode);
                                OneDayMenuDataManager.Delete(pGroupCode, intMenuId);
                            }
                            else
                            {
                                // Skipping loads the next row's values into the day header so
                                // that, if the next row starts a new menu, its header is ready
                                // without re-reading the first row.
                                if ((rRow + 1) < Value.GetLength(0))
                                {
                                    if (i2 >= 0)
                                    {
                                        dayDate = DateTime.Parse(Value[rRow + 1, i2]);
                                    }
                                    if (DayKindIdx >= 0)
                                    {
                                        Kind = Value[rRow + 1, DayKindIdx];
                                    }
                                    MenuName = Value[rRow + 1, i1];
                                    if (j11 >= 0)
                                    {
                                        mealDate = DateTime.Parse(Value[rRow + 1, j11]);
                                    }
                                    MenuName1 = Value[rRow + 1, i7];
                                    oneday.MenuDate = Convert.ToDateTime(Value[rRow + 1, i4]);
                                    oneday.FoodKindCode = Convert.ToInt32(FoodKindMasterManager.GetFoodKindCode(Value[rRow + 1, DayKindIdx]));
                                    oneday.MenuName = Value[rRow + 1, i1];
                                    oneday.Furigana = Value[rRow + 1, i1];
                                    oneday.ScrappageFlag = Convert.ToByte(Value[rRow + 1, i5]);
                                    oneday.WeightchangeFlag = Convert.ToByte(Value[rRow + 1, i6]);
                                    oneday.Remarks = Value[rRow + 1, i3];
                                }
                                // The row is passed over without building anything, and the food
                                // master is not touched for it.
                                rRow = rRow + 1;
                                continue;
                            }
                        }
                        break;
                    #endregion
                    #region 一食献立
                    case 2:
                        // Meal menus are checked by the name in column 3 and the date in column 1,
                        // the fixed positions also used by SetInportData, not the located header
                        // columns.
                        string MenuNameTemp = Value[rRow, 3];
                        Convert.ToInt32(FoodKindMasterManager.GetFoodKindCode(Value[0, 2]));
                        DateTime menuDate = Convert.ToDateTime(Value[rRow, 1]);
                        MenuDate = menuDate.ToString("yyyy/MM/dd");
                        if (OneMealMenuMasterManager.GetCountByMenuName(pGroupCode, MenuNameTemp, MenuDate) > 0)
                        {
                            if (InportKbn == 1 || InportKbn == 0)
                            {
                                if ((beffMenuDate != MenuDate) || (beffMenuName != MenuNameTemp))
                                {
                                    NutritionService.Forms.InportPresenceCheck kbnForm = new NutritionService.Forms.InportPresenceCheck();
                                    kbnForm.MsgFormat = MenuDate + " " + MenuNameTemp + "\n\n" + "既に存在します、上書きしますか。？";
                                    kbnForm.StartPosition = FormStartPosition.CenterScreen;
                                    kbnForm.ShowDialog();
                                    InportKbn = kbnForm.InportKbn;
                                    kbnForm.Dispose();
                                }
                            }
                            beffMenuDate = MenuDate;
                            beffMenuName = MenuNameTemp;
                            // Overwrite keeps the existing id so the meal is updated in place at
                            // save time instead of inserted.
                            if (InportKbn == 1 || InportKbn == 2)
                            {
                                intMenuId = OneMealMenuMasterManager.GetCodeByMenuName(pGroupCode, MenuNameTemp, MenuDate);
                                IdSaku = true;
                            }
                            else
                            {
                                // Skipping refreshes the menu-name and meal-date holders from the
                                // next row before moving on.
                                if ((rRow + 1) < Value.GetLength(0))
                                {
                                    MenuName = Value[rRow + 1, i1];
                                    MenuName1 = Value[rRow + 1, i7];
                                    if (j11 >= 0)
                                    {
                                        mealDate = DateTime.Parse(Value[rRow + 1, j11]);
                                    }
                                }
                                rRow = rRow + 1;
                                continue;
                            }
                        }
                        break;
                    #endregion
                    #region 一品献立
                    case 3:
                        string MenuNameTemp1 = Value[rRow, 3];
                        MenuDate = Value[rRow, 1];
                        // Item menus are matched by name only, within the captured group.
                        if (OneItemMenuMasterManager.GetCountByMenuName(GroupCode, MenuNameTemp1) > 0)
                        {
                            if (InportKbn == 1 || InportKbn == 0)
                            {
                                if (beffMenuName != MenuNameTemp1)
                                {
                                    NutritionService.Forms.InportPresenceCheck kbnForm = new NutritionService.Forms.InportPresenceCheck();
                                    kbnForm.MsgFormat = MenuNameTemp1 + "\n\n" + "既に存在します、上書きしますか。？";
                                    kbnForm.StartPosition = FormStartPosition.CenterScreen;
                                    kbnForm.ShowDialog();
                                    InportKbn = kbnForm.InportKbn;
                                    kbnForm.Dispose();
                                }
                            }
                            beffMenuName = MenuNameTemp1;
                            if (InportKbn == 1 || InportKbn == 2)
                            {
                                intMenuId = OneItemMenuMasterManager.GetCodeByMenuName(pGroupCode, MenuNameTemp1);
                                IdSaku = true;
                            }
                            else
                            {
                                // Item rows of a skipped menu are passed over one by one; the
                                // prompt is not shown again while the name stays the same.
                                rRow = rRow + 1;
                                continue;
                            }
                        }
                        break;
                    #endregion
                }
                #endregion
                // Looks the food kind up by name; a name that is not found makes a new master row
                // below.
                if (KindIdx > 0)
                {
                    foodkind = FoodKindMasterManager.GetItem(pGroupCode, Value[rRow, KindIdx]);
                }
                if (foodkind == null)
                {
                    // Kinds absent from the master are created on the fly, so importing into
                    // another group adds its kinds; the sort id places the new kind last.
                    foodkind = new FoodKindMaster();
                    if (MenuKind == (int)enum_MenuKind.OneDay)
                    {
                        foodkind.FoodKindName = Value[rRow, DayKindIdx];
                    }
                    else
                    {
                        foodkind.FoodKindName = Value[rRow, KindIdx];
                    }
                    foodkind.SortID = FoodKindMasterManager.GetMaxSortId(GroupCode) + 1;
                    // The explanation is taken from the 一日コメント column when the file has one.
                    if (i3 > 0)
                    {
                        foodkind.Explanation = Value[rRow, i3];
                    }
                    else
                    {
                        foodkind.Explanation = "";
                    }
                    FoodKindMasterManager.Insert(pGroupCode, foodkind);
                    // After Insert, the FoodKindID is copied into FoodKindCode so later rows and
                    // saves use the new code.
                    foodkind.FoodKindCode = foodkind.FoodKindID;
                }
                #region 必要データの取込み
                // Fresh objects per row, because each row carries one material plus repeated
                // copies of its item, meal and day columns.
                OneItemMenuMaster itemMaster = new OneItemMenuMaster();
                OneMealMenuMaster Meal = new OneMealMenuMaster();
                OneMealMenuData MealData = new OneMealMenuData();
                food = new FoodIngredient();
                Obj_FdIngTomato = new FoodIngredientTomato();
                Obj_FdIngAmino = new FoodIngredientAmino();
                Obj_FdIngFatty = new FoodIngredientFatty();
                Obj_FdIngCar = new FoodIngredientCar();
                // Every cell goes through both calls: the first converts the text into a string,
                // int or double according to its header, the second stores that value into
                // whichever object owns the header.
                for (i = 0; i < Key.Length; i++)
                {
                    objFileOut.SetTypeAdjust(Key[i], Value[rRow, i], ref StrSetData, ref intSetData, ref doubleSetData);
                    objFileOut.setSeibunToObject(Key[i], StrSetData, intSetData, doubleSetData, ref itemMaster, ref food
                                                                , ref MeterialMaster, ref Obj_FdIngTomato, ref Obj_FdIngAmino, ref Obj_FdIngFatty, ref Obj_FdIngCar
                                                                , ref Meal, ref MealData, ref oneday, foodkind);
                }
                #endregion
                #region 単品献立リストへ格納
                // A change of time zone closes the previous meal: the collected items are attached
                // to it and a new meal (data plus master from this row) is opened. For example
                // rows with time zones 1, 1, 2 give two meals, and item order restarts at 1 in the
                // second.
                if (TimeZoneIDNO != MealData.TimeZoneID)
                {
                    if (OneMealList != null && OneMealList.Count > 0)
                    {
                        oneday.OneMealMenuDataList = OneMealList;
                    }
                    if (itemList != null && itemList.Count > 0)
                    {
                        OM.ObjOneItemMenuDataList = itemList;
                        OM1.ObjOneItemMenuData = itemList;
                        itemList = new List<OneItemMenuData>();
                    }
                    OM = MealData;
                    OM1 = new OneMealMenuMaster();
                    OM1 = Meal;
                    OM.ObjOneMealMenuMaster = OM1;
                    OneMealList.Add(OM);
                    TimeZoneIDNO = MealData.TimeZoneID;
                    ItemOrder = 0;
                }
                // A change in the item-name column starts a new item: it gets the next order
                // number, this row's item master and an empty material list shared by the item and
                // its master. For example item names A, A, B give item A with two materials and
                // item B with one.
                if (ItemMenuName != Value[rRow, j55])
                {
                    OneItem = new OneItemMenuData();
                    OneItemM = new OneItemMenuMaster();
                    ItemOrder = ItemOrder + 1;
                    OneItem.ItemMenuID = 0;
                    OneItem.OrderNo = ItemOrder;
                    OneItem.OneItemMenuMasterID = 0;
                    OneItemM = new OneItemMenuMaster();
                    OneItemM = itemMaster;
                    OneItem.OneItemMenuMasterItem = OneItemM;
                    itemList.Add(OneItem);
                    mList = new List<OneItemMenuMeterialMaster>();
                    OneItem.ObjOneItemMenuMeterialMasterList = mList;
                    OneItemM.ObjOneItemMenuMeterialMaster = mList;
                    // Guards the case where no meal was opened yet, so the item list always has an
                    // owner.
                    if (OM == null)
                    {
                        OM = new OneMealMenuData();
                    }
                    OM.ObjOneItemMenuDataList = itemList;
                    if (OM1 == null)
                    {
                        OM1 = new OneMealMenuMaster();
                    }
                    OM1.ObjOneItemMenuData = itemList;
                    oneday.OneMealMenuDataList = OneMealList;
                    ItemMenuName = Value[rRow, j55];
                    WeightCNT = 0;
                }
                if (MealData.TimeZoneID != TimeZoneIndex)
                {
                    TimeZoneCNT = TimeZoneCNT + 1;
                    TimeZoneIndex = Convert.ToInt32(MealData.TimeZoneID);
                }
                // Materials are numbered from 1 within each item, since WeightCNT is reset
                // whenever a new item starts.
                WeightCNT = WeightCNT + 1;
                MeterialMaster.OrderNo = WeightCNT;
                if (mList == null)
                {
                    mList = new List<OneItemMenuMeterialMaster>();
                }
                mList.Add(MeterialMaster);
                #endregion
                #region 食品情報登録
                // A food number already in the master with the same name reuses the stored food;
                // with a different name the user is asked whether to overwrite; a new number is
                // saved as a new food with id -1.
                if (FoodIngredientManager.SearchQuery(" FoodNumber = '" + EscapeSqlValue(food.FoodNumber) + "'") == true)
                {
                    if (FoodIngredientManager.SearchQuery(" FoodNumber = '" + EscapeSqlValue(food.FoodNumber) + "' AND  FoodName = '" + EscapeSqlValue(food.FoodName) + "'") == true)
                    {
                        food = FoodIngredientManager.GetItem(food.FoodNumber);
                    }
                    else
                    {
                        FoodIngredient foodtemp = new FoodIngredient();
                        foodtemp = FoodIngredientManager.GetItem(food.FoodNumber);

                        // The prompt shows the stored and the incoming number and name; its answer
                        // is kept in intUpSel for the rest of this call only, and intUpSel is also
                        // passed by reference to the day and meal save calls.
                        if (intUpSel == 1 || intUpSel == 0)
                        {
                            #region 食品が変更されていた場合の更新チェックＦｏｒｍ
                            NutritionService.Forms.InportPresenceCheck kbnForm = new NutritionService.Forms.InportPresenceCheck();
                            kbnForm.MsgFormat = "(現) 食品番号 = " + foodtemp.FoodNumber + ", 食品名 = " + foodtemp.FoodName +
                                                "\n(新) 食品番号 = " + food.FoodNumber + ", 食品名 = " + food.FoodName
                                                + "\n\n" + "食品データが変更されています、上書きしますか。？";
                            kbnForm.StartPosition = FormStartPosition.CenterScreen;
                            kbnForm.ShowDialog();
                            intUpSel = kbnForm.InportKbn;
                            kbnForm.Dispose();
                            #endregion
                        }
                        // Overwriting keeps the stored FoodID so the existing food row is replaced
                        // together with its amino, tomato, fatty acid and carotene parts.
                        if (intUpSel == 1 || intUpSel == 2)
                        {
                            food.FdIngAmino = Obj_FdIngAmino;
                            food.FdIngTomato = Obj_FdIngTomato;
                            food.FdIngFatty = Obj_FdIngFatty;
                            food.FdIngCar = Obj_FdIngCar;
                            food.FoodID = foodtemp.FoodID;
                            food = FoodManagementService.SaveIngredient(pGroupCode, food);
                        }
                    }
                }
                else
                {
                    food.FdIngAmino = Obj_FdIngAmino;
                    food.FdIngTomato = Obj_FdIngTomato;
                    food.FdIngFatty = Obj_FdIngFatty;
                    food.FdIngCar = Obj_FdIngCar;
                    food.FoodID = -1;
                    food = FoodManagementService.SaveIngredient(pGroupCode, food);
                }
                #endregion
                #region 登録クラスに値を上書き
                blKouSin = false;
                // The last row always saves the menu under construction.
                if (rEOF)
                {
                    blKouSin = true;
                }
                switch (MenuKind)
                {
                    #region 1日献立 保存
                    case 1:
                        if (!rEOF)
                        {
                            // The day menu ends when the next row differs in day name, day date or
                            // day kind.
                            if (MenuName != Value[rRow + 1, i1] || dayDate != DateTime.Parse(Value[rRow + 1, i2]) || Kind != Value[rRow + 1, DayKindIdx])
                            {
                                blKouSin = true;
                            }
                        }
                        // Saving hands over the whole day (meals, items, materials); rRow then
                        // moves past this row and the call ends so the caller can decide whether
                        // to call again.
                        if (blKouSin)
                        {
                            // 登録処理
                            OneDayMenuDataManager.SaveCSVDayData(pGroupCode, oneday, ref intUpSel, true);
                            oneday = null;
                            oneday = new OneDayMenuData();
                            oneday.OneMealMenuDataList = new List<OneMealMenuData>();
                            rRow = rRow + 1;
                            return true;
                        }
                        // 保持処理
                        MenuName = Value[rRow, i1];
                        // Holds this row's key values for the next comparison; Kind is taken from
                        // the next row, which is safe because rEOF is false whenever this line is
                        // reached.
                        if (i2 >= 0)
                        {
                            dayDate = DateTime.Parse(Value[rRow, i2]);
                        }
                        if (DayKindIdx >= 0)
                        {
                            Kind = Value[rRow + 1, DayKindIdx];
                        }
                        break;
                    #endregion
                    #region 一食献立保存
                    case 2:
                        if (!rEOF)
                        {
                            // The meal ends when the next row differs in meal name or meal date.
                            if (MenuName1 != Value[rRow + 1, i7] || mealDate != DateTime.Parse(Value[rRow + 1, j11]))
                            {
                                blKouSin = true;
                            }
                        }
                        if (blKouSin)
                        {
                            // 登録処理
                            if (IdSaku == false)
                            {
                                // A new meal is inserted by CsvSave; an overwritten one is updated
                                // under the id found during the existence check. Both are marked
                                // for display.
                                OM1.Displayflag = true;
                                OneMealMenuMasterManager.CsvSave(GroupCode, OM1, ref intUpSel, true);
                            }
                            else
                            {
                                OM1.Displayflag = true;
                                OneMealMenuMasterManager.Update(GroupCode, OM1, intMenuId, true);
                            }
                            rRow = rRow + 1;
                            return true;
                        }
                        // 保持処理
                        MenuName1 = Value[rRow, i7];
                        // Uses j11, so meal files need a 一食年月日 column for this parse.
                        mealDate = DateTime.Parse(Value[rRow, j11]);
                        break;
                    #endregion
                    #region 一品献立保存
                    case 3:
                        if (!rEOF)
                        {
                            // An item menu ends when the next row's item name differs.
                            if (ItemMenuName != Value[rRow + 1, j55])
                            {
                                blKouSin = true;
                            }
                        }
                        // 登録処理
                        if (blKouSin)
                        {
                            // The item takes the food kind resolved for this row; a new item is
                            // saved, an existing one updated in place by its id.
                            if (IdSaku == false)
                            {
                                OneItemM.DisplayFlag = true;
                                OneItemM.FoodKind = foodkind.FoodKindCode;
                                OneItemMenuMasterManager.Save(GroupCode, OneItemM);
                            }
                            else
                            {
                                OneItemM.DisplayFlag = true;
                                OneItemM.FoodKind = foodkind.FoodKindCode;
                                OneItemMenuMasterManager.Update(GroupCode, intMenuId, OneItemM);
                            }
                            rRow = rRow + 1;
                            return true;
                        }
                        // 保持処理
                        ItemMenuName = Value[rRow, j55];
                        // Keeps the current item name so the next row can be compared with it.
                        break;
                        #endregion
                }
                #endregion 
                rRow = rRow + 1;
            }
            // Reached only when the rows run out without a save, such as when the last menu was
            // skipped; the overwrite answer is cleared for the next import.
            InportKbn = 0;
            return true;
        }
        #region インポート用データのダミーデータをセット
        /// <summary>
        /// Builds the list offered in the selection dialog: one unselected entry per run of
        /// consecutive rows that share date (column 1), kind (column 2) and name (column 3). Rows
        /// (d1,K,A), (d1,K,A), (d2,K,A) give two entries, and a menu that reappears after other
        /// rows gets a second entry.
        /// </summary>
        public List<CsvInport> SetInportData(string[,] Value, int MenuKind)
        {
            List<CsvInport> CsvData = new List<CsvInport>();
            // The 1900-01-01 and empty-string starting values make the first row add an entry
            // unless it equals them in all three columns.
            DateTime MenuDate = new DateTime(1900, 01, 01);
            string Kind = "";
            string MenuName = "";
            DateTime MenuDateChk = new DateTime(1900, 01, 01);
            string KindChk = "";
            string MenuNameChk = "";
            for (int i = 0; i < Value.GetLength(0); i++)
            {
                CsvInport datles = new CsvInport();
                // A menu kind of 0 leaves every date at 1900-01-01, so entries then differ only by
                // kind and name.
                if (MenuKind > 0)
                {
                    MenuDate = Convert.ToDateTime(Value[i, 1]);
                }
                Kind = Value[i, 2];
                MenuName = Value[i, 3];
                if (MenuDate != MenuDateChk || Kind != KindChk || MenuName != MenuNameChk)
                {
                    datles.SelectKbn = false;
                    datles.MenuDate = MenuDate;
                    datles.Kind = Kind;
                    datles.MenuName = MenuName;
                    CsvData.Add(datles);
                }
                MenuDateChk = MenuDate;
                KindChk = Kind;
                MenuNameChk = MenuName;
            }



            return CsvData;
        }
        /// <summary>
        /// Parses the file again and inserts one food kind per row, stopping with -1 at the first
        /// row whose 食種名 already exists; rows before that stay inserted. A single FoodKindMaster is
        /// reused for all rows, so a column missing from the file keeps the previous row's value.
        /// </summary>
        private int Regist_FoodKind()
        {
            int intIdx;
            int intCnt;
            string StrSetData = "";
            int intSetData = 0;
            double doubleSetData = 0;
            string[] Key = null;
            string[,] Value = null;
            bool BreakOn = false;
            int intErrCode = 0;
            FileOutputService objFileOut = new FileOutputService();
            FoodKindMaster foodKind = new FoodKindMaster();
            CSVParser.ToArr(txtInputFile.Text, ref Key, ref Value);
            for (intIdx = 0; intIdx < Value.GetLength(0); intIdx++)
            {
                for (intCnt = 0; intCnt < Key.Length; intCnt++)
                {
                    // Converts the cell by its header and assigns it to the food kind, the same
                    // two-step scheme as the menu import.
                    objFileOut.SetTypeAdjustFoodKind(Key[intCnt], Value[intIdx, intCnt], ref StrSetData, ref intSetData, ref doubleSetData);

                    objFileOut.setSeibunToObjectFoodKind(Key[intCnt], StrSetData, intSetData, doubleSetData, ref foodKind);
                    // Recomputed for every column, which puts each new kind after the last one
                    // inserted.
                    foodKind.SortID = FoodKindMasterManager.GetMaxSortId(GroupCode) + 1;
                    if (Key[intCnt] == "食種名")
                    {
                        // The existence check runs when the name column is reached, so columns to
                        // its right are never read for a duplicate row.
                        if (FoodKindMasterManager.GetItem(GroupCode, StrSetData) != null)
                        {
                            DisplayMessage.ShowDialogMessage(" ", MessageType.INFORMATION, "既に食種(" + StrSetData + ")は存在しています。");
                            intErrCode = -1;
                            BreakOn = true;
                            return intErrCode;
                        }
                    }
                }
                if (!BreakOn)
                {
                    FoodKindMasterManager.InsertFK(GroupCode, foodKind);

                    NMService.isVariousSettingChanged = true;
                }
            }
            return intErrCode;
        }
        /// <summary>
        /// Parses the file again and, per row, links a food to a standard unit, creating the unit
        /// if needed. Rows whose food number is unknown are skipped without a message, and pairs
        /// that already exist are not saved again; the result is 0 in every case.
        /// </summary>
        private int Regist_FoodStandardUnit(string pGroupCode)
        {
            int intIdx;
            int intCnt;
            string StrSetData = "";
            int intSetData = 0;
            double doubleSetData = 0;
            string[] Key = null;
            string[,] Value = null;
            int intErrCode = 0;
            FileOutputService objFileOut = new FileOutputService();
            FoodStandardUnit foodStdUnit = new FoodStandardUnit();
            CSVParser.ToArr(txtInputFile.Text, ref Key, ref Value);
            for (intIdx = 0; intIdx < Value.GetLength(0); intIdx++)
            {
                for (intCnt = 0; intCnt < Key.Length; intCnt++)
                {
                    objFileOut.SetTypeAdjustFoodStandardUnit(Key[intCnt], Value[intIdx, intCnt], ref StrSetData, ref intSetData, ref doubleSetData);
                    objFileOut.setSeibunToObjectFoodStandardUnit(Key[intCnt], StrSetData, intSetData, doubleSetData, ref foodStdUnit);
                    // The same object is reused for all rows; the id is forced to -1 so any save
                    // inserts a new row.
                    foodStdUnit.FoodStandardUnitID = -1;
                }
                foodStdUnit.FoodID = FoodIngredientManager.GetFoodId(foodStdUnit.FoodNumber);
                if (foodStdUnit.FoodID > 0)
                {
                    // Standard units are matched on the pair of PerUnit and DisplayUnit; a missing
                    // pair is inserted and looked up again to get its id.
                    foodStdUnit.StandardUnitID = StandardUnitManager.GetId(pGroupCode, foodStdUnit.PerUnit, foodStdUnit.DisplayUnit);
                    if (foodStdUnit.StandardUnitID <= 0)
                    {
                        StandardUnit standardUnit = new StandardUnit();
                        standardUnit.DisplayUnit = foodStdUnit.DisplayUnit;
                        standardUnit.PerUnit = foodStdUnit.PerUnit;
                        standardUnit.SortID = StandardUnitManager.GetMaxSortID(pGroupCode);
                        StandardUnitManager.Insert(pGroupCode, standardUnit);
                        foodStdUnit.StandardUnitID = StandardUnitManager.GetId(pGroupCode, foodStdUnit.PerUnit, foodStdUnit.DisplayUnit);
                        NMService.isVariousSettingChanged = true;
                    }
                    // The link is saved only when this food and unit are not already paired, which
                    // makes repeated imports of one file add nothing.
                    bool recordcheck = FoodStandardUnitManager.SearchItem(foodStdUnit.FoodID, foodStdUnit.StandardUnitID);
                    if (recordcheck == false)
                    {
                        FoodIngredient food = new FoodIngredient();
                        foodStdUnit.FoodStandardUnitID = -1;
                        // The unit travels inside an otherwise empty FoodIngredient because that
                        // is the object SaveFoodStandardUnit accepts.
                        food.FoodStandardUnit = foodStdUnit;
                        FoodIngredientManager.SaveFoodStandardUnit(this.GroupCode, food);
                        NMService.isMeyasuChanged = true;
                    }
                }
            }
            return intErrCode;
        }
        #endregion
        /// <summary>
        /// Exports CSV for the clicked button, told apart by its Text, so renaming a button caption
        /// in the designer breaks the matching here. The order is: choose records in a search
        /// dialog, choose the file, prepare the column table, load each record and write it.
        /// </summary>
        private void btnOutput_Click(object sender, EventArgs e)
        {
            bool result = false;
            string FullPath = "";
            enum_OutputFileKind OutFileKind;
            StatisticsSearch Statistics = null;
            int iRow;
            FileOutputService objFileOut = new FileOutputService();
            Button btn = (Button)sender;
            List<int> HyoId = new List<int>();
            if (!OptionService.blOption[(int)OptionType.OP_NUTRIENT_MANAGEMENT_PART_TIME])
            {
                DisplayMessage.ShowDialogMessage("I3032", MessageType.INFORMATION);
                return;
            }
            if (sfd == null)
            {
                sfd = new SaveFileDialog();
                sfd.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
                sfd.Filter = "csvファイル(*.csv)|*.csv";
                sfd.FilterIndex = 2;
                sfd.Title = "保存先のファイルを選択してください";
                sfd.RestoreDirectory = true;
            }
            // The default file name is built in three parts; for example 一日 + 献立 + 出力.csv gives
            // 一日献立出力.csv, and with the 成分 radio checked 一日成分出力.csv.
            switch (btn.Text)
            {
                case "一品献立出力":
                    sfd.FileName = "一品";
                    break;
                case "一食献立出力":
                    sfd.FileName = "一食";
                    break;
                case "一日献立出力":
                    sfd.FileName = "一日";
                    break;
                case "食種出力":
                    sfd.FileName = "食種";
                    break;
                case "目安分量出力":
                    sfd.FileName = "目安分量";
                    break;
            }
            if (btn.Text != "食種出力" && btn.Text != "目安分量出力")
            {
                if (radio_Kondate.Checked)
                {
                    sfd.FileName = sfd.FileName + "献立";
                }
                else
                {
                    sfd.FileName = sfd.FileName + "成分";
                }
            }
            sfd.FileName = sfd.FileName + "出力.csv";
            if (btn.Text == "食種出力")
            {
                NutritionSearchFkCSV Fooskind = new NutritionSearchFkCSV();
                Fooskind.IsLoad = true;
                Fooskind.ShowDialog();
                // Nothing chosen in the food-kind dialog ends the click without asking for a file.
                if (Fooskind.Selected_DataNum <= 0)
                {
                    sfd.Dispose();
                    Fooskind.Dispose();
                    return;
                }
                if (sfd.ShowDialog() == DialogResult.OK)
                {
                    FullPath = sfd.FileName;
                    sfd.Dispose();
                    // An empty name after OK also ends the click with no message.
                    if (FullPath == "")
                    {
                        return;
                    }
                }
                else
                {
                    sfd.Dispose();
                    return;
                }
                objFileOut.Initialize_ItemDataColumnArray_FoodKind();
                // All chosen kinds are loaded into one table and written in one call with row
                // index 0, so they form a single file.
                for (int intCnt = 0; intCnt < Fooskind.Selected_DataNum; intCnt++)
                {
                    objFileOut.LoadExportFoodKindData(GroupCode, Fooskind.Selected_FoodKindCode[intCnt], Fooskind.Selected_FoodKindID[intCnt]);
                }
                Fooskind.Dispose();
                result = objFileOut.CSVExportItem(FullPath, enum_OutputFileKind.FoodKind, 0);
                objFileOut.CsvTableClear();
                if (result == false)
                {
                    return;
                }
            }
            else if (btn.Text == "目安分量出力")
            {
                FoodStandardUnitCSV FoodMeyasu = new FoodStandardUnitCSV();
                FoodMeyasu.IsLoad = true;
                FoodMeyasu.ShowDialog();
                // Same flow for standard units: selection first, file second, one export of every
                // chosen unit.
                if (FoodMeyasu.Selected_DataNum <= 0)
                {
                    FoodMeyasu.Dispose();
                    sfd.Dispose();
                    return;
                }
                if (sfd.ShowDialog() == DialogResult.OK)
                {
                    FullPath = sfd.FileName;
                    sfd.Dispose();
                    if (FullPath == "")
                    {
                        return;
                    }
                }
                else
                {
                    sfd.Dispose();
                    return;
                }
                objFileOut.Initialize_ItemDataColumnArray_FoodStandardUnit();
                for (int intCnt = 0; intCnt < FoodMeyasu.Selected_DataNum; intCnt++)
                {
                    objFileOut.LoadExportFoodStandardUnitData(FoodMeyasu.Selected_FoodStandardUnitID[intCnt]);
                }
                FoodMeyasu.Dispose();
                result = objFileOut.CSVExportItem(FullPath, enum_OutputFileKind.FoodStandardUnit, 0);
                objFileOut.CsvTableClear();
                if (result == false)
                {
                    return;
                }
            }
            else
            {
                int Kinmukind = 0;
                switch (btn.Text)
                {
                    case "一品献立出力":
                        Kinmukind = (int)enum_MenuKind.OneItem;
                        break;
                    case "一食献立出力":
                        Kinmukind = (int)enum_MenuKind.OneMeal;
                        break;
                    case "一日献立出力":
                        Kinmukind = (int)enum_MenuKind.OneDay;
                        break;
                }
                OutputSettingKondate Kondate1 = new OutputSettingKondate();
                OutputSettingKondate Kondate2 = new OutputSettingKondate();
                OutputSettingKondate Kondate3 = new OutputSettingKondate();
                OutputSettingKondate Kondate4 = new OutputSettingKondate();
                Kondate1.pr_MenuKind = (int)enum_MenuKind.OneDay;
                Kondate2.pr_MenuKind = (int)enum_MenuKind.OneMeal;
                Kondate3.pr_MenuKind = (int)enum_MenuKind.OneItem;
                Kondate4.pr_MenuKind = (int)enum_MenuKind.OneFood;
                // The radio button picks both the check-box defaults and the file layout: Kondate
                // (menu) or Seibun (nutrient) columns.
                if (radio_Kondate.Checked)
                {
                    Kondate1.Init_CheckBox(true);
                    Kondate2.Init_CheckBox(true);
                    Kondate3.Init_CheckBox(true);
                    Kondate4.Init_CheckBox(true);
                    objFileOut.Initialize_ItemDataColumnArray_Menu(enum_OutputFileKind.Kondate, Kondate1, Kondate2, Kondate3, Kondate4, Kinmukind);
                    OutFileKind = enum_OutputFileKind.Kondate;
                }
                else
                {
                    Kondate1.Init_CheckBox(false);
                    Kondate2.Init_CheckBox(false);
                    Kondate3.Init_CheckBox(false);
                    Kondate4.Init_CheckBox(false);
                    objFileOut.Initialize_ItemDataColumnArray_Menu(enum_OutputFileKind.Seibun, Kondate1, Kondate2, Kondate3, Kondate4, Kinmukind);
                    OutFileKind = enum_OutputFileKind.Seibun;
                }
                switch (btn.Text)
                {
                    #region 一日
                    case "一日献立出力":
                        // The day search opens with the remembered filters and stores them back
                        // only when the user picked at least one menu.
                        Statistics = new StatisticsSearch(SearchType.OneDAY, 1);
                        Statistics.DateFrom = DayDateFrom;
                        Statistics.DateTo = DayDateTo;
                        Statistics.FoodKindIdx = DayfoodKindIdx;
                        Statistics.MenuName = DayMenuName;
                        Statistics.ShowDialog();
                        if (Statistics.DayMenuIDList.Count > 0)
                        {
                            HyoId = Statistics.DayMenuIDList;
                            DayDateFrom = Statistics.DateFrom;
                            DayDateTo = Statistics.DateTo;
                            DayfoodKindIdx = Statistics.FoodKindIdx;
                            DayMenuName = Statistics.MenuName;
                        }
                        else
                        {
                            Statistics.Dispose();
                            sfd.Dispose();
                            return;
                        }
                        Statistics.Dispose();
                        break;
                    #endregion
                    #region 一食
                    case "一食献立出力":
                        // The meal search reuses the day search's remembered filters, so both
                        // exports share the same date range, kind and name.
                        Statistics = new StatisticsSearch(SearchType.OneMEAL, 1);
                        Statistics.DateFrom = DayDateFrom;
                        Statistics.DateTo = DayDateTo;
                        Statistics.FoodKindIdx = DayfoodKindIdx;
                        Statistics.MenuName = DayMenuName;
                        Statistics.ShowDialog();
                        if (Statistics.MealMenuMasterIDList.Count > 0)
                        {
                            HyoId = Statistics.MealMenuMasterIDList;
                            DayDateFrom = Statistics.DateFrom;
                            DayDateTo = Statistics.DateTo;
                            DayfoodKindIdx = Statistics.FoodKindIdx;
                            DayMenuName = Statistics.MenuName;
                        }
                        else
                        {
                            Statistics.Dispose();
                            sfd.Dispose();
                            return;
                        }
                        Statistics.Dispose();
                        break;
                    #endregion
                    #region 一品
                    case "一品献立出力":
                        // The item search opens without remembered filters and none are stored.
                        Statistics = new StatisticsSearch(SearchType.OneITEM, 1);
                        Statistics.ShowDialog();
                        if (Statistics.OneItemMenuIdList.Count > 0)
                        {
                            HyoId = Statistics.OneItemMenuIdList;
                        }
                        else
                        {
                            Statistics.Dispose();
                            sfd.Dispose();
                            return;
                        }
                        Statistics.Dispose();
                        break;
                    #endregion
                    default:
                        DisplayMessage.ShowDialogMessage("I3033", MessageType.INFORMATION);
                        return;
                }

                if (HyoId.Count == 0)
                {
                    sfd.Dispose();
                    return;
                }
                else
                {
                    // Starts the save dialog in the folder of the previous menu export, if there
                    // was one.
                    if (PhathName != "")
                    {
                        sfd.InitialDirectory = PhathName;
                    }
                    if (sfd.ShowDialog() == DialogResult.OK)
                    {
                        FullPath = sfd.FileName;
                        sfd.Dispose();
                        if (FullPath == "")
                        {
                            return;
                        }
                        // Remembered only for menu exports, not for food-kind or standard-unit
                        // exports.
                        PhathName = Path.GetDirectoryName(FullPath);
                    }
                    else
                    {
                        sfd.Dispose();
                        return;
                    }
                    // Each chosen menu is loaded into the table, written with its position iRow
                    // and the table is cleared, so the table never holds more than one menu; the
                    // first failed write ends the loop with no completion message.
                    for (iRow = 0; iRow < HyoId.Count; iRow++) //献立名で検索した行数分ループする
                    {
                        switch (btn.Text)
                        {
                            #region 一日
                            case "一日献立出力":
                                OneDayMenuData OneDayItem = OneDayMenuDataManager.GetItem(GroupCode, HyoId[iRow]);
                                objFileOut.LoadExportDayData(HyoId[iRow], OutFileKind, null, null, OneDayItem);
                                break;
                            #endregion
                            #region 一食
                            case "一食献立出力":
                                // Meal data is read with DBService.GetGroupId() instead of the
                                // captured GroupCode.
                                OneMealMenuMaster OneMealMasterData = OneMealMenuMasterManager.GetItem(DBService.GetGroupId(), HyoId[iRow], true);
                                OneMealMenuData MealData = new OneMealMenuData();
                                MealData.ObjOneItemMenuDataList = new List<OneItemMenuData>();
                                // TimeZoneIDを単独で取得する
                                List<OneMealMenuData> OneMealMenu = OneMealMenuDataManager.GetList(DBService.GetGroupId());
                                // Scans every meal row of the group for this master id; the last
                                // match supplies the time zone written to the file.
                                foreach (OneMealMenuData item in OneMealMenu)
                                {
                                    if (item.MealMenuMasterID == HyoId[iRow])
                                    {
                                        MealData.TimeZoneID = item.TimeZoneID;
                                    }
                                }
                                objFileOut.LoadExportMealData(HyoId[iRow], OutFileKind, OneMealMasterData, MealData, null);
                                break;
                            #endregion
                            #region 一品
                            case "一品献立出力":
                                objFileOut.LoadExportItemData(GroupCode, HyoId[iRow], OutFileKind, null, null, null);
                                break;
                            #endregion 
                        }

                        result = objFileOut.CSVExportItem(FullPath, OutFileKind, iRow);
                        objFileOut.CsvTableClear();
                        if (result == false)
                        {
                            return;
                        }
                    }
                }
            }

            DisplayMessage.ShowDialogMessage("I3033", MessageType.INFORMATION);
        }
        /// <summary>
        /// Exports in the legacy layout through OldFileOutputService, one record per click chosen
        /// in NutritionSearchMealOnly, always in the Kondate layout. The designer creates the group
        /// and the four buttons wired to this handler hidden and disabled.
        /// </summary>
        private void btnOldOutput_Click(object sender, EventArgs e)
        {
            bool void_ReturnValue = false;
            string FullPath = "";
            enum_OutputFileKind OutFileKind;
            OldFileOutputService objFileOut = new OldFileOutputService();
            NutritionSearchMealOnly frmMealSearch = null;
            Button btn = (Button)sender;
            if (!OptionService.blOption[(int)OptionType.OP_NUTRIENT_MANAGEMENT_PART_TIME])
            {
                DisplayMessage.ShowDialogMessage("I3032", MessageType.INFORMATION);
                return;
            }
            if (sfd == null)
            {
                sfd = new SaveFileDialog();
                sfd.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
                sfd.Filter = "csvファイル(*.csv)|*.csv";
                sfd.FilterIndex = 2;
                sfd.Title = "保存先のファイルを選択してください";
                sfd.RestoreDirectory = true;
                // Unlike btnOutput_Click, this setup also sets overwrite confirmation and path
                // checking, but only when the shared dialog is first created here.
                sfd.OverwritePrompt = true;
                sfd.CheckPathExists = true;
            }
            switch (btn.Text)
            {
                case "一品献立出力":
                    sfd.FileName = "一品献立";
                    break;
                case "一食献立出力":
                    sfd.FileName = "一食献立";
                    break;
                case "一日献立出力":
                    sfd.FileName = "一日献立";
                    break;
                case "食種出力":
                    sfd.FileName = "食種";
                    break;
            }

            sfd.FileName = sfd.FileName + "出力.csv";
            if (btn.Text == "食種出力")
            {
                NutritionSearchFkCSV Fooskind = new NutritionSearchFkCSV();
                Fooskind.IsLoad = true;
                Fooskind.ShowDialog();
                if (Fooskind.Selected_DataNum <= 0)
                {
                    sfd.Dispose();
                    Fooskind.Dispose();
                    return;
                }
                if (sfd.ShowDialog() == DialogResult.OK)
                {
                    FullPath = sfd.FileName;
                    sfd.Dispose();
                    if (FullPath == "")
                    {
                        return;
                    }
                }
                else
                {
                    sfd.Dispose();
                    return;
                }
                objFileOut.Initialize_ItemDataColumnArray_FoodKind();
                for (int intCnt = 0; intCnt < Fooskind.Selected_DataNum; intCnt++)
                {
                    objFileOut.LoadExportFoodKindData(GroupCode, Fooskind.Selected_FoodKindCode[intCnt], Fooskind.Selected_FoodKindID[intCnt]);
                    Fooskind.Dispose();
                    void_ReturnValue = objFileOut.CSVExportItem(FullPath, enum_OutputFileKind.FoodKind);
                    if (void_ReturnValue == false)
                    {
                        return;
                    }
                }
            }
            else
            {
                // A single output-setting object for the chosen kind prepares the legacy column
                // table.
                OutputSettingKondate Kondate = new OutputSettingKondate();
                switch (btn.Text)
                {
                    case "一品献立出力":
                        Kondate.pr_MenuKind = (int)enum_MenuKind.OneItem;
                        break;
                    case "一食献立出力":
                        Kondate.pr_MenuKind = (int)enum_MenuKind.OneMeal;
                        break;
                    case "一日献立出力":
                        Kondate.pr_MenuKind = (int)enum_MenuKind.OneDay;
                        break;
                }
                Kondate.Init_CheckBox(true);
                objFileOut.Initialize_ItemDataColumnArray_Menu(enum_OutputFileKind.Kondate, Kondate);
                OutFileKind = enum_OutputFileKind.Kondate;
                switch (btn.Text)
                {
                    #region 一品
                    case "一品献立出力":
                        frmMealSearch = new NutritionSearchMealOnly(SearchType.OneITEM);
                        frmMealSearch.ShowDialog();
                        // An id of 0 or less means nothing was selected, and the click ends
                        // without a save dialog.
                        if (frmMealSearch.OneItemMenuId > 0)
                        {
                            if (sfd.ShowDialog() == DialogResult.OK)
                            {
                                FullPath = sfd.FileName;
                                sfd.Dispose();
                                if (FullPath == "")
                                {
                                    return;
                                }
                            }
                            else
                            {
                                sfd.Dispose();
                                return;
                            }
                            objFileOut.LoadExportItemData(GroupCode, frmMealSearch.OneItemMenuId, OutFileKind, null, null, null);
                            frmMealSearch.Dispose();
                            void_ReturnValue = objFileOut.CSVExportItem(FullPath, OutFileKind);
                            if (void_ReturnValue == false)
                            {
                                return;
                            }
                        }
                        else
                        {
                            frmMealSearch.Dispose();
                            sfd.Dispose();
                            return;
                        }
                        break;
                    #endregion
                    #region 一食
                    case "一食献立出力":
                        frmMealSearch = new NutritionSearchMealOnly(SearchType.OneMEAL);
                        frmMealSearch.ShowDialog();
                        if (frmMealSearch.MealMenuMasterID > 0)
                        {
                            if (sfd.ShowDialog() == DialogResult.OK)
                            {
                                FullPath = sfd.FileName;
                                if (FullPath == "")
                                {
                                    return;
                                }
                            }
                            else
                            {
                                sfd.Dispose();
                                return;
                            }
                            // The master is read with DBService.GetGroupId(), while the export
                            // call itself is given the captured GroupCode.
                            OneMealMenuMaster OneMealMasterData = OneMealMenuMasterManager.GetItem(DBService.GetGroupId(), frmMealSearch.MealMenuMasterID, true);
                            OneMealMenuData MealData = new OneMealMenuData();
                            MealData.ObjOneItemMenuDataList = new List<OneItemMenuData>();
                            // TimeZoneIDを単独で取得する
                            List<OneMealMenuData> OneMealMenu = OneMealMenuDataManager.GetList(DBService.GetGroupId());
                            // The last meal row matching the master id supplies the time zone.
                            foreach (OneMealMenuData item in OneMealMenu)
                            {
                                if (item.MealMenuMasterID == OneMealMasterData.MealMenuMasterID)
                                {
                                    MealData.TimeZoneID = item.TimeZoneID;
                                }
                            }
                            objFileOut.LoadExportMealData(GroupCode, frmMealSearch.MealMenuMasterID, OutFileKind, OneMealMasterData, MealData, null);
                            frmMealSearch.Dispose();
                            void_ReturnValue = objFileOut.CSVExportItem(FullPath, OutFileKind);
                            if (void_ReturnValue == false)
                            {
                                return;
                            }
                        }
                        else
                        {
                            frmMealSearch.Dispose();
                            return;
                        }
                        break;
                    #endregion
                    #region 一日
                    case "一日献立出力":
                        frmMealSearch = new NutritionSearchMealOnly(SearchType.OneDAY);
                        frmMealSearch.ShowDialog();
                        // The day export writes the one day the user chose, loaded by its id
                        // within the captured group.
                        if (frmMealSearch.DayMenuID > 0)
                        {
                            if (sfd.ShowDialog() == DialogResult.OK)
                            {
                                FullPath = sfd.FileName;
                                sfd.Dispose();
                                if (FullPath == "")
                                {
                                    return;
                                }
                            }
                            else
                            {
                                sfd.Dispose();
                                return;
                            }
                            OneDayMenuData OneDayItem = OneDayMenuDataManager.GetItem(GroupCode, frmMealSearch.DayMenuID);
                            objFileOut.LoadExportDayData(GroupCode, frmMealSearch.DayMenuID, OutFileKind, null, null, OneDayItem);
                            frmMealSearch.Dispose();
                            void_ReturnValue = objFileOut.CSVExportItem(FullPath, OutFileKind);
                            if (void_ReturnValue == false)
                            {
                                return;
                            }
                        }
                        else
                        {
                            sfd.Dispose();
                            frmMealSearch.Dispose();
                            return;
                        }
                        break;
                        #endregion
                }
            }

            DisplayMessage.ShowDialogMessage("I3033", MessageType.INFORMATION);
        }

        /// <summary>
        /// Opens the output-column settings dialog for the level named on the button: day, meal,
        /// item or food.
        /// </summary>
        private void btnOutputSetting_Click(object sender, EventArgs e)
        {
            if (!OptionService.blOption[(int)OptionType.OP_NUTRIENT_MANAGEMENT_PART_TIME])
            {
                DisplayMessage.ShowDialogMessage("I3032", MessageType.INFORMATION);
                return;
            }
            string StrOP = ((Button)sender).Text;
            switch (StrOP)
            {
                case "一日成分出力項目設定":
                    OutputSettingKondate Kondate1 = new OutputSettingKondate();
                    Kondate1.pr_MenuKind = (int)enum_MenuKind.OneDay;
                    Kondate1.ShowDialog();
                    break;
                case "一食成分出力項目設定":
                    OutputSettingKondate Kondate2 = new OutputSettingKondate();
                    Kondate2.pr_MenuKind = (int)enum_MenuKind.OneMeal;
                    Kondate2.ShowDialog();
                    break;
                case "一品成分出力項目設定":
                    OutputSettingKondate Kondate3 = new OutputSettingKondate();
                    Kondate3.pr_MenuKind = (int)enum_MenuKind.OneItem;
                    Kondate3.ShowDialog();
                    break;
                case "食品成分出力項目設定":
                    OutputSettingKondate Kondate4 = new OutputSettingKondate();
                    Kondate4.pr_MenuKind = (int)enum_MenuKind.OneFood;
                    Kondate4.ShowDialog();
                    break;
            }
        }
        /// <summary>
        /// Hides and disables the personal-record group when its option is off, and selects the 献立
        /// layout as the default for menu exports.
        /// </summary>
        private void NutritionCSVcontrol_Load(object sender, EventArgs e)
        {
            if (!OptionService.blOption[(int)OptionType.OP_INDIVISUALRECORD])
            {
                grpPersonal.Visible = false;
                grpPersonal.Enabled = false;
            }
            radio_Kondate.Checked = true;
        }
        /// <summary>
        /// Leaves the personal-record export to the subscriber of outputPersonalRecordClicked; with
        /// none subscribed nothing happens after the option check.
        /// </summary>
        private void btnPersonalRecord_Click(object sender, EventArgs e)
        {
            if (!OptionService.blOption[(int)OptionType.OP_NUTRIENT_MANAGEMENT_PART_TIME])
            {
                DisplayMessage.ShowDialogMessage("I3032", MessageType.INFORMATION);
                return;
            }
            if (outputPersonalRecordClicked != null)
            {
                outputPersonalRecordClicked();
            }
        }
        #endregion
        #endregion
    }
}
