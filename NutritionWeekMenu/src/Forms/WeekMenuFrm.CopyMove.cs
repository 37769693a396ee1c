/*
 * Moves the current food row inside one column block of GRD_COL columns that starts at Col. A move
 * only rewrites cell values. The current row's cells are saved into a string array, neighbouring
 * rows are copied over, and the saved values are written into the target row, after which
 * GridFoucus moves the cursor there. Rows whose food number is ITEM_MENU_NAME_STAR act as limits,
 * and a row with a group value in COL_GROUP_WAK cannot move. After a move, the COL_ITEMADD and
 * COL_MEALADD cells of the top rows found before the move are set to 0.
 */
using System;
using System.Data;
using System.Windows.Forms;
using NutritionControls.Forms;
using GrapeCity.Win.Editors;
using C1.Win.C1FlexGrid;
using NutritionService.Enums;
using NutritionService.Forms;

namespace NutritionWeekMenu.Forms
{
    public partial class WeekMenuFrm
    {
        /// <summary>
        /// 食材行移動
        /// </summary>
        /// <param name="moveNo">移動する情報の番号</param>
        /// <param name="Col">列2</param>
        /// <param name="ColNo">列</param>
        private void MoveFoodRows(int moveNo, int Col, int ColNo)
        {
            // The flag records whether any branch moved data. The cells are reset at the end only
            // when it is set.
            var blnChenge = false;

            // strGrd holds one block's worth of cell text, and index 0 matches column Col.
            var strGrd = new string[GRD_COL];
            var intCnt = 0;
            // Convert.ToString turns a null time cell into an empty string.
            var strTime = Convert.ToString(this.grdFoodList.GetData(this.grdFoodList.Row, COL_TIME));

            int Cnt;
            // Both top rows are computed from the position before the move and are used only at
            // the end.
            var intTopRow = ItemTopRow(this.grdFoodList.Row, Col);          // 和が入っているか確認(開始行)
            var intMealTopRow = MealTopRow(this.grdFoodList.Row, Col, strTime);    // 一食の献立が挿入されているか確認(開始行)

            var intSelectRow = this.grdFoodList.RowSel;

            // A current row with any non-blank group value is refused with message I2057, whatever
            // the move kind.
            if (this.grdFoodList.Rows[this.grdFoodList.Row][Col + COL_GROUP_WAK] != null)
            {
                if (this.grdFoodList.Rows[this.grdFoodList.Row][Col + COL_GROUP_WAK].
                    ToString().Trim().Length != 0)
                {
                    DisplayMessage.ShowDialogMessage(
                                                    0,
                                                    "I2057",
                                                    MessageType.OK);
                    return;
                }
            }

            // GetTimeDivId is given the row's time text only when RowSel is above the header.
            if (intSelectRow > 0)
            {
                GetTimeDivId(Convert.ToString(this.grdFoodList.Rows[this.grdFoodList.Row][COL_TIME]));
            }

            switch (moveNo)
            {
                // Moving up needs RowSel > 1, so the row above is not the header, and the current
                // row must not be a star row. A group value in the row above, or a star row above,
                // stops the move.
                case 1:
                    // 献立をひとつ上へ移動する場合(上が和になっていない)
                    if (intSelectRow > 1 &&
                        this.grdFoodList.Rows[this.grdFoodList.Row][Col + COL_FOODNO].ToString() !=
                        ITEM_MENU_NAME_STAR)
                    {

                        // 移動するグループに和が入っていない場合のみ移動可
                        if (this.grdFoodList.Rows[this.grdFoodList.Row - 1][Col + COL_GROUP_WAK] !=
                            null)
                        {
                            if (this.grdFoodList.Rows[this.grdFoodList.Row - 1][Col + COL_GROUP_WAK].
                                ToString().Trim().Length != 0)
                            {
                                DisplayMessage.ShowDialogMessage(
                                                                0,
                                                                "I2057",
                                                                MessageType.OK);
                                return;
                            }
                        }

                        //配膳区分が「＊」の行の場合
                        if (this.grdFoodList.Rows[this.grdFoodList.Row - 1][Col + COL_FOODNO].
                            ToString() == ITEM_MENU_NAME_STAR)
                        {
                            return;
                        }

                        // The two loops swap the rows cell by cell. For row 5 moving up, row 5 is
                        // saved to strGrd and takes row 4's values, then strGrd is written into
                        // row 4. Null cells become empty strings.
                        intCnt = 0;
                        // 対象行取得
                        for (Cnt = Col; Cnt < Col + GRD_COL; Cnt++)
                        {
                            if (this.grdFoodList.Rows[this.grdFoodList.Row][Cnt] != null)
                            {
                                strGrd[intCnt] = this.grdFoodList.Rows[this.grdFoodList.Row][Cnt].ToString();
                            }
                            else
                            {
                                strGrd[intCnt] = "";
                            }

                            if (this.grdFoodList.Rows[this.grdFoodList.Row - 1][Cnt] != null)
                            {
                                this.grdFoodList.Rows[this.grdFoodList.Row][Cnt] =
                                    this.grdFoodList.Rows[this.grdFoodList.Row - 1][Cnt];

                            }
                            else
                            {
                                this.grdFoodList.Rows[this.grdFoodList.Row][Cnt] = "";
                            }

                            intCnt++;
                        }

                        intCnt = 0;
                        // 1行上に設定
                        for (Cnt = Col; Cnt < Col + GRD_COL; Cnt++)
                        {
                            this.grdFoodList.Rows[this.grdFoodList.Row - 1][Cnt] = strGrd[intCnt];
                            intCnt++;
                        }

                        blnChenge = true;

                        // The cursor follows the moved row to its new place.
                        GridFoucus(this.grdFoodList.Row - 1, ColNo);
                    }

                    break;
                    //<summary>
                    //献立をひとつ下へ移動する場合
                    //移動先が和になっていない場合
                    //</summary>
                case 2:
                    // The move down checks that a row below exists before it uses that row.
                    if (intSelectRow > 0 &&
                        this.grdFoodList.Row + 1 < this.grdFoodList.Rows.Count &&
                        this.grdFoodList.Rows[this.grdFoodList.Row][Col + COL_FOODNO].ToString() !=
                        ITEM_MENU_NAME_STAR)
                    {

                        // 移動するグループに和が入っていない場合のみ移動可
                        if (this.grdFoodList.Rows[this.grdFoodList.Row + 1][Col + COL_GROUP_WAK] !=
                            null)
                        {
                            // The row below is checked the same way as the row above in case 1,
                            // and a group value there blocks the move.
                            if (this.grdFoodList.Rows[this.grdFoodList.Row + 1][Col + COL_GROUP_WAK].
                                ToString().Trim().Length != 0)
                            {
                                DisplayMessage.ShowDialogMessage(
                                                                0,
                                                                "I2057",
                                                                MessageType.OK);
                                return;
                            }
                        }

                        //配膳区分が「＊」の行の場合
                        if (Convert.ToString(this.grdFoodList.Rows[this.grdFoodList.Row + 1][Col + COL_FOODNO]) ==
                            ITEM_MENU_NAME_STAR)
                        {
                            return;
                        }

                        //食品Noがないとき、次の行へ移動不可
                        if (this.grdFoodList.Rows[this.grdFoodList.Row + 1][Col + COL_FOODNO] == null)
                        {
                            // A null or blank food number below ends the move, so a row never
                            // drops past the last filled row.
                            return;
                        }
                        if (this.grdFoodList.Rows[this.grdFoodList.Row + 1][Col + COL_FOODNO].
                            ToString().Trim().Length == 0)
                        {
                            return;
                        }

                        // The swap is the same as for moving up, with Row + 1 as the partner row.
                        intCnt = 0;
                        // 対象行取得
                        for (Cnt = Col; Cnt < Col + GRD_COL; Cnt++)
                        {
                            if (this.grdFoodList.Rows[this.grdFoodList.Row][Cnt] != null)
                            {
                                strGrd[intCnt] = this.grdFoodList.Rows[this.grdFoodList.Row][Cnt].ToString();
                            }
                            else
                            {
                                strGrd[intCnt] = "";
                            }

                            if (this.grdFoodList.Rows[this.grdFoodList.Row + 1][Cnt] != null)
                            {
                                this.grdFoodList.Rows[this.grdFoodList.Row][Cnt] =
                                    this.grdFoodList.Rows[this.grdFoodList.Row + 1][Cnt];

                            }
                            else
                            {
                                this.grdFoodList.Rows[this.grdFoodList.Row][Cnt] = "";
                            }

                            intCnt++;
                        }

                        intCnt = 0;
                        // 1行下に設定
                        for (Cnt = Col; Cnt < Col + GRD_COL; Cnt++)
                        {
                            this.grdFoodList.Rows[this.grdFoodList.Row + 1][Cnt] = strGrd[intCnt];
                            intCnt++;
                        }

                        blnChenge = true;

                        GridFoucus(this.grdFoodList.Row + 1, ColNo);

                    }

                    break;
                    //<summary>
                    //献立を先頭へ移動する場合
                    //</summary>
                case 3:
                    // Moving to the top searches upward for the nearest star row. If there is
                    // none, intTp stays 1 and the row lands in row 2.
                    if (intSelectRow > 1)
                    {

                        var intTp = 1;
                        for (var Cnt2 = this.grdFoodList.Row - 1; Cnt2 > 0; Cnt2--)
                        {
                            if (Convert.ToString(this.grdFoodList.Rows[Cnt2][Col + COL_FOODNO]) ==
                                ITEM_MENU_NAME_STAR)
                            {
                                intTp = Cnt2;
                                break;
                            }
                        }

                        intCnt = 0;
                        // 対象行取得
                        for (Cnt = Col; Cnt < Col + GRD_COL; Cnt++)
                        {
                            // Convert.ToString stores null cells as empty strings.
                            strGrd[intCnt] = Convert.ToString(this.grdFoodList.Rows[this.grdFoodList.Row][Cnt]);
                            intCnt++;
                        }

                        // 一行ずつ下へ
                        for (var Cnt2 = this.grdFoodList.Row - 1; Cnt2 > intTp; Cnt2--)
                        {
                            // Rows intTp + 1 to Row - 1 each shift down one place, starting from
                            // the bottom so that no row is overwritten before it is copied. For
                            // example, with a star at row 3 and the current row 7, rows 6, 5 and 4
                            // move to 7, 6 and 5, and the saved row goes into row 4.
                            for (Cnt = Col; Cnt < Col + GRD_COL; Cnt++)
                            {
                                this.grdFoodList.Rows[Cnt2 + 1][Cnt] = this.grdFoodList.Rows[Cnt2][Cnt];
                            }
                        }

                        intCnt = 0;
                        // 展開した行に設定
                        for (Cnt = Col; Cnt < Col + GRD_COL; Cnt++)
                        {
                            this.grdFoodList.Rows[intTp + 1][Cnt] = strGrd[intCnt];
                            intCnt++;
                        }

                        blnChenge = true;

                        GridFoucus(intTp + 1, ColNo);
                    }

                    break;
                    //<summary>
                    //献立を最後尾へ移動する場合
                    //</summary>
                case 4:
                    // Moving to the end searches downward for the first star row or blank
                    // food-number row. The moved row is placed just above it.
                    if (intSelectRow > 1)
                    {

                        var intTp = this.grdFoodList.Rows.Count - 1;

                        for (var Cnt2 = this.grdFoodList.Row + 1; Cnt2 < this.grdFoodList.Rows.Count; Cnt2++)
                        {
                            if (Convert.ToString(this.grdFoodList.Rows[Cnt2][Col + COL_FOODNO]) ==
                                ITEM_MENU_NAME_STAR ||
                                Convert.ToString(this.grdFoodList.Rows[Cnt2][Col + COL_FOODNO]).Trim().Length ==
                                0)
                            {
                                intTp = Cnt2;
                                break;
                            }
                        }

                        intCnt = 0;
                        // 対象行取得
                        for (Cnt = Col; Cnt < Col + GRD_COL; Cnt++)
                        {
                            strGrd[intCnt] = Convert.ToString(this.grdFoodList.Rows[this.grdFoodList.Row][Cnt]);
                            intCnt++;
                        }

                        // 一行ずつ上へ
                        for (var Cnt2 = this.grdFoodList.Row; Cnt2 < intTp; Cnt2++)
                        {
                            // From Row up to intTp - 1, each row takes the row below, working from
                            // the top down. For example, with the current row 4 and a star at row
                            // 8, rows 4 to 7 take rows 5 to 8, then the saved row overwrites row 7
                            // and sits directly above the star row.
                            for (Cnt = Col; Cnt < Col + GRD_COL; Cnt++)
                            {
                                this.grdFoodList.Rows[Cnt2][Cnt] = this.grdFoodList.Rows[Cnt2 + 1][Cnt];
                            }
                        }

                        intCnt = 0;
                        // 展開した行に設定
                        for (Cnt = Col; Cnt < Col + GRD_COL; Cnt++)
                        {
                            this.grdFoodList.Rows[intTp - 1][Cnt] = strGrd[intCnt];
                            intCnt++;
                        }

                        blnChenge = true;

                        GridFoucus(intTp - 1, ColNo);
                    }

                    break;
            }

            if (blnChenge)
            {
                // These cells are set to 0 only after a real move. Refused or blocked moves leave
                // them unchanged.
                this.grdFoodList.SetData(intTopRow, Col + COL_ITEMADD, 0);
                this.grdFoodList.SetData(intMealTopRow, Col + COL_MEALADD, 0);
            }
        }
    }
}
