/*
 * Keeps the food grid (grdFoodList) in step with the menu grid (grdMenuList). A dish appears in
 * the food grid as a header row, marked by oneItemMenuNameStar in the number column, followed by
 * its ingredient rows. Headers are matched to menu rows by order, so the Nth header belongs to
 * menu row N. AfterEdit runs on the edited menu row and either adds a header (filled out by
 * AddFoodForItem) or rewrites the matching header. GrdItemMasterAddRow places one selected food
 * near the current food row, then moves the menu grid to the dish owning that row and calls
 * ChangeMenu.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using NutritionService;
using NutritionService.BLogic;
using NutritionService.BObject;
using NutritionService.Classes;
using NutritionService.Enums;
using NutritionService.Forms;

namespace NutritionControls.UserControls
{
    public partial class FoodMenuPlannerMeal : UserControl
    {
        #region  データ再表示・更新処理

        /// <summary>
        ///  献立コース情報（文字）変更
        /// </summary>

        private void AfterEdit()
        {

            GridSetting(grdFoodList, 1);
            string existingName = "";
            if (grdMenuList.GetData(grdMenuList.Row, "Name") != null)
            {
                existingName = grdMenuList.GetData(grdMenuList.Row, "Name").ToString();
                // The Trim check guards Substring(0, 1), which would throw on an empty string; a
                // leading ◆ is dropped so the food grid stores the bare name.
                if (existingName.Trim().Length > 0 && existingName.Substring(0, 1) == "◆")
                {
                    existingName = existingName.Substring(1);
                }
            }

            string oneItemMenuId = "";
            string oneItemMenuDateId = "";
            if (grdMenuList.GetData(grdMenuList.Row, "MenuDataId") != null)
            {
                oneItemMenuDateId = grdMenuList.GetData(grdMenuList.Row, "MenuDataId").ToString();
            }
            if (grdMenuList.GetData(grdMenuList.Row, "ID") != null)
            {
                oneItemMenuId = grdMenuList.GetData(grdMenuList.Row, "ID").ToString();
            }
            else
            {
                // A menu row without an ID gets a temporary negative ID from its row index (row 3
                // gets -3), and the same value is later written to its header row.
                grdMenuList.SetData(grdMenuList.Row, "ID", grdMenuList.Row * -1);
                oneItemMenuId = (grdMenuList.Row * -1).ToString();
            }



            // regCoudne counts header rows already in the food grid and coundne counts menu rows
            // with a non-blank name; fewer headers than names means the edited row is a new dish
            // needing a header, otherwise an existing header is renamed.
            int regCoudne = 0; int coundne = 0;
            #region <<カウント数作成>>


            foreach (Row row in grdFoodList.Rows)
            {
                if (row[grdNumber] != null && row[grdNumber].ToString() == oneItemMenuNameStar)
                {
                    regCoudne++;
                }
            }

            // Starts at 1 so row 0 of the menu grid is not counted.
            for (int i = 1; i < grdMenuList.Rows.Count; i++)
            {
                if (grdMenuList.GetData(i, "name") != null && grdMenuList.GetData(i, "name").ToString().Trim() != "")
                {
                    coundne++;
                }
            }
            #endregion

            if (regCoudne < coundne)
            {
                #region <<Add String in Food List>>

                // With no header yet, the first dish goes into row 1 and its ingredients follow
                // from row 2.
                if (regCoudne == 0 && existingName.Trim().Length > 0)
                {
                    grdFoodList.SetData(1, "MenuDataId", oneItemMenuDateId);
                    grdFoodList.SetData(1, "ID", oneItemMenuId);
                    grdFoodList.SetData(1, grdNumber, oneItemMenuNameStar);
                    if (existingName.Substring(0, 1) == "◆")
                    {
                        grdFoodList.SetData(1, grdName, existingName.Substring(1));
                    }
                    else
                    {
                        grdFoodList.SetData(1, grdName, existingName);
                    }
                    // ItemRowStyle sets the header row apart from the ingredient rows written
                    // after it.
                    grdFoodList.Rows[1].Style = grdFoodList.Styles["ItemRowStyle"];
                    AddFoodForItem(1);
                }
                else
                {
                    // orders maps 1, 2, ... to each header's row index in grid order, so
                    // orders[counter - 1] is the last header's row; with no headers that lookup is
                    // null, Convert.ToInt32 gives 0 and the scan starts at row 0.
                    SortedList orders = new SortedList();
                    int counter = 1;
                    int insertrow = 0;
                    foreach (Row row in grdFoodList.Rows)
                    {
                        if (row[grdNumber] != null && row[grdNumber].ToString() == oneItemMenuNameStar)
                        {
                            orders.Add(counter, row.Index);
                            counter = counter + 1;
                        }
                    }


                    // Finds the first row after the last header with a blank number and puts the
                    // new header one row below it, keeping the blank row as a gap; e.g. header at
                    // 5, ingredients 6 to 8, blank 9, new header at 10. A blank last row gets a
                    // row inserted first so i + 1 exists.
                    for (int i = Convert.ToInt32(orders[counter - 1]); i < grdFoodList.Rows.Count; i++)
                    {
                        if (grdFoodList.GetData(i, grdNumber) == null || grdFoodList.GetData(i, grdNumber).ToString().Trim().Length == 0)
                        {
                            if (i == grdFoodList.Rows.Count - 1)
                            {
                                grdFoodList.Rows.Insert(i + 1);
                            }
                            insertrow = i + 1;
                            grdFoodList.SetData(insertrow, "MenuDataId", oneItemMenuDateId);
                            grdFoodList.SetData(insertrow, "ID", oneItemMenuId);
                            grdFoodList.SetData(insertrow, grdNumber, oneItemMenuNameStar);
                            grdFoodList.SetData(insertrow, grdName, existingName);
                            grdFoodList.Row = insertrow;
                            grdFoodList.Col = 1;
                            grdFoodList.Rows[insertrow].Style = grdFoodList.Styles["ItemRowStyle"];
                            AddFoodForItem(insertrow);
                            break;
                        }
                    }

                }
                #endregion


            }
            else
            {
                // setCounter numbers headers from 0, so menu row N rewrites the Nth header (menu
                // row 3 matches setCounter 2); MenuDataId is left unchanged here.
                int setCounter = 0;
                for (int i = 1; i < grdFoodList.Rows.Count; i++)
                {
                    if (grdFoodList.GetData(i, grdNumber) != null && grdFoodList.GetData(i, grdNumber).ToString() == oneItemMenuNameStar)
                    {
                        // if string exist
                        if (setCounter == grdMenuList.Row - 1)
                        {
                            grdFoodList.SetData(i, "ID", oneItemMenuId);
                            grdFoodList.SetData(i, grdNumber, oneItemMenuNameStar);
                            grdFoodList.SetData(i, grdName, existingName);
                            break;
                        }
                        setCounter++;
                    }
                }
            }


        }


        /// <summary>
        /// Makes indexVal the current menu row and resets every other data row (row 0 skipped) to
        /// the Normal style, unselected; the chosen row's own style is not touched.
        /// </summary>
        private void SelectItem(int indexVal)
        {
            foreach (Row rpw in grdMenuList.Rows)
            {
                if (rpw.Index > 0)
                {
                    if (rpw.Index == indexVal)
                    {
                        grdMenuList.Row = indexVal;
                    }
                    else
                    {
                        rpw.Style = grdMenuList.Styles["Normal"];
                        rpw.Selected = false;
                    }
                }
            }


        }

        /// <summary>
        /// 食事パターンデータ追加処理
        /// </summary>
        private void AddFoodForItem(int rowIndex)
        {
            // Only a non-blank ID that is not the header marker loads a dish; it is parsed as an
            // int and looked up with GroupCode.
            if (grdFoodList.GetData(rowIndex, "ID") != null && grdFoodList.GetData(rowIndex, "ID").ToString().Trim().Length > 0 && grdFoodList.GetData(rowIndex, "ID").ToString() != oneItemMenuNameStar)
            {
                OneItemMenuMaster oneItemMenuMaster=OneItemMenuMasterManager.GetItem(GroupCode, Convert.ToInt32(grdFoodList.GetData(rowIndex, "ID").ToString()));
                if (oneItemMenuMaster != null)
                {

                    List<OneItemMenuMeterialMaster> lst = oneItemMenuMaster.ObjOneItemMenuMeterialMaster;
                    if (lst != null)
                    {

                        foreach (OneItemMenuMeterialMaster material in lst)
                        {
                                // Each ingredient goes on the next row, with a row appended only
                                // past the end of the grid, so existing rows below are written
                                // over rather than pushed down.
                                rowIndex = rowIndex + 1;
                            if (rowIndex >= grdFoodList.Rows.Count)
                            {
                                grdFoodList.Rows.Insert(rowIndex);

                            }
                            // Ingredient rows carry ID "0", unlike the header, which carries the
                            // dish ID.
                            grdFoodList.SetData(rowIndex, "ID", "0");
                            grdFoodList.SetData(rowIndex, grdNumber, material.FoodNumber);
                          
                            // ◆ is prefixed only when the ingredient's allergy value is non-zero
                            // and the allergy option is on; otherwise the plain name is shown.
                            if (material.Allergy == 0)
                            {
                                grdFoodList.SetData(rowIndex, grdName, material.IngredientName);
                            }
                            else if (OptionService.blOption[(int)OptionType.Allergy])
                            {
                                grdFoodList.SetData(rowIndex, grdName, ("◆" + material.IngredientName));
                            }
                            else
                            {
                                grdFoodList.SetData(rowIndex, grdName, material.IngredientName);
                            }

                            grdFoodList.SetData(rowIndex, grdQuantity, material.QuantityConsumed.ToString());
                            grdFoodList.SetData(rowIndex, grdParethisis, material.Parenthesis.ToString());
                            grdFoodList.SetData(rowIndex, grdGroup, material.GroupName.ToString());

                            // Standard unit cells are filled only when the lookup returns a row
                            // and NMService.isSunitDsp is set; result column 1 goes to
                            // grdstandardqty and column 0 to grdstandardqty1.
                            DataTable dt = StandardUnitManager.GetQtyDetails(GroupCode,material.StandardUnitID);
                            if (dt.Rows.Count > 0)
                            {
                                if(NMService.isSunitDsp)
                                {
                                    grdFoodList.SetData(rowIndex, grdstandardqty, dt.Rows[0][1].ToString());
                                    grdFoodList.SetData(rowIndex, grdstandardqty1, dt.Rows[0][0].ToString());

                                }
                              
                            }
                        }
                    }
                }
            }

            // rowIndex is now the last row written, or the start row when nothing loaded; a row is
            // added after it when needed, so after this call a row always follows the block.
            if (rowIndex + 1 >= grdFoodList.Rows.Count)
            {
                grdFoodList.Rows.Insert(rowIndex + 1);
            }


        }

        #endregion

        /// <summary>
        /// Places food selFoodId in the food grid relative to the current row and syncs the menu
        /// grid; setRowIndex stays 0 when no target row is found, which ends in warning I2047.
        /// </summary>
        private void GrdItemMasterAddRow(int selFoodId)
        {

            int setRowIndex = 0;

            string numVal = "";
            if (grdFoodList.GetData(grdFoodList.Row, grdNumber) != null)
            {
                numVal = grdFoodList.GetData(grdFoodList.Row, grdNumber).ToString().Trim();
            }

            // When the current row holds a number, the target is the first row at or below it
            // whose number is null or blank; if none exists setRowIndex stays 0.
            if (numVal != "")
            {
                for (int i = grdFoodList.Row; i < grdFoodList.Rows.Count; i++)
                {
                    if (grdFoodList.GetData(i, grdNumber) != null)
                    {
                        if (grdFoodList.GetData(i, grdNumber).ToString().Trim() == "")
                        {
                            setRowIndex = i;
                            i = grdFoodList.Rows.Count;
                        }
                    }
                    else
                    {
                        setRowIndex = i;
                        i = grdFoodList.Rows.Count;
                    }
                }

                // A target on the last row gets a row added after it so setRowIndex + 1 can be
                // read.
                if (setRowIndex == grdFoodList.Rows.Count - 1)
                {
                    grdFoodList.Rows.Add();
                }

                // A non-null number after the target gets a blank row inserted between them; if
                // the second-to-last row's number is then empty, the last row is removed,
                // offsetting the insert when the grid already ended in an empty row.
                if (grdFoodList.GetData(setRowIndex + 1, grdNumber) != null)
                {
                    grdFoodList.Rows.Insert(setRowIndex + 1);
                    if (grdFoodList.GetData(grdFoodList.Rows.Count - 2, grdNumber) == null)
                    {
                        grdFoodList.Rows.Remove(grdFoodList.Rows.Count - 1);
                    }
                    else if (grdFoodList.GetData(grdFoodList.Rows.Count - 2, grdNumber).ToString().Trim() == "")
                    {
                        grdFoodList.Rows.Remove(grdFoodList.Rows.Count - 1);
                    }
                }

            }
            else
            {
                #region of seting where to insert
                // With an empty current row, the target is that row if the row above has a number;
                // otherwise the scan goes up to the nearest row with a number and targets the row
                // below it. When the current row is 1 or less, setRowIndex stays 0.
                if (grdFoodList.Row > 1)
                {
                    bool regRow = false;
                    if (grdFoodList.GetData(grdFoodList.Row - 1, grdNumber) != null && grdFoodList.GetData(grdFoodList.Row - 1, grdNumber).ToString().Length != 0)
                    {
                        setRowIndex = grdFoodList.Row;
                        regRow = true;
                    }
                    if (regRow == false)
                    {
                        for (int i = grdFoodList.Row; i >= 1; i--)
                        {
                            if (grdFoodList.GetData(i, grdNumber) != null && grdFoodList.GetData(i, grdNumber).ToString().Length != 0)
                            {
                                setRowIndex = i + 1;
                                i = 0;
                            }

                        }

                    }
                }
                #endregion

            }

            // A target of 0 shows warning I2047; a food ID of 0 or less with a valid target does
            // nothing.
            if (selFoodId > 0 && setRowIndex > 0)
            {
                FoodIngredient objFood = FoodIngredientManager.GetItem(selFoodId);
                if (grdFoodList.Row < grdFoodList.Rows.Count - 1)
                {
                    // If the row after the target holds a number, a blank row is inserted after
                    // the target; when both rows above the target have null numbers, the one
                    // directly above is removed, so setRowIndex then points at the inserted blank
                    // row.
                    if (grdFoodList.GetData(setRowIndex + 1, grdNumber) != null && grdFoodList.GetData(setRowIndex + 1, grdNumber).ToString().Trim() != "")
                    {
                        grdFoodList.Rows.Insert(setRowIndex + 1);
                        if (grdFoodList.GetData(setRowIndex - 2, grdNumber) == null && grdFoodList.GetData(setRowIndex - 1, grdNumber) == null)
                        {
                            grdFoodList.Rows.Remove(setRowIndex - 1);
                        }
                        GridSetting(grdFoodList, 1);
                    }
                }
                else if (grdFoodList.Row == grdFoodList.Rows.Count - 1)
                {
                    grdFoodList.Rows.Insert(grdFoodList.Row + 1);
                    GridSetting(grdFoodList, 1);
                }
                // Column 0 gets the food ID; the name gets ◆ when the food's allergy value is
                // positive and the allergy option is on.
                grdFoodList.SetData(setRowIndex, 0, objFood.FoodID);
                grdFoodList.SetData(setRowIndex, grdNumber, objFood.FoodNumber);

                if (objFood.Allergy > 0 && OptionService.blOption[(int)OptionType.Allergy])
                {
                    grdFoodList.SetData(setRowIndex, grdName, ("◆" + objFood.FoodName));
                }
                else
                {
                    grdFoodList.SetData(setRowIndex, grdName, objFood.FoodName);
                }


                // A null or blank quantity becomes 0; an existing quantity is kept.
                if (grdFoodList.GetData(setRowIndex, grdQuantity) == null)
                {
                    grdFoodList.SetData(setRowIndex, grdQuantity, 0);
                }
                else if (grdFoodList.GetData(setRowIndex, grdQuantity).ToString().Trim().Length == 0)
                {
                    grdFoodList.SetData(setRowIndex, grdQuantity, 0);
                }

                grdFoodList.StartEditing(setRowIndex, 5);

                #region <<Set Master Position>>
                // recordEno counts headers while walking rows with a non-blank number, so on
                // reaching the current food row it holds the position of the dish that row belongs
                // to; e.g. headers at 1 and 6 with current row 8 give menu row 2. If the current
                // row's number is blank, the walk ends with the total header count.
                int recordEno = 0;
                foreach (Row rpw in grdFoodList.Rows)
                {
                    if (rpw[grdNumber] != null && rpw[grdNumber].ToString().Trim() != "")
                    {
                        if (rpw[grdNumber].ToString() == oneItemMenuNameStar)
                        {
                            recordEno++;
                        }
                        if (rpw.Index == grdFoodList.Row)
                        {
                            grdMenuList.Row = recordEno;
                            break;
                        }
                        else
                        {
                            grdMenuList.Row = recordEno;
                        }
                    }
                }

                // If that menu row has no name, the last named menu row is found by scanning
                // upward; with none, rowNo ends at 0, and ChangeMenu receives that row.
                if (grdMenuList.Rows[grdMenuList.Row]["Name"] == null || grdMenuList.Rows[grdMenuList.Row]["Name"].ToString().Trim().Length == 0)
                {


                    int rowNo = grdMenuList.Rows.Count - 1;
                    for (; rowNo > 0; rowNo--)
                    {
                        if (grdMenuList.Rows[rowNo]["Name"] != null && grdMenuList.Rows[rowNo]["Name"].ToString().Trim().Length != 0)
                        {
                            break;
                        }

                    }

                    ChangeMenu(rowNo);
                }
                else
                {
                    ChangeMenu(grdMenuList.Row);
                }
                #endregion
            }
            else if (setRowIndex == 0)
            {
                DisplayMessage.ShowDialogMessage(0, "I2047", MessageType.Warning);
            }
        }

    }
}
