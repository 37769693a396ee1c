/*
 * Turns menu data into nutrition printouts on Excel worksheets. For a single-item menu, each
 * ingredient row's weight is scaled per person and by the scrappage and weight-change rates, then
 * its nutrient values are looked up and added to running totals. The rows are formatted into a
 * string grid and written to the sheet in one range assignment. For a one-day menu, the four meal
 * tables are first prepared by Make_KondateTable. Make_KondateHyouTable_Upper then lays out
 * ingredient lines in two column blocks, and per-meal and whole-day nutrient sums fill a second
 * grid. Rows are inserted at the sheet top before both grids are written.
 * Make_KondateHyouTable_Upper also rewrites the bracket marks in the rows it reads.
 */
using Microsoft.Office.Interop.Excel;
using NutritionService;
using NutritionService.BLogic;
using NutritionService.BObject;
using NutritionService.Classes;
using NutritionService.Enums;
using NutritionService.Forms;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using DataTable = System.Data.DataTable;

namespace NutritionPrint
{
    public partial class NutritionPrint : UserControl
    {
        /*==========================================================
        *献立印刷（１日献立）
        *
        ==========================================================*/
        private void MakeEiyouSyousaiInsatu(Worksheet rSheet, int oneItemMenuMasterId, ref OneItemMenuMaster oneItemMenuMaster, ref DataTable dataTable)
        {
            // Cwk is the write-buffer row being filled. It only advances after an ingredient row,
            // so a dish heading shares its row with the first ingredient under it. The result is
            // one buffer row per ingredient, then the 計 and 合計 rows.
            int Cwk = 0;

            string wFdNo;
            FoodIngredientFatty fatty = new FoodIngredientFatty();
            FoodIngredientTomato total = new FoodIngredientTomato();
            FoodIngredientCar car = new FoodIngredientCar();
            int i;
            double wPersonRate;

            bool Flg;
            string wr;
            double wg;
            double wKs = 0;

            // A person count of 0 or 1 leaves the rate at 1.0. A count of 4 gives 0.25, so a
            // stored 200 g becomes 50 g.
            wPersonRate = 1.0;
            if (oneItemMenuMaster.NoOfPersons > 1)
            {
                wPersonRate = 1.0 / oneItemMenuMaster.NoOfPersons;
            }

            // The grid has room for 1000 rows and columns 0 to 70. MakeEiyouSyousai_SetWriteBuf
            // fills columns 2 to 70 of a row.
            string[,] wEiyouSyousai_WriteBuffer = new string[1000, 70 + 1];

            // 印刷データ作成
            Cwk = 0;
            rSheet.PageSetup.RightHeader = "献立日:" + oneItemMenuMaster.ItemCreationDate.ToString("yyyy/MM/dd");
            rSheet.PageSetup.LeftHeader = oneItemMenuMaster.Name; // 献立名

            // Flg makes the blank first cell of the first row be written once, before any data
            // row.
            Flg = false;
            for (i = 0; i < dataTable.Rows.Count; i++)
            {
                if (Flg == false)
                {
                    wEiyouSyousai_WriteBuffer[Cwk, 0] = "";
                    Flg = true;
                }
                DataRow dr = dataTable.Rows[i];
                // Columns 3 and 4 are cast straight to string, so every row must hold text there.
                // A FoodNumber of ★ marks a dish heading, and a blank FoodNumber row is skipped
                // entirely.
                wr = (string)dr[3]; // FoodNumber

                if (wr.Trim() == "★")
                {
                    // The dish name goes in column 1 of the current row without advancing Cwk, so
                    // the next ingredient's data fills the rest of that same row.
                    wEiyouSyousai_WriteBuffer[Cwk, 1] = (string)dr[4]; // FoodName
                }
                else if (wr.Trim() != "")
                {
                    wFdNo = (string)dr[3]; // FoodNumber
                    // The quantity in column 5 is converted to a number and divided down to one
                    // person's share before any rate is applied.
                    wg = Convert.ToDouble(dr[5]) * wPersonRate;

                    //廃棄率処理
                    double scraperatenum = 0;
                    double changeratenum = 0;
                    double scrappageRate = 0;
                    // This call is made for the two rates it fills through ref. The value it
                    // returns is replaced on the next line.
                    scrappageRate = NutritionService.BLogic.FoodIngredientManager.GetScrappageRate(ref scraperatenum, ref changeratenum, wFdNo);
                    // RetuCalc combines the menu's scrap and weight-change flags with the two food
                    // rates into one multiplier. The weight is multiplied by it, so a multiplier
                    // of 1.25 turns 50 g into 62.5 g.
                    scrappageRate = NutritionService.Classes.CalcService.RetuCalc((int)oneItemMenuMaster.ScrapFlag, (int)oneItemMenuMaster.WeightchangeFlag, scraperatenum, changeratenum);
                    wg = wg * scrappageRate;

                    FoodIngredientFatty IngredientFat = new FoodIngredientFatty();
                    FoodIngredientTomato IngredientTomato = new FoodIngredientTomato();
                    FoodIngredientCar IngredientCar = new FoodIngredientCar();

                    // Fresh objects are loaded for each food so that one food's values never carry
                    // into the next. Each manager's GetItem then receives the adjusted weight wg,
                    // and its result replaces the loaded set.
                    NutritionService.BLogic.FoodIngredientManager.GetItems(wFdNo, ref IngredientTomato, ref IngredientFat, ref IngredientCar);
                    IngredientFat = NutritionService.BLogic.FoodIngredientFattyManager.GetItem(IngredientFat, wg);
                    IngredientTomato = NutritionService.BLogic.FoodIngredientTomatoManager.GetItem(IngredientTomato, wg);
                    IngredientCar = NutritionService.BLogic.FoodIngredientCarManager.GetItem(IngredientCar, wg);

                    // Sum adds this food's values into the three running totals declared at the
                    // top, which feed the 計 and 合計 rows.
                    NutritionService.BLogic.FoodIngredientFattyManager.Sum(fatty, IngredientFat);
                    NutritionService.BLogic.FoodIngredientTomatoManager.Sum(total, IngredientTomato);
                    NutritionService.BLogic.FoodIngredientCarManager.Sum(car, IngredientCar);

                    // wKs sums the adjusted weights. It is written unformatted through
                    // Convert.ToString, while the nutrient cells use format strings.
                    wKs += wg;
                    MakeEiyouSyousai_SetWriteBuf(ref wEiyouSyousai_WriteBuffer, Cwk, (string)dr[4], Convert.ToString(wg), IngredientTomato, IngredientFat, IngredientCar);
                    Cwk++;
                }
            }

            // The 計 and 合計 rows carry the same totals and weight. They are written to consecutive
            // rows, and Cwk is left on the 合計 row.
            MakeEiyouSyousai_SetWriteBuf(ref wEiyouSyousai_WriteBuffer, Cwk, "計", Convert.ToString(wKs), total, fatty, car);
            Cwk++;

            MakeEiyouSyousai_SetWriteBuf(ref wEiyouSyousai_WriteBuffer, Cwk, "合計", Convert.ToString(wKs), total, fatty, car);
            // Cwk, now the index of the 合計 row, is passed as the last row. The 6 is the sheet row
            // where buffer row 0 lands.
            MakeEiyouSyousai_EXCEL(rSheet, Cwk, 6, wEiyouSyousai_WriteBuffer);
        }

        /*==========================================================
        *献立印刷（１日献立）
        * Function:
        *   指定の１日献立成分値をシスプラックに返す
        *   　献立形式基準とする
        * Param:
        * Ret:
        ==========================================================*/
        private void MakeEiyouSyousai_SetWriteBuf
        (
          ref string[,] WriteBuffer
            , int wRow
            , string strMealName
            , string strWeight
            , FoodIngredientTomato IngredientTomato
            , FoodIngredientFatty IngredientFat
            , FoodIngredientCar IngredientCar
        )
        {
            // Values are placed left to right starting at column 2, each formatted with a format
            // string taken from vf. The column order must match the sheet layout: inserting or
            // removing one line shifts every later value one column.
            fstrIngredientTomato vf = new fstrIngredientTomato();

            int wCol = 2; //印刷バッファー位置(SYSPLACKの設定列-1 ※Ａ列は２列から)

            // Column 2 holds the food name, or 計 / 合計 on the total rows, and column 3 holds the
            // weight text.
            WriteBuffer[wRow, wCol++] = strMealName;
            WriteBuffer[wRow, wCol++] = strWeight;

            WriteBuffer[wRow, wCol++] = IngredientTomato.Calorie.ToString(vf.Calorie);
            WriteBuffer[wRow, wCol++] = IngredientTomato.CaloriekJ.ToString(vf.CaloriekJ);
            WriteBuffer[wRow, wCol++] = IngredientTomato.Moisture.ToString(vf.Moisture);
            WriteBuffer[wRow, wCol++] = IngredientTomato.Protein.ToString(vf.Protein);
            WriteBuffer[wRow, wCol++] = IngredientTomato.AminoAcidProtein.ToString(vf.AminoAcidProtein);
            WriteBuffer[wRow, wCol++] = IngredientTomato.Fat.ToString(vf.Fat);
            WriteBuffer[wRow, wCol++] = IngredientTomato.Triacylglycerol.ToString(vf.Triacylglycerol);
            // The three fatty-acid columns come from the separate fatty-acid object, not from the
            // main nutrient object.
            WriteBuffer[wRow, wCol++] = IngredientFat.FattyAcidSaturation.ToString(vf.FattyAcidSaturation); //飽和脂肪酸
            WriteBuffer[wRow, wCol++] = IngredientFat.FattyAcidMonobalency.ToString(vf.FattyAcidMonobalency); //一価不飽和脂肪酸
            WriteBuffer[wRow, wCol++] = IngredientFat.FattyAcidPolyvalence.ToString(vf.FattyAcidPolyvalence); //多価不飽和脂肪酸
            WriteBuffer[wRow, wCol++] = IngredientTomato.Cholestrol.ToString(vf.Cholestrol);
            WriteBuffer[wRow, wCol++] = IngredientTomato.Carbohydrate.ToString(vf.Carbohydrate);
            WriteBuffer[wRow, wCol++] = IngredientTomato.Choavlm.ToString(vf.Choavlm);
            WriteBuffer[wRow, wCol++] = IngredientTomato.Sugariness.ToString(vf.Sugariness);
            WriteBuffer[wRow, wCol++] = IngredientTomato.HighDietaryFiberWaterSolubility.ToString(vf.HighDietaryFiberWaterSolubility);
            WriteBuffer[wRow, wCol++] = IngredientTomato.LowDietaryFiberWaterSolubility.ToString(vf.LowDietaryFiberWaterSolubility);
            WriteBuffer[wRow, wCol++] = IngredientTomato.DietaryFiberInsolubility.ToString(vf.DietaryFiberGross);
            // Total dietary fiber comes from the third nutrient object, between the fiber
            // fractions and ash.
            WriteBuffer[wRow, wCol++] = IngredientCar.DietaryFiberGross.ToString(vf.DietaryFiberGross);
            WriteBuffer[wRow, wCol++] = IngredientTomato.Ash.ToString(vf.Ash);
            WriteBuffer[wRow, wCol++] = IngredientTomato.Sodium.ToString(vf.Sodium);
            WriteBuffer[wRow, wCol++] = IngredientTomato.Potassium.ToString(vf.Potassium);
            WriteBuffer[wRow, wCol++] = IngredientTomato.Calcium.ToString(vf.Calcium);
            WriteBuffer[wRow, wCol++] = IngredientTomato.Magnesium.ToString(vf.Magnesium);
            WriteBuffer[wRow, wCol++] = IngredientTomato.Phosphorus.ToString(vf.Phosphorus);
            WriteBuffer[wRow, wCol++] = IngredientTomato.Iron.ToString(vf.Iron);
            WriteBuffer[wRow, wCol++] = IngredientTomato.Zinc.ToString(vf.Zinc);
            WriteBuffer[wRow, wCol++] = IngredientTomato.Copper.ToString(vf.Copper);
            WriteBuffer[wRow, wCol++] = IngredientTomato.Manganese.ToString(vf.Manganese);
            WriteBuffer[wRow, wCol++] = IngredientTomato.Iodine.ToString(vf.Iodine);
            WriteBuffer[wRow, wCol++] = IngredientTomato.Selenium.ToString(vf.Selenium);
            WriteBuffer[wRow, wCol++] = IngredientTomato.Chromium.ToString(vf.Chromium);
            WriteBuffer[wRow, wCol++] = IngredientTomato.Moriputen.ToString(vf.Moriputen);
            WriteBuffer[wRow, wCol++] = IngredientTomato.CarotinAlpha.ToString(vf.CarotinAlpha);
            WriteBuffer[wRow, wCol++] = IngredientTomato.CarotinBeta.ToString(vf.CarotinBeta);
            WriteBuffer[wRow, wCol++] = IngredientTomato.Criptokisantin.ToString(vf.Criptokisantin);
            WriteBuffer[wRow, wCol++] = IngredientTomato.BetaCarotinEquivalence.ToString(vf.BetaCarotinEquivalence);
            WriteBuffer[wRow, wCol++] = IngredientTomato.Retinol.ToString(vf.Retinol);
            WriteBuffer[wRow, wCol++] = IngredientTomato.Carotin.ToString(vf.Carotin);
            WriteBuffer[wRow, wCol++] = IngredientTomato.RetinolEquivalance.ToString(vf.RetinolEquivalance);
            WriteBuffer[wRow, wCol++] = IngredientTomato.VitaminD.ToString(vf.VitaminD);
            WriteBuffer[wRow, wCol++] = IngredientTomato.TocopherolAlpha.ToString(vf.VitaminD);
            WriteBuffer[wRow, wCol++] = IngredientTomato.TocopherolBeta.ToString(vf.TocopherolBeta);
            WriteBuffer[wRow, wCol++] = IngredientTomato.TocopherolGamma.ToString(vf.TocopherolGamma);
            WriteBuffer[wRow, wCol++] = IngredientTomato.TocopherolDelta.ToString(vf.TocopherolDelta);
            WriteBuffer[wRow, wCol++] = IngredientTomato.VitaminE.ToString(vf.VitaminE);
            WriteBuffer[wRow, wCol++] = IngredientTomato.VitaminK.ToString(vf.VitaminK);
            WriteBuffer[wRow, wCol++] = IngredientTomato.VitaminB1.ToString(vf.VitaminB1);
            WriteBuffer[wRow, wCol++] = IngredientTomato.VitaminB2.ToString(vf.VitaminB2);
            WriteBuffer[wRow, wCol++] = IngredientTomato.Niacin.ToString(vf.Niacin);
            WriteBuffer[wRow, wCol++] = IngredientTomato.NiacinEquivalent.ToString(vf.NiacinEquivalent);
            WriteBuffer[wRow, wCol++] = IngredientTomato.VitaminB6.ToString(vf.VitaminB6);
            WriteBuffer[wRow, wCol++] = IngredientTomato.VitaminB12.ToString(vf.VitaminB12);
            WriteBuffer[wRow, wCol++] = IngredientTomato.FolicAcid.ToString(vf.FolicAcid);
            WriteBuffer[wRow, wCol++] = IngredientTomato.PantothenicAcid.ToString(vf.PantothenicAcid);
            WriteBuffer[wRow, wCol++] = IngredientTomato.Piochin.ToString(vf.Piochin);
            WriteBuffer[wRow, wCol++] = IngredientTomato.VitaminC.ToString(vf.VitaminC);
            WriteBuffer[wRow, wCol++] = IngredientTomato.SaltSuitableQuantity.ToString(vf.SaltSuitableQuantity);
            WriteBuffer[wRow, wCol++] = IngredientTomato.Alc.ToString(vf.Alc);
            WriteBuffer[wRow, wCol++] = IngredientTomato.Nitra.ToString(vf.Nitra);
            WriteBuffer[wRow, wCol++] = IngredientTomato.Thebrn.ToString(vf.Thebrn);
            WriteBuffer[wRow, wCol++] = IngredientTomato.Caffn.ToString(vf.Caffn);
            WriteBuffer[wRow, wCol++] = IngredientTomato.Tan.ToString(vf.Tan);
            WriteBuffer[wRow, wCol++] = IngredientTomato.Polyphent.ToString(vf.Polyphent);
            WriteBuffer[wRow, wCol++] = IngredientTomato.Aceac.ToString(vf.Aceac);
            WriteBuffer[wRow, wCol++] = IngredientTomato.CookingOil.ToString(vf.CookingOil);
            WriteBuffer[wRow, wCol++] = IngredientTomato.Oa.ToString(vf.Oa);
        }

        /*==========================================================
       *献立印刷（１日献立）
       * Function:
       *   成分値出力  シスプラックへ設定
       * Param:
       * Ret:
       ==========================================================*/
        private void MakeEiyouSyousai_EXCEL
        (
          Worksheet rSheet
          , int wMaxRow
          , int wP
          , string[,] WriteBuffer
        )
        {
            //成分表へ転記　1行目から       「転記部分　一括明細転記
            rSheet.Range[DBService.setExcel(6, 1) + ":" + DBService.setExcel(wMaxRow + wP, 71 - 1)].Value2 = WriteBuffer;
            //計欄結合
            Range twork = rSheet.Range[DBService.setExcel(wP + wMaxRow - 1, 2) + ":" + DBService.setExcel(wP + wMaxRow - 1, 3)];
            // The buffer is written from sheet row 6, column 1, so buffer row r lands on sheet row
            // wP + r. With wMaxRow being the 合計 buffer row, the 計 row sits at sheet row wP +
            // wMaxRow − 1. Its label cells in columns 2–3 are merged and centered here.
            twork.Merge(false);
            twork.HorizontalAlignment = XlHAlign.xlHAlignCenter;
            // The same merge and centering is applied to the 合計 row one sheet row lower.
            Range twork2 = rSheet.Range[DBService.setExcel(wP + wMaxRow, 2) + ":" + DBService.setExcel(wP + wMaxRow, 3)];
            twork2.Merge(false);
            twork2.HorizontalAlignment = XlHAlign.xlHAlignCenter;
            ((_Worksheet)rSheet).get_Range((wMaxRow + wP + 1).ToString() + ":4303").Delete(XlDeleteShiftDirection.xlShiftUp);
            MakeEiyouSyousai_ChangeBorders(rSheet, wMaxRow);
        }

        /*=====================================================================*/
        /*  献立表（１日献立）                                                 */
        /*=====================================================================*/
        private void MakeKondateHyou(Worksheet rSheet, int oneDayMenuId, ref DataTable dtMaster, ref DataTable dtBreakFast, ref DataTable dtLunch, ref DataTable dtDinner, ref DataTable dtMid, ref DataSet ds, OneDayMenuData oneDayMenuData)
        {
            //スプレッド出力バッファー
            string[,] wFP1_WriteBuffer = new String[200, 80 + 1];
            //スプレッド出力バッファー(抜け項目)
            string[,] wFP2_WriteBuffer = new String[30, 80 + 1];
            // wMaxRow ends as the larger of the two ingredient block end rows. That many rows are
            // inserted at the sheet top, and the nutrient grid is offset by it.
            int wMaxRow = 1;//印刷最大行数
            // g is the next free buffer row and is updated by reference. ss is the left column of
            // the block being filled.
            int ss = 0; int g = 0;

            Range rng;
            // Index 0 is empty so that loop index i from 1 to 4 picks the four time-zone names and
            // 5 picks 合計.
            string[] vMealName = { "", NMService.isTimeZone[0].TimeName, NMService.isTimeZone[1].TimeName, NMService.isTimeZone[2].TimeName, NMService.isTimeZone[3].TimeName, "合計" };
            int wNoPersons;
            double wPersonRate;

            //▼1人分人数で結果を割る
            wPersonRate = 1.0;
            // The person rate is used only for the nutrient sums. The ingredient lines below are
            // written with rate 1.0, so their weights print as stored.
            wNoPersons = oneDayMenuData.NoOfPersons;
            if (oneDayMenuData.NoOfPersons > 1)
            {
                wPersonRate = 1.0 / wNoPersons;
            }

            //***** 食材材料の読み込み(全献立分)           「食材材料の読み込み
            Make_KondateTable(ref dtBreakFast);
            // Each meal table must be prepared by Make_KondateTable before
            // Make_KondateHyouTable_Upper reads its rows.
            Make_KondateTable(ref dtLunch);
            Make_KondateTable(ref dtDinner);
            Make_KondateTable(ref dtMid);

            //***** 献立表データ展開(食材)                「献立表データ展開
            g = 2; ss = 1;
            // Breakfast and lunch fill the block starting at column 1, one after the other. If the
            // 200-row limit is hit, the method returns before anything is written to the sheet.
            if (!Make_KondateHyouTable_Upper(NMService.isTimeZone[0].TimeName, dtBreakFast, 1.0, ref g, ss, wFP1_WriteBuffer))
            {
                return;
            }
            if (!Make_KondateHyouTable_Upper(NMService.isTimeZone[1].TimeName, dtLunch, 1.0, ref g, ss, wFP1_WriteBuffer))
            {
                return;
            }
            // The end row of the first block is kept. g is then reset to row 2 so that dinner and
            // the snack fill a second block starting at column 41, side by side with the first.
            wMaxRow = g;
            g = 2; ss = 41;
            if (!Make_KondateHyouTable_Upper(NMService.isTimeZone[2].TimeName, dtDinner, 1.0, ref g, ss, wFP1_WriteBuffer))
            {
                return;
            }
            if (!Make_KondateHyouTable_Upper(NMService.isTimeZone[3].TimeName, dtMid, 1.0, ref g, ss, wFP1_WriteBuffer))
            {
                return;
            }
            //献立表データ展開(食材) V31対応 間食②（予定②）が出力されない対応
            if (g > wMaxRow)
            {
                // The taller of the two blocks decides how many rows are inserted. For example, if
                // the first block ends at 25 and the second at 31, wMaxRow becomes 31.
                wMaxRow = g;
            }
            //********** 献立表データ展開（栄養計算） ************
            FoodIngredientFatty _fattyTotal = new FoodIngredientFatty();
            // These accumulate meals 1–4 and are reused as the 合計 values on the fifth pass.
            FoodIngredientTomato _tomatoTotal = new FoodIngredientTomato();
            FoodIngredientCar _carTotal = new FoodIngredientCar();
            // Passes 1 to 4 compute one meal each. Pass 5 writes the day total.
            for (int i = 1; i <= 5; i++)
            {
                FoodIngredientFatty IngredientFat = new FoodIngredientFatty();
                FoodIngredientTomato IngredientTomato = new FoodIngredientTomato();
                FoodIngredientCar IngredientCar = new FoodIngredientCar();
                if (i < 5)
                {
                    // The meal's materials come from ds with the person rate passed in. Each
                    // QuantityConsumed is then scaled by the scrap and weight-change multiplier
                    // before the nutrients are computed.
                    List<OneItemMenuMeterialMaster> meterials = ItemMaterialMasterTime(i, ds, wPersonRate);
                    double scraperatenum = 0;
                    double changeratenum = 0;
                    double scrappageRate = 0;
                    foreach (OneItemMenuMeterialMaster meterialMaster in meterials)
                    {
                        scrappageRate = NutritionService.BLogic.FoodIngredientManager.GetScrappageRate(ref scraperatenum, ref changeratenum, meterialMaster.FoodNumber);
                        scrappageRate = NutritionService.Classes.CalcService.RetuCalc((int)oneDayMenuData.ScrappageFlag, (int)oneDayMenuData.WeightchangeFlag, scraperatenum, changeratenum);
                        meterialMaster.QuantityConsumed = meterialMaster.QuantityConsumed * scrappageRate;
                    }
                    // The three nutrient sets for the whole meal are produced from the adjusted
                    // material list and then added into the day totals.
                    NutritionService.BLogic.FoodIngredientManager.GetItems(meterials, 1, ref IngredientTomato, ref IngredientFat, ref IngredientCar);
                    NutritionService.BLogic.FoodIngredientFattyManager.Sum(_fattyTotal, IngredientFat);
                    NutritionService.BLogic.FoodIngredientTomatoManager.Sum(_tomatoTotal, IngredientTomato);
                    NutritionService.BLogic.FoodIngredientCarManager.Sum(_carTotal, IngredientCar);
                }
                else
                {
                    // On pass 5 the totals objects themselves are used, so the 合計 row shows the
                    // sum of the four meals.
                    IngredientFat = _fattyTotal;
                    IngredientTomato = _tomatoTotal;
                    IngredientCar = _carTotal;
                }
                // These receive the fourteen text values from GetVariousRate. Ten of them are
                // written into the second nutrient block, in a fixed order that does not follow
                // their numbering.
                String wIngredient_3_1 = "";
                String wIngredient_3_2 = "";
                String wIngredient_3_3 = "";
                String wIngredient_3_4 = "";
                String wIngredient_3_5 = "";
                String wIngredient_3_6 = "";
                String wIngredient_3_7 = "";
                String wIngredient_3_8 = "";
                String wIngredient_3_9 = "";
                String wIngredient_3_10 = "";
                String wIngredient_3_11 = "";
                String wIngredient_3_12 = "";
                String wIngredient_3_13 = "";
                String wIngredient_3_14 = "";
                NutritionService.BLogic.FoodIngredientTomatoManager.GetVariousRate
                    (
                        IngredientTomato,
                        IngredientFat,
                        ref wIngredient_3_1
                        , ref wIngredient_3_2
                        , ref wIngredient_3_3
                        , ref wIngredient_3_4
                        , ref wIngredient_3_5
                        , ref wIngredient_3_6
                        , ref wIngredient_3_7
                        , ref wIngredient_3_8
                        , ref wIngredient_3_9
                        , ref wIngredient_3_10
                        , ref wIngredient_3_11
                        , ref wIngredient_3_12
                        , ref wIngredient_3_13
                        , ref wIngredient_3_14
                    );

                // The first nutrient block uses buffer rows 6–10 (meal 1 to 合計), with values in
                // odd columns 3 to 77. Column 1 holds the row label.
                int wRow = 5 + i; //行目（朝から行番号を設定）
                wFP2_WriteBuffer[wRow, 1] = vMealName[i];
                wFP2_WriteBuffer[wRow, 3] = IngredientTomato.Calorie.ToString();
                wFP2_WriteBuffer[wRow, 5] = IngredientTomato.CaloriekJ.ToString();
                wFP2_WriteBuffer[wRow, 7] = IngredientTomato.Moisture.ToString();
                wFP2_WriteBuffer[wRow, 9] = IngredientTomato.Protein.ToString();
                wFP2_WriteBuffer[wRow, 11] = IngredientTomato.AminoAcidProtein.ToString();
                wFP2_WriteBuffer[wRow, 13] = IngredientTomato.Fat.ToString();
                wFP2_WriteBuffer[wRow, 15] = IngredientTomato.Triacylglycerol.ToString();
                wFP2_WriteBuffer[wRow, 17] = IngredientFat.FattyAcidSaturation.ToString();
                wFP2_WriteBuffer[wRow, 19] = IngredientFat.FattyAcidMonobalency.ToString();
                wFP2_WriteBuffer[wRow, 21] = IngredientFat.FattyAcidPolyvalence.ToString();
                wFP2_WriteBuffer[wRow, 23] = IngredientTomato.Cholestrol.ToString();
                wFP2_WriteBuffer[wRow, 25] = IngredientTomato.Carbohydrate.ToString();
                wFP2_WriteBuffer[wRow, 27] = IngredientTomato.Choavlm.ToString();
                wFP2_WriteBuffer[wRow, 29] = IngredientTomato.Sugariness.ToString();
                wFP2_WriteBuffer[wRow, 31] = IngredientTomato.HighDietaryFiberWaterSolubility.ToString();
                wFP2_WriteBuffer[wRow, 33] = IngredientTomato.LowDietaryFiberWaterSolubility.ToString();
                wFP2_WriteBuffer[wRow, 35] = IngredientTomato.DietaryFiberInsolubility.ToString();
                wFP2_WriteBuffer[wRow, 37] = IngredientCar.DietaryFiberGross.ToString();
                wFP2_WriteBuffer[wRow, 39] = IngredientTomato.Ash.ToString();
                wFP2_WriteBuffer[wRow, 41] = IngredientTomato.Sodium.ToString();
                wFP2_WriteBuffer[wRow, 43] = IngredientTomato.Potassium.ToString();
                wFP2_WriteBuffer[wRow, 45] = IngredientTomato.Calcium.ToString();
                wFP2_WriteBuffer[wRow, 47] = IngredientTomato.Magnesium.ToString();
                wFP2_WriteBuffer[wRow, 49] = IngredientTomato.Phosphorus.ToString();
                wFP2_WriteBuffer[wRow, 51] = IngredientTomato.Iron.ToString();
                wFP2_WriteBuffer[wRow, 53] = IngredientTomato.Zinc.ToString();
                wFP2_WriteBuffer[wRow, 55] = IngredientTomato.Copper.ToString();
                wFP2_WriteBuffer[wRow, 57] = IngredientTomato.Manganese.ToString();
                wFP2_WriteBuffer[wRow, 59] = IngredientTomato.Iodine.ToString();
                wFP2_WriteBuffer[wRow, 61] = IngredientTomato.Selenium.ToString();
                wFP2_WriteBuffer[wRow, 63] = IngredientTomato.Chromium.ToString();
                wFP2_WriteBuffer[wRow, 65] = IngredientTomato.Moriputen.ToString();
                wFP2_WriteBuffer[wRow, 67] = IngredientTomato.CarotinAlpha.ToString();
                wFP2_WriteBuffer[wRow, 69] = IngredientTomato.CarotinBeta.ToString();
                wFP2_WriteBuffer[wRow, 71] = IngredientTomato.Criptokisantin.ToString();
                wFP2_WriteBuffer[wRow, 73] = IngredientTomato.BetaCarotinEquivalence.ToString();
                wFP2_WriteBuffer[wRow, 75] = IngredientTomato.Retinol.ToString();
                wFP2_WriteBuffer[wRow, 77] = IngredientTomato.RetinolEquivalance.ToString();
                // The second block uses rows 16–20 with the same odd-column spacing, and it
                // continues with the GetVariousRate texts in columns 57 to 75.
                wRow = 15 + i;
                wFP2_WriteBuffer[wRow, 1] = vMealName[i];
                wFP2_WriteBuffer[wRow, 3] = IngredientTomato.VitaminD.ToString();
                wFP2_WriteBuffer[wRow, 5] = IngredientTomato.TocopherolAlpha.ToString();
                wFP2_WriteBuffer[wRow, 7] = IngredientTomato.TocopherolBeta.ToString();
                wFP2_WriteBuffer[wRow, 9] = IngredientTomato.TocopherolGamma.ToString();
                wFP2_WriteBuffer[wRow, 11] = IngredientTomato.TocopherolDelta.ToString();
                wFP2_WriteBuffer[wRow, 13] = IngredientTomato.VitaminE.ToString();
                wFP2_WriteBuffer[wRow, 15] = IngredientTomato.VitaminK.ToString();
                wFP2_WriteBuffer[wRow, 17] = IngredientTomato.VitaminB1.ToString();
                wFP2_WriteBuffer[wRow, 19] = IngredientTomato.VitaminB2.ToString();
                wFP2_WriteBuffer[wRow, 21] = IngredientTomato.Niacin.ToString();
                wFP2_WriteBuffer[wRow, 23] = IngredientTomato.NiacinEquivalent.ToString();
                wFP2_WriteBuffer[wRow, 25] = IngredientTomato.VitaminB6.ToString();
                wFP2_WriteBuffer[wRow, 27] = IngredientTomato.VitaminB12.ToString();
                wFP2_WriteBuffer[wRow, 29] = IngredientTomato.FolicAcid.ToString();
                wFP2_WriteBuffer[wRow, 31] = IngredientTomato.PantothenicAcid.ToString();
                wFP2_WriteBuffer[wRow, 33] = IngredientTomato.Piochin.ToString();
                wFP2_WriteBuffer[wRow, 35] = IngredientTomato.VitaminC.ToString();
                wFP2_WriteBuffer[wRow, 37] = IngredientTomato.SaltSuitableQuantity.ToString();
                wFP2_WriteBuffer[wRow, 39] = IngredientTomato.Alc.ToString();
                wFP2_WriteBuffer[wRow, 41] = IngredientTomato.Nitra.ToString();
                wFP2_WriteBuffer[wRow, 43] = IngredientTomato.Thebrn.ToString();
                wFP2_WriteBuffer[wRow, 45] = IngredientTomato.Caffn.ToString();
                wFP2_WriteBuffer[wRow, 47] = IngredientTomato.Tan.ToString();
                wFP2_WriteBuffer[wRow, 49] = IngredientTomato.Polyphent.ToString();
                wFP2_WriteBuffer[wRow, 51] = IngredientTomato.Aceac.ToString();
                wFP2_WriteBuffer[wRow, 53] = IngredientTomato.CookingOil.ToString();
                wFP2_WriteBuffer[wRow, 55] = IngredientTomato.Oa.ToString();
                wFP2_WriteBuffer[wRow, 57] = wIngredient_3_1;
                wFP2_WriteBuffer[wRow, 59] = wIngredient_3_2;
                wFP2_WriteBuffer[wRow, 61] = wIngredient_3_8;
                wFP2_WriteBuffer[wRow, 63] = wIngredient_3_9;
                wFP2_WriteBuffer[wRow, 65] = wIngredient_3_10;
                wFP2_WriteBuffer[wRow, 67] = wIngredient_3_11;
                wFP2_WriteBuffer[wRow, 69] = wIngredient_3_4;
                wFP2_WriteBuffer[wRow, 71] = wIngredient_3_5;
                wFP2_WriteBuffer[wRow, 73] = wIngredient_3_6;
                wFP2_WriteBuffer[wRow, 75] = wIngredient_3_12;
            }

            //**** EXCEL ****           「印刷データ出力
            rSheet.PageSetup.RightHeader = "献立日:" + oneDayMenuData.MenuDate.ToString("yyyy/MM/dd");
            // The left header combines the food kind name with the menu name.
            rSheet.PageSetup.LeftHeader = oneDayMenuData.FoodKind.FoodKindName + " " + oneDayMenuData.MenuName.ToString(); // 1.5.234 献立分類表示対応

            // Cells is indexed from 1, so buffer indices map directly onto sheet rows and columns.
            // Row 0 and column 0 of the buffers are never written.
            rng = rSheet.Cells;
            // Inserting wMaxRow rows above row 1 pushes the template down, making room for the
            // ingredient blocks. U1 and AT1 are right-aligned on each insert.
            for (int i = 0; i < wMaxRow; i++)
            {
                Range wwrow = (Range)rng[1, 1];
                Range wwrow2 = wwrow.EntireRow;
                wwrow2.Insert(XlInsertShiftDirection.xlShiftDown, Type.Missing);

                (rSheet.Range["U1:U1", System.Type.Missing]).HorizontalAlignment = XlHAlign.xlHAlignRight;
                var twork = rSheet.Range["AT1:AT1", Type.Missing];
                twork.HorizontalAlignment = XlHAlign.xlHAlignRight;
                // The interop range objects are released on every pass so that they do not pile up
                // across many inserts.
                Marshal.ReleaseComObject(twork);

                Marshal.ReleaseComObject(wwrow2);
                Marshal.ReleaseComObject(wwrow);
            }

            // Null and blank cells are skipped, so empty buffer cells leave whatever the sheet
            // already has.
            for (int i = 1; i < wFP1_WriteBuffer.GetLength(0); i++)
            {
                for (int j = 1; j < wFP1_WriteBuffer.GetLength(1); j++)
                {
                    if (wFP1_WriteBuffer[i, j] != null)
                    {
                        if (wFP1_WriteBuffer[i, j].Trim() == "") continue;
                        rng[i, j] = wFP1_WriteBuffer[i, j];
                    }
                }
            }

            //****** 抜け項目出力
            int wMaxRow2 = wMaxRow;
            // The nutrient grid is written below the inserted rows. With wMaxRow 31, buffer row 6
            // lands on sheet row 37.
            for (int i = 1; i < wFP2_WriteBuffer.GetLength(0); i++)
            {
                for (int j = 1; j < wFP2_WriteBuffer.GetLength(1); j++)
                {
                    if (wFP2_WriteBuffer[i, j] != null)
                    {
                        if (wFP2_WriteBuffer[i, j].Trim() == "") continue;
                        rng[i + wMaxRow, j] = wFP2_WriteBuffer[i, j];
                        if (wMaxRow2 < i + wMaxRow)
                        {
                            // wMaxRow2 tracks the lowest sheet row that received text, which sets
                            // the end of the print area.
                            wMaxRow2 = i + wMaxRow;
                        }
                    }
                }
            }
            // The title is written after both buffers, into cell A1, which the buffers do not use
            // because the ingredient blocks start at row 2.
            rng[1, 1] = GetPrintTitle();//印刷名称を作成し出力
            // The print area spans columns A to BZ, down to the last written row.
            rSheet.PageSetup.PrintArea = "$A$1:$BZ$" + wMaxRow2.ToString().Trim();
            Marshal.ReleaseComObject(rng);
        }

        /*F5 栄養診断テスト用*/
        private void TestFoodPrint(Worksheet rSheet, int oneDayMenuId, ref DataTable dtMaster, ref DataTable dtBreakFast, ref DataTable dtLunch, ref DataTable dtDinner, ref DataTable dtMid, ref DataSet ds, OneDayMenuData oneDayMenuData)
        {
            // The dish names of each meal are collected and written to fixed cells. This shows how
            // the meal tables are read without any nutrient calculation.
            DataRow rw;
            int j = 0;
            string wn = "";
            string wl = "";
            string we = "";
            string wd = "";

            // The tables are prepared the same way as in MakeKondateHyou before their rows are
            // read.
            Make_KondateTable(ref dtBreakFast);
            Make_KondateTable(ref dtLunch);
            Make_KondateTable(ref dtDinner);
            Make_KondateTable(ref dtMid);

            //          ■ 朝食
            j = 0;
            // The loop stops before the last row, so the final row of each table is never
            // examined.
            for (int i = 0; i < dtBreakFast.Rows.Count - 1; i++)
            {
                rw = dtBreakFast.Rows[i];
                // Only ★ rows are taken, and column 4 supplies the dish name.
                if (((string)rw[3]).Trim() == "★")
                {
                    if (j > 0)
                    {
                        // j counts names already added, so a newline goes between names but not
                        // before the first.
                        wn += "\n";
                    }

                    wn = wn + (String)rw[4];
                    j++;
                }
            }
            //昼食
            j = 0;
            for (int i = 0; i < dtLunch.Rows.Count - 1; i++)
            {
                rw = dtLunch.Rows[i];
                if (((string)rw[3]).Trim() == "★")
                {
                    if (j > 0)
                    {
                        wl = wl + "\n";
                    }
                    wl = wl + (String)rw[4];
                    j++;
                }
            }
            //夕食
            j = 0;
            for (int i = 0; i < dtDinner.Rows.Count - 1; i++)
            {
                rw = dtDinner.Rows[i];
                if (((string)rw[3]).Trim() == "★")
                {
                    if (j > 0)
                    {
                        we = we + "\n";
                    }
                    we = we + (String)rw[4];
                    j++;
                }
            }
            //間食
            j = 0;
            for (int i = 0; i < dtMid.Rows.Count - 1; i++)
            {
                rw = dtMid.Rows[i];
                if (((string)rw[3]).Trim() == "★")
                {
                    if (j > 0)
                    {
                        wd = wd + "\n";
                    }
                    wd = wd + (String)rw[4];
                    j++;
                }
            }

            //**** EXCEL ****
            rSheet.PageSetup.RightHeader = "献立日:" + oneDayMenuData.MenuDate.ToString("yyyy/MM/dd");
            rSheet.PageSetup.LeftHeader = oneDayMenuData.FoodKind.FoodKindName + " " + oneDayMenuData.MenuName.ToString(); // 1.5.234 献立分類表示対応

            Range rng = rSheet.Cells;
            // Cell A1 receives the date and A2 the menu name. The four meals' name lists go in
            // column B at rows 4, 12, 20 and 28, eight rows apart.
            rng[1, 1] = oneDayMenuData.MenuDate.ToString("yyyy/MM/dd");
            rng[2, 1] = oneDayMenuData.MenuName.ToString();
            rng[4, 2] = wn; // 朝食
            rng[12, 2] = wl; //昼食
            rng[20, 2] = we; // 夕食
            rng[28, 2] = wd; //間食

            // The time-zone names are placed two rows below each list, in column A.
            rng[6, 1] = NMService.isTimeZone[0].TimeName;
            rng[14, 1] = NMService.isTimeZone[1].TimeName;
            rng[22, 1] = NMService.isTimeZone[2].TimeName;
            rng[30, 1] = NMService.isTimeZone[3].TimeName;
            Marshal.ReleaseComObject(rng);
        }

        /*=====================================================================*/
        /*  献立表データ展開(食材)　（上段表記処理） ③改造
        * Function:
        * Param:
        * Ret:
        */
        /*=====================================================================*/
        private bool Make_KondateHyouTable_Upper(String MealTitle,
            DataTable dt, double wRate, ref int OtRow, int OtCol, string[,] OtBL)
        {
            // OtRow is advanced by reference and returned to the caller as the next free row.
            // OtCol is the block's left column. Within a block, the heading goes at OtCol, dish
            // names at +1, group labels at +14, marks at +15, food names at +16, quantities at +33
            // and the unit at +34.
            int i;
            bool Flg = false;
            // The last row of the table is not read. A table with fewer than two rows writes
            // nothing, not even the meal heading.
            for (i = 0; i < dt.Rows.Count - 1; i++)
            {
                // This is checked before every source row. A row can advance OtRow up to three
                // times, plus once for the meal heading, so room for them is kept.
                if (OtRow + (Flg ? 3 : 4) > 200)
                {
                    // When there is no room left, a message is shown and false is returned, which
                    // makes the caller stop before writing the sheet.
                    DisplayMessage.ShowDialogMessage(0, "I3084", MessageType.Exclamation);
                    return false;
                }
                // The meal heading takes a row of its own before the first source row is handled.
                if (Flg == false)
                {
                    OtBL[OtRow, OtCol] = "<<";
                    OtBL[OtRow, OtCol + 1] = MealTitle + " >>";
                    Flg = true;
                    OtRow = OtRow + 1;
                }
                DataRow dr = dt.Rows[i];
                // A ★ row puts the dish name on the current row without advancing, so it shares
                // that line with the following ingredient.
                if (((String)dr[3]).Trim() == "★")
                {
                    OtBL[OtRow, OtCol + 1] = ((string)dr[4]);
                }
                else
                {
                    // A ┓ mark starts a group. The group label from column 9 is written on a row
                    // of its own, and the mark is then rewritten in the row itself.
                    if (((String)dr[8]).Trim() == "┓")
                    {
                        OtBL[OtRow, OtCol + 10 + 4] = (String)dr[9];
                        OtRow = OtRow + 1;
                        // Rewriting the marks changes the caller's DataTable. Reading the same
                        // table again would see ┏ and ┗ instead of ┓ and ┛.
                        dr[8] = "┏";
                    }
                    if ((String)dr[8] == "┛")
                    {
                        dr[8] = "┗";
                    }

                    // The mark and the food name are written on the same row as the quantity.
                    OtBL[OtRow, OtCol + 10 + 5] = (String)dr[8];
                    OtBL[OtRow, OtCol + 10 + 5 + 1] = (string)dr[4];
                    double wwk;
                    // The quantity text is parsed with the invariant culture. If parsing fails,
                    // wwk is 0 and the quantity and unit cells stay empty, so no stray g is
                    // printed.
                    if (double.TryParse((String)dr[5], System.Globalization.NumberStyles.Any,
                    NumberFormatInfo.InvariantInfo, out wwk))
                    {
                        // The quantity is scaled by wRate and rounded to 2 places, so a stored 150
                        // with rate 1.0 prints as 150.00.
                        wwk = NutritionService.Classes.MathService.Round(wwk * wRate, 2);
                        //■数量がNullの場合に gが印刷されて 数量データの行に差がつく問題発生 2014.3.24
                        OtBL[OtRow, OtCol + 20 + 13] = wwk.ToString("0.00");

                    OtBL[OtRow, OtCol + 20 + 13 + 1] = "g";
                    }
                    // Each ingredient uses at least one row. A group label and a standard-unit
                    // line can each add one more.
                    OtRow = OtRow + 1;
                    //標準単位表記出力(各調理器の標準単位を参照)
                    if (NMService.isSunitDsp)
                    {
                        // The standard unit is looked up from the row's FoodNumber and the parsed
                        // weight, which is 0 when parsing failed.
                        FoodStandardUnit sUnit = FoodStandardUnitManager.GetItem((String)dr["FoodNumber"], wwk);
                        if (sUnit != null)
                        {
                            // The unit text goes in the quantity column on the row below the
                            // ingredient, and it takes a row only when a unit was found.
                            OtBL[OtRow, OtCol + 20 + 13] = sUnit.PerUnit + " " + sUnit.DisplayUnit;
                            OtRow = OtRow + 1;
                        }
                    }
                }
            }//End for
            return true;
        }
    }
}
