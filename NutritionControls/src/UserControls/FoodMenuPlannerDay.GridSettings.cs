/*
 * Sets up the four C1FlexGrid grids of the one-day menu planner and holds helpers that work on the
 * day's menu data. The layout methods size columns as percentages of each grid's current Width,
 * hide bookkeeping columns, and set alignment and styles, so they give useful widths only after
 * the grids have their final size. SetParanthesis and IsGroupNameExist look at rows around the
 * selected row of grdFoodList, where rows whose FoodNumber is the star marker start a named menu
 * block. ItemMaterialMasterDay reads the four meal tables of ds together with noOfPersons,
 * scrapageRate and weightChangeRate, and builds one material list scaled per person and by a yield
 * factor.
 */
using C1.Win.C1FlexGrid;
using NutritionControls.UserControlClasses;
using NutritionService.BLogic;
using NutritionService.BObject;
using NutritionService.Classes;
using NutritionService.Properties;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace NutritionControls.UserControls
{
    /// <summary>
    /// 一日の献立表
    /// </summary>
    public partial class FoodMenuPlannerDay : UserControl
    {
        /// <summary>
        /// Sets up grdFoodList. Columns 0–2 and 10–15 (and 16 when present) are zero-width and
        /// hidden, and columns 3–9 share the width. With 30 rows or fewer the visible percentages
        /// are 10+34+15+12+10+5+14 = 100. Integer division truncates, so a 333-pixel grid gives
        /// column 3 a width of 33. Green background marks the menu-name rows.
        /// </summary>
        private void GridFoodListSettings()
        {
            int tbl_width = 0;
            tbl_width = this.grdFoodList.Width;
            this.grdFoodList.Cols[0].Width = 0;
            this.grdFoodList.Cols[1].Width = 0;
            this.grdFoodList.Cols[2].Width = 0;
            this.grdFoodList.Cols[3].Width = tbl_width * 10 / 100;
            this.grdFoodList.Cols[4].Width = tbl_width * 34 / 100;
            this.grdFoodList.Cols[5].Width = tbl_width * 15 / 100;
            this.grdFoodList.Cols[5].DataType = typeof(double);
            this.grdFoodList.Cols[6].Width = tbl_width * 12 / 100;
            this.grdFoodList.Cols[7].Width = tbl_width * 10 / 100;
            this.grdFoodList.Cols[8].Width = tbl_width * 5 / 100;
            // Rows.Count includes the header row. Above 30 rows, column 9 shrinks from 14% to 10%,
            // so the visible columns total 96% and leave room for the scrollbar. It also uses the
            // FoodStyleScroll header style.
            if (this.grdFoodList.Rows.Count > 30)
            {
                this.grdFoodList.Cols[9].Width = tbl_width * 10 / 100;
                this.grdFoodList.Cols[9].StyleFixed = this.grdFoodList.Styles["FoodStyleScroll"];
            }
            else
            {
                this.grdFoodList.Cols[9].Width = tbl_width * 14 / 100;
                this.grdFoodList.Cols[9].StyleFixed = this.grdFoodList.Styles["FoodStyle"];
            }
            this.grdFoodList.Cols[10].Width = 0;
            this.grdFoodList.Cols[11].Width = 0;
            this.grdFoodList.Cols[12].Width = 0;
            this.grdFoodList.Cols[13].Width = 0;
            this.grdFoodList.Cols[14].Width = 0;
            this.grdFoodList.Cols[15].Width = 0;
            this.grdFoodList.Cols[3].TextAlignFixed = TextAlignEnum.CenterCenter;
            this.grdFoodList.Cols[4].TextAlignFixed = TextAlignEnum.CenterCenter;
            this.grdFoodList.Cols[5].TextAlignFixed = TextAlignEnum.CenterCenter;
            this.grdFoodList.Cols[6].TextAlignFixed = TextAlignEnum.CenterCenter;
            this.grdFoodList.Cols[7].TextAlignFixed = TextAlignEnum.CenterCenter;
            this.grdFoodList.Cols[8].TextAlignFixed = TextAlignEnum.CenterCenter;
            this.grdFoodList.Cols[9].TextAlignFixed = TextAlignEnum.CenterCenter;
            this.grdFoodList.Cols[0].Visible = false;
            this.grdFoodList.Cols[1].Visible = false;
            this.grdFoodList.Cols[2].Visible = false;
            this.grdFoodList.Cols[10].Visible = false;
            this.grdFoodList.Cols[11].Visible = false;
            this.grdFoodList.Cols[12].Visible = false;
            this.grdFoodList.Cols[13].Visible = false;
            this.grdFoodList.Cols[14].Visible = false;
            this.grdFoodList.Cols[15].Visible = false;
            // Column 16 is touched only when it exists, so a table with just 16 columns does not
            // index past the end.
            if (this.grdFoodList.Cols.Count > 16)
            {
                this.grdFoodList.Cols[16].Width = 0;
                this.grdFoodList.Cols[16].Visible = false;
            }
            this.grdFoodList.Cols[5].TextAlign = TextAlignEnum.RightCenter;
            this.grdFoodList.Cols[3].AllowEditing = false;
            this.grdFoodList.Cols[4].AllowEditing = false;

            // Spill merging is on and row 0 may merge. The same caption is written into the header
            // cells of columns 6 and 7 so they read as one heading.
            this.grdFoodList.AllowMerging = AllowMergingEnum.Spill;
            this.grdFoodList.Rows[0].AllowMerging = true;
            CellRange Range = this.grdFoodList.GetCellRange(0, 6, 0, 7);
            Range.Data = "目安量";

            this.grdFoodList.Styles.Add("RowStyle").BackColor = Color.FromArgb(0, 255, 0);
            this.grdFoodList.Styles.Add("RowSelStyle").BackColor = Color.FromArgb(255, 128, 128);
            // Convert.ToString turns a null cell into an empty string, so blank FoodNumber cells
            // are skipped rather than throwing.
            for (int i = 0; i < this.grdFoodList.Rows.Count; i++)
            {
                if (Convert.ToString(this.grdFoodList[i, "FoodNumber"]) == FoodMenuPlannerDayService.ITEM_MENU_NAME_STAR)
                {
                    this.grdFoodList.Rows[i].Style = this.grdFoodList.Styles["RowStyle"];
                }
            }
        }
        /// <summary>
        /// Sets up grdFoodNutrient as a plain table with no fixed rows or columns. Even columns 0,
        /// 2, 4, 6 and 8 are centered label cells with the LightGoldenrodYellow ItemStyle. Each odd
        /// column after them holds a right-aligned value.
        /// </summary>
        private void GridMaterialSettings()
        {
            this.grdFoodNutrient.Styles.Add("ItemStyle").BackColor = Color.LightGoldenrodYellow;
            int tbl_width = this.grdFoodNutrient.Width;
            this.grdFoodNutrient.Rows.Fixed = 0;
            this.grdFoodNutrient.Cols.Fixed = 0;

            this.grdFoodNutrient.Cols[0].Width = tbl_width * 12 / 100;
            this.grdFoodNutrient.Cols[0].TextAlign = TextAlignEnum.CenterCenter;
            this.grdFoodNutrient.Cols[0].Style = this.grdFoodNutrient.Styles["ItemStyle"];

            this.grdFoodNutrient.Cols[1].Width = tbl_width * 10 / 100;

            this.grdFoodNutrient.Cols[2].Width = tbl_width * 13 / 100;
            this.grdFoodNutrient.Cols[2].TextAlign = TextAlignEnum.CenterCenter;
            this.grdFoodNutrient.Cols[2].Style = this.grdFoodNutrient.Styles["ItemStyle"];

            this.grdFoodNutrient.Cols[3].Width = tbl_width * 10 / 100;
            this.grdFoodNutrient.Cols[4].Width = tbl_width * 8 / 100;
            this.grdFoodNutrient.Cols[4].TextAlign = TextAlignEnum.CenterCenter;
            this.grdFoodNutrient.Cols[4].Style = this.grdFoodNutrient.Styles["ItemStyle"];
            this.grdFoodNutrient.Cols[5].Width = tbl_width * 10 / 100;

            this.grdFoodNutrient.Cols[6].Width = tbl_width * 11 / 100;
            this.grdFoodNutrient.Cols[6].TextAlign = TextAlignEnum.CenterCenter;
            this.grdFoodNutrient.Cols[6].Style = this.grdFoodNutrient.Styles["ItemStyle"];
            this.grdFoodNutrient.Cols[7].Width = tbl_width * 10 / 100;
            this.grdFoodNutrient.Cols[8].Width = tbl_width * 7 / 100;
            this.grdFoodNutrient.Cols[8].TextAlign = TextAlignEnum.CenterCenter;
            this.grdFoodNutrient.Cols[8].Style = this.grdFoodNutrient.Styles["ItemStyle"];
            this.grdFoodNutrient.Cols[9].Width = tbl_width * 10 / 100;

            //TEXT ALIGN
            this.grdFoodNutrient.Cols[1].TextAlign = TextAlignEnum.RightCenter;
            this.grdFoodNutrient.Cols[2].TextAlign = TextAlignEnum.CenterCenter;
            this.grdFoodNutrient.Cols[3].TextAlign = TextAlignEnum.RightCenter;
            this.grdFoodNutrient.Cols[4].TextAlign = TextAlignEnum.CenterCenter;
            this.grdFoodNutrient.Cols[5].TextAlign = TextAlignEnum.RightCenter;

            this.grdFoodNutrient.Cols[6].TextAlign = TextAlignEnum.CenterCenter;
            this.grdFoodNutrient.Cols[7].TextAlign = TextAlignEnum.RightCenter;
            this.grdFoodNutrient.Cols[8].TextAlign = TextAlignEnum.CenterCenter;
            this.grdFoodNutrient.Cols[9].TextAlign = TextAlignEnum.RightCenter;

        }

        /// <summary>
        /// Sets up grdMealNutrient with one fixed header row and six columns at 16/16/20/16/16/16
        /// percent, 100% in all. Column 0 is centered as a label, and columns 1–5 are right-aligned
        /// numbers.
        /// </summary>
        private void GridNutrientSettings()
        {
            int tbl_width = this.grdMealNutrient.Width;
            this.grdMealNutrient.Rows.Fixed = 1;
            this.grdMealNutrient.Cols.Fixed = 0;

            this.grdMealNutrient.Cols[0].Width = tbl_width * 16 / 100;
            this.grdMealNutrient.Cols[1].Width = tbl_width * 16 / 100;
            this.grdMealNutrient.Cols[2].Width = tbl_width * 20 / 100;
            this.grdMealNutrient.Cols[3].Width = tbl_width * 16 / 100;
            this.grdMealNutrient.Cols[4].Width = tbl_width * 16 / 100;
            this.grdMealNutrient.Cols[5].Width = tbl_width * 16 / 100;

            //HEADER
            this.grdMealNutrient.Cols[0].TextAlignFixed = TextAlignEnum.CenterCenter;
            this.grdMealNutrient.Cols[1].TextAlignFixed = TextAlignEnum.CenterCenter;
            this.grdMealNutrient.Cols[2].TextAlignFixed = TextAlignEnum.CenterCenter;
            this.grdMealNutrient.Cols[3].TextAlignFixed = TextAlignEnum.CenterCenter;
            this.grdMealNutrient.Cols[4].TextAlignFixed = TextAlignEnum.CenterCenter;
            this.grdMealNutrient.Cols[5].TextAlignFixed = TextAlignEnum.CenterCenter;

            //TEXT ALIGN
            this.grdMealNutrient.Cols[0].TextAlign = TextAlignEnum.CenterCenter;
            this.grdMealNutrient.Cols[1].TextAlign = TextAlignEnum.RightCenter;
            this.grdMealNutrient.Cols[2].TextAlign = TextAlignEnum.RightCenter;
            this.grdMealNutrient.Cols[3].TextAlign = TextAlignEnum.RightCenter;
            this.grdMealNutrient.Cols[4].TextAlign = TextAlignEnum.RightCenter;
            this.grdMealNutrient.Cols[5].TextAlign = TextAlignEnum.RightCenter;

            // Sets every row to 15 pixels, the header row included. Rows added after this call are
            // not covered.
            foreach (Row r in this.grdMealNutrient.Rows)
            {
                r.Height = 15;
            }
        }

        /// <summary>
        /// Sets up grdItemNutrient with one fixed header row and five equal 20% columns with
        /// centered headers. Alignment of the data cells is left at the grid default.
        /// </summary>
        private void GridItemNutrientSettings()
        {
            int tbl_width = this.grdItemNutrient.Width;
            this.grdItemNutrient.Rows.Fixed = 1;
            this.grdItemNutrient.Cols.Fixed = 0;

            this.grdItemNutrient.Cols[0].Width = tbl_width * 20 / 100;
            this.grdItemNutrient.Cols[1].Width = tbl_width * 20 / 100;
            this.grdItemNutrient.Cols[2].Width = tbl_width * 20 / 100;
            this.grdItemNutrient.Cols[3].Width = tbl_width * 20 / 100;
            this.grdItemNutrient.Cols[4].Width = tbl_width * 20 / 100;

            //HEADER
            this.grdItemNutrient.Cols[0].TextAlignFixed = TextAlignEnum.CenterCenter;
            this.grdItemNutrient.Cols[1].TextAlignFixed = TextAlignEnum.CenterCenter;
            this.grdItemNutrient.Cols[2].TextAlignFixed = TextAlignEnum.CenterCenter;
            this.grdItemNutrient.Cols[3].TextAlignFixed = TextAlignEnum.CenterCenter;
            this.grdItemNutrient.Cols[4].TextAlignFixed = TextAlignEnum.CenterCenter;
        }
        /// <summary>
        /// Scans from the row after the selection up to, but not including, the last row. For each
        /// row whose Parenthesis cell is blank or holds paranthesisCont, it sets the combo list to
        /// paranthesisEnd. ComboList belongs to the whole column, so the change affects every row,
        /// not just the row that matched. If the selected row is one of the last two rows, the loop
        /// never runs.
        /// </summary>
        private void SetParanthesis()
        {
            for (int i = this.grdFoodList.Row + 1; i < this.grdFoodList.Rows.Count - 1; i++)
            {
                if (this.grdFoodList[i, "Parenthesis"] == null || this.grdFoodList[i, "Parenthesis"].ToString().Trim().Length == 0)
                {
                    this.grdFoodList.Cols["Parenthesis"].ComboList = FoodMenuPlannerItem.paranthesisEnd;
                }
                else if (this.grdFoodList[i, "Parenthesis"].ToString() == FoodMenuPlannerItem.paranthesisCont)
                {
                    this.grdFoodList.Cols["Parenthesis"].ComboList = FoodMenuPlannerItem.paranthesisEnd;
                }
            }
        }
        /// <summary>
        /// Finds the nearest star row at or above the selected row, stopping at row 1; index_star
        /// stays 1 if none is found. It then reports whether any row from that star row up to the
        /// row before the selection has a non-blank GroupName. Example: a star at row 4 with row 7
        /// selected checks rows 4, 5 and 6. If the selected row is itself a star row, the range is
        /// empty and the result is false.
        /// </summary>
        private bool IsGroupNameExist()
        {
            int index_star = 1;
            int rowsCount = this.grdFoodList.Rows.Count;
            for (int i = this.grdFoodList.Row; i >= 1; i--)
            {
                if (this.grdFoodList.GetData(i, "FoodNumber") != null && this.grdFoodList.GetData(i, "FoodNumber").ToString() == FoodMenuPlannerDayService.ITEM_MENU_NAME_STAR)
                {
                    index_star = i;
                    break;
                }
            }

            for (int i = this.grdFoodList.Row; i <= this.grdFoodList.Rows.Count - 1; i++)
            {
                if (this.grdFoodList.GetData(i, "FoodNumber") != null && this.grdFoodList.GetData(i, "FoodNumber").ToString() == FoodMenuPlannerDayService.ITEM_MENU_NAME_STAR)
                {
                    break;
                }
            }
            bool isGroupNameExist = false;
            for (int i = index_star; i < this.grdFoodList.Row; i++)
            {
                if (this.grdFoodList[i, "GroupName"] != null && this.grdFoodList[i, "GroupName"].ToString().Trim().Length > 0)
                {
                    isGroupNameExist = true;
                    break;
                }
            }
            return isGroupNameExist;
        }
        /// <summary>
        /// Builds the day's material list from ds.Tables[1] through [4], with each table tagged
        /// breakfast, lunch, dinner or snack. Every food row becomes an item labelled with the meal
        /// tag and the name of the latest star row above it. Its quantity is divided by noOfPersons
        /// and multiplied by the CalcService.RetuCalc factor for that food. Example: 300 consumed
        /// with 3 persons gives 100, and a factor of 1.1 makes it 110. Foods with no scrappage data
        /// are left out.
        /// </summary>
        private List<OneItemMenuMeterialMaster> ItemMaterialMasterDay()
        {
            string starItemName = "";
            string ParentDataItem = "";
            List<OneItemMenuMeterialMaster> allItems = new List<OneItemMenuMeterialMaster>();
            for (int t = 1; t <= 4; t++)
            {
                switch (t)
                {
                    case 1:
                        ParentDataItem = "[朝食]";
                        break;
                    case 2:
                        ParentDataItem = "[昼食]";
                        break;
                    case 3:
                        ParentDataItem = "[夕食]";
                        break;
                    case 4:
                        ParentDataItem = "[間食]";
                        break;
                    default:
                        break;
                }

                // ds.Tables[0] is not read here; the meal tables start at index 1.
                DataTable tbl = ds.Tables[t];
                // Reset for each meal so a menu name from one meal is not carried over to the
                // next.
                starItemName = "";

                List<double> fH = new List<double>();
                List<double> bT = new List<double>();
                List<double> altItem = new List<double>();
                List<string> foodId = new List<string>();
                List<OneItemMenuMeterialMaster> menuMaterials = new List<OneItemMenuMeterialMaster>();
                for (int i = 0; i < tbl.Rows.Count; i++)
                {
                    if (Convert.ToString(tbl.Rows[i]["FoodNumber"]) == FoodMenuPlannerDayService.ITEM_MENU_NAME_STAR)
                    {
                        starItemName = Convert.ToString(tbl.Rows[i]["FoodName"]);
                    }
                    // Star rows only supply the label for the rows below them, and blank rows are
                    // skipped. Only real food rows add entries, each at the same index in foodId,
                    // menuMaterials and altItem.
                    if (Convert.ToString(tbl.Rows[i]["FoodNumber"]) != "" && Convert.ToString(tbl.Rows[i]["FoodNumber"]) != FoodMenuPlannerDayService.ITEM_MENU_NAME_STAR)
                    {
                        foodId.Add(tbl.Rows[i]["FoodNumber"].ToString());
                        OneItemMenuMeterialMaster item = new OneItemMenuMeterialMaster();
                        item.FoodNumber = Convert.ToString(tbl.Rows[i]["FoodNumber"]);
                        item.IngredientName = ParentDataItem + " " + starItemName;
                        menuMaterials.Add(item);
                        double qtyConsumed = 0;
                        if (tbl.Rows[i]["QuantityConsumed"].ToString().Length > 0)
                        {
                            qtyConsumed = Convert.ToDouble(tbl.Rows[i]["QuantityConsumed"]);
                        }
                        // Only counts above 1 divide, so 0, 1 or a fraction leave the quantity
                        // unchanged and avoid division by zero.
                        if (noOfPersons > 1.0)
                        {
                            altItem.Add(qtyConsumed / noOfPersons);
                        }
                        else
                        {
                            altItem.Add(qtyConsumed);
                        }
                    }
                }
                List<string> materialYtypes = new List<string>();
                if (foodId.Count > 0)
                {
                    #region

                    FoodIngredientManager.GetFoodId(foodId);
                    // GetScrappageRate fills fH, bT and materialYtypes by reference. The loop
                    // below reads them at the same index i, so element i of each list refers to
                    // the food id in materialYtypes[i].
                    FoodIngredientManager.GetScrappageRate(ref fH, ref bT, ref materialYtypes, foodId);
                    // j follows foodId, and menuMaterials and altItem were appended in the same
                    // order, so the same index reaches the matching item and quantity.
                    int j = 0;
                    foreach (string sid in foodId)
                    {
                        double retuCalc = 0.0;
                        // The first matching scrappage entry wins because of the break. If a food
                        // id appears twice in foodId, each copy uses that same entry.
                        for (int i = 0; i < materialYtypes.Count; i++)
                        {
                            if (materialYtypes[i] == sid)
                            {
                                retuCalc = CalcService.RetuCalc(this.scrapageRate, this.weightChangeRate, fH[i], bT[i]);
                                altItem[j] = altItem[j] * retuCalc;
                                menuMaterials[j].QuantityConsumed = altItem[j];
                                allItems.Add(menuMaterials[j]);
                                break;
                            }
                        }
                        // j advances whether or not a match was found, so a food with no scrappage
                        // data is dropped without shifting later items out of line.
                        j++;
                    }

                    #endregion
                }
            }
            return allItems;
        }
    }
}
