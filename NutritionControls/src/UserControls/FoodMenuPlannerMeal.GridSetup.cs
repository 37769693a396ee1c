/*
 * Resets and lays out the C1FlexGrid controls of the meal tab, removes rows from the food list,
 * and shows dialogs. ClearGrid resets a grid's contents according to a numeric kind. For kind 0 it
 * then calls GridSetting with kind 1, so column widths are recomputed after the row count returns
 * to 30. GridSetting sets column widths as integer percentages of the grid's width, and for some
 * kinds splits the grid's height evenly among its rows and writes "0" into blank cells. DeleteRow
 * removes the selected food row, appends a blank row, and then calls ChangeMenu with the selected
 * menu row.
 */
namespace NutritionControls.UserControls
{
    #region Using
    using System;
    using System.IO;
    using System.Windows.Forms;

    using C1.Win.C1FlexGrid;

    using NutritionService.Enums;
    using NutritionService.Forms;
    #endregion

    #region UserControl
    /// <summary>
    /// 食事タブコンテンツのクラスです。
    /// </summary>
    public partial class FoodMenuPlannerMeal : UserControl
    {
        #region グリッド初期処理 関連

        /// <summary>
        /// グリッドクリア処理
        /// </summary>
        /// <param name="flxgrid">クリア対象のグリッド</param>
        /// <param name="flag">クリア区分</param>
        private void ClearGrid(C1FlexGrid flxgrid, int flag)
        {
            // The flag selects which reset to perform. Values other than 0 to 4 match no case and
            // leave the grid unchanged.
            switch (flag)
            {
                // 食品リストグリッド
                case 0:
                    // ヘッダ部以外クリアする
                    for (int i = 1; i < flxgrid.Rows.Count; i++)
                    {
                        // The loop starts at 1, so the header row keeps its captions. Resetting
                        // Style removes any custom style a row was given elsewhere.
                        flxgrid.Rows[i].Clear(ClearFlags.Content);
                        flxgrid.Rows[i].Style = flxgrid.Styles["Normal"];
                    }

                    // 行数を初期設定に戻す
                    flxgrid.Rows.Count = 30;

                    // This must run after the row count is reset. With exactly 30 rows,
                    // GridSetting case 1 takes the Width + 1 branch rather than the Width - 16
                    // one.
                    this.GridSetting(flxgrid, 1);
                    break;

                // 献立リストグリッド
                case 1:
                    // 行数を初期設定に戻す
                    flxgrid.Rows.Count = 10;

                    // ヘッダ部以外クリアする
                    for (int i = 1; i < flxgrid.Rows.Count; i++)
                    {
                        // Here the row count is fixed at 10 before clearing, so only rows 1 to 9
                        // are visited. Rows added to reach 10 are also cleared.
                        flxgrid.Rows[i].Clear(ClearFlags.Content);
                        flxgrid.Rows[i].Style = flxgrid.Styles["Normal"];
                    }
                    break;

                // Makes the header row as tall as the whole grid. It then writes "0" into every
                // odd-numbered column of that row and leaves even-numbered columns untouched.
                case 2:
                    int GridVerticalHeight = flxgrid.Height;
                    flxgrid.Rows[0].Height = GridVerticalHeight;

                    for (int i = 0; i < flxgrid.Cols.Count; i++)
                    {
                        if (i % 2 != 0)
                        {
                            flxgrid.SetData(0, i, "0");
                        }
                    }

                    break;

                // Zeroes columns 1 to 5 of every row below the header and restores the Normal
                // style. Column 0 keeps its value. Case 4 zeroes the same cells but leaves row
                // styles as they are.
                case 3:
                    for (int i = 1; i < flxgrid.Rows.Count; i++)
                    {
                        flxgrid.SetData(i, 1, "0");
                        flxgrid.SetData(i, 2, "0");
                        flxgrid.SetData(i, 3, "0");
                        flxgrid.SetData(i, 4, "0");
                        flxgrid.SetData(i, 5, "0");

                        flxgrid.Rows[i].Style = flxgrid.Styles["Normal"];

                    }
                    break;
                case 4:
                    for (int i = 1; i < flxgrid.Rows.Count; i++)
                    {
                        flxgrid.SetData(i, 1, "0");
                        flxgrid.SetData(i, 2, "0");
                        flxgrid.SetData(i, 3, "0");
                        flxgrid.SetData(i, 4, "0");
                        flxgrid.SetData(i, 5, "0");
                    }
                    break;
            }
        }

        /// <summary>
        /// グリッドフォーマット設定
        /// </summary>
        /// <param name="flxGrid">フォーマット変更を行うグリッド</param>
        /// <param name="flag">使用対象区分</param>
        private void GridSetting(C1FlexGrid flxGrid, int flag)
        {
            // グリッド幅
            int GridWidthFlg = 0;

            // 行の高さ
            int GridVerticalHeight = 0;

            // Each case adjusts the width by a different amount and then applies fixed percentages
            // with integer division, so fractions of a pixel are dropped.
            switch (flag)
            {
                case 1:
                    // Example: a grid 400 wide with 30 rows gives 401, so the name column becomes
                    // 401 * 34 / 100 = 136. With 31 rows the base width would be 384 instead.
                    if (flxGrid.Rows.Count > 30)
                    {
                        GridWidthFlg = flxGrid.Width - 16;
                    }
                    else
                    {
                        GridWidthFlg = flxGrid.Width + 1;
                    }

                    // Declaring the quantity column as double makes the grid hold values entered
                    // there as numbers rather than text.
                    flxGrid.Cols[grdQuantity].DataType = typeof(double);

                    flxGrid.Cols[grdNumber].Width = GridWidthFlg * 9 / 100;
                    flxGrid.Cols[grdName].Width = GridWidthFlg * 34 / 100;
                    flxGrid.Cols[grdQuantity].Width = GridWidthFlg * 15 / 100;
                    flxGrid.Cols[grdstandardqty].Width = GridWidthFlg * 12 / 100;
                    flxGrid.Cols[grdstandardqty1].Width = GridWidthFlg * 11 / 100;
                    flxGrid.Cols[grdParethisis].Width = GridWidthFlg * 5 / 100;
                    flxGrid.Cols[grdGroup].Width = GridWidthFlg * 15 / 100;

                    flxGrid.Cols[grdNumber].TextAlign = TextAlignEnum.LeftCenter;
                    flxGrid.Cols[grdName].TextAlign = TextAlignEnum.LeftCenter;
                    flxGrid.Cols[grdQuantity].TextAlign = TextAlignEnum.RightCenter;
                    flxGrid.Cols[grdGroup].TextAlign = TextAlignEnum.LeftCenter;
                    flxGrid.Cols[grdstandardqty].TextAlign = TextAlignEnum.LeftCenter;
                    flxGrid.Cols[grdstandardqty1].TextAlign = TextAlignEnum.LeftCenter;

                    flxGrid.Cols[grdNumber].AllowEditing = false;
                    flxGrid.Cols[grdName].AllowEditing = false;
                    // Only fixed cells may merge, and of the rows only row 0 is allowed to.
                    // Writing the same caption into both standard quantity header cells makes them
                    // adjacent equal cells, which the grid merges into one caption spanning the
                    // two columns.
                    flxGrid.AllowMerging = AllowMergingEnum.FixedOnly;

                    flxGrid.Rows[0].AllowMerging = true;

                    CellRange cellRange = flxGrid.GetCellRange(0, grdstandardqty, 0, grdstandardqty1);
                    cellRange.Data = "目安量";
                    break;

                case 2:
                    // This step always works on grdMenuList, whatever grid is passed in. When its
                    // last row's Name holds non-blank text, one row is appended, so the list ends
                    // with an empty row. The counts tested below include that appended row when
                    // flxGrid is grdMenuList.
                    if (grdMenuList.GetData(grdMenuList.Rows.Count - 1, "Name") != null &&
                        grdMenuList.GetData(grdMenuList.Rows.Count - 1, "Name").ToString().Trim() != "")
                    {
                        grdMenuList.Rows.Count = grdMenuList.Rows.Count + 1;
                    }

                    if (flxGrid.Rows.Count > 10)
                    {
                        GridWidthFlg = flxGrid.Width - 16;
                    }
                    else
                    {
                        // Example: a height of 300 with 10 rows gives each row 30. Integer
                        // division drops any remainder. With more than 10 rows, row heights are
                        // left as they are.
                        GridVerticalHeight = flxGrid.Height / flxGrid.Rows.Count;
                        GridWidthFlg = flxGrid.Width + 1;

                        for (int j = 0; j < flxGrid.Rows.Count; j++)
                        {
                            flxGrid.Rows[j].Height = GridVerticalHeight;
                        }
                    }

                    // This threshold is 9 while the one above is 10. With exactly 10 rows, the
                    // Name column narrows to 175 but rows are still stretched to fill the height.
                    if (flxGrid.Rows.Count > 9)
                    {
                        flxGrid.Cols["Name"].Width = 175;
                    }
                    else
                    {
                        flxGrid.Cols["Name"].Width = 200;
                    }

                    flxGrid.Cols["Status"].Width = 48;
                    flxGrid.Cols["Name"].TextAlign = TextAlignEnum.LeftCenter;
                    flxGrid.Cols["Status"].TextAlign = TextAlignEnum.CenterCenter;

                    break;

                case 3:

                    // Columns are addressed by position here, so the grid needs at least six
                    // columns. The six percentages total 100. Example: width 299 gives 300, so
                    // column 2 becomes 60.
                    GridVerticalHeight = flxGrid.Height - 1;
                    GridWidthFlg = flxGrid.Width + 1;

                    flxGrid.Cols[0].AllowEditing = false;

                    flxGrid.Cols[0].Width = GridWidthFlg * 15 / 100;
                    flxGrid.Cols[1].Width = GridWidthFlg * 17 / 100;
                    flxGrid.Cols[2].Width = GridWidthFlg * 20 / 100;
                    flxGrid.Cols[3].Width = GridWidthFlg * 15 / 100;
                    flxGrid.Cols[4].Width = GridWidthFlg * 18 / 100;
                    flxGrid.Cols[5].Width = GridWidthFlg * 15 / 100;

                    flxGrid.Cols[1].DataType = typeof(double);
                    flxGrid.Cols[2].DataType = typeof(double);
                    flxGrid.Cols[3].DataType = typeof(double);
                    flxGrid.Cols[4].DataType = typeof(double);
                    flxGrid.Cols[5].DataType = typeof(double);

                    flxGrid.Cols[1].TextAlignFixed = TextAlignEnum.CenterCenter;
                    flxGrid.Cols[2].TextAlignFixed = TextAlignEnum.CenterCenter;
                    flxGrid.Cols[3].TextAlignFixed = TextAlignEnum.CenterCenter;
                    flxGrid.Cols[4].TextAlignFixed = TextAlignEnum.CenterCenter;
                    flxGrid.Cols[5].TextAlignFixed = TextAlignEnum.CenterCenter;

                    // Example: a height of 121 gives 120 after the subtraction. With 4 rows, each
                    // row becomes 30.
                    GridVerticalHeight = GridVerticalHeight / flxGrid.Rows.Count;

                    for (int j = 0; j < flxGrid.Rows.Count; j++)
                    {
                        flxGrid.Rows[j].Height = GridVerticalHeight;

                        // Column 0 is skipped, but row 0 is included. Blank or whitespace-only
                        // header cells in columns 1 and up are therefore also set to "0".
                        for (int k = 1; k < flxGrid.Cols.Count; k++)
                        {
                            if (flxGrid.GetData(j, k) == null)
                            {
                                flxGrid.SetData(j, k, "0");
                            }
                            else if (flxGrid.GetData(j, k).ToString().Trim() == "")
                            {
                                flxGrid.SetData(j, k, "0");
                            }
                        }
                    }

                    // Rows 1 and 3 become read-only. Together with column 0, which is locked
                    // above, these cells cannot be edited.
                    flxGrid.Rows[1].AllowEditing = false;
                    flxGrid.Rows[3].AllowEditing = false;

                    break;

                // Columns are looked up by name, and each of the five receives 20 percent of the
                // width. Example: width 352 gives each column 70.
                case 4:

                    // バランスガイド表示部
                    GridWidthFlg = flxGrid.Width;
                    GridVerticalHeight = flxGrid.Height - 2;

                    // Grid列の幅をセットする         
                    flxGrid.Cols["Calorie"].Width = GridWidthFlg * 20 / 100;
                    flxGrid.Cols["Protein"].Width = GridWidthFlg * 20 / 100;
                    flxGrid.Cols["Fat"].Width = GridWidthFlg * 20 / 100;
                    flxGrid.Cols["Carbohydrate"].Width = GridWidthFlg * 20 / 100;
                    flxGrid.Cols["Sodium"].Width = GridWidthFlg * 20 / 100;
                    // Replaces the caption of the Calorie column after its width is set. The other
                    // columns keep their existing captions.
                    flxGrid.Cols["Calorie"].Caption = "ｴﾈﾙｷﾞｰ";

                    // ヘッダ部に中寄せのスタイルを設定する
                    flxGrid.Cols["Calorie"].TextAlignFixed = TextAlignEnum.CenterCenter;
                    flxGrid.Cols["Protein"].TextAlignFixed = TextAlignEnum.CenterCenter;
                    flxGrid.Cols["Fat"].TextAlignFixed = TextAlignEnum.CenterCenter;
                    flxGrid.Cols["Carbohydrate"].TextAlignFixed = TextAlignEnum.CenterCenter;
                    flxGrid.Cols["Sodium"].TextAlignFixed = TextAlignEnum.CenterCenter;

                    // Example: a height of 62 with 2 rows gives (62 - 2) / 2 = 30 per row.
                    GridVerticalHeight = GridVerticalHeight / flxGrid.Rows.Count;

                    for (int j = 0; j < flxGrid.Rows.Count; j++)
                    {
                        flxGrid.Rows[j].Height = GridVerticalHeight;
                        for (int k = 1; k < flxGrid.Cols.Count; k++)
                        {
                            if (flxGrid.GetData(j, k) == null)
                            {
                                flxGrid.SetData(j, k, "0");
                            }
                            else if (flxGrid.GetData(j, k).ToString().Trim() == "")
                            {
                                flxGrid.SetData(j, k, "0");
                            }
                        }
                    }

                    break;

                case 5:

                    // The grid is laid out as five label and value column pairs, so it needs at
                    // least ten columns. The ten percentages total 100. Example: width 500 gives
                    // column 0 a width of 70 and column 1 a width of 40.
                    GridVerticalHeight = flxGrid.Height;
                    GridWidthFlg = flxGrid.Width;

                    flxGrid.Cols[0].Width = GridWidthFlg * 14 / 100;
                    flxGrid.Cols[1].Width = GridWidthFlg * 8 / 100;
                    flxGrid.Cols[2].Width = GridWidthFlg * 15 / 100;
                    flxGrid.Cols[3].Width = GridWidthFlg * 8 / 100;
                    flxGrid.Cols[4].Width = GridWidthFlg * 8 / 100;
                    flxGrid.Cols[5].Width = GridWidthFlg * 8 / 100;
                    flxGrid.Cols[6].Width = GridWidthFlg * 15 / 100;
                    flxGrid.Cols[7].Width = GridWidthFlg * 8 / 100;
                    flxGrid.Cols[8].Width = GridWidthFlg * 8 / 100;
                    flxGrid.Cols[9].Width = GridWidthFlg * 8 / 100;

                    // Division binds before subtraction, so this is (height / rows) - 2. Example:
                    // height 60 with 2 rows gives 28.
                    GridVerticalHeight = GridVerticalHeight / flxGrid.Rows.Count - 2;

                    for (int j = 0; j < flxGrid.Rows.Count; j++)
                    {
                        flxGrid.Rows[j].Height = GridVerticalHeight;
                    }

                    for (int k = 0; k < flxGrid.Cols.Count; k++)
                    {
                        // Even columns hold the fixed labels in row 0 and use YellowStyle. Odd
                        // columns hold the values, use Normal, and get "0" in row 0 when that cell
                        // is null or blank.
                        if (k % 2 == 0)
                        {
                            flxGrid.SetData(0, 0, "ｴﾈﾙｷﾞｰ");
                            flxGrid.SetData(0, 2, "たんぱく質");
                            flxGrid.SetData(0, 4, "脂質");
                            flxGrid.SetData(0, 6, "カルシウム");
                            flxGrid.SetData(0, 8, "塩分");

                            flxGrid.Cols[k].Style = flxGrid.Styles["YellowStyle"];
                        }
                        else
                        {
                            flxGrid.Cols[k].Style = flxGrid.Styles["Normal"];

                            if (flxGrid.GetData(0, k) == null)
                            {
                                flxGrid.SetData(0, k, "0");
                            }
                            else if (flxGrid.GetData(0, k).ToString().Trim() == "")
                            {
                                flxGrid.SetData(0, k, "0");
                            }
                        }
                    }
                    // Labels are centered and values are right-aligned, following the same even
                    // and odd split as above.
                    flxGrid.Cols[0].TextAlign = TextAlignEnum.CenterCenter;
                    flxGrid.Cols[2].TextAlign = TextAlignEnum.CenterCenter;
                    flxGrid.Cols[4].TextAlign = TextAlignEnum.CenterCenter;
                    flxGrid.Cols[6].TextAlign = TextAlignEnum.CenterCenter;
                    flxGrid.Cols[8].TextAlign = TextAlignEnum.CenterCenter;

                    flxGrid.Cols[1].TextAlign = TextAlignEnum.RightCenter;
                    flxGrid.Cols[3].TextAlign = TextAlignEnum.RightCenter;
                    flxGrid.Cols[5].TextAlign = TextAlignEnum.RightCenter;
                    flxGrid.Cols[7].TextAlign = TextAlignEnum.RightCenter;
                    flxGrid.Cols[9].TextAlign = TextAlignEnum.RightCenter;
                    break;
            }

        }

        #endregion

        #region グリッド再表示処理

        /// <summary>
        /// グリッド食品削除
        /// </summary>
        private void DeleteRow()
        {
            // The selected row counts as a food entry only if its number cell holds non-empty
            // text. A cell holding only spaces still counts, because no Trim is applied here,
            // unlike the checks elsewhere in this file.
            Boolean listflg = true;
            if (grdFoodList.GetData(grdFoodList.Row, grdNumber) == null)
            {
                listflg = false;
            }
            else if (grdFoodList.GetData(grdFoodList.Row, grdNumber).ToString().Length == 0)
            {
                listflg = false;
            }

            if (listflg)
            {
                // RemoveItem drops the row, and adding one row back keeps the grid's total row
                // count unchanged, with a blank row at the end. ChangeMenu is called only when a
                // row was actually removed, and it receives the menu grid's selected row.
                grdFoodList.RemoveItem(grdFoodList.Row);
                grdFoodList.Rows.Count = grdFoodList.Rows.Count + 1;

                this.ChangeMenu(grdMenuList.Row);
            }
        }

        #endregion

        /// <summary>
        /// Passes 0 as the first argument and the message type through unchanged, and returns the
        /// Boolean result of the dialog.
        /// </summary>
        private Boolean ShowMessage(string Message, MessageType mtype, string addString)
        {
            // StringWriter.NewLine supplies the platform line break. Putting it before addString
            // starts the extra text on its own line. A null addString leaves only the line break,
            // because string concatenation treats null as empty.
            String lString = new StringWriter().NewLine;
            return DisplayMessage.ShowDialogMessage(0, Message, mtype, (lString + addString));
        }
    }
    #endregion
}
