/*
 * Switches the nutrition search form between its search modes and loads the combo boxes and result
 * grids that each mode uses. Each Init method hides every search panel but one, sets the main
 * panel's background colour and calls Fill methods defined elsewhere in the class. It then puts
 * the grid cursor on row 1, column 1 and returns true. Most combo fillers pass a fixed SELECT to
 * DBService.FillCombo and use the SelectW or selectW flag to choose between a plain control and
 * its W-prefixed twin; most of them fill only when the target is still empty. The two food-search
 * fillers turn FoodIngredientManager results into a DataTable padded to 24 rows and bind it to
 * grdFood or grdFoodW.
 */
namespace NutritionSearchForm
{
    using C1.Win.C1FlexGrid;
    using GrapeCity.Win.Input.Interop;
    using NutritionService.BLogic;
    using NutritionService.BObject;
    using NutritionService.Classes;
    using NutritionService.Enums;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;

    public partial class NutritionSearch : Form
    {
        /// <summary>
        /// Meal-menu mode. FillMealMenuGrid(true) runs before the size checks, so the 6-column,
        /// 26-row (0x1a) fallback applies only when the fill left the grid with no columns or no
        /// rows.
        /// </summary>
        private bool InitOneMealMenuSearch()
        {
            pnlFoodSearch.Visible = false;
            pnlFoodWSearch.Visible = false;
            pnlItemSearch.Visible = false;
            pnlItemWSearch.Visible = false;
            pnlDaySearch.Visible = false;
            pnlGroupSearch.Visible = false;
            pnlWeekMenuSearch.Visible = false;
            pnlMealSearch.Visible = true;
            SelectListBtn(false);
            pnlMain.BackColor = Color.FromArgb(226, 240, 225);
            this.FillFoodKindCombo();
            this.FillMealMenuGrid(true);
            if (this.grdMealMenu.Cols.Count == 0)
            {
                this.grdMealMenu.Cols.Count = 6;
            }
            if (this.grdMealMenu.Rows.Count == 0)
            {
                this.grdMealMenu.Rows.Count = 0x1a;
            }
            // Row 0 is the header row and takes the style registered under the exact name
            // "StyleMealSerach".
            this.grdMealMenu.Rows[0].Style = this.grdMealMenu.Styles["StyleMealSerach"];
            // Row 1 is the first row below the header, so the cursor starts on the first data
            // cell.
            this.grdMealMenu.Row = 1;
            this.grdMealMenu.Col = 1;
            return true;
        }

        /// <summary>
        /// Day-menu mode follows the same pattern as the meal mode, with its own food-kind combo
        /// and grid. Styling is handed to SetStyleDayMenu after the fallback sizing.
        /// </summary>
        private bool InitOneDayMenuSearch()
        {
            this.pnlFoodSearch.Visible = false;
            this.pnlFoodWSearch.Visible = false;
            this.pnlItemSearch.Visible = false;
            this.pnlItemWSearch.Visible = false;
            this.pnlMealSearch.Visible = false;
            this.pnlDaySearch.Visible = true;
            this.pnlGroupSearch.Visible = false;
            this.pnlWeekMenuSearch.Visible = false;
            SelectListBtn(false);
            this.pnlMain.BackColor = Color.FromArgb(226, 240, 225);
            this.FillFoodKindDayCombo();
            this.FillOneDayMenuGrid(true);
            if (this.grdDayMenu.Cols.Count == 0)
            {
                this.grdDayMenu.Rows.Count = 9;
            }
            if (this.grdDayMenu.Rows.Count == 0)
            {
                this.grdDayMenu.Rows.Count = 0x1a;
            }
            this.SetStyleDayMenu();
            this.grdDayMenu.Row = 1;
            this.grdDayMenu.Col = 1;
            return true;
        }

        /// <summary>
        /// Item mode is the only mode that uses PaleTurquoise and calls DBService.GetConnection
        /// before filling combos. The selectW flag decides whether grdItemMenu in pnlItemSearch or
        /// grdItemWMenu in pnlItemWSearch is shown and filled.
        /// </summary>
        private bool InitOneItemMenuSearch()
        {
            pnlFoodSearch.Visible = false;
            pnlFoodWSearch.Visible = false;
            pnlMealSearch.Visible = false;
            pnlDaySearch.Visible = false;
            pnlGroupSearch.Visible = false;
            pnlWeekMenuSearch.Visible = false;
            pnlMain.BackColor = Color.PaleTurquoise;
            DBService.GetConnection();
            // FillFoodKindItemCombo fills only cmbItemWFoodKind, yet it runs before the flag is
            // checked, so it runs in both branches.
            FillFoodKindItemCombo();
            if (!(this.selectW))
            {
                this.pnlItemSearch.Visible = true;
                this.pnlItemWSearch.Visible = false;
                this.SelectListBtn(false);
                this.FillItemCombos();
                // The column count is fixed at 9 before the fill, while the meal and day modes
                // only size their grids afterwards as a fallback.
                this.grdItemMenu.Cols.Count = 9;
                this.FillItemMenuGrid(true);
                this.grdItemMenu.Rows[0].Style = this.grdItemMenu.Styles["AlignCentreItem"];
                this.grdItemMenu.Row = 1;
                this.grdItemMenu.Col = 1;
            }
            else
            {
                this.pnlItemSearch.Visible = false;
                this.pnlItemWSearch.Visible = true;
                // This is the only Init path that passes true to SelectListBtn; every other mode
                // passes false.
                this.SelectListBtn(true);
                this.FillItemCombos();
                this.grdItemWMenu.Cols.Count = 9;
                this.FillItemWMenuGrid(true);
                this.grdItemWMenu.Rows[0].Style = this.grdItemMenu.Styles["AlignCentreItem"];
                this.grdItemWMenu.Row = 1;
                this.grdItemWMenu.Col = 1;
            }
            return true;
        }

        /// <summary>
        /// Group mode disables btnGroup, removes the fixed header row and then lays out the grid by
        /// column index. The indexers reach column 9, so FillfoodGroupGrid must leave at least ten
        /// columns.
        /// </summary>
        private bool InitFoodGroupSearch()
        {
            this.pnlFoodSearch.Visible = false;
            this.pnlFoodWSearch.Visible = false;
            this.pnlItemSearch.Visible = false;
            this.pnlItemWSearch.Visible = false;
            this.pnlMealSearch.Visible = false;
            this.pnlDaySearch.Visible = false;
            this.pnlGroupSearch.Visible = true;
            this.pnlWeekMenuSearch.Visible = false;
            SelectListBtn(false);
            this.pnlMain.BackColor = Color.FromArgb(0xc5, 0xec, 0x5d);
            this.btnGroup.Enabled = false;
            // With Rows.Fixed set to 0, row 0 holds data rather than acting as a header. This is
            // set before the fill so the grid is populated under that layout.
            this.grdFoodGroup.Rows.Fixed = 0;
            this.FillfoodGroupGrid();
            this.grdFoodGroup.Cols[0].Style = this.grdFoodGroup.Styles["SFGS1"];
            this.grdFoodGroup.Cols[0].Width = 150;
            // 0x7b is 123 and 0x4d (below) is 77.
            this.grdFoodGroup.Cols[1].Width = 0x7b;
            this.grdFoodGroup.Cols[2].Width = 240;
            this.grdFoodGroup.Cols[3].Width = 150;
            // Column 4 gets width 0 and is also hidden. Columns 8 and 9 are only hidden, so their
            // data stays in the grid without being shown.
            this.grdFoodGroup.Cols[4].Width = 0;
            this.grdFoodGroup.Cols[5].Width = 0x4d;
            this.grdFoodGroup.Cols[6].Width = 240;
            this.grdFoodGroup.Cols[7].Width = 100;
            this.grdFoodGroup.Cols[4].Visible = false;
            this.grdFoodGroup.Cols[8].Visible = false;
            this.grdFoodGroup.Cols[9].Visible = false;
            return true;
        }

        /// <summary>
        /// Week mode fills its grid first, then forces it to three columns before SetStyleWeekMenu
        /// applies the styling.
        /// </summary>
        private bool InitWeekMenuSearch()
        {
            this.pnlFoodSearch.Visible = false;
            this.pnlFoodWSearch.Visible = false;
            this.pnlItemSearch.Visible = false;
            this.pnlItemWSearch.Visible = false;
            this.pnlMealSearch.Visible = false;
            this.pnlDaySearch.Visible = false;
            this.pnlGroupSearch.Visible = false;
            this.pnlWeekMenuSearch.Visible = true;
            SelectListBtn(false);
            this.pnlMain.BackColor = Color.FromArgb(226, 240, 225);
            this.FillOneWeekMenuGrid(true);
            if (this.grdWeekGroupMenu.Cols.Count == 0)
            {
                this.grdWeekGroupMenu.Rows.Count = 9;
            }
            if (this.grdWeekGroupMenu.Rows.Count == 0)
            {
                this.grdWeekGroupMenu.Rows.Count = 0x1a;
            }
            // Cols.Count is set unconditionally, so any columns past the third that
            // FillOneWeekMenuGrid created are dropped.
            this.grdWeekGroupMenu.Cols.Count = 3;
            this.SetStyleWeekMenu();
            this.grdWeekGroupMenu.Row = 1;
            this.grdWeekGroupMenu.Col = 1;
            return true;
        }

        /// <summary>
        /// Inserts eight calorie-range labels at indices 1 through 8, but only while the chosen
        /// combo holds two items or fewer. Insert(1, …) needs at least one existing item. For
        /// example, with one item already at index 0 the labels land at 1..8, giving nine items.
        /// With two items, the original second item is pushed to index 9.
        /// </summary>
        private void FillItemComboCal()
        {
            if (!(this.SelectW))
            {
                if ((this.cmbItemCal.Items.Count <= 2))
                {
                    this.cmbItemCal.Items.Insert(1, "50カロリー以下");
                    this.cmbItemCal.Items.Insert(2, "51-100カロリー");
                    this.cmbItemCal.Items.Insert(3, "101-150カロリー");
                    this.cmbItemCal.Items.Insert(4, "151-200カロリー");
                    this.cmbItemCal.Items.Insert(5, "201-250カロリー");
                    this.cmbItemCal.Items.Insert(6, "251-300カロリー");
                    this.cmbItemCal.Items.Insert(7, "301-350カロリー");
                    this.cmbItemCal.Items.Insert(8, "350カロリー以上");
                }
            }
            else if ((this.cmbItemWCal.Items.Count <= 2))
            {
                this.cmbItemWCal.Items.Insert(1, "50カロリー以下");
                this.cmbItemWCal.Items.Insert(2, "51-100カロリー");
                this.cmbItemWCal.Items.Insert(3, "101-150カロリー");
                this.cmbItemWCal.Items.Insert(4, "151-200カロリー");
                this.cmbItemWCal.Items.Insert(5, "201-250カロリー");
                this.cmbItemWCal.Items.Insert(6, "251-300カロリー");
                this.cmbItemWCal.Items.Insert(7, "301-350カロリー");
                this.cmbItemWCal.Items.Insert(8, "350カロリー以上");
            }
        }

        /// <summary>
        /// Fills the major-division combo, ordered by Ranking, only when the chosen target is
        /// empty. Later calls therefore keep both the existing list and the current selection.
        /// </summary>
        private void FillItemComboMajorDiv()
        {
            string selectSQL = "SELECT MajorDivisionID,MajorDivisionName FROM MajorDivision  order by Ranking ";
            if (!(this.SelectW))
            {
                if ((this.cmbMajorDiv.Items.Count == 0))
                {
                    DBService.FillCombo(this.cmbMajorDiv, selectSQL);
                }
            }
            else if ((this.cmbItemWMajorDiv.Items.Count == 0))
            {
                DBService.FillCombo(this.cmbItemWMajorDiv, selectSQL);
            }
        }

        /// <summary>
        /// Unlike the other fillers, this one has no empty check: it reloads on every call so the
        /// list follows the current MajorID. It then selects the first entry. MajorID is placed
        /// into the WHERE clause as text through ToString().
        /// </summary>
        private void FillcmbMinorDiv()
        {
            string selectSQL = ("SELECT MinorDivisionID,MinorDivisionName FROM MinorDivision Where  MajorDivisionID = " + this.MajorID.ToString() + " order by Ranking ");
            if (!(this.SelectW))
            {
                DBService.FillCombo(this.cmbMinorDiv, selectSQL);
                this.cmbMinorDiv.SelectedIndex = 0;
            }
            else
            {
                DBService.FillCombo(this.cmbItemWMinorDiv, selectSQL);
                this.cmbItemWMinorDiv.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Always refills cmbFoodKind. It has no W twin and no empty check, so a repeat call
        /// reloads the list.
        /// </summary>
        private void FillcmbFoodKind()
        {
            string selectSQL = "Select FoodKindID,FoodKindName From FoodKindMaster ORDER BY FoodKindCode ";
            DBService.FillCombo(this.cmbFoodKind, selectSQL);
        }

        /// <summary>
        /// Companies are loaded in CompanyID order into whichever of cmbCompany or cmbItemWCompany
        /// the SelectW flag picks, only when that combo is empty.
        /// </summary>
        private void FillcmbCompany()
        {
            string selectSQL = "SELECT CompanyID,CompanyName FROM Company order by CompanyID";
            if (!(this.SelectW))
            {
                if ((this.cmbCompany.Items.Count == 0))
                {
                    DBService.FillCombo(this.cmbCompany, selectSQL);
                }
            }
            else if ((this.cmbItemWCompany.Items.Count == 0))
            {
                DBService.FillCombo(this.cmbItemWCompany, selectSQL);
            }
        }

        /// <summary>
        /// The season, kind, cook and material combos all read the ItemClassification table sorted
        /// by sortID. Only the ItemClassificationType value in the WHERE clause differs, so each
        /// combo lists one classification type.
        /// </summary>
        private void FillcmbSeason()
        {
            string selectSQL = "SELECT ItemClassificationID,ItemClassificationName FROM ItemClassification WHERE ItemClassificationType= 4 order by sortID";
            if (!(this.SelectW))
            {
                if ((this.cmbSeason.Items.Count == 0))
                {
                    DBService.FillCombo(this.cmbSeason, selectSQL);
                }
            }
            else if ((this.cmbItemWSeason.Items.Count == 0))
            {
                DBService.FillCombo(this.cmbItemWSeason, selectSQL);
            }
        }

        /// <summary>
        /// Same structure as the season filler, reading the type-1 classifications into cmbKind or
        /// cmbItemWKind.
        /// </summary>
        private void FillcmbKind()
        {
            string selectSQL = "SELECT ItemClassificationID,ItemClassificationName FROM ItemClassification WHERE ItemClassificationType= 1 order by sortID";
            if (!(this.SelectW))
            {
                if ((this.cmbKind.Items.Count == 0))
                {
                    DBService.FillCombo(this.cmbKind, selectSQL);
                }
            }
            else if ((this.cmbItemWKind.Items.Count == 0))
            {
                DBService.FillCombo(this.cmbItemWKind, selectSQL);
            }
        }

        /// <summary>
        /// Same structure again, reading the type-3 classifications into cmbCook or cmbItemWCook.
        /// </summary>
        private void FillcmbCook()
        {
            string selectSQL = "SELECT ItemClassificationID,ItemClassificationName FROM ItemClassification where ItemClassificationType= 3 order by sortID";
            if (!(this.SelectW))
            {
                if ((this.cmbCook.Items.Count == 0))
                {
                    DBService.FillCombo(this.cmbCook, selectSQL);
                }
            }
            else if ((this.cmbItemWCook.Items.Count == 0))
            {
                DBService.FillCombo(this.cmbItemWCook, selectSQL);
            }
        }

        /// <summary>
        /// Same structure again, reading the type-2 classifications into cmbMaterial or
        /// cmbItemWMaterial.
        /// </summary>
        private void FillcmbMaterial()
        {
            string selectSQL = "SELECT ItemClassificationID,ItemClassificationName FROM ItemClassification where ItemClassificationType= 2 order by sortID";
            if (!(this.SelectW))
            {
                if ((this.cmbMaterial.Items.Count == 0))
                {
                    DBService.FillCombo(this.cmbMaterial, selectSQL);
                }
            }
            else if ((this.cmbItemWMaterial.Items.Count == 0))
            {
                DBService.FillCombo(this.cmbItemWMaterial, selectSQL);
            }
        }

        /// <summary>
        /// Fills the food-group combo with groups whose ID is below 30, ordered by SortID. It tests
        /// the selectW field, while the neighbouring fillers test SelectW.
        /// </summary>
        private void FiilCombo()
        {
            string selectSQL;
            if (!(this.selectW))
            {
                if ((this.cmbFoodGroup.Items.Count == 0))
                {
                    selectSQL = "SELECT FoodGroupID,FoodGroupName FROM FoodGroup where FoodGroupID < 30  order by SortID";
                    DBService.FillCombo(this.cmbFoodGroup, selectSQL);
                }
            }
            else if ((this.cmbFoodWGroup.Items.Count == 0))
            {
                selectSQL = "SELECT FoodGroupID,FoodGroupName FROM FoodGroup where FoodGroupID < 30  order by SortID";
                DBService.FillCombo(this.cmbFoodWGroup, selectSQL);
            }
        }

        /// <summary>
        /// The three FoodKind fillers run the same query ordered by FoodKindCode against different
        /// combos. None checks for existing items, so each call replaces the list.
        /// </summary>
        public void FillFoodKindCombo()
        {
            string selectSQL = "Select FoodKindID,FoodKindName From FoodKindMaster  ORDER BY FoodKindCode ";
            DBService.FillCombo(this.cmbMealFoodKind, selectSQL);
        }

        public void FillFoodKindDayCombo()
        {
            string selectSQL = "Select FoodKindID,FoodKindName From FoodKindMaster  ORDER BY FoodKindCode ";
            DBService.FillCombo(this.cmbDayFoodKind, selectSQL);
        }

        public void FillFoodKindItemCombo()
        {
            string selectSQL = "Select FoodKindID,FoodKindName From FoodKindMaster  ORDER BY FoodKindCode ";
            DBService.FillCombo(this.cmbItemWFoodKind, selectSQL);
        }

        /// <summary>
        /// Reads the food-number, group and furigana criteria, queries matching ingredients and
        /// builds a seven-column DataTable. It pads the table to at least 24 rows, binds it to
        /// grdFood and sets column widths and visibility.
        /// </summary>
        private void FillSearchFoodGrid()
        {
            int foodGroupId;
            List<FoodIngredient> foodIngradientsList = new List<FoodIngredient>();
            // Apostrophes in the food number become backticks, so "A'1" is sent as "A`1".
            string foodNumber = this.txtFoodNumber.Text.Trim().Replace("'", "`");
            if (this.cmbFoodGroup.SelectedValue != null)
            {
                // SelectedValue is converted through its string form, so the combo's value member
                // must hold integer text. With no selection the group defaults to -1.
                foodGroupId = Convert.ToInt32(this.cmbFoodGroup.SelectedValue.ToString());
            }
            else
            {
                foodGroupId = -1;
            }
            string foodName = this.txtFurigana.Text.Trim();
            // With a blank number, a blank name and no group, no query runs. The empty list then
            // produces a grid of 24 blank rows.
            if (((foodNumber + foodName) == "") && (foodGroupId == -1))
            {
                foodIngradientsList = new List<FoodIngredient>();
            }
            else
            {
                foodIngradientsList = FoodIngredientManager.GetListDetail(foodNumber, foodGroupId, foodName);
            }
            DataTable dataTable = new DataTable();
            // These column names are the keys used below for both dataRow[...] and
            // grdFood.Cols[...], so renaming one means changing all three places. The caption set
            // last is the one the column keeps.
            DataColumn myDataColumnFoodID = new DataColumn("FoodID", System.Type.GetType("System.Int32"));
            myDataColumnFoodID.Caption = "FoodID";
            myDataColumnFoodID.Caption = "食品ID";
            dataTable.Columns.Add(myDataColumnFoodID);
            DataColumn myDataAllergy = new DataColumn("Allergy", System.Type.GetType("System.String"));
            myDataAllergy.Caption = "Allergy";
            myDataAllergy.Caption = " ";
            dataTable.Columns.Add(myDataAllergy);
            DataColumn myDataColumnFoodNumber = new DataColumn("FoodNumber", System.Type.GetType("System.String"));
            myDataColumnFoodNumber.Caption = "FoodNumber";
            myDataColumnFoodNumber.Caption = "食品番号";
            dataTable.Columns.Add(myDataColumnFoodNumber);
            DataColumn myDataColumnFoodName = new DataColumn("FoodName", System.Type.GetType("System.String"));
            myDataColumnFoodName.Caption = "FoodName";
            myDataColumnFoodName.Caption = "食品名";
            dataTable.Columns.Add(myDataColumnFoodName);
            DataColumn myDataColumnIngradientName = new DataColumn("IngradientName", System.Type.GetType("System.String"));
            myDataColumnIngradientName.Caption = "IngredientName";
            myDataColumnIngradientName.Caption = "成分表名";
            dataTable.Columns.Add(myDataColumnIngradientName);
            DataColumn myDataColumnFoodGroupID = new DataColumn("FoodGroupID", System.Type.GetType("System.Int32"));
            myDataColumnFoodGroupID.Caption = "FoodGroupID";
            myDataColumnFoodGroupID.Caption = "食品群ID";
            dataTable.Columns.Add(myDataColumnFoodGroupID);
            DataColumn myDataColumnFoodGroupName = new DataColumn("FoodGroupName", System.Type.GetType("System.String"));
            myDataColumnFoodGroupName.Caption = "FoodGroupName";
            myDataColumnFoodGroupName.Caption = "食品群名";
            dataTable.Columns.Add(myDataColumnFoodGroupName);
            // A null result skips the loop and leaves only the padding rows.
            if (foodIngradientsList != null)
            {
                // i is a form-level field rather than a local variable. After the loop it holds
                // the number of rows added, and other methods sharing it will see that value.
                this.i = 0;
                while (this.i < foodIngradientsList.Count)
                {
                    DataRow dataRow = dataTable.NewRow();
                    dataRow["FoodID"] = foodIngradientsList[this.i].FoodID;
                    // Any Allergy value above zero marks the row with a dot. Zero or a negative
                    // value leaves the cell empty.
                    if (foodIngradientsList[this.i].Allergy > 0)
                    {
                        dataRow["Allergy"] = "●";
                    }
                    else
                    {
                        dataRow["Allergy"] = "";
                    }
                    dataRow["FoodNumber"] = foodIngradientsList[this.i].FoodNumber;
                    dataRow["FoodName"] = foodIngradientsList[this.i].FoodName;
                    dataRow["IngradientName"] = foodIngradientsList[this.i].IngradientName;
                    dataRow["FoodGroupID"] = foodIngradientsList[this.i].FoodGroupID;
                    // Reads the name through the FoodGroup navigation property, so each returned
                    // item must have FoodGroup populated.
                    dataRow["FoodGroupName"] = foodIngradientsList[this.i].FoodGroup.FoodGroupName;
                    dataTable.Rows.Add(dataRow);
                    this.i++;
                }
            }
            if (dataTable.Rows.Count > 0x18)
            {
                this.grdFood.DataSource = dataTable;
            }
            // Pads the table with blank rows up to 0x18 (24). For example, 5 results add 19 empty
            // rows (j runs from 5 to 23), while 30 results add none. The padding rows hold DBNull
            // in every column.
            this.j = dataTable.Rows.Count;
            while (this.j < 0x18)
            {
                DataRow dataRowrow = dataTable.NewRow();
                dataTable.Rows.Add(dataRowrow);
                this.j++;
            }
            // Binding creates grid columns named after the DataTable columns, which is why the
            // Cols["..."] lookups below work only after this line.
            this.grdFood.DataSource = dataTable;
            this.grdFood.Cols["FoodID"].Width = 90;
            // The option flag array is indexed by the integer value of OptionType.AllergySearch.
            // When it is set, the allergy column is 0x17 (23) wide; otherwise it is zero-width and
            // hidden.
            if (OptionService.blOption[Convert.ToInt32(OptionType.AllergySearch)])
            {
                this.grdFood.Cols["Allergy"].Width = 0x17;
            }
            else
            {
                this.grdFood.Cols["Allergy"].Width = 0;
                this.grdFood.Cols["Allergy"].Visible = false;
            }
            this.grdFood.Cols["FoodNumber"].Width = 0x5f;
            this.grdFood.Cols["FoodName"].Width = 210;
            this.grdFood.Cols["IngradientName"].Width = 210;
            this.grdFood.Cols["FoodGroupID"].Width = 100;
            this.grdFood.Cols["FoodGroupName"].Width = 200;
            // FoodID and FoodGroupID stay in the bound data for later lookups but are hidden, so
            // the widths given to them above never show.
            this.grdFood.Cols["FoodID"].Visible = false;
            this.grdFood.Cols["FoodGroupID"].Visible = false;
        }

        /// <summary>
        /// Works like FillSearchFoodGrid but reads txtFoodWNumber, cmbFoodWGroup and
        /// txtFoodWFurigana and binds grdFoodW. Only the FoodNumber and FoodName widths differ.
        /// </summary>
        private void FillSearchFoodWGrid()
        {
            int foodGroupId;
            List<FoodIngredient> foodIngradientsList = new List<FoodIngredient>();
            string foodNumber = this.txtFoodWNumber.Text.Trim().Replace("'", "`");
            if (this.cmbFoodWGroup.SelectedValue != null)
            {
                foodGroupId = Convert.ToInt32(this.cmbFoodWGroup.SelectedValue.ToString());
            }
            else
            {
                foodGroupId = -1;
            }
            string foodName = this.txtFoodWFurigana.Text.Trim();
            // As in the plain variant, blank criteria skip the query and produce 24 empty rows.
            if (((foodNumber + foodName) == "") && (foodGroupId == -1))
            {
                foodIngradientsList = new List<FoodIngredient>();
            }
            else
            {
                foodIngradientsList = FoodIngredientManager.GetListDetail(foodNumber, foodGroupId, foodName);
            }
            DataTable dataTable = new DataTable();
            DataColumn myDataColumnFoodID = new DataColumn("FoodID", System.Type.GetType("System.Int32"));
            myDataColumnFoodID.Caption = "FoodID";
            myDataColumnFoodID.Caption = "食品ID";
            dataTable.Columns.Add(myDataColumnFoodID);
            DataColumn myDataAllergy = new DataColumn("Allergy", System.Type.GetType("System.String"));
            myDataAllergy.Caption = "Allergy";
            myDataAllergy.Caption = " ";
            dataTable.Columns.Add(myDataAllergy);
            DataColumn myDataColumnFoodNumber = new DataColumn("FoodNumber", System.Type.GetType("System.String"));
            myDataColumnFoodNumber.Caption = "FoodNumber";
            myDataColumnFoodNumber.Caption = "食品番号";
            dataTable.Columns.Add(myDataColumnFoodNumber);
            DataColumn myDataColumnFoodName = new DataColumn("FoodName", System.Type.GetType("System.String"));
            myDataColumnFoodName.Caption = "FoodName";
            myDataColumnFoodName.Caption = "食品名";
            dataTable.Columns.Add(myDataColumnFoodName);
            DataColumn myDataColumnIngradientName = new DataColumn("IngradientName", System.Type.GetType("System.String"));
            myDataColumnIngradientName.Caption = "IngredientName";
            myDataColumnIngradientName.Caption = "成分表名";
            dataTable.Columns.Add(myDataColumnIngradientName);
            DataColumn myDataColumnFoodGroupID = new DataColumn("FoodGroupID", System.Type.GetType("System.Int32"));
            myDataColumnFoodGroupID.Caption = "FoodGroupID";
            myDataColumnFoodGroupID.Caption = "食品群ID";
            dataTable.Columns.Add(myDataColumnFoodGroupID);
            DataColumn myDataColumnFoodGroupName = new DataColumn("FoodGroupName", System.Type.GetType("System.String"));
            myDataColumnFoodGroupName.Caption = "FoodGroupName";
            myDataColumnFoodGroupName.Caption = "食品群名";
            dataTable.Columns.Add(myDataColumnFoodGroupName);
            if (foodIngradientsList != null)
            {
                // Shares the same form-level counter i with FillSearchFoodGrid, so the two methods
                // overwrite each other's final count.
                this.i = 0;
                while (this.i < foodIngradientsList.Count)
                {
                    DataRow dataRow = dataTable.NewRow();
                    dataRow["FoodID"] = foodIngradientsList[this.i].FoodID;
                    if (foodIngradientsList[this.i].Allergy > 0)
                    {
                        dataRow["Allergy"] = "●";
                    }
                    else
                    {
                        dataRow["Allergy"] = "";
                    }
                    dataRow["FoodNumber"] = foodIngradientsList[this.i].FoodNumber;
                    dataRow["FoodName"] = foodIngradientsList[this.i].FoodName;
                    dataRow["IngradientName"] = foodIngradientsList[this.i].IngradientName;
                    dataRow["FoodGroupID"] = foodIngradientsList[this.i].FoodGroupID;
                    dataRow["FoodGroupName"] = foodIngradientsList[this.i].FoodGroup.FoodGroupName;
                    dataTable.Rows.Add(dataRow);
                    this.i++;
                }
            }
            if (dataTable.Rows.Count > 0x18)
            {
                this.grdFoodW.DataSource = dataTable;
            }
            // Pads to 24 rows with the shared field j, the same way as the plain variant.
            this.j = dataTable.Rows.Count;
            while (this.j < 0x18)
            {
                DataRow dataRowrow = dataTable.NewRow();
                dataTable.Rows.Add(dataRowrow);
                this.j++;
            }
            this.grdFoodW.DataSource = dataTable;
            this.grdFoodW.Cols["FoodID"].Width = 90;
            // The same allergy option controls this grid, so one setting shows or hides the
            // allergy mark in both food grids.
            if (OptionService.blOption[Convert.ToInt32(OptionType.AllergySearch)])
            {
                this.grdFoodW.Cols["Allergy"].Width = 0x17;
            }
            else
            {
                this.grdFoodW.Cols["Allergy"].Width = 0;
                this.grdFoodW.Cols["Allergy"].Visible = false;
            }
            // FoodNumber is 0x41 (65) wide here against 0x5f (95) in grdFood, and FoodName is 200
            // against 210.
            this.grdFoodW.Cols["FoodNumber"].Width = 0x41;
            this.grdFoodW.Cols["FoodName"].Width = 200;
            this.grdFoodW.Cols["IngradientName"].Width = 210;
            this.grdFoodW.Cols["FoodGroupID"].Width = 100;
            this.grdFoodW.Cols["FoodGroupName"].Width = 200;
            // Both ID columns are hidden just as in grdFood, keeping the visible layout of the two
            // grids aligned.
            this.grdFoodW.Cols["FoodID"].Visible = false;
            this.grdFoodW.Cols["FoodGroupID"].Visible = false;
        }
    }
}
