/*
 * Writes one daily menu's per-food nutrient detail block into the worksheet pv_食品毎栄養成分詳細表,
 * starting at the row passed in rRow. The block's template rows are first grown, by inserting
 * copies of a formatted row, or shrunk, by deleting rows, so that they match listCount. Then the
 * menu date, kind and name are set, the string and numeric buffers are written as two-dimensional
 * arrays, and each food's group of rows gets an outer border. rRow is advanced past the block so
 * that the caller can write the next day below it.
 */
using System;
using System.Linq;
using System.Data;
using Microsoft.Office.Interop.Excel;
using NutritionService;
using NutritionService.Classes;
using NutritionSearchForm;
using NutritionControls;
using NutritionService.BObject;

namespace NutritionStatistics.StatisticsToolClasses
{
    public partial class StatisticsToolManager : IDisposable
    {
        #region "-食品毎の栄養成分を表示する-Excel"

        ///--------------------------------------------------
        /// <summary >
        /// 一日献立単位の栄養成分詳細表を出力する
        /// </summary>
        /// --------------------------------------------------
        private void Sf_栄養成分詳細表出力(ref int rRow, String[,] strBuff栄養詳細 , double[,] dblBuff栄養詳細, int listCount, OneDayMenuData oneDayMenuData)
        {
            Microsoft.Office.Interop.Excel.Range range;

            //-------------------------------------------------
            // *** 栄養詳細表のフォーマット作成 ***
            //-------------------------------------------------
            if (listCount > 3)                          //食品数が１つ以上（ヘッダー行＋１）あるときは、行を挿入
            {
                // Data occupies rows rRow + 8 through rRow + listCount + 7, and the template holds
                // three such rows. Row rRow + 9 is kept as the pattern row, and listCount - 3 rows
                // are inserted below it; for example, listCount 5 inserts rRow + 10 and rRow + 11.
                // The pattern row lies above the insertion point, so the saved range still points
                // at it when it is copied after the insert.
                range = pv_食品毎栄養成分詳細表.get_Range(
                            DBService.setExcel(rRow + 9, StatisticsToolDefine.EXCEL_GRAPH_FSTCOL) + ":"
                            + DBService.setExcel(rRow + 9, StatisticsToolDefine.EXCEL_DT2_MAXCOL));
                pv_食品毎栄養成分詳細表.get_Range(
                              DBService.setExcel(rRow + 10, StatisticsToolDefine.EXCEL_GRAPH_FSTCOL) + ":"
                            + DBService.setExcel(rRow + listCount + 6, StatisticsToolDefine.EXCEL_DT2_MAXCOL)).Insert(XlInsertShiftDirection.xlShiftDown);
                range.Copy();
                pv_食品毎栄養成分詳細表.get_Range(
                              DBService.setExcel(rRow + 10, StatisticsToolDefine.EXCEL_GRAPH_FSTCOL) + ":"
                            + DBService.setExcel(rRow + listCount + 6, StatisticsToolDefine.EXCEL_DT2_MAXCOL)).PasteSpecial(XlPasteType.xlPasteAll
                                                                                                                          , XlPasteSpecialOperation.xlPasteSpecialOperationNone
                                                                                                                          , false                                                         //SkipBlank
                                                                                                                          , false);                                                       //Transpose
            }
            else if ((listCount < 3) && (DelFlg == 0))           //食品数がゼロのときは、空行にしておく
            {
                // Deletes 3 - listCount rows from rRow + 9; for example, listCount 1 removes rRow
                // + 9 and rRow + 10. With listCount exactly 3 neither branch runs, and a nonzero
                // DelFlg keeps the extra rows.
                range = pv_食品毎栄養成分詳細表.get_Range(
                            DBService.setExcel(rRow + 9, StatisticsToolDefine.EXCEL_GRAPH_FSTCOL) + ":"
                            + DBService.setExcel(rRow + 11 - listCount, StatisticsToolDefine.EXCEL_LASTCOL));
                range.Delete(XlDeleteShiftDirection.xlShiftUp);
            }

            //-------------------------------------------------
            //献立日付・献立区分・献立名の出力
            pv_食品毎栄養成分詳細表.Cells[(rRow + 3), 2] = oneDayMenuData.MenuDate;                    //献立日付
            pv_食品毎栄養成分詳細表.Cells[(rRow + 6), 2] = oneDayMenuData.FoodKind.FoodKindName;      //献立区分
            pv_食品毎栄養成分詳細表.Cells[(rRow + 6), 3] = oneDayMenuData.MenuName;                   //献立名

            //-------------------------------------------------
            //栄養詳細表の出力
            //-------------------------------------------------
            int ColCount;
            // The last numeric column is ColCount + 2; when TagetPr is 0 it is 134 columns
            // narrower.
            ColCount = 196;
            if (TagetPr == 0) ColCount = 196 - 134;
            // Both buffers are written to listCount rows, so their first dimension should equal
            // listCount and their second the column span of each range.
            range = pv_食品毎栄養成分詳細表.get_Range(
                        DBService.setExcel(rRow + 8, StatisticsToolDefine.EXCEL_NAME_COL) + ":"
                      + DBService.setExcel(rRow + listCount + 7, StatisticsToolDefine.EXCEL_DT2_NAMECOL));
            range.Value2 = strBuff栄養詳細;
            range = pv_食品毎栄養成分詳細表.get_Range(
                        DBService.setExcel(rRow + 8, StatisticsToolDefine.EXCEL_DT2_CODECOL) + ":"
                      + DBService.setExcel(rRow + listCount + 7, ColCount + 2));
            range.Value2 = dblBuff栄養詳細;

            //-------------------------------------------------
            //食品行の外枠を一括して罫線をひく
            //-------------------------------------------------
            int iLast = 0;
            // A nonempty first column in a buffer row marks the start of a new food group. Each
            // time one is found, the previous group, rows iLast through i - 1, is boxed.
            for (int i = 1; i < listCount; i++)
            {
                if (strBuff栄養詳細[i, 0] != "")
                {
                    range = pv_食品毎栄養成分詳細表.get_Range(
                                DBService.setExcel(rRow + iLast + 8, 2) + ":"
                                + DBService.setExcel(rRow + i + 7, 2));

                    Sf_外枠罫線(range, XlLineStyle.xlLineStyleNone, XlLineStyle.xlLineStyleNone);
                    iLast = i;
                }
            }

            // Boxes the last group, which the loop leaves open; with listCount 1 the loop is
            // skipped and this boxes the single row rRow + 8.
            range = pv_食品毎栄養成分詳細表.get_Range(
                        DBService.setExcel(rRow + iLast + 8, 2) + ":"
                        + DBService.setExcel(rRow + listCount + 7, 2));

            Sf_外枠罫線(range, XlLineStyle.xlLineStyleNone, XlLineStyle.xlLineStyleNone);

            // Leaves the sheet active with cell A1 selected.
            ExcelSheetActive(pv_食品毎栄養成分詳細表);
            range = pv_食品毎栄養成分詳細表.get_Range(
                        DBService.setExcel(1, 1) + ":"
                        + DBService.setExcel(1, 1));
            range.Select();

            // Moves past the block, which is 8 rows above the data plus listCount data rows; for
            // example, rRow 0 with listCount 4 becomes 12.
            rRow = rRow + listCount + 8;
        }

        #endregion

    }
}
