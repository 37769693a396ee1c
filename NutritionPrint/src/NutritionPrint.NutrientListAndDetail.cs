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
        /// Builds the range report: one 5-row block per day menu (four mealtime rows plus a total
        /// row), then a "合計" block and a "平均" block. Returns false only when the 100-menu limit is
        /// hit; when there is no data it leaves the sheet untouched and returns true.
        /// </summary>
        private bool MakeEiyouIchiranInsatu(Worksheet rSheet, int FoodKindCode, string foodKindItem, DateTime rDate1, DateTime rDate2)
        {
            // 510 rows hold 102 blocks of 5, room for up to 100 menu blocks plus the total and
            // average blocks. 78 columns match the label, the mealtime name and the 76 values
            // written by SetWriteBuf.
            string[,] data = new string[510, 78];
            int num = 0;
            int num2 = 0;
            int num4 = 0;
            int num5 = 0;
            string str = "";
            // Indexes 1 to 4 are the mealtime names and index 5 is the total row, so strArray[i]
            // labels row i-1 of a block. Index 0 is never written.
            string[] strArray = new string[] { "", NMService.isTimeZone[0].TimeName, NMService.isTimeZone[1].TimeName, NMService.isTimeZone[2].TimeName, NMService.isTimeZone[3].TimeName, "合計" };
            int index = 0;
            // A code of zero or less becomes an empty filter, so the query is not limited to one
            // food kind.
            if (FoodKindCode <= 0)
            {
                str = "";
            }
            else
            {
                str = FoodKindCode.ToString();
            }
            KondateEiyouData data2 = new KondateEiyouData();
            // dataArray accumulates over the whole date range for the 合計 and 平均 blocks. dataArray2
            // accumulates only the current menu and is reset after each flush. Slot 0 is never
            // created, so a time zone ID outside 1 to 4 has no slot to add to.
            KondateEiyouData[] dataArray = new KondateEiyouData[6];
            KondateEiyouData[] dataArray2 = new KondateEiyouData[6];
            int num7 = -1;
            for (index = 1; index < 6; index++)
            {
                dataArray[index] = new KondateEiyouData();
                dataArray2[index] = new KondateEiyouData();
            }
            List<KondateEiyouData> listKondateEiyouData = OneDayMenuDataManager.GetListKondateEiyouData(GroupCode, rDate1, rDate2, str);
            if (listKondateEiyouData != null)
            {
                // num7 holds the menu ID whose rows are being summed. A change of ID marks a menu
                // boundary, so the query's rows must arrive grouped by menu.
                num7 = listKondateEiyouData[0].OneDayMenuData_OneDayMenuID;
                num4 = num2 * 5;
                // The label of block 0 is its first row, column 0: date, food kind and menu name
                // on three lines.
                data[num4, 0] = listKondateEiyouData[0].OneDayMenuData_MenuDate.ToString("yyyy/MM/dd") + "\r\n" + foodKindItem + "\r\n" + listKondateEiyouData[0].OneDayMenuData_MenuName;
                for (index = 0; index < listKondateEiyouData.Count; index++)
                {
                    double rate = 1;
                    data2 = listKondateEiyouData[index];
                    rate = CalcService.RetuCalc(data2.OneDayMenuData_ScrappageFlag, data2.OneDayMenuData_WeightChangeFlag, data2.FoodIngredientChart_ScrappageRate, data2.FoodIngredientChart_WeightChangeRate);
                    // When a new menu starts, the finished menu is written first. Its rows go to
                    // block num2-1, and the new menu's label goes into the next block's first row,
                    // num4+5.
                    if (data2.OneDayMenuData_OneDayMenuID != num7)
                    {
                        num2++;
                        // num2 counts started menus. Stopping at 100 keeps the buffer within its
                        // 510 rows, which also hold the two summary blocks.
                        if (num2 >= 100)
                        {
                            DisplayMessage.ShowDialogMessage(0, "I3083", MessageType.InvalidData, "一度に印刷する件数は " + 100 + " 件までにしてください。");
                            return false;
                        }
                        num4 = (num2 - 1) * 5;
                        data[num4 + 5, 0] = data2.OneDayMenuData_MenuDate.ToString("yyyy/MM/dd") + "\r\n" + foodKindItem + "\r\n" + data2.OneDayMenuData_MenuName;
                        for (int i = 1; i <= 5; i++)
                        {
                            num = num4 + i - 1;
                            // Calc must run before the buffer is written so that any values it
                            // derives are included. The slot is then replaced so the next menu
                            // starts from zero.
                            KondateEiyouData.Calc(ref dataArray2[i]);
                            this.SetWriteBuf(ref data, num, dataArray2[i]);
                            data[num, 1] = strArray[i];
                            dataArray2[i] = new KondateEiyouData();
                        }
                        num7 = data2.OneDayMenuData_OneDayMenuID;
                    }
                    // Each row is added four times: to its mealtime row and the menu total, and to
                    // the same two slots of the range totals. The same rate is applied to both
                    // weighted arguments.
                    KondateEiyouData.Sum(ref dataArray2[data2.OneMealMenuData_TimeZoneID], data2, rate, rate);
                    KondateEiyouData.Sum(ref dataArray2[5], data2, rate, rate);
                    KondateEiyouData.Sum(ref dataArray[data2.OneMealMenuData_TimeZoneID], data2, rate, rate);
                    KondateEiyouData.Sum(ref dataArray[5], data2, rate, rate);
                }
                // This holds whenever the loop runs to the end, so the last menu, which has no
                // following ID change, is flushed here.
                if (index == listKondateEiyouData.Count)
                {
                    num2++;
                    for (int j = 1; j <= 5; j++)
                    {
                        num4 = (num2 - 1) * 5;
                        num = num4 + j - 1;
                        KondateEiyouData.Calc(ref dataArray2[j]);
                        this.SetWriteBuf(ref data, num, dataArray2[j]);
                        data[num, 1] = strArray[j];
                        dataArray2[j] = new KondateEiyouData();
                    }
                }
                // num5 is the number of menu blocks written and is the divisor for the averages.
                num5 = num2;
                num2++;
                num4 = (num2 - 1) * 5;
                data[num4, 0] = "合計";
                for (int k = 1; k <= 5; k++)
                {
                    num = num4 + k - 1;
                    // The totals are written before the average block, because Average below
                    // changes dataArray in place.
                    KondateEiyouData.Calc(ref dataArray[k]);
                    this.SetWriteBuf(ref data, num, dataArray[k]);
                    data[num, 1] = strArray[k];
                    dataArray2[k] = new KondateEiyouData();
                }
                num2++;
                num4 = (num2 - 1) * 5;
                data[num4, 0] = "平均";
                for (int m = 1; m <= 5; m++)
                {
                    num = num4 + m - 1;
                    // Example: with 3 menus, a summed value of 1500 becomes 500 on the average
                    // row.
                    KondateEiyouData.Average(ref dataArray[m], num5);
                    KondateEiyouData.Calc(ref dataArray[m]);
                    this.SetWriteBuf(ref data, num, dataArray[m]);
                    data[num, 1] = strArray[m];
                    dataArray2[m] = new KondateEiyouData();
                }
                Range cells = rSheet.Cells;
                // Buffer row 0 is sheet row 6, so the 510 buffer rows fill rows 6 to 515 in one
                // Value2 assignment.
                rSheet.Range[DBService.setExcel(6, 1) + ":" + DBService.setExcel(515, 78), Type.Missing].Value2 = data;
                // Example with 3 menus: menus take rows 6 to 20, 合計 rows 21 to 25 and 平均 rows 26
                // to 30. num2 is 5 here, so the print area ends at row 31.
                num4 = 6 + (num2 * 5);
                rSheet.PageSetup.PrintArea = "$A$1:$BE$" + num4.ToString().Trim();
                num2++;
                num4 = 6 + ((num2 - 1) * 5);
                // Rows from the first unused block to 515 are hidden, so the template's empty
                // blocks do not show.
                rSheet.Range[DBService.setExcel(num4, 1) + ":" + DBService.setExcel(515, 100), Type.Missing].EntireRow.Hidden = true;
                // Selecting A1 leaves the sheet positioned at the top. The COM references are
                // released so Excel is not kept alive by them.
                Range range2 = rSheet.Range[DBService.setExcel(1, 1) + ":" + DBService.setExcel(1, 1), Type.Missing];
                range2.Select();
                Marshal.ReleaseComObject(range2);
                Marshal.ReleaseComObject(cells);
            }
            return true;
        }

        /// <summary>
        /// Writes one report row from column 2 onward, in the fixed column order of the sheet
        /// template. Moving or removing a line shifts every later column. The 76 values end at
        /// column 77, the last column of the 78-wide buffer.
        /// </summary>
        private void SetWriteBuf(ref string[,] WriteBuffer, int wRow, KondateEiyouData rKondateEiyouData)
        {
            // This instance only supplies the number format string for each nutrient.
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
            // The remaining derived values are already strings and are written without formatting.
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
        /// Builds the ingredient breakdown for one day: four mealtime sections, each ending in a
        /// "計" subtotal row, then a final "合計" row. Buffer row 0 is sheet row 6.
        /// </summary>
        private void MakeEiyouSyousaiInsatu(Worksheet rSheet, int oneDayMenuId, ref DataTable dtMaster, ref DataTable dtBreakFast, ref DataTable dtLunch, ref DataTable dtDinner, ref DataTable dtMid, ref DataSet ds, OneDayMenuData oneDayMenuData)
        {
            int num = 0;
            DataRow row;
            string str;
            DataTable table = null;
            int num3 = 0;
            FoodIngredientFatty fatty = new FoodIngredientFatty();
            FoodIngredientTomato tomato = new FoodIngredientTomato();
            FoodIngredientCar car = new FoodIngredientCar();
            short num4 = oneDayMenuData.ScrappageFlag;
            int weightchangeFlag = oneDayMenuData.WeightchangeFlag;
            int num5 = 0;
            // These single-character markers go into column 0 of each section's first row. The
            // merge loop below finds the section boundaries by searching for them, so they must
            // match those comparisons.
            string[] strArray = new string[] { "", "朝", "昼", "夕", "間" };
            bool flag = false;
            string str2 = "";
            double num7 = 0.0;
            double num8 = 0.0;
            double num9 = 0.0;
            string[,] strArray2 = new string[1000, 71];
            int noOfPersons = oneDayMenuData.NoOfPersons;
            // Amounts are scaled to one person. Example: NoOfPersons 4 gives 0.25, so 200 becomes
            // 50. Values of 0 or 1 leave the factor at 1.
            double num11 = 1.0;
            if (noOfPersons > 1)
            {
                num11 = 1.0 / ((double)noOfPersons);
            }
            num = 0;
            rSheet.PageSetup.RightHeader = "献立日:" + oneDayMenuData.MenuDate.ToString("yyyy/MM/dd");
            rSheet.PageSetup.LeftHeader = oneDayMenuData.FoodKind.FoodKindName + " " + oneDayMenuData.MenuName.ToString();
            for (num3 = 1; num3 <= 4; num3++)
            {
                FoodIngredientFatty fatty3 = new FoodIngredientFatty();
                FoodIngredientTomato tomato3 = new FoodIngredientTomato();
                FoodIngredientCar car3 = new FoodIngredientCar();
                // Each section starts from zero: new subtotal objects and a zero amount.
                num8 = 0.0;
                switch (num3)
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
                flag = false;
                // The marker goes on the section's first buffer row. This happens even when that
                // row is a dish heading, because dish headings share a row with the next
                // ingredient.
                for (num5 = 0; num5 < table.Rows.Count; num5++)
                {
                    if (!flag)
                    {
                        strArray2[num, 0] = strArray[num3];
                        flag = true;
                    }
                    row = table.Rows[num5];
                    str = (string)row[3];
                    // A "★" code marks a dish heading. Its name goes into column 1 without
                    // advancing num, so the next ingredient row is written on the same line.
                    if (str.Trim() == "★")
                    {
                        strArray2[num, 1] = (string)row[4];
                        continue;
                    }
                    // Rows with a blank code carry no ingredient and are skipped.
                    if (str.Trim() == "")
                    {
                        continue;
                    }
                    str2 = (string)row[3];
                    // The amount from column 5 is scaled per person and then by the
                    // scrappage/weight-change rate from CalcService.RetuCalc. The first rate
                    // result is overwritten; the call is there for the two rates it fills in.
                    num7 = Convert.ToDouble(row[5]) * num11;
                    double scrappageRate = 0.0;
                    double weightChangeRate = 0.0;
                    double rate = 0.0;
                    rate = FoodIngredientManager.GetScrappageRate(ref scrappageRate, ref weightChangeRate, str2);
                    rate = CalcService.RetuCalc(num4, weightchangeFlag, scrappageRate, weightChangeRate);
                    num7 *= rate;
                    FoodIngredientTomato tomato4 = new FoodIngredientTomato();
                    FoodIngredientFatty fatty4 = new FoodIngredientFatty();
                    FoodIngredientCar car4 = new FoodIngredientCar();
                    FoodIngredientManager.GetItems(str2, ref tomato4, ref fatty4, ref car4);
                    // Each nutrient object is scaled to the computed amount, then added to the
                    // section subtotal.
                    fatty4 = FoodIngredientFattyManager.GetItem(fatty4, num7);
                    tomato4 = FoodIngredientTomatoManager.GetItem(tomato4, num7);
                    car4 = FoodIngredientCarManager.GetItem(car4, num7);
                    FoodIngredientFattyManager.Sum(fatty3, fatty4);
                    FoodIngredientTomatoManager.Sum(tomato3, tomato4);
                    FoodIngredientCarManager.Sum(car3, car4);
                    num8 += num7;
                    this.MakeEiyouSyousai_SetWriteBuf(ref strArray2, num, (string)row[4], Convert.ToString(num7), tomato4, fatty4, car4);
                    num++;
                    if (num >= strArray2.GetLength(0))
                    {
                        DisplayMessage.ShowDialogMessage(0, "I3083", MessageType.InvalidData);
                    }
                }
                // The subtotal row is written even for an empty mealtime, so every section has at
                // least its 計 row.
                this.MakeEiyouSyousai_SetWriteBuf(ref strArray2, num, "計", Convert.ToString(num8), tomato3, fatty3, car3);
                num++;
                // Section subtotals are added into the day's grand total only after the section is
                // complete.
                FoodIngredientFattyManager.Sum(fatty, fatty3);
                FoodIngredientTomatoManager.Sum(tomato, tomato3);
                FoodIngredientCarManager.Sum(car, car3);
                num9 += num8;
            }
            this.MakeEiyouSyousai_SetWriteBuf(ref strArray2, num, "合計", Convert.ToString(num9), tomato, fatty, car);
            int row2 = num;
            int num6 = 6;
            // The write range ends at row row2+6, which includes the 合計 row at buffer index row2.
            rSheet.Range[DBService.setExcel(6, 1) + ":" + DBService.setExcel((row2 + num6), 70), Type.Missing].Value2 = strArray2;
            // A6 receives the first mealtime's full name in place of the short marker. The later
            // sections get theirs in the loop.
            rSheet.Range[DBService.setExcel(6, 1) + ":" + DBService.setExcel(6, 1), Type.Missing].Value2 = NMService.isTimeZone[0].TimeName;
            for (num = 0; num < row2; num++)
            {
                // A marker for 昼, 夕 or 間 means the previous row was the 計 row of the section
                // before. That row's B:C cells are merged, column A is merged from the section
                // start num6 down to that row, and the full time name is written at num6. The 朝
                // marker gets none of this because its name was set above.
                if ((strArray2[num, 0] == "昼") || (strArray2[num, 0] == "夕") || (strArray2[num, 0] == "間"))
                {
                    Range range = rSheet.Range[DBService.setExcel(6 + num - 1, 2) + ":" + DBService.setExcel(6 + num - 1, 3), Type.Missing];
                    range.Merge(false);
                    range.HorizontalAlignment = XlHAlign.xlHAlignCenter;
                    rSheet.Range[DBService.setExcel(num6, 1) + ":" + DBService.setExcel(6 + num - 1, 1), Type.Missing].Merge(false);
                    if (strArray2[num, 0] == "昼")
                    {
                        rSheet.Range[DBService.setExcel(num6, 1) + ":" + DBService.setExcel(num6, 1), Type.Missing].Value2 = NMService.isTimeZone[1].TimeName;
                    }
                    if (strArray2[num, 0] == "夕")
                    {
                        rSheet.Range[DBService.setExcel(num6, 1) + ":" + DBService.setExcel(num6, 1), Type.Missing].Value2 = NMService.isTimeZone[2].TimeName;
                    }
                    if (strArray2[num, 0] == "間")
                    {
                        rSheet.Range[DBService.setExcel(num6, 1) + ":" + DBService.setExcel(num6, 1), Type.Missing].Value2 = NMService.isTimeZone[3].TimeName;
                    }
                    // num6 becomes the first sheet row of the section just found.
                    num6 = 6 + num;
                }
            }
            // After the loop num equals row2, so this is the last section's 計 row, the next range
            // is the 合計 row, and the final column A merge closes the last section.
            Range range2 = rSheet.Range[DBService.setExcel(6 + num - 1, 2) + ":" + DBService.setExcel(6 + num - 1, 3), Type.Missing];
            range2.Merge(false);
            range2.HorizontalAlignment = XlHAlign.xlHAlignCenter;
            Range range3 = rSheet.Range[DBService.setExcel(6 + num, 2) + ":" + DBService.setExcel(6 + num, 3), Type.Missing];
            range3.Merge(false);
            range3.HorizontalAlignment = XlHAlign.xlHAlignCenter;
            rSheet.Range[DBService.setExcel(num6, 1) + ":" + DBService.setExcel(6 + num - 1, 1), Type.Missing].Merge(false);
            this.MakeEiyouSyousai_ChangeBorders(rSheet, row2);
        }

        /// <summary>
        /// Builds the breakdown for a single meal: one unnamed section, then "計" and "合計" rows that
        /// carry the same totals, since there is only one section.
        /// </summary>
        private void MakeEiyouSyousaiInsatu(Worksheet rSheet, int oneMealMenuMasterId, ref OneMealMenuMaster oneMealMenuMaster, ref DataTable dataTable)
        {
            int num = 0;
            DataRow row;
            string str;
            FoodIngredientFatty fatty = new FoodIngredientFatty();
            FoodIngredientTomato tomato = new FoodIngredientTomato();
            FoodIngredientCar car = new FoodIngredientCar();
            int num3 = 0;
            short num4 = oneMealMenuMaster.ScrappageFlag;
            int weightchangeFlag = oneMealMenuMaster.WeightchangeFlag;
            bool flag = false;
            string str2 = "";
            double num9 = 0.0;
            double num10 = 0.0;
            // Per-person factor as in the day version: NoOfPersons 4 gives 0.25, and 0 or 1 leaves
            // 1.
            double num11 = 1.0;
            if (oneMealMenuMaster.NoOfPersons > 1)
            {
                num11 = 1.0 / ((double)oneMealMenuMaster.NoOfPersons);
            }
            string[,] strArray3 = new string[1000, 71];
            num = 0;
            rSheet.PageSetup.RightHeader = "献立日:" + oneMealMenuMaster.MenuDate.ToString("yyyy/MM/dd");
            rSheet.PageSetup.LeftHeader = oneMealMenuMaster.MenuName;
            flag = false;
            for (num3 = 0; num3 < dataTable.Rows.Count; num3++)
            {
                if (!flag)
                {
                    strArray3[num, 0] = "";
                    flag = true;
                }
                row = dataTable.Rows[num3];
                str = (string)row[3];
                // A dish heading fills column 1 and does not advance num, so it shares a row with
                // the next ingredient. Blank codes are skipped.
                if (str.Trim() == "★")
                {
                    strArray3[num, 1] = (string)row[4];
                }
                else if (str.Trim() != "")
                {
                    str2 = (string)row[3];
                    num9 = Convert.ToDouble(row[5]) * num11;
                    double scrappageRate = 0.0;
                    double weightChangeRate = 0.0;
                    double rate = 0.0;
                    // Only the rates filled in by this call are used. The rate returned here is
                    // replaced by RetuCalc on the next line.
                    rate = FoodIngredientManager.GetScrappageRate(ref scrappageRate, ref weightChangeRate, str2);
                    rate = CalcService.RetuCalc(num4, weightchangeFlag, scrappageRate, weightChangeRate);
                    num9 *= rate;
                    FoodIngredientFatty fatty3 = new FoodIngredientFatty();
                    FoodIngredientTomato tomato3 = new FoodIngredientTomato();
                    FoodIngredientCar car3 = new FoodIngredientCar();
                    FoodIngredientManager.GetItems(str2, ref tomato3, ref fatty3, ref car3);
                    fatty3 = FoodIngredientFattyManager.GetItem(fatty3, num9);
                    tomato3 = FoodIngredientTomatoManager.GetItem(tomato3, num9);
                    car3 = FoodIngredientCarManager.GetItem(car3, num9);
                    FoodIngredientFattyManager.Sum(fatty, fatty3);
                    FoodIngredientTomatoManager.Sum(tomato, tomato3);
                    FoodIngredientCarManager.Sum(car, car3);
                    num10 += num9;
                    this.MakeEiyouSyousai_SetWriteBuf(ref strArray3, num, (string)row[4], Convert.ToString(num9), tomato3, fatty3, car3);
                    num++;
                }
            }
            this.MakeEiyouSyousai_SetWriteBuf(ref strArray3, num, "計", Convert.ToString(num10), tomato, fatty, car);
            num++;
            // Both rows receive num10 and the same accumulated objects, so 合計 repeats 計.
            this.MakeEiyouSyousai_SetWriteBuf(ref strArray3, num, "合計", Convert.ToString(num10), tomato, fatty, car);
            this.MakeEiyouSyousai_EXCEL(rSheet, num, 6, strArray3);
        }
    }
}
