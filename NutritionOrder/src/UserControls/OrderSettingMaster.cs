/*
 * Loads, edits and saves three group-scoped master lists shown side by side in C1FlexGrid grids:
 * food-kind categories (up to five, each naming a setting column of the food-kind grid), food
 * kinds with their per-category settings, and meal-count slips. Each grid follows the same cycle:
 * a Set...List method clears and refills it from a data manager's GetList, a matching ..._GetList
 * method reads the non-blank rows back into data objects, 登録 validates, confirms, calls Save and
 * reloads, and 取消 simply reloads. The category and slip grids rebuild themselves after every cell
 * edit and offer a right-click 削除 that shifts rows up inside the grid, so a deletion changes only
 * the grid until the list is next passed to Save. On the first showing all three lists load; later
 * showings reload only the food kinds while keeping any setting cells edited on screen.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Text;

using NutritionService;
using NutritionOrder.BLogic;
using NutritionOrder.BObject;
using NutritionService.Forms;
using NutritionService.Classes;
using NutritionService.Enums;
using C1.Win.C1FlexGrid;
using NutritionControls.UserControlClasses;

namespace NutritionOrder.UserControls
{
    /// <summary>
    /// All data calls go through static managers keyed by GroupCode; the grids themselves hold the
    /// unsaved state between loads and saves.
    /// </summary>
    public class OrderSettingMaster : UserControl
    {
        #region フィールド

        private string oneItemMenuNameStar = FoodMenuPlannerMealService.oneItemMenuNameStar;
        /// <summary>
        /// Read once when the control is constructed and passed to every GetList, Save and
        /// UsedCount call, so a later change to NMService.isGroupId is not seen by this instance.
        /// </summary>
        string GroupCode = NMService.isGroupId;
        /// <summary>
        /// False until the first visible showing has loaded all three grids; VisibleChanged uses it
        /// to choose between a full load and a partial refresh.
        /// </summary>
        private bool isLoad = false;
        /// <summary>
        /// Row counts include the fixed header row 0, so 27 gives 26 data rows and 6 gives 5 data
        /// rows (rows 1 to 5).
        /// </summary>
        private int grdFoodKindInf_RowsCount = 27;
        private int grdFoodKindDev_RowsCount = 6;
        private int grdNoOfFood_RowsCount = 27;
        /// <summary>
        /// Replaced with a fresh menu on each qualifying right-click, so one field serves both the
        /// category grid and the slip grid.
        /// </summary>
        private ContextMenu popUpMenu = new ContextMenu();

        #endregion


        #region コンストラクタ

        public OrderSettingMaster()
        {
            this.InitializeComponent();
        }

        #endregion


        #region コントロールイベント

        /// <summary>
        /// Runs on both show and hide; the Visible test limits the work to showings.
        /// </summary>
        private void OrderSettingMaster_VisibleChanged(object sender, EventArgs e)
        {
            if (this.Visible)
            {
                List<FoodKindInfData> foodKindInf;

                // First showing: fill all three grids from storage. The categories are loaded
                // before the food kinds because SetFoodKindInfList ends in grdFoodKindInf_Setting,
                // which titles the setting columns from the category list.
                if (this.isLoad == false)
                {
                    List<FoodKindDevData> foodKindDev = FoodKindDevDataManager.GetList(GroupCode);
                    this.SetFoodKindDevList(foodKindDev);

                    foodKindInf = FoodKindInfDataManager.GetList(GroupCode);
                    this.SetFoodKindInfList(foodKindInf);

                    List<NoOfFoodSlipData> noOfFoodSlip = NoOfFoodSlipDataManager.GetList(GroupCode);
                    this.SetNoOfFoodList(noOfFoodSlip);

                    // Set only after all three loads, so an exception in any of them leaves the
                    // full load to be retried on the next showing.
                    this.isLoad = true;
                }
                else
                {
                    // Later showings: take the stored food kinds (which may have been changed
                    // elsewhere), but overlay the five setting values currently in the grid for
                    // every food kind whose ID still matches.
                    foodKindInf = FoodKindInfDataManager.GetList(GroupCode);
                    List<FoodKindInfData> grdFoodKindInf = this.grdFoodKindInf_GetList();
                    foreach (FoodKindInfData foodKind in foodKindInf)
                    {
                        for (int i = 0; i < grdFoodKindInf.Count; i ++)
                        {
                            // Matching is by 食種ID; a stored food kind with no grid row keeps its
                            // stored settings, and grid rows whose ID no longer exists are
                            // dropped.
                            if (foodKind.食種ID == grdFoodKindInf[i].食種ID)
                            {
                                foodKind.一般食区分設定 = grdFoodKindInf[i].一般食区分設定;
                                foodKind.特別食区分設定 = grdFoodKindInf[i].特別食区分設定;
                                foodKind.他食１区分設定 = grdFoodKindInf[i].他食１区分設定;
                                foodKind.他食２区分設定 = grdFoodKindInf[i].他食２区分設定;
                                foodKind.他食３区分設定 = grdFoodKindInf[i].他食３区分設定;
                                // Removing the matched grid entry shortens later scans and means
                                // that if the same ID appears twice in storage, each copy takes
                                // the next grid row with that ID in order.
                                grdFoodKindInf.RemoveAt(i);
                                break;
                            }
                        }
                    }
                    // Rebinding also reruns grdFoodKindInf_Setting, which fetches the categories
                    // again for the column captions.
                    this.SetFoodKindInfList(foodKindInf);
                }
            }
        }

        #endregion


        #region 食種区分登録のイベント処理

        #region 食種区分登録の表示設定

        /// <summary>
        /// Forces the category grid back to its fixed size of header plus five data rows.
        /// </summary>
        private void grdFoodKindDev_Setting()
        {
            this.grdFoodKindDev.Rows.Count = this.grdFoodKindDev_RowsCount;
        }
        #endregion
        #region 食種区分登録のデータ設定

        /// <summary>
        /// Clearing to the header row first drops every old value, so regrowing to six rows yields
        /// blank data rows before the list is written from row 1 down.
        /// </summary>
        private void SetFoodKindDevList(List<FoodKindDevData> foodKindDevData)
        {
            this.grdFoodKindDev.Rows.Count = 1;

            this.grdFoodKindDev.Rows.Count = this.grdFoodKindDev_RowsCount;

            Int32 rowIndex = 1;
            foreach (FoodKindDevData foodKindDev in foodKindDevData)
            {
                this.grdFoodKindDev.Rows[rowIndex]["食種区分ID"] = foodKindDev.食種区分ID.ToString();
                this.grdFoodKindDev.Rows[rowIndex]["順番"] = foodKindDev.順番.ToString();
                this.grdFoodKindDev.Rows[rowIndex]["食種区分名"] = foodKindDev.食種区分名;
                this.grdFoodKindDev.Rows[rowIndex]["既定食種区分"] = foodKindDev.既定食種区分;
                this.grdFoodKindDev.Rows[rowIndex]["対応"] = foodKindDev.対応;
                rowIndex ++;
            }
            // Resets the row count to the fixed six after filling.
            this.grdFoodKindDev_Setting();
        }
        #endregion
        #region 食種区分登録の取得データ処理

        /// <summary>
        /// Reads the non-blank category rows back from the grid; a row counts only when its ID cell
        /// holds a non-blank value.
        /// </summary>
        private List<FoodKindDevData> grdFoodKindDev_GetList()
        {
            int Count = 0;
            List<FoodKindDevData> foodKindList = new List<FoodKindDevData>();
            for (int i = 1; i < this.grdFoodKindDev.Rows.Count; i ++)
            {
                if (this.grdFoodKindDev.Rows[i]["食種区分ID"] != null && this.grdFoodKindDev.Rows[i]["食種区分ID"].ToString().Trim().Length != 0)
                {
                    FoodKindDevData foodKindData = new FoodKindDevData();
                    foodKindData.食種区分ID = NMService.ConvertToInt(this.grdFoodKindDev.Rows[i]["食種区分ID"].ToString());
                    Count += 1;
                    // 順番 is renumbered by position among kept rows, not copied from the grid: kept
                    // rows at grid rows 1, 3 and 4 get orders 1, 2 and 3, closing any gaps.
                    foodKindData.順番 = Count;
                    foodKindData.食種区分名 = this.grdFoodKindDev.Rows[i]["食種区分名"].ToString();
                    // Direct cast: the cell must hold a bool, which loaded rows get from
                    // SetFoodKindDevList and new rows get from grdFoodKindDev_AfterEdit.
                    foodKindData.既定食種区分 = (bool)this.grdFoodKindDev.Rows[i]["既定食種区分"];
                    foodKindData.対応 = NMService.ConvertToInt(this.grdFoodKindDev.Rows[i]["対応"].ToString());
                    foodKindList.Add(foodKindData);
                }
            }
            return foodKindList;
        }
        #endregion
        #region 食種区分登録のデータチェック

        /// <summary>
        /// Returns the largest order number from 1 to 5 not used by any of grid rows 1 to 5, or 0
        /// when all five are taken. Example: orders 1, 2 and 4 in use leave {3, 5}, so 5 is
        /// returned.
        /// </summary>
        private int grdFoodKindDev_MinOrderNo()
        {
            List<int> No = new List<int>();

            No.Add(1);
            No.Add(2);
            No.Add(3);
            No.Add(4);
            No.Add(5);

            for (int i = 1; i < this.grdFoodKindDev_RowsCount; i ++) 
            {
                for (int j = 0; j < No.Count; j ++)
                {
                    // Each order number in a row removes at most one candidate; a cell holding a
                    // number outside 1 to 5 removes none.
                    if (this.grdFoodKindDev.Rows[i]["順番"] != null && No[j] == NMService.ConvertToInt(this.grdFoodKindDev.Rows[i]["順番"].ToString()))
                    {
                        No.RemoveAt(j);
                        break;
                    }
                }
            }
            if (No.Count > 0) 
            {
                // Candidates keep ascending order after removals, so the last one is the largest.
                return No[No.Count - 1];
            }
            return 0;
       }
        #endregion

        #region 食種区分登録のイベント

        /// <summary>
        /// Editing starts on double-click; the grid's own start-on-typing behaviour is not relied
        /// on here.
        /// </summary>
        private void grdFoodKindDev_DoubleClick(object sender, EventArgs e)
        {
            this.grdFoodKindDev.StartEditing();
        }

        /// <summary>
        /// After any cell edit in a data row, marks the row as occupied if it had no ID and then
        /// rebuilds the grid from its own contents.
        /// </summary>
        private void grdFoodKindDev_AfterEdit(object sender, RowColEventArgs e)
        {
            if (this.grdFoodKindDev.Row >= 1)
            {
                // A row with no ID is one the user just typed into. Setting the ID to -1 makes
                // grdFoodKindDev_GetList keep it, and false and 0 give its flag and 対応 cells
                // values that GetList can cast and convert.
                if (this.grdFoodKindDev.Rows[this.grdFoodKindDev.Row]["食種区分ID"] == null)
                {
                    this.grdFoodKindDev.Rows[this.grdFoodKindDev.Row]["食種区分ID"] = -1;
                    this.grdFoodKindDev.Rows[this.grdFoodKindDev.Row]["既定食種区分"] = false;
                    this.grdFoodKindDev.Rows[this.grdFoodKindDev.Row]["対応"] = 0;

                }
                else if (this.grdFoodKindDev.Rows[this.grdFoodKindDev.Row]["食種区分ID"].ToString().Trim().Length == 0)
                {
                    this.grdFoodKindDev.Rows[this.grdFoodKindDev.Row]["食種区分ID"] = -1;
                    this.grdFoodKindDev.Rows[this.grdFoodKindDev.Row]["既定食種区分"] = false;
                    this.grdFoodKindDev.Rows[this.grdFoodKindDev.Row]["対応"] = 0;
                }
                // Round-tripping through GetList and SetFoodKindDevList compacts the rows and
                // renumbers 順番. Example: typing a name into row 4 while rows 1 and 2 are filled
                // gives that row ID -1 and moves it to row 3 with order 3.
                this.SetFoodKindDevList(this.grdFoodKindDev_GetList());
            }
        }

        #endregion
        #region 更新チェック

        /// <summary>
        /// Gate for category 登録: true only when the grid has at least one entry and every occupied
        /// row among rows 1 to 5 has a non-blank name. It returns false without showing a message.
        /// </summary>
        private bool grdFoodKindDev_UpdErrCheck()
        {

            if (!this.grdFoodKindDev_IsExist(-1)) //データチェック
            {
                return false;
            }
            // A row counts as occupied when either its ID or its name is non-blank, so a row with
            // an ID but no name fails the check.
            for (int i = 1; i < this.grdFoodKindDev_RowsCount; i++)
            {
                if (this.grdFoodKindDev_IsExist(i))
                {
                    if (this.grdFoodKindDev.Rows[i]["食種区分名"] == null)
                    {
                        return false;
                    }
                    if (this.grdFoodKindDev.Rows[i]["食種区分名"].ToString().Trim().Length == 0)
                    {
                        return false;
                    }
                }
            }
            return true;
        }


        #endregion
        #region 各行データ有無チェック

        /// <summary>
        /// With a positive row number, tests that row; with zero or a negative value such as -1,
        /// tests whether any data row exists. A row is present when its ID or its name cell is
        /// non-blank after trimming.
        /// </summary>
        private bool grdFoodKindDev_IsExist(int rRow)
        {
            bool gridExist = false;

            if (rRow > 0)
            {
                if (this.grdFoodKindDev.GetData(rRow, "食種区分ID") != null)
                {
                    if (this.grdFoodKindDev.GetData(rRow, "食種区分ID").ToString().Trim().Length > 0)
                    {
                        gridExist = true;
                    }
                }
                if (this.grdFoodKindDev.GetData(rRow, "食種区分名") != null)
                {
                    if (this.grdFoodKindDev.GetData(rRow, "食種区分名").ToString().Trim().Length > 0)
                    {
                        gridExist = true;
                    }
                }
            }
            else
            {
                // Scans from row 1, skipping the header, and stops at the first present row.
                for (int i = 1; i < this.grdFoodKindDev.Rows.Count; i ++)
                {
                    if (this.grdFoodKindDev.GetData(i, "食種区分ID") != null)
                    {
                        if (this.grdFoodKindDev.GetData(i, "食種区分ID").ToString().Trim().Length > 0)
                        {
                            gridExist = true;
                            break;
                        }
                    }
                    if (this.grdFoodKindDev.GetData(i, "食種区分名") != null)
                    {
                        if (this.grdFoodKindDev.GetData(i, "食種区分名").ToString().Trim().Length > 0)
                        {
                            gridExist = true;
                            break;
                        }
                    }
                }
            }

            return gridExist;
        }
        #endregion

        #region 削除チェック

        /// <summary>
        /// Refuses deletion of the selected category while any food kind is recorded as using it,
        /// showing I3057.
        /// </summary>
        private bool grdFoodKindDev_DelErrCheck(string pGroupCode)
        {
            // Usage is looked up by the category's 順番 (its position), not by its ID.
            int pOrderNo = NMService.ConvertToInt(this.grdFoodKindDev.Rows[this.grdFoodKindDev.Row]["順番"].ToString());
            if (FoodKindInfDataManager.UsedCount(pGroupCode, pOrderNo) > 0)
            {
                DisplayMessage.ShowDialogMessage(0, "I3057", MessageType.OKOnly);
                return false;
            }

            return true;
        }
        #endregion
        #region 削除処理

        /// <summary>
        /// Handler of the right-click 削除 item built in grdFoodKindDev_MouseDown; the item's text
        /// picks the action.
        /// </summary>
        private void grdFoodKindDev_Popup(object sender, EventArgs e)
        {
            string sTitle = ((System.Windows.Forms.MenuItem)sender).Text;
            int iRow = this.grdFoodKindDev.Row;

            // Editing is switched off before the deletion dialogs run, and this handler does not
            // switch it back on.
            this.grdFoodKindDev.AllowEditing = false;

            // Nothing happens when the grid holds no entries at all.
            if (this.grdFoodKindDev_IsExist(-1) == true) //データチェック
            {
                if (sTitle == "削除")
                {
                    this.grdFoodKindDev_DeleteRow(GroupCode);
                }

                //画面の再描画
                this.Invalidate();
            }
        }
        
        /// <summary>
        /// Deletes the selected category from the grid only; the stored list changes only when 登録
        /// next passes the grid contents to Save.
        /// </summary>
        private void grdFoodKindDev_DeleteRow(string pGroupCode)
        {
            if (this.grdFoodKindDev_IsExist(this.grdFoodKindDev.Row))
            {
                if (!this.grdFoodKindDev_DelErrCheck(pGroupCode))
                {
                    return;
                }

                // A fresh StringWriter's NewLine gives the platform line break, used to put two
                // blank lines before the category name in the confirmation text.
                string brString = new System.IO.StringWriter().NewLine;

                if (DisplayMessage.ShowDialogMessage(0, "C3056", MessageType.YesNo, brString + brString + this.grdFoodKindDev.GetData(this.grdFoodKindDev.Row, "食種区分名").ToString()) == true)
                {
                    // Shifts columns 0 to 4 of every row below the selection up by one. Example:
                    // deleting row 2 copies rows 3, 4 and 5 into rows 2, 3 and 4.
                    for (int i = this.grdFoodKindDev.Row; i < this.grdFoodKindDev_RowsCount - 1; i++)
                    {
                        for (int j = 0; j < 5; j++)
                        {
                            this.grdFoodKindDev.Rows[i][j] = this.grdFoodKindDev.Rows[i + 1][j];
                        }
                    }

                    // Shrinking to five rows drops the last data row and regrowing to six adds it
                    // back blank, clearing the duplicate left by the shift.
                    this.grdFoodKindDev.Rows.Count = this.grdFoodKindDev_RowsCount - 1;
                    this.grdFoodKindDev.Rows.Count = this.grdFoodKindDev_RowsCount;
                }
            }
        }
        #endregion


        #region 登録ボタン

        /// <summary>
        /// Validates, asks for confirmation, saves the whole category list, then reloads it from
        /// storage.
        /// </summary>
        private void btnFKDevRegister_Click(object sender, EventArgs e)
        {
            if (!this.grdFoodKindDev_UpdErrCheck())
            {
                return;
            }

            if (DisplayMessage.ShowDialogMessage(0, "C3055", MessageType.YesNo) == false)
            {
                return;
            }

            // Moves the selection to row 1 before saving.
            this.grdFoodKindDev.RowSel = 1;
            // A null result from Save is taken as failure: the method returns without the
            // completion message or a reload.
            if (FoodKindDevDataManager.Save(GroupCode, this.grdFoodKindDev_GetList()) == null)
            {
                return;
            }
            DisplayMessage.ShowDialogMessage(0, "I2000", MessageType.OKOnly);

            // Reloading shows the values as stored, and the following grdFoodKindInf_Setting
            // renames and shows or hides the food-kind setting columns to match the saved
            // categories.
            this.SetFoodKindDevList(FoodKindDevDataManager.GetList(GroupCode));
            this.grdFoodKindInf_Setting();
        }
        #endregion
        #region 取消ボタン

        /// <summary>
        /// 取消: discards all unsaved category edits and deletions by reloading from storage.
        /// </summary>
        private void btnFKDevDelete_Click(object sender, EventArgs e)
        {
            this.SetFoodKindDevList(FoodKindDevDataManager.GetList(GroupCode));
        }
        #endregion
        #region マウスクリック

        /// <summary>
        /// Right-click on the category grid: decides whether the 削除 menu is offered for the current
        /// row.
        /// </summary>
        private void grdFoodKindDev_MouseDown(object sender, MouseEventArgs e)
        {
            if (this.grdFoodKindDev.Row > -1)
            {
                // The button is compared through its enum name, so only the right button
                // qualifies.
                if (e.Button.ToString() == "Right")
                {
                    // Cleared first so a previous menu never carries over to a row that must not
                    // offer deletion.
                    this.grdFoodKindDev.ContextMenu = null;
                    //データがある時、ポップアップメニューを表示
                    if (this.grdFoodKindDev_IsExist(this.grdFoodKindDev.Row) == true
                        && this.grdFoodKindDev.Rows[this.grdFoodKindDev.Row]["既定食種区分"].ToString() != "True")
                    {
                        // The menu is offered only for an occupied row whose default flag does not
                        // read "True", so default categories cannot be deleted from here.
                        popUpMenu = new ContextMenu();
                        popUpMenu.MenuItems.Add("削除", new System.EventHandler(grdFoodKindDev_Popup));
                        this.grdFoodKindDev.ContextMenu = popUpMenu;
                    }
                }
            }
        }
        #endregion

        #endregion


        #region 食種情報設定のイベント処理

        #region 食種情報設定の表示設定

        /// <summary>
        /// Makes sure the food-kind grid has at least its minimum rows, then lays out setting
        /// columns 4 to 8 from the categories currently in storage.
        /// </summary>
        private void grdFoodKindInf_Setting()
        {
            // Only grows the grid; a longer list filled by SetFoodKindInfList keeps its extra
            // rows.
            if (this.grdFoodKindInf.Rows.Count < this.grdFoodKindInf_RowsCount)
            {
                this.grdFoodKindInf.Rows.Count = this.grdFoodKindInf_RowsCount;
            }

            // Queries storage on every call instead of reading the category grid, so unsaved
            // category edits do not affect these columns.
            List<FoodKindDevData> foodKindDevData = FoodKindDevDataManager.GetList(GroupCode);
            // Column 1 widens by 80 for each category below five, absorbing the space of the
            // hidden columns. Example: three categories give 190 + 80 * 2 = 350.
            this.grdFoodKindInf.Cols[1].Width = 190 + 80 * (5 - foodKindDevData.Count);
            // All five setting columns are hidden first, so a column whose order number is missing
            // from the category list stays hidden.
            this.grdFoodKindInf.Cols[4].Visible = false;
            this.grdFoodKindInf.Cols[5].Visible = false;
            this.grdFoodKindInf.Cols[6].Visible = false;
            this.grdFoodKindInf.Cols[7].Visible = false;
            this.grdFoodKindInf.Cols[8].Visible = false;
            foreach (FoodKindDevData foodKindDev in foodKindDevData)
            {
                // The category's 順番 picks the column: order 1 maps to column 4 up to order 5
                // mapping to column 8, and the category's name becomes the caption. Orders outside
                // 1 to 5 show nothing.
                switch (foodKindDev.順番)
                {
                    case 1:
                        this.grdFoodKindInf.Cols[4].Visible = true;
                        this.grdFoodKindInf.Cols[4].Caption = foodKindDev.食種区分名;
                        break;
                    case 2:
                        this.grdFoodKindInf.Cols[5].Visible = true;
                        this.grdFoodKindInf.Cols[5].Caption = foodKindDev.食種区分名;
                        break;
                    case 3:
                        this.grdFoodKindInf.Cols[6].Visible = true;
                        this.grdFoodKindInf.Cols[6].Caption = foodKindDev.食種区分名;
                        break;
                    case 4:
                        this.grdFoodKindInf.Cols[7].Visible = true;
                        this.grdFoodKindInf.Cols[7].Caption = foodKindDev.食種区分名;
                        break;
                    case 5:
                        this.grdFoodKindInf.Cols[8].Visible = true;
                        this.grdFoodKindInf.Cols[8].Caption = foodKindDev.食種区分名;
                        break;
                }
            }
            this.grdFoodKindInf.Invalidate();
        }
        #endregion
        #region 食種情報設定のデータ設定

        /// <summary>
        /// Clears the food-kind grid to its header row and refills it from the list, one row per
        /// food kind starting at row 1.
        /// </summary>
        private void SetFoodKindInfList(List<FoodKindInfData> foodKindInfData)
        {
            this.grdFoodKindInf.Rows.Count = 1;

            // The grid keeps at least 27 rows and grows to one more than the list length
            // otherwise. Example: 30 food kinds give 31 rows.
            if (foodKindInfData.Count < this.grdFoodKindInf_RowsCount)
            {
                this.grdFoodKindInf.Rows.Count = this.grdFoodKindInf_RowsCount;
            }
            else
            {
                this.grdFoodKindInf.Rows.Count = foodKindInfData.Count + 1;
            }

            Int32 rowIndex = 1;
            foreach (FoodKindInfData foodKindInf in foodKindInfData)
            {
                this.grdFoodKindInf.Rows[rowIndex]["食種ID"] = foodKindInf.食種ID.ToString();
                this.grdFoodKindInf.Rows[rowIndex]["食種名"] = foodKindInf.食種名;
                this.grdFoodKindInf.Rows[rowIndex]["説明"] = foodKindInf.説明;
                this.grdFoodKindInf.Rows[rowIndex]["順番"] = foodKindInf.順番.ToString();
                this.grdFoodKindInf.Rows[rowIndex]["一般食区分設定"] = foodKindInf.一般食区分設定;
                this.grdFoodKindInf.Rows[rowIndex]["特別食区分設定"] = foodKindInf.特別食区分設定;
                this.grdFoodKindInf.Rows[rowIndex]["他食１区分設定"] = foodKindInf.他食１区分設定;
                this.grdFoodKindInf.Rows[rowIndex]["他食２区分設定"] = foodKindInf.他食２区分設定;
                this.grdFoodKindInf.Rows[rowIndex]["他食３区分設定"] = foodKindInf.他食３区分設定;
                rowIndex ++;
            }
            // Refreshes the setting-column captions and visibility after the data is in place.
            this.grdFoodKindInf_Setting();
        }
        #endregion
        #region 食種情報設定のイベント

        /// <summary>
        /// Clicking a setting cell (column index above 3) in an occupied row opens its drop-down
        /// editor.
        /// </summary>
        private void grdFoodKindInf_Click(object sender, EventArgs e)
        {
            if (this.grdFoodKindInf.Row > 0)
            {
                if (this.grdFoodKindInf.Col > 3)
                {
                    // Rows whose column 0 is null or blank are ignored, so empty rows cannot be
                    // edited.
                    if (this.grdFoodKindInf.Rows[this.grdFoodKindInf.Row][0] == null)
                    {
                        return;
                    }
                    else if (this.grdFoodKindInf.Rows[this.grdFoodKindInf.Row][0].ToString().Trim().Length == 0)
                    {
                        return;
                    }
                    // The five drop-down lists are filled together on the first qualifying click,
                    // detected by column 4 still having an empty list, and reused afterwards.
                    if (this.grdFoodKindInf.Cols[4].ComboList.Length == 0)
                    {
                        // The same query of the 'kindkbn' names, ordered by Id, supplies every
                        // setting column, so all five offer the same choices.
                        string sqlText = "SELECT Name FROM AllCodeTable WHERE CodeKbn = 'kindkbn' ORDER BY Id";
                        this.grdFoodKindInf.Cols[4].ComboList = DBService.FillCombo(sqlText);
                        this.grdFoodKindInf.Cols[5].ComboList = DBService.FillCombo(sqlText);
                        this.grdFoodKindInf.Cols[6].ComboList = DBService.FillCombo(sqlText);
                        this.grdFoodKindInf.Cols[7].ComboList = DBService.FillCombo(sqlText);
                        this.grdFoodKindInf.Cols[8].ComboList = DBService.FillCombo(sqlText);
                    }
                    // Opens the editor at the clicked cell directly instead of waiting for a
                    // double-click.
                    this.grdFoodKindInf.StartEditing(this.grdFoodKindInf.Row, this.grdFoodKindInf.Col);
                }
            }
        }
        #endregion
        #region 登録ボタン

        /// <summary>
        /// Unlike the other two 登録 buttons, no validation runs before the confirmation; the grid
        /// contents are saved as they stand, then reloaded.
        /// </summary>
        private void btnFKInfRegister_Click(object sender, EventArgs e)
        {
            if (DisplayMessage.ShowDialogMessage(0, "C3055", MessageType.YesNo) == false)
            {
                return;
            }

            // A null result from Save is taken as failure and ends the method before the message
            // and reload.
            if (FoodKindInfDataManager.Save(GroupCode, this.grdFoodKindInf_GetList()) == null)
            {
                return;
            }
            DisplayMessage.ShowDialogMessage(0, "I2000", MessageType.OKOnly);

            this.SetFoodKindInfList(FoodKindInfDataManager.GetList(GroupCode));
        }
        #endregion
        #region 取消ボタン

        private void btnFKInfDelete_Click(object sender, EventArgs e)
        {
            this.SetFoodKindInfList(FoodKindInfDataManager.GetList(GroupCode));
        }

        #endregion
        #region 取得データ処理

        /// <summary>
        /// Reads every grid row with a non-blank 食種ID cell into a food-kind object; rows with a
        /// blank ID are skipped.
        /// </summary>
        private List<FoodKindInfData> grdFoodKindInf_GetList()
        {
            List<FoodKindInfData> foodKindInfData = new List<FoodKindInfData>();
            for (int i = 1; i < this.grdFoodKindInf.Rows.Count; i++)
            {
                if (this.grdFoodKindInf.Rows[i]["食種ID"] != null && this.grdFoodKindInf.Rows[i]["食種ID"].ToString().Trim().Length != 0)
                {
                    FoodKindInfData foodKindInf = new FoodKindInfData();
                    foodKindInf.食種ID = NMService.ConvertToInt(this.grdFoodKindInf.Rows[i]["食種ID"].ToString());
                    foodKindInf.食種名 = this.grdFoodKindInf.Rows[i]["食種名"].ToString().Trim();
                    // 説明 and the five setting cells are optional: a null cell leaves that property
                    // at whatever a new FoodKindInfData holds, while non-null values are trimmed.
                    if (this.grdFoodKindInf.Rows[i]["説明"] != null)
                    {
                        foodKindInf.説明 = this.grdFoodKindInf.Rows[i]["説明"].ToString().Trim();
                    }
                    // 順番 is taken from the grid cell as is, not renumbered as the category list
                    // is.
                    foodKindInf.順番 = NMService.ConvertToInt(this.grdFoodKindInf.Rows[i]["順番"].ToString());
                    if (this.grdFoodKindInf.Rows[i]["一般食区分設定"] != null)
                    {
                        foodKindInf.一般食区分設定 = this.grdFoodKindInf.Rows[i]["一般食区分設定"].ToString().Trim();
                    }
                    if (this.grdFoodKindInf.Rows[i]["特別食区分設定"] != null)
                    {
                        foodKindInf.特別食区分設定 = this.grdFoodKindInf.Rows[i]["特別食区分設定"].ToString().Trim();
                    }
                    if (this.grdFoodKindInf.Rows[i]["他食１区分設定"] != null)
                    {
                        foodKindInf.他食１区分設定 = this.grdFoodKindInf.Rows[i]["他食１区分設定"].ToString().Trim();
                    }
                    if (this.grdFoodKindInf.Rows[i]["他食２区分設定"] != null)
                    {
                        foodKindInf.他食２区分設定 = this.grdFoodKindInf.Rows[i]["他食２区分設定"].ToString().Trim();
                    }
                    if (this.grdFoodKindInf.Rows[i]["他食３区分設定"] != null)
                    {
                        foodKindInf.他食３区分設定 = this.grdFoodKindInf.Rows[i]["他食３区分設定"].ToString().Trim();
                    }
                    foodKindInfData.Add(foodKindInf);
                }
            }
            return foodKindInfData;
        }

        #endregion

        #endregion


        #region 食数伝票情報設定のイベント処理

        #region 食数伝票情報設定の表示設定

        /// <summary>
        /// Sets the slip grid's row count to exactly grdNoOfFood_RowsCount.
        /// </summary>
        private void grdNoOfFood_Setting()
        {
            this.grdNoOfFood.Rows.Count = this.grdNoOfFood_RowsCount;
        }
        #endregion
        #region 食数伝票情報設定のデータ設定

        /// <summary>
        /// Clears the slip grid to its header row, sizes it to 27 rows or to one more than the list
        /// length when the list has 27 or more items, then writes the slips from row 1 down.
        /// </summary>
        private void SetNoOfFoodList(List<NoOfFoodSlipData> noOfFoodSlipData)
        {
            this.grdNoOfFood.Rows.Count = 1;

            if (noOfFoodSlipData.Count >= this.grdNoOfFood_RowsCount)
            {
                this.grdNoOfFood.Rows.Count = noOfFoodSlipData.Count + 1;
            }
            else
            {
                this.grdNoOfFood.Rows.Count = this.grdNoOfFood_RowsCount;
            }

            Int32 rowIndex = 1;
            foreach (NoOfFoodSlipData noOfFood in noOfFoodSlipData)
            {
                this.grdNoOfFood.Rows[rowIndex]["食数伝票ID"] = noOfFood.食数伝票ID.ToString();
                this.grdNoOfFood.Rows[rowIndex]["順番"] = noOfFood.順番.ToString();
                this.grdNoOfFood.Rows[rowIndex]["食数伝票名"] = noOfFood.食数伝票名;
                this.grdNoOfFood.Rows[rowIndex]["既定食数伝票"] = noOfFood.既定食数伝票;
                this.grdNoOfFood.Rows[rowIndex]["対応"] = noOfFood.対応;
                rowIndex ++;
            }
            // grdNoOfFood_Setting runs last and assigns the row count once more.
            this.grdNoOfFood_Setting();
        }
        #endregion
        #region 食数伝票情報設定の取得データ処理

        /// <summary>
        /// Reads every slip row with a non-blank ID back into slip objects.
        /// </summary>
        private List<NoOfFoodSlipData> grdNoOfFood_GetList()
        {
            List<NoOfFoodSlipData> noOfFoodSlipData = new List<NoOfFoodSlipData>();
            for (int i = 1; i < this.grdNoOfFood.Rows.Count; i ++)
            {
                if (this.grdNoOfFood.Rows[i]["食数伝票ID"] != null && this.grdNoOfFood.Rows[i]["食数伝票ID"].ToString().Trim().Length != 0)
                {
                    NoOfFoodSlipData noOfFoodData = new NoOfFoodSlipData();
                    noOfFoodData.食数伝票ID = NMService.ConvertToInt(this.grdNoOfFood.Rows[i]["食数伝票ID"].ToString());
                    // 順番 is the grid row index, not a running count, so kept rows at grid rows 1
                    // and 3 get orders 1 and 3; after each edit the grid has been compacted, so
                    // these usually run 1, 2, 3 and so on.
                    noOfFoodData.順番 = i;
                    noOfFoodData.食数伝票名 = this.grdNoOfFood.Rows[i]["食数伝票名"].ToString();
                    // Direct cast: the cell must hold a bool, set by SetNoOfFoodList for loaded
                    // rows or by grdNoOfFood_AfterEdit for new ones.
                    noOfFoodData.既定食数伝票 = (bool)this.grdNoOfFood.Rows[i]["既定食数伝票"];
                    noOfFoodData.対応 = NMService.ConvertToInt(this.grdNoOfFood.Rows[i]["対応"].ToString());
                    noOfFoodSlipData.Add(noOfFoodData);
                }
            }
            return noOfFoodSlipData;
        }
        #endregion

        #region 食数伝票情報設定のイベント

        /// <summary>
        /// Starts the cell editor on double-click.
        /// </summary>
        private void grdNoOfFood_DoubleClick(object sender, EventArgs e)
        {
            this.grdNoOfFood.StartEditing();
        }

        /// <summary>
        /// Same pattern as the category grid: a row typed into without an ID gets ID -1, flag false
        /// and 対応 0, then the grid is rebuilt from its own contents.
        /// </summary>
        private void grdNoOfFood_AfterEdit(object sender, RowColEventArgs e)
        {
            if (this.grdNoOfFood.Row >= 1)
            {
                if (this.grdNoOfFood.Rows[this.grdNoOfFood.Row]["食数伝票ID"] == null)
                {
                    this.grdNoOfFood.Rows[this.grdNoOfFood.Row]["食数伝票ID"] = -1;
                    this.grdNoOfFood.Rows[this.grdNoOfFood.Row]["既定食数伝票"] = false;
                    this.grdNoOfFood.Rows[this.grdNoOfFood.Row]["対応"] = 0;

                }
                else if (this.grdNoOfFood.Rows[this.grdNoOfFood.Row]["食数伝票ID"].ToString().Trim().Length == 0)
                {
                    this.grdNoOfFood.Rows[this.grdNoOfFood.Row]["食数伝票ID"] = -1;
                    this.grdNoOfFood.Rows[this.grdNoOfFood.Row]["既定食数伝票"] = false;
                    this.grdNoOfFood.Rows[this.grdNoOfFood.Row]["対応"] = 0;
                }
                // The rebuild compacts blank rows away, so an entry typed below a gap moves up to
                // the first free row.
                this.SetNoOfFoodList(this.grdNoOfFood_GetList());
            }
        }

        #endregion
        #region 更新チェック

        /// <summary>
        /// Gate for slip 登録: false when the grid is empty, or, with message I3075, when an occupied
        /// row among the first 26 data rows has a blank name.
        /// </summary>
        private bool grdNoOfFood_UpdErrCheck()
        {
            // An empty grid fails silently; only the blank-name case shows a message.
            if (!this.grdNoOfFood_IsExist(-1)) //データチェック
            {
                return false;
            }
            for (int i = 1; i < this.grdNoOfFood_RowsCount; i++)
            {
                if (this.grdNoOfFood_IsExist(i))
                {
                    if (this.grdNoOfFood.Rows[i]["食数伝票名"] == null)
                    {
                        DisplayMessage.ShowDialogMessage(0, "I3075", MessageType.OKOnly);
                        return false;
                    }
                    if (this.grdNoOfFood.Rows[i]["食数伝票名"].ToString().Trim().Length == 0)
                    {
                        DisplayMessage.ShowDialogMessage(0, "I3075", MessageType.OKOnly);
                        return false;
                    }
                }
            }
            return true;
        }
        #endregion
        #region 登録ボタン

        /// <summary>
        /// Validates, confirms with C3182, saves the slip list, shows I2000 on success, then
        /// reloads from storage.
        /// </summary>
        private void btnFKNoRegister_Click(object sender, EventArgs e)
        {
            if (!this.grdNoOfFood_UpdErrCheck())
            {
                return;
            }

            if (DisplayMessage.ShowDialogMessage(0, "C3182", MessageType.YesNo) == false)
            {
                return;
            }

            // A null result from Save is taken as failure: no message and no reload.
            if (NoOfFoodSlipDataManager.Save(GroupCode, this.grdNoOfFood_GetList()) == null)
            {
                return;
            }
            DisplayMessage.ShowDialogMessage(0, "I2000", MessageType.OKOnly);

            this.SetNoOfFoodList(NoOfFoodSlipDataManager.GetList(GroupCode));
        }
        #endregion
        #region 取消ボタン

        /// <summary>
        /// 取消: drops unsaved slip edits and deletions by reloading from storage.
        /// </summary>
        private void btnFKNoDelete_Click(object sender, EventArgs e)
        {
            this.SetNoOfFoodList(NoOfFoodSlipDataManager.GetList(GroupCode));
        }
        #endregion
        #region マウスクリック

        /// <summary>
        /// Right-click on the slip grid: offers 削除 only for an occupied row whose default flag does
        /// not read "True".
        /// </summary>
        private void grdNoOfFood_MouseDown(object sender, MouseEventArgs e)
        {
            if (this.grdNoOfFood.Row > -1)
            {
                if (e.Button.ToString() == "Right")
                {
                    this.grdNoOfFood.ContextMenu = null;
                    //データがある時、ポップアップメニューを表示
                    if (this.grdNoOfFood_IsExist(this.grdNoOfFood.Row) == true
                        && this.grdNoOfFood.Rows[this.grdNoOfFood.Row]["既定食数伝票"].ToString() != "True")
                    {
                        // The shared popUpMenu field is replaced here, so the category grid's menu
                        // object is no longer referenced by the field.
                        popUpMenu = new ContextMenu();
                        popUpMenu.MenuItems.Add("削除", new System.EventHandler(grdNoOfFood_Popup));
                        this.grdNoOfFood.ContextMenu = popUpMenu;
                    }
                }
            }
        }
        #endregion
        #region 各行データ有無チェック

        /// <summary>
        /// Same contract as grdFoodKindDev_IsExist, applied to the slip ID and name columns: a
        /// positive row tests that row, any other value tests the whole grid.
        /// </summary>
        private bool grdNoOfFood_IsExist(int rRow)
        {
            bool gridExist = false;

            if (rRow > 0)
            {
                if (this.grdNoOfFood.GetData(rRow, "食数伝票ID") != null)
                {
                    if (this.grdNoOfFood.GetData(rRow, "食数伝票ID").ToString().Trim().Length > 0)
                    {
                        gridExist = true;
                    }
                }
                if (this.grdNoOfFood.GetData(rRow, "食数伝票名") != null)
                {
                    if (this.grdNoOfFood.GetData(rRow, "食数伝票名").ToString().Trim().Length > 0)
                    {
                        gridExist = true;
                    }
                }
            }
            else
            {
                for (int i = 1; i < this.grdNoOfFood.Rows.Count; i ++)
                {
                    if (this.grdNoOfFood.GetData(i, "食数伝票ID") != null)
                    {
                        if (this.grdNoOfFood.GetData(i, "食数伝票ID").ToString().Trim().Length > 0)
                        {
                            gridExist = true;
                            break;
                        }
                    }
                    if (this.grdNoOfFood.GetData(i, "食数伝票名") != null)
                    {
                        if (this.grdNoOfFood.GetData(i, "食数伝票名").ToString().Trim().Length > 0)
                        {
                            gridExist = true;
                            break;
                        }
                    }
                }
            }

            return gridExist;
        }
        #endregion

        #region 削除チェック

        /// <summary>
        /// Allows deletion only when the grid has data and the selected slip is not in use, showing
        /// I3057 otherwise.
        /// </summary>
        private bool grdNoOfFood_DelErrCheck(string pGroupCode)
        {
            if (!this.grdNoOfFood_IsExist(-1))
            {
                return false;
            }

            // A slip holding meal counts (OrNumDenData, by slip ID) is in use.
            int pID = NMService.ConvertToInt(this.grdNoOfFood.Rows[this.grdNoOfFood.Row]["食数伝票ID"].ToString());
            // Unlike categories, slips are checked by their ID, so a newly added row with ID -1 is
            // looked up under -1.
            if (NoOfFoodSlipDataManager.UsedCount(pGroupCode, pID) > 0)
            {
                DisplayMessage.ShowDialogMessage(0, "I3057", MessageType.OKOnly);
                return false;
            }

            return true;
        }
        #endregion
        #region 削除処理

        /// <summary>
        /// Handler of the slip grid's 削除 menu item; it switches grid editing off, deletes the
        /// current row when the grid has data, and redraws the control.
        /// </summary>
        private void grdNoOfFood_Popup(object sender, EventArgs e)
        {
            string sTitle = ((System.Windows.Forms.MenuItem)sender).Text;
            int iRow = this.grdNoOfFood.Row;

            this.grdNoOfFood.AllowEditing = false;

            if (this.grdNoOfFood_IsExist(-1) == true) //データチェック
            {
                if (sTitle == "削除")
                {
                    this.grdNoOfFood_DeleteRow(GroupCode);
                }

                //画面の再描画
                this.Invalidate();
            }
        }
        
        /// <summary>
        /// Removes the selected slip from the grid only; the change reaches storage only through
        /// the next 登録.
        /// </summary>
        private void grdNoOfFood_DeleteRow(string pGroupCode)
        {
            if (this.grdNoOfFood_IsExist(this.grdNoOfFood.Row))
            {
                if (!this.grdNoOfFood_DelErrCheck(pGroupCode))
                {
                    return;
                }

                // Two platform line breaks separate the C3316 confirmation text from the slip
                // name.
                string brString = new System.IO.StringWriter().NewLine;

                if (DisplayMessage.ShowDialogMessage(0, "C3316", MessageType.YesNo, brString + brString + this.grdNoOfFood.GetData(this.grdNoOfFood.Row, "食数伝票名").ToString()) == true)
                {
                    // Shifts columns 0 to 4 of each lower row up by one within the first 26 data
                    // rows. Example: deleting row 5 copies rows 6 through 26 into rows 5 through
                    // 25.
                    for (int i = this.grdNoOfFood.Row; i < this.grdNoOfFood_RowsCount - 1; i++)
                    {
                        for (int j = 0; j < 5; j++)
                        {
                            this.grdNoOfFood.Rows[i][j] = this.grdNoOfFood.Rows[i + 1][j];
                        }
                    }

                    // Dropping to 26 rows and regrowing to 27 clears the last row, which still
                    // held a copy after the shift.
                    this.grdNoOfFood.Rows.Count = this.grdNoOfFood_RowsCount - 1;
                    this.grdNoOfFood.Rows.Count = this.grdNoOfFood_RowsCount;
                }
            }
        }
        #endregion
        #endregion


        #region デザイナー

        /// <summary>
        /// Holds designer-created components so Dispose can release them; it stays null when the
        /// designer adds none.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private C1.Win.C1FlexGrid.C1FlexGrid grdFoodKindDev;
        private C1.Win.C1FlexGrid.C1FlexGrid grdFoodKindInf;
        private C1.Win.C1FlexGrid.C1FlexGrid grdNoOfFood;
        private System.Windows.Forms.Label lblFoodKind;
        private System.Windows.Forms.Button btnFKDevDelete;
        private System.Windows.Forms.Button btnFKDevRegister;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnFKInfDelete;
        private System.Windows.Forms.Button btnFKInfRegister;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btnFKNoDelete;
        private System.Windows.Forms.Button btnFKNoRegister;

        /// <summary>
        /// Managed components are disposed only when called from Dispose, not from a finalizer,
        /// before the base control releases its own resources.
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
        /// Creates and lays out the three grids, labels and buttons and wires every event handler
        /// used above. Each grid's ColumnInfo comes from the resource file and defines the named
        /// columns the string indexers rely on; the category grid starts at 6 rows with no scroll
        /// bars, matching grdFoodKindDev_RowsCount.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OrderSettingMaster));
            this.grdFoodKindDev = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.grdFoodKindInf = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.grdNoOfFood = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.lblFoodKind = new System.Windows.Forms.Label();
            this.btnFKDevDelete = new System.Windows.Forms.Button();
            this.btnFKDevRegister = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.btnFKInfDelete = new System.Windows.Forms.Button();
            this.btnFKInfRegister = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.btnFKNoDelete = new System.Windows.Forms.Button();
            this.btnFKNoRegister = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.grdFoodKindDev)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdFoodKindInf)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdNoOfFood)).BeginInit();
            this.SuspendLayout();
            // 
            // grdFoodKindDev
            // 
            this.grdFoodKindDev.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.grdFoodKindDev.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.grdFoodKindDev.ColumnInfo = resources.GetString("grdFoodKindDev.ColumnInfo");
            this.grdFoodKindDev.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 10F);
            this.grdFoodKindDev.Location = new System.Drawing.Point(19, 72);
            this.grdFoodKindDev.Name = "grdFoodKindDev";
            this.grdFoodKindDev.Rows.Count = 6;
            this.grdFoodKindDev.Rows.DefaultSize = 18;
            this.grdFoodKindDev.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.grdFoodKindDev.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
            this.grdFoodKindDev.Size = new System.Drawing.Size(214, 112);
            this.grdFoodKindDev.StyleInfo = resources.GetString("grdFoodKindDev.StyleInfo");
            this.grdFoodKindDev.TabIndex = 10;
            this.grdFoodKindDev.AfterEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.grdFoodKindDev_AfterEdit);
            this.grdFoodKindDev.DoubleClick += new System.EventHandler(this.grdFoodKindDev_DoubleClick);
            this.grdFoodKindDev.MouseDown += new System.Windows.Forms.MouseEventHandler(this.grdFoodKindDev_MouseDown);
            // 
            // grdFoodKindInf
            // 
            this.grdFoodKindInf.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.grdFoodKindInf.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.grdFoodKindInf.ColumnInfo = resources.GetString("grdFoodKindInf.ColumnInfo");
            this.grdFoodKindInf.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 10F);
            this.grdFoodKindInf.Location = new System.Drawing.Point(255, 72);
            this.grdFoodKindInf.Name = "grdFoodKindInf";
            this.grdFoodKindInf.Rows.Count = 27;
            this.grdFoodKindInf.Rows.DefaultSize = 18;
            this.grdFoodKindInf.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
            this.grdFoodKindInf.Size = new System.Drawing.Size(611, 488);
            this.grdFoodKindInf.StyleInfo = resources.GetString("grdFoodKindInf.StyleInfo");
            this.grdFoodKindInf.TabIndex = 11;
            this.grdFoodKindInf.Click += new System.EventHandler(this.grdFoodKindInf_Click);
            // 
            // grdNoOfFood
            // 
            this.grdNoOfFood.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.grdNoOfFood.AllowEditing = false;
            this.grdNoOfFood.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.grdNoOfFood.ColumnInfo = resources.GetString("grdNoOfFood.ColumnInfo");
            this.grdNoOfFood.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 10F);
            this.grdNoOfFood.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.grdNoOfFood.Location = new System.Drawing.Point(886, 72);
            this.grdNoOfFood.Name = "grdNoOfFood";
            this.grdNoOfFood.Rows.Count = 27;
            this.grdNoOfFood.Rows.DefaultSize = 18;
            this.grdNoOfFood.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
            this.grdNoOfFood.Size = new System.Drawing.Size(233, 488);
            this.grdNoOfFood.StyleInfo = resources.GetString("grdNoOfFood.StyleInfo");
            this.grdNoOfFood.TabIndex = 12;
            this.grdNoOfFood.AfterEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.grdNoOfFood_AfterEdit);
            this.grdNoOfFood.DoubleClick += new System.EventHandler(this.grdNoOfFood_DoubleClick);
            this.grdNoOfFood.MouseDown += new System.Windows.Forms.MouseEventHandler(this.grdNoOfFood_MouseDown);
            // 
            // lblFoodKind
            // 
            this.lblFoodKind.AutoSize = true;
            this.lblFoodKind.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblFoodKind.Location = new System.Drawing.Point(16, 55);
            this.lblFoodKind.Name = "lblFoodKind";
            this.lblFoodKind.Size = new System.Drawing.Size(85, 13);
            this.lblFoodKind.TabIndex = 24;
            this.lblFoodKind.Text = "食種区分登録";
            // 
            // btnFKDevDelete
            // 
            this.btnFKDevDelete.AutoSize = true;
            this.btnFKDevDelete.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.btnFKDevDelete.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnFKDevDelete.Location = new System.Drawing.Point(78, 25);
            this.btnFKDevDelete.Name = "btnFKDevDelete";
            this.btnFKDevDelete.Size = new System.Drawing.Size(55, 24);
            this.btnFKDevDelete.TabIndex = 23;
            this.btnFKDevDelete.Text = "取消";
            this.btnFKDevDelete.UseVisualStyleBackColor = false;
            this.btnFKDevDelete.Click += new System.EventHandler(this.btnFKDevDelete_Click);
            // 
            // btnFKDevRegister
            // 
            this.btnFKDevRegister.AutoSize = true;
            this.btnFKDevRegister.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.btnFKDevRegister.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnFKDevRegister.Location = new System.Drawing.Point(19, 25);
            this.btnFKDevRegister.Name = "btnFKDevRegister";
            this.btnFKDevRegister.Size = new System.Drawing.Size(55, 24);
            this.btnFKDevRegister.TabIndex = 22;
            this.btnFKDevRegister.Text = "登録";
            this.btnFKDevRegister.UseVisualStyleBackColor = false;
            this.btnFKDevRegister.Click += new System.EventHandler(this.btnFKDevRegister_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label1.Location = new System.Drawing.Point(252, 55);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(59, 13);
            this.label1.TabIndex = 27;
            this.label1.Text = "食種管理";
            // 
            // btnFKInfDelete
            // 
            this.btnFKInfDelete.AutoSize = true;
            this.btnFKInfDelete.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.btnFKInfDelete.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnFKInfDelete.Location = new System.Drawing.Point(314, 25);
            this.btnFKInfDelete.Name = "btnFKInfDelete";
            this.btnFKInfDelete.Size = new System.Drawing.Size(55, 24);
            this.btnFKInfDelete.TabIndex = 26;
            this.btnFKInfDelete.Text = "取消";
            this.btnFKInfDelete.UseVisualStyleBackColor = false;
            this.btnFKInfDelete.Click += new System.EventHandler(this.btnFKInfDelete_Click);
            // 
            // btnFKInfRegister
            // 
            this.btnFKInfRegister.AutoSize = true;
            this.btnFKInfRegister.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.btnFKInfRegister.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnFKInfRegister.Location = new System.Drawing.Point(255, 25);
            this.btnFKInfRegister.Name = "btnFKInfRegister";
            this.btnFKInfRegister.Size = new System.Drawing.Size(55, 24);
            this.btnFKInfRegister.TabIndex = 25;
            this.btnFKInfRegister.Text = "登録";
            this.btnFKInfRegister.UseVisualStyleBackColor = false;
            this.btnFKInfRegister.Click += new System.EventHandler(this.btnFKInfRegister_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label2.Location = new System.Drawing.Point(883, 55);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(85, 13);
            this.label2.TabIndex = 30;
            this.label2.Text = "食数伝票情報";
            // 
            // btnFKNoDelete
            // 
            this.btnFKNoDelete.AutoSize = true;
            this.btnFKNoDelete.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.btnFKNoDelete.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnFKNoDelete.Location = new System.Drawing.Point(945, 25);
            this.btnFKNoDelete.Name = "btnFKNoDelete";
            this.btnFKNoDelete.Size = new System.Drawing.Size(55, 24);
            this.btnFKNoDelete.TabIndex = 29;
            this.btnFKNoDelete.Text = "取消";
            this.btnFKNoDelete.UseVisualStyleBackColor = false;
            this.btnFKNoDelete.Click += new System.EventHandler(this.btnFKNoDelete_Click);
            // 
            // btnFKNoRegister
            // 
            this.btnFKNoRegister.AutoSize = true;
            this.btnFKNoRegister.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.btnFKNoRegister.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnFKNoRegister.Location = new System.Drawing.Point(886, 25);
            this.btnFKNoRegister.Name = "btnFKNoRegister";
            this.btnFKNoRegister.Size = new System.Drawing.Size(55, 24);
            this.btnFKNoRegister.TabIndex = 28;
            this.btnFKNoRegister.Text = "登録";
            this.btnFKNoRegister.UseVisualStyleBackColor = false;
            this.btnFKNoRegister.Click += new System.EventHandler(this.btnFKNoRegister_Click);
            // 
            // OrderSettingMaster
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(144)))), ((int)(((byte)(248)))), ((int)(((byte)(187)))));
            this.Controls.Add(this.label2);
            this.Controls.Add(this.btnFKNoDelete);
            this.Controls.Add(this.btnFKNoRegister);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnFKInfDelete);
            this.Controls.Add(this.btnFKInfRegister);
            this.Controls.Add(this.lblFoodKind);
            this.Controls.Add(this.btnFKDevDelete);
            this.Controls.Add(this.btnFKDevRegister);
            this.Controls.Add(this.grdNoOfFood);
            this.Controls.Add(this.grdFoodKindInf);
            this.Controls.Add(this.grdFoodKindDev);
            this.Name = "OrderSettingMaster";
            this.Size = new System.Drawing.Size(1139, 583);
            this.VisibleChanged += new System.EventHandler(this.OrderSettingMaster_VisibleChanged);
            ((System.ComponentModel.ISupportInitialize)(this.grdFoodKindDev)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdFoodKindInf)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdNoOfFood)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
