/*
 * Turns search-form inputs into criteria objects, queries the NutritionService managers with them,
 * and loads the results into C1FlexGrid grids. The two GetSearchData overloads read GrapeCity
 * date, combo and edit controls plus a TextBox: one returns a SearchData for meal-menu and
 * day-menu searches, the other a OneItemMenuMaster used as an item filter. Each Fill method takes
 * a GroupCode and one of those criteria, builds a DataTable, pads it with blank rows up to a fixed
 * minimum, binds it and then sets column widths and visibility. Apart from the column-index
 * constants and the disposable component, the methods share no state and can be called in any
 * order.
 */
#region using

using System;
using System.Data;
using System.ComponentModel;
using NutritionService.Classes;
using NutritionService.BLogic;

#endregion

namespace NutritionSearchForm
{
    internal class SearchControlDL : IDisposable
    {
        /// <summary>
        /// Released only by Dispose(bool) when disposing is true.
        /// </summary>
        private System.ComponentModel.Component component = new System.ComponentModel.Component();
        /// <summary>
        /// Column positions in the table built by FillItemMenuGrid: 0 ID, 1 name, 2 calorie, 3
        /// protein, 4 fat, 5 sugar, 6 salt. They must follow the order of the Columns.Add calls and
        /// the row[n] writes there, or widths and hiding land on the wrong columns.
        /// </summary>
        const int colID = 0;
        const int colMenuName = 1;
        const int colCalorie = 2;
        const int colProtein = 3;
        const int colFat = 4;
        const int colSugar = 5;
        const int colSalt = 6;

        public SearchControlDL()
        {
        }

        #region Dispose
        /// <summary>
        /// Runs the managed cleanup, then suppresses the finalizer, since nothing is left for it to
        /// do.
        /// </summary>
        public void Dispose()
        {
            //パフォーマンスを低下しないため、 Disposeの後、 ファイナライザは再び呼び出されない
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The finalizer passes false so that it never touches the component, which may already
        /// have been finalized by the time this runs.
        /// </summary>
        ~SearchControlDL()
        {
            Dispose(false);
        }

        /// <summary>
        /// Set once cleanup has run, so a later Dispose or finalizer call does nothing.
        /// </summary>
        private bool disposed = false;
        /// <summary>
        /// With disposing true (an explicit Dispose call) the component is released. With false
        /// (the finalizer) only the flag is set.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (!this.disposed)
            { // Disposeで三回呼出すを防止する
                if (disposing)
                { // 「マネージ コード: 他のオブジェクトを参照しているオブジェクトをクリーンアップ。」
                    component.Dispose();
                }
                this.disposed = true; //　Dispose状態
            }
        }

        #endregion

         /// <summary>
        /// 検索データ　取得(Get search data)
        /// </summary>
        /// <param name="rDateFrom"></param>
        /// <param name="rDateTo"></param>
        /// <param name="cmbFoodKind"></param>
        /// <param name="txtMenuName"></param>
        /// <returns></returns>
        public SearchData GetSearchData(string GroupCode, GrapeCity.Win.Input.Interop.Date rDateFrom
                                    ,GrapeCity.Win.Input.Interop.Date rDateTo
                                    ,GrapeCity.Win.Input.Interop.Combo cmbFoodKind
                                    ,System.Windows.Forms.TextBox txtMenuName)
        {
            // Fields are left at their SearchData defaults whenever the matching input is empty or
            // incomplete.
            SearchData rSearchData = new SearchData();
            if(rDateFrom.Value != null){
                // A '_' in the masked text means the date was only partly typed, so the bound is
                // left unset rather than using a partial value. Only the Date part of the value is
                // kept.
                if (rDateFrom.Text.IndexOf("_") < 0){
                    rSearchData.rDate1 = rDateFrom.Value.Date;
                }
            }                
                if (rDateTo.Value != null)
                {
                    // Same rule for the upper bound. The two bounds are set independently, so
                    // either one may be missing.
                    if (rDateTo.Text.IndexOf("_") < 0)
                    {
                        rSearchData.rDate2 = rDateTo.Value.Date;
                    }
                }
                //食種ID
                if (cmbFoodKind.SelectedValue != null)
                {
                    // SelectedValue goes through its string form into Convert.ToInt32, so a
                    // non-numeric value throws a FormatException.
                    rSearchData.FoodKindId = Convert.ToInt32(cmbFoodKind.SelectedValue.ToString());
                }
                // The menu name is always assigned after trimming, so a blank box yields an empty
                // string here, not null.
                rSearchData.MenuName = txtMenuName.Text.Trim();

                return rSearchData;
        }

        /// <summary>
        /// 検索データ　取得(Get search data)
        /// </summary>
        /// <param name="cmbItemCal"></param>
        /// <param name="edName"></param>
        /// <param name="cmbMajorDiv"></param>
        /// <param name="edKeyWord1"></param>
        /// <param name="edKeyWord2"></param>
        /// <param name="cmbMinorDiv"></param>
        /// <param name="cmbCompany"></param>
        /// <param name="cmbSeason"></param>
        /// <param name="cmbKind"></param>
        /// <param name="cmbMaterial"></param>
        /// <param name="cmbCook"></param>
        /// <param name="itemDateFrom"></param>
        /// <param name="itemDateTo"></param>
        /// <returns></returns>
        public NutritionService.BObject.OneItemMenuMaster GetSearchData(string GroupCode, GrapeCity.Win.Input.Interop.Combo cmbItemCal                                               
                                               , GrapeCity.Win.Input.Interop.Edit edName
                                               , GrapeCity.Win.Input.Interop.Combo cmbMajorDiv
                                               , GrapeCity.Win.Input.Interop.Edit edKeyWord1
                                               , GrapeCity.Win.Input.Interop.Edit edKeyWord2
                                               , GrapeCity.Win.Input.Interop.Combo cmbMinorDiv
                                               , GrapeCity.Win.Input.Interop.Combo cmbCompany
                                               , GrapeCity.Win.Input.Interop.Combo cmbSeason
                                               , GrapeCity.Win.Input.Interop.Combo cmbKind
                                               , GrapeCity.Win.Input.Interop.Combo cmbMaterial
                                               , GrapeCity.Win.Input.Interop.Combo cmbCook
                                               , GrapeCity.Win.Input.Interop.Date itemDateFrom
                                               , GrapeCity.Win.Input.Interop.Date itemDateTo)
        {
            // A OneItemMenuMaster is filled as a filter, not as a stored record, and passed to
            // FillItemMenuGrid.
            NutritionService.BObject.OneItemMenuMaster SearchOIM = new NutritionService.BObject.OneItemMenuMaster();
            // Calorie receives the combo's SelectedIndex, meaning the position of the chosen entry
            // in the list, not a calorie amount.
            SearchOIM.Calorie = cmbItemCal.SelectedIndex;
            // Blank or whitespace-only names are stored as null instead of an empty string. The
            // keyword fields below follow the same rule.
            if (edName.Text.Trim().Length != 0)
            {
                SearchOIM.Name = edName.Text.Trim();
            }
            else
            {
                SearchOIM.Name = null;
            }
            // When the combo has no items, MajorDivisionID keeps its default. Otherwise the
            // selected item's Value is converted to an int.
            if (cmbMajorDiv.Items.Count != 0)
            {
                SearchOIM.MajorDivisionID = Convert.ToInt32(cmbMajorDiv.SelectedItem.Value);
            }
            if (edKeyWord1.Text.Trim().Length != 0)
            {
                SearchOIM.MajorDivKW = edKeyWord1.Text.Trim();
            }
            else
            {
                SearchOIM.MajorDivKW = null;
            }
            if (edKeyWord2.Text.Trim().Length != 0)
            {
                SearchOIM.MinorDivKW = edKeyWord2.Text.Trim();
            }
            else
            {
                SearchOIM.MinorDivKW = null;
            }
            // This overload never supplies a company keyword, so CompanyKW is always null.
            SearchOIM.CompanyKW = null;
            if (cmbMinorDiv.Items.Count != 0)
            {
                SearchOIM.MinorDivisionID = Convert.ToInt32(cmbMinorDiv.SelectedItem.Value);
            }
            if (cmbCompany.Items.Count != 0)
            {
                SearchOIM.CompanyID = Convert.ToInt32(cmbCompany.SelectedItem.Value);
            }
            // The classification IDs do not follow parameter order: season goes to 1, cook to 2,
            // material to 3 and kind to 4.
            if (cmbSeason.Items.Count != 0)
            {
                SearchOIM.ItemClassificationID1 = Convert.ToInt32(cmbSeason.SelectedItem.Value);
            }
            if (cmbKind.Items.Count != 0)
            {
                SearchOIM.ItemClassificationID4 = Convert.ToInt32(cmbKind.SelectedItem.Value);
            }
            if (cmbMaterial.Items.Count != 0)
            {
                SearchOIM.ItemClassificationID3 = Convert.ToInt32(cmbMaterial.SelectedItem.Value);
            }
            if (cmbCook.Items.Count != 0)
            {
                SearchOIM.ItemClassificationID2 = Convert.ToInt32(cmbCook.SelectedItem.Value);
            }
            // Unlike the other overload, the date value is copied as it is, without taking its
            // Date part.
            if (itemDateFrom.Text.IndexOf("_") <= 0)
            {
                SearchOIM.DateFrom = itemDateFrom.Value;
            }
            if (itemDateTo.Text.IndexOf("_") <= 0)
            {
                SearchOIM.DateTo = itemDateTo.Value;
            }

            return SearchOIM;
        }
        /// <summary>
        ///Fill Meal Menu Grid
        /// </summary>
        /// <param name="grdMealMenu"></param>
        /// <param name="rSearchData"></param>
        public void FillMealMenuGrid(string GroupCode, C1.Win.C1FlexGrid.C1FlexGrid grdMealMenu, SearchData rSearchData)
        {
            System.Collections.Generic.List<NutritionService.BObject.OneMealMenuMaster> lstOneMealMenu = new System.Collections.Generic.List<NutritionService.BObject.OneMealMenuMaster>();
            // Each column is given an English caption and then a Japanese one. Only the Japanese
            // caption remains.
            DataTable dtMealMenu = new DataTable();
            // Add Column
            DataColumn colMealMenuMasterID = new DataColumn("MealMenuMasterID", System.Type.GetType("System.Int32"));
            colMealMenuMasterID.Caption = "MealMenuMasterID";
            colMealMenuMasterID.Caption = "一食献立マスターID";
            dtMealMenu.Columns.Add(colMealMenuMasterID);

            DataColumn colMenuDate = new DataColumn("MenuDate", System.Type.GetType("System.DateTime"));
            colMenuDate.Caption = "MenuDate";
            colMenuDate.Caption = "年月日";
            dtMealMenu.Columns.Add(colMenuDate);

            DataColumn colFoodKindCode = new DataColumn("FoodKindCode", System.Type.GetType("System.Int32"));
            colFoodKindCode.Caption = "FoodKindCode";
            colFoodKindCode.Caption = "食種コード";
            dtMealMenu.Columns.Add(colFoodKindCode);

            DataColumn colFoodKindName = new DataColumn("FoodKindName", System.Type.GetType("System.String"));
            colFoodKindName.Caption = "FoodKindName";
            colFoodKindName.Caption = "食種";
            dtMealMenu.Columns.Add(colFoodKindName);

            DataColumn colMenuName = new DataColumn("MenuName", System.Type.GetType("System.String"));
            colMenuName.Caption = "MenuName";
            colMenuName.Caption = "献立名";
            dtMealMenu.Columns.Add(colMenuName);

            DataColumn colRecipe = new DataColumn("Recipe", System.Type.GetType("System.String"));
            colRecipe.Caption = "Recipe";
            colRecipe.Caption = "メニュー";
            dtMealMenu.Columns.Add(colRecipe);

            // The search uses the SearchData bounds, food kind and name, with 2 as the last
            // argument, just as FillDayMenuGrid does.
            lstOneMealMenu = OneMealMenuMasterManager.GetListDetail(GroupCode,rSearchData.rDate1, rSearchData.rDate2,
                rSearchData.FoodKindId, rSearchData.MenuName, 2);
            if (lstOneMealMenu != null)
            {
                foreach (NutritionService.BObject.OneMealMenuMaster oneMealMenuItem in lstOneMealMenu)
                {
                    int MealMenuMasterID = oneMealMenuItem.MealMenuMasterID;

                    System.Collections.Generic.List<NutritionService.BObject.OneItemMenuMaster> lstMenuItem = new System.Collections.Generic.List<NutritionService.BObject.OneItemMenuMaster>();
                    // One extra GetList call is made for each meal menu found, to collect the
                    // names of its items.
                    lstMenuItem = OneItemMenuMasterManager.GetList(GroupCode,MealMenuMasterID);

                    string MenuItem = "";
                    if (lstMenuItem != null)
                    {
                        foreach (NutritionService.BObject.OneItemMenuMaster item in lstMenuItem)
                        {
                            // Names are joined with a full-width comma '，'. For "Rice" and "Soup"
                            // this builds "Rice，Soup，", and TrimEnd then gives "Rice，Soup". No
                            // items gives "".
                            MenuItem = MenuItem + item.Name + "，";
                        }

                        // TrimEnd strips every trailing '，', including one that was the last
                        // character of the final item name.
                        MenuItem = MenuItem.TrimEnd(new char[] { '，' });
                    }

                    // Column names here must match the strings used in the grid lookups further
                    // down.
                    DataRow row = dtMealMenu.NewRow();
                    row["MealMenuMasterID"] = oneMealMenuItem.MealMenuMasterID;
                    row["MenuDate"] = oneMealMenuItem.MenuDate;
                    row["FoodKindCode"] = oneMealMenuItem.FoodKindCode;
                    row["FoodKindName"] = oneMealMenuItem.FoodKind.FoodKindName;
                    row["MenuName"] = oneMealMenuItem.MenuName;
                    row["Recipe"] = MenuItem;
                    dtMealMenu.Rows.Add(row);
                }
            }

            //DataGridに表示する行数は２５件なので、２５件以下の場合、空行を追加
            if (dtMealMenu.Rows.Count > 25)
            {
                grdMealMenu.DataSource = dtMealMenu;
            }
            else
            {
                for (int i = dtMealMenu.Rows.Count; i < 25; i++)
                {
                    DataRow emptyrow = dtMealMenu.NewRow();
                    dtMealMenu.Rows.Add(emptyrow);
                }
            }
            // Binding must happen before the name-based Cols lookups below, because those columns
            // exist only after the table is attached.
            grdMealMenu.DataSource = dtMealMenu;

            //DataGridの「項目列」の幅を設定
            grdMealMenu.Cols["MealMenuMasterID"].Width = 110;
            grdMealMenu.Cols["MenuDate"].Width = 123;
            grdMealMenu.Cols["FoodKindCode"].Width = 105;
            grdMealMenu.Cols["FoodKindName"].Width = 190;
            grdMealMenu.Cols["MenuName"].Width = 200;
            grdMealMenu.Cols["Recipe"].Width = 300;

            //IDの列をを非表示
            grdMealMenu.Cols["MealMenuMasterID"].Visible = false;
            grdMealMenu.Cols["FoodKindCode"].Visible = false;
            // Padding guarantees at least 25 rows, so row 1 exists even when the search finds
            // nothing.
            grdMealMenu.Row = 1;
            grdMealMenu.Col = 1;

        }

        /// <summary>
        /// Fill Day Menu Grid
        /// </summary>
        /// <param name="grdDayMenu"></param>
        /// <param name="rSearchData"></param>
        public void FillDayMenuGrid(string GroupCode, C1.Win.C1FlexGrid.C1FlexGrid grdDayMenu, SearchData rSearchData)
        {
            int i;
            
            System.Collections.Generic.List<NutritionService.BObject.OneDayMenuData> lstODMD = new System.Collections.Generic.List<NutritionService.BObject.OneDayMenuData>();
            // Criteria are passed with the extra arguments 2 and false. Each returned entry
            // carries the meal items for one day menu.
            lstODMD = NutritionService.BLogic.OneDayMenuDataManager.GetListDetail(GroupCode, rSearchData.rDate1, rSearchData.rDate2,
                                                    rSearchData.FoodKindId, rSearchData.MenuName, 2, false);

            // DataGridの表にデータを挿入する
            DataTable dtDayMenu = new DataTable();

            //一日献立ＩＤ
            DataColumn colOneDayMenuID = new DataColumn("OneDayMenuID", System.Type.GetType("System.Int32"));
            colOneDayMenuID.Caption = "OneDayMenuID";
            colOneDayMenuID.Caption = "一日献立ID";
            dtDayMenu.Columns.Add(colOneDayMenuID);

            //年月日
            DataColumn colMenuDate = new DataColumn("MenuDate", System.Type.GetType("System.DateTime"));
            colMenuDate.Caption = "MenuDate";
            colMenuDate.Caption = "年月日";
            dtDayMenu.Columns.Add(colMenuDate);

            //食種
            DataColumn colFoodKindCode = new DataColumn("FoodKindCode", System.Type.GetType("System.Int32"));
            colFoodKindCode.Caption = "FoodKindCode";
            colFoodKindCode.Caption = "食種コード";
            dtDayMenu.Columns.Add(colFoodKindCode);

            DataColumn colFoodKindName = new DataColumn("FoodKindName", System.Type.GetType("System.String"));
            colFoodKindName.Caption = "FoodKindName";
            colFoodKindName.Caption = "食種";
            dtDayMenu.Columns.Add(colFoodKindName);

            //献立名
            DataColumn colMenuName = new DataColumn("MenuName", System.Type.GetType("System.String"));
            colMenuName.Caption = "MenuName";
            colMenuName.Caption = "献立名";
            dtDayMenu.Columns.Add(colMenuName);

            //朝食献立
            DataColumn colBreakFast = new DataColumn("BreakFast", System.Type.GetType("System.String"));
            colBreakFast.Caption = "BreakFast";
            colBreakFast.Caption = "朝食";
            dtDayMenu.Columns.Add(colBreakFast);

            //昼食献立
            DataColumn colLunch = new DataColumn("Lunch", System.Type.GetType("System.String"));
            colLunch.Caption = "Lunch";
            colLunch.Caption = "昼食";
            dtDayMenu.Columns.Add(colLunch);

            //夕食献立
            DataColumn colDinner = new DataColumn("Dinner", System.Type.GetType("System.String"));
            colDinner.Caption = "Dinner";
            colDinner.Caption = "夕食";
            dtDayMenu.Columns.Add(colDinner);

            //間食献立
            DataColumn colSnacks = new DataColumn("Snacks", System.Type.GetType("System.String"));
            colSnacks.Caption = "Snacks";
            colSnacks.Caption = "間食";
            dtDayMenu.Columns.Add(colSnacks);

            if (lstODMD != null)
            {
                // curRow always indexes the last row added. The first row is added in the
                // empty-table branch without incrementing it, so it remains 0 there.
                int curRow = 0;
                for (i = 0; i < lstODMD.Count; i++)
                {
                    //一日献立グリット下に新規行を作る
                    if (dtDayMenu.Rows.Count > 0)
                    {
                        // Consecutive entries with the same OneDayMenuID merge into one row. Equal
                        // IDs that are not adjacent produce separate rows, so this depends on the
                        // list coming back grouped by ID.
                        if (Convert.ToString(dtDayMenu.Rows[curRow]["OneDayMenuID"]).ConvertToInt() == lstODMD[i].OneDayMenuID)
                        {
                            // Each meal column gets a newline and the new text appended. For
                            // example, "Toast" followed by "Milk" becomes "Toast\nMilk". A null
                            // meal value still adds the newline.
                            dtDayMenu.Rows[curRow]["BreakFast"] = dtDayMenu.Rows[curRow]["BreakFast"] + "\n" + lstODMD[i].ItemMenu.BreakFast;
                            dtDayMenu.Rows[curRow]["Lunch"] = dtDayMenu.Rows[curRow]["Lunch"] + "\n" + lstODMD[i].ItemMenu.Lunch;
                            dtDayMenu.Rows[curRow]["Dinner"] = dtDayMenu.Rows[curRow]["Dinner"] + "\n" + lstODMD[i].ItemMenu.Dinner;
                            dtDayMenu.Rows[curRow]["Snacks"] = dtDayMenu.Rows[curRow]["Snacks"] + "\n" + lstODMD[i].ItemMenu.Snacks;
                        }
                        else
                        {
                            // A new ID starts a new row and moves curRow to it. For the IDs 5, 5,
                            // 7, the table ends up with two rows, and the first row holds both
                            // meal texts for ID 5.
                            DataRow row = dtDayMenu.NewRow();
                            row["OneDayMenuID"] = lstODMD[i].OneDayMenuID;
                            row["MenuDate"] = lstODMD[i].MenuDate;
                            row["FoodKindCode"] = lstODMD[i].FoodKindCode;
                            row["FoodKindName"] = lstODMD[i].FoodKind.FoodKindName;
                            row["MenuName"] = lstODMD[i].MenuName;
                            row["BreakFast"] = lstODMD[i].ItemMenu.BreakFast;
                            row["Lunch"] = lstODMD[i].ItemMenu.Lunch;
                            row["Dinner"] = lstODMD[i].ItemMenu.Dinner;
                            row["Snacks"] = lstODMD[i].ItemMenu.Snacks;
                            dtDayMenu.Rows.Add(row);
                            curRow += 1; 
                        }
                    }
                    else
                    {
                        // Only the first entry reaches this branch, because the table is empty
                        // only before that entry is added.
                        DataRow rows = dtDayMenu.NewRow();
                        rows["OneDayMenuID"] = lstODMD[i].OneDayMenuID;
                        rows["MenuDate"] = lstODMD[i].MenuDate;
                        rows["FoodKindCode"] = lstODMD[i].FoodKindCode;
                        rows["FoodKindName"] = lstODMD[i].FoodKind.FoodKindName;
                        rows["MenuName"] = lstODMD[i].MenuName;
                        rows["BreakFast"] = lstODMD[i].ItemMenu.BreakFast;
                        rows["Lunch"] = lstODMD[i].ItemMenu.Lunch;
                        rows["Dinner"] = lstODMD[i].ItemMenu.Dinner;
                        rows["Snacks"] = lstODMD[i].ItemMenu.Snacks;
                        dtDayMenu.Rows.Add(rows);
                    }
                 }
            }
                //DataGridに表示する行数は25件なので、25件以下の場合、空行を追加
                if (dtDayMenu.Rows.Count > 25)
                {
                    grdDayMenu.DataSource = dtDayMenu;
                }
                else
                {
                    for (int emptyrows = dtDayMenu.Rows.Count; emptyrows < 25; emptyrows++)
                    {
                        DataRow emptyrow = dtDayMenu.NewRow();
                        dtDayMenu.Rows.Add(emptyrow);
                    }
                    grdDayMenu.DataSource = dtDayMenu;
                }

                // Styling is set before AutoSizeRows so that the row heights are measured with the
                // final styles and fit the multi-line meal text.
                SearchControl.SetStyleDayMenu(grdDayMenu);
                grdDayMenu.AutoSizeRows();
        }

        /// <summary>
        /// Fill item Grid
        /// </summary>
        /// <param name="grdItemMenu"></param>
        /// <param name="SearchOIM"></param>
        public void FillItemMenuGrid(string GroupCode, C1.Win.C1FlexGrid.C1FlexGrid grdItemMenu, NutritionService.BObject.OneItemMenuMaster SearchOIM)
        {
            // These columns have no DataType, so every value is stored as a string. The column
            // names are the Japanese headers themselves.
            DataTable dtItemMenu = new DataTable();
            // Add Column
            DataColumn colOneItemMasterID = new DataColumn("OneItemMenuMasterID");
            dtItemMenu.Columns.Add(colOneItemMasterID);

            DataColumn colName = new DataColumn("名称");
            dtItemMenu.Columns.Add(colName);

            DataColumn colCalorie = new DataColumn("熱量");
            dtItemMenu.Columns.Add(colCalorie);

            DataColumn colProtein = new DataColumn("蛋白質");
            dtItemMenu.Columns.Add(colProtein);

            DataColumn colFat = new DataColumn("脂質");
            dtItemMenu.Columns.Add(colFat);

            DataColumn colSugar = new DataColumn("糖質");
            dtItemMenu.Columns.Add(colSugar);

            DataColumn colSalt = new DataColumn("食塩");
            dtItemMenu.Columns.Add(colSalt);

            System.Collections.Generic.List<NutritionService.BObject.OneItemMenuMaster> lstItemMenu = new System.Collections.Generic.List<NutritionService.BObject.OneItemMenuMaster>();
            // Two GetList calls with the same filter, passing 1 and then 2, are appended in that
            // order. No duplicates are removed between the two sets.
            lstItemMenu = NutritionService.BLogic.OneItemMenuMasterManager.GetList(GroupCode, SearchOIM, 1);
            if (lstItemMenu != null)
            {
                for (int i = 0; i < lstItemMenu.Count; i++)
                {
                    DataRow row = dtItemMenu.NewRow();
                    // Values are written by position, so these indexes must match the column order
                    // above and the class constants.
                    row[0] = lstItemMenu[i].OneItemMasterID;
                    row[1] = lstItemMenu[i].Name;
                    row[2] = lstItemMenu[i].Calorie;
                    row[3] = lstItemMenu[i].Protein;
                    row[4] = lstItemMenu[i].Fat;
                    row[5] = lstItemMenu[i].Sugar;
                    row[6] = lstItemMenu[i].Salt;
                    dtItemMenu.Rows.Add(row);
                }
            }
            lstItemMenu = NutritionService.BLogic.OneItemMenuMasterManager.GetList(GroupCode, SearchOIM, 2);
            if (lstItemMenu != null)
            {
                for (int i = 0; i < lstItemMenu.Count; i++)
                {
                    DataRow row = dtItemMenu.NewRow();
                    row[0] = lstItemMenu[i].OneItemMasterID;
                    row[1] = lstItemMenu[i].Name;
                    row[2] = lstItemMenu[i].Calorie;
                    row[3] = lstItemMenu[i].Protein;
                    row[4] = lstItemMenu[i].Fat;
                    row[5] = lstItemMenu[i].Sugar;
                    row[6] = lstItemMenu[i].Salt;
                    dtItemMenu.Rows.Add(row);
                }
            }

            //DataGridに表示する行数は35件なので、35件以下の場合、空行を追加
            if (dtItemMenu.Rows.Count > 35)
            {
                grdItemMenu.DataSource = dtItemMenu;
            }
            else
            {
                for (int i = dtItemMenu.Rows.Count; i < 35; i++)
                {
                    DataRow emptyrow = dtItemMenu.NewRow();
                    dtItemMenu.Rows.Add(emptyrow);
                }
                grdItemMenu.DataSource = dtItemMenu;
            }

            // colID and colMenuName resolve to the class constants. The names colCalorie through
            // colSalt are also local DataColumn variables in this method, so those lines qualify
            // them with SearchControlDL to reach the int constants.
            grdItemMenu.Cols[colID].Visible = false;
            grdItemMenu.Cols[colMenuName].Width = 149;
            grdItemMenu.Cols[SearchControlDL.colCalorie].Width = 110;
            grdItemMenu.Cols[SearchControlDL.colProtein].Width = 110;
            grdItemMenu.Cols[SearchControlDL.colFat].Width = 120;
            grdItemMenu.Cols[SearchControlDL.colSugar].Width = 120;
            grdItemMenu.Cols[SearchControlDL.colSalt].Width = 95;
        }
    }
}
