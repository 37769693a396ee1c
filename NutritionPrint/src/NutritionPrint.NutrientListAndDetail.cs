/*
 * Builds two kinds of nutrition printouts on Excel worksheets through Office interop. The list
 * path queries nutrient rows over a date range and sums them per menu and per time zone. It packs
 * the sums into a string buffer of five-row blocks, adds a 合計 block and a 平均 block, writes the
 * buffer to the sheet in one Range assignment, then sets the print area and hides the unused rows.
 * The detail paths walk ingredient rows from one or four tables. Each amount is scaled per person
 * and by the rate from CalcService.RetuCalc, then the amount-scaled nutrient objects are added
 * into subtotal and total rows before the sheet write and cell merging.
 */
namespace NutritionPrint
{
    using Microsoft.Office.Interop.Excel;
    using NutritionService.BLogic;
    using NutritionService.BObject;
    using NutritionService.Classes;
    using NutritionService.Enums;
    using NutritionService.Forms;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    using DataTable = System.Data.DataTable;

    public partial class NutritionPrint : UserControl
    {
        /// <summary>
        /// Returns false only when the menu limit is reached. Otherwise it returns true, including
        /// when the query returns null, in which case nothing is written to the sheet. Each menu
        /// gets five buffer rows: time zones 1 to 4, then that menu's total. Column 1 holds the row
        /// label. Column 0 of the block's first row holds the date, food kind and menu name,
        /// separated by line breaks.
        /// </summary>
        private bool MakeEiyouIchiranInsatu(Worksheet rSheet, int FoodKindCode, string foodKindItem, DateTime rDate1, DateTime rDate2)
        {
            // 510 rows by 78 columns matches the later write to sheet rows 6 to 515 and columns 1
            // to 78. Buffer cell [r, c] lands on sheet row 6 + r, column 1 + c.
            string[,] data = new string[510, 78];
            int bufferRow = 0;
            int blockCount = 0;
            int blockTop = 0;
            int menuCount = 0;
            string foodKindFilter = "";
            // Indexes 1 to 4 label the time zone rows and index 5 labels the per-block total row.
            // Index 0 is never read, because every fill loop starts at 1.
            string[] strArray = new string[] { "", NMService.isTimeZone[0].TimeName, NMService.isTimeZone[1].TimeName, NMService.isTimeZone[2].TimeName, NMService.isTimeZone[3].TimeName, "合計" };
            int index = 0;
            // A code of zero or less passes an empty string as the filter instead of the code.
            if (FoodKindCode <= 0)
            {
                foodKindFilter = "";
            }
            else
            {
                foodKindFilter = FoodKindCode.ToString();
            }
            KondateEiyouData entry = new KondateEiyouData();
            // Slot 0 of both arrays is never created, so OneMealMenuData_TimeZoneID is used
            // directly as an index from 1 to 4, and slot 5 is the running total. dataArray
            // accumulates over every menu for the 合計 and 平均 blocks. dataArray2 holds only the
            // current menu and is replaced after each block is written.
            KondateEiyouData[] dataArray = new KondateEiyouData[6];
            KondateEiyouData[] dataArray2 = new KondateEiyouData[6];
            int currentMenuId = -1;
            for (index = 1; index < 6; index++)
            {
                dataArray[index] = new KondateEiyouData();
                dataArray2[index] = new KondateEiyouData();
            }
            // GroupCode comes from another part of this partial class. The method needs nothing
            // from the list except that rows of one menu are adjacent.
            List<KondateEiyouData> listKondateEiyouData = OneDayMenuDataManager.GetListKondateEiyouData(GroupCode, rDate1, rDate2, foodKindFilter);
            if (listKondateEiyouData != null)
            {
                // currentMenuId holds the menu ID whose rows are being summed. A change of ID marks a menu
                // boundary, so the query's rows must arrive grouped by menu.
                currentMenuId = listKondateEiyouData[0].OneDayMenuData_OneDayMenuID;
                blockTop = blockCount * 5;
                // The first menu's label is written before the loop because the boundary branch
                // only labels the block that follows the one it writes.
                data[blockTop, 0] = listKondateEiyouData[0].OneDayMenuData_MenuDate.ToString("yyyy/MM/dd") + "\r\n" + foodKindItem + "\r\n" + listKondateEiyouData[0].OneDayMenuData_MenuName;
                for (index = 0; index < listKondateEiyouData.Count; index++)
                {
                    double rate = 1;
                    entry = listKondateEiyouData[index];
                    // The same rate is passed as both rate arguments of every Sum call below.
                    rate = CalcService.RetuCalc(entry.OneDayMenuData_ScrappageFlag, entry.OneDayMenuData_WeightChangeFlag, entry.FoodIngredientChart_ScrappageRate, entry.FoodIngredientChart_WeightChangeRate);
                    // When a new menu starts, the finished menu is written first. Its rows go to
                    // block blockCount-1, and the new menu's label goes into the next block's first row,
                    // blockTop+5.
                    if (entry.OneDayMenuData_OneDayMenuID != currentMenuId)
                    {
                        blockCount++;
                        // blockCount counts started menus. Stopping at 100 keeps the buffer within its
                        // 510 rows, which also hold the two summary blocks.
                        if (blockCount >= 100)
                        {
                            DisplayMessage.ShowDialogMessage(0, "I3083", MessageType.InvalidData, "一度に印刷する件数は " + 100 + " 件までにしてください。");
                            return false;
                        }
                        // Trace: at the first boundary blockCount becomes 1 and blockTop 0, so the
                        // finished menu fills rows 0 to 4 and the new label goes to row 5. At the
                        // second boundary blockCount is 2 and blockTop 5, so rows 5 to 9 are
                        // filled and the label goes to row 10.
                        blockTop = (blockCount - 1) * 5;
                        data[blockTop + 5, 0] = entry.OneDayMenuData_MenuDate.ToString("yyyy/MM/dd") + "\r\n" + foodKindItem + "\r\n" + entry.OneDayMenuData_MenuName;
                        for (int i = 1; i <= 5; i++)
                        {
                            bufferRow = blockTop + i - 1;
                            // Calc is applied to each accumulator before SetWriteBuf formats it,
                            // so the written row reflects whatever Calc sets on the object.
                            KondateEiyouData.Calc(ref dataArray2[i]);
                            this.SetWriteBuf(ref data, bufferRow, dataArray2[i]);
                            data[bufferRow, 1] = strArray[i];
                            // A fresh object starts the next menu from zero. The combined totals
                            // in dataArray are not touched.
                            dataArray2[i] = new KondateEiyouData();
                        }
                        currentMenuId = entry.OneDayMenuData_OneDayMenuID;
                    }
                    // Summing happens after the boundary check, so the first row of a new menu
                    // lands in the fresh dataArray2 objects and not in the block just written.
                    // Every row is added four times: to its time-zone slot and to slot 5, in both
                    // arrays.
                    KondateEiyouData.Sum(ref dataArray2[entry.OneMealMenuData_TimeZoneID], entry, rate, rate);
                    KondateEiyouData.Sum(ref dataArray2[5], entry, rate, rate);
                    KondateEiyouData.Sum(ref dataArray[entry.OneMealMenuData_TimeZoneID], entry, rate, rate);
                    KondateEiyouData.Sum(ref dataArray[5], entry, rate, rate);
                }
                // The loop has no break, so index equals Count here and the last menu's block is
                // always written. No later row triggers a boundary for it.
                if (index == listKondateEiyouData.Count)
                {
                    // blockCount now equals the number of menus. With three menus the boundaries
                    // raise it to 2, this makes it 3, and the last block fills rows 10 to 14.
                    blockCount++;
                    for (int j = 1; j <= 5; j++)
                    {
                        blockTop = (blockCount - 1) * 5;
                        bufferRow = blockTop + j - 1;
                        KondateEiyouData.Calc(ref dataArray2[j]);
                        this.SetWriteBuf(ref data, bufferRow, dataArray2[j]);
                        data[bufferRow, 1] = strArray[j];
                        dataArray2[j] = new KondateEiyouData();
                    }
                }
                // menuCount is the number of menu blocks written and is the divisor for the averages.
                menuCount = blockCount;
                // The 合計 block uses dataArray, the totals across all menus, and sits directly
                // after the last menu block.
                blockCount++;
                blockTop = (blockCount - 1) * 5;
                data[blockTop, 0] = "合計";
                for (int k = 1; k <= 5; k++)
                {
                    bufferRow = blockTop + k - 1;
                    KondateEiyouData.Calc(ref dataArray[k]);
                    this.SetWriteBuf(ref data, bufferRow, dataArray[k]);
                    data[bufferRow, 1] = strArray[k];
                    dataArray2[k] = new KondateEiyouData();
                }
                blockCount++;
                blockTop = (blockCount - 1) * 5;
                data[blockTop, 0] = "平均";
                for (int m = 1; m <= 5; m++)
                {
                    bufferRow = blockTop + m - 1;
                    // The 合計 loop must run first. Average receives the same dataArray objects by
                    // ref, and the values written in this loop are the averaged ones. With three
                    // menus each total is divided by 3.
                    KondateEiyouData.Average(ref dataArray[m], menuCount);
                    KondateEiyouData.Calc(ref dataArray[m]);
                    this.SetWriteBuf(ref data, bufferRow, dataArray[m]);
                    data[bufferRow, 1] = strArray[m];
                    dataArray2[m] = new KondateEiyouData();
                }
                // This COM reference is kept only so it can be released at the end.
                Range cells = rSheet.Cells;
                // Every cell, including null entries that were never filled, is written in this
                // single assignment.
                rSheet.Range[DBService.setExcel(6, 1) + ":" + DBService.setExcel(515, 78), Type.Missing].Value2 = data;
                // Example with 3 menus: menus take rows 6 to 20, 合計 rows 21 to 25 and 平均 rows 26
                // to 30. blockCount is 5 here, so the print area ends at row 31.
                blockTop = 6 + (blockCount * 5);
                rSheet.PageSetup.PrintArea = "$A$1:$BE$" + blockTop.ToString().Trim();
                blockCount++;
                // blockCount is advanced once more before the hidden range is computed. With three
                // menus blockCount becomes 6, so rows 31 through 515 are hidden.
                blockTop = 6 + ((blockCount - 1) * 5);
                rSheet.Range[DBService.setExcel(blockTop, 1) + ":" + DBService.setExcel(515, 100), Type.Missing].EntireRow.Hidden = true;
                // Selecting A1 leaves the sheet's selection at the top. The interop references
                // obtained here are then released with Marshal.ReleaseComObject.
                Range range2 = rSheet.Range[DBService.setExcel(1, 1) + ":" + DBService.setExcel(1, 1), Type.Missing];
                range2.Select();
                Marshal.ReleaseComObject(range2);
                Marshal.ReleaseComObject(cells);
            }
            return true;
        }

        /// <summary>
        /// Fills one buffer row from column 2 onward, leaving columns 0 and 1 for the caller's
        /// labels. The 66 nutrient values go to columns 2 to 67, each formatted with the format
        /// string from the matching fstrIngredientTomato property. The ten derived fields go to
        /// columns 68 to 77, the last column of the 78-wide buffer. Adding a field means widening
        /// the buffer and the sheet range together.
        /// </summary>
        private void SetWriteBuf(ref string[,] WriteBuffer, int wRow, KondateEiyouData rKondateEiyouData)
        {
            // The fstrIngredientTomato instance supplies only the per-nutrient ToString format
            // strings.
            fstrIngredientTomato tomato = new fstrIngredientTomato();
            int wColumn = 2;
            WriteBuffer[wRow, wColumn++] = rKondateEiyouData.FoodIngredientChartTomato_Calorie.ToString(tomato.Calorie);
            WriteBuffer[wRow, wColumn++] = rKondateEiyouData.FoodIngredientChartTomato_CalorieKJ.ToString(tomato.CaloriekJ);
            WriteBuffer[wRow, wColumn++] = rKondateEiyouData.FoodIngredientChartTomato_Moisture.ToString(tomato.Moisture);
            WriteBuffer[wRow, wColumn++] = rKondateEiyouData.FoodIngredientChartTomato_Protein.ToString(tomato.Protein);
            WriteBuffer[wRow, wColumn++] = rKondateEiyouData.FoodIngredientChartTomato_AminoAcidProtein.ToString(tomato.AminoAcidProtein);
            WriteBuffer[wRow, wColumn++] = rKondateEiyouData.FoodIngredientChartTomato_Fat.ToString(tomato.Fat);
            WriteBuffer[wRow, wColumn++] = rKondateEiyouData.FoodIngredientChartTomato_Triacylglycerol.ToString(tomato.Triacylglycerol);
            WriteBuffer[wRow, wColumn++] = rKondateEiyouData.FoodIngredientChartTomato_FattyAcidSaturation.ToString(tomato.FattyAcidSaturation);
            WriteBuffer[wRow, wColumn++] = rKondateEiyouData.FoodIngredientChartTomato_FattyAcidMonobalency.ToString(tomato.FattyAcidMonobalency);
            WriteBuffer[wRow, wColumn++] = rKondateEiyouData.FoodIngredientChartTomato_FattyAcidPolyvalence.ToString(tomato.FattyAcidPolyvalence);
            WriteBuffer[wRow, wColumn++] = rKondateEiyouData.FoodIngredientChartTomato_Cholestrol.ToString(tomato.Cholestrol);
            WriteBuffer[wRow, wColumn++] = rKondateEiyouData.FoodIngredientChartTomato_CarboHydrate.ToString(tomato.Carbohydrate);
            WriteBuffer[wRow, wColumn++] = rKondateEiyouData.FoodIngredientChartTomato_Choavlm.ToString(tomato.Choavlm);
            WriteBuffer[wRow, wColumn++] = rKondateEiyouData.FoodIngredientChartTomato_Sugariness.ToString(tomato.Sugariness);
            WriteBuffer[wRow, wColumn++] = rKondateEiyouData.FoodIngredientChartTomato_HighDietaryFiberWaterSolubility.ToString(tomato.HighDietaryFiberWaterSolubility);
            WriteBuffer[wRow, wColumn++] = rKondateEiyouData.FoodIngredientChartTomato_LowDietaryFiberWaterSolubility.ToString(tomato.LowDietaryFiberWaterSolubility);
            WriteBuffer[wRow, wColumn++] = rKondateEiyouData.FoodIngredientChartTomato_DietaryFiberInsolubility.ToString(tomato.DietaryFiberGross);
            WriteBuffer[wRow, wColumn++] = rKondateEiyouData.FoodIngredientChartTomato_DietaryFiberGross.ToString(tomato.DietaryFiberGross);
            WriteBuffer[wRow, wColumn++] = rKondateEiyouData.FoodIngredientChartTomato_Ash.ToString(tomato.Ash);
            WriteBuffer[wRow, wColumn++] = rKondateEiyouData.FoodIngredientChartTomato_Sodium.ToString(tomato.Sodium);
            WriteBuffer[wRow, wColumn++] = rKondateEiyouData.FoodIngredientChartTomato_Potassium.ToString(tomato.Potassium);
            WriteBuffer[wRow, wColumn++] = rKondateEiyouData.FoodIngredientChartTomato_Calcium.ToString(tomato.Calcium);
            WriteBuffer[wRow, wColumn++] = rKondateEiyouData.FoodIngredientChartTomato_Magnesium.ToString(tomato.Magnesium);
            WriteBuffer[wRow, wColumn++] = rKondateEiyouData.FoodIngredientChartTomato_Phosphorus.ToString(tomato.Phosphorus);
            WriteBuffer[wRow, wColumn++] = rKondateEiyouData.FoodIngredientChartTomato_Iron.ToString(tomato.Iron);
            WriteBuffer[wRow, wColumn++] = rKondateEiyouData.FoodIngredientChartTomato_Zinc.ToString(tomato.Zinc);
            WriteBuffer[wRow, wColumn++] = rKondateEiyouData.FoodIngredientChartTomato_Copper.ToString(tomato.Copper);
            WriteBuffer[wRow, wColumn++] = rKondateEiyouData.FoodIngredientChartTomato_Manganese.ToString(tomato.Manganese);
            WriteBuffer[wRow, wColumn++] = rKondateEiyouData.FoodIngredientChartTomato_Iodine.ToString(tomato.Iodine);
            WriteBuffer[wRow, wColumn++] = rKondateEiyouData.FoodIngredientChartTomato_Selenium.ToString(tomato.Selenium);
            WriteBuffer[wRow, wColumn++] = rKondateEiyouData.FoodIngredientChartTomato_Chromium.ToString(tomato.Chromium);
            WriteBuffer[wRow, wColumn++] = rKondateEiyouData.FoodIngredientChartTomato_Moriputen.ToString(tomato.Moriputen);
            WriteBuffer[wRow, wColumn++] = rKondateEiyouData.FoodIngredientChartTomato_CarotinAlpha.ToString(tomato.CarotinAlpha);
            WriteBuffer[wRow, wColumn++] = rKondateEiyouData.FoodIngredientChartTomato_CarotinBeta.ToString(tomato.CarotinBeta);
            WriteBuffer[wRow, wColumn++] = rKondateEiyouData.FoodIngredientChartTomato_Criptokisantin.ToString(tomato.Criptokisantin);
            WriteBuffer[wRow, wColumn++] = rKondateEiyouData.FoodIngredientChartTomato_BetaCarotinEquivalence.ToString(tomato.BetaCarotinEquivalence);
            WriteBuffer[wRow, wColumn++] = rKondateEiyouData.FoodIngredientChartTomato_Retinol.ToString(tomato.Retinol);
            WriteBuffer[wRow, wColumn++] = rKondateEiyouData.FoodIngredientChartTomato_Carotin.ToString(tomato.Carotin);
            WriteBuffer[wRow, wColumn++] = rKondateEiyouData.FoodIngredientChartTomato_RetinolEquivalance.ToString(tomato.RetinolEquivalance);
            WriteBuffer[wRow, wColumn++] = rKondateEiyouData.FoodIngredientChartTomato_VitaminD.ToString(tomato.VitaminD);
            WriteBuffer[wRow, wColumn++] = rKondateEiyouData.FoodIngredientChartTomato_TocopherolAlpha.ToString(tomato.VitaminD);
            WriteBuffer[wRow, wColumn++] = rKondateEiyouData.FoodIngredientChartTomato_TocopherolBeta.ToString(tomato.TocopherolBeta);
            WriteBuffer[wRow, wColumn++] = rKondateEiyouData.FoodIngredientChartTomato_TocopherolGamma.ToString(tomato.TocopherolGamma);
            WriteBuffer[wRow, wColumn++] = rKondateEiyouData.FoodIngredientChartTomato_TocopherolDelta.ToString(tomato.TocopherolDelta);
            WriteBuffer[wRow, wColumn++] = rKondateEiyouData.FoodIngredientChartTomato_VitaminE.ToString(tomato.VitaminE);
            WriteBuffer[wRow, wColumn++] = rKondateEiyouData.FoodIngredientChartTomato_VitaminK.ToString(tomato.VitaminK);
            WriteBuffer[wRow, wColumn++] = rKondateEiyouData.FoodIngredientChartTomato_VitaminB1.ToString(tomato.VitaminB1);
            WriteBuffer[wRow, wColumn++] = rKondateEiyouData.FoodIngredientChartTomato_VitaminB2.ToString(tomato.VitaminB2);
            WriteBuffer[wRow, wColumn++] = rKondateEiyouData.FoodIngredientChartTomato_Niacin.ToString(tomato.Niacin);
            WriteBuffer[wRow, wColumn++] = rKondateEiyouData.FoodIngredientChartTomato_NiacinEquivalent.ToString(tomato.NiacinEquivalent);
            WriteBuffer[wRow, wColumn++] = rKondateEiyouData.FoodIngredientChartTomato_VitaminB6.ToString(tomato.VitaminB6);
            WriteBuffer[wRow, wColumn++] = rKondateEiyouData.FoodIngredientChartTomato_VitaminB12.ToString(tomato.VitaminB12);
            WriteBuffer[wRow, wColumn++] = rKondateEiyouData.FoodIngredientChartTomato_FolicAcid.ToString(tomato.FolicAcid);
            WriteBuffer[wRow, wColumn++] = rKondateEiyouData.FoodIngredientChartTomato_PantothenicAcid.ToString(tomato.PantothenicAcid);
            WriteBuffer[wRow, wColumn++] = rKondateEiyouData.FoodIngredientChartTomato_Piochin.ToString(tomato.Piochin);
            WriteBuffer[wRow, wColumn++] = rKondateEiyouData.FoodIngredientChartTomato_VitaminC.ToString(tomato.VitaminC);
            WriteBuffer[wRow, wColumn++] = rKondateEiyouData.FoodIngredientChartTomato_SaltSuitableQuantity.ToString(tomato.SaltSuitableQuantity);
            WriteBuffer[wRow, wColumn++] = rKondateEiyouData.FoodIngredientChartTomato_Alc.ToString(tomato.Alc);
            WriteBuffer[wRow, wColumn++] = rKondateEiyouData.FoodIngredientChartTomato_Nitra.ToString(tomato.Nitra);
            WriteBuffer[wRow, wColumn++] = rKondateEiyouData.FoodIngredientChartTomato_Thebrn.ToString(tomato.Thebrn);
            WriteBuffer[wRow, wColumn++] = rKondateEiyouData.FoodIngredientChartTomato_Caffn.ToString(tomato.Caffn);
            WriteBuffer[wRow, wColumn++] = rKondateEiyouData.FoodIngredientChartTomato_Tan.ToString(tomato.Tan);
            WriteBuffer[wRow, wColumn++] = rKondateEiyouData.FoodIngredientChartTomato_Polyphent.ToString(tomato.Polyphent);
            WriteBuffer[wRow, wColumn++] = rKondateEiyouData.FoodIngredientChartTomato_Aceac.ToString(tomato.Aceac);
            WriteBuffer[wRow, wColumn++] = rKondateEiyouData.FoodIngredientChartTomato_CookingOil.ToString(tomato.CookingOil);
            WriteBuffer[wRow, wColumn++] = rKondateEiyouData.FoodIngredientChartTomato_Oa.ToString(tomato.Oa);
            // These ten fields are assigned as they are, without any format string.
            WriteBuffer[wRow, wColumn++] = rKondateEiyouData.CerealsCalorie;
            WriteBuffer[wRow, wColumn++] = rKondateEiyouData.AnimalProtein;
            WriteBuffer[wRow, wColumn++] = rKondateEiyouData.PFC_P;
            WriteBuffer[wRow, wColumn++] = rKondateEiyouData.PFC_F;
            WriteBuffer[wRow, wColumn++] = rKondateEiyouData.PFC_C;
            WriteBuffer[wRow, wColumn++] = rKondateEiyouData.PS;
            WriteBuffer[wRow, wColumn++] = rKondateEiyouData.SMP_S;
            WriteBuffer[wRow, wColumn++] = rKondateEiyouData.SMP_M;
            WriteBuffer[wRow, wColumn++] = rKondateEiyouData.SMP_P;
            WriteBuffer[wRow, wColumn++] = rKondateEiyouData.N6N3;
        }
        /// <summary>
        /// Walks the breakfast, lunch, dinner and mid-meal tables in that order. Each table row
        /// gives a code in column 3, a name in column 4 and an amount in column 5. Every ingredient
        /// row is written with its own nutrients and added into section and day accumulators. A 計
        /// row closes each section and one 合計 row closes the day. The buffer is then written to the
        /// sheet and column A is merged per section.
        /// </summary>
        private void MakeEiyouSyousaiInsatu(Worksheet rSheet, int oneDayMenuId, ref DataTable dtMaster, ref DataTable dtBreakFast, ref DataTable dtLunch, ref DataTable dtDinner, ref DataTable dtMid, ref DataSet ds, OneDayMenuData oneDayMenuData)
        {
            int bufferRow = 0;
            DataRow row;
            string code;
            DataTable table = null;
            int section = 0;
            FoodIngredientFatty fatty = new FoodIngredientFatty();
            FoodIngredientTomato tomato = new FoodIngredientTomato();
            FoodIngredientCar car = new FoodIngredientCar();
            short scrappageFlag = oneDayMenuData.ScrappageFlag;
            int weightchangeFlag = oneDayMenuData.WeightchangeFlag;
            int rowIndex = 0;
            string[] sectionMarks = new string[] { "", "朝", "昼", "夕", "間" };
            bool markerWritten = false;
            string foodNumber = "";
            double amount = 0.0;
            double sectionAmount = 0.0;
            double dayAmount = 0.0;
            // The buffer has 71 columns, while the sheet write covers columns 1 to 70. Only the
            // part of the array that fits the target range is written.
            string[,] writeBuffer = new string[1000, 71];
            int noOfPersons = oneDayMenuData.NoOfPersons;
            double perPersonFactor = 1.0;
            // With 4 persons and 200 in column 5, the amount becomes 50 before the rate is
            // applied. A count of 0 or 1 keeps the factor at 1, so nothing is divided by zero.
            if (noOfPersons > 1)
            {
                perPersonFactor = 1.0 / ((double)noOfPersons);
            }
            bufferRow = 0;
            rSheet.PageSetup.RightHeader = "献立日:" + oneDayMenuData.MenuDate.ToString("yyyy/MM/dd");
            rSheet.PageSetup.LeftHeader = oneDayMenuData.FoodKind.FoodKindName + " " + oneDayMenuData.MenuName.ToString();
            for (section = 1; section <= 4; section++)
            {
                // Fresh section accumulators for each of the four passes. They are folded into the
                // day totals after the section's 計 row is written.
                FoodIngredientFatty fatty3 = new FoodIngredientFatty();
                FoodIngredientTomato tomato3 = new FoodIngredientTomato();
                FoodIngredientCar car3 = new FoodIngredientCar();
                sectionAmount = 0.0;
                // Section only runs from 1 to 4, so table is always assigned before use.
                switch (section)
                {
                    case 1:
                        table = dtBreakFast;
                        break;

                    case 2:
                        table = dtLunch;
                        break;

                    case 3:
                        table = dtDinner;
                        break;

                    case 4:
                        table = dtMid;
                        break;
                }
                // Reset so that the first row of each section, even a dish heading, gets its mark
                // in column 0. A table with no rows writes no mark, only its 計 row.
                markerWritten = false;
                for (rowIndex = 0; rowIndex < table.Rows.Count; rowIndex++)
                {
                    if (!markerWritten)
                    {
                        writeBuffer[bufferRow, 0] = sectionMarks[section];
                        markerWritten = true;
                    }
                    row = table.Rows[rowIndex];
                    // Column 3 is cast straight to string, so it must hold a string value for
                    // every row.
                    code = (string)row[3];
                    // A "★" code marks a dish heading. Its name goes into column 1 without
                    // advancing bufferRow, so the next ingredient row is written on the same line.
                    if (code.Trim() == "★")
                    {
                        writeBuffer[bufferRow, 1] = (string)row[4];
                        continue;
                    }
                    if (code.Trim() == "")
                    {
                        continue;
                    }
                    foodNumber = (string)row[3];
                    // The per-person scaling is applied first, then the scrappage and
                    // weight-change rate.
                    amount = Convert.ToDouble(row[5]) * perPersonFactor;
                    double scrappageRate = 0.0;
                    double weightChangeRate = 0.0;
                    double rate = 0.0;
                    // The return value is replaced on the next line. Only the two rates filled by
                    // ref reach RetuCalc.
                    rate = FoodIngredientManager.GetScrappageRate(ref scrappageRate, ref weightChangeRate, foodNumber);
                    rate = CalcService.RetuCalc(scrappageFlag, weightchangeFlag, scrappageRate, weightChangeRate);
                    amount *= rate;
                    FoodIngredientTomato tomato4 = new FoodIngredientTomato();
                    FoodIngredientFatty fatty4 = new FoodIngredientFatty();
                    FoodIngredientCar car4 = new FoodIngredientCar();
                    // GetItems fills the three nutrient objects for the food number. Each GetItem
                    // call returns a copy scaled by the final amount, and that copy replaces the
                    // variable.
                    FoodIngredientManager.GetItems(foodNumber, ref tomato4, ref fatty4, ref car4);
                    fatty4 = FoodIngredientFattyManager.GetItem(fatty4, amount);
                    tomato4 = FoodIngredientTomatoManager.GetItem(tomato4, amount);
                    car4 = FoodIngredientCarManager.GetItem(car4, amount);
                    // The row's scaled values are added into the section accumulators, which later
                    // become the section's 計 row.
                    FoodIngredientFattyManager.Sum(fatty3, fatty4);
                    FoodIngredientTomatoManager.Sum(tomato3, tomato4);
                    FoodIngredientCarManager.Sum(car3, car4);
                    sectionAmount += amount;
                    // The amount is written with Convert.ToString, so it carries no rounding
                    // format.
                    this.MakeEiyouSyousai_SetWriteBuf(ref writeBuffer, bufferRow, (string)row[4], Convert.ToString(amount), tomato4, fatty4, car4);
                    bufferRow++;
                    if (bufferRow >= writeBuffer.GetLength(0))
                    {
                        DisplayMessage.ShowDialogMessage(0, "I3083", MessageType.InvalidData);
                    }
                }
                // Written even for an empty section, so every section contributes a 計 row.
                this.MakeEiyouSyousai_SetWriteBuf(ref writeBuffer, bufferRow, "計", Convert.ToString(sectionAmount), tomato3, fatty3, car3);
                bufferRow++;
                FoodIngredientFattyManager.Sum(fatty, fatty3);
                FoodIngredientTomatoManager.Sum(tomato, tomato3);
                FoodIngredientCarManager.Sum(car, car3);
                dayAmount += sectionAmount;
            }
            // bufferRow is not advanced after this row, so totalRow is the buffer index of 合計, and
            // the loop below stops just before it.
            this.MakeEiyouSyousai_SetWriteBuf(ref writeBuffer, bufferRow, "合計", Convert.ToString(dayAmount), tomato, fatty, car);
            int totalRow = bufferRow;
            // sectionStartRow is the sheet row where the current section begins. Sheet row 6
            // matches buffer row 0.
            int sectionStartRow = 6;
            // The write range ends at row totalRow+6, which includes the 合計 row at buffer index totalRow.
            rSheet.Range[DBService.setExcel(6, 1) + ":" + DBService.setExcel((totalRow + sectionStartRow), 70), Type.Missing].Value2 = writeBuffer;
            // Written after the bulk write, so it replaces the 朝 mark in A6 with the first time
            // zone's name.
            rSheet.Range[DBService.setExcel(6, 1) + ":" + DBService.setExcel(6, 1), Type.Missing].Value2 = NMService.isTimeZone[0].TimeName;
            for (bufferRow = 0; bufferRow < totalRow; bufferRow++)
            {
                // A marker for 昼, 夕 or 間 means the previous row was the 計 row of the section
                // before. That row's B:C cells are merged, column A is merged from the section
                // start sectionStartRow down to that row, and the full time name is written at sectionStartRow. The 朝
                // marker gets none of this because its name was set above.
                if ((writeBuffer[bufferRow, 0] == "昼") || (writeBuffer[bufferRow, 0] == "夕") || (writeBuffer[bufferRow, 0] == "間"))
                {
                    // Trace: breakfast with 3 ingredients uses buffer rows 0 to 2, and its 計 row
                    // is buffer 3, sheet row 9. The 昼 mark at buffer 4 merges B9:C9 and A6:A9, and
                    // sectionStartRow becomes 10.
                    Range range = rSheet.Range[DBService.setExcel(6 + bufferRow - 1, 2) + ":" + DBService.setExcel(6 + bufferRow - 1, 3), Type.Missing];
                    range.Merge(false);
                    range.HorizontalAlignment = XlHAlign.xlHAlignCenter;
                    rSheet.Range[DBService.setExcel(sectionStartRow, 1) + ":" + DBService.setExcel(6 + bufferRow - 1, 1), Type.Missing].Merge(false);
                    if (writeBuffer[bufferRow, 0] == "昼")
                    {
                        rSheet.Range[DBService.setExcel(sectionStartRow, 1) + ":" + DBService.setExcel(sectionStartRow, 1), Type.Missing].Value2 = NMService.isTimeZone[1].TimeName;
                    }
                    if (writeBuffer[bufferRow, 0] == "夕")
                    {
                        rSheet.Range[DBService.setExcel(sectionStartRow, 1) + ":" + DBService.setExcel(sectionStartRow, 1), Type.Missing].Value2 = NMService.isTimeZone[2].TimeName;
                    }
                    if (writeBuffer[bufferRow, 0] == "間")
                    {
                        rSheet.Range[DBService.setExcel(sectionStartRow, 1) + ":" + DBService.setExcel(sectionStartRow, 1), Type.Missing].Value2 = NMService.isTimeZone[3].TimeName;
                    }
                    // sectionStartRow becomes the first sheet row of the section just found.
                    sectionStartRow = 6 + bufferRow;
                }
            }
            // After the loop bufferRow equals totalRow, so this is the last section's 計 row, the next range
            // is the 合計 row, and the final column A merge closes the last section.
            Range range2 = rSheet.Range[DBService.setExcel(6 + bufferRow - 1, 2) + ":" + DBService.setExcel(6 + bufferRow - 1, 3), Type.Missing];
            range2.Merge(false);
            range2.HorizontalAlignment = XlHAlign.xlHAlignCenter;
            Range range3 = rSheet.Range[DBService.setExcel(6 + bufferRow, 2) + ":" + DBService.setExcel(6 + bufferRow, 3), Type.Missing];
            range3.Merge(false);
            range3.HorizontalAlignment = XlHAlign.xlHAlignCenter;
            rSheet.Range[DBService.setExcel(sectionStartRow, 1) + ":" + DBService.setExcel(6 + bufferRow - 1, 1), Type.Missing].Merge(false);
            // The border step receives the buffer index of the 合計 row.
            this.MakeEiyouSyousai_ChangeBorders(rSheet, totalRow);
        }

        /// <summary>
        /// Single-meal version of the detail sheet. It reads one table, writes no section marks
        /// (column 0 of the first row is an empty string), and ends with a 計 row and a 合計 row. The
        /// sheet write and layout are left to MakeEiyouSyousai_EXCEL.
        /// </summary>
        private void MakeEiyouSyousaiInsatu(Worksheet rSheet, int oneMealMenuMasterId, ref OneMealMenuMaster oneMealMenuMaster, ref DataTable dataTable)
        {
            int bufferRow = 0;
            DataRow row;
            string code;
            FoodIngredientFatty fatty = new FoodIngredientFatty();
            FoodIngredientTomato tomato = new FoodIngredientTomato();
            FoodIngredientCar car = new FoodIngredientCar();
            int rowIndex = 0;
            short scrappageFlag = oneMealMenuMaster.ScrappageFlag;
            int weightchangeFlag = oneMealMenuMaster.WeightchangeFlag;
            bool markerWritten = false;
            string foodNumber = "";
            double amount = 0.0;
            double mealAmount = 0.0;
            double perPersonFactor = 1.0;
            // Same rule as the day version: counts of 0 or 1 leave amounts unscaled.
            if (oneMealMenuMaster.NoOfPersons > 1)
            {
                perPersonFactor = 1.0 / ((double)oneMealMenuMaster.NoOfPersons);
            }
            string[,] writeBuffer = new string[1000, 71];
            bufferRow = 0;
            rSheet.PageSetup.RightHeader = "献立日:" + oneMealMenuMaster.MenuDate.ToString("yyyy/MM/dd");
            rSheet.PageSetup.LeftHeader = oneMealMenuMaster.MenuName;
            markerWritten = false;
            // Column 3 must hold a string for every row, because of the cast below.
            for (rowIndex = 0; rowIndex < dataTable.Rows.Count; rowIndex++)
            {
                if (!markerWritten)
                {
                    writeBuffer[bufferRow, 0] = "";
                    markerWritten = true;
                }
                row = dataTable.Rows[rowIndex];
                code = (string)row[3];
                // A dish heading fills column 1 and does not advance bufferRow, so it shares a row with
                // the next ingredient. Blank codes are skipped.
                if (code.Trim() == "★")
                {
                    writeBuffer[bufferRow, 1] = (string)row[4];
                }
                else if (code.Trim() != "")
                {
                    foodNumber = (string)row[3];
                    amount = Convert.ToDouble(row[5]) * perPersonFactor;
                    double scrappageRate = 0.0;
                    double weightChangeRate = 0.0;
                    double rate = 0.0;
                    rate = FoodIngredientManager.GetScrappageRate(ref scrappageRate, ref weightChangeRate, foodNumber);
                    // The rates filled by GetScrappageRate feed RetuCalc, which uses the meal's
                    // flags. The first call's return value is not used.
                    rate = CalcService.RetuCalc(scrappageFlag, weightchangeFlag, scrappageRate, weightChangeRate);
                    amount *= rate;
                    // Fresh objects per ingredient, so each row's written values are only that
                    // ingredient's scaled nutrients.
                    FoodIngredientFatty fatty3 = new FoodIngredientFatty();
                    FoodIngredientTomato tomato3 = new FoodIngredientTomato();
                    FoodIngredientCar car3 = new FoodIngredientCar();
                    FoodIngredientManager.GetItems(foodNumber, ref tomato3, ref fatty3, ref car3);
                    fatty3 = FoodIngredientFattyManager.GetItem(fatty3, amount);
                    tomato3 = FoodIngredientTomatoManager.GetItem(tomato3, amount);
                    car3 = FoodIngredientCarManager.GetItem(car3, amount);
                    // Running totals for the whole meal. They are written twice below, as 計 and
                    // 合計.
                    FoodIngredientFattyManager.Sum(fatty, fatty3);
                    FoodIngredientTomatoManager.Sum(tomato, tomato3);
                    FoodIngredientCarManager.Sum(car, car3);
                    mealAmount += amount;
                    this.MakeEiyouSyousai_SetWriteBuf(ref writeBuffer, bufferRow, (string)row[4], Convert.ToString(amount), tomato3, fatty3, car3);
                    // Only ingredient rows advance bufferRow. Dish headings share the row with the
                    // next ingredient.
                    bufferRow++;
                }
            }
            this.MakeEiyouSyousai_SetWriteBuf(ref writeBuffer, bufferRow, "計", Convert.ToString(mealAmount), tomato, fatty, car);
            bufferRow++;
            // Both rows receive mealAmount and the same accumulated objects, so 合計 repeats 計.
            this.MakeEiyouSyousai_SetWriteBuf(ref writeBuffer, bufferRow, "合計", Convert.ToString(mealAmount), tomato, fatty, car);
            // bufferRow is the 合計 row's index here, and 6 is the same first sheet row that the day
            // version writes from.
            this.MakeEiyouSyousai_EXCEL(rSheet, bufferRow, 6, writeBuffer);
        }
    }
}
