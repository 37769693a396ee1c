/*
 * Reorders dishes and their food rows across the meal planner's two grids, fills the unit dropdown
 * for the selected food, reloads the cooking-category combo without losing its choice, and
 * post-processes edits to menu names. MoveRows pairs menu-list row N with the Nth dish header row
 * in the food grid, a row whose number cell equals oneItemMenuNameStar. When Flag is 1 it moves a
 * whole dish block together with its menu row; for any other Flag it moves one food row within its
 * dish. Food-grid rows with a null or blank number cell mark where a dish's rows end, and both the
 * moves and the unit lookup skip such rows and header rows as non-food rows. grdMenuList_AfterEdit
 * either refuses to clear a name that still has a dish header or moves a new name up to the
 * topmost blank row above it, then refreshes both grids.
 */
using System;
using System.Collections;
using System.Data;
using System.Linq;
using System.Windows.Forms;

using NutritionService.Classes;
using NutritionService.Enums;
using NutritionService.Forms;


namespace NutritionControls.UserControls
{
    /// <summary>
    /// 献立作成の食事行UserControl
    /// </summary>
    public partial class FoodMenuPlannerMeal : UserControl
    {

        #region プライベート メソッド

        #region MoveRows（献立用食事行移動）

        /// <summary>
        /// 献立用食事行移動
        /// </summary>
        /// <param name="Flag"></param>
        /// <param name="moveNo"></param>
        private void MoveRows(int Flag, int moveNo)
        {
            // Maps the ordinal of each dish header (1, 2, 3, …) to its row index in grdFoodList,
            // so moveOne[grdMenuList.Row] is the header row of the dish selected in the menu grid;
            // e.g. headers at rows 1 and 4 give {1→1, 2→4}.
            SortedList moveOne = new SortedList();
            int sepIndex = 0;
            moveOne.Clear();
            int moveNoCount = 1;
            // Header rows are collected in grid order, so keys rise with row index and
            // moveOne[moveOne.Count] is the last dish's header.
            foreach (C1.Win.C1FlexGrid.Row foodrow in grdFoodList.Rows)
            {
                if (foodrow[grdNumber] != null && foodrow[grdNumber].ToString() == oneItemMenuNameStar)
                {
                    moveOne.Add(moveNoCount, foodrow.Index);
                    moveNoCount++;
                }
            }

            // Values 1–4 mean up one, down one, to top and to bottom; any other value returns at
            // once, before the ChangeMenu refresh at the end.
            switch (moveNo)
            {
                case 1://１つ上へ
                    if (Flag == 1) //献立
                    {
                        // Row 1 is already the top dish, so only rows below it with a non-blank
                        // name can move up.
                        if (grdMenuList.Row > 1 && grdMenuList.GetData(grdMenuList.Row, "Name") != null && (grdMenuList.GetData(grdMenuList.Row, "Name")).ToString().Trim() != "")
                        {
                            sepIndex = (grdMenuList.Row - 1);
                            int fromMoveRow = 0; int toMoveRow = 0; int getOldPos = 0;
                            // getOldPos stays 0 if the current menu row has no matching header;
                            // the block move below then needs the previous dish's header as well.
                            if (moveOne.Contains(grdMenuList.Row))
                            {
                                getOldPos = Convert.ToInt32(moveOne[grdMenuList.Row]);
                            }
                            if (moveOne.Contains(grdMenuList.Row - 1))
                            {
                                fromMoveRow = Convert.ToInt32(moveOne[grdMenuList.Row - 1]);
                                if (moveOne.Contains(grdMenuList.Row + 1))
                                {
                                    // With a following dish, the current block ends on the row
                                    // just before that dish's header.
                                    toMoveRow = (Convert.ToInt32(moveOne[grdMenuList.Row + 1]) - 1);
                                }
                                else //最終記事かつ、１品記事
                                {
                                    // For the last dish, the loop keeps overwriting toMoveRow, so
                                    // it ends on the last non-blank row from getOldPos onward.
                                    for (int i = getOldPos; i < grdFoodList.Rows.Count; i++)
                                    {
                                        if (grdFoodList.GetData(i, grdNumber) != null && grdFoodList.GetData(i, grdNumber).ToString().Trim() != "")
                                        {
                                            toMoveRow = i;
                                        }
                                    }
                                    // The increment extends the block one row past that last
                                    // non-blank row.
                                    toMoveRow++; ;
                                }
                                // Each row is moved onto the next slot starting at the previous
                                // header, pushing the previous dish down. E.g. previous header 5
                                // and current rows 8–10: row 8 goes to 5, row 9 to 6, row 10 to 7,
                                // so rows 5–7 hold the current dish and rows 8–10 the previous
                                // one.
                                for (int i = getOldPos; i <= toMoveRow; i++)
                                {
                                    grdFoodList.Rows[i].Move(fromMoveRow);
                                    fromMoveRow++;
                                }
                                // The menu row moves to sepIndex, one row up, so its position
                                // still matches the dish order in the food grid.
                                grdMenuList.Rows[grdMenuList.Row].Move(sepIndex);
                            }
                        }
                    }
                    else
                    {
                        // A food row moves up only within its dish: it must be a non-blank food
                        // row, and the row above must not be the dish header.
                        if (grdFoodList.GetData(grdFoodList.Row, grdNumber) != null
                           && grdFoodList.GetData(grdFoodList.Row, grdNumber).ToString().Trim() != ""
                           && grdFoodList.GetData(grdFoodList.Row, grdNumber).ToString() != oneItemMenuNameStar
                           && grdFoodList.GetData(grdFoodList.Row - 1, grdNumber).ToString() != oneItemMenuNameStar)
                        {
                            // Move(Index - 1) swaps the food with the food directly above it.
                            int moveTo = grdFoodList.Rows[grdFoodList.Row].Index;
                            grdFoodList.Rows[grdFoodList.Row].Move(moveTo - 1);
                        }
                    }
                    break;
                case 2://１つ下へ
                    if (Flag == 1) //献立
                    {
                        // Both the current and the next menu names must be non-blank, so the last
                        // dish, or a dish followed by an empty row, stays in place.
                        if (grdMenuList.GetData(grdMenuList.Row, "Name") != null
                           && grdMenuList.GetData(grdMenuList.Row + 1, "Name") != null
                           && grdMenuList.GetData(grdMenuList.Row, "Name").ToString().Trim() != ""
                           && grdMenuList.GetData(grdMenuList.Row + 1, "Name").ToString().Trim() != ""
                             && grdMenuList.Row >= 1)
                        {
                            // sepIndex is one row down, where the menu row will land.
                            sepIndex = grdMenuList.Row + 1;
                            int fromMoveRow = 0; int toMoveRow = 0; int getOldPos = 0;
                            if (moveOne.Contains(grdMenuList.Row))
                            {
                                getOldPos = Convert.ToInt32(moveOne[grdMenuList.Row]);
                            }
                            if (moveOne.Contains(grdMenuList.Row + 1))
                            {
                                fromMoveRow = Convert.ToInt32(moveOne[grdMenuList.Row + 1]);
                                // toMoveRow becomes the first null or blank row at or after the
                                // next dish's header, i.e. the row just past that dish's foods.
                                for (int i = fromMoveRow; i < grdFoodList.Rows.Count; i++)
                                {
                                    if (grdFoodList.GetData(i, grdNumber) == null)
                                    {
                                        toMoveRow = i;
                                        break;
                                    }
                                    else if (grdFoodList.GetData(i, grdNumber).ToString().Trim() == "")
                                    {
                                        toMoveRow = i;
                                        break;
                                    }
                                }
                                // The loop runs fromMoveRow − getOldPos times and always takes the
                                // row now at getOldPos, so the whole current dish is lifted past
                                // the next one. E.g. H1 at 5, foods 6–7, H2 at 8, food 9, blank
                                // rows 7 and 10: after three moves to 10 the order is H2, 9,
                                // blank, H1, 6, blank.
                                for (int i = getOldPos; i < fromMoveRow; i++)
                                {
                                    grdFoodList.Rows[getOldPos].Move(toMoveRow);
                                }
                                // The menu row follows its dish one row down.
                                grdMenuList.Rows[grdMenuList.Row].Move(sepIndex);
                            }
                        }
                    }
                    else
                    {
                        // The row below must also be a non-blank food row, so a food never moves
                        // into the blank area or into the next dish.
                        if (grdFoodList.GetData(grdFoodList.Row, grdNumber) != null
                          && grdFoodList.GetData(grdFoodList.Row + 1, grdNumber) != null
                          && grdFoodList.GetData(grdFoodList.Row + 1, grdNumber).ToString().Trim() != ""
                          && grdFoodList.GetData(grdFoodList.Row, grdNumber).ToString().Trim() != ""
                          && grdFoodList.GetData(grdFoodList.Row, grdNumber).ToString() != oneItemMenuNameStar
                          && grdFoodList.GetData(grdFoodList.Row + 1, grdNumber).ToString() != oneItemMenuNameStar)
                        {
                            int moveTo = grdFoodList.Rows[grdFoodList.Row].Index;
                            grdFoodList.Rows[grdFoodList.Row].Move(moveTo + 1);
                        }
                    }
                    break;
                case 3://最上仁移動
                    if (Flag == 1) //献立
                    {
                        if (grdMenuList.GetData(grdMenuList.Row, "Name") != null
                            && grdMenuList.GetData(grdMenuList.Row, "Name").ToString().Trim() != ""
                            && grdMenuList.Row > 1)
                        {
                            // The target for the dish block is the first data row, 1, in both
                            // grids.
                            sepIndex = 1;
                            int fromMoveRow = 0; int toMoveRow = 1; int getOldPos = 0;
                            if (moveOne.Contains(grdMenuList.Row))
                            {
                                getOldPos = Convert.ToInt32(moveOne[grdMenuList.Row]);
                                // The dish's last row is the row before the next header, or, for
                                // the last dish, the first null or blank row from its header
                                // onward.
                                if (moveOne.Contains(grdMenuList.Row + 1))
                                {
                                    fromMoveRow = (Convert.ToInt32(moveOne[grdMenuList.Row + 1]) - 1);
                                }
                                else
                                {
                                    for (int i = getOldPos; i < grdFoodList.Rows.Count; i++)
                                    {
                                        if (grdFoodList.GetData(i, grdNumber) == null)
                                        {
                                            fromMoveRow = i; break;
                                        }
                                        else if (grdFoodList.GetData(i, grdNumber).ToString().Trim() == "")
                                        {
                                            fromMoveRow = i; break;
                                        }
                                    }
                                }
                                // Rows getOldPos..fromMoveRow are moved in order onto rows 1, 2,
                                // …, so the block keeps its internal order and the earlier dishes
                                // shift down beneath it.
                                for (int i = getOldPos; i <= fromMoveRow; i++)
                                {
                                    grdFoodList.Rows[i].Move(toMoveRow);
                                    toMoveRow++;
                                }
                                // The menu row moves to row 1 to stay paired with the dish that is
                                // now first.
                                grdMenuList.Rows[grdMenuList.Row].Move(sepIndex);
                            }
                        }
                    }
                    else
                    {
                        // The null test runs before any ToString, so a null cell in the current
                        // row skips the move.
                        if (grdFoodList.GetData(grdFoodList.Row, grdNumber) != null
                          && grdFoodList.GetData(grdFoodList.Row, grdNumber).ToString() != oneItemMenuNameStar
                          && grdFoodList.GetData(grdFoodList.Row, grdNumber).ToString().Trim() != "")
                        {
                            int sepValue = 0;
                            // The upward scan finds the nearest dish header at or above the
                            // current food. Setting i to 1 makes the decrement end the loop after
                            // the first match.
                            for (int i = grdFoodList.Row; i >= 1; i--)
                            {
                                if (grdFoodList.GetData(i, grdNumber).ToString() == oneItemMenuNameStar)
                                {
                                    sepValue = i;
                                    i = 1;
                                }
                            }
                            // Moving to sepValue + 1 makes the food the first food of its dish.
                            grdFoodList.Rows[grdFoodList.Row].Move(sepValue + 1);
                        }
                    }
                    break;
                case 4://最下位置へ
                    if (Flag == 1) //献立
                    {
                        // sepIndex becomes the last menu row with a non-blank name, which is where
                        // the menu row will land.
                        sepIndex = grdMenuList.Rows[grdMenuList.Row].Index;
                        if (grdMenuList.Row >= 1)
                        {
                            for (int i = 1; i < grdMenuList.Rows.Count; i++)
                            {
                                if (grdMenuList.GetData(i, "Name") != null && grdMenuList.GetData(i, "Name").ToString().Trim() != "")
                                {
                                    sepIndex = grdMenuList.Rows[i].Index;
                                }
                            }
                            // sepValue will hold the first null or blank row after the last dish's
                            // header, i.e. the slot just past the last dish.
                            int sepValue = 0; int toMoveRow = 0; int getOldPos = 0;
                            if (moveOne.Contains(grdMenuList.Row))
                            {
                                getOldPos = Convert.ToInt32(moveOne[grdMenuList.Row]);
                                if (moveOne.Contains(grdMenuList.Row + 1))
                                {
                                    // As in the other block moves, the current block ends on the
                                    // row before the next header, or on the first null or blank
                                    // row for the last dish.
                                    toMoveRow = Convert.ToInt32(moveOne[grdMenuList.Row + 1]);
                                    toMoveRow = toMoveRow - 1;
                                }
                                else
                                {
                                    for (int i = getOldPos; i < grdFoodList.Rows.Count; i++)
                                    {
                                        if (grdFoodList.GetData(i, grdNumber) == null)
                                        {
                                            toMoveRow = i;
                                            break;
                                        }
                                        else if (grdFoodList.GetData(i, grdNumber).ToString().Trim() == "")
                                        {
                                            toMoveRow = i;
                                            break;
                                        }
                                    }
                                }
                                for (int i = Convert.ToInt32(moveOne[moveOne.Count]); i < grdFoodList.Rows.Count; i++)
                                {
                                    if (grdFoodList.GetData(i, grdNumber) == null)
                                    {
                                        sepValue = i;
                                        break;
                                    }
                                    else if (grdFoodList.GetData(i, grdNumber).ToString().Trim() == "")
                                    {
                                        sepValue = i;
                                        break;
                                    }
                                }
                                // The loop runs toMoveRow − getOldPos + 1 times, each time sending
                                // the row now at getOldPos to sepValue, so the block lands after
                                // the last dish in its original order. E.g. H1 at 1, food 2, blank
                                // 3, H2 at 4, food 5, blank 6: three moves to 6 give H2, 5, blank,
                                // H1, 2, blank.
                                for (int i = getOldPos; i <= toMoveRow; i++)
                                {
                                    grdFoodList.Rows[getOldPos].Move(sepValue);
                                }
                                // The menu row moves to the last named menu row, matching its
                                // dish's new place in the food grid.
                                grdMenuList.Rows[grdMenuList.Row].Move(sepIndex);
                            }
                        }
                    }
                    else
                    {
                        // The row below must be a non-blank food row, so a food that is already
                        // last in its dish is not moved.
                        if (grdFoodList.GetData(grdFoodList.Row, grdNumber) != null
                             && grdFoodList.GetData(grdFoodList.Row, grdNumber).ToString() != oneItemMenuNameStar
                             && grdFoodList.GetData(grdFoodList.Row + 1, grdNumber) != null
                             && grdFoodList.GetData(grdFoodList.Row, grdNumber).ToString().Trim() != ""
                             && grdFoodList.GetData(grdFoodList.Row + 1, grdNumber).ToString().Trim() != "")
                        {


                            int sepValue = 0;
                            // The scan looks for the first blank or dish header row after the
                            // current food. Moving to sepValue − 1 puts the food last within its dish.
                            for (int i = grdFoodList.Row; i < grdFoodList.Rows.Count; i++)
                            {
                                if (grdFoodList.GetData(i, grdNumber) == null)
                                {
                                    sepValue = i;
                                    break;
                                }
                                else if (grdFoodList.GetData(i, grdNumber).ToString().Trim() == "")
                                {
                                    sepValue = i;
                                    break;
                                }
                                else if (grdFoodList.GetData(i, grdNumber).ToString() == oneItemMenuNameStar)
                                {
                                    sepValue = i;
                                    break;
                                }
                            }
                            grdFoodList.Rows[grdFoodList.Row].Move(sepValue - 1);
                        }
                    }
                    break;
                default:
                    return;
            }
            // Only single food moves call ChangeMenu, with the currently selected menu row.
            if (Flag != 1)
            {
                ChangeMenu(grdMenuList.Row);
            }
        }

        #endregion

        #region 単位系リストの取得及び設定

        /// <summary>
        /// 単位系リストの取得及び設定
        /// </summary>
        private void SetQuantityDetails()
        {
            #region 食品エレメント情報取得

            string foodID = "-1";
            // Row 0 is excluded, so only data rows are looked up.
            if (grdFoodList.Row > 0)
            {
               
                // Only a food row gives a foodID; null, blank and dish-header rows keep "-1",
                // which skips the unit lookup further down.
                if (grdFoodList.GetData(grdFoodList.Row, grdNumber) != null &&
                    grdFoodList.GetData(grdFoodList.Row, grdNumber).ToString().Trim().Length > 0 &&
                    grdFoodList.GetData(grdFoodList.Row, grdNumber).ToString() != oneItemMenuNameStar)
                {
                    foodID = grdFoodList.GetData(grdFoodList.Row, grdNumber).ToString();
                }

                #region 献立名称行ではなく食品情報行である場合、明細行に

                // Tests the same three conditions as the foodID check, so isFoodInfoRow is true
                // exactly when foodID was set.
                bool isFoodInfoRow = true;
                if (grdFoodList.GetData(grdFoodList.Row, grdNumber) == null)
                {
                    isFoodInfoRow = false;
                }
                else if (grdFoodList.GetData(grdFoodList.Row, grdNumber).ToString().Trim().Length == 0)
                {
                    isFoodInfoRow = false;
                }
                else if (grdFoodList.GetData(grdFoodList.Row, grdNumber).ToString() == oneItemMenuNameStar)
                {
                    isFoodInfoRow = false;
                }

                #endregion

                if (isFoodInfoRow == true)//献立名称行ではなく、食品情報行である場合。
                {
                    // Only food rows are made editable here, so the quantity cells can be changed.
                    this.grdFoodList.Rows[this.grdFoodList.Row].AllowEditing = true;

                    #region 単位系リストの設定

                    //引数「食品エレメント情報の"Number”番号」をもとに、食品別標準単位から単位系リストを取得
                    if (foodID != "-1")
                    {
                        // The unit list starts with "|" and ends each entry with " |", so the
                        // ComboList is pipe-separated.
                        string retQty = "|";

                        // The result table is kept in the qtyVal field, not a local variable.
                        qtyVal = NutritionService.BLogic.FoodStandardUnitManager.GetList(foodID);
                        if (qtyVal.Rows.Count > 0)
                        {
                            foreach (DataRow row in qtyVal.Rows)
                            {
                                // A unit is added only when "|unit |" is not already in the list.
                                // E.g. units g, 個, g give "|g |個 |". The check trims the unit, but
                                // the appended text is not trimmed.
                                if (retQty.IndexOf("|" + row["PerUnit"].ToString().Trim() + " |") < 0)
                                {
                                    retQty = retQty + row["PerUnit"].ToString() + " |";
                                }
                            }

                            //単位系リストの表示先に設定
                            this.grdFoodList.Cols[grdstandardqty].ComboList = retQty;
                            // ComboList belongs to the whole column, so the list is rebuilt for
                            // each selected food, and the cell starts with the first returned
                            // unit.
                            this.grdFoodList.SetData(this.grdFoodList.Row, grdstandardqty, qtyVal.Rows[0]["PerUnit"].ToString());
                        }
                        else
                        {
                            #region //Stadardqty単位量列(単位系リスト)が空白であれば

                            // With no standard units, both quantity columns and their dropdown
                            // lists are cleared, so no list from a previous food remains.
                            this.grdFoodList.SetData(this.grdFoodList.Row, grdstandardqty, "");
                            this.grdFoodList.SetData(this.grdFoodList.Row, grdstandardqty1, "");

                            this.grdFoodList.Cols[grdstandardqty].ComboList = "";
                            this.grdFoodList.Cols[grdstandardqty1].ComboList = "";

                            #endregion
                        }
                    }

                    #endregion
                }
            }

            #endregion

        }

        #endregion


        #region LoadFoodKindList（料理分野リストの取得及び表示）

        /// <summary>
        /// 料理分野リストの取得及び表示
        /// </summary>
        /// <param name="pGroupCode">グループNo。</param>
        public void LoadFoodKindList(string pGroupCode)
        {

            // The current selection is saved first, because setting DataSource resets the combo's
            // selection.
            var cboSelValue = this.cboFoodKind.SelectedValue;

            #region 料理分野リストの取得及び表示

            // The list is reloaded from FoodKindMasterManager.GetList and bound with FoodKindID as
            // value and FoodKindName as the shown text.
            cboFoodKind.DataSource = NutritionService.BLogic.FoodKindMasterManager.GetList();
            cboFoodKind.ValueMember = "FoodKindID";
            cboFoodKind.DisplayMember = "FoodKindName";

            #endregion

            // The earlier selection is restored only if one existed, so a combo that had no
            // selection keeps whatever the new binding selects.
            if (cboSelValue != null)
            {
                cboFoodKind.SelectedValue = cboSelValue;
            }
        }
        #endregion

        #endregion

        #region イベントメソッド

        #region grdMenuList_AfterEdit（献立情報表グリッド編集後）

        /// <summary>
        /// 献立情報表グリッド編集後
        /// </summary>
        /// <param name="sender">イベントの送信者</param>
        /// <param name="e">イベントの応答</param>
        private void grdMenuList_AfterEdit(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
        {
            // Edits are processed only while wMenuEditFlag is true; the rejection branch below
            // sets it to false.
            if (this.wMenuEditFlag == false) { return; }

            // This check applies only when a name was cleared on a row that still has an ID; it
            // looks for a food-grid header with the same ID.
            if (Convert.ToString(grdMenuList[e.Row, "Name"]).Trim() == "" && grdMenuList[e.Row, "ID"] != null)
            {
                int moveID = NutritionService.Classes.NMService.ConvertToInt(grdMenuList[e.Row, "ID"].ToString());
                for (int i = 1; i < grdFoodList.Rows.Count; i++)
                {
                    // Here header rows are found by a trimmed "★" in the "Number" column, and IDs
                    // are compared after NMService.ConvertToInt.
                    if (grdFoodList.Rows[i]["Number"] != null && grdFoodList.Rows[i]["Number"].ToString().Trim() == "★")
                    {
                        int fromRow = 0;
                        if (grdFoodList.Rows[i]["ID"] != null)
                        {
                            fromRow = NutritionService.Classes.NMService.ConvertToInt(grdFoodList.Rows[i]["ID"].ToString());
                            if (moveID == fromRow)
                            {
                                NutritionService.Forms.DisplayMessage.ShowDialogMessage(0, "I2046", MessageType.Message);
                                // wMenuEditFlag is left false, so later AfterEdit events return at
                                // the top until the flag is set again elsewhere.
                                this.wMenuEditFlag = false;
                                // The cleared name is put back from the matching header's "Name",
                                // and the method returns before the status, renumbering and
                                // refresh steps.
                                grdMenuList[e.Row, "Name"] = grdFoodList.Rows[i]["Name"].ToString();
                                return;
                            }
                        }
                    }
                }
            }

            // Any non-null Status is reset to an empty string after an edit.
            if (grdMenuList.GetData(e.Row, "Status") != null)
            {
                grdMenuList.SetData(e.Row, "Status", "");
            }

            #region 献立名称の採番と採番個数の指定

            // moveRow stays e.Row when the edited name is blank, so a blank name is simply written
            // back in place.
            int moveRow = e.Row;
            string rewriteName = "";
            if (grdMenuList.GetData(e.Row, "name") != null && grdMenuList.GetData(e.Row, "name").ToString().Trim() != "")
            {
                rewriteName = grdMenuList.GetData(e.Row, "name").ToString();
                grdMenuList.SetData(e.Row, "name", "");
                // The upward scan does not stop at a filled row, so moveRow ends on the topmost
                // null or blank row above e.Row. E.g. rows 1 "A", 2 and 3 blank, edit on row 4 →
                // moveRow 2.
                for (int i = e.Row - 1; i >= 1; i--)
                {
                    if (grdMenuList.GetData(i, "name") == null)
                    {
                        moveRow = i;
                    }
                    else if (grdMenuList.GetData(i, "name").ToString().Trim().Length == 0)
                    {
                        moveRow = i;
                    }
                }
            }
            // Writing the name to moveRow after clearing e.Row keeps named menu rows packed at the
            // top without gaps.
            grdMenuList.SetData(moveRow, "name", rewriteName);
            // The selection follows the moved name, so grdMenuList.Row points to the row that now
            // holds it.
            grdMenuList.Row = moveRow;

            #endregion

            // The follow-up steps run in order: AfterEdit, then GridSetting on the food grid (mode
            // 1) and the menu grid (mode 2), then Change(true).
            AfterEdit();

            GridSetting(grdFoodList, 1);
            GridSetting(grdMenuList, 2);

            this.Change(true);
        }

        #endregion

        #endregion
    }
}
