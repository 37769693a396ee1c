/*
 * Fills the single-item menu search grid from the form's filter controls. It also turns the user's
 * picks in the item, meal and day grids and their pick lists into IDs and lists that remain in
 * fields after the form closes. FillGrid copies each filter into SearchOIM, queries
 * OneItemMenuMasterManager, and binds a table of at least 18 rows to grdItemMenu. Double-clicking
 * a grid row toggles a ● mark in its column 0 and then calls ChangeSearchList with the grid's
 * type. The Get*ID methods gather the flagged pick-list rows into index-aligned lists and close
 * the form when the current grid row holds an ID. The button handlers act on the first visible
 * pick list, checked in item, meal, day order.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.Data.Common;
using Npgsql;
using NutritionService;
using NutritionService.Classes;
using NutritionService.Forms;
using NutritionService.BLogic;
using NutritionService.BObject;
using NutritionService.Enums;

namespace NutritionOrder.Forms
{
    public partial class OrderSearch : Form
    {
        /// <summary>
        /// Runs the item search once per setting of changeFlgItem: the flag is set before any
        /// control is read, so later calls return at once until something else clears it. A call
        /// with rFlgItem false does nothing and leaves the flag as it was. When the query returns
        /// more than NMService.SearchMax entries, the grid is bound with blank rows only and
        /// warning E4017 is shown unless ItemMsg was false.
        /// </summary>
        private void FillGrid(bool rFlgItem)
        {
            int iGridCount = 0;

            if (changeFlgItem)
            {
                return;
            }

            if (!rFlgItem)
            {
                return;
            }
            changeFlgItem = true;

            //検索条件の設定(単体メニュー用)
            {
                // Calorie takes the combo's position, not an item value, so reordering the entries
                // of cmbCal changes what is searched for.
                SearchOIM.Calorie = cmbCal.SelectedIndex;

                //名称
                if (edName.Text.Trim().Length != 0)
                {
                    SearchOIM.Name = edName.Text.Trim();
                }
                else
                {
                    // A blank or whitespace-only box becomes null, not an empty string, so it adds
                    // no keyword; every keyword box below follows the same trim-or-null rule.
                    SearchOIM.Name = null;
                }

                //食種
                if (cmbItemFoodKind.Items.Count !=0)
                {
                    // A combo is read only when it holds items; an empty combo leaves whatever
                    // value SearchOIM already held, because SearchOIM is not reset in this method.
                    // The selected item is cast to ClassicListItem and its Value converted to int.
                    SearchOIM.FoodKind = System.Convert.ToInt32(((GrapeCity.Win.Input.Interop.ClassicListItem)(this.cmbItemFoodKind.SelectedItem)).Value);
                }
		
		        //大区分
                if (cmbMajorDiv.Items.Count !=0)
                {
                    SearchOIM.MajorDivisionID = System.Convert.ToInt32(((GrapeCity.Win.Input.Interop.ClassicListItem)(cmbMajorDiv.SelectedItem)).Value);
                }
                if (edMajorKW.Text.Trim().Length != 0)
                {
                    SearchOIM.MajorDivKW = edMajorKW.Text.Trim();
                }
                else
                {
                    SearchOIM.MajorDivKW = null;
                }

                //小区分
                if (edMinorKW.Text.Trim().Length != 0)
                {
                    SearchOIM.MinorDivKW = edMinorKW.Text.Trim();
                }
                else
                {
                    SearchOIM.MinorDivKW = null;
                }

                //会社
                if (edCompanyKW.Text.Trim().Length != 0)
                {
                    SearchOIM.CompanyKW = edCompanyKW.Text.Trim();
                }
                else
                {
                    SearchOIM.CompanyKW = null;
                }

                if (cmbMinorDiv.Items.Count !=0)
                {
                    SearchOIM.MinorDivisionID = System.Convert.ToInt32(((GrapeCity.Win.Input.Interop.ClassicListItem)(cmbMinorDiv.SelectedItem)).Value);
                }
                if (cmbCompany.Items.Count !=0)
                {
                    SearchOIM.CompanyID = System.Convert.ToInt32(((GrapeCity.Win.Input.Interop.ClassicListItem)(cmbCompany.SelectedItem)).Value);
                }
                if (cmbSeason.Items.Count !=0)
                {
                    // cmbSeason maps to ItemClassificationID1, cmbCook to 2, cmbMaterial to 3 and
                    // cmbKind to 4; the assignments are not written in numeric order, so match by
                    // property name when changing one.
                    SearchOIM.ItemClassificationID1 = System.Convert.ToInt32(((GrapeCity.Win.Input.Interop.ClassicListItem)(cmbSeason.SelectedItem)).Value);
                }
                if (cmbKind.Items.Count !=0)
                {
                    SearchOIM.ItemClassificationID4 = System.Convert.ToInt32(((GrapeCity.Win.Input.Interop.ClassicListItem)(cmbKind.SelectedItem)).Value);
                }
                if (cmbMaterial.Items.Count !=0)
                {
                    SearchOIM.ItemClassificationID3 = System.Convert.ToInt32(((GrapeCity.Win.Input.Interop.ClassicListItem)(cmbMaterial.SelectedItem)).Value);
                }
                if (cmbCook.Items.Count !=0)
                {
                    SearchOIM.ItemClassificationID2 = System.Convert.ToInt32(((GrapeCity.Win.Input.Interop.ClassicListItem)(cmbCook.SelectedItem)).Value);
                }

                //消費期限スパン対応
                if (itemDateFrom.Text.IndexOf("_") < 0)
                {
                    // Each date bound is taken only when the control's text contains no
                    // underscore; otherwise DateFrom or DateTo keeps the value SearchOIM already
                    // had.
                    SearchOIM.DateFrom = (DateTime)itemDateFrom.Value;
                }
                if (itemDateTo.Text.IndexOf("_") < 0)
                {
                    SearchOIM.DateTo = (DateTime)itemDateTo.Value;
                }
            }

            // Column order matters: result rows are filled by index 1 to 8, leaving column 0 (選択)
            // empty, and the grid settings at the end rely on this same layout.
            DataTable dtItemMenu = new DataTable();
            DataColumn colMCheck = new DataColumn("選択");
            dtItemMenu.Columns.Add(colMCheck);
            DataColumn colMID = new DataColumn("OneItemMenuMasterID");
            dtItemMenu.Columns.Add(colMID);
            DataColumn colMName = new DataColumn("名称");
            dtItemMenu.Columns.Add(colMName);
            DataColumn colMFoodKindName = new DataColumn("食種");
            dtItemMenu.Columns.Add(colMFoodKindName);
            DataColumn colMCalorie = new DataColumn("熱量");
            dtItemMenu.Columns.Add(colMCalorie);
            DataColumn colMProtein = new DataColumn("蛋白質");
            dtItemMenu.Columns.Add(colMProtein);
            DataColumn colMFat = new DataColumn("脂質");
            dtItemMenu.Columns.Add(colMFat);
            DataColumn colMSugar = new DataColumn("炭水化物");
            dtItemMenu.Columns.Add(colMSugar);
            DataColumn colMSalt = new DataColumn("食塩");
            dtItemMenu.Columns.Add(colMSalt);

            List<OneItemMenuMaster> listMInfo = new List<OneItemMenuMaster>();
            List<OneItemMenuMaster> listMInfoOld = new List<OneItemMenuMaster>();

            // A null result skips filling entirely, so the grid is then bound with 18 blank rows
            // and no warning is shown.
            listMInfo = NutritionService.BLogic.OneItemMenuMasterManager.GetList(this.GroupCode, SearchOIM, 1);
            if (listMInfo != null)
            {
                iGridCount = listMInfo.Count;
                // With SearchMax at 100, 100 results fill the grid while 101 fill nothing and
                // raise E4017. The count of listMInfoOld is added before the second check, so both
                // lists together must fit the limit.
                if (iGridCount <= NMService.SearchMax)
                {
                    //検索データが最大値以下の時
                    if (listMInfoOld != null)
                    {
                        iGridCount += listMInfoOld.Count;
                    }

                    if (iGridCount <= NMService.SearchMax)
                    {
                        //検索データが最大値以下の時

                        for (int i = 0; i < listMInfo.Count; i++)
                        {
                            DataRow drMenu = dtItemMenu.NewRow();
                            drMenu[1] = listMInfo[i].OneItemMasterID;
                            drMenu[2] = listMInfo[i].Name;
                            drMenu[3] = listMInfo[i].FoodKindName;
                            drMenu[4] = listMInfo[i].Calorie;
                            drMenu[5] = listMInfo[i].Protein;
                            drMenu[6] = listMInfo[i].Fat;
                            drMenu[7] = listMInfo[i].Sugar;
                            drMenu[8] = listMInfo[i].Salt;


                            dtItemMenu.Rows.Add(drMenu);
                        }

                        if (listMInfoOld != null)
                        {
                            for (int i = 0; i < listMInfoOld.Count; i++)
                            {
                                DataRow drMenu = dtItemMenu.NewRow();
                                drMenu[1] = listMInfoOld[i].OneItemMasterID;
                                drMenu[2] = listMInfoOld[i].Name;
                                drMenu[3] = listMInfoOld[i].FoodKindName;
                                drMenu[4] = listMInfoOld[i].Calorie;
                                drMenu[5] = listMInfoOld[i].Protein;
                                drMenu[6] = listMInfoOld[i].Fat;
                                drMenu[7] = listMInfoOld[i].Sugar;
                                drMenu[8] = listMInfoOld[i].Salt;

                                dtItemMenu.Rows.Add(drMenu);
                            }
                        }
                    }
                    else
                    {
                        // When ItemMsg is false the over-limit case is silent; the grid is still
                        // bound with blank rows only.
                        if (ItemMsg)
                        {
                            DisplayMessage.ShowDialogMessage(0, "E4017", MessageType.Warning, "");
                        }
                    }
                }
                else
                {
                    if (ItemMsg)
                    {
                        DisplayMessage.ShowDialogMessage(0, "E4017", MessageType.Warning, "");
                    }
                }
            }
            // Reset after every fill that gets past the early returns, whatever the outcome, so
            // clearing ItemMsg silences at most the next fill.
            ItemMsg = true;    //メッセージフォームを表示する
            // The table is padded with blank rows to at least 18: 5 results get 13 blank rows
            // appended, 25 results get none. Blank rows have an empty column 1, which
            // GetItemMenuID ignores.
            if (dtItemMenu.Rows.Count >= 18)
            {
                this.grdItemMenu.DataSource = dtItemMenu;

            }
            else
            {
                for (int i = dtItemMenu.Rows.Count; i < 18; i++)
                {
                    DataRow drMenu = dtItemMenu.NewRow();
                    dtItemMenu.Rows.Add(drMenu);
                }
                this.grdItemMenu.DataSource = dtItemMenu;
            }
            // Grid columns 0 and 1 are hidden and columns 2 to 8 given fixed widths, again after
            // every rebind of DataSource.
            this.grdItemMenu.Cols[0].Visible = false;
            this.grdItemMenu.Cols[1].Visible = false;
            this.grdItemMenu.Cols[2].Width = 190;
            this.grdItemMenu.Cols[3].Width = 90;
            this.grdItemMenu.Cols[4].Width = 85;
            this.grdItemMenu.Cols[5].Width = 85;
            this.grdItemMenu.Cols[6].Width = 85;
            this.grdItemMenu.Cols[7].Width = 85;
            this.grdItemMenu.Cols[8].Width = 85;
        }

        /// <summary>
        /// Gathers every listDayMenu row whose column 1 holds a nonzero number into four
        /// index-aligned lists, so position i in dayMenuIDList, dayMenuTimeList, dayMenuNoList and
        /// dayNoOfFoodKindList describes the same row. The lists are rebuilt from empty on each
        /// call. The form closes only if the current grdDayMenu row has a nonzero column 1, which
        /// is stored in dayMenuID. Otherwise the form stays open, but the lists and orderDate are
        /// already updated.
        /// </summary>
        private void GetDayMenuID()
        {

            dayMenuIDList = new List<int>();
            dayMenuTimeList = new List<int>();
            dayMenuNoList = new List<int>();
            dayNoOfFoodKindList = new List<string>();

            orderDate = (DateTime)datDayOrder.Value;

            for (int Index = 0; Index < this.listDayMenu.Rows.Count; Index++)
            {
                // && short-circuits, so Convert.ToInt32 only sees a cell that is non-null and
                // passed NMService.IsNumeric; rows holding zero are skipped as well.
                if (this.listDayMenu.Rows[Index][1] != null && NMService.IsNumeric(this.listDayMenu.Rows[Index][1].ToString()) && Convert.ToInt32(this.listDayMenu.Rows[Index][1].ToString()) != 0)
                {

                    dayMenuIDList.Add(NMService.ConvertToInt(this.listDayMenu.Rows[Index]["OneDayMenuID"].ToString()));
                    dayMenuTimeList.Add(NMService.ConvertToInt(this.listDayMenu.Rows[Index]["TimeZoneID"].ToString()));
                    dayMenuNoList.Add(NMService.ConvertToInt(this.listDayMenu.Rows[Index]["NoOfPersons"].ToString()));
                    dayNoOfFoodKindList.Add(this.listDayMenu.Rows[Index]["FoodKind"].ToString());

                }
            }

            int iRowIndex = this.grdDayMenu.Rows[this.grdDayMenu.Row].Index;
            // The empty-string test comes first, so Convert.ToInt32 is never applied to an empty
            // cell of the current row.
            if (Convert.ToString(grdDayMenu.GetData(iRowIndex, 1)) != "" &&
                Convert.ToInt32(grdDayMenu.GetData(iRowIndex, 1)) != 0)
            {
                dayMenuID = Convert.ToInt32(Convert.ToString(grdDayMenu.GetData(iRowIndex, 1)));
               
                this.Close();
            }
        }


        /// <summary>
        /// Meal version of the same steps: MenuID and NoOfPersons of each flagged listMealMenu row
        /// go into two index-aligned lists. A nonzero column 1 on the current grdMealMenu row
        /// becomes MealMenuMasterID, and the form closes.
        /// </summary>
        private void GetMealMenuID()
        {

            mealMenuMasterIDList = new List<int>();
            mealMenuMasterNoList = new List<int>();

            orderDate = (DateTime)datMealOrder.Value;

            for (int Index = 0; Index < this.listMealMenu.Rows.Count; Index++)
            {
                if (this.listMealMenu.Rows[Index][1] != null && NMService.IsNumeric(this.listMealMenu.Rows[Index][1].ToString()) && Convert.ToInt32(this.listMealMenu.Rows[Index][1].ToString()) != 0)
                {
                    mealMenuMasterIDList.Add(Convert.ToInt32(this.listMealMenu.Rows[Index]["MenuID"].ToString()));
                    mealMenuMasterNoList.Add(Convert.ToInt32(this.listMealMenu.Rows[Index]["NoOfPersons"].ToString()));
                }
            }

             int iRowIndex = this.grdMealMenu.Rows[this.grdMealMenu.Row].Index;
            if (Convert.ToString(grdMealMenu.GetData(iRowIndex, 1)) != "" &&
                Convert.ToInt32(grdMealMenu.GetData(iRowIndex, 1)) != 0)
            {
                MealMenuMasterID = Convert.ToInt32(Convert.ToString(grdMealMenu.GetData(iRowIndex, 1)));
                this.Close();
            }
        }




        /// <summary>
        /// Item version of the same steps. Here the current-row test only needs column 1 to be
        /// non-empty, with no zero check; the blank padding rows added by FillGrid have an empty
        /// column 1 and so do not close the form.
        /// </summary>
        private void GetItemMenuID()
        {

            oneItemMenuIdList = new List<int>();
            oneItemMenuNoList = new List<int>();

            orderDate = (DateTime)datItemOrder.Value;

            for (int Index = 0; Index < this.listItemMenu.Rows.Count; Index++)
            {
                if (this.listItemMenu.Rows[Index][1] != null && NMService.IsNumeric(this.listItemMenu.Rows[Index][1].ToString()) && Convert.ToInt32(this.listItemMenu.Rows[Index][1].ToString()) != 0)
                {
                    oneItemMenuIdList.Add(Convert.ToInt32(this.listItemMenu.Rows[Index]["MenuID"].ToString()));
                    oneItemMenuNoList.Add(Convert.ToInt32(this.listItemMenu.Rows[Index]["NoOfPersons"].ToString()));
                }
            }


            int iRowIndex = this.grdItemMenu.Rows[this.grdItemMenu.Row].Index;
            if (Convert.ToString(grdItemMenu.GetData(iRowIndex, 1)) != "")
            {
                // oneItemMenuId and foodId both receive the same column-1 value of the current
                // row.
                oneItemMenuId = Convert.ToInt32(Convert.ToString(grdItemMenu.GetData(iRowIndex, 1)));
                foodId = Convert.ToInt32(Convert.ToString(grdItemMenu.GetData(iRowIndex, 1)));
                this.Close();
            }
        }
        /// <summary>
        /// An empty or whitespace-only column 0 becomes ●, and any other content is cleared.
        /// ChangeSearchList is then called with "Day" after the mark has changed.
        /// </summary>
        private void grdDayMenu_DoubleClick(object sender, EventArgs e)
        {
            if (this.grdDayMenu.Rows[this.grdDayMenu.Row][0].ToString().Trim().Length == 0)
            {
                this.grdDayMenu.SetData(this.grdDayMenu.Row, 0, "●");
            }
            else
            {
                this.grdDayMenu.SetData(this.grdDayMenu.Row, 0, String.Empty);
            }
            this.ChangeSearchList("Day");
        }

        /// <summary>
        /// Same toggle on the meal grid, followed by ChangeSearchList with "Meal".
        /// </summary>
        private void grdMealMenu_DoubleClick(object sender, EventArgs e)
        {
            if (this.grdMealMenu.Rows[this.grdMealMenu.Row][0].ToString().Trim().Length == 0)
            {
                this.grdMealMenu.SetData(this.grdMealMenu.Row, 0, "●");
            }
            else
            {
                this.grdMealMenu.SetData(this.grdMealMenu.Row, 0, String.Empty);
            }
            this.ChangeSearchList("Meal");
        }

        /// <summary>
        /// Same toggle on the item grid, followed by ChangeSearchList with "Item".
        /// </summary>
        private void grdItemMenu_DoubleClick(object sender, EventArgs e)
        {
            if (this.grdItemMenu.Rows[this.grdItemMenu.Row][0].ToString().Trim().Length == 0)
            {
                this.grdItemMenu.SetData(this.grdItemMenu.Row, 0, "●");
            }
            else
            {
                this.grdItemMenu.SetData(this.grdItemMenu.Row, 0, String.Empty);
            }

            


            this.ChangeSearchList("Item");
            
        }

        //選択された行をリストより削除
        private void btnDeleteList_Click(object sender, EventArgs e)
        {
            // Only the first visible pick list, tested in item, meal, day order, is processed.
            // Rows start at index 1, so row 0 is never examined or removed. Column 0 is cast
            // straight to bool, so every row from 1 on must hold a bool there.
            if (this.listItemMenu.Visible)
            {
                for (int Index = 1; Index < listItemMenu.Rows.Count; Index++)
                {
                    if ((bool)this.listItemMenu.Rows[Index][0] == true)
                    {
                        this.listItemMenu.Rows.Remove(Index);
                        // Stepping back after a removal rechecks the row that slid into this
                        // index. With checked rows at 1 and 2, row 1 is removed, the former row 2
                        // moves up to 1, and it is tested on the next pass.
                        Index--;
                    }
                }
            }
            else if (this.listMealMenu.Visible)
            {
                for (int Index = 1; Index < listMealMenu.Rows.Count; Index++)
                {
                    if ((bool)this.listMealMenu.Rows[Index][0] == true)
                    {
                        this.listMealMenu.Rows.Remove(Index);
                        Index--;
                    }
                }
            }
            else if (this.listDayMenu.Visible)
            {
                for (int Index = 1; Index < listDayMenu.Rows.Count; Index++)
                {
                    if ((bool)this.listDayMenu.Rows[Index][0] == true)
                    {
                        this.listDayMenu.Rows.Remove(Index);
                        Index--;
                    }
                }
            }



            }//private void btnDeleteList_Click(object sender, EventArgs e)

        //全てのメニューを削除
        private void btnDeleteListAll_Click(object sender, EventArgs e)
        {
            if (this.listItemMenu.Visible)
            {
                DataTable dtMenu = null;
                // MenuListDTCreation supplies a new table through the ref argument. Binding it
                // replaces every row of the list, and SetMenuListStyle is run again after the new
                // DataSource is set.
                MenuListDTCreation(SearchType.Item, ref dtMenu);
                this.listItemMenu.DataSource = dtMenu;
                SetMenuListStyle(SearchType.Item);
            }
            else if (this.listMealMenu.Visible)
            {
                DataTable dtMenu = null;
                MenuListDTCreation(SearchType.Meal, ref dtMenu);
                this.listMealMenu.DataSource = dtMenu;
                SetMenuListStyle(SearchType.Meal);
            }
            else if (this.listDayMenu.Visible)
            {
                DataTable dtMenu = null;
                MenuListDTCreation(SearchType.Day, ref dtMenu);
                this.listDayMenu.DataSource = dtMenu;
                SetMenuListStyle(SearchType.Day);
            }
        }//private void btnDeleteListAll_Click(object sender, EventArgs e)


        //一致した全てのメニューを選択
        private void btnSelectMenuAll_Click(object sender, EventArgs e)
        {
            // Adds search-grid rows to the visible pick list one by one. Each row from index 1 is
            // made the grid's current Row before AddSearchList is called with the matching type.
            if (this.listItemMenu.Visible)
            {
                for (int row = 1; row < grdItemMenu.Rows.Count; row++)
                {
                    //行選択
                    grdItemMenu.Row = row;
                    //一覧への反映
                    AddSearchList("Item");
                    // The limit is checked after each add, so even when the list already holds
                    // maxCount rows, one AddSearchList call still runs before the E3044 warning.
                    // The method then returns with the grid left on the row it last processed.
                    if (this.listItemMenu.Rows.Count >= maxCount)
                    {
                        DisplayMessage.ShowDialogMessage(0, "E3044", MessageType.Warning, maxCount + "件まで選択できます。");
                        return;
                    }
                }

                // After a full pass that stayed under the limit, the current row is set back to 1.
                grdItemMenu.Row = 1;
            }
            else if (this.listMealMenu.Visible)
            {
                for (int row = 1; row < grdMealMenu.Rows.Count; row++)
                {
                    //行選択
                    grdMealMenu.Row = row;
                    //一覧への反映
                    AddSearchList("Meal");
                    if (this.listMealMenu.Rows.Count >= maxCount)
                    {
                        DisplayMessage.ShowDialogMessage(0, "E3044", MessageType.Warning, maxCount + "件まで選択できます。");
                        return;
                    }
                }

                grdMealMenu.Row = 1;
            }
            else if (this.listDayMenu.Visible)
            {
                for (int row = 1; row < grdDayMenu.Rows.Count; row++)
                {
                    //行選択
                    grdDayMenu.Row = row;
                    //一覧への反映
                    AddSearchList("Day");
                    if (this.listDayMenu.Rows.Count >= maxCount)
                    {
                        DisplayMessage.ShowDialogMessage(0, "E3044", MessageType.Warning, maxCount + "件まで選択できます。");
                        return;
                    }
                }
                grdDayMenu.Row = 1;
            }

        }//private void btnSelectMenuAll_Click(object sender, EventArgs e)

    }
 }
