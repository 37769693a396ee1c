/*
 * Collects per-food and per-menu figures into two-dimensional buffers and writes them to Excel
 * worksheets held in fields of the class. For each menu, a collector call fills one buffer row per
 * food. An output call then pastes those rows as a block, resizes the block to the row count, adds
 * formulas that scale columns O and P by one factor cell, and moves the shared row cursor past the
 * block. The totals method writes the summary tables and graphs from the buffers and arrays filled
 * along the way.
 */
using System;
using Excel=Microsoft.Office.Interop.Excel;
using Excel2=Microsoft.Office.Interop.Excel;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Reflection;

using NutritionService.BObject;
using NutritionService.Classes;
using NutritionService.BLogic;

namespace NutritionStatistics.StatisticsToolClasses
{
    public partial class StatisticsToolManager : IDisposable
    {
        #region "食品群別集計"
        /// <summary>
        /// Fills one column, rDSIndex, of three buffers for a single menu: its name in row 0,
        /// MokuhyoCount usage values, and fourteen nutrient totals in rows 0 to 13. A repeated
        /// rDSIndex overwrites the earlier menu's column.
        /// </summary>
        private void Sf_食品群別使用量集計(int MokuhyoCount, int rDSIndex, OneMealMenuMaster oneMealMenuMaster, FoodIngredientTomato rFoodIngredientTomato, ref string[,] strBuff使用量_食品群別, ref double[,] dblBuff使用量_食品群別, ref double[,] dblBuff栄養量_食品群別, double[] r食品群別_使用量_OneDay)
        {

            // 献立名をセット

            strBuff使用量_食品群別[0, rDSIndex] = oneMealMenuMaster.MenuName;
            for (int I = 0; I < MokuhyoCount; I++)
            {
                dblBuff使用量_食品群別[I, rDSIndex] = r食品群別_使用量_OneDay[I];
            }

            // Rows 0 to 13 take the nutrients in this fixed order, so whatever reads the buffer
            // finds calories in row 0 and the salt value in row 13.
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
        #endregion
        #region "一食毎人数指定食品集計"
        /// <summary>
        /// With TitleOut true the row carries the menu name, otherwise an empty string, so a menu's
        /// name can appear on its first food only; TitleOut itself is not changed here.
        /// </summary>
        private void Sf_一食毎人数指定食品集計(ref int rRow, ref bool TitleOut, FoodIngredient rFoodIngredient, string outMenuName, ref string[,] strBuff一食毎, ref double[,] dblBuff一食毎, ref double[,] dblBuff一食毎_集計用)
        {
            if (TitleOut)
            {
                strBuff一食毎[rRow, 0] = outMenuName;
            }
            else
            {
                strBuff一食毎[rRow, 0] = "";
            }
            strBuff一食毎[rRow, 1] = rFoodIngredient.FoodName;
            dblBuff一食毎[rRow, 0] = rFoodIngredient.Weight;
            dblBuff一食毎_集計用[rRow, 0] = rFoodIngredient.Weight;

            if (rFoodIngredient.ScrapageRate > 0)
            {
                // The second column divides the per-person weight by the usable share. For
                // example, 75 g at a rate of 25 gives 75 * 100 / 75 = 100 g. A rate of zero or
                // less leaves the weight unchanged.
                dblBuff一食毎_集計用[rRow, 1] = rFoodIngredient.Weight * 100 / (100 - rFoodIngredient.ScrapageRate);
            }
            else
            {
                dblBuff一食毎_集計用[rRow, 1] = rFoodIngredient.Weight;
            }
            
        }
        #endregion
        #region "一食毎人数指定食品集計出力"
        /// <summary>
        /// Writes one menu's buffered rows as a block at rRow, then advances rRow past it. The
        /// block has a title row at rRow+2 and detail rows from rRow+4, and the insert and delete
        /// arithmetic treats three detail rows as the template size.
        /// </summary>
        private void Sf_一食毎人数指定食品集計出力(ref int rRow, int listCount, OneMealMenuMaster oneMealMenuMaster,
            string[,] strBuff一食毎, double[,] dblBuff一食毎, double[,] dblBuff一食毎_集計用)
        {
            // kyoJyu stays 0 throughout this method, so it adds nothing to any row number.
            int kyoJyu = 0;
            if (listCount > 3)
            {
                //明細印刷欄
                Excel2.Range rng = pv_一食指定食品集計表.get_Range(DBService.setExcel(rRow + 5 + kyoJyu, 1), DBService.setExcel(rRow + 5 + kyoJyu, 10));
                // Inserts listCount-3 rows from rRow+6 and pastes the copied row rRow+5 over them
                // to keep its formatting. For example, rRow 10 and listCount 5 insert rows 16 and
                // 17, giving detail rows 14 to 18.
                pv_一食指定食品集計表.get_Range(DBService.setExcel(rRow + 6 + kyoJyu, 1), DBService.setExcel(rRow + listCount + 2 + kyoJyu, 10)).Insert(Excel.XlInsertShiftDirection.xlShiftDown, Type.Missing);
                rng.Copy(Type.Missing);
                pv_一食指定食品集計表.get_Range(DBService.setExcel(rRow + 6 + kyoJyu, 1), DBService.setExcel(rRow + listCount + 2 + kyoJyu, 10)).PasteSpecial(Excel.XlPasteType.xlPasteAll, Excel.XlPasteSpecialOperation.xlPasteSpecialOperationNone, false, false);
            }
            else if (listCount < 3 && DelFlg == 0)
            {
                // With fewer than three rows and DelFlg 0, spare rows rRow+5 to rRow+7-listCount
                // are removed across 256 columns: listCount 1 removes two rows, listCount 2
                // removes one. A count of exactly three leaves the block as is.
                pv_一食指定食品集計表.get_Range(DBService.setExcel(rRow + 5 + kyoJyu, 1), DBService.setExcel(rRow + 7 - listCount + kyoJyu, 256)).Delete(Excel.XlDeleteShiftDirection.xlShiftUp);
            }
            //行間合わせ
            pv_一食指定食品集計表.Rows[rRow + 2 + kyoJyu, Type.Missing].RowHeight = 28;
            pv_一食指定食品集計表.Rows[rRow + 2 + kyoJyu + 1, Type.Missing].RowHeight = 28;

            pv_一食指定食品集計表.Cells[rRow + 2 + kyoJyu, 2] = oneMealMenuMaster.FoodKind.FoodKindName + "：" + oneMealMenuMaster.MenuDate.ToString("ggyy年M月d日", culture) + "：" + oneMealMenuMaster.MenuName;
            // Assigning a 2D array to Value2 writes the whole range in one call; only the top-left
            // listCount-by-2 part of the buffer fits, so extra buffer rows are ignored.
            pv_一食指定食品集計表.get_Range(DBService.setExcel(rRow + 4 + kyoJyu, 2), DBService.setExcel(rRow + listCount + 3 + kyoJyu, 3)).Value2 = strBuff一食毎;
            pv_一食指定食品集計表.get_Range(DBService.setExcel(rRow + 4 + kyoJyu, 4), DBService.setExcel(rRow + listCount + 3 + kyoJyu, 4)).Value2 = dblBuff一食毎;
            pv_一食指定食品集計表.get_Range(DBService.setExcel(rRow + 4 + kyoJyu, 15), DBService.setExcel(rRow + listCount + 3 + kyoJyu, 16)).Value2 = dblBuff一食毎_集計用;
            // The title row's column E is the single multiplier for every food in the block, and
            // this method writes nothing into that cell.
            int rowCount = rRow + 2 + kyoJyu;
            for (int I = 0; I < listCount; I++)
            {
                // For rRow 10, the first food sits in row 14 and gets =O14*$E$12 and =P14*$E$12,
                // so editing E12 rescales every line of that menu.
                pv_一食指定食品集計表.Cells[rRow + I + 4 + kyoJyu, 5] = "=O" + (rRow + I + 4 + kyoJyu).ToString() + "*$E$" + rowCount;
                pv_一食指定食品集計表.Cells[rRow + I + 4 + kyoJyu, 6] = "=P" + (rRow + I + 4 + kyoJyu).ToString() + "*$E$" + rowCount;
            }
            ExcelSheetActive(pv_一食指定食品集計表);
            pv_一食指定食品集計表.get_Range(DBService.setExcel(1, 1), DBService.setExcel(1, 1)).Select();

            // The next call's title row, rRow+2, lands two rows below this block's last detail
            // row.
            rRow = rRow + listCount + 3 + kyoJyu;
        }
        #endregion
        #region "一品毎人数指定食品集計"
        /// <summary>
        /// Unlike the per-meal collector, the dish name and the food name go to separate buffers,
        /// and the output method reads the name-or-empty column 0 to find where each dish's rows
        /// start.
        /// </summary>
        private void Sf_一品毎人数指定食品集計(ref int rRow, ref bool TitleOut, FoodIngredient rFoodIngredient, string outMenuName, ref string[,] strBuff一品毎, ref string[,] strBuff一品毎_食品名, ref double[,] dblBuff一品毎, ref double[,] dblBuff一品毎_集計用)
        {
            if (TitleOut)
            {
                strBuff一品毎[rRow, 0] = outMenuName;
            }
            else
            {
                strBuff一品毎[rRow, 0] = "";
            }
            strBuff一品毎_食品名[rRow, 0] = rFoodIngredient.FoodName;
            dblBuff一品毎[rRow, 0] = rFoodIngredient.Weight;

            dblBuff一品毎_集計用[rRow, 0] = rFoodIngredient.Weight;

            if (rFoodIngredient.ScrapageRate > 0)
            {
                dblBuff一品毎_集計用[rRow, 1] = rFoodIngredient.Weight * 100 / (100 - rFoodIngredient.ScrapageRate);
            }
            else
            {
                dblBuff一品毎_集計用[rRow, 1] = rFoodIngredient.Weight;
            }
        }
        #endregion
        #region "一品毎人数指定食品集計出力"
        /// <summary>
        /// Works like the per-meal output, but puts the title fields in separate cells, merges
        /// columns B and C over each dish's rows, and scales each food by its own dish's cell in
        /// column C.
        /// </summary>
        private void Sf_一品毎人数指定食品集計出力(ref int rRow, int listCount, OneMealMenuMaster oneMealMenuMaster,
            string[,] strBuff一品毎, string[,] strBuff一品毎_食品名, double[,] dblBuff一品毎, double[,] dblBuff一品毎_集計用)
        {
            #region "明細行編集"
            if (listCount > 3)
            {
                //明細印刷欄
                Excel2.Range rng = pv_一品指定食品集計表.get_Range(DBService.setExcel(rRow + 5, 1), DBService.setExcel(rRow + 5, 10));
                pv_一品指定食品集計表.get_Range(DBService.setExcel(rRow + 6, 1), DBService.setExcel(rRow + listCount + 2, 10)).Insert(Excel.XlInsertShiftDirection.xlShiftDown, Type.Missing);
                rng.Copy(Type.Missing);
                pv_一品指定食品集計表.get_Range(DBService.setExcel(rRow + 6, 1), DBService.setExcel(rRow + listCount + 2, 10)).PasteSpecial(Excel.XlPasteType.xlPasteAll, Excel.XlPasteSpecialOperation.xlPasteSpecialOperationNone, false, false);
            }
            else if (listCount < 3 && DelFlg == 0)
            {
                pv_一品指定食品集計表.get_Range(DBService.setExcel(rRow + 5, 1), DBService.setExcel(rRow + 7 - listCount, 10)).Delete(Excel.XlDeleteShiftDirection.xlShiftUp);
            }
            #endregion
            //行間合わせ
            pv_一品指定食品集計表.Rows[rRow + 2, Type.Missing].RowHeight = 28;
            pv_一品指定食品集計表.Rows[rRow + 3, Type.Missing].RowHeight = 28;

            pv_一品指定食品集計表.Cells[rRow + 2, 2] = oneMealMenuMaster.FoodKind.FoodKindName;
            // The date is written as a DateTime value rather than a formatted string, so its
            // display depends on the cell's format.
            pv_一品指定食品集計表.Cells[rRow + 2, 4] = oneMealMenuMaster.MenuDate;
            pv_一品指定食品集計表.Cells[rRow + 2, 5] = oneMealMenuMaster.MenuName;
            pv_一品指定食品集計表.get_Range(DBService.setExcel(rRow + 4, 2), DBService.setExcel(rRow + listCount + 3, 2)).Value2 = strBuff一品毎;
            pv_一品指定食品集計表.get_Range(DBService.setExcel(rRow + 4, 4), DBService.setExcel(rRow + listCount + 3, 4)).Value2 = strBuff一品毎_食品名;
            pv_一品指定食品集計表.get_Range(DBService.setExcel(rRow + 4, 5), DBService.setExcel(rRow + listCount + 3, 5)).Value2 = dblBuff一品毎;
            pv_一品指定食品集計表.get_Range(DBService.setExcel(rRow + 4, 15), DBService.setExcel(rRow + listCount + 3, 16)).Value2 = dblBuff一品毎_集計用;
            // rowCount is rRow plus the buffer index of the current dish's first food, kyoJyu
            // counts that dish's rows so far, and mergecounter-1 is the sheet row of its first
            // food.
            int rowCount = rRow;
            int mergecounter = rRow + 5;
            int kyoJyu = 0;
            for (int I = 0; I < listCount; I++)
            {
                // A non-empty dish name starts a new dish. Every entry below listCount must be
                // non-null, since Length is read on it.
                if (strBuff一品毎[I, 0].Length != 0)
                {
                    if (I > 0)
                    {
                        // Closes the previous dish by merging columns B and C over its rows,
                        // rowCount+4 to rowCount+kyoJyu+3.
                        pv_一品指定食品集計表.get_Range(DBService.setExcel(rowCount + 4, 2), DBService.setExcel(rowCount + kyoJyu + 3, 2)).Merge(false);
                        pv_一品指定食品集計表.get_Range(DBService.setExcel(rowCount + 4, 3), DBService.setExcel(rowCount + kyoJyu + 3, 3)).Merge(false);
                    }
                    // Adding the finished dish's row count keeps mergecounter-1 on the new dish's
                    // first row. With rRow 10 and dishes of two and three foods, the second dish
                    // starts at I 2, mergecounter goes from 15 to 17, and its formulas point to
                    // $C$16.
                    mergecounter += kyoJyu;
                    kyoJyu = 0;

                    rowCount = rRow + I;
                }
                // Each food row multiplies its own O and P values by the first-row C cell of its
                // dish, which the merges turn into one cell per dish.
                pv_一品指定食品集計表.Cells[rowCount + kyoJyu + 4, 6] = "=O" + (rowCount + kyoJyu + 4).ToString() + "*$C$" + (mergecounter - 1).ToString();
                pv_一品指定食品集計表.Cells[rowCount + kyoJyu + 4, 7] = "=P" + (rowCount + kyoJyu + 4).ToString() + "*$C$" + (mergecounter - 1).ToString();
                kyoJyu++;
            }
            // Column C is merged over each dish's rows so each dish shows one head-count cell.
            pv_一品指定食品集計表.get_Range(DBService.setExcel(rowCount + 4, 3), DBService.setExcel(rowCount + kyoJyu + 3, 3)).Merge(false);
            ExcelSheetActive(pv_一品指定食品集計表);
            pv_一品指定食品集計表.get_Range(DBService.setExcel(1, 1), DBService.setExcel(1, 1)).Select();

            rRow = rRow + listCount + 3;
        }
        #endregion
        #region 一品献立_食品集計

        /// <summary>
        /// Both calls get rRow by reference, so any move of the cursor by the nutrient-detail step
        /// carries over to the step that follows.
        /// </summary>
        private void Sf_一品献立_食品集計(ref int rRow, ref string[,] strBuff栄養詳細, ref double[,] dblBuff栄養詳細,
                    FoodIngredient rFoodIngredient, FoodIngredientTomato rFoodIngredientTomato, FoodIngredientFatty rFoodIngredientFatty, FoodIngredientAmino rFoodIngredientAmino, FoodIngredientCar rFoodIngredientCar,
                   ref string[,] strBuff一品毎, ref string[,] strBuff一品毎_食品名, ref double[,] dblBuff一品毎, ref double[,] dblBuff一品毎_集計用)
        {
            #region "食品毎栄養成分"

            Sf_栄養成分詳細表(ref rRow, ref strBuff栄養詳細, ref dblBuff栄養詳細,
                                rFoodIngredient, rFoodIngredientTomato, rFoodIngredientFatty, rFoodIngredientAmino, rFoodIngredientCar);
            #endregion

            #region "人数指定食品集計"
            Sf_一品毎人数指定食品集計(ref rRow, rFoodIngredient, ref strBuff一品毎, ref strBuff一品毎_食品名, ref dblBuff一品毎, ref dblBuff一品毎_集計用);
            #endregion
        }
        #endregion

        #region "一品献立_一日集計"

        /// <summary>
        /// Runs the per-menu steps in order for one dish-based menu, using the buffers filled while
        /// its foods were collected. rDSIndex and listCount are passed by reference but left
        /// unchanged here.
        /// </summary>
        private void Sf_一品献立_一日集計(ref int rDSIndex, ref int listCount, ref int rRow栄養成分詳細, OneItemMenuMaster oneItemMenuMaster,
            FoodIngredientTomato rFoodIngredientTomato, FoodIngredientFatty rFoodIngredientFatty, FoodIngredientAmino rFoodIngredientAmino, FoodIngredientCar rFoodIngredientCar,
            string[,] strBuff栄養詳細, double[,] dblBuff栄養詳細, ref string[,] strBuff栄養詳細_献立, ref double[,] dblBuff栄養詳細_献立,
            ref string[,] strBuff使用量_食品群別, ref double[,] dblBuff使用量_食品群別, ref double[,] dblBuff栄養量_食品群別, double[] r食品群別_使用量_OneDay,
            string[,] strBuff一品毎, string[,] strBuff一品毎_食品名, double[,] dblBuff一品毎, double[,] dblBuff一品毎_集計用, ref int rRow一品毎
            , int SettingKbnp)

        {

            Sf_食品群別使用量集計(rDSIndex, oneItemMenuMaster, rFoodIngredientTomato,
            ref strBuff使用量_食品群別, ref dblBuff使用量_食品群別, ref dblBuff栄養量_食品群別, r食品群別_使用量_OneDay);

            Sf_栄養成分詳細表出力00(ref rRow栄養成分詳細, strBuff栄養詳細, dblBuff栄養詳細, listCount, oneItemMenuMaster);

            Sf_献立毎栄養成分集計(rDSIndex, oneItemMenuMaster, rFoodIngredientTomato, rFoodIngredientFatty, rFoodIngredientAmino, rFoodIngredientCar
                           , ref strBuff栄養詳細_献立, ref dblBuff栄養詳細_献立);

            Sf_一品毎人数指定食品集計出力(ref rRow一品毎, listCount, oneItemMenuMaster, strBuff一品毎, strBuff一品毎_食品名,
                dblBuff一品毎, dblBuff一品毎_集計用);

        }

        #endregion

        #region "一品献立_総計"

        /// <summary>
        /// Writes the summary outputs once, from the arrays and buffers filled menu by menu, and
        /// passes rDay1 and rDay2 to each output step.
        /// </summary>
        private void Sf_一品献立_総計(ref int rRow, ref int rCol, FoodIngredientTomato rFoodIngredientTomato, FoodIngredientFatty rFoodIngredientFatty, FoodIngredientAmino rFoodIngredientAmino, FoodIngredientCar rFoodIngredientCar,
            double[] mv_食品群別_使用量, FoodIngredientTomato[] mv_食品群別_トマト, FoodIngredientFatty[] mv_食品群別_脂肪酸, FoodIngredientAmino[] mv_食品群別_アミノ酸, FoodIngredientCar[] mv_食品群別_炭水化物,
            List<FoodIngredient> rFoodIngredientList, string[,] strBuff栄養詳細_献立, double[,] dblBuff栄養詳細_献立, string[,] strBuff使用量_食品群別, double[,] dblBuff使用量_食品群別, double[,] dblBuff栄養量_食品群別,
            System.DateTime rDay1, System.DateTime rDay2, int SettingKbnp)
        {

            BalanceTargetData rBT = new BalanceTargetData();
            // The lookup by balanceTargetCode replaces the object created on the line above, and
            // the result is used only by the nutrient graph.
            rBT = BalanceTargetDataManager.GetItem(balanceTargetCode, "");


            #region "食品群別"
            List<FoodKbnMokuhyo> listMokuhyo = new List<FoodKbnMokuhyo>();
            // The list fetched by GroupCode and foodKbnTagetCode feeds the food-group graph and
            // both food-group tables below.
            listMokuhyo = FoodKbnMokuhyoManager.GetList(GroupCode, foodKbnTagetCode);
            // SettingKbnp 2 skips only the nutrient statistics graph, and every later output runs
            // for any value.
            if (SettingKbnp != 2)
            {
                Sf_栄養成分統計グラフ出力(rBT, rFoodIngredientTomato, rFoodIngredientFatty, rFoodIngredientAmino, rFoodIngredientCar, rDay1, rDay2);
            }
            Sf_食品群別摂取量グラフ出力(listMokuhyo, rDay1, rDay2);
            Sf_食品群別栄養量表出力(listMokuhyo, mv_食品群別_使用量, mv_食品群別_トマト, mv_食品群別_脂肪酸, mv_食品群別_アミノ酸, mv_食品群別_炭水化物, rDay1, rDay2);
            Sf_食品群別使用量集計表出力(listMokuhyo, strBuff使用量_食品群別, dblBuff使用量_食品群別, dblBuff栄養量_食品群別);
            #endregion

            #region "食品別使用量"

            Sf_食品別使用量集計表(rFoodIngredientList, rDay1, rDay2);

            #endregion

            #region "献立毎栄養成分"
            Sf_献立毎栄養成分集計表出力(rDay1, rDay2, strBuff栄養詳細_献立, dblBuff栄養詳細_献立);
            #endregion

        }

        #endregion

    }
}
