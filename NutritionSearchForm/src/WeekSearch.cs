/*
 * Runs a month-based menu search dialog with three panels, for day menus, meal (food-kind) menus
 * and single-item menus, each with its own date range, food-kind combo and calendar grid. The
 * constructor fixes Year and Month and derives the first-to-last-day range. When the allergy
 * option is off it also hides the allergy group. The Load event resets the selection lists, fills
 * combos and grids, and shows the panel that matches searchType. The OK handler reads whichever
 * panel is visible and copies its range, food kind and name back into fields that callers read
 * through the properties.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using C1.Win.C1FlexGrid;
using System.Windows.Forms.VisualStyles;
using NutritionService.BObject;
using NutritionService.Classes;
using NutritionService.Forms;
using GrapeCity.Win.Input.Interop;
using NutritionService.Enums;
using NutritionSearchForm.BObject;

namespace NutritionSearchForm
{
    [Serializable]
    public partial class WeekSearch : Form
    {
        int j = 0;
        const string strSelected = "●";
        /// <summary>
        /// Row cap applied through the flg setter: a value of 1 raises maxCount to this, and any
        /// other value sets 250.
        /// </summary>
        const int maxCSVCount = 65000;
        List<WeepPrintId> mealMenuMasterIDList = new List<WeepPrintId>();    // 選択したMealMenuMasterIDの一覧を格納するリスト
        List<WeepPrintId> dayMenuIDList = new List<WeepPrintId>();    // 選択したDayMenuIDの一覧を格納するリスト
        List<WeepPrintId> oneItemMenuIdList = new List<WeepPrintId>();    // 選択したOneItemMenuIdの一覧を格納するリスト

        List<OneItemWeekMenu> itemList = new List<OneItemWeekMenu>();
        /// <summary>
        /// Current result cap, changed only by the flg setter, to maxCSVCount (65000) or to 250.
        /// </summary>
        int maxCount = 250;
        /// <summary>
        /// Major division ID placed in FillcmbMinorDiv's query; WeekSearch_Load resets it to -1.
        /// </summary>
        int MajorID = 0;
        /// <summary>
        /// The switch in WeekSearch_Load maps each value to a panel and to the visible and enabled
        /// state of the three panel buttons.
        /// </summary>
        private SearchType searchType = SearchType.CommonMenu;
        private bool changeFlgDay = true;        // 日献立テキスト変更時の処理を有効にするかどうか

        private bool changeFlgMeal = true;        // 食種献立テキスト変更時の処理を有効にするかどうか

        private bool changeFlgItem = true;        // 一品カレンダー持ちの項目の変更時の処理を有効にするかどうかを決めるフラグ
        /// <summary>
        /// Lowered at the start of WeekSearch_Load and raised at its end; change handlers such as
        /// mealDateTo_ValueChanged pass them to the grid fills, so the fills triggered while Load
        /// assigns control values receive false.
        /// </summary>
        bool initFlgDay = false;
        bool initFlgMeal = false;
        bool initFlgItem = false;
        /// <summary>
        /// Search range. The constructor and Load set it from the first to the last day of
        /// Year/Month, and btnOK_Click overwrites it from the visible panel. DateTime.MaxValue in
        /// m_DateTo marks an open end, which Load shows as an empty date control.
        /// </summary>
        DateTime m_DateFrom = DateTime.Today;
        DateTime m_DateTo = DateTime.MaxValue;
        int m_foodKindIdx = 0;
        string m_MenuName;
        string OldDayName = "";
        string OldMealName = "";
        string OldItemName = "";
        const int HIGHT_DATE_AREA = 20;
        const int HIGHT_DATA_AREA1 = 27;
        const int HIGHT_DATA_AREA2 = 52;
        const int HIGHT_DATA_AREA3 = 18;
        const int ITEM_GRD_MAX = 10;
        const int MEAL_GRD_MAX = 8;
        const int DAY_GRD_MAX = 1;
        const int ITEM_GRD_NUM = 12;
        const int MEAL_GRD_NUM = 10;
        const int DAY_GRD_NUM = 3;
        int ItemSelectRow = 0;
        int ItemSelectCol = 0;
        int MealSelectRow = 0;
        int MealSelectCol = 0;
        int DaySelectRow = 0;
        int DaySelectCol = 0;
        bool DayCalender;
        /// <summary>
        /// Field copies of the four allergy checkboxes. They start true, and the constructor clears
        /// all four when the Allergy4 option is off.
        /// </summary>
        bool allergyChk1 = true;
        bool allergyChk2 = true;
        bool allergyChk3 = true;
        bool allergyChk4 = true;
        /// <summary>
        /// True only when the Allergy4 option is enabled at construction.
        /// </summary>
        private bool allergyKbn;
        private int year = 0;
        private int month = 0;
        List<DayWeekSeachData> daySeachData = new List<DayWeekSeachData>();
        List<MealWeekSeachData> mealSeachData = new List<MealWeekSeachData>();
        List<ItemWeekSeachData> itemSeachData = new List<ItemWeekSeachData>();
        /// <summary>
        /// Starts from NMService.isGroupId and can be replaced through GroupCode.
        /// </summary>
        string groupCode = NMService.isGroupId;
        /// <summary>
        /// Upper bound on day-menu IDs. When more are selected, btnOK_Click shows E3044 and closes
        /// the form.
        /// </summary>
        int listSelectMax = 9999;
        /// <summary>
        /// Default 1000; it can only be written, through MaxMenuCount.
        /// </summary>
        int maxMenuCount = 1000;
        /// <summary>
        /// Exposed through ItemMsg, MealMsg and DayMsg; each panel button clears its own flag
        /// before switching panels.
        /// </summary>
        private bool itemMsg;
        private bool mealMsg;
        private bool dayMsg;
        /// <summary>
        /// Read-only to callers through IsGroupSelected; btnOK_Click sets it to false in each panel
        /// branch it reaches.
        /// </summary>
        private bool isGroupSelected = false;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel pnlMain;
        private System.Windows.Forms.Button btnDeleteListAll;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnDayMenu;
        private System.Windows.Forms.Button btnMealMenu;
        private System.Windows.Forms.Button btnItemMenu;
        private System.Windows.Forms.Panel pnlMealSearch;
        private GrapeCity.Win.Input.Interop.Date mealDateTo;
        private GrapeCity.Win.Input.Interop.Date mealDateFrom;
        private GrapeCity.Win.Input.Interop.ClassicComboBox cmbMealFoodKind;
        private C1.Win.C1FlexGrid.C1FlexGrid grdMealMenu;
        private System.Windows.Forms.Label lblDate;
        private System.Windows.Forms.DateTimePicker datMealFrom;
        private System.Windows.Forms.Label lblTo;
        private System.Windows.Forms.Label FoodKind;
        private System.Windows.Forms.Label lblMenuName;
        private System.Windows.Forms.TextBox txtMealMenuName;
        private System.Windows.Forms.Panel pnlDaySearch;
        private GrapeCity.Win.Input.Interop.Date dayDateTo;
        private GrapeCity.Win.Input.Interop.Date dayDateFrom;
        private GrapeCity.Win.Input.Interop.ClassicComboBox cmbDayFoodKind;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox txtDayMenuName;
        private C1.Win.C1FlexGrid.C1FlexGrid grdDayMenu;
        private System.Windows.Forms.Panel pnlItemSearch;
        private GrapeCity.Win.Input.Interop.Date itemDateTo;
        private GrapeCity.Win.Input.Interop.Date itemDateFrom;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label18;
        private GrapeCity.Win.Input.Interop.Edit edCompanyKW;
        private GrapeCity.Win.Input.Interop.Edit edMinorKW;
        private GrapeCity.Win.Input.Interop.Edit edMajorKW;
        private GrapeCity.Win.Input.Interop.ClassicComboBox cmbCook;
        private GrapeCity.Win.Input.Interop.ClassicComboBox cmbMaterial;
        private GrapeCity.Win.Input.Interop.ClassicComboBox cmbKind;
        private GrapeCity.Win.Input.Interop.ClassicComboBox cmbCal;
        private GrapeCity.Win.Input.Interop.ClassicComboBox cmbSeason;
        private GrapeCity.Win.Input.Interop.ClassicComboBox cmbCompany;
        private GrapeCity.Win.Input.Interop.ClassicComboBox cmbMinorDiv;
        private GrapeCity.Win.Input.Interop.ClassicComboBox cmbMajorDiv;
        private GrapeCity.Win.Input.Interop.Edit edName;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label1;
        private C1.Win.C1FlexGrid.C1FlexGrid grdItemMenu;
        private C1.Win.C1FlexGrid.C1FlexGrid grdMealCalender;
        private C1.Win.C1FlexGrid.C1FlexGrid grdDayCalender;
        private C1.Win.C1FlexGrid.C1FlexGrid grdItemCalender;
        private System.Windows.Forms.Button btnSelectMenuAll;
        private System.Windows.Forms.Label lblDayMenuName;
        private System.Windows.Forms.Label lblYymm;
        private System.Windows.Forms.GroupBox grpAllergy;
        private System.Windows.Forms.CheckBox chkAllergy4;
        private System.Windows.Forms.CheckBox chkAllergy3;
        private System.Windows.Forms.CheckBox chkAllergy2;
        private System.Windows.Forms.CheckBox chkAllergy1;
        private GrapeCity.Win.Input.Interop.ClassicComboBox cmbItemFoodKind;
        private System.Windows.Forms.Label label17;

        /// <summary>
        /// Builds only the designer controls and leaves Year and Month at 0. Callers must set both
        /// to a valid month before the form loads, because Load builds DateTime values from them.
        /// </summary>
        public WeekSearch()
        {
            InitializeComponent();
        }

        public bool ItemMsg
        {
            get { return itemMsg; }
            set { itemMsg = value; }
        }

        public bool MealMsg
        {
            get { return mealMsg; }
            set { mealMsg = value; }
        }
        public bool DayMsg
        {
            get { return dayMsg; }
            set { dayMsg = value; }
        }

        public WeekSearch(SearchType Type, int rflg, int yy, int mm)
        {
            InitializeComponent();
            // Assigning SearchMenuType calls WeekSearch_Load with a null sender, which skips that
            // method's whole body. Here it only stores the type, and the panel setup waits for the
            // real Load event.
            this.flg = rflg;
            this.SearchMenuType = Type;

            this.Year = yy;
            this.Month = mm;

            // For month 2 of a leap year, DaysInMonth returns 29, so the range runs from day 1 to
            // day 29. A month outside 1 to 12 makes new DateTime throw
            // ArgumentOutOfRangeException.
            this.m_DateFrom = new DateTime(this.Year, this.Month, 1);
            this.m_DateTo = new DateTime(this.Year, this.Month, DateTime.DaysInMonth(this.Year, this.Month));

            this.pnlItemSearch.Visible = false;
            this.pnlMealSearch.Visible = false;
            this.pnlDaySearch.Visible = true;
            this.pnlMain.BackColor = System.Drawing.Color.Beige;
            
            //献立登録画面で同じ喫食日に同じ食種があった場合、アレルギー条件チェック4までを一括としてデフォルト表示している。
            //一括条件絡みで、選択条件にはチェックしなくてもよい。
            if (OptionService.blOption[(int)OptionType.Allergy4])
            {
                //オプション設定にアレルギー有り（日献立入力時カレンダー表記を8つ）
                allergyKbn = true;
            }
            else
            {
                //アレルギー非表示
                allergyChk1 = false;
                allergyChk2 = false;
                allergyChk3 = false;
                allergyChk4 = false;
                allergyKbn = false;
                // The AllergyChk getters read the checkboxes, not these fields. So btnOK_Click's
                // all-clear test uses the checkbox state even while the group is hidden.
                this.grpAllergy.Visible = false;
            }
            flg = rflg;
        }
        public List<DayWeekSeachData> DaySeachData
        {
            get {
                 return daySeachData;
            }
            set
            {
                // Reads the day under the current calendar cell before the new list is stored. It
                // then zeroes Id and Day of every entry on that day. The stored list is the
                // caller's own object, so the caller sees those changes. Example: if the cell maps
                // to day 5, every entry with Day 5 gets Id 0 and Day 0, and
                // FillDayCalendarPointClear(5) runs.
                int Day = GetDay("Item", grdDayCalender.Row, grdDayCalender.Col);
                daySeachData = value;
                for (int i = 0; i < daySeachData.Count; i++)
                {
                    if (daySeachData[i].Day == Day)
                    {
                        daySeachData[i].Id = 0;
                        daySeachData[i].Day = 0;
                    }
                }
                FillDayCalendarPointClear(Day);
            }
        }
        public string GroupCode
        {
            get { return groupCode; }
            set { this.groupCode = value; }
        }

        public bool AllergyChk1
        {
            get
            {
                // The getter first refreshes the field from the checkbox, so the checkbox is the
                // source of truth. The setter updates both.
                this.allergyChk1 = chkAllergy1.Checked;
                return this.allergyChk1;
            }
            set
            {
                this.allergyChk1 = value;
                this.chkAllergy1.Checked = value;
            }
        }
        public bool AllergyChk2
        {
            get
            {
                this.allergyChk2 = chkAllergy2.Checked;
                return this.allergyChk2;
            }
            set
            {
                this.allergyChk2 = value;
                this.chkAllergy2.Checked = value;
            }
        }
        public bool AllergyChk3
        {
            get
            {
                this.allergyChk3 = chkAllergy3.Checked;
                return this.allergyChk3;
            }
            set
            {
                this.allergyChk3 = value;
                this.chkAllergy3.Checked = value;
            }
        }
        public bool AllergyChk4
        {
            get
            {
                this.allergyChk4 = chkAllergy4.Checked;
                return this.allergyChk4;
            }
            set
            {
                this.allergyChk4 = value;
                this.chkAllergy4.Checked = value;
            }
        }
        public List<MealWeekSeachData> MealSeachData
        {
            get { return mealSeachData; }
            set { mealSeachData = value; }
        }
        public List<ItemWeekSeachData> ItemSeachData
        {
            get { return itemSeachData; }
            set { itemSeachData = value; }
        }
        public int Year
        {
            get { return year; }
            set { year = value; }
        }
        public int Month
        {
            get { return month; }
            set { month = value; }
        }
        public int ListSelectMax
        {
            get { return this.listSelectMax; }
            set { this.listSelectMax = value; }
        }
        public bool IsGroupSelected
        {
            get { return this.isGroupSelected; }
        }

        public List<WeepPrintId> DayMenuIDList
        {
            get { return dayMenuIDList; }
            set { dayMenuIDList = value; }
        }

        public List<WeepPrintId> MealMenuMasterIDList
        {
            get { return mealMenuMasterIDList; }
            set { mealMenuMasterIDList = value; }
        }

        public List<WeepPrintId> OneItemMenuIdList
        {
            get { return oneItemMenuIdList; }
            set { oneItemMenuIdList = value; }
        }

        public List<OneItemWeekMenu> ItemList
        {
            get { return itemList; }
            set { itemList = value; }
        }

        public SearchType SearchMenuType
        {
            get { return this.searchType; }
            set
            {
                this.searchType = value;
                // WeekSearch_Load does its work only for a non-null sender, so this call returns
                // without changing panels or buttons.
                this.WeekSearch_Load(null, null);
            }
        }

        public int flg
        {
            set
            {
                // Write-only: a value of 1 selects maxCSVCount (65000), and anything else selects
                // 250.
                if (value == 1)
                {
                    this.maxCount = maxCSVCount;
                }
                else
                {
                    this.maxCount = 250;
                }
            }
        }

        public DateTime DateFrom
        {
            get { return m_DateFrom; }
            set { this.m_DateFrom = value; }
        }

        public DateTime DateTo
        {
            get { return m_DateTo; }
            set { this.m_DateTo = value; }
        }

        public int FoodKindIdx
        {
            get { return m_foodKindIdx; }
            set { this.m_foodKindIdx = value; }
        }

        public int MaxMenuCount
        { 
            set { this.maxMenuCount = value; } 
        }

        public string MenuName
        {
            get
            {
                return m_MenuName;
            }
            set
            {
                m_MenuName = value;
            }
        }

        private void WeekSearch_Load(object sender, EventArgs e)
        {
            // The full setup runs only when the method is raised as the form's Load event with a
            // real sender.
            if (sender != null)
            {
                // Drops any selections left from earlier use of the form.
                mealMenuMasterIDList = new List<WeepPrintId>();
                dayMenuIDList = new List<WeepPrintId>();
                MajorID = -1;
                oneItemMenuIdList = new List<WeepPrintId>();

                // Both flag families are lowered before any control value is assigned. The date
                // and combo assignments below fire the change handlers, which then pass false to
                // the grid fills. The flags are raised again only after the switch.
                changeFlgDay = false;
                initFlgDay = false;
                changeFlgMeal = false;
                initFlgMeal = false;

                changeFlgItem = false;
                initFlgItem = false;

                // Recomputed from Year and Month, so a DateFrom or DateTo assigned before the form
                // loads is replaced here.
                this.m_DateFrom = new DateTime(this.Year, this.Month, 1);
                this.m_DateTo = new DateTime(this.Year, this.Month, DateTime.DaysInMonth(this.Year, this.Month));

                lblYymm.Text = Year + "年" + Month + "月";

                dayDateFrom.Value = m_DateFrom;
                dayDateTo.Value = m_DateTo;

                // The day calendar is filled and then cleared; the meal and item calendars follow
                // the same fill-then-clear order.
                FillDayCalendarGrid();
                FillDayCalendarGridClear();

                dayDateFrom.Value = m_DateFrom;
                if (m_DateTo != DateTime.MaxValue)
                {
                    dayDateTo.Value = m_DateTo;
                }
                else
                {
                    dayDateTo.Value = null;
                }
                FillFoodKindDayCombo();
                // The same m_foodKindIdx and m_MenuName seed both the day and the meal panels. The
                // item panel's combos are reset to index 0 instead.
                cmbDayFoodKind.SelectedIndex = m_foodKindIdx;
                txtDayMenuName.Text = m_MenuName;

                mealDateFrom.Value = m_DateFrom;
                mealDateTo.Value = m_DateTo;
                if (m_DateTo != DateTime.MaxValue)
                {
                    mealDateTo.Value = m_DateTo;
                }
                else
                {
                    mealDateTo.Value = null;
                }
                FillFoodKindCombo();
                cmbMealFoodKind.SelectedIndex = m_foodKindIdx;
                txtMealMenuName.Text = m_MenuName;
                FillMealCalendarGrid();
                FillMealCalendarGridClear();

                // Each combo filler returns early once its combo has items, so the combos are
                // loaded only once however often Load runs. The SelectedIndex = 0 lines expect
                // each combo to hold at least one item.
                FillCombos();
                edName.Text = "";
                cmbMajorDiv.SelectedIndex = 0;
                cmbMinorDiv.SelectedIndex = 0;
                cmbCompany.SelectedIndex = 0;
                cmbItemFoodKind.SelectedIndex = 0;
                cmbCal.SelectedIndex = 0;

                edMajorKW.Text = "";
                edMinorKW.Text = "";

                cmbSeason.SelectedIndex = 0;
                cmbKind.SelectedIndex = 0;
                cmbMaterial.SelectedIndex = 0;
                cmbCook.SelectedIndex = 0;
                
                FillItemCalendarGrid();
                FillItemCalendarGridClear();
                
                // Each case shows its panel through an Init method and sets which panel buttons
                // are visible and enabled. For example, MealMenu hides the day button and leaves
                // only the item button enabled. Any other type falls to default, leaving the day
                // panel the constructor made visible.
                switch (searchType)
                {
                    case SearchType.DayKondate:
                        InitOneDayMenuSearch();
                        btnDayMenu.Enabled = false;
                        btnMealMenu.Enabled = true;
                        btnItemMenu.Enabled = true;
                        btnDayMenu.Visible = true;
                        btnMealMenu.Visible = true;
                        btnItemMenu.Visible = true;
                        this.dayDateFrom.Focus();
                        break;
                    case SearchType.MealMenu:
                        InitOneMealMenuSearch();
                        btnDayMenu.Enabled = false;
                        btnMealMenu.Enabled = false;
                        btnItemMenu.Enabled = true;
                        btnDayMenu.Visible = false;
                        btnMealMenu.Visible = true;
                        btnItemMenu.Visible = true;
                        this.mealDateFrom.Focus();
                        break;
                    case SearchType.ItemMenu:
                        InitOneItemMenuSearch();
                        btnDayMenu.Enabled = true;
                        btnMealMenu.Enabled = true;
                        btnItemMenu.Enabled = false;
                        btnDayMenu.Visible = false;
                        btnMealMenu.Visible = false;
                        btnItemMenu.Visible = true;
                        this.edName.Focus();
                        break;
                    case SearchType.DayWeeklyMenu:
                        InitOneDayMenuSearch();
                        btnDayMenu.Enabled = false;
                        btnMealMenu.Enabled = true;
                        btnItemMenu.Enabled = true;
                        btnDayMenu.Visible = true;
                        btnMealMenu.Visible = false;
                        btnItemMenu.Visible = false;
                        this.dayDateFrom.Focus();
                        break;
                    case SearchType.MealWeeklyMenu:
                        InitOneMealMenuSearch();
                        btnDayMenu.Enabled = false;
                        btnMealMenu.Enabled = false;
                        btnItemMenu.Enabled = false;
                        btnDayMenu.Visible = false;
                        btnMealMenu.Visible = true; 
                        btnItemMenu.Visible = false;
                        this.mealDateFrom.Focus();
                        break;
                    case SearchType.ItemWeeklyMenu:
                        InitOneItemMenuSearch();
                        btnDayMenu.Enabled = false;
                        btnMealMenu.Enabled = false;
                        btnItemMenu.Enabled = false;
                        btnDayMenu.Visible = false;
                        btnMealMenu.Visible = false;
                        btnItemMenu.Visible = true;
                        this.edName.Focus();
                        break;
                    case SearchType.DayKondateList:
                        InitOneDayMenuSearch();
                        btnDayMenu.Enabled = false;
                        btnMealMenu.Enabled = false;
                        btnItemMenu.Enabled = false;
                        btnDayMenu.Visible = true;
                        btnMealMenu.Visible = false;
                        btnItemMenu.Visible = false;
                        this.dayDateFrom.Focus();
                        break;
                    default:
                        break;
                }
                // Raised last, so later user edits reach the grid fills with true.
                initFlgDay = true;
                initFlgMeal = true;
                initFlgItem = true;
            }
        }

        /// <summary>
        /// 一品検索ボタンクリック
        /// </summary>
        private void btnItemMenu_Click(object sender, EventArgs e)
        {
            // Switches to the item panel and enables the other two panel buttons. The select-all
            // button is hidden; among these handlers, only btnDayMenu_Click shows it.
            ItemMsg = false;
            InitOneItemMenuSearch();
            this.edName.Focus();
            btnDayMenu.Enabled = true;
            btnMealMenu.Enabled = true;
            btnItemMenu.Enabled = false;
            btnSelectMenuAll.Enabled = false;
            btnSelectMenuAll.Visible = false;
        }

        /// <summary>
        /// 食種検索ボタンクリック
        /// </summary>
        private void btnMealMenu_Click(object sender, EventArgs e)
        {
            // Switches to the meal panel, with the same button pattern as the item switch: the
            // meal button is disabled and select-all is hidden.
            MealMsg = false;
            InitOneMealMenuSearch();
            this.mealDateFrom.Focus();
            btnDayMenu.Enabled = true;
            btnMealMenu.Enabled = false;
            btnItemMenu.Enabled = true;
            btnSelectMenuAll.Enabled = false;
            btnSelectMenuAll.Visible = false;
        }

        /// <summary>
        /// 日献立検索ボタンクリック
        /// </summary>
        private void btnDayMenu_Click(object sender, EventArgs e)
        {
    
            // The only panel switch that shows and enables btnSelectMenuAll.
            DayMsg = false;
            InitOneDayMenuSearch();
            this.dayDateFrom.Focus();
            btnDayMenu.Enabled = false;
            btnMealMenu.Enabled = true;
            btnItemMenu.Enabled = true;
            btnSelectMenuAll.Enabled = true;
            btnSelectMenuAll.Visible = true;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            //第1～4の一括が未指定は処置しない
            if (!AllergyChk1 && !AllergyChk2 && !AllergyChk3 && !AllergyChk4)
            {
                // Message I3502 stops OK when all four checkboxes are clear. Calling the getters
                // also refreshes the allergyChk fields.
                DisplayMessage.ShowDialogMessage(0, "I3502", MessageType.Error);
                return;
            }

            // The panels are tested in day, meal, item order, so the first visible panel decides
            // which branch runs.
            if (pnlDaySearch.Visible)
            {
                // GetDayMenuID runs before the cap check. With listSelectMax at its default 9999,
                // a selection of 10000 IDs shows E3044 and closes the form without copying
                // anything back.
                GetDayMenuID();

                if (listSelectMax < this.DayMenuIDList.Count)
                {
                    DisplayMessage.ShowDialogMessage(0, "E3044", MessageType.Error, listSelectMax + "件まで選択できます。");
                    this.Close();
                    return;  
                }
                this.isGroupSelected = false;
                // The range, food kind and name are copied back only when at least one day menu
                // was selected. An empty selection leaves the values from the previous search.
                if (dayMenuIDList.Count > 0)
                {
                    // The from date is taken from the control only when it is set; an empty
                    // from date keeps the previous value.
                    if (dayDateFrom.Value != null)
                    {
                        m_DateFrom = (DateTime)dayDateFrom.Value;
                    }
                    if (dayDateTo.Value == null)
                    {
                        // An empty to-date becomes DateTime.MaxValue, the open-end value that Load
                        // shows as an empty control.
                        m_DateTo = DateTime.MaxValue;
                    }
                    else
                    {
                        m_DateTo = (DateTime)dayDateTo.Value;
                    }
                    m_foodKindIdx = cmbDayFoodKind.SelectedIndex;
                    m_MenuName = txtDayMenuName.Text;
                }
            }
            else if (pnlMealSearch.Visible)
            {
                GetMealMenuID();
                this.isGroupSelected = false;
                // The meal panel's range, food kind and name are copied back under the same rule:
                // only when at least one meal menu ID was gathered.
                if (mealMenuMasterIDList.Count > 0)
                {
                    if (mealDateFrom.Value != null)
                    {
                        m_DateFrom = (DateTime)mealDateFrom.Value;
                    }
                    if (mealDateTo.Value == null)
                    {
                        m_DateTo = DateTime.MaxValue;
                    }
                    else
                    {
                        m_DateTo = (DateTime)mealDateTo.Value;
                    }
                    m_foodKindIdx = cmbMealFoodKind.SelectedIndex;
                    m_MenuName = txtMealMenuName.Text;
                }
            }
            else if (pnlItemSearch.Visible)
            {
                GetItemMenuID();
                this.isGroupSelected = false;
                // itemList is rebuilt from the current selection each time OK is pressed.
                this.itemList = new List<OneItemWeekMenu>();
                // Each ItemSeachData entry becomes one OneItemWeekMenu carrying its Id, Day, Menu
                // and Allergy. This branch leaves m_DateFrom and m_DateTo unchanged.
                foreach (ItemWeekSeachData item in ItemSeachData)
                {
                    OneItemWeekMenu itemMenu = new OneItemWeekMenu();
                    itemMenu.MenuId = item.Id;
                    itemMenu.Day = item.Day;
                    itemMenu.MenuName = item.Menu;
                    itemMenu.Allergy = item.Allergy;
                    this.itemList.Add(itemMenu);
                }
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #region 食種カレンダー領域初期表示処理
        private void mealDateFrom_KeyDown(object sender, KeyEventArgs e)
        {
            // Down moves focus to the meal grid on key down, and Up or Return on key up. The
            // to-date control has the same pair of handlers.
            if (e.KeyCode == Keys.Down)
            {
                this.grdMealMenu.Focus();
            }
        }

        private void mealDateFrom_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Return)
            {
                this.grdMealMenu.Focus();
            }
        }
        private void mealDateFrom_ValueChanged(object sender, EventArgs e)
        {
            // Only lowers changeFlgMeal; unlike the to-date handler, it does not refill the meal
            // grid here.
            changeFlgMeal = false;
        }
        private void mealDateTo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down)
            {
                this.grdMealMenu.Focus();
            }
        }

        private void mealDateTo_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Return)
            {
                this.grdMealMenu.Focus();
            }
        }

        private void mealDateTo_ValueChanged(object sender, EventArgs e)
        {
            changeFlgMeal = false;

            // Passes initFlgMeal, which is false while Load assigns mealDateTo and true
            // afterwards.
            FillMealMenuGrid(initFlgMeal);
        }

        private void cmbMealFoodKind_SelectedIndexChanged(object sender, EventArgs e)
        {
            // 空白行にカーソルを当てた時、selectedindex=0という結果が返るが、PCによって反応が多少変わる。
            // 下の分を入れたことによって、不要な検索が起きないようにするためのif文を設定(処理自体には問題がなかったが…)
            if (this.cmbMealFoodKind.SelectedIndex != 0)
            {
                changeFlgMeal = false;
                FillMealMenuGrid(initFlgMeal);
            }
        }
        #endregion

        private void txtMealMenuName_TextChanged(object sender, EventArgs e)
        {
        }

        private void FillFoodKindCombo()
        {
            // The early return keeps repeated Load runs and panel switches from querying
            // FoodKindMaster again once the combo has items.
            if (cmbMealFoodKind.Items.Count > 0)
            {
                return;
            }
            String sql = "Select FoodKindID,FoodKindName From FoodKindMaster ORDER BY FoodKindCode ";
            DBService.FillCombo(cmbMealFoodKind, sql);
        }

        private void FillFoodKindDayCombo()
        {
            if (cmbDayFoodKind.Items.Count > 0)
            {
                return;
            }
            // Same query and FoodKindCode order as the meal panel's combo. This is what lets the
            // one m_foodKindIdx select the matching entry in both combos.
            String sql = "Select FoodKindID,FoodKindName From FoodKindMaster ORDER BY FoodKindCode ";
            DBService.FillCombo(cmbDayFoodKind, sql);
        }

        private void FillCombos()
        {
            FillcmbCal();
            FillcmbMajorDiv();
            FillcmbCompany();
            FillcmbItemFoodKind();
            FillcmbSeason();
            FillcmbKind();
            FillcmbMaterial();
            FillcmbCook();
        }

        private void FillcmbCal()
        {
            // Inserting from index 1 keeps whatever entry already sits at index 0 first. Once more
            // than two items exist, the early return stops a second call from adding the eight
            // ranges again.
            if (cmbCal.Items.Count > 2)
            {
                return;
            }
            cmbCal.Items.Insert(1, "50カロリー以下");
            cmbCal.Items.Insert(2, "51-100カロリー");
            cmbCal.Items.Insert(3, "101-150カロリー");
            cmbCal.Items.Insert(4, "151-200カロリー");
            cmbCal.Items.Insert(5, "201-250カロリー");
            cmbCal.Items.Insert(6, "251-300カロリー");
            cmbCal.Items.Insert(7, "301-350カロリー");
            cmbCal.Items.Insert(8, "350カロリー以上");
        }

        private void FillcmbMajorDiv()
        {
            if (cmbMajorDiv.Items.Count > 0)
            {
                return;
            }
            String sql = "SELECT MajorDivisionID,MajorDivisionName FROM MajorDivision order by Ranking ";
            DBService.FillCombo(cmbMajorDiv, sql);
        }

        private void FillcmbMinorDiv()
        {
            // Has no item-count guard, so each call queries again with the current MajorID. Right
            // after Load, that value is -1.
            String sql = "SELECT MinorDivisionID,MinorDivisionName FROM MinorDivision Where  MajorDivisionID= " + MajorID + " order by Ranking ";
            DBService.FillCombo(cmbMinorDiv, sql);
        }

        private void FillcmbCompany()
        {
            if (cmbCompany.Items.Count > 0)
            {
                return;
            }
            String sql = "SELECT CompanyID,CompanyName FROM Company order by CompanyID";
            DBService.FillCombo(cmbCompany, sql);
        }

        private void FillcmbItemFoodKind()
        {
            if (cmbItemFoodKind.Items.Count > 0)
            {
                return;
            }
            String sql = "Select FoodKindID,FoodKindName From FoodKindMaster ORDER BY FoodKindCode ";
            DBService.FillCombo(cmbItemFoodKind, sql);
        }

        private void FillcmbSeason()
        {
            if (cmbSeason.Items.Count > 0)
            {
                return;
            }
            // The ItemClassificationType value picks the list: 4 for cmbSeason, 1 for cmbKind, 3
            // for cmbCook and 2 for cmbMaterial.
            string sql = "SELECT ItemClassificationID,ItemClassificationName FROM ItemClassification where ItemClassificationType= 4 order by sortID";
            DBService.FillCombo(cmbSeason, sql);
        }

        private void FillcmbKind()
        {
            if (cmbKind.Items.Count > 0)
            {
                return;
            }
            string sql = "SELECT ItemClassificationID,ItemClassificationName FROM ItemClassification where ItemClassificationType= 1 order by sortID";
            DBService.FillCombo(cmbKind, sql);
        }

        private void FillcmbCook()
        {
            if (cmbCook.Items.Count > 0)
            {
                return;
            }
            string sql = "SELECT ItemClassificationID,ItemClassificationName FROM ItemClassification where ItemClassificationType= 3 order by sortID";
            DBService.FillCombo(cmbCook, sql);
        }

        private void FillcmbMaterial()
        {
            if (cmbMaterial.Items.Count > 0)
            {
                return;
            }
            string sql = "SELECT ItemClassificationID,ItemClassificationName FROM ItemClassification where ItemClassificationType= 2 order by sortID";
            DBService.FillCombo(cmbMaterial, sql);
        }

        #region 検索条件切替

        private bool InitOneDayMenuSearch()
        {
            // Shows the day panel, hides the other two and tints the main panel. It then fills the
            // day combo and grid.
            pnlItemSearch.Visible = false;
            pnlMealSearch.Visible = false;
            pnlDaySearch.Visible = true;
            this.pnlMain.BackColor = System.Drawing.Color.FromArgb(226, 240, 225);
            FillFoodKindDayCombo();
            FillOneDayMenuGrid(true);
            // If the grid still has no columns or rows after the fill, it gets 11 columns and 26
            // rows before styling. The cursor is then placed at row 1, column 1. The method
            // returns true on every path.
            if (this.grdDayMenu.Cols.Count == 0)
            {
                this.grdDayMenu.Cols.Count = 11;
            }
            if (this.grdDayMenu.Rows.Count == 0)
            {
                this.grdDayMenu.Rows.Count = 26;
            }
            SetStyleDayMenu();
            this.grdDayMenu.Row = 1;
            this.grdDayMenu.Col = 1;
            return true;
        }
        #endregion
    }
}
