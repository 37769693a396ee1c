/*
 * Keeps a food-list grid and a nutrient-total grid in step as the user edits quantities, standard
 * units, bracket markers and group names. The two rate properties store their value, pass it to
 * FoodMenuPlannerItemService, and then replay the after-edit handler on row 1, column 5 with a
 * null event argument and wEditFlag forced on, so the totals are rebuilt as if a quantity had just
 * been edited. The handler first normalises the edited cell. For bracket edits it reshapes the
 * markers and returns. Otherwise it rebuilds the nutrient sums from the grid's DataTable, fixes up
 * the group and quantity cells, and raises GridAfterEdit. Runs that pass the flag check and take
 * neither bracket return end by resetting column widths and calling calculateSum.
 */
using System;
using System.Data;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using GrapeCity.Win.Editors;
using NutritionControls.UserControlClasses;
using NutritionService.BLogic;
using NutritionService.BObject;
using NutritionService.Classes;

namespace NutritionControls.UserControls
{
    public partial class FoodMenuPlannerItem : UserControl
    {
        /// <summary>
        /// Setting the rate refreshes the grids only when isLoad is set and the grid's current row
        /// is above the header row; otherwise the value is just stored in the field.
        /// </summary>
        public int ScrapageRate
        {
            get { return scrapageRate; }
            set
            {
                scrapageRate = value;
                if (grdFoodList.Row > 0 && isLoad)
                {
                    // The service gets the new value before the handler is replayed, so the replay
                    // runs with it already in place.
                    FoodMenuPlannerItemService.ScrapageRate = value;

                    // Column 5 is the column the handler treats as a quantity edit, so row 1's
                    // quantity cell is normalised. The null event argument skips the standard-unit
                    // lookup. The grid's current cell stays at row 1, column 5 afterwards.
                    grdFoodList.Row = 1;
                    grdFoodList.Col = 5;
                    // wEditFlag is forced on so the handler's guard does not stop the replay, then
                    // restored so the caller's edit state is unchanged.
                    bool savedEditFlag = wEditFlag;
                    wEditFlag = true;
                    grdFoodList_AfterEdit(null, null);
                    wEditFlag = savedEditFlag;
                }
            }
        }

        /// <summary>
        /// Same refresh steps as ScrapageRate, applied to the weight change rate and its service
        /// property.
        /// </summary>
        public int WeightChangeRate
        {
            get { return weightChangeRate; }
            set
            {
                weightChangeRate = value;
                if (grdFoodList.Row > 0 && isLoad)
                {
                    FoodMenuPlannerItemService.WeightChangeRate = value;

                    grdFoodList.Row = 1;
                    grdFoodList.Col = 5;
                    bool savedEditFlag = wEditFlag;
                    wEditFlag = true;
                    grdFoodList_AfterEdit(null, null);
                    wEditFlag = savedEditFlag;
                }
            }
        }

        /// <summary>
        /// Runs after a cell edit in the food list, or when a rate setter replays it with null
        /// arguments. It normalises the edited cell and either reshapes the bracket markers and
        /// returns, or rebuilds the nutrient totals and fixes up the current row's group, bracket
        /// and quantity cells.
        /// </summary>
        private void grdFoodList_AfterEdit(object sender, RowColEventArgs e)
        {

            // With wEditFlag off the whole handler is skipped, including the column-width reset
            // and calculateSum at the end.
            if (!wEditFlag) return;

            // 使用量の丸め・標準単位の表示
            if (this.grdFoodList.Cols[this.grdFoodList.Col].Name == "QuantityConsumed")
            {
                object consumed = this.grdFoodList.GetData(this.grdFoodList.Row, "QuantityConsumed");
                if (consumed != null && consumed.ToString().Trim().Length > 0)
                {
                    string rawValue = consumed.ToString().Trim();
                    // A non-blank quantity is rewritten through NMService.RoundValues, so every
                    // later step in this handler reads the rounded text.
                    this.grdFoodList.SetData(this.grdFoodList.Row, "QuantityConsumed", NMService.RoundValues(rawValue));
                }

                // The standard-unit cells are refreshed only for real grid edits, where e is
                // non-null, and only while NMService.isSunitDsp is on.
                if (e != null && NMService.isSunitDsp)
                {
                    // Looks up a standard unit from the row's food number and rounded quantity.
                    // When nothing matches, both display cells are blanked so they keep no earlier
                    // value.
                    FoodStandardUnit unit = FoodStandardUnitManager.GetItem(
                        this.grdFoodList.GetData(this.grdFoodList.Row, "FoodNumber").ToString(),
                        NMService.ConvertToDouble(this.grdFoodList.GetData(this.grdFoodList.Row, "QuantityConsumed").ToString()));
                    if (unit == null)
                    {
                        this.grdFoodList.SetData(this.grdFoodList.Row, "StandardQty", "");
                        this.grdFoodList.SetData(this.grdFoodList.Row, "StandardUnit", "");
                    }
                    else
                    {
                        this.grdFoodList.SetData(this.grdFoodList.Row, "StandardQty", unit.PerUnit);
                        this.grdFoodList.SetData(this.grdFoodList.Row, "StandardUnit", unit.DisplayUnit);
                    }
                }
            }

            if (this.grdFoodList.Cols[this.grdFoodList.Col].Name == "StandardQty" || this.grdFoodList.Cols[this.grdFoodList.Col].Name == "StandardUnit")
            {
                // Editing the standard quantity or unit runs both close-up routines, and the
                // checks below then continue as for any other column.
                PerUnitCloseUp();
                PerQuantityCloseUp();
            }

            // The bracket logic below reads the row at e.Row - 1, which for row 1 would be the
            // header row, so a bracket edit on row 1 stops here without any recompute.
            if (this.grdFoodList.Row == 1 && this.grdFoodList.Cols[this.grdFoodList.Col].Name == "Parenthesis")
            {
                return;
            }

            // 括弧の編集
            if (this.grdFoodList.Cols[this.grdFoodList.Col].Name == "Parenthesis")
            {
                if (this.grdFoodList.GetData(e.Row - 1, "FoodNumber") != null)
                {
                    // The edited row stays editable only while the row above it has a food number.
                    this.grdFoodList.Rows[e.Row].AllowEditing = true;
                }
                else
                {
                    this.grdFoodList.Rows[e.Row].AllowEditing = false;
                }

                // lastRow starts at the edited row and is moved to the row just before the next
                // start marker further down, if one exists.
                int lastRow = this.grdFoodList.Row;
                // Walks upward from the row above the edited one to row 2 and stops at the first
                // start marker. A row passed on the way gets the continuation marker when its
                // bracket cell is null, or when it has a food number. For example, editing row 6
                // with a start marker at row 3 marks rows 5 and 4 when their bracket cells are
                // empty.
                for (int x = this.grdFoodList.Row - 1; x > 1; x--)
                {
                    object parenthesis = this.grdFoodList.GetData(x, "Parenthesis");
                    if (parenthesis != null)
                    {
                        if (parenthesis.ToString() == paranthesisStart)
                        {
                            break;
                        }
                        if (this.grdFoodList.GetData(x, "FoodNumber") != null)
                        {
                            this.grdFoodList.SetData(x, "Parenthesis", paranthesisCont);
                        }
                    }
                    else
                    {
                        this.grdFoodList.SetData(x, "Parenthesis", paranthesisCont);
                    }
                }

                // Looks downward for the next start marker. With the edit at row 6 and a start
                // marker at row 9, lastRow becomes 8.
                for (int y = this.grdFoodList.Row + 1; y < this.grdFoodList.Rows.Count; y++)
                {
                    object parenthesis = this.grdFoodList.GetData(y, "Parenthesis");
                    if (parenthesis != null && parenthesis.ToString() == paranthesisStart)
                    {
                        lastRow = y - 1;
                        break;
                    }
                }

                // When the edited row now holds the end marker and the row below holds a
                // continuation or end marker, the markers below are blanked until the next start
                // marker is reached.
                if (this.grdFoodList.GetData(this.grdFoodList.Row, "Parenthesis") != null
                    && this.grdFoodList.GetData(this.grdFoodList.Row, "Parenthesis").ToString() == paranthesisEnd
                    && this.grdFoodList.GetData(this.grdFoodList.Row + 1, "Parenthesis") != null)
                {
                    string nextParenthesis = this.grdFoodList.GetData(this.grdFoodList.Row + 1, "Parenthesis").ToString();
                    if (nextParenthesis == paranthesisCont || nextParenthesis == paranthesisEnd)
                    {
                        for (int r = this.grdFoodList.Row + 1; r < this.grdFoodList.Rows.Count; r++)
                        {
                            object parenthesis = this.grdFoodList.GetData(r, "Parenthesis");
                            if (parenthesis != null)
                            {
                                string text = parenthesis.ToString();
                                if (text != "" && text == paranthesisEnd || text == paranthesisCont)
                                {
                                    this.grdFoodList.SetData(r, "Parenthesis", "");
                                }
                                else if (text == paranthesisStart)
                                {
                                    break;
                                }
                            }
                        }
                    }
                }

                // Every row from lastRow down to just below the edited row is blanked, so in the
                // example above rows 8 and 7 lose their markers. The handler then returns without
                // rebuilding the totals.
                for (int r = lastRow; r > this.grdFoodList.Row; r--)
                {
                    this.grdFoodList.SetData(r, "Parenthesis", "");
                }
                return;
            }

            // 食品再集計

            // グリッドからデータテーブルを取得
            DataTable dtSource = (DataTable)this.grdFoodList.DataSource;

            // A null data source skips the whole rebuild and goes straight to the width reset and
            // calculateSum.
            if (dtSource != null)
            {
                // 栄養価合計_取得
                FoodMenuPlannerItemService.FoodId = foodId;
                // The service's FoodId is taken from the control's foodId before GetSum totals the
                // QuantityConsumed column for the current row.
                this.grdFoodNutrient.DataSource = FoodMenuPlannerItemService.GetSum(dtSource, "QuantityConsumed",this.grdFoodList.Row);

                // Item and Sum get 63% and 38% of the nutrient grid's width with integer division,
                // so a width of 300 gives 189 and 114.
                int w = this.grdFoodNutrient.Width;
                this.grdFoodNutrient.Cols["Item"].Width = w * 63 / 100;
                this.grdFoodNutrient.Cols["Sum"].Width = w * 38 / 100;
 
                // 重量・熱量・塩分合計取得
                GetTotalSum();

                // 栄養価合計行の幅を調整
                AdjustRowWidth();

                // グループ名の編集
                if (this.grdFoodList.Col == 10)
                {
                    // After an edit in column 10, a row may start a group only if both it and the
                    // row below have a non-blank food number. The last row never can, because it
                    // has no row below.
                    bool canGroup = true;
                    object foodNumber = this.grdFoodList.GetData(this.grdFoodList.Row, "FoodNumber");
                    if (foodNumber == null)
                    {
                        canGroup = false;
                    }
                    else if (foodNumber.ToString().Trim().Length == 0)
                    {
                        canGroup = false;
                    }
                    object nextFoodNumber = this.grdFoodList.Row + 1 < this.grdFoodList.Rows.Count
                        ? this.grdFoodList.GetData(this.grdFoodList.Row + 1, "FoodNumber")
                        : null;
                    if (nextFoodNumber == null)
                    {
                        canGroup = false;
                    }
                    else if (nextFoodNumber.ToString().Trim().Length == 0)
                    {
                        canGroup = false;
                    }

                    // A row that can't group loses its group name and quantity. A row that can
                    // keeps its quantity, and a blank quantity is set to 0.
                    if (!canGroup)
                    {
                        this.grdFoodList.SetData(this.grdFoodList.Row, "GroupName", DBNull.Value);
                        this.grdFoodList.SetData(this.grdFoodList.Row, "QuantityConsumed", DBNull.Value);
                    }
                    else if (this.grdFoodList.GetData(this.grdFoodList.Row, "QuantityConsumed") == null)
                    {
                        this.grdFoodList.SetData(this.grdFoodList.Row, "QuantityConsumed", 0);
                    }
                    else if (this.grdFoodList.GetData(this.grdFoodList.Row, "QuantityConsumed").ToString().Trim().Length == 0)
                    {
                        this.grdFoodList.SetData(this.grdFoodList.Row, "QuantityConsumed", 0);
                    }

                    // A non-blank group name puts the start marker on this row. If the row below
                    // has no marker it also gets the end marker. Otherwise this row is passed to
                    // CleanParanthesis.
                    if (this.grdFoodList[this.grdFoodList.Row, "GroupName"].ToString().Trim().Length > 0)
                    {
                        this.grdFoodList[this.grdFoodList.Row, "Parenthesis"] = paranthesisStart;
                        if (this.grdFoodList[this.grdFoodList.Row + 1, "Parenthesis"] == null
                            || this.grdFoodList[this.grdFoodList.Row + 1, "Parenthesis"].ToString().Trim().Length == 0)
                        {
                            this.grdFoodList[this.grdFoodList.Row + 1, "Parenthesis"] = paranthesisEnd;
                        }
                    }
                    else
                    {
                        CleanParanthesis(this.grdFoodList.Row);
                    }
                }

                // 使用量の初期化
                if (this.grdFoodList.Col == 5)
                {
                    // After an edit in column 5, a row with a food number gets 0 in place of a
                    // blank quantity, and a row without one gets DBNull.
                    bool hasFood = true;
                    object foodNumber = this.grdFoodList.GetData(this.grdFoodList.Row, "FoodNumber");
                    if (foodNumber == null)
                    {
                        hasFood = false;
                    }
                    else if (foodNumber.ToString().Trim().Length == 0)
                    {
                        hasFood = false;
                    }

                    if (hasFood)
                    {
                        if (this.grdFoodList.GetData(this.grdFoodList.Row, "QuantityConsumed") == null)
                        {
                            this.grdFoodList.SetData(this.grdFoodList.Row, "QuantityConsumed", 0);
                        }
                        else if (this.grdFoodList.GetData(this.grdFoodList.Row, "QuantityConsumed").ToString().Trim().Length == 0)
                        {
                            this.grdFoodList.SetData(this.grdFoodList.Row, "QuantityConsumed", 0);
                        }
                    }
                    else
                    {
                        this.grdFoodList.SetData(this.grdFoodList.Row, "QuantityConsumed", DBNull.Value);
                    }
                }

                DispOrder();

                // 使用量の表示形式
                if (this.grdFoodList.GetData(this.grdFoodList.Row, "QuantityConsumed") != null)
                {
                    // The quantity text has its 'g' replaced with a space, is trimmed, and is
                    // parsed. A value of 1,000,000 or more is replaced by the text 999999.99, so
                    // 1200000 g is written back as 999999.99.
                    string quantity = this.grdFoodList.GetData(this.grdFoodList.Row, "QuantityConsumed").ToString();
                    double amount = 0d;
                    if (quantity.Trim().Length > 0)
                    {
                        quantity = quantity.Replace('g', ' ').Trim();
                        amount = Convert.ToDouble(quantity.Trim());
                    }
                    if (amount >= 1e+06)
                    {
                        quantity = "999999.99";
                    }

                    if (quantity.Trim().Length > 0)
                    {
                        if (quantity.IndexOf('g') == -1)
                        {
                            this.grdFoodList.SetData(this.grdFoodList.Row, "QuantityConsumed", quantity);
                        }
                    }
                    else
                    {
                        // An empty quantity becomes "0 g" on a row that has a food number and an
                        // empty string on a row without one.
                        bool noFood = false;
                        object foodNumber = this.grdFoodList.GetData(this.grdFoodList.Row, "FoodNumber");
                        if (foodNumber == null)
                        {
                            noFood = true;
                        }
                        else if (foodNumber.ToString().Trim().Length == 0)
                        {
                            noFood = true;
                        }

                        if (!noFood)
                        {
                            this.grdFoodList.SetData(this.grdFoodList.Row, "QuantityConsumed", "0 g");
                        }
                        else
                        {
                            this.grdFoodList.SetData(this.grdFoodList.Row, "QuantityConsumed", "");
                        }
                    }
                }
                else
                {
                    // A null quantity cell follows the same rule: "0 g" when the row has a food
                    // number, otherwise an empty string.
                    bool noFood = false;
                    object foodNumber = this.grdFoodList.GetData(this.grdFoodList.Row, "FoodNumber");
                    if (foodNumber == null)
                    {
                        noFood = true;
                    }
                    else if (foodNumber.ToString().Trim().Length == 0)
                    {
                        noFood = true;
                    }

                    if (!noFood)
                    {
                        this.grdFoodList.SetData(this.grdFoodList.Row, "QuantityConsumed", "0 g");
                    }
                    else
                    {
                        this.grdFoodList.SetData(this.grdFoodList.Row, "QuantityConsumed", "");
                    }
                }

                // The quantity column is given the right-aligned style again after each rebuild.
                this.grdFoodList.Cols["QuantityConsumed"].Style = this.grdFoodList.Styles["AlignRight"];

                // 上の行にグループ名がなければ括弧を消去
                bool hasGroup = false;
                // Scans from the current row up to row 1 for any non-blank group name. If none is
                // found, the current row's bracket cell is cleared, since no group above it could
                // own that bracket.
                for (int r = this.grdFoodList.Row; r >= 1; r--)
                {
                    object groupName = this.grdFoodList.GetData(r, "GroupName");
                    if (groupName != null && groupName.ToString().Trim().Length > 0)
                    {
                        hasGroup = true;
                        break;
                    }
                }
                if (!hasGroup)
                {
                    this.grdFoodList.SetData(this.grdFoodList.Row, "Parenthesis", "");
                }

                // When the edited cell is non-empty, the service's FoodId moves to that row's
                // FoodId if one is set. For a row with a food name, GetSum is run again so the
                // nutrient grid follows that row. The 63/38 split is then applied again.
                object cell = this.grdFoodList.Rows[this.grdFoodList.Row][this.grdFoodList.Col];
                if (cell != null && cell.ToString().Length > 0)
                {
                    if (this.grdFoodList[this.grdFoodList.Row, "FoodId"].ToString().Trim().Length > 0)
                    {
                        FoodMenuPlannerItemService.FoodId = Convert.ToInt32(this.grdFoodList[this.grdFoodList.Row, "FoodId"].ToString());
                    }

                    object foodName = this.grdFoodList.GetData(this.grdFoodList.Row, "FoodName");
                    if (foodName != null && foodName.ToString().Trim().Length > 0)
                    {
                        this.grdFoodNutrient.DataSource = FoodMenuPlannerItemService.GetSum((DataTable)this.grdFoodList.DataSource, "QuantityConsumed", this.grdFoodList.Row);
                    }

                    w = this.grdFoodNutrient.Width;
                    this.grdFoodNutrient.Cols["Item"].Width = w * 63 / 100;
                    this.grdFoodNutrient.Cols["Sum"].Width = w * 38 / 100;

                    // 栄養価合計行の幅を調整
                    AdjustRowWidth();
                }

                // 食品一覧変更後処理
                if (GridAfterEdit != null)
                {
                    // Subscribers to GridAfterEdit receive the food list grid once all of the
                    // row's cell fix-ups are done.
                    GridAfterEdit(this.grdFoodList);
                }
            }

            // Also reached when the grid has no data source, so widths and sums are refreshed even
            // without a rebuild.
            SetGridColumnWidth();
            calculateSum();
        }
    }
}
