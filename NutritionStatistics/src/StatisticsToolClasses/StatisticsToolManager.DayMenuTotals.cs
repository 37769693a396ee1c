/*
 * Writes nutrition report data into Excel worksheets through Office Interop, mostly by filling
 * in-memory string and double arrays and assigning each whole array to a cell range through
 * Value2. Sf_一日献立_食品集計 takes one ingredient and adds it to several buffers, Sf_一日献立_一日集計 takes one
 * day's OneDayMenuData and writes those buffers to their sheets, and Sf_一日献立_総計 writes the
 * period-wide charts and tables. Buffers and row cursors are passed by ref, so the fill and write
 * steps share positions. Both the fill and write steps check the same SerchKbn == 1 condition, so
 * the menu table and head-count buffers are only written when they were filled. Where a list is
 * longer than a sheet's template block, rows are inserted and a template row is copied down before
 * the data is written.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using NutritionService;
using NutritionService.Classes;
using NutritionService.BObject;

using Microsoft.Office.Interop.Excel;

namespace NutritionStatistics.StatisticsToolClasses
{
    public partial class StatisticsToolManager : IDisposable
    {
        #region 個別出力用excel出力
        /// <summary>個別出力用excel出力</summary>
        private void Sf_食品別使用量集計表(List<FoodIngredient> rFoodIngredientList, DateTime rDay1, DateTime rDay2)
        {
            // Row 2 holds the period: the start date goes in column 4 and the end date in column
            // 7. Cell indexes here and in DBService.setExcel calls are given as (row, column).
            pv_食品別使用量集計表.Cells[2, 4] = rDay1;
            pv_食品別使用量集計表.Cells[2, 7] = rDay2;

            // Inserts rows only when there are more than two items. For 10 items, rows 6 to 12
            // (seven rows) are inserted across 256 columns, so rows below the list move down, and
            // the data then fills rows 5 to 14.
            if (rFoodIngredientList.Count > 2)
            {
                // The range for row 6, columns 1 to 10, is taken before the insert. It is copied
                // to every new row so inserted rows get the same formats and formulas.
                Range ar = (Range)pv_食品別使用量集計表.get_Range(DBService.setExcel(6, 1) + ":" + DBService.setExcel(6, 10), Type.Missing);
                (pv_食品別使用量集計表.get_Range(DBService.setExcel(6, 1) + ":" + DBService.setExcel(rFoodIngredientList.Count + 2, 256), Type.Missing)).Insert(XlInsertShiftDirection.xlShiftDown, Type.Missing);

                // Pastes with xlPasteAll into columns 1 to 10 of the new rows only, so columns
                // beyond 10 in the inserted rows stay empty.
                ar.Copy(Type.Missing);
                pv_食品別使用量集計表.get_Range(DBService.setExcel(6, 1) + ":" + DBService.setExcel(rFoodIngredientList.Count + 2, 10), Type.Missing)
                    .PasteSpecial(XlPasteType.xlPasteAll, XlPasteSpecialOperation.xlPasteSpecialOperationNone, false, false);
            }

            // Three block arrays, each with one row per item, sized to match the target ranges:
            // code and name, net weight, and net weight with purchase weight.
            string[,] ar食品名称 = new string[rFoodIngredientList.Count, 2];
            double[,] dblbf = new double[rFoodIngredientList.Count, 1];
            double[,] an = new double[rFoodIngredientList.Count, 2];

            int cnt = rFoodIngredientList.Count;
            // Walks the list backwards, so the last item lands in the first sheet row. With 3
            // items, item 2 goes to array row 0 and item 0 goes to array row 2.
            for (int i = cnt - 1; i >= 0; i--)
            {
                FoodIngredient fi = rFoodIngredientList[i];
                // Column 0 gets the food number and column 1 gets the name, matching sheet columns
                // 2 and 3.
                ar食品名称[cnt - i - 1, 0] = fi.FoodNumber;
                ar食品名称[cnt - i - 1, 1] = fi.FoodName;
                dblbf[cnt - i - 1, 0] = fi.Weight;
                an[cnt - i - 1, 0] = fi.Weight;
                // Column 16 holds the purchase amount, the net weight grossed up by the scrap
                // rate. For example, 200 g at a 25% rate gives 200 * 100 / 75 = about 267 g.
                an[cnt - i - 1, 1] = fi.Weight * 100 / (100 - fi.ScrapageRate);
            }

            // Each block starts at row 5 and ends at cnt + 4. The range size must match the array
            // size, or Excel fills or truncates cells to fit.
            pv_食品別使用量集計表.get_Range(DBService.setExcel(5, 2) + ":" + DBService.setExcel(cnt + 4, 3), Type.Missing).Value2 = ar食品名称;
            pv_食品別使用量集計表.get_Range(DBService.setExcel(5, 4) + ":" + DBService.setExcel(cnt + 4, 4), Type.Missing).Value2 = dblbf;
            // Columns 15 and 16 get the net weight again plus the grossed-up amount. Column 4
            // already shows the same net weight.
            pv_食品別使用量集計表.get_Range(DBService.setExcel(5, 15) + ":" + DBService.setExcel(cnt + 4, 16), Type.Missing).Value2 = an;

            // Leaves this sheet active with A1 selected, so the workbook opens at the top of the
            // sheet.
            ExcelSheetActive(pv_食品別使用量集計表);
            pv_食品別使用量集計表.get_Range(DBService.setExcel(1, 1) + ":" + DBService.setExcel(1, 1), Type.Missing).Select();
        }

        /// <summary>個別出力用excel出力</summary>
        private void Sf_献立毎栄養成分集計表出力(DateTime rDay1, DateTime rDay2, string[,] strBuff栄養詳細_献立, double[,] dblBuff栄養詳細_献立)
        {
            // The date cells here are row 2, columns 3 and 7, which differ from the food-by-food
            // sheet.
            pv_献立毎栄養成分集計表.Cells[2, 3] = rDay1;
            pv_献立毎栄養成分集計表.Cells[2, 7] = rDay2;

            // cntEYR sets how many numeric columns each menu row spans: 190, or 58 when TagetPr is
            // 0. The buffer passed in must have at least that width plus the two extra columns
            // written below.
            int cntEYR = 190;
            if (TagetPr == 0) { cntEYR = 58; }

            // One name per menu goes in column 2, starting at row 8. The row count comes from
            // listMenuID.Count, not from the buffer, so the buffer must have that many rows.
            pv_献立毎栄養成分集計表.get_Range(DBService.setExcel(8, 2) + ":" + DBService.setExcel(listMenuID.Count + 7, 2), Type.Missing).Value2 = strBuff栄養詳細_献立;
            // Numbers start at column 3 and end at column cntEYR + 3. With 5 menus and TagetPr 0,
            // this covers rows 8 to 12 and columns 3 to 61.
            pv_献立毎栄養成分集計表.get_Range(DBService.setExcel(8, 3) + ":" + DBService.setExcel(listMenuID.Count + 7, cntEYR + 2 + 1), Type.Missing).Value2 = dblBuff栄養詳細_献立;

            // The print area runs from A1 to two rows below the last menu row, at the same last
            // column. In the example above it ends at row 14, column 61.
            pv_献立毎栄養成分集計表.PageSetup.PrintArea =
                            "$A$1:" + DBService.setExcel(listMenuID.Count + 7 + 2, cntEYR + 2 + 1);

            ExcelSheetActive(pv_献立毎栄養成分集計表);
            pv_献立毎栄養成分集計表.get_Range(DBService.setExcel(1, 1) + ":" + DBService.setExcel(1, 1), Type.Missing).Select();
        }
        #endregion

        #region 品数集計Excel出力
        /// <summary>
        /// Adds one ingredient to the report buffers. The nutrient-detail buffer is always filled.
        /// The menu table, per-meal buffer and per-dish buffer are filled only when SerchKbn is 1.
        /// rRow and TitleOut are passed by ref to every callee, so all of them work on the same
        /// buffer row.
        /// </summary>
        private void Sf_一日献立_食品集計(ref int rRow, ref Boolean TitleOut,
                                       ref string[,] strBuff栄養詳細, ref double[,] dblBuff栄養詳細,
                                       FoodIngredient rFoodIngredient, FoodIngredientTomato rFoodIngredientTomato, FoodIngredientFatty rFoodIngredientFatty,
                                       FoodIngredientAmino rFoodIngredientAmino, FoodIngredientCar rFoodIngredientCar,
                                       string outTimeName, string outMenuName,
                                       ref string[,] strBuff献立表, ref double[,] dblBuff献立表,
                                       ref string[,] strBuff一食毎, ref double[,] dblBuff一食毎, ref double[,] dblBuff一食毎_集計用,
                                       ref string[,] strBuff一品毎, ref string[,] strBuff一品毎_食品名, ref double[,] dblBuff一品毎, ref double[,] dblBuff一品毎_集計用)
        {
            // ================================================================
            // 栄養詳細表
            // ================================================================
            Sf_栄養成分詳細表(ref rRow, ref TitleOut, ref strBuff栄養詳細, ref dblBuff栄養詳細, rFoodIngredient, rFoodIngredientTomato, rFoodIngredientFatty,
                                    rFoodIngredientAmino, rFoodIngredientCar, outTimeName, outMenuName);

            // This is the same condition that Sf_一日献立_一日集計 checks before writing these buffers.
            // Changing one without the other leaves buffers unwritten or writes empty ones.
            if (SerchKbn == 1)
            {
                // ================================================================
                // 献立表
                // ================================================================
                // 献立表
                Sf_献立表(ref rRow, ref TitleOut, outTimeName, outMenuName, rFoodIngredient,
                                      ref strBuff献立表, ref dblBuff献立表);

                // ================================================================
                // 人数指定食品集計表(食毎)    (食毎)☆
                // ================================================================
                Sf_一食毎人数指定食品集計(ref rRow, ref TitleOut, rFoodIngredient, outTimeName, outMenuName,
                                               ref strBuff一食毎, ref dblBuff一食毎, ref dblBuff一食毎_集計用);


                // ================================================================
                // 人数指定食品集計表(品毎)    (品毎)★
                // ================================================================
                Sf_一品毎人数指定食品集計(ref rRow, ref TitleOut, rFoodIngredient, outTimeName, outMenuName,
                                                ref strBuff一品毎, ref strBuff一品毎_食品名, ref dblBuff一品毎, ref dblBuff一品毎_集計用);
            }
        }


        /// <summary>
        /// Writes one day's buffers to their sheets and updates the food-group and per-menu totals.
        /// The rRow parameters are passed by ref, so each sheet's write position carries over to
        /// the next day.
        /// </summary>
        private void Sf_一日献立_一日集計(int MokuhyoCount, ref int rDSIndex, ref int listCount, ref int rRow栄養成分詳細,
                                        OneDayMenuData oneDayMenuData, FoodIngredientTomato rFoodIngredientTomato, FoodIngredientFatty rFoodIngredientFatty,
                                        FoodIngredientAmino rFoodIngredientAmino, FoodIngredientCar rFoodIngredientCar,
                                        string[,] strBuff栄養詳細, double[,] dblBuff栄養詳細, ref string[,] strBuff栄養詳細_献立, ref double[,] dblBuff栄養詳細_献立,
                                        ref string[,] strBuff使用量_食品群別, ref double[,] dblBuff使用量_食品群別, ref double[,] dblBuff栄養量_食品群別, double[] r食品群別_使用量_OneDay,
                                         string[,] strBuff献立表, double[,] dblBuff献立表, ref int rRow献立表,
                                         string[,] strBuff一食毎, double[,] dblBuff一食毎, double[,] dblBuff一食毎_集計用, ref int rRow一食毎,
                                         string[,] strBuff一品毎, string[,] strBuff一品毎_食品名, double[,] dblBuff一品毎, double[,] dblBuff一品毎_集計用, ref int rRow一品毎)
        {
            // ================================================================
            // 献立表
            // ================================================================
            if (SerchKbn == 1)
                Sf_献立表出力(ref rRow献立表, listCount, oneDayMenuData, rFoodIngredientTomato, rFoodIngredientFatty,
                                                   strBuff献立表, dblBuff献立表);

            // ================================================================
            // 食品群別使用量集計用
            // ================================================================
            Sf_食品群別使用量集計(MokuhyoCount, rDSIndex, oneDayMenuData, rFoodIngredientTomato,
                                                            ref strBuff使用量_食品群別, ref dblBuff使用量_食品群別, ref dblBuff栄養量_食品群別, r食品群別_使用量_OneDay);
            // ================================================================
            // 栄養成分詳細表
            // ================================================================
            Sf_栄養成分詳細表出力(ref rRow栄養成分詳細, strBuff栄養詳細,
                                                       dblBuff栄養詳細, listCount, oneDayMenuData);

            // ================================================================
            // 献立毎栄養成分集計
            // ================================================================
            Sf_献立毎栄養成分集計(rDSIndex, oneDayMenuData, rFoodIngredientTomato, rFoodIngredientFatty, rFoodIngredientAmino,
                                                           rFoodIngredientCar, ref strBuff栄養詳細_献立, ref dblBuff栄養詳細_献立);


            // The per-meal and per-dish buffers are only filled when SerchKbn is 1, so they are
            // only written under the same condition.
            if (SerchKbn == 1)
            {
                // ================================================================
                // 人数指定食品集計表(食毎)出力                 (食毎)☆
                // ================================================================
                Sf_一食毎人数指定食品集計出力(ref rRow一食毎, listCount, oneDayMenuData,
                                                   strBuff一食毎, dblBuff一食毎, dblBuff一食毎_集計用);


                // ================================================================
                // 人数指定食品集計表(品毎)出力                 (品毎)★
                // ================================================================
                Sf_一品毎人数指定食品集計出力(ref rRow一品毎, listCount, oneDayMenuData,
                                                   strBuff一品毎, strBuff一品毎_食品名, dblBuff一品毎, dblBuff一品毎_集計用);

            }
        }


        /// <summary>
        /// Writes the period-wide output after the daily steps. It produces the daily and nutrient
        /// charts, then the food-group intake chart and tables, and finally the food-by-food and
        /// per-menu sheets. It uses buffers and totals built up by the per-day methods.
        /// </summary>
        private void Sf_一日献立_総計(BalanceTargetData BTaget, List<FoodKbnMokuhyo> FoodKbnMokuhyoList, ref int rRow, ref int rCol,
                                           FoodIngredientTomato rFoodIngredientTomato, FoodIngredientFatty rFoodIngredientFatty,
                                           FoodIngredientAmino rFoodIngredientAmino, FoodIngredientCar rFoodIngredientCar,

                                           double[] mv_食品群別_使用量, FoodIngredientTomato[] mv_食品群別_トマト, FoodIngredientFatty[] mv_食品群別_脂肪酸,
                                           FoodIngredientAmino[] mv_食品群別_アミノ酸, FoodIngredientCar[] mv_食品群別_炭水化物,

                                            List<FoodIngredient> rFoodIngredientList,
                                            string[,] strBuff栄養詳細_献立, double[,] dblBuff栄養詳細_献立,
                                            string[,] strBuff使用量_食品群別, double[,] dblBuff使用量_食品群別, double[,] dblBuff栄養量_食品群別,
                                            DateTime rDay1, DateTime rDay2, int SettingKbnp)
        {
            // ================================================================
            // 一日/Ｈｉｔ栄養成分棒グラフ
            // ================================================================
            Sf_一日栄養成分統計グラフ出力(BTaget, rDay1, rDay2);

            // When SettingKbnp is 2, the nutrient statistics chart is skipped. Every other output
            // below is still produced.
            if (SettingKbnp != 2)
            {
                // ================================================================
                // 栄養成分統計グラフ
                // ================================================================
                Sf_栄養成分統計グラフ出力(BTaget, rFoodIngredientTomato, rFoodIngredientFatty, rFoodIngredientAmino, rFoodIngredientCar,
                                                    rDay1, rDay2);
            }

            // ================================================================
            // 食品群別摂取量
            // ================================================================
            Sf_食品群別摂取量グラフ出力(FoodKbnMokuhyoList, rDay1, rDay2);


            // ================================================================
            // 食品群別栄養量表
            // ================================================================
            Sf_食品群別栄養量表出力(FoodKbnMokuhyoList, mv_食品群別_使用量, mv_食品群別_トマト, mv_食品群別_脂肪酸, mv_食品群別_アミノ酸, mv_食品群別_炭水化物, rDay1, rDay2);

            // ================================================================
            // 食品群別使用量集計表
            // ================================================================
            Sf_食品群別使用量集計表出力(FoodKbnMokuhyoList, strBuff使用量_食品群別, dblBuff使用量_食品群別, dblBuff栄養量_食品群別);

            // ================================================================
            // 個別集計表
            // ================================================================
            // 食品別
            Sf_食品別使用量集計表(rFoodIngredientList, rDay1, rDay2);

            // 献立毎
            Sf_献立毎栄養成分集計表出力(rDay1, rDay2, strBuff栄養詳細_献立, dblBuff栄養詳細_献立);
        }
        #endregion
        #region 献立表
        /// <summary>
        /// Fills one row of the menu-table buffer. Columns 0 to 3 hold time name, menu name, food
        /// name and food number; the weight goes into the separate double buffer at the same row.
        /// </summary>
        private void Sf_献立表(ref int rRow, ref Boolean TitleOut, string outTimeName, string outMenuName,
                                FoodIngredient rFoodIngredient, ref string[,] strBuff献立表, ref double[,] dblBuff献立表)
        {
            // The time and menu names are written only on rows where TitleOut is true, and other
            // rows get empty strings. Sf_献立表出力 relies on this, treating a non-empty column 0 as
            // the start of a group when it draws borders.
            if (TitleOut == true)
            {
                strBuff献立表[rRow, 0] = outTimeName;
                strBuff献立表[rRow, 1] = outMenuName;
            }
            else
            {
                strBuff献立表[rRow, 0] = "";
                strBuff献立表[rRow, 1] = "";
            }
            // Food name comes before number here, so on the sheet the name lands in column 4 and
            // the number in column 5.
            strBuff献立表[rRow, 2] = rFoodIngredient.FoodName;
            strBuff献立表[rRow, 3] = rFoodIngredient.FoodNumber;
            dblBuff献立表[rRow, 0] = rFoodIngredient.Weight;

        }

        /// <summary>
        /// Writes one day's block to the menu list sheet at row offset rRow, then advances rRow
        /// past the block. rRow is passed by ref, so the next call writes below this one.
        /// </summary>
        private void Sf_献立表出力(ref int rRow, int listCount, OneDayMenuData oneDayMenuData, FoodIngredientTomato rFoodIngredientTomato,
                            FoodIngredientFatty foodIngredientFatty, string[,] strBuff献立表, double[,] dblBuff献立表)
        {
            // 使用栄養成分
            double[,] strBuff栄養成分 = new double[72, 1];

            int c = 0;
            // Sugar content is derived as carbohydrate minus total dietary fiber and stored on the
            // object before it is read. For example, 50 minus 8 gives 42.
            rFoodIngredientTomato.Sugariness = rFoodIngredientTomato.Carbohydrate - rFoodIngredientTomato.DietaryFiberGross;
            // The order of these assignments sets the row order of the nutrient column on the
            // sheet. The 66 values fill slots 0 to 65 of the 72-slot array, and the remaining
            // slots stay 0.
            strBuff栄養成分[c++, 0] = rFoodIngredientTomato.Calorie;
            strBuff栄養成分[c++, 0] = rFoodIngredientTomato.CaloriekJ;
            strBuff栄養成分[c++, 0] = rFoodIngredientTomato.Moisture;
            strBuff栄養成分[c++, 0] = rFoodIngredientTomato.Protein;
            strBuff栄養成分[c++, 0] = rFoodIngredientTomato.AminoAcidProtein;
            strBuff栄養成分[c++, 0] = rFoodIngredientTomato.Fat;
            strBuff栄養成分[c++, 0] = rFoodIngredientTomato.Triacylglycerol;
            strBuff栄養成分[c++, 0] = foodIngredientFatty.FattyAcidSaturation;
            strBuff栄養成分[c++, 0] = foodIngredientFatty.FattyAcidMonobalency;
            strBuff栄養成分[c++, 0] = foodIngredientFatty.FattyAcidPolyvalence;
            strBuff栄養成分[c++, 0] = rFoodIngredientTomato.Cholestrol;

            strBuff栄養成分[c++, 0] = rFoodIngredientTomato.Carbohydrate;
            strBuff栄養成分[c++, 0] = rFoodIngredientTomato.Choavlm;
            strBuff栄養成分[c++, 0] = rFoodIngredientTomato.Sugariness;
            strBuff栄養成分[c++, 0] = rFoodIngredientTomato.HighDietaryFiberWaterSolubility;
            strBuff栄養成分[c++, 0] = rFoodIngredientTomato.LowDietaryFiberWaterSolubility;
            strBuff栄養成分[c++, 0] = rFoodIngredientTomato.DietaryFiberInsolubility;
            strBuff栄養成分[c++, 0] = rFoodIngredientTomato.DietaryFiberGross;
            strBuff栄養成分[c++, 0] = rFoodIngredientTomato.Ash;
            strBuff栄養成分[c++, 0] = rFoodIngredientTomato.Sodium;
            strBuff栄養成分[c++, 0] = rFoodIngredientTomato.Potassium;
            strBuff栄養成分[c++, 0] = rFoodIngredientTomato.Calcium;
            strBuff栄養成分[c++, 0] = rFoodIngredientTomato.Magnesium;
            strBuff栄養成分[c++, 0] = rFoodIngredientTomato.Phosphorus;
            strBuff栄養成分[c++, 0] = rFoodIngredientTomato.Iron;
            strBuff栄養成分[c++, 0] = rFoodIngredientTomato.Zinc;
            strBuff栄養成分[c++, 0] = rFoodIngredientTomato.Copper;
            strBuff栄養成分[c++, 0] = rFoodIngredientTomato.Manganese;
            strBuff栄養成分[c++, 0] = rFoodIngredientTomato.Iodine;
            strBuff栄養成分[c++, 0] = rFoodIngredientTomato.Selenium;
            strBuff栄養成分[c++, 0] = rFoodIngredientTomato.Chromium;
            strBuff栄養成分[c++, 0] = rFoodIngredientTomato.Moriputen;

            strBuff栄養成分[c++, 0] = rFoodIngredientTomato.CarotinAlpha;
            strBuff栄養成分[c++, 0] = rFoodIngredientTomato.CarotinBeta;
            strBuff栄養成分[c++, 0] = rFoodIngredientTomato.Criptokisantin;
            strBuff栄養成分[c++, 0] = rFoodIngredientTomato.BetaCarotinEquivalence;
            strBuff栄養成分[c++, 0] = rFoodIngredientTomato.Retinol;
            strBuff栄養成分[c++, 0] = rFoodIngredientTomato.Carotin;
            strBuff栄養成分[c++, 0] = rFoodIngredientTomato.RetinolEquivalance;
            strBuff栄養成分[c++, 0] = rFoodIngredientTomato.VitaminD;
            strBuff栄養成分[c++, 0] = rFoodIngredientTomato.TocopherolAlpha;
            strBuff栄養成分[c++, 0] = rFoodIngredientTomato.TocopherolBeta;
            strBuff栄養成分[c++, 0] = rFoodIngredientTomato.TocopherolGamma;
            strBuff栄養成分[c++, 0] = rFoodIngredientTomato.TocopherolDelta;
            strBuff栄養成分[c++, 0] = rFoodIngredientTomato.VitaminE;
            strBuff栄養成分[c++, 0] = rFoodIngredientTomato.VitaminK;
            strBuff栄養成分[c++, 0] = rFoodIngredientTomato.VitaminB1;
            strBuff栄養成分[c++, 0] = rFoodIngredientTomato.VitaminB2;
            strBuff栄養成分[c++, 0] = rFoodIngredientTomato.Niacin;
            strBuff栄養成分[c++, 0] = rFoodIngredientTomato.NiacinEquivalent;
            strBuff栄養成分[c++, 0] = rFoodIngredientTomato.VitaminB6;
            strBuff栄養成分[c++, 0] = rFoodIngredientTomato.VitaminB12;
            strBuff栄養成分[c++, 0] = rFoodIngredientTomato.FolicAcid;
            strBuff栄養成分[c++, 0] = rFoodIngredientTomato.PantothenicAcid;
            strBuff栄養成分[c++, 0] = rFoodIngredientTomato.Piochin;
            strBuff栄養成分[c++, 0] = rFoodIngredientTomato.VitaminC;

            strBuff栄養成分[c++, 0] = rFoodIngredientTomato.SaltSuitableQuantity;
            strBuff栄養成分[c++, 0] = rFoodIngredientTomato.Alc;
            strBuff栄養成分[c++, 0] = rFoodIngredientTomato.Nitra;
            strBuff栄養成分[c++, 0] = rFoodIngredientTomato.Thebrn;
            strBuff栄養成分[c++, 0] = rFoodIngredientTomato.Caffn;
            strBuff栄養成分[c++, 0] = rFoodIngredientTomato.Tan;
            strBuff栄養成分[c++, 0] = rFoodIngredientTomato.Polyphent;
            strBuff栄養成分[c++, 0] = rFoodIngredientTomato.Aceac;
            strBuff栄養成分[c++, 0] = rFoodIngredientTomato.CookingOil;
            strBuff栄養成分[c++, 0] = rFoodIngredientTomato.Oa;

            // excel献立表
            Range ar = null;
            // cntY is 0 on both paths, so every offset below reduces to rRow plus a constant.
            int cntY = 0;
            if (rRow > 0) { cntY = 0; }

            // The fixed block holds up to 67 ingredient rows. Longer lists need extra sheet rows,
            // here listCount minus 65 of them.
            if (listCount > 67)
            {
                // The template row is rRow + 69, columns 2 to 6. The insert covers rRow + 71 to
                // rRow + listCount + 5. For 70 ingredients this inserts five rows.
                ar = (Range)pv_献立一覧表.get_Range(DBService.setExcel(rRow + 68 + 1, 2) + ":" + DBService.setExcel(rRow + 68 + 1, 6), Type.Missing);
                (pv_献立一覧表.get_Range(DBService.setExcel(rRow + 68 + 1 + 2, 1) + ":" + DBService.setExcel(rRow + listCount + 3 + 2, 256), Type.Missing)).Insert(XlInsertShiftDirection.xlShiftDown, Type.Missing);


                // Pastes the template into rows rRow + 70 to rRow + listCount + 4, columns 2 to 6,
                // so every added ingredient row has the block's formatting.
                ar.Copy(Type.Missing);
                pv_献立一覧表.get_Range(DBService.setExcel(rRow + 68 + 1 + 1, 2) + ":" + DBService.setExcel(rRow + listCount + 3 + 1, 6), Type.Missing)
                                .PasteSpecial(XlPasteType.xlPasteAll, XlPasteSpecialOperation.xlPasteSpecialOperationNone, false, false);
            }

            // The header row is rRow + 2, holding the food kind name in column 2, the date in
            // column 4 and the menu name in column 5.
            pv_献立一覧表.Cells[rRow + cntY + 1 + 1, 2] = oneDayMenuData.FoodKind.FoodKindName;
            pv_献立一覧表.Cells[rRow + cntY + 1 + 1, 4] = oneDayMenuData.MenuDate;
            pv_献立一覧表.Cells[rRow + cntY + 1 + 1, 5] = oneDayMenuData.MenuName;
            
            // Ingredient i goes to row rRow + i + 4. The strings fill columns 2 to 5 and the
            // weights fill column 6, one row per listCount.
            ar = pv_献立一覧表.get_Range(DBService.setExcel(rRow + cntY + 3 + 1, 2) + ":" + DBService.setExcel(rRow + cntY + listCount + 2 + 1, 5), Type.Missing);
            ar.Value2 = strBuff献立表;

            ar = pv_献立一覧表.get_Range(DBService.setExcel(rRow + cntY + 3 + 1, 6) + ":" + DBService.setExcel(rRow + cntY + listCount + 2 + 1, 6), Type.Missing);
            ar.Value2 = dblBuff献立表;

            // The nutrient values go in column 8, rows rRow + 5 to rRow + 70. That is 66 rows,
            // matching the filled entries, so the array's trailing zero slots are not written.
            ar = pv_献立一覧表.get_Range(DBService.setExcel(rRow + cntY + 4 + 1, 8) + ":" + DBService.setExcel(rRow + cntY + 68 + 1 + 1, 8), Type.Missing);
            ar.Value2 = strBuff栄養成分;

            // bfY holds the buffer row where the current time-name group starts. It begins at 0
            // because row 0 always opens the first group.
            int bfY = 0;
            // Starting at 1 makes row 0 the first group's start. Each later row with a non-empty
            // name closes the previous group. With names at rows 0 and 3 and listCount 5, the
            // spans are rows 0 to 2, then 3 to 4.
            for (int i = 1; i < listCount; i++)
            {
                // This reads a string from every row below listCount, so each of those buffer rows
                // must be non-null. Sf_献立表 sets empty strings to ensure this.
                if (strBuff献立表[i, 0].Length != 0)
                {
                    ar = pv_献立一覧表.get_Range(DBService.setExcel(rRow + bfY + 3 + 1, 2) + ":" + DBService.setExcel(rRow + i + 2 + 1, 2), Type.Missing);
                    Sf_外枠罫線(ar, XlLineStyle.xlLineStyleNone, XlLineStyle.xlLineStyleNone);
                    bfY = i;
                }
            }

            // Handles the last group, which no later name closes. Its span runs from bfY to the
            // final ingredient row, rRow + listCount + 3.
            ar = pv_献立一覧表.get_Range(DBService.setExcel(rRow + bfY + 3 + 1, 2) + ":" + DBService.setExcel(rRow + 1 + listCount + 2, 2), Type.Missing);
            Sf_外枠罫線(ar, XlLineStyle.xlLineStyleNone, XlLineStyle.xlLineStyleNone);
            // Activates the sheet and selects A1 so the sheet is shown from its top after each
            // day's block.
            ExcelSheetActive(pv_献立一覧表);
            ar = pv_献立一覧表.get_Range(DBService.setExcel(1, 1) + ":" + DBService.setExcel(1, 1), Type.Missing);
            ar.Select();

            // The block height is 71 rows plus any inserted rows. For 70 ingredients, rRow
            // advances by 76.
            if (listCount > 67)
            {
                rRow = rRow + listCount + 4 + 1 + 1;
            }
            else
            {
                // This sum is 71, the fixed height of a block with no inserted rows.
                rRow = rRow + 39 + 7 + 4 + 19 + 1 + 1;
            }

            // 次データの１行目
            ar = pv_献立一覧表.get_Range(DBService.setExcel(rRow + 1 - 1, 2) + ":" + DBService.setExcel(rRow + 1 - 1, 8), Type.Missing);
        }
        #endregion
    }
}
