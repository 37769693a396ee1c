/*
 * Moves and deletes row blocks in grdFoodList inside one column group, the columns Col up to Col +
 * GRD_COL. A block starts at a row whose food-number cell holds ITEM_MENU_NAME_STAR, and rows that
 * share the COL_TIME text form one time band. MoveItemRows reads the current row, uses the helpers
 * ItemTopRow, ItemLastRow, MealLast, MealTopRow and MealLastRow to find block and band bounds,
 * then rewrites the cells in place. The displaced rows are buffered as strings in between. Each
 * move or delete that changes cells writes 0 into the COL_MEALADD cell of the band's top row, and
 * the moves also set updateChk[ColNo].
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

using NutritionService.Forms;
using NutritionService.Enums;
using C1.Win.C1FlexGrid;
using System.Data.SqlClient;
using System.Linq;
using NutritionService;
using FarPoint.Win.Spread;
using NutritionService.Enums;
using C1.Win.C1FlexGrid.Util;

namespace NutritionWeekMenu.Forms
{
    public partial class WeekMenuFrm : System.Windows.Forms.Form
    {
        #region ¨Å@çsà⁄ìÆ

        /// <summary>
        /// △Å@çsà⁄ìÆ
        /// </summary>
        private void MoveItemRows(int moveNo, int Col, int ColNo)
        {
            // Holds the displaced rows cell by cell, row after row, GRD_COL entries per row, so
            // they can be written back after the moving block has taken their place.
            List<string> RowData = new List<string>();
            int intStartRow = 0;

            int _stRow = this.grdFoodList.RowSel;
            // The time text comes from the shared COL_TIME column, not from an offset of Col, so
            // every column group is banded by the same rows.
            string _timeName = Convert.ToString(this.grdFoodList.GetData(this.grdFoodList.Row, COL_TIME));

            // The first row of the current time band; every branch that moves rows resets
            // COL_MEALADD on this row.
            int mealTopRow = MealTopRow(this.grdFoodList.Row, Col, _timeName);

            // A non-empty group cell on the current row blocks every kind of move, and an info
            // dialog is shown instead.
            if (this.grdFoodList.Rows[this.grdFoodList.Row][Col + COL_GROUP_WAK] != null && this.grdFoodList.Rows[this.grdFoodList.Row][Col + COL_GROUP_WAK].ToString().Trim().Length != 0)
            {
                DisplayMessage.ShowDialogMessage(0, "I2057", MessageType.INFO);
                return;
            }

            if (_stRow > 0)
            {
                int AreaCount = GetTimeDivId(this.grdFoodList.Rows[this.grdFoodList.Row][COL_TIME].ToString());
            }
            // moveNo picks the action: 1 swaps the block with the one above, 2 swaps it with the
            // one below, 3 moves it to the band's top and 4 moves it below the band's last filled
            // rows.
            switch (moveNo)
            {
                case 1:  //è„à⁄ìÆ
                    // Case 1 needs a selection below row 1 and the current row must be a block
                    // header.
                    if (_stRow > 1)
                    {
                        if (this.grdFoodList.Rows[this.grdFoodList.Row][Col + COL_FOODNO].ToString() == ITEM_MENU_NAME_STAR)
                        {
                            if (this.grdFoodList.Row == 1)
                            {
                                return;
                            }

                            // Only a block whose row above is in the same time band can move up,
                            // so a block never leaves its band.
                            if (Convert.ToString(this.grdFoodList.Rows[this.grdFoodList.Row][COL_TIME]) != Convert.ToString(this.grdFoodList.Rows[this.grdFoodList.Row - 1][COL_TIME]))
                            {
                                return;
                            }

                            // intLastRow is the block's last row, which is the row before the next
                            // header or the first empty food-number row itself.
                            int intLastRow = ItemLastRow(this.grdFoodList.Row, this.grdFoodList.Rows.Count, Col);
                            int topRow = intLastRow;
                            // Walks upward from the row above the current one and records the
                            // first header it meets as topRow, the head of the block being swapped
                            // with.
                            for (int i = this.grdFoodList.Row - 1; i < intLastRow; i--)
                            {
                                if (Convert.ToString(this.grdFoodList.GetData(i, Col + COL_FOODNO)) == ITEM_MENU_NAME_STAR)
                                {
                                    topRow = i;
                                    break;
                                }
                            }

                            // Buffers the block above, rows topRow to Row - 1; null cells are kept
                            // as null here.
                            for (int i = topRow; i < this.grdFoodList.Row; i++)
                            {
                                for (int j = Col; j < Col + GRD_COL; j++)
                                {
                                    if (this.grdFoodList.Rows[i][j] != null)
                                    {
                                        RowData.Add(this.grdFoodList.Rows[i][j].ToString());
                                    }
                                    else
                                    {
                                        RowData.Add(null);
                                    }
                                }
                            }
                            intStartRow = topRow;
                            // Copies the current block upward so it starts at topRow. Example:
                            // above block 3–4, current block 5–7; rows 5, 6 and 7 land in 3, 4 and
                            // 5, and intStartRow ends at 6.
                            for (int i = this.grdFoodList.Row; i <= intLastRow; i++)
                            {
                                for (int j = Col; j < Col + GRD_COL; j++)
                                {
                                    this.grdFoodList.Rows[intStartRow][j] = this.grdFoodList.Rows[i][j];
                                }
                                intStartRow = intStartRow + 1;
                            }

                            int c = 0;
                            // Writes the buffered block right after the moved one (rows 6–7 in the
                            // example). The last grid row is never written, and the loop stops
                            // once the buffer is used up.
                            for (int i = intStartRow; i < this.grdFoodList.Rows.Count - 1; i++)
                            {
                                for (int j = Col; j < Col + GRD_COL; j++)
                                {
                                    if (c >= RowData.Count)
                                    {
                                        break;
                                    }
                                    // Buffered nulls and empty strings both end up as "" in the
                                    // cell.
                                    if (RowData[c] != "" && RowData[c] != null)
                                    {
                                        this.grdFoodList.Rows[i][j] = RowData[c];
                                    }
                                    else
                                    {
                                        this.grdFoodList.Rows[i][j] = null;
                                        this.grdFoodList.Rows[i][j] = "";
                                    }
                                    c++;
                                }
                            }
                            this.grdFoodList.SetData(mealTopRow, Col + COL_MEALADD, 0);
                            updateChk[ColNo] = true;
                            // Focus goes to topRow, the new top of the block that moved up.
                            GridFoucus(topRow, ColNo);
                        }
                    }
                    break;
                case 2:     //â∫à⁄ìÆ
                    // Case 2 applies only when the current row is a header and the next header
                    // inside the same band exists; otherwise control falls to the final focus
                    // call.
                    if (_stRow >= 1)
                    {
                        bool chk_rtn = false;
                        if (this.grdFoodList.Rows[this.grdFoodList.Row][Col + COL_FOODNO].ToString() == ITEM_MENU_NAME_STAR)
                        {
                            //ç≈å„çs
                            if (!MealLast(this.grdFoodList.Row, this.grdFoodList.Rows.Count, Col))
                            {
                                return;
                            }

                            int intLastRow_1 = ItemLastRow(this.grdFoodList.Row, this.grdFoodList.Rows.Count, Col);
                            // No move happens if the block reaches the last grid row or the row
                            // after it belongs to another time band.
                            if (intLastRow_1 == this.grdFoodList.Rows.Count - 1) return;
                            if (Convert.ToString(this.grdFoodList.Rows[this.grdFoodList.Row][COL_TIME]) != Convert.ToString(this.grdFoodList.Rows[intLastRow_1 + 1][COL_TIME])) return;

                            // Rows up to intLastRow_1 are saved. The end row itself is part of
                            // the copied block.
                            for (int i = this.grdFoodList.Row; i <= intLastRow_1; i++)
                            {
                                for (int j = Col; j < Col + GRD_COL; j++)
                                {
                                    if (this.grdFoodList.Rows[i][j] != null)
                                    {
                                        RowData.Add(this.grdFoodList.Rows[i][j].ToString());
                                    }
                                    else
                                    {
                                        RowData.Add("");
                                    }
                                }
                            }

                            // AllLast stays 0 until an empty food-number row is met; it then holds
                            // the row after the last copied one and serves as the paste anchor if
                            // the shift ends there.
                            int AllLast = 0;
                            int intTgtTopRow = intLastRow_1 + 1;

                            int moveRow = this.grdFoodList.Row;
                            // Shifts the following block up into the current block's place one row
                            // at a time. intStartRow tracks the last row written, and the shift
                            // stops at the next header of the same band, a second empty row, a
                            // header of another band or the grid end.
                            while (true)
                            {
                                intStartRow = moveRow;
                                for (int j2 = Col; j2 < Col + GRD_COL; j2++)
                                {
                                    this.grdFoodList.Rows[moveRow][j2] = this.grdFoodList.Rows[intTgtTopRow][j2];
                                }
                                intTgtTopRow = intTgtTopRow + 1;
                                if (intTgtTopRow > this.grdFoodList.Rows.Count - 1) break;


                                // A second empty row, or a header from another band, ends the
                                // shift, and the paste then starts after AllLast.
                                if (Convert.ToString(this.grdFoodList.GetData(intTgtTopRow, Col + COL_FOODNO)) == "" && AllLast > 0 && !chk_rtn)
                                {
                                    chk_rtn = true;
                                    intStartRow = AllLast;
                                    break;
                                }
                                if (Convert.ToString(this.grdFoodList.GetData(intTgtTopRow, Col + COL_FOODNO)) == "" && AllLast == 0)
                                {
                                    AllLast = intStartRow + 1;
                                }
                                if (Convert.ToString(this.grdFoodList.GetData(intTgtTopRow, Col + COL_FOODNO)) == ITEM_MENU_NAME_STAR)
                                {
                                    if (Convert.ToString(this.grdFoodList.GetData(this.grdFoodList.Row, Col + COL_TIME)) == Convert.ToString(this.grdFoodList.GetData(intTgtTopRow, Col + COL_TIME)))
                                    {
                                        break;
                                    }

                                    chk_rtn = true;
                                    intStartRow = AllLast;
                                    break;
                                }
                                moveRow = moveRow + 1;
                            }
                            int c_1 = 0;

                            // Example: current block 5–6, next block 7–8, same-band header at 9.
                            // The shift copies 7 and 8 into 5 and 6 and stops with intStartRow 6,
                            // so the buffered block lands in 7–8.
                            for (int i = intStartRow + 1; i < this.grdFoodList.Rows.Count - 1; i++)
                            {
                                if (c_1 >= RowData.Count)
                                {
                                    break;
                                }
                                for (int j_2 = Col; j_2 < Col + GRD_COL; j_2++)
                                {
                                    if (RowData[c_1] != "" && RowData[c_1] != null)
                                    {
                                        this.grdFoodList.Rows[i][j_2] = RowData[c_1];
                                    }
                                    else
                                    {
                                        this.grdFoodList.Rows[i][j_2] = null;
                                        this.grdFoodList.Rows[i][j_2] = "";
                                    }
                                    c_1++;
                                }
                            }
                            this.grdFoodList.SetData(mealTopRow, Col + COL_MEALADD, 0);
                            updateChk[ColNo] = true;

                        }
                    }
                    // Runs even when nothing moved. intStartRow is then still 0, so focus goes to
                    // row 1.
                    GridFoucus(intStartRow + 1, ColNo);
                    this.grdFoodList.Refresh();
                    break;
                case 3: //­Å@óÒâ∫à⁄ìÆ
                    // Case 3 does not check for a header. It takes the block from the current row
                    // to ItemLastRow and needs a row above it in the same band.
                    if (_stRow > 1)
                    {
                        if (this.grdFoodList.Row == 1)
                        {
                            return;
                        }

                        if (Convert.ToString(this.grdFoodList.Rows[this.grdFoodList.Row][COL_TIME]) != Convert.ToString(this.grdFoodList.Rows[this.grdFoodList.Row - 1][COL_TIME]))
                        {
                            return;
                        }

                        int intLastRow = ItemLastRow(this.grdFoodList.Row, this.grdFoodList.Rows.Count, Col);
                        mealTopRow = MealTopRow(this.grdFoodList.Row, Col, _timeName);
                        // Buffers every band row above the current one, from mealTopRow to Row -
                        // 1, as strings, with null stored as "".
                        for (int i = mealTopRow; i < this.grdFoodList.Row; i++)
                        {
                            for (int j = Col; j < Col + GRD_COL; j++)
                            {
                                if (this.grdFoodList.Rows[i][j] != null)
                                {
                                    RowData.Add(this.grdFoodList.Rows[i][j].ToString());
                                }
                                else
                                {
                                    RowData.Add("");
                                }
                            }
                        }
                        // The block is copied to start at mealTopRow, and the buffered rows follow
                        // it. Example: band 2–6, block 4–5; rows 4–5 go to 2–3 and old rows 2–3 go
                        // to 4–5.
                        intStartRow = mealTopRow;
                        for (int i = this.grdFoodList.Row; i <= intLastRow; i++)
                        {
                            for (int j = Col; j < Col + GRD_COL; j++)
                            {
                                this.grdFoodList.Rows[intStartRow][j] = this.grdFoodList.Rows[i][j];
                            }
                            intStartRow++;
                        }

                        int c = 0;
                        for (int i = intStartRow; i < this.grdFoodList.Rows.Count - 1; i++)
                        {
                            if (c >= RowData.Count)
                            {
                                break;
                            }
                            for (int j = Col; j < Col + GRD_COL; j++)
                            {
                                if (RowData[c] != "" && RowData[c] != null)
                                {
                                    this.grdFoodList.Rows[i][j] = RowData[c];
                                }
                                else
                                {
                                    this.grdFoodList.Rows[i][j] = null;
                                    this.grdFoodList.Rows[i][j] = "";
                                }
                                c++;
                            }
                        }
                        this.grdFoodList.SetData(mealTopRow, Col + COL_MEALADD, 0);
                        updateChk[ColNo] = true;

                        GridFoucus(mealTopRow, ColNo);
                    }
                    break;


                case 4: //-Å`Å^-Å`ÅñÅ`Å^
                    // Case 4 first requires another header after _stRow and before the band's last
                    // row; without one it returns.
                    if (_stRow > 0)
                    {
                        bool chk_item = false;
                        int MealLastRow;

                        // The time argument here is read from Col + COL_TIME, while MealLastRow
                        // compares it against the COL_TIME column.
                        MealLastRow = this.MealLastRow(_stRow, Col, this.grdFoodList.Rows[_stRow][Col + COL_TIME].ToString(), false);

                        for (int i = _stRow + 1; i < MealLastRow; i++)
                        {
                            if (this.grdFoodList.Rows[i][Col + COL_FOODNO].ToString() == ITEM_MENU_NAME_STAR)
                            {
                                chk_item = true;
                                break;
                            }
                        }

                        if (!chk_item)
                        {
                            return;
                        }

                        int intLastRow = ItemLastRow(this.grdFoodList.Row, this.grdFoodList.Rows.Count, Col);
                        chk_item = false;

                        int intRowGr = 0;
                        // intRowGr is the first header after the current block anywhere below it.
                        // If there is none, the method returns.
                        for (int i = intLastRow + 1; i < this.grdFoodList.Rows.Count; i++)
                        {
                            if (this.grdFoodList.Rows[i][Col + COL_FOODNO].ToString() == ITEM_MENU_NAME_STAR)
                            {
                                chk_item = true;
                                intRowGr = i;
                                break;
                            }
                        }

                        if (!chk_item)
                        {
                            return;
                        }

                        for (int i = this.grdFoodList.Row; i <= intLastRow; i++)
                        {
                            for (int j = Col; j < Col + GRD_COL; j++)
                            {
                                if (this.grdFoodList.Rows[i][j] != null)
                                {
                                    RowData.Add(this.grdFoodList.Rows[i][j].ToString());
                                }
                                else
                                {
                                    RowData.Add("");
                                }
                            }
                        }

                        intStartRow = this.grdFoodList.Row;

                        // With CalcKbn true, this returns one row past the last filled food-number
                        // row of the band that starts after the block.
                        MealLastRow = this.MealLastRow(intLastRow + 1, Col, _timeName, true);

                        // Copies rows intRowGr up to that returned row into the current block's
                        // place, starting at the current row. intStartRow ends just after them.
                        for (int i = intRowGr; i <= MealLastRow; i++)
                        {
                            for (int j = Col; j < Col + GRD_COL; j++)
                            {
                                this.grdFoodList.Rows[intStartRow][j] = this.grdFoodList.Rows[i][j];
                            }
                            intStartRow++;
                        }

                        // The buffered block is written after the shifted rows, which puts it at
                        // the end of the band's filled rows.
                        int c = 0;
                        for (int i = intStartRow; i < this.grdFoodList.Rows.Count - 1; i++)
                        {
                            if (c >= RowData.Count)
                            {
                                break;
                            }
                            for (int j = Col; j < Col + GRD_COL; j++)
                            {
                                if (RowData[c] != "" && RowData[c] != null)
                                {
                                    this.grdFoodList.Rows[i][j] = RowData[c];
                                }
                                else
                                {
                                    this.grdFoodList.Rows[i][j] = null;
                                    this.grdFoodList.Rows[i][j] = "";
                                }
                                c++;
                            }
                        }
                        this.grdFoodList.SetData(mealTopRow, Col + COL_MEALADD, 0);
                        updateChk[ColNo] = true;
                    }
                    // intStartRow is the first row written from the buffer, or 0 when the case
                    // returned nothing and skipped its body.
                    GridFoucus(intStartRow, ColNo);

                    break;
            }
        }
        #endregion

        #region çsêÊì™åüçı
        /// <summary>
        /// çsêÊì™åüçı
        /// </summary>
        private int ItemTopRow(int StartRow, int Col)
        {
            // 1 is the result when no header row is found above StartRow.
            int intTopRow = 1;
            // The scan starts one row above StartRow, so a header on StartRow itself is not
            // returned, and row 0 is never examined.
            for (int i = StartRow - 1; 0 < i; i--)
            {
                if (this.grdFoodList.Rows[i][Col + COL_FOODNO] != null)
                {
                    if (this.grdFoodList.Rows[i][Col + COL_FOODNO].ToString() == ITEM_MENU_NAME_STAR)
                    {
                        intTopRow = i;
                        break;
                    }
                }
            }
            return intTopRow;
        }
        #endregion

        #region ç≈å„çsåüçı
        /// <summary>
        /// ç≈å„çsåüçı
        /// </summary>
        private int ItemLastRow(int StartRow, int LastRow, int Col)
        {
            // With no empty row and no later header, the result is the grid's last row, LastRow -
            // 1.
            int intLastRow = LastRow - 1;
            for (int i = StartRow; i < LastRow; i++)
            {
                // A null or empty food-number cell ends the block at that row, and that empty row
                // is included in the result.
                if (this.grdFoodList.GetData(i, Col + COL_FOODNO) == null)
                {
                    intLastRow = i;
                    break;
                }
                if (this.grdFoodList.GetData(i, Col + COL_FOODNO).ToString().Length == 0)
                {
                    intLastRow = i;
                    break;
                }
                // A header further down ends the block at the row before it. The check skips i ==
                // StartRow so the block's own header does not end it. Example: header at 5, filled
                // row 6, header at 7 gives 6.
                if (Convert.ToString(this.grdFoodList.GetData(i, Col + COL_FOODNO)) == ITEM_MENU_NAME_STAR && i > StartRow)
                {
                    intLastRow = i - 1;
                    break;
                }
            }
            return intLastRow;
        }
        #endregion

        #region ç≈å„çs(é©êgÇÃéûä‘ë—¨ëŒçÙè„)
        /// <summary>
        /// ç≈å„çs(é©êgÇÃéûä‘ë—¨ëŒçÙè„)
        /// </summary>
        private bool MealLast(int StartRow, int LastRow, int Col)
        {
            // Returns true only when the first header after StartRow is in the same band, compared
            // through Col + COL_TIME. A header from another band, or no header at all, gives
            // false.
            bool intLastRow = false;
            for (int i = StartRow + 1; i < LastRow; i++)
            {
                if (Convert.ToString(this.grdFoodList.GetData(i, Col + COL_FOODNO)) == ITEM_MENU_NAME_STAR)
                {
                    if (Convert.ToString(this.grdFoodList.GetData(StartRow, Col + COL_TIME)) != Convert.ToString(this.grdFoodList.GetData(i, Col + COL_TIME)))
                    {
                        break;
                    }
                    intLastRow = true;
                    break;
                }
            }
            return intLastRow;
        }
        #endregion

        #region îëês(é©êgÇÃéûä‘ë—¨ëŒçÙè„)
        /// <summary>
        /// îëês(é©êgÇÃéûä‘ë—¨ëŒçÙè„)
        /// </summary>
        private int MealTopRow(int StartRow, int Col, string TimeName)
        {
            // Scans upward for the first row with a different COL_TIME text and returns the row
            // after it. Example: rows 1–3 hold one time and rows 4–6 another; StartRow 5 gives 4.
            // If the band reaches row 1, the result is 1.
            int intTopRow = 1;
            for (int i = StartRow - 1; 0 < i; i--)
            {
                if (this.grdFoodList.Rows[i][COL_TIME].ToString() != TimeName)
                {
                    intTopRow = i + 1;
                    break;
                }
            }
            return intTopRow;
        }
        #endregion

        #region ç≈å„çs(é©êgÇÃéûä‘ë—¨ëŒçÙè„)
        /// <summary>
        /// ç≈å„çs(é©êgÇÃéûä‘ë—¨ëŒçÙè„)
        /// </summary>
        private int MealLastRow(int StartRow, int Col, string TimeName, bool CalcKbn)
        {
            // The default is the grid's last row, for when the band runs to the end.
            int RetIndex = this.grdFoodList.Rows.Count - 1;
            for (int i = StartRow; i < this.grdFoodList.Rows.Count; i++)
            {
                // The first row with different time text marks the band end at the row before it.
                if (this.grdFoodList.Rows[i][COL_TIME].ToString() != TimeName)
                {
                    RetIndex = i - 1;
                    break;
                }
                if (this.grdFoodList.Rows[i][COL_TIME].ToString() != TimeName)
                {
                    RetIndex = i - 1;
                    break;
                }
            }

            // With CalcKbn set, the band end is pulled back to one past its last filled
            // food-number row. Example: band 3–8 with rows 3–4 filled gives 5. If no row from
            // StartRow on is filled, StartRow is returned.
            if (CalcKbn)
            {
                bool loopFlg = false;
                for (int j = RetIndex; j >= StartRow; j--)
                {
                    if (this.grdFoodList.GetData(j, Col + COL_FOODNO) != null)
                    {
                        if (this.grdFoodList.GetData(j, Col + COL_FOODNO).ToString().Length > 0)
                        {
                            RetIndex = j + 1;
                            loopFlg = true;
                            break;
                        }
                    }
                }
                if (!loopFlg)
                {
                    RetIndex = StartRow;
                }
            }
            return RetIndex;
        }
        #endregion

        #region éûä‘íPà ÇÃçsêîÇéÊìæ
        /// <summary>
        /// éûä‘íPà ÇÃçsêîÇéÊìæ
        /// </summary>
        private int GetTimeRow(string TimeName)
        {
            // Counts the rows in the first run of TimeName in COL_TIME from row 1. The run ends at
            // the first row with another time, and a null time cell ends the count. Example: times
            // A, A, B, B, A with TimeName B give 2.
            bool loopFlg = false;
            int ReturnInt = 0;

            for (int i = 1; i < this.grdFoodList.Rows.Count; i++)
            {
                if (this.grdFoodList.Rows[i][COL_TIME] == null)
                {
                    break;
                }

                if (!loopFlg && this.grdFoodList.Rows[i][COL_TIME].ToString() == TimeName)
                {
                    loopFlg = true;
                    ReturnInt++;
                }
                else if (loopFlg && this.grdFoodList.Rows[i][COL_TIME].ToString() == TimeName)
                {
                    ReturnInt++;
                }
                if (loopFlg && this.grdFoodList.Rows[i][COL_TIME].ToString() != TimeName)
                {
                    break;
                }
            }
            return ReturnInt;
        }
        #endregion

        #region â∫íºçsÇâ¡éZÇ∑ÇÈ
        /// <summary>
        /// â∫íºçsÇâ¡éZÇ∑ÇÈ
        /// </summary>
        private int AllLastRow(int Col)
        {
            // Scans up from the grid's last row and returns one past the last row with non-empty
            // food-number text. It returns 1 when rows 1 and up are all empty; row 0 is not
            // examined.
            int Retint = 1;
            for (int i = this.grdFoodList.Rows.Count - 1; i > 0; i--)
            {
                if (this.grdFoodList.Rows[i][Col + COL_FOODNO].ToString().Length > 0)
                {
                    Retint = i + 1;
                    break;
                }
            }
            return Retint;
        }
        #endregion

        #region

        /// <summary>
        /// çsç Èé
        /// </summary>
        private void DeleteRow(int Col, int ColNo)
        {
            // Only a non-header row is deleted here; a header row skips to SetDispFlag with
            // nothing removed.
            string _menu = Convert.ToString(this.grdFoodList.GetData(this.grdFoodList.Row, Col + COL_FOODNO));
            string _timeName = Convert.ToString(this.grdFoodList.GetData(this.grdFoodList.Row, COL_TIME));

            // itemToprow is the header above the current row, and 1 if none; its COL_ITEMADD cell
            // is reset after the delete.
            int itemToprow = ItemTopRow(this.grdFoodList.Row, Col);
            int mealTopRow = MealTopRow(this.grdFoodList.Row, Col, _timeName);

            if (_menu != ITEM_MENU_NAME_STAR)
            {

                // lastrow is the band's last row, and the grid's last row if the band runs to the
                // end.
                int lastrow = this.grdFoodList.Rows.Count - 1;
                for (int i = this.grdFoodList.Row + 1; i < this.grdFoodList.Rows.Count; i++)
                {
                    if (Convert.ToString(this.grdFoodList.GetData(i, COL_TIME)) != _timeName)
                    {
                        lastrow = i - 1;
                        break;
                    }
                }

                for (int i = this.grdFoodList.Row + 1; i < this.grdFoodList.Rows.Count; i++)
                {
                    if (this.grdFoodList.Rows[i][Col + COL_FOODNO].ToString().Trim().Length == 0)
                    {
                        break;
                    }
                }

                // Each row below the deleted one moves up by one within the column group and band.
                // Example: delete row 4 in band 2–6; rows 5–6 move to 4–5, and row 6 is then
                // cleared.
                for (int i = this.grdFoodList.Row; i < lastrow; i++)
                {
                    for (int j = Col; j < Col + GRD_COL; j++)
                    {
                        this.grdFoodList.Rows[i][j] = this.grdFoodList.Rows[i + 1][j];
                    }
                }
                // Only columns after Col are cleared on the freed last band row, so its Col cell
                // keeps its value.
                for (int j = Col + 1; j < Col + GRD_COL; j++)
                {
                    this.grdFoodList.Rows[lastrow][j] = "";
                }

                this.grdFoodList.SetData(itemToprow, Col + COL_ITEMADD, 0);
                this.grdFoodList.SetData(mealTopRow, Col + COL_MEALADD, 0);
            }

            // SetDispFlag runs whether or not a row was removed.
            SetDispFlag(this.grdFoodList.Row, Col);

        }
        #endregion

        #region

        /// <summary>
        /// íPà Ç¨í«â¡çsç Èé
        /// </summary>
        private void ItemDeleteRow(int Col, int ColNo)
        {
            int FirstRow = 0;
            string _menu = Convert.ToString(this.grdFoodList.GetData(this.grdFoodList.Row, Col + COL_FOODNO));
            string _timeName = Convert.ToString(this.grdFoodList.GetData(this.grdFoodList.Row, COL_TIME));
            int mealTopRow = MealTopRow(this.grdFoodList.Row, Col, _timeName);

            // Only a header row can be deleted here, and the whole block from it to the next
            // header is removed. For any other row the method does nothing.
            if (_menu == ITEM_MENU_NAME_STAR)
            {
                // Lastrow is the band's last row, and the grid's last row if the band runs to the
                // end.
                int Lastrow = this.grdFoodList.Rows.Count - 1;
                for (int i = this.grdFoodList.Row + 1; i < this.grdFoodList.Rows.Count; i++)
                {
                    if (Convert.ToString(this.grdFoodList.GetData(i, COL_TIME)) != _timeName)
                    {
                        Lastrow = i - 1;
                        break;
                    }
                }
                // nextRow stays past Lastrow when no later header exists in the band.
                int nextRow = Lastrow + 1;

                for (int i = this.grdFoodList.Row + 1; i <= Lastrow; i++)
                {
                    if (Convert.ToString(this.grdFoodList.GetData(i, Col + COL_FOODNO)) == ITEM_MENU_NAME_STAR)
                    {
                        nextRow = i;
                        break;
                    }
                }

                // With no later block in the band, every row from the header to the band's end is
                // cleared in the columns after Col.
                if (nextRow > Lastrow)
                {
                    for (int i = this.grdFoodList.Row; i <= Lastrow; i++)
                    {
                        for (int j = Col + 1; j < Col + GRD_COL; j++)
                        {
                            this.grdFoodList.Rows[i][j] = null;
                        }
                    }
                }
                else
                {
                    // Otherwise the later rows move up over the deleted block, and the freed tail
                    // rows are cleared. Example: band 4–9, block 4–5, next header at 6; rows 6–9
                    // move to 4–7, and rows 8–9 are cleared.
                    FirstRow = this.grdFoodList.Row;

                    for (int i = nextRow; i <= Lastrow; i++)
                    {
                        for (int j = Col; j < Col + GRD_COL; j++)
                        {
                            this.grdFoodList.Rows[FirstRow][j] = this.grdFoodList.Rows[i][j];
                        }
                        FirstRow++;
                    }

                    for (int i = FirstRow; i <= Lastrow; i++)
                    {
                        for (int j = Col + 1; j < Col + GRD_COL; j++)
                        {
                            this.grdFoodList.Rows[i][j] = null;
                        }
                    }
                }

                this.grdFoodList.SetData(mealTopRow, Col + COL_MEALADD, 0);
                // Focus is passed the same row index, which now holds whatever moved up, or a
                // cleared row.
                GridFoucus(this.grdFoodList.Row, ColNo);
            }

        }
        #endregion
    }
}
