/*
 * Lists foods to be ordered in a grid, lets the user filter and edit them, and saves or deletes
 * orders. Rows come from OrderedFoodsDataManager.GetList through FillGrid, and GrdFoodSetting then
 * pads and styles the grid; GetData and GetDeleteList read the rows back by column name. The 発注設定
 * button opens an OrderSearch dialog and copies the chosen menus into the list fields and
 * searchType. SaveWorkData then writes them as work data inside one DB transaction. DispData uses
 * searchType to decide whether to rebuild the ordered-foods data first, then resets it. Nearly
 * every action ends with DispData, so the grid is re-read from stored data rather than patched in
 * place.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using NutritionOrder.Forms;
using NutritionService.BObject;
using NutritionService.Classes;
using NutritionService.Enums;
using NutritionService.Forms;
using NutritionService.BLogic;
using NutritionControls.UserControlClasses;
using C1.Win.C1FlexGrid;
using NutritionOrder.BObject;
using NutritionOrder.BLogic;

namespace NutritionOrder.UserControls
{
    /// <summary>
    /// Keeps two kinds of state: the grid and combo contents, and the menu lists of the last
    /// search, which are only meaningful between btnSerch_Click and the DispData call that follows
    /// it.
    /// </summary>
    public class NutritionOrder : UserControl
    {
        /// <summary>
        /// Set by btnSerch_Click, read by SaveWorkData to choose a save branch and by DispData to
        /// decide whether to rebuild data. DispData sets it back to SearchType.None each time it
        /// runs.
        /// </summary>
        private SearchType searchType;
        private string oneItemMenuNameStar = FoodMenuPlannerMealService.oneItemMenuNameStar;

        /// <summary>
        /// Row count of the grid including the header row, matching the designer's Rows.Count of
        /// 26. This leaves 25 data rows. FillGrid never shrinks the grid below this, and
        /// GrdFoodSetting treats any count above it as "scrollbar shown".
        /// </summary>
        private int grdFoodMinRowsCount = 26;

        /// <summary>
        /// These four lists run in parallel: entry i of each describes the same selected menu entry
        /// from the search dialog. Only the day-menu search fills menuTimeList.
        /// </summary>
        private List<int> menuIdList  = new List<int>();
        /// <summary>
        /// Starts with the same IDs as menuIdList. In the day-menu save, entries are replaced with
        /// the IDs returned when each grouped day order is saved, and the list is then passed to
        /// OneDayNumberOfFoodSlipManager.DataAdd.
        /// </summary>
        private List<int> menuNewIdList = new List<int>();
        private List<int> menuTimeList = new List<int>();
        private List<int> menuNoList   = new List<int>();

        /// <summary>
        /// Only a day-menu search sets these. The meal and one-item searches clear the kind list,
        /// so SaveWorkData sees no food kinds in those branches.
        /// </summary>
        private string noOfFood = "";
        private List<string> noOfFoodKindList = new List<string>();

        /// <summary>
        /// Group code read once when the control is built. It is passed to every save, rebuild and
        /// order call in this control.
        /// </summary>
        private string GroupCode = NMService.isGroupId;
        /// <summary>
        /// Mirrors cmbFoodGroup item by item. Index 0 is the blank placeholder with FoodGroupID -1,
        /// so a combo index maps straight to an entry here.
        /// </summary>
        private List<FoodGroup> ComfoodGroupList = new List<FoodGroup>();

        /// <summary>
        /// The combos are filled before DispData because DispData reads their selected index and
        /// value to build the query filters.
        /// </summary>
        public NutritionOrder()
        {
            InitializeComponent();
            
            FillCmbOrder();
            FillCmbCompany();
            FillCmbFoodGroup();

            DispData();
        }

        /// <summary>
        /// グリッド画面制御
        /// </summary>
        private void GrdFoodSetting()
        {
            // スクロールバーの有無があるか無いかを判断して位置調整する
            if (grdFood.Rows.Count <= grdFoodMinRowsCount)
            {
                // Padding with empty rows keeps the grid visually full. Those rows have no
                // 食品発注情報ID, and every row loop below uses that to skip them.
                grdFood.Rows.Count = grdFoodMinRowsCount;
                grdFood.Cols["メーカー名"].Width = 90;
            }
            else
                grdFood.Cols["メーカー名"].Width = 73;

            // 発注量 is one of the two columns grdFood_KeyPressEdit lets the user edit, so it gets
            // its own style.
            grdFood.Cols["発注量"].Style  = grdFood.Styles["CustomStyle1"];

            // Row 0 is the header, so striping starts at 1. Odd rows (1, 3, 5…) get Alternate and
            // even rows get Normal, padding rows included.
            for ( int i = 1; i < grdFood.Rows.Count; i++ ) 
            {
                if ( i % 2 > 0 )
                    grdFood.Rows[i].Style = grdFood.Styles["Alternate"];
                else
                    grdFood.Rows[i].Style = grdFood.Styles["Normal"];
            }
            
            // Moves the current row to the first data row, so AfterEdit and key handling start
            // from a real row rather than the header.
            grdFood.Row = 1;
        }

        /// <summary>
        /// 「表示されている食品をすべて選択」ボタンを押した時の処理
        /// </summary>
        private void btnSelectMenuAll_Click(object sender, EventArgs e)
        {
            // Rows with nothing in column 0, such as the padding rows, are left unticked.
            for (int i = 1; i < grdFood.Rows.Count; i++)
            {
                if (grdFood.Rows[i][0] != null)
                {
                    grdFood.Rows[i]["選択"] = true;
                }
            }
        }

        /// <summary>
        /// 「表示されている食品すべての選択解除」ボタンを押した時の処理
        /// </summary>
        private void btnUnSelectMenuAll_Click(object sender, EventArgs e)
        {
            // Same row filter as the select-all handler, so padding rows are never given a 選択
            // value.
            for (int i = 1; i < grdFood.Rows.Count; i++)
            {
                if (grdFood.Rows[i][0] != null)
                {
                    grdFood.Rows[i]["選択"] = false;
                }
            }
        }

        /// <summary>
        /// 「選択されている食品をすべて削除」ボタンを押した時の処理
        /// </summary>
        private void btnDeleteList_Click(object sender, EventArgs e)
        {
            // Deletion is refused while the stock-food list (在庫食品, combo index 1) is shown.
            if (cmbOrder.Text == "在庫食品")
            {
                DisplayMessage.ShowDialogMessage(0, "I3077", MessageType.Information);
                return;
            }

            if (DisplayMessage.ShowDialogMessage(0, "C3069", MessageType.Question) == false) return;

            Cursor prevCursor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;

            // Deletes only the ticked rows (flag 0). Ordered-foods data is then rebuilt for the
            // group before redisplay, so the grid shows the stored state after deletion. If
            // nothing is ticked, an empty list is passed.
            OrderedFoodsDataManager.DeleteDataSet(GetDeleteList(0));
            OneDayMenuOrderDataManager.CreateOrderedFoodsData(GroupCode);
            DispData();

            Cursor.Current = prevCursor;
        }

        /// <summary>
        /// 「発注」ボタンを押した時の処理
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            Cursor prevCursor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;

            // ErrCheck shows its own message on failure, so no further message is needed here.
            if (ErrCheck() == false) return;

            // The normal cursor is restored before the confirmation dialog and set back to waiting
            // only after the user confirms.
            Cursor.Current = prevCursor;

            if (DisplayMessage.ShowDialogMessage(0, "C3071", MessageType.Question) == false) return;

            Cursor.Current = Cursors.WaitCursor;

            // FoodOrder first saves the tick flags and quantities, then places the order. A false
            // from either step shows I2001.
            if (FoodOrder() == false)
            {
                DisplayMessage.ShowDialogMessage(0, "I2001", MessageType.Information);
                return;
            }
            // Shared flag set only after a successful order. The screen is then refreshed so the
            // grid shows the new stored state.
            NMService.isOrderSettingChanged = true;
            Cursor.Current = prevCursor;
            DisplayMessage.ShowDialogMessage(0, "I3074", MessageType.Information);

            Cursor.Current = Cursors.WaitCursor;
            DispData();
            Cursor.Current = prevCursor;
        }

        /// <summary>
        /// 「全て削除」ボタンを押した時の処理
        /// </summary>
        private void btnDeleteListAll_Click(object sender, EventArgs e)
        {

            if (cmbOrder.Text == "在庫食品")
            {
                DisplayMessage.ShowDialogMessage(0, "I3077", MessageType.Information);
                return;
            }

            Cursor prevCursor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;

            // Flag 1 collects the ID of every data row whether ticked or not, so this deletes
            // everything currently shown.
            List<int> list = GetDeleteList(1);
            // When there are no data rows, only an information message is shown, with no
            // confirmation and no delete.
            if (list.Count == 0)
            {
                DisplayMessage.ShowDialogMessage(0, "C4029", MessageType.Information);
            }
            else if (DisplayMessage.ShowDialogMessage(0, "C3070", MessageType.Question) == true)
            {
                OrderedFoodsDataManager.DeleteDataSet(list);
                OneDayMenuOrderDataManager.CreateOrderedFoodsData(GroupCode);
                DispData();
            }

            Cursor.Current = prevCursor;
        }

        /// <summary>
        /// 「発注対象」の選択項目が変わった時の処理
        /// </summary>
        private void cmbOrder_SelectedIndexChanged(object sender, EventArgs e)
        {
            DispData();
        }

        /// <summary>
        /// 「業者で整理」の選択項目が変わった時の処理
        /// </summary>
        private void cmbCompany_SelectedIndexChanged(object sender, EventArgs e)
        {
            DispData();
        }

        /// <summary>
        /// 「食品群で整理」の選択項目が変わった時の処理
        /// </summary>
        private void cmbFoodGroup_SelectedIndexChanged(object sender, EventArgs e)
        {
            DispData();
        }

        /// <summary>
        /// 「発注設定」ボタンを押した時の処理
        /// </summary>
        private void btnSerch_Click(object sender, EventArgs e)
        {
            // Modal search dialog. Its result lists are read after it closes.
            OrderSearch wf = new OrderSearch(SearchType.DayMenu);
            wf.ShowDialog();

			DateTime today;

            // The three result kinds are checked in this order and the first non-empty one wins.
            // If all are empty, the handler returns without saving anything.
            if (wf.DayMenuIDList.Count > 0) // 一日献立検索
            {
                this.menuIdList       = wf.DayMenuIDList;
                this.menuNewIdList    = wf.DayMenuIDList;
                this.menuTimeList     = wf.DayMenuTimeList;
                this.menuNoList       = wf.DayMenuNoList;
                today                 = wf.OrderDate;
                this.noOfFood         = wf.DayNoOfFood;
                this.noOfFoodKindList = wf.DayNoOfFoodKindList;
                this.searchType       = SearchType.DayMenu;
            }
            else if (wf.MealMenuMasterIDList.Count > 0) //一食献立検索
            {
                this.menuIdList   = wf.MealMenuMasterIDList;
                this.menuNoList   = wf.MealMenuMasterNoList;
                today             = wf.OrderDate;
                this.searchType   = SearchType.MealMenu;
                // Meal and one-item searches carry no food kinds, so the previous day-search kinds
                // are dropped; SaveWorkData then skips its food-kind lookups.
                this.noOfFoodKindList.Clear();
            }
            else if (wf.OneItemMenuIdList.Count > 0) // 一品献立検索
            {
                this.menuIdList = wf.OneItemMenuIdList;
                this.menuNoList   = wf.OneItemMenuNoList;
                today             = wf.OrderDate;
                this.noOfFoodKindList.Clear();
                this.searchType   = SearchType.OneItemMenu;
            }
            else
            {
                return;
            }
            wf.Dispose();

            // The returned flag decides whether this handler closes the connection afterwards. It
            // is checked on both the success and the rollback path.
            bool blnDispose = DBService.GetConnection();
            // All the saves made by SaveWorkData share this transaction, so a failure part way
            // through rolls back every earlier save in the same call.
            DBService.BeginTrans();

            Cursor prevCursor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;

            // On failure SaveWorkData has already shown any message (E3047 for a missing menu
            // master), so this path only rolls back and restores the cursor.
            if (this.SaveWorkData(GroupCode, this.menuIdList, this.menuTimeList, this.menuNoList, this.noOfFoodKindList, today) == false)
            {
                DBService.RollbackTrans();
                if (blnDispose == true) DBService.DisposeConnection();
                Cursor.Current = prevCursor;
                return;
            }

            DBService.CommitTrans();
            if (blnDispose == true) DBService.DisposeConnection();

            Cursor.Current = prevCursor;
            DisplayMessage.ShowDialogMessage(0, "I3048", MessageType.Information);

            // searchType is still set here, so this DispData rebuilds ordered-foods data from the
            // newly saved work data before listing it.
            DispData();

        }

        /// <summary>
        /// データ表示
        /// </summary>
        public void DispData()
        {
            List<OrderedFoodsData> dataL = null;

            // Another screen can set this shared flag. When it is set, the supplier combo is
            // reloaded before its value is read below.
            if (NMService.isNutritionOrderChanged) 
            {
                FillCmbCompany();
                NMService.isNutritionOrderChanged = false; 
            }

            int OrderedFoodsFlag = -1;
            // 0 means 即日発注食品 and 1 means 在庫食品, as filled by FillCmbOrder. The index is passed
            // through a string conversion into the list query.
            OrderedFoodsFlag   = NMService.ConvertToInt(this.cmbOrder.SelectedIndex.ToString());
            
            int nShireId       = -1;
            // Stays -1 when no supplier is selected.
            if (cmbCompany.SelectedValue != null) nShireId = NMService.ConvertToInt(this.cmbCompany.SelectedValue.ToString());

            int FoodGroupId    = -1;
            if (cmbFoodGroup.SelectedValue != null) FoodGroupId = NMService.ConvertToInt(this.cmbFoodGroup.SelectedValue.ToString());
            // FoodGroupId ends up as the combo's selected index: 0 for the blank leading entry, n
            // for the n-th group returned by FoodGroupManager.GetList.
            FoodGroupId = this.cmbFoodGroup.SelectedIndex;

            // Each search type rebuilds the ordered-foods data for the group before listing. Only
            // the default case, reached on plain filter changes, lists what is already stored.
            switch (searchType)
            {
                case SearchType.OneItemMenu:
                    OneDayMenuOrderDataManager.CreateOrderedFoodsData(GroupCode);
                    dataL = OrderedFoodsDataManager.GetList(OrderedFoodsFlag, nShireId, FoodGroupId);
                    this.FillGrid(dataL);
                    break;
                case SearchType.MealMenu:
                    OneDayMenuOrderDataManager.CreateOrderedFoodsData(GroupCode);
					dataL = OrderedFoodsDataManager.GetList(OrderedFoodsFlag, nShireId, FoodGroupId);
                    this.FillGrid(dataL);
                    break;
                case SearchType.DayMenu:
                    OneDayMenuOrderDataManager.CreateOrderedFoodsData(GroupCode);
                    dataL = OrderedFoodsDataManager.GetList(OrderedFoodsFlag, nShireId, FoodGroupId);
                    this.FillGrid(dataL);
                    break;
                default:
					dataL = OrderedFoodsDataManager.GetList(OrderedFoodsFlag, nShireId, FoodGroupId);
                    this.FillGrid(dataL);
                    break;
            }
            this.GrdFoodSetting();
            // Resetting here means later combo changes go to the default branch and do not rebuild
            // the data.
            this.searchType = SearchType.None;
        }

        /// <summary>
        /// 検索結果データを作業データに保存する
        /// </summary>
        /// <param name="pGroupCode">団体コード</param>
        /// <param name="prIDList">週間、一日、一食、一品のID</param>
        /// <param name="prTimeList">朝昼夕の間のどれかを指す</param>
        /// <param name="prNoList">食数</param>
        /// <param name="prNoOfFoodKindList">食種</param>
        /// <param name="prDate">献立日</param>
        /// <returns>true=正常終了、false=異常終了</returns>
        private bool SaveWorkData(string pGroupCode, List<int> prIDList, List<int> prTimeList, 
                                  List<int> prNoList, List<string> prNoOfFoodKindList, DateTime prDate)
        {
            // The "previous entry" keys are seeded from entry 0, so the first loop pass does not
            // look like a change of menu and nothing is saved early.
            int prIDListTemp = 0;
            int prTimeListTemp = 0;
            string prNoOfFoodKindListTemp = "";

            if (prIDList.Count > 0)
            {
                prIDListTemp = prIDList[0];
            }

            if (prTimeList.Count > 0)
            {
                prTimeListTemp = prTimeList[0];
            }
            // The food-kind seed is only read when time values exist too, so it stays "" for meal
            // and one-item searches.
            if (prTimeList.Count > 0 && prNoOfFoodKindList.Count > 0)
            {
                prNoOfFoodKindListTemp = prNoOfFoodKindList[0];
            }

            int id     = 0;
            int time = 0;
            int meal = 0;
            string foodKind = "";
            // Each branch groups consecutive entries with the same key into one order object. It
            // saves the object when the key changes and again after the loop for the last group.
            // Any failure returns false so the caller rolls back.
            switch (searchType)
            {
                // Example for IDs [5,5,8] and counts [10,10,20]: i=0 builds an order for menu 5
                // and i=1 reuses it. At i=2, ID 8 differs, so menu 5 is saved with 食数
                // prNoList[1]=10 and a new order is built for 8. After the loop, 8 is saved with
                // 食数 20.
                case SearchType.OneItemMenu:     // 一品献立発注
                    OneItemMenuMaster oneItemMenuMaster = new OneItemMenuMaster();
                    OneItemMenuOrderData oim_order = null;
                    for (int i = 0; i < prIDList.Count; i++)
                    {
                        id   = prIDList[i];
                        meal = prNoList[i];

                        if (prNoOfFoodKindList.Count > 0)
                        {
                            foodKind = prNoOfFoodKindList[i];
                        }

                        // The count of the group being closed comes from the previous entry (i -
                        // 1), not from entry i, which belongs to the new group.
                        if (prIDListTemp != id && oim_order != null)
                        {
                            // Before saving, the ID is set to -1, the order date to
                            // DateTime.MinValue and the ordered flag to false. The real date is
                            // applied afterwards by SetDate with prDate.
                            oim_order.一品献立ID = -1;
                            oim_order.発注日     = DateTime.MinValue;
                            oim_order.食数    = prNoList[i - 1];
                            oim_order.発注済     = false;
                            OneItemMenuOrderDataManager.Save(pGroupCode, 3, oim_order);
   
                            prIDListTemp = id;
                            oim_order = null;
                        }

                        // The master is looked up for every entry, so a missing master anywhere
                        // aborts the whole save, even one in a group that continues an existing
                        // order.
                        oneItemMenuMaster = OneItemMenuMasterManager.GetItem(id, true);
                        if (oneItemMenuMaster == null)
                        {
                            DisplayMessage.ShowDialogMessage(0, "E3047", MessageType.Exclamation);
                            return false;
                        }
                        else if (oim_order == null)
                        {
                            // The order object is built only from the first entry of each group;
                            // later entries with the same ID only move the loop on.
                            oim_order = OneItemMenuOrderDataManager.ConvMenuData(pGroupCode, oneItemMenuMaster);
                        }
                    }
                    if (oim_order != null)
                    {
                        oim_order.一品献立ID = -1;
                        oim_order.発注日     = DateTime.MinValue;
                        oim_order.食数    = meal;
                        oim_order.発注済     = false;
                    }

                    // A negative return from Save counts as failure. Order and SetDate then run
                    // for the whole group code with the menu date.
                    if (OneItemMenuOrderDataManager.Save(pGroupCode, 3, oim_order) < 0) return false;
                    if (OneItemMenuOrderDataManager.Order(pGroupCode, prDate) == false) return false;
                    if (OneItemMenuOrderDataManager.SetDate(pGroupCode, prDate) == false) return false;

                    break;
                // Same grouping as the one-item branch, keyed by ID only, and saved with mode 2
                // instead of 3.
                case SearchType.MealMenu:            // 一食献立発注
                    OneMealMenuMaster oneMealMenuMaster = new OneMealMenuMaster();
                    OneMealMenuOrderData oneMealMenuOrderData = null;
                    for (int i = 0; i < prIDList.Count; i++)
                    {
                        id   = prIDList[i];
                        meal = prNoList[i];

                        if (prIDListTemp != id)
                        {
                            oneMealMenuOrderData.一食献立ID = -1;
                            oneMealMenuOrderData.発注日     = DateTime.MinValue;
                            oneMealMenuOrderData.食数    = prNoList[i - 1];
                            OneMealMenuOrderDataManager.Save(pGroupCode, 2, oneMealMenuOrderData);

                            prIDListTemp = id;
                            oneMealMenuOrderData = null;
                        }
                        oneMealMenuMaster = OneMealMenuMasterManager.GetItem(pGroupCode, id, true);
                        if (oneMealMenuMaster == null)
                        {
                            DisplayMessage.ShowDialogMessage(0, "E3047", MessageType.Exclamation);
                            return false;
                        }
                        else if (oneMealMenuOrderData == null)
                        {
                            oneMealMenuOrderData = OneMealMenuOrderDataManager.ConvMenuData(pGroupCode, oneMealMenuMaster);
                        }
                    }

                    // Saves the last group with the count of the final entry.
                    oneMealMenuOrderData.一食献立ID = -1;
                    oneMealMenuOrderData.発注日     = DateTime.MinValue;
                    oneMealMenuOrderData.食数    = meal;
                    if (OneMealMenuOrderDataManager.Save(pGroupCode, 2, oneMealMenuOrderData) < 0) return false;
                    if (OneMealMenuOrderDataManager.Order(pGroupCode, prDate) == false) return false;
                    if (OneMealMenuOrderDataManager.SetDate(pGroupCode, prDate) == false) return false;

                    break;
                // A group here is a run of entries with the same ID, time and food kind. Example:
                // (ID 3, time 1, 40) and (ID 3, time 2, 35) with equal kinds form one day order
                // for menu 3. Its meal for time 1 gets 食数 40 and its meal for time 2 gets 35.
                case SearchType.DayMenu:       // 一日献立発注
                    OneDayMenuData oneDayMenuData = new OneDayMenuData();
                    OneDayMenuOrderData oneDayMenuOrderData = null;
                    int idDai = -1;

                    for (int i = 0; i < prIDList.Count; i++)
                    {
                        id       = prIDList[i];
                        time     = prTimeList[i];
                        meal     = prNoList[i];
                        foodKind = prNoOfFoodKindList[i];

                        if (prIDListTemp != id || prTimeListTemp != time || prNoOfFoodKindListTemp != foodKind)
                        {
                            // Runs backwards so that Remove does not shift meals not yet visited.
                            // Meals whose 食数 is still 0 are dropped before the day order is saved.
                            for (int j = oneDayMenuOrderData.一食献立.Count; j > 0; j--)
                            {
                                OneMealMenuOrderData oneMealMenuOrderDataTemp = oneDayMenuOrderData.一食献立[j - 1];
                                if (oneMealMenuOrderDataTemp.食数 == 0)
                                {
                                    oneDayMenuOrderData.一食献立.Remove(oneMealMenuOrderDataTemp);
                                }
                            }

                            oneDayMenuOrderData.一日献立ID = -1;
                            oneDayMenuOrderData.発注日     = DateTime.MinValue;

                            // Save returns the new day-order ID, and a negative value means
                            // failure.
                            idDai = OneDayMenuOrderDataManager.Save(pGroupCode, oneDayMenuOrderData);
                            if (idDai < 0) return false;
                            // Only the first entry matching the closed group's ID and time gets
                            // the new ID. The later entries of that group keep their earlier
                            // values.
                            for (int j = 0; j < menuNewIdList.Count; j++)
                            {
                                if (menuIdList[j] == prIDListTemp && prTimeList[j] == prTimeListTemp)
                                {
                                    menuNewIdList[j] = idDai;
                                    break;
                                }
                            }

                            prIDListTemp = id;
                            prTimeListTemp = time;
                            prNoOfFoodKindListTemp = foodKind;
                            oneDayMenuOrderData = null;

                        }

                        oneDayMenuData = OneDayMenuDataManager.GetItem(pGroupCode, id, true);
                        if(oneDayMenuData == null)
                        {
                            DisplayMessage.ShowDialogMessage(0, "E3047", MessageType.Exclamation);
                            return false;
                        }
                        else if (oneDayMenuOrderData == null)
                        {
                            // The day order is built from the first entry of each group, with that
                            // entry's count passed to ConvMenuData.
                            oneDayMenuOrderData = OneDayMenuOrderDataManager.ConvMenuData(pGroupCode, meal, oneDayMenuData);
                        }

                        // Each entry fills the meal whose time slot (朝昼夕間区分) equals its own time.
                        // It sets that meal's count and food kind and resets its meal-order ID to
                        // -1. Only the first matching meal is changed.
                        foreach (OneMealMenuOrderData it in oneDayMenuOrderData.一食献立)
                        {

                            if (it.朝昼夕間区分 == time)
                            {
                                it.食数      = meal;
                                it.一食献立ID = -1;
                                it.食種区分  = foodKind;
                                break;
                            }
                        }
                    }

                    // Same zero-count pruning and save as inside the loop, applied to the last
                    // group.
                    for (int j = oneDayMenuOrderData.一食献立.Count; j > 0; j--)
                    {
                        OneMealMenuOrderData oneMealMenuOrderDataTemp = oneDayMenuOrderData.一食献立[j - 1];
                        if (oneMealMenuOrderDataTemp.食数 == 0)
                        {
                            oneDayMenuOrderData.一食献立.Remove(oneMealMenuOrderDataTemp);
                        }
                    }

                    oneDayMenuOrderData.一日献立ID = -1;
                    oneDayMenuOrderData.発注日     = DateTime.MinValue;

                    idDai = OneDayMenuOrderDataManager.Save(pGroupCode, oneDayMenuOrderData);
                    if (idDai < 0) return false;
                    for (int j = 0; j < menuNewIdList.Count; j++)
                    {
                        if (menuIdList[j] == prIDListTemp && prTimeList[j] == prTimeListTemp)
                        {
                            menuNewIdList[j] = idDai;
                            break;
                        }
                    }

                    // 食数入力票の記事データテーブルを作成し保存する
                    if (OneDayNumberOfFoodSlipManager.DataAdd(pGroupCode, this.menuNewIdList, this.menuTimeList, this.menuNoList, this.noOfFoodKindList, this.noOfFood, prDate) == false) return false;
                    // The order call receives the food kind of the last entry processed.
                    if (OneDayMenuOrderDataManager.Order(pGroupCode, foodKind, prDate) == false) return false;
                    // The meal-order dates are set as well as the day-order dates, because the day
                    // orders were saved together with their meal orders.
                    if (OneMealMenuOrderDataManager.SetDate(pGroupCode, prDate) == false) return false;
                    if (OneDayMenuOrderDataManager.SetDate(pGroupCode, prDate) == false) return false;
                    break;
                default:
                    // With no search type set, nothing is saved and false is returned, so the
                    // caller rolls back.
                    return false;
            }

            return true;
        }

        /// <summary>
        /// 削除リストを返す
        /// </summary>
        /// <param name="flg">
        /// 0=すでに発注チェックされているリスト
        /// 1=指定ボタン</param>
        /// <returns></returns>
        private List<int> GetDeleteList(int flg)
        {

            // Flag 1 takes every data row; any other flag takes only rows whose 選択 cell reads
            // "True".
            List<int> dataL = new List<int>();

            for (int i = 1; i < grdFood.Rows.Count; i++)
            {
                // Rows without a 食品発注情報ID, such as the padding rows from FillGrid, are skipped.
                if ( grdFood.Rows[i]["食品発注情報ID"] != null )
                {
                    int id = 0;
                    if ( flg == 1 )
                    {
                        id = NMService.ConvertToInt( grdFood.Rows[i]["食品発注情報ID"].ToString() );
                        dataL.Add( id );
                    }
                    else
                    {
                        // An empty 選択 cell counts as unticked; bool.ToString gives "True" for a
                        // ticked cell.
                        string check = grdFood.Rows[i]["選択"] == null ? false.ToString() : grdFood.Rows[i]["選択"].ToString();
                        if( check == "True" )
                        {
                            id = NMService.ConvertToInt( grdFood.Rows[i]["食品発注情報ID"].ToString() );
                            dataL.Add( id );
                        }
                    }
                }
            }
            return dataL;
        }

        /// <summary>
        /// リストを取得
        /// </summary>
        /// <param name="flg">
        /// 0=発注の有無にチェックあり
        /// 1=発注の有無にチェックなし</param>
        /// <returns>検索結果のコレクション</returns>
        private List<OrderedFoodsData> GetData(int flg)
        {
            // Flag 1 returns unticked rows and any other value returns ticked rows. An empty 選択
            // cell becomes "False", so it counts as unticked.
            List<OrderedFoodsData> dataL = new List<OrderedFoodsData>();

            for (int i = 1; i < grdFood.Rows.Count; i++)
            {
                if (grdFood.Rows[i]["食品発注情報ID"] != null)
                {
                    bool check = false;
                    if ( flg != 1 )
                    {
                        string addFlag = grdFood.Rows[i]["選択"] == null ? false.ToString() : grdFood.Rows[i]["選択"].ToString();
                        if( addFlag == "True" ) check = true;
                    }
                    
                    if( flg == 1 )
                    {
                        string addFlag = grdFood.Rows[i]["選択"] == null ? false.ToString() : grdFood.Rows[i]["選択"].ToString();
                        if( addFlag == "False" ) check = true;
                    }

                    if (check == true)
                    {
                        OrderedFoodsData data = new OrderedFoodsData();
                        data.食品発注情報ID = NMService.ConvertToInt(grdFood.Rows[i]["食品発注情報ID"].ToString());
                        data.ShireId       = NMService.ConvertToInt(grdFood.Rows[i]["仕入先ID"].ToString());
                        data.ShireName     = grdFood.Rows[i]["仕入先会社名"].ToString();
                        data.仕入食品名       = grdFood.Rows[i]["仕入食品名"].ToString();
                        data.食品群名     = grdFood.Rows[i]["食品群"].ToString();
                        data.仕入単位       = grdFood.Rows[i]["仕入単位"].ToString();
                        data.仕入食品規格g   = NMService.ConvertToDouble(grdFood.Rows[i]["単位当り"].ToString());
                        data.単価         = NMService.ConvertToInt(grdFood.Rows[i]["単価"].ToString());
                        data.Tax          = NMService.ConvertToDouble(grdFood.Rows[i]["消費税率"].ToString());
                        // The grid's 発注量 is a count of purchase units, so it is multiplied by 単位当り
                        // here. Example: 3 units × 500 gives 発注量 1500, while 発注量単位当 keeps 3.
                        data.発注量        = NMService.ConvertToDouble(grdFood.Rows[i]["発注量"].ToString()) * data.仕入食品規格g;
                        data.発注量単位当    = NMService.ConvertToDouble(grdFood.Rows[i]["発注量"].ToString());

                        data.発注の有無     = grdFood.Rows[i]["選択"] == null ? false : grdFood.Rows[i]["選択"].ToString() == "True" ? true : false;
                        // The cast requires 予定日 to hold a DateTime in every data row that is read.
                        data.予定日       = (DateTime)grdFood.Rows[i]["予定日"];
                        data.メーカー名     = grdFood.Rows[i]["メーカー名"].ToString();
                        dataL.Add(data);
                    }

                }

            }

            return dataL;
        }

        /// <summary>
        /// グリッド表示
        /// </summary>
        /// <param name="rData">表示するデータ</param>
        private void FillGrid(List<OrderedFoodsData> rData)
        {
            // Cutting back to the header row clears all old data and ticks before the grid is
            // resized.
            grdFood.Rows.Count = 1;

            // The grid is one header row plus one row per item, but never smaller than
            // grdFoodMinRowsCount. Example: 10 items give 26 rows, and 30 items give 31.
            if (rData.Count >= grdFoodMinRowsCount)
            {
                grdFood.Rows.Count = rData.Count + 1;
            }
            else
            {
                grdFood.Rows.Count = grdFoodMinRowsCount;
            }

            int row    = 1;
            foreach (OrderedFoodsData o in rData)
            {
                grdFood.Rows[row]["食品発注情報ID"] = o.食品発注情報ID;
                grdFood.Rows[row]["仕入先ID"]   = o.ShireId;
                grdFood.Rows[row]["仕入先会社名"] = o.ShireName;
                grdFood.Rows[row]["仕入食品名"]   = o.仕入食品名;
                grdFood.Rows[row]["食品群"]     = o.食品群名;
                grdFood.Rows[row]["仕入単位"]   = o.仕入単位;
                grdFood.Rows[row]["単位当り"]   = o.仕入食品規格g;
                grdFood.Rows[row]["単価"]     = o.単価;
                grdFood.Rows[row]["消費税率"]   = o.Tax;
                // 必要量 shows the raw required amount, before rounding to purchase units.
                grdFood.Rows[row]["必要量"]   = o.発注量;

                // Rounds the requirement up to whole purchase units, and also stores the result on
                // the data object. Example: 1200 / 500 = 2.4, so 3 units, 1500 in 発注g数 and 発注額 =
                // 単価 × 3.
                o.発注量単位当 = Math.Ceiling(o.発注量 / o.仕入食品規格g);
                grdFood.Rows[row]["発注量"]   = o.発注量単位当;
                grdFood.Rows[row]["発注g数"]  = o.発注量単位当 * o.仕入食品規格g;

                grdFood.Rows[row]["発注額"]   = o.単価 * o.発注量単位当;
                grdFood.Rows[row]["発注の有無"] = o.発注の有無;
                grdFood.Rows[row]["予定日"]   = o.予定日;
                grdFood.Rows[row]["メーカー名"] = o.メーカー名;

                row++;
            }
        }

        /// <summary>
        /// コンボボックス_定食系と一品
        /// </summary>
        private void FillCmbOrder()
        {
            // Filled only once; index 0 and index 1 are the values DispData and FoodOrder pass on
            // as the order target.
            if (cmbOrder.Items.Count != 0) return;

            cmbOrder.Items.Add("即日発注食品");
            cmbOrder.Items.Add("在庫食品");

            cmbOrder.SelectedIndex = 0;
        }

        /// <summary>
        /// コンボボックスをセット_仕入れ先企業
        /// </summary>
        private void FillCmbCompany()
        {
            // Reloads only when the combo is empty or the shared change flag is set, and clears
            // the flag so the next call skips the query.
            if ((cmbCompany.Items.Count != 0) && (NMService.isNutritionOrderChanged == false)) return;

            NMService.isNutritionOrderChanged = false;

            // Suppliers are limited to the current group by DBService.GetWhereGroupCode and
            // ordered by ShireId.
            string sql = "SELECT ShireId,ShireName FROM OrShireMst " +
                         " WHERE " + DBService.GetWhereGroupCode() +
                         " order by ShireId";

            DBService.FillCombo(cmbCompany, sql);
        }

        /// <summary>
        /// コンボボックスをセット_食品群
        /// </summary>
        private void FillCmbFoodGroup() 
        {
            // Filled only once, so food groups added later appear only in a newly built control.
            if (cmbFoodGroup.Items.Count != 0) return;

            List<FoodGroup> prList = FoodGroupManager.GetList();
            FoodGroup tmp          = new FoodGroup();
            tmp.FoodGroupID        = -1;      
            tmp.FoodGroupName      = "";
            // A blank entry with ID -1 is put first, so the list starts with an empty choice and
            // combo indexes line up with ComfoodGroupList.
            prList.Insert(0, tmp);

            ComfoodGroupList.Clear();

            foreach (FoodGroup o in prList)
            {
                this.cmbFoodGroup.Items.Add(o.FoodGroupName);
                ComfoodGroupList.Add(o);
            }

            this.cmbFoodGroup.SelectedValue = -1;
        }

        /// <summary>
        /// グリッドの編集時、キーを押した時の処理
        /// </summary>
        private void grdFood_KeyPressEdit(object sender, KeyPressEditEventArgs e)
        {
            // 編集可能な場合はハンドルしない
            if (grdFood.Cols[e.Col].Name == "発注量" || grdFood.Cols[e.Col].Name == "選択")
            {
                // Only 発注量 and 選択 accept typing; in every other column the key is marked handled
                // and dropped.
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }

            // In the 発注量 column only digits 0–9 (codes 48–57), the decimal point and backspace get
            // through; every other key is blocked.
            if (grdFood.Cols[grdFood.Col].Name == "発注量")
            {
                int cc = e.KeyChar;
                if (cc < 48 || cc > 57)
                {
                    e.Handled = true;
                }

                if (cc == 46) // .
                {
                    e.Handled = false;
                }
                if (cc == 8) // BackSpace
                {
                    e.Handled = false;
                }
            }
        }

        /// <summary>
        /// 食品発注食品画面発注ボタン押下時処理_エラーチェック
        /// </summary>
        /// <returns>true=正常、false=異常</returns>
        private bool ErrCheck()
        {
            // Validation covers ticked rows only; no ticked rows gives message I2052.
            List<OrderedFoodsData> prList = GetData(0);
            if (prList.Count <= 0)
            {
                DisplayMessage.ShowDialogMessage(0, "I2052", MessageType.Information);
                return false;
            }

            foreach (OrderedFoodsData o in prList)
            {
                // 発注量 here is units × 単位当り (see GetData), so a row fails when either value is 0 or
                // negative.
                if (o.発注量 <= 0)
                {
                    DisplayMessage.ShowDialogMessage(0, "I3072", MessageType.Information);
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// 食品発注食品画面発注ボタン押下時処理_発注
        /// </summary>
        /// <returns>true=正常、false=異常</returns>
        private bool FoodOrder()
        {
            // Tick flags and edited quantities are saved before ordering, so the order step works
            // from the values shown in the grid.
            if (OrderedFoodsDataManager.SaveOrederFlg(GetData(0)) == false) return false;
            // The order target index and the date picker value are passed, with the same date used
            // for both date arguments.
            if (OrderedFoodsDataManager.FoodOrder(this.cmbOrder.SelectedIndex, this.dtDate.Value, this.dtDate.Value) == false) return false;

            return true;
        }

        /// <summary>
        /// グリッド編集後の処理
        /// </summary>
        private void grdFood_AfterEdit(object sender, RowColEventArgs e)
        {
            // Ignores the header row and padding rows, which have no 食品発注情報ID.
            if (grdFood.Row < 1)
                return;

            // 空行だったら処理を抜ける
            if (grdFood.Rows[grdFood.Row]["食品発注情報ID"] == null)
                return;

            string curItemID = grdFood.Rows[grdFood.Row]["食品発注情報ID"].ToString();
            if (curItemID.Length == 0)
                return;

            // Only edits to 発注量 change other cells; edits to 選択 need no recalculation.
            if (grdFood.Cols[grdFood.Col].Name == "発注量")
            {
                // A missing cell counts as 0. Example: 4 units with 単位当り 250 and 単価 120 give 1000
                // in 発注g数 and 480 in 発注額.
                double tan = 0;
                if (grdFood.Rows[grdFood.Row]["単位当り"] != null)
                    tan = NMService.ConvertToDouble(grdFood.Rows[grdFood.Row]["単位当り"].ToString());

                double hatu = 0;
                if (grdFood.Rows[grdFood.Row]["発注量"] != null)
                    hatu = NMService.ConvertToDouble(grdFood.Rows[grdFood.Row]["発注量"].ToString());

                double tanka = 0;
                if (grdFood.Rows[grdFood.Row]["単価"] != null)
                    tanka = NMService.ConvertToDouble(grdFood.Rows[grdFood.Row]["単価"].ToString());

                grdFood.Rows[grdFood.Row]["発注g数"] = tan * hatu;
                grdFood.Rows[grdFood.Row]["発注額"]  = tanka * hatu;
            }
        }

        /// <summary>
        /// Container for designer components, released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserControls.NutritionOrder));
            this.grdFood = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.cmbFoodGroup = new GrapeCity.Win.Input.Interop.ClassicComboBox();
            this.lblFoodGroup = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.cmbCompany = new GrapeCity.Win.Input.Interop.ClassicComboBox();
            this.dtDate = new System.Windows.Forms.DateTimePicker();
            this.cmbOrder = new GrapeCity.Win.Input.Interop.ClassicComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.btnSelectMenuAll = new System.Windows.Forms.Button();
            this.btnDeleteListAll = new System.Windows.Forms.Button();
            this.btnDeleteList = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnUnSelectMenuAll = new System.Windows.Forms.Button();
            this.btnSerch = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.grdFood)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbFoodGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbCompany)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbOrder)).BeginInit();
            this.SuspendLayout();
            // 
            // grdFood
            // 
            this.grdFood.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.grdFood.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.grdFood.ColumnInfo = resources.GetString("grdFood.ColumnInfo");
            this.grdFood.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 10F);
            this.grdFood.Location = new System.Drawing.Point(29, 66);
            this.grdFood.Name = "grdFood";
            this.grdFood.Rows.Count = 26;
            this.grdFood.Rows.DefaultSize = 18;
            this.grdFood.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
            this.grdFood.Size = new System.Drawing.Size(1012, 472);
            this.grdFood.StyleInfo = resources.GetString("grdFood.StyleInfo");
            this.grdFood.TabIndex = 10;
            this.grdFood.AfterEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.grdFood_AfterEdit);
            this.grdFood.KeyPressEdit += new C1.Win.C1FlexGrid.KeyPressEditEventHandler(this.grdFood_KeyPressEdit);
            // 
            // cmbFoodGroup
            // 
            this.cmbFoodGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFoodGroup.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.cmbFoodGroup.Location = new System.Drawing.Point(569, 40);
            this.cmbFoodGroup.MaxDropDownItems = 20;
            this.cmbFoodGroup.Name = "cmbFoodGroup";
            this.cmbFoodGroup.Size = new System.Drawing.Size(201, 20);
            this.cmbFoodGroup.TabIndex = 9;
            this.cmbFoodGroup.UseCompatibleDrawing = true;
            this.cmbFoodGroup.Value = "";
            this.cmbFoodGroup.SelectedIndexChanged += new System.EventHandler(this.cmbFoodGroup_SelectedIndexChanged);
            // 
            // lblFoodGroup
            // 
            this.lblFoodGroup.AutoSize = true;
            this.lblFoodGroup.Location = new System.Drawing.Point(488, 43);
            this.lblFoodGroup.Name = "lblFoodGroup";
            this.lblFoodGroup.Size = new System.Drawing.Size(75, 12);
            this.lblFoodGroup.TabIndex = 13;
            this.lblFoodGroup.Text = "食品群で整理";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(225, 43);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(63, 12);
            this.label18.TabIndex = 15;
            this.label18.Text = "業者で整理";
            // 
            // cmbCompany
            // 
            this.cmbCompany.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCompany.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.cmbCompany.Location = new System.Drawing.Point(294, 40);
            this.cmbCompany.Name = "cmbCompany";
            this.cmbCompany.Size = new System.Drawing.Size(170, 20);
            this.cmbCompany.TabIndex = 14;
            this.cmbCompany.UseCompatibleDrawing = true;
            this.cmbCompany.Value = "";
            this.cmbCompany.SelectedIndexChanged += new System.EventHandler(this.cmbCompany_SelectedIndexChanged);
            // 
            // dtDate
            // 
            this.dtDate.CustomFormat = "yyyy/MM/dd";
            this.dtDate.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.dtDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtDate.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.dtDate.Location = new System.Drawing.Point(891, 40);
            this.dtDate.Name = "dtDate";
            this.dtDate.Size = new System.Drawing.Size(100, 20);
            this.dtDate.TabIndex = 16;
            // 
            // cmbOrder
            // 
            this.cmbOrder.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOrder.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.cmbOrder.Location = new System.Drawing.Point(87, 40);
            this.cmbOrder.MaxDropDownItems = 20;
            this.cmbOrder.Name = "cmbOrder";
            this.cmbOrder.Size = new System.Drawing.Size(115, 20);
            this.cmbOrder.TabIndex = 17;
            this.cmbOrder.UseCompatibleDrawing = true;
            this.cmbOrder.Value = "";
            this.cmbOrder.SelectedIndexChanged += new System.EventHandler(this.cmbOrder_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(32, 43);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 18;
            this.label1.Text = "発注対象";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(844, 45);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(41, 12);
            this.label2.TabIndex = 19;
            this.label2.Text = "発注日";
            // 
            // btnSelectMenuAll
            // 
            this.btnSelectMenuAll.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.btnSelectMenuAll.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnSelectMenuAll.Location = new System.Drawing.Point(421, 548);
            this.btnSelectMenuAll.Name = "btnSelectMenuAll";
            this.btnSelectMenuAll.Size = new System.Drawing.Size(194, 25);
            this.btnSelectMenuAll.TabIndex = 91;
            this.btnSelectMenuAll.Text = "表示されている食品をすべて選択";
            this.btnSelectMenuAll.UseVisualStyleBackColor = false;
            this.btnSelectMenuAll.Click += new System.EventHandler(this.btnSelectMenuAll_Click);
            // 
            // btnDeleteListAll
            // 
            this.btnDeleteListAll.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnDeleteListAll.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnDeleteListAll.Location = new System.Drawing.Point(29, 548);
            this.btnDeleteListAll.Name = "btnDeleteListAll";
            this.btnDeleteListAll.Size = new System.Drawing.Size(65, 25);
            this.btnDeleteListAll.TabIndex = 90;
            this.btnDeleteListAll.Text = "全削除";
            this.btnDeleteListAll.UseVisualStyleBackColor = false;
            this.btnDeleteListAll.Click += new System.EventHandler(this.btnDeleteListAll_Click);
            // 
            // btnDeleteList
            // 
            this.btnDeleteList.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnDeleteList.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnDeleteList.Location = new System.Drawing.Point(100, 548);
            this.btnDeleteList.Name = "btnDeleteList";
            this.btnDeleteList.Size = new System.Drawing.Size(155, 25);
            this.btnDeleteList.TabIndex = 89;
            this.btnDeleteList.Text = "選択されている食品を削除";
            this.btnDeleteList.UseVisualStyleBackColor = false;
            this.btnDeleteList.Click += new System.EventHandler(this.btnDeleteList_Click);
            // 
            // btnOK
            // 
            this.btnOK.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnOK.Location = new System.Drawing.Point(919, 546);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(84, 27);
            this.btnOK.TabIndex = 88;
            this.btnOK.Text = "発注";
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnUnSelectMenuAll
            // 
            this.btnUnSelectMenuAll.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.btnUnSelectMenuAll.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnUnSelectMenuAll.Location = new System.Drawing.Point(621, 548);
            this.btnUnSelectMenuAll.Name = "btnUnSelectMenuAll";
            this.btnUnSelectMenuAll.Size = new System.Drawing.Size(228, 25);
            this.btnUnSelectMenuAll.TabIndex = 92;
            this.btnUnSelectMenuAll.Text = "表示されている食品すべての選択解除";
            this.btnUnSelectMenuAll.UseVisualStyleBackColor = false;
            this.btnUnSelectMenuAll.Click += new System.EventHandler(this.btnUnSelectMenuAll_Click);
            // 
            // btnSerch
            // 
            this.btnSerch.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.btnSerch.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnSerch.Location = new System.Drawing.Point(29, 1);
            this.btnSerch.Name = "btnSerch";
            this.btnSerch.Size = new System.Drawing.Size(96, 27);
            this.btnSerch.TabIndex = 93;
            this.btnSerch.Text = "発注設定";
            this.btnSerch.UseVisualStyleBackColor = false;
            this.btnSerch.Click += new System.EventHandler(this.btnSerch_Click);
            // 
            // NutritionOrder
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(144)))), ((int)(((byte)(248)))), ((int)(((byte)(187)))));
            this.Controls.Add(this.btnSerch);
            this.Controls.Add(this.btnUnSelectMenuAll);
            this.Controls.Add(this.btnSelectMenuAll);
            this.Controls.Add(this.btnDeleteListAll);
            this.Controls.Add(this.btnDeleteList);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cmbOrder);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.dtDate);
            this.Controls.Add(this.label18);
            this.Controls.Add(this.cmbCompany);
            this.Controls.Add(this.grdFood);
            this.Controls.Add(this.cmbFoodGroup);
            this.Controls.Add(this.lblFoodGroup);
            this.Name = "NutritionOrder";
            this.Size = new System.Drawing.Size(1146, 578);
            ((System.ComponentModel.ISupportInitialize)(this.grdFood)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbFoodGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbCompany)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbOrder)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Its columns come from the ColumnInfo resource, and every method above reads or writes
        /// cells by those column names.
        /// </summary>
        private C1.Win.C1FlexGrid.C1FlexGrid grdFood;
        private GrapeCity.Win.Input.Interop.ClassicComboBox cmbFoodGroup;
        private System.Windows.Forms.Label lblFoodGroup;
        private System.Windows.Forms.Label label18;
        private GrapeCity.Win.Input.Interop.ClassicComboBox cmbCompany;
        private System.Windows.Forms.DateTimePicker dtDate;
        private GrapeCity.Win.Input.Interop.ClassicComboBox cmbOrder;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btnSelectMenuAll;
        private System.Windows.Forms.Button btnDeleteListAll;
        private System.Windows.Forms.Button btnDeleteList;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnUnSelectMenuAll;
        private System.Windows.Forms.Button btnSerch;
        #endregion
    }
}
