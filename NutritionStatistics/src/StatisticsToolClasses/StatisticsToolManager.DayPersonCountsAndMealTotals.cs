/*
 * Fills per-menu buffers from food ingredient records and writes them out to Excel worksheets. For
 * each ingredient, Sf_一食献立_食品集計 stores a row at index rRow in the nutrient detail buffer. When
 * SerchKbn is 1 it also stores that row in the menu table, per-meal and per-item buffers. Once a
 * menu's ingredients are collected, Sf_一食献立_一日集計 records the menu's food-group usage and nutrients
 * in buffer column rDSIndex. Under the same SerchKbn check it writes the per-meal and per-item
 * sheets, growing or shrinking each sheet's block to fit listCount rows and adding multiplication
 * formulas. Sf_一食献立_総計 runs after all menus, producing graphs and summary tables for rDay1 to
 * rDay2.
 */
using static NutritionService.Classes.DBService;

using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Microsoft.Office.Interop.Excel;
using FarPoint.Win.Spread;

using NutritionControls;
using NutritionService.Classes;
using NutritionService.BObject;

using NutritionService.BLogic;
using DataManager = NutritionService.Classes.DBService;
namespace NutritionStatistics.StatisticsToolClasses
{
    public partial class StatisticsToolManager : IDisposable
    {
        /// <summary>
        /// （集計表）食品群別使用量集計処理
        /// </summary>    
        private void Sf_食品群別使用量集計(int MokuhyoCount, int rDSIndex, OneDayMenuData oneDayMenuData,
                                           FoodIngredientTomato rFoodIngredientTomato, ref string[,] strBuff使用量_食品群別, ref double[,] dblBuff使用量_食品群別,
                                           ref double[,] dblBuff栄養量_食品群別, double[] r食品群別_使用量_OneDay)
        {
            // Each menu fills one column, rDSIndex, of these buffers. The name goes in row 0, the
            // food-group usage figures in rows 0 to MokuhyoCount - 1, and the fourteen nutrient
            // values in rows 0 to 13 of the nutrient buffer.
            strBuff使用量_食品群別[0, rDSIndex] = oneDayMenuData.MenuName;
            // Copies exactly MokuhyoCount entries, so r食品群別_使用量_OneDay and the buffer's first
            // dimension must each hold at least that many, or an IndexOutOfRangeException is
            // thrown.
            for (int intCol = 0; intCol < MokuhyoCount; intCol++)
            {
                dblBuff使用量_食品群別[intCol, rDSIndex] = r食品群別_使用量_OneDay[intCol];
            }
            // Row positions are fixed, from Calorie at 0 to SaltSuitableQuantity at 13, so
            // inserting a nutrient here shifts every later row for whatever reads the buffer.
            dblBuff栄養量_食品群別[0, rDSIndex] = rFoodIngredientTomato.Calorie;
            dblBuff栄養量_食品群別[1, rDSIndex] = rFoodIngredientTomato.Protein;
            dblBuff栄養量_食品群別[2, rDSIndex] = rFoodIngredientTomato.Fat;
            dblBuff栄養量_食品群別[3, rDSIndex] = rFoodIngredientTomato.Carbohydrate;
            dblBuff栄養量_食品群別[4, rDSIndex] = rFoodIngredientTomato.Sodium;
            dblBuff栄養量_食品群別[5, rDSIndex] = rFoodIngredientTomato.Calcium;
            dblBuff栄養量_食品群別[6, rDSIndex] = rFoodIngredientTomato.Iron;
            dblBuff栄養量_食品群別[7, rDSIndex] = rFoodIngredientTomato.RetinolEquivalance;
            dblBuff栄養量_食品群別[8, rDSIndex] = rFoodIngredientTomato.VitaminB1;
            dblBuff栄養量_食品群別[9, rDSIndex] = rFoodIngredientTomato.VitaminB2;
            dblBuff栄養量_食品群別[10, rDSIndex] = rFoodIngredientTomato.VitaminC;
            dblBuff栄養量_食品群別[11, rDSIndex] = rFoodIngredientTomato.Cholestrol;
            dblBuff栄養量_食品群別[12, rDSIndex] = rFoodIngredientTomato.DietaryFiberGross;
            dblBuff栄養量_食品群別[13, rDSIndex] = rFoodIngredientTomato.SaltSuitableQuantity;
        }

        #region 指定食品集計表(一食毎人数グループ)

        /// <summary>
        /// （リスト８１）一食毎人数指定食品集計処理
        /// </summary>
        private void Sf_一食毎人数指定食品集計(ref int rRow, ref bool TitleOut, FoodIngredient rFoodIngredient,
                                               string outTimeName, string outMenuName, ref string[,] strBuff一食毎, ref double[,] dblBuff一食毎,
                                               ref double[,] dblBuff一食毎_集計用)
        {
            // Time and menu names are written only on a group's first row (TitleOut true), and
            // other rows get empty strings. The output method finds where each time group begins
            // by looking for a non-empty time column.
            if (TitleOut)
            {
                strBuff一食毎[rRow, 0] = outTimeName;
                strBuff一食毎[rRow, 1] = outMenuName;
            }
            else
            {
                strBuff一食毎[rRow, 0] = "";
                strBuff一食毎[rRow, 1] = "";
            }

            // rRow is only read here; moving to the next buffer row is left to the caller.
            strBuff一食毎[rRow, 2] = rFoodIngredient.FoodName;
            dblBuff一食毎[rRow, 0] = rFoodIngredient.Weight;

            //1食毎の人数別（集計時の読込み用）
            dblBuff一食毎_集計用[rRow, 0] = rFoodIngredient.Weight;
            if (rFoodIngredient.ScrapageRate > 0)
            {
                // Row figure including waste: the weight divided by the usable share. For
                // example, 50 g at rate 10 gives 50 * 100 / 90 = about 56 g. A rate of zero or
                // below leaves the weight unchanged.
                dblBuff一食毎_集計用[rRow, 1] = rFoodIngredient.Weight * 100 / (100 - rFoodIngredient.ScrapageRate);
            }
            else
            {
                dblBuff一食毎_集計用[rRow, 1] = rFoodIngredient.Weight;
            }

        }
        ///
        /// （リスト８１）一食毎人数指定食品集計出力処理
        /// 
        private void Sf_一食毎人数指定食品集計出力(ref int rRow, int listCount, OneDayMenuData oneDayMenuData,
                                                   string[,] strBuff一食毎, double[,] dblBuff一食毎,
                                                   double[,] dblBuff一食毎_集計用)
        {
            // intForPlus stays 0 throughout, so every offset below is relative to rRow alone.
            int intForPlus = 0;
            int[] intForFactor = new int[4];

            Microsoft.Office.Interop.Excel.Range objCell;

            // The block already holds three detail rows, from rRow + 8. With more items, listCount
            // - 3 rows are inserted from rRow + 10 and given the formatting of row rRow + 9. For
            // listCount 5, rows rRow + 10 and rRow + 11 are added.
            if (listCount > 3)
            {
                objCell = pv_一食指定食品集計表.get_Range(setExcel(rRow + 9 + intForPlus, 1),
                    setExcel(rRow + 9 + intForPlus, 10));

                pv_一食指定食品集計表.get_Range(setExcel(rRow + 10 + intForPlus, 1),
                    setExcel(rRow + listCount + 6 + intForPlus, 10)).Insert(XlInsertShiftDirection.xlShiftDown);

                // The copied row, rRow + 9, lies above the insertion point, so Insert does not
                // move it. PasteSpecial then formats every inserted row like it.
                objCell.Copy();

                pv_一食指定食品集計表.get_Range(setExcel(rRow + 10 + intForPlus, 1),
                setExcel(rRow + listCount + 6 + intForPlus, 10)).PasteSpecial(XlPasteType.xlPasteAll, XlPasteSpecialOperation.xlPasteSpecialOperationNone, false, false);
            }
            else if (listCount < 3 && DelFlg == 0)
            {
                // With fewer than three items and DelFlg 0, the surplus 3 - listCount rows from
                // rRow + 9 are deleted; listCount 1 removes rows rRow + 9 and rRow + 10. Exactly
                // three items leaves the block unchanged.
                objCell = pv_一食指定食品集計表.get_Range(setExcel(rRow + 9 + intForPlus, 1),
                    setExcel(rRow + 11 - listCount + intForPlus, 10));

                objCell.Delete(XlDeleteShiftDirection.xlShiftUp);
            }
            // Rows rRow + 2 and rRow + 7 get height 28. Food kind and date go on row rRow + 2, and
            // the menu name goes on row rRow + 3.
            pv_一食指定食品集計表.Rows[rRow + 2 + intForPlus].RowHeight = 28;

            pv_一食指定食品集計表.Rows[rRow + 2 + 5 + intForPlus].RowHeight = 28;

            pv_一食指定食品集計表.Cells[rRow + 2 + intForPlus, 2] = oneDayMenuData.FoodKind.FoodKindName;
            pv_一食指定食品集計表.Cells[rRow + 2 + intForPlus, 4] = oneDayMenuData.MenuDate;

            pv_一食指定食品集計表.Cells[rRow + 2 + 1 + intForPlus, 2] = oneDayMenuData.MenuName;

            // Each buffer is assigned in one Value2 call to a range of listCount rows starting at
            // rRow + 8. Names go to columns B to D and weights to E. The raw and waste-adjusted
            // weights go to O and P, which the formulas below read.
            objCell = pv_一食指定食品集計表.get_Range(setExcel(rRow + 8 + intForPlus, 2), setExcel(rRow + listCount + 7 + intForPlus, 4));
            objCell.Value2 = strBuff一食毎;

            objCell = pv_一食指定食品集計表.get_Range(setExcel(rRow + 8 + intForPlus, 5), setExcel(rRow + listCount + 7 + intForPlus, 5));
            objCell.Value2 = dblBuff一食毎;

            objCell = pv_一食指定食品集計表.get_Range(setExcel(rRow + 8 + intForPlus, 15), setExcel(rRow + listCount + 7 + intForPlus, 16));
            objCell.Value2 = dblBuff一食毎_集計用;

            int intForRow = rRow + intForPlus;
            // Rows rRow + 3 to rRow + 6 each hold a factor cell in column F, one per time zone, in
            // the order of NMService.isTimeZone entries 0 to 3.
            intForFactor[0] = rRow + 3 + intForPlus;
            intForFactor[1] = rRow + 3 + intForPlus + 1;
            intForFactor[2] = rRow + 3 + intForPlus + 2;
            intForFactor[3] = rRow + 3 + intForPlus + 3;
            // Rows before any time-zone name is matched use the first factor row.
            int intFactorRow = intForFactor[0];

            int intRow = 0;
            // A row whose time column equals a time-zone name switches the factor row and resets
            // intForRow to rRow + intCol and intRow to 0. So intForRow + intRow always equals rRow
            // + intCol, and each formula lands on its own detail row.
            for (int intCol = 0; intCol < listCount; intCol++)
            {
                //時間帯によって必要なタグのセット先を変更する
                if (strBuff一食毎[intCol, 0] == NMService.isTimeZone[0].TimeName)//朝食
                {
                    intFactorRow = intForFactor[0];
                    intRow = 0;
                    intForRow = rRow + intCol;
                }

                if (strBuff一食毎[intCol, 0] == NMService.isTimeZone[1].TimeName)//昼食
                {
                    intFactorRow = intForFactor[1];
                    intRow = 0;
                    intForRow = rRow + intCol;
                }

                if (strBuff一食毎[intCol, 0] == NMService.isTimeZone[2].TimeName)
                {
                    intFactorRow = intForFactor[2];
                    intRow = 0;
                    intForRow = rRow + intCol;
                }

                if (strBuff一食毎[intCol, 0] == NMService.isTimeZone[3].TimeName)//間食
                {
                    intFactorRow = intForFactor[3];
                    intRow = 0;
                    intForRow = rRow + intCol;
                }

                // Example: with rRow 10, item intCol 2 under the second time zone writes
                // =O20*$F$14 into F20 and =P20*$F$14 into G20. This scales the raw and
                // waste-adjusted weights by that zone's factor.
                pv_一食指定食品集計表.Cells[intForRow + intRow + 8, 6] = "=O" + (rRow + intCol + 8) + "*$F$" + intFactorRow;
                
                pv_一食指定食品集計表.Cells[intForRow + intRow + 8, 7] = "=P" + (rRow + intCol + 8) + "*$F$" + intFactorRow;

                intRow++;

            }

            // Outlines each time group in column B. From the second row on, every non-empty time
            // cell closes the previous group, from rRow + intRowRange + 8 down to the row above
            // it. intRowRange then moves to the new group's start.
            int intRowRange = 0;
            for (int intCol = 1; intCol < listCount; intCol++)
            {
                if (strBuff一食毎[intCol, 0].Length != 0)
                {
                    objCell = pv_一食指定食品集計表.get_Range(setExcel(rRow + intRowRange + 8 + intForPlus, 2),
                    setExcel(rRow + intCol + 7, 2));

                    Sf_外枠罫線(objCell, XlLineStyle.xlLineStyleNone, XlLineStyle.xlLineStyleNone);
                    intRowRange = intCol;
                }
            }
            // The loop never closes the last group, so its range is handled here and runs to the
            // final detail row, rRow + listCount + 7.
            objCell = pv_一食指定食品集計表.get_Range(setExcel(rRow + intRowRange + 8 + intForPlus, 2),
                    setExcel(rRow + listCount + 7, 2));

            Sf_外枠罫線(objCell, XlLineStyle.xlLineStyleNone, XlLineStyle.xlLineStyleNone);

            // Activates the sheet and selects A1, leaving the view at the top.
            ExcelSheetActive(pv_一食指定食品集計表);
            objCell = pv_一食指定食品集計表.get_Range(setExcel(1, 1), setExcel(1, 1));
            objCell.Select();
            // Advances the caller's row cursor past this block by listCount + 7 rows. With 5 items
            // and rRow 10, the next block starts at 22.
            rRow = rRow + listCount + 7 + intForPlus;
        }
        #endregion

        #region 指定食品集計表(一品毎人数グループ)
        /// <summary>
        /// （リスト８２）一品毎人数指定食品集計処理
        /// </summary>
        private void Sf_一品毎人数指定食品集計(ref int rRow, ref bool TitleOut, FoodIngredient rFoodIngredient,
                                               string outTimeName, string outMenuName, ref string[,] strBuff一品毎,
                                               ref string[,] strBuff一品毎_食品名, ref double[,] dblBuff一品毎,
                                               ref double[,] dblBuff一品毎_集計用)
        {
            // Same rule as the per-meal list: names go only on a group's first row. Here the menu
            // column (index 1) also tells the output method where to start a new merged factor
            // cell.
            if (TitleOut)
            {
                strBuff一品毎[rRow, 0] = outTimeName;
                strBuff一品毎[rRow, 1] = outMenuName;
            }
            else
            {
                strBuff一品毎[rRow, 0] = "";
                strBuff一品毎[rRow, 1] = "";
            }

            //食品名設定
            strBuff一品毎_食品名[rRow, 0] = rFoodIngredient.FoodName;
            // The weight goes to a one-column buffer written to column F. The food name above has
            // its own buffer because the sheet puts it in column E, apart from the names in B and
            // C.
            dblBuff一品毎[rRow, 0] = rFoodIngredient.Weight;

            //1食毎の人数別（集計時の読込み用）
            dblBuff一品毎_集計用[rRow, 0] = rFoodIngredient.Weight;
            if (rFoodIngredient.ScrapageRate > 0)
            {
                // Same waste scaling as the per-meal list: 75 g at rate 25 gives 75 * 100 / 75 =
                // 100 g. A rate of zero or below keeps the raw weight.
                dblBuff一品毎_集計用[rRow, 1] = rFoodIngredient.Weight * 100 / (100 - rFoodIngredient.ScrapageRate);
            }
            else
            {
                dblBuff一品毎_集計用[rRow, 1] = rFoodIngredient.Weight;
            }
        }

        /// <summary>
        /// （リスト８２）一品毎人数指定食品集計出力処理
        /// </summary>
        private void Sf_一品毎人数指定食品集計出力(ref int rRow, int listCount, OneDayMenuData oneDayMenuData,
                                                 string[,] strBuff一品毎, string[,] strBuff一品毎_食品名, double[,] dblBuff一品毎,
                                                 double[,] dblBuff一品毎_集計用)
        {
            Microsoft.Office.Interop.Excel.Range objCell;

            // This block's details start at rRow + 4 and already hold three rows. More items copy
            // row rRow + 5 into listCount - 3 rows inserted from rRow + 6. Fewer items with DelFlg
            // 0 delete rows rRow + 5 to rRow + 7 - listCount, which is two rows for a single item.
            if (listCount > 3)
            {
                objCell = pv_一品指定食品集計表.get_Range(setExcel(rRow + 5, 1),
                    setExcel(rRow + 5, 10));

                pv_一品指定食品集計表.get_Range(setExcel(rRow + 5 + 1, 1),
                    setExcel(rRow + listCount + 2, 10)).Insert(XlInsertShiftDirection.xlShiftDown);

                objCell.Copy();

                pv_一品指定食品集計表.get_Range(setExcel(rRow + 5 + 1, 1),
                    setExcel(rRow + listCount + 2, 10)).PasteSpecial(XlPasteType.xlPasteAll, XlPasteSpecialOperation.xlPasteSpecialOperationNone, false, false);

            }
            else if (listCount < 3 && DelFlg == 0)
            {
                objCell = pv_一品指定食品集計表.get_Range(setExcel(rRow + 5, 1),
                    setExcel(rRow + 7 - listCount, 10));

                objCell.Delete(XlDeleteShiftDirection.xlShiftUp);
            }

            // Header row rRow + 2 carries food kind in C, date in E and menu name in F.
            pv_一品指定食品集計表.Rows[rRow + 2].RowHeight = 28;
            pv_一品指定食品集計表.Rows[rRow + 2 + 1].RowHeight = 28;

            pv_一品指定食品集計表.Cells[rRow + 2, 3] = oneDayMenuData.FoodKind.FoodKindName;
            pv_一品指定食品集計表.Cells[rRow + 2, 5] = oneDayMenuData.MenuDate;

            pv_一品指定食品集計表.Cells[rRow + 2, 6] = oneDayMenuData.MenuName;          

            // Buffers go out as blocks from row rRow + 4. Time and menu names go to B:C, food
            // names to E and weights to F. Raw and waste-adjusted weights go to O:P.
            objCell = pv_一品指定食品集計表.get_Range(setExcel(rRow + 2 + 2, 2), 
                setExcel(rRow + listCount + 2 + 1, 3));
            objCell.Value2 = strBuff一品毎;

            objCell = pv_一品指定食品集計表.get_Range(setExcel(rRow + 2 + 2, 5), 
                setExcel(rRow + listCount + 2 + 1, 5));
            objCell.Value2 = strBuff一品毎_食品名;

            objCell = pv_一品指定食品集計表.get_Range(setExcel(rRow + 2 + 2, 6), 
                setExcel(rRow + listCount + 2 + 1, 6));
            objCell.Value2 = dblBuff一品毎;

            objCell = pv_一品指定食品集計表.get_Range(setExcel(rRow + 2 + 2, 15), 
                setExcel(rRow + listCount + 2 + 1, 16));
            objCell.Value2 = dblBuff一品毎_集計用;

            // intRowIndex is the start of the current menu group, offset by 4 on the sheet.
            // intMenuRow - 1 is the row of that group's factor cell in column D.
            int intRowIndex = rRow;//明細部開始行
            int intMenuRow = rRow + 4 + 1;//結合開始セル
            int intRow = 0;//表示行インデックス

            // A non-empty menu name starts a new group. Before moving on, column D across the
            // previous group is merged, and intMenuRow advances by that group's size, so
            // intMenuRow - 1 again points at the new group's first row.
            for (int intCol = 0; intCol < listCount; intCol++)
            {
                if (strBuff一品毎[intCol, 1].Length != 0)//ページブレイク
                {
                    if (intCol > 0)
                    {
                        objCell = pv_一品指定食品集計表.get_Range(setExcel(intRowIndex + 4, 4), 
                            setExcel(intRowIndex + intRow + 3, 4));


                        objCell.Merge(false);
                    }

                    intMenuRow = intMenuRow + intRow;
                    intRow = 0;
                    intRowIndex = rRow + intCol;
                }

                // Example: rRow 0, with groups starting at items 0 and 3. Item 4 is row 8 and
                // writes =O8*$D$7 in G8 and =P8*$D$7 in H8. D7 is the top of the second group's
                // merged cell.
                pv_一品指定食品集計表.Cells[intRowIndex + intRow + 4, 7] = "=O" + (intRowIndex + intRow + 4) + "*$D$" + (intMenuRow - 1);
                
                pv_一品指定食品集計表.Cells[intRowIndex + intRow + 4, 8] = "=P" + (intRowIndex + intRow + 4) + "*$D$" + (intMenuRow - 1);

                intRow++;
            }
            // No later menu name triggers the final group's merge, so it is merged here, from its
            // first row to intRowIndex + intRow + 3.
            objCell = pv_一品指定食品集計表.get_Range(setExcel(intRowIndex + 4, 4), 
                setExcel(intRowIndex + intRow + 3, 4));
            objCell.Merge(false);

            // Outlines in column B follow the time column (index 0), not the menu column used for
            // merging.
            int intRowRange = 0;
            for (int intCol = 1; intCol < listCount; intCol++)
            {
                if (strBuff一品毎[intCol, 0].Length != 0)
                {
                    objCell = pv_一品指定食品集計表.get_Range(setExcel(rRow + intRowRange + 4, 2), 
                        setExcel(rRow + intCol + 2 + 1, 2));
                    Sf_外枠罫線(objCell, XlLineStyle.xlLineStyleNone, XlLineStyle.xlLineStyleNone);
                    intRowRange = intCol;
                }
            }

            // Closes the last time group at the final detail row, rRow + listCount + 3.
            objCell = pv_一品指定食品集計表.get_Range(setExcel(rRow + intRowRange + 4, 2), 
                setExcel(rRow + listCount + 3, 2));

            Sf_外枠罫線(objCell, XlLineStyle.xlLineStyleNone, XlLineStyle.xlLineStyleNone);

            ExcelSheetActive(pv_一品指定食品集計表);
            objCell = pv_一品指定食品集計表.get_Range(setExcel(1, 1), setExcel(1, 1));
            objCell.Select();
            // Moves the cursor by listCount + 3 rows. That is four fewer than the per-meal sheet,
            // since these details begin at rRow + 4 instead of rRow + 8.
            rRow = rRow + listCount + 3;
        }
        #endregion

       


        /// <summary>
        /// (栄養計算表)栄養集計献立表出力処理
        /// </summary>
        private void Sf_一食献立_食品集計(ref int rRow, ref bool TitleOut, ref String[,] strBuff栄養詳細,
                                                      ref double[,] dblBuff栄養詳細, FoodIngredient rFoodIngredient,
                                                      FoodIngredientTomato rFoodIngredientTomato,
                                                      FoodIngredientFatty rFoodIngredientFatty,
                                                      FoodIngredientAmino rFoodIngredientAmino,
                                                      FoodIngredientCar rFoodIngredientCar, string outMenuName,
                                                      ref string[,] strBuff献立表, ref double[,] dblBuff献立表,
                                                      ref string[,] strBuff一食毎, ref double[,] dblBuff一食毎,
                                                      ref double[,] dblBuff一食毎_集計用, ref string[,] strBuff一品毎,
                                                      ref string[,] strBuff一品毎_食品名, ref double[,] dblBuff一品毎,
                                                      ref double[,] dblBuff一品毎_集計用)            
        {
            // Called once per food ingredient, and the nutrient detail buffer is always filled.
            // All calls get the same rRow and TitleOut by reference, so the buffers share one row
            // index and each later call sees what earlier ones left in those variables.
            Sf_栄養成分詳細表(ref rRow, ref TitleOut, ref strBuff栄養詳細, ref dblBuff栄養詳細, rFoodIngredient, rFoodIngredientTomato,
                                      rFoodIngredientFatty, rFoodIngredientAmino, rFoodIngredientCar, outMenuName);

            // The menu table, per-meal and per-item buffers receive the ingredient only when
            // SerchKbn is 1.
            if (this.SerchKbn == 1)
            {
                Sf_献立表(ref rRow, ref TitleOut, outMenuName, rFoodIngredient, ref strBuff献立表, ref dblBuff献立表);
            }

            if (this.SerchKbn == 1)
            {
                Sf_一食毎人数指定食品集計(ref rRow, ref TitleOut, rFoodIngredient, outMenuName, ref strBuff一食毎, ref dblBuff一食毎, ref dblBuff一食毎_集計用);                
            }

            if (this.SerchKbn == 1)
            {
                Sf_一品毎人数指定食品集計(ref rRow, ref TitleOut, rFoodIngredient, outMenuName, ref strBuff一品毎, ref strBuff一品毎_食品名, ref dblBuff一品毎, ref dblBuff一品毎_集計用);
            }
        }

        /// <summary>
        /// Flushes one menu's buffers once its ingredients are collected, passing the same
        /// listCount to every sheet writer. rDSIndex selects this menu's buffer column and is not
        /// changed here.
        /// </summary>
        private void Sf_一食献立_一日集計(int MokuhyoCount, ref int rDSIndex, ref int listCount, ref int rRow栄養成分詳細,
                                                         OneMealMenuMaster oneMealMenuMaster, FoodIngredientTomato rFoodIngredientTomato,
                                                         FoodIngredientFatty rFoodIngredientFatty, FoodIngredientAmino rFoodIngredientAmino,
                                                         FoodIngredientCar rFoodIngredientCar, string[,] strBuff栄養詳細, double[,] dblBuff栄養詳細,
                                                         ref string[,] strBuff栄養詳細_献立, ref double[,] dblBuff栄養詳細_献立,
                                                         ref string[,] strBuff使用量_食品群別, ref double[,] dblBuff使用量_食品群別,
                                                         ref double[,] dblBuff栄養量_食品群別, double[] r食品群別_使用量_OneDay,
                                                         string[,] strBuff献立表, double[,] dblBuff献立表, ref int rRow献立表,
                                                         string[,] strBuff一食毎, double[,] dblBuff一食毎, double[,] dblBuff一食毎_集計用,
                                                         ref int rRow一食毎, string[,] strBuff一品毎, string[,] strBuff一品毎_食品名,
                                                         double[,] dblBuff一品毎, double[,] dblBuff一品毎_集計用, ref int rRow一品毎)
        {
            // The menu table, per-meal and per-item sheets are written only when SerchKbn is 1,
            // each advancing its own row cursor.
            if (this.SerchKbn == 1)
            {
                Sf_献立表出力(ref rRow献立表, listCount, oneMealMenuMaster, rFoodIngredientTomato, rFoodIngredientFatty, strBuff献立表, dblBuff献立表);
            }
            
            // Always records the menu's name, food-group usage and nutrient totals in column
            // rDSIndex of the food-group buffers.
            Sf_食品群別使用量集計(MokuhyoCount, rDSIndex, oneMealMenuMaster, rFoodIngredientTomato, ref strBuff使用量_食品群別, ref dblBuff使用量_食品群別, ref dblBuff栄養量_食品群別, r食品群別_使用量_OneDay);

            // The nutrient detail sheet and per-menu nutrient totals are written regardless of
            // SerchKbn.
            Sf_栄養成分詳細表出力(ref rRow栄養成分詳細, strBuff栄養詳細, dblBuff栄養詳細, listCount, oneMealMenuMaster);
            Sf_献立毎栄養成分集計(rDSIndex, oneMealMenuMaster, rFoodIngredientTomato, rFoodIngredientFatty, rFoodIngredientAmino, rFoodIngredientCar, ref strBuff栄養詳細_献立, ref dblBuff栄養詳細_献立);

            if (this.SerchKbn == 1)
            {
                Sf_一食毎人数指定食品集計出力(ref rRow一食毎, listCount, oneMealMenuMaster, strBuff一食毎, dblBuff一食毎, dblBuff一食毎_集計用);
                Sf_一品毎人数指定食品集計出力(ref rRow一品毎, listCount, oneMealMenuMaster,strBuff一品毎, strBuff一品毎_食品名, dblBuff一品毎,dblBuff一品毎_集計用);
            }
        }

        /// <summary>
        /// Runs once after all menus are collected and writes the graphs and summary tables for
        /// rDay1 to rDay2. It uses the balance target for this.balanceTargetCode and the food-group
        /// targets for this.GroupCode and this.foodKbnTagetCode.
        /// </summary>
        private void Sf_一食献立_総計(ref int rRow, ref int rCol,
                                     FoodIngredientTomato rFoodIngredientTomato,
                                     FoodIngredientFatty rFoodIngredientFatty,
                                     FoodIngredientAmino rFoodIngredientAmino,
                                     FoodIngredientCar rFoodIngredientCar,
                                     double[] mv_食品群別_使用量,
                                     FoodIngredientTomato[] mv_食品群別_トマト,
                                     FoodIngredientFatty[] mv_食品群別_脂肪酸,
                                     FoodIngredientAmino[] mv_食品群別_アミノ酸,
                                     FoodIngredientCar[] mv_食品群別_炭水化物,
                                     List<FoodIngredient> rFoodIngredientList,
                                     string[,] strBuff栄養詳細_献立, double[,] dblBuff栄養詳細_献立,
                                     string[,] strBuff使用量_食品群別, double[,] dblBuff使用量_食品群別,
                                     double[,] dblBuff栄養量_食品群別, DateTime rDay1, DateTime rDay2,
                                     Int32 SettingKbnp)
        {

            BalanceTargetData rBalanceTargetData = new BalanceTargetData();
            rBalanceTargetData = BalanceTargetDataManager.GetItem(this.balanceTargetCode, "");

            List<FoodKbnMokuhyo> rFoodKbnMokuhyo = new List<FoodKbnMokuhyo>();
            rFoodKbnMokuhyo = FoodKbnMokuhyoManager.GetList(this.GroupCode, this.foodKbnTagetCode);

            ///１日分の栄養統計グラフ出力処理
            Sf_一日栄養成分統計グラフ出力(rBalanceTargetData, rDay1, rDay2);

            // A SettingKbnp of 2 skips only the nutrient statistics graph; every other output in
            // this method runs regardless.
            if (SettingKbnp != 2)
            {
                ///栄養成分統計グラフ出力処理
                Sf_栄養成分統計グラフ出力(rBalanceTargetData, rFoodIngredientTomato, rFoodIngredientFatty, rFoodIngredientAmino, rFoodIngredientCar, rDay1, rDay2);
            }

            ///食品群別摂取量表出力処理
            Sf_食品群別摂取量グラフ出力(rFoodKbnMokuhyo, rDay1, rDay2);

            ///食品群別栄養量表出力処理
            //食品群別栄養量集計表
            Sf_食品群別栄養量表出力(rFoodKbnMokuhyo, mv_食品群別_使用量,
                                              mv_食品群別_トマト, mv_食品群別_脂肪酸,
                                              mv_食品群別_アミノ酸, mv_食品群別_炭水化物, rDay1, rDay2);

            ///食品群別使用量集計表出力処理
            Sf_食品群別使用量集計表出力(rFoodKbnMokuhyo, strBuff使用量_食品群別, dblBuff使用量_食品群別, dblBuff栄養量_食品群別);

            ///食品別使用量集計表出力処理
            Sf_食品別使用量集計表(rFoodIngredientList, rDay1, rDay2);

            ///献立毎栄養集計表出力処理
            Sf_献立毎栄養成分集計表出力(rDay1, rDay2, strBuff栄養詳細_献立, dblBuff栄養詳細_献立);
        }

        /// <summary>
        /// （リスト２１）献立表出力
        /// </summary>
        private void Sf_献立表(ref int rRow, ref bool TitleOut, string outMenuName,
                                                    FoodIngredient rFoodIngredient, ref string[,] strBuff献立表, ref double[,] dblBuff献立表)
        {
            // The menu name appears only on a group's first row. Each row then holds food name,
            // food number and weight, and rRow is not advanced here.
            if (TitleOut)
            {
                strBuff献立表[rRow, 0] = outMenuName;
            }
            else
            {
                strBuff献立表[rRow, 0] = "";
            }

            strBuff献立表[rRow, 1] = rFoodIngredient.FoodName;
            strBuff献立表[rRow, 2] = rFoodIngredient.FoodNumber;
            dblBuff献立表[rRow, 0] = rFoodIngredient.Weight;


        }
    }
}
