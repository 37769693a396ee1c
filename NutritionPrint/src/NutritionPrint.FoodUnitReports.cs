/*
 * Builds food-unit report worksheets in Excel from menu data, plus a balance-guide sheet. The
 * three Make食品単位印刷 overloads share one pipeline. They fit the header columns to the food-unit
 * master and turn each ingredient row into a per-person, scrappage-adjusted quantity.
 * FoodUnitDataManager returns that quantity's per-unit values, which are staged in a string buffer
 * through Make食品単位印刷_SetWriteBuf and written to the sheet in one assignment, followed by cell
 * merges, borders and a row of ratio formulas. The day overload runs the row loop over four meal
 * tables with per-meal subtotals, while the meal and item overloads handle one table;
 * Make食事バランスガイド印刷 totals every material of a day menu through FoodGuideDataManager.
 */
using System;
using System.Collections.Generic;
using System.Data;
using NutritionService.BObject;
using NutritionService.BLogic;
using NutritionService;
using Excel = Microsoft.Office.Interop.Excel;
using NutritionAllergyInf;
using static NutritionService.Classes.CalcService;
using NutritionService.Classes;
using System.Windows.Forms;
using System.Linq;


namespace NutritionPrint
{
    public partial class NutritionPrint : UserControl
    {
        /// <summary>
        /// Fills a day-menu sheet from four meal tables. Sheet row 4 holds buffer row 0, so sheet
        /// row = 4 + buffer index throughout. The layout is each meal's lines followed by its
        /// subtotal, then the grand total after all four meals, then the 適正単位 row and finally the
        /// 充足率 row.
        /// </summary>
        private void Make食品単位印刷(Excel.Worksheet rSheet, int oneDayMenuId, ref DataTable dtMaster, ref DataTable dtBreakFast, ref DataTable dtLunch, ref DataTable dtDinner, ref DataTable dtMid, ref DataSet ds, OneDayMenuData oneDayMenuData)
        {
            int mRow = 0;
            Excel.Range rng;
            int gFlg;
            // iCol bounds the formula loop at the end; it stays 14 unless the master has fewer
            // than twelve food units.
            int iCol = 14;
            // Index 0 is empty so that gFlg 1 to 4 maps straight to a label; the merge pass later
            // finds each meal's first buffer row by these labels.
            string[] sTimeZone = { "", "朝", "昼", "夕", "間" };
            bool bMerge = false;
            // Buffer columns: 0 meal label, 1 text of ★ rows, 2 item or total name, 3 weight, 4
            // onward food-unit values. It is written to sheet columns A onward from row 4.
            string[,] WriteBuffer = new string[2000, 14];
            Excel.Range oRng = null;
            int nofPersons = oneDayMenuData.NoOfPersons;
            // With more than one person each quantity is divided by the count, e.g. 4 persons
            // gives a ratio of 0.25; a count of zero, one or less leaves the ratio at 1.
            double personRatio = 1;
            if (nofPersons > 1)
                personRatio = 1.0 / nofPersons;

            // dFoodGroupInfo holds the running per-unit sums of the current meal, and
            // dFoodGroupInfoMeal collects them across meals for the grand total. Each gets one
            // slot per food unit shown.
            List<double> dFoodGroupInfo = new List<double>();
            List<double> dFoodGroupInfoMeal = new List<double>();
            mRow = 0;
            iCol = 14;
            rng = rSheet.Cells;
            rSheet.PageSetup.RightHeader = $"献立日:{oneDayMenuData.MenuDate:yyyy/MM/dd}";
            rSheet.PageSetup.LeftHeader = oneDayMenuData.FoodKind.FoodKindName + " " + oneDayMenuData.MenuName.ToString();
            List<FoodUnitMaster> objFoodUnitMaster = FoodUnitMasterManager.GetList();
            string sCol = "";
            // Unit names go into row 2 from column E. At the first slot with no unit, sCol and
            // iCol are fixed on that column, which is then deleted once per remaining slot. Each
            // delete shifts the rest left, so the same letter removes every leftover template
            // column. Example: 8 units gives i = 8, char 77 'M' (column 13), iCol = 13, and column
            // M deleted four times.
            for (int i = 0; i < 12; i++)
            {
                if (i < objFoodUnitMaster.Count)
                {
                    rng[2, i + 5] = objFoodUnitMaster[i].FoodUnitName;
                    dFoodGroupInfo.Add(0.0);
                    dFoodGroupInfoMeal.Add(0.0);
                }
                else
                {
                    if (sCol == "")
                    {
                        // 69 is 'E', so slot i gets the letter of sheet column 5 + i, the same
                        // column its name would have used.
                        sCol = ((char)(69 + i)).ToString();
                        iCol = 5 + i;
                    }
                    oRng = rSheet.Range[sCol + ":" + sCol];
                    oRng.Delete(Microsoft.Office.Interop.Excel.XlDeleteShiftDirection.xlShiftToLeft);
                }
            }
            objFoodUnitMaster.Clear();
            // gFlg 1 to 4 picks the breakfast, lunch, dinner and mid tables in that order, which
            // fixes their order on the sheet; sTimeZone[gFlg] is the matching label.
            for (gFlg = 1; gFlg <= 4; gFlg++)
            {
                DataTable dt = null;
                switch (gFlg)
                {
                    case 1:
                        dt = dtBreakFast;
                        break;
                    case 2:
                        dt = dtLunch;
                        break;
                    case 3:
                        dt = dtDinner;
                        break;
                    case 4:
                        dt = dtMid;
                        break;
                }
                // bMerge records whether this meal's label has been written, so it lands only on
                // the meal's first buffer row.
                bMerge = false;
                for (int r = 0; r < dt.Rows.Count; r++)
                {
                    string strIngredientCode = "";
                    double dValue = 0.0;
                    // The label is set even when that first row is a ★ or blank row, since mRow
                    // does not advance for those and the next ingredient fills the same buffer
                    // row.
                    if (!bMerge)
                    {
                        WriteBuffer[mRow, 0] = sTimeZone[gFlg];
                        bMerge = true;
                    }
                    var rows = dt.Rows[r];
                    // rows[3] holds the ingredient code, also tested for ★ and blank; rows[4] is
                    // the display text and rows[5] the quantity.
                    var strOneItemMenuMasterName = (string)rows[3];
                    // A ★ code marks a text-only row: its text goes into buffer column 1 of the
                    // current row without advancing mRow, so it shares the row with the next
                    // ingredient. Rows with a blank code are dropped entirely.
                    if (strOneItemMenuMasterName.Trim() == "★")
                    {
                        WriteBuffer[mRow, 1] = (string)rows[4];
                        continue;
                    }
                    if (strOneItemMenuMasterName.Trim() == "")
                        continue;
                    strIngredientCode = (string)rows[3];
                    // Example: quantity 120 with 4 persons gives 30 before the scrappage
                    // multiplier.
                    dValue = Convert.ToDouble(rows[5]) * personRatio;
                    double dScrappageRate = 0, dScrappage2 = 0, dScrappage = 0;
                    // GetScrappageRate fills the two rates through its ref parameters; RetuCalc
                    // derives the multiplier from those rates and the menu's scrappage and
                    // weight-change flags.
                    dScrappage = FoodIngredientManager.GetScrappageRate(ref dScrappageRate, ref dScrappage2, strIngredientCode);
                    dScrappage = RetuCalc((int)oneDayMenuData.ScrappageFlag, oneDayMenuData.WeightchangeFlag, dScrappageRate, dScrappage2);
                    dValue *= dScrappage;

                    // GetValue takes a list, so the single adjusted ingredient is wrapped in a
                    // one-element list to obtain that ingredient's values per food unit.
                    List<OneItemMenuMeterialMaster> tmpOneItemMenuMeterialMasterList = new List<OneItemMenuMeterialMaster>() { new OneItemMenuMeterialMaster() };
                    tmpOneItemMenuMeterialMasterList[0].FoodNumber = strIngredientCode;
                    tmpOneItemMenuMeterialMasterList[0].QuantityConsumed = dValue;

                    List<double> ListValue = FoodUnitDataManager.GetValue(tmpOneItemMenuMeterialMasterList);
                    // Sums are added by position, so ListValue must not have more entries than
                    // dFoodGroupInfo, which has one per unit named in row 2.
                    for (int i = 0; i < ListValue.Count; i++)
                    {
                        dFoodGroupInfo[i] += ListValue[i];
                    }
                    // The weight column receives the scaled quantity as unrounded Convert.ToString
                    // text.
                    Make食品単位印刷_SetWriteBuf(ref WriteBuffer, mRow, (string)rows[4], Convert.ToString(dValue), ListValue);
                    mRow++;
                    // Reaching the buffer's 2000-row capacity shows message I3083.
                    if (mRow >= WriteBuffer.GetLength(0))
                    {
                        NutritionService.Forms.DisplayMessage.ShowDialogMessage(0, "I3083", NutritionService.Enums.MessageType.ExclamationMessage);
                    }
                }
                // A meal whose table has no rows never set bMerge, so its label goes on the
                // subtotal row; the merge pass can still find where that meal starts.
                if (!bMerge)
                    WriteBuffer[mRow, 0] = sTimeZone[gFlg];
                // The subtotal row shows the meal's sums; they are then added into the day totals
                // and zeroed so the next meal starts from zero.
                Make食品単位印刷_SetWriteBuf(ref WriteBuffer, mRow, "計", "", dFoodGroupInfo);
                mRow++;
                for (int i = 0; i < dFoodGroupInfo.Count; i++)
                {
                    dFoodGroupInfoMeal[i] += dFoodGroupInfo[i];
                    dFoodGroupInfo[i] = 0.0;
                }
            }
            // The grand total is written at mRow without advancing it, so wMaxRow is the buffer
            // index of that row and the written range spans sheet rows 4 to 4 + wMaxRow.
            Make食品単位印刷_SetWriteBuf(ref WriteBuffer, mRow, "合計", "", dFoodGroupInfoMeal);
            int wMaxRow = mRow;
            int wP = 4;
            // The range has wMaxRow + 1 rows and 14 columns; Value2 takes the matching upper-left
            // part of the larger buffer.
            oRng = rSheet.Range[DBService.setExcel(4, 1) + ":" + DBService.setExcel(wMaxRow + wP, 14)];
            oRng.Value2 = WriteBuffer;
            Make食品単位印刷_ChangeBorders(rSheet, iCol, wMaxRow);
            // The first meal's label cell is replaced by the NMService time-zone name; the later
            // meals get theirs in the merge pass below.
            oRng = rSheet.Range[DBService.setExcel(4, 1) + ":" + DBService.setExcel(4, 1)];
            oRng.Value2 = NutritionService.Classes.NMService.isTimeZone[0].TimeName;

            Excel.Range sRng;
            int hRow = 4;
            // A 昼, 夕 or 間 label marks the first row of a meal, so sheet row 4 + mRow - 1 is the
            // previous meal's subtotal. Its B:C is merged and centred, and column A from hRow down
            // to it becomes one label cell. Example: first meal on buffer rows 0–5 and 昼 at 6
            // gives subtotal sheet row 9 and column A merged over rows 4–9. hRow then moves to the
            // current meal's first sheet row.
            for (mRow = 0; mRow < wMaxRow; mRow++)
            {
                if (WriteBuffer[mRow, 0] != "昼" && WriteBuffer[mRow, 0] != "夕" && WriteBuffer[mRow, 0] != "間")
                    continue;

                sRng = rSheet.Range[DBService.setExcel(4 + mRow - 1, 2) + ":" + DBService.setExcel(4 + mRow - 1, 3)];
                sRng.Merge(false);
                sRng.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter;
                Make食品単位印刷_ChangeBorders(rSheet, iCol, 4 + mRow - 1, wMaxRow);

                sRng = rSheet.Range[DBService.setExcel(hRow, 1) + ":" + DBService.setExcel(4 + mRow - 1, 1)];
                sRng.Merge(false);
                // A 昼 row closes the first meal's block, so isTimeZone[0] names it; 夕 closes the
                // second (index 1) and 間 the third (index 2).
                if (WriteBuffer[mRow, 0] == "昼")
                {
                    sRng = rSheet.Range[DBService.setExcel(hRow, 1) + ":" + DBService.setExcel(hRow, 1)];
                    sRng.Value2 = NutritionService.Classes.NMService.isTimeZone[0].TimeName;
                }
                if (WriteBuffer[mRow, 0] == "夕")
                {
                    sRng = rSheet.Range[DBService.setExcel(hRow, 1) + ":" + DBService.setExcel(hRow, 1)];
                    sRng.Value2 = NutritionService.Classes.NMService.isTimeZone[1].TimeName;
                }
                if (WriteBuffer[mRow, 0] == "間")
                {
                    sRng = rSheet.Range[DBService.setExcel(hRow, 1) + ":" + DBService.setExcel(hRow, 1)];
                    sRng.Value2 = NutritionService.Classes.NMService.isTimeZone[2].TimeName;
                }
                hRow = 4 + mRow;
            }

            // After the loop mRow equals wMaxRow, so 4 + mRow - 1 is the last meal's subtotal row
            // and 4 + mRow the grand-total row, whose A:C is merged.
            sRng = rSheet.Range[DBService.setExcel(4 + mRow - 1, 2) + ":" + DBService.setExcel(4 + mRow - 1, 3)];
            sRng.Merge(false);
            sRng.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter;
            Make食品単位印刷_ChangeBorders(rSheet, iCol, 4 + mRow - 1, wMaxRow);

            sRng = rSheet.Range[DBService.setExcel(4 + mRow, 1) + ":" + DBService.setExcel(4 + mRow, 3)];
            sRng.Merge(false);
            sRng.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter;
            Make食品単位印刷_ChangeBorders(rSheet, iCol, 4 + mRow, wMaxRow);

            // The last meal's block, from hRow to its subtotal, gets column A merged and named
            // from isTimeZone[3].
            sRng = rSheet.Range[DBService.setExcel(hRow, 1) + ":" + DBService.setExcel(4 + mRow - 1, 1)];
            sRng.Merge(false);
            sRng = rSheet.Range[DBService.setExcel(hRow, 1) + ":" + DBService.setExcel(hRow, 1)];
            sRng.Value2 = NutritionService.Classes.NMService.isTimeZone[3].TimeName;

            // The 適正単位 row only gets its label and an A:D merge here; its unit cells are not
            // written.
            mRow++;
            rng[4 + mRow, 1] = "適正単位";
            sRng = rSheet.Range[DBService.setExcel(4 + mRow, 1) + ":" + DBService.setExcel(4 + mRow, 4)];
            sRng.Merge(false);
            Make食品単位印刷_ChangeBorders(rSheet, iCol, 4 + mRow, wMaxRow);

            // Each unit column of the 充足率 row divides the grand total (two rows up) by the 適正単位
            // value (one row up), showing " - " when that value is 0. Example: wMaxRow = 20 gives
            // mRow = 22 and sheet row 26, and column E gets =IF(E25=0," - ",E24/E25) shown as
            // 0.0%.
            mRow++;
            rng[4 + mRow, 1] = "充足率";
            for (int i = 5; i < iCol; i++)
            {
                var fRow = (2 + mRow).ToString();
                var tRow = (3 + mRow).ToString();
                // 64 + i gives the single letter of column i, so 5 gives 'E'.
                string sRow = ((char)(64 + i)).ToString();
                rng[4 + mRow, i] = "=IF(" + sRow + tRow + "=0,\" - \"," + sRow + fRow + "/" + sRow + tRow + ")";
                rSheet.Range[DBService.setExcel(4 + mRow, i) + ":" + DBService.setExcel(4 + mRow, i)].NumberFormatLocal = "0.0%";
            }
            sRng = rSheet.Range[DBService.setExcel(4 + mRow, 1) + ":" + DBService.setExcel(4 + mRow, 4)];
            sRng.Merge(false);
            Make食品単位印刷_ChangeBorders(rSheet, iCol, 4 + mRow, wMaxRow);
        }

        /// <summary>
        /// One-meal variant: the same ingredient pipeline over a single table, without meal labels
        /// or per-meal merges. The header uses the meal's date and name, and the person divisor
        /// comes from this control's oneDayMenuData member. The buffer holds 1000 rows.
        /// </summary>
        private void Make食品単位印刷(Excel.Worksheet rSheet, int oneMealMenuMasterId, ref OneMealMenuMaster oneMealMenuMaster, ref DataTable dataTable)
        {
            int mRow = 0;
            Excel.Range rng;
            string sCol = "";
            int iCol = 14;
            string[,] WriteBuffer = new string[1000, 14];

            int nofPersons = oneDayMenuData.NoOfPersons;
            double personRatio = 1;
            if (nofPersons > 1)
                personRatio = 1.0 / nofPersons;

            List<double> dFoodGroupInfo = new List<double>();
            mRow = 0;
            iCol = 14;
            rng = rSheet.Cells;
            rSheet.PageSetup.RightHeader = $"献立日:{oneMealMenuMaster.MenuDate:yyyy/MM/dd}";
            rSheet.PageSetup.LeftHeader = oneMealMenuMaster.MenuName;
            List<FoodUnitMaster> objFoodUnitMaster = FoodUnitMasterManager.GetList();
            for (int i = 0; i < 12; i++)
            {
                if (i < objFoodUnitMaster.Count)
                {
                    rng[2, i + 5] = objFoodUnitMaster[i].FoodUnitName;
                    dFoodGroupInfo.Add(0.0);
                }
                else
                {
                    if (sCol == "")
                    {
                        sCol = ((char)(69 + i)).ToString();
                        iCol = 5 + i;
                    }
                    rSheet.Range[sCol + ":" + sCol].Delete(Microsoft.Office.Interop.Excel.XlDeleteShiftDirection.xlShiftToLeft);
                }
            }
            objFoodUnitMaster.Clear();
            // Row handling matches the day variant: ★ rows set buffer column 1 without advancing,
            // blank codes are skipped, and other rows are scaled by persons and the meal's
            // scrappage flags, then summed.
            for (int r = 0; r < dataTable.Rows.Count; r++)
            {
                string strIngredientCode = "";
                double dValue = 0.0;
                var rows = dataTable.Rows[r];
                var strOneItemMenuMasterName = (string)rows[3];
                if (strOneItemMenuMasterName.Trim() == "★")
                {
                    WriteBuffer[mRow, 1] = (string)rows[4];
                    continue;
                }
                if (strOneItemMenuMasterName.Trim() == "")
                    continue;
                strIngredientCode = (string)rows[3];
                dValue = Convert.ToDouble(rows[5]) * personRatio;
                double dScrappageRate = 0, dScrappage2 = 0, dScrappage = 0;
                dScrappage = FoodIngredientManager.GetScrappageRate(ref dScrappageRate, ref dScrappage2, strIngredientCode);
                dScrappage = RetuCalc((int)oneMealMenuMaster.ScrappageFlag, oneMealMenuMaster.WeightchangeFlag, dScrappageRate, dScrappage2);
                dValue *= dScrappage;

                List<OneItemMenuMeterialMaster> tmpOneItemMenuMeterialMasterList = new List<OneItemMenuMeterialMaster>() { new OneItemMenuMeterialMaster() };
                tmpOneItemMenuMeterialMasterList[0].FoodNumber = strIngredientCode;
                tmpOneItemMenuMeterialMasterList[0].QuantityConsumed = dValue;

                List<double> ListValue = FoodUnitDataManager.GetValue(tmpOneItemMenuMeterialMasterList);
                for (int i = 0; i < ListValue.Count; i++)
                {
                    dFoodGroupInfo[i] += ListValue[i];
                }
                Make食品単位印刷_SetWriteBuf(ref WriteBuffer, mRow, (string)rows[4], Convert.ToString(dValue), ListValue);
                mRow++;
                if (mRow >= WriteBuffer.GetLength(0))
                {
                    NutritionService.Forms.DisplayMessage.ShowDialogMessage(0, "I3083", NutritionService.Enums.MessageType.ExclamationMessage);
                }
            }
            // With a single block, the 計 and 合計 rows carry the same sums; wMaxRow ends as the
            // index of the 合計 row.
            Make食品単位印刷_SetWriteBuf(ref WriteBuffer, mRow, "計", "", dFoodGroupInfo);
            mRow++;
            Make食品単位印刷_SetWriteBuf(ref WriteBuffer, mRow, "合計", "", dFoodGroupInfo);
            int wMaxRow = mRow;
            int wP = 4;
            rSheet.Range[DBService.setExcel(4, 1) + ":" + DBService.setExcel(wMaxRow + wP, 14)].Value2 = WriteBuffer;
            Make食品単位印刷_ChangeBorders(rSheet, iCol, wMaxRow);

            // Sheet rows 4 + mRow - 1 and 4 + mRow are the 計 and 合計 rows; their B:C and A:C are
            // merged respectively.
            Excel.Range sRng = rSheet.Range[DBService.setExcel(4 + mRow - 1, 2) + ":" + DBService.setExcel(4 + mRow - 1, 3)];
            sRng.Merge(false);
            sRng.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter;
            Make食品単位印刷_ChangeBorders(rSheet, iCol, 4 + mRow - 1, wMaxRow);

            sRng = rSheet.Range[DBService.setExcel(4 + mRow, 1) + ":" + DBService.setExcel(4 + mRow, 3)];
            sRng.Merge(false);
            sRng.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter;
            Make食品単位印刷_ChangeBorders(rSheet, iCol, 4 + mRow, wMaxRow);

            // As in the day variant, the 充足率 formula divides the 合計 value two rows up by the 適正単位
            // value one row up.
            mRow++;
            rng[4 + mRow, 1] = "適正単位";
            rSheet.Range[DBService.setExcel(4 + mRow, 1) + ":" + DBService.setExcel(4 + mRow, 4)].Merge(false);
            Make食品単位印刷_ChangeBorders(rSheet, iCol, 4 + mRow, wMaxRow);

            mRow++;
            rng[4 + mRow, 1] = "充足率";
            for (int i = 5; i < iCol; i++)
            {
                var fRow = (2 + mRow).ToString();
                var tRow = (3 + mRow).ToString();
                string sRow = ((char)(64 + i)).ToString();
                rng[4 + mRow, i] = "=IF(" + sRow + tRow + "=0,\" - \"," + sRow + fRow + "/" + sRow + tRow + ")";
                rSheet.Range[DBService.setExcel(4 + mRow, i) + ":" + DBService.setExcel(4 + mRow, i)].NumberFormatLocal = "0.0%";
            }
            rSheet.Range[DBService.setExcel(4 + mRow, 1) + ":" + DBService.setExcel(4 + mRow, 4)].Merge(false);
            Make食品単位印刷_ChangeBorders(rSheet, iCol, 4 + mRow, wMaxRow);
        }

        /// <summary>
        /// One-item variant with the same layout as the meal variant. The header comes from the
        /// item's creation date and name, scrappage uses the item's ScrapFlag, and the person
        /// divisor comes from oneDayMenuData.
        /// </summary>
        private void Make食品単位印刷(Excel.Worksheet rSheet, int oneItemMenuMasterId, ref OneItemMenuMaster oneItemMenuMaster, ref DataTable dataTable)
        {
            int mRow = 0;
            Excel.Range rng;
            string sCol = "";
            int iCol = 14;
            string[,] WriteBuffer = new string[1000, 14];

            int nofPersons = oneDayMenuData.NoOfPersons;
            double personRatio = 1;
            if (nofPersons > 1)
                personRatio = 1.0 / nofPersons;

            List<double> dFoodGroupInfo = new List<double>();
            mRow = 0;
            iCol = 14;
            rng = rSheet.Cells;
            rSheet.PageSetup.RightHeader = $"献立日:{oneItemMenuMaster.ItemCreationDate:yyyy/MM/dd}";
            rSheet.PageSetup.LeftHeader = oneItemMenuMaster.Name;
            List<FoodUnitMaster> objFoodUnitMaster = FoodUnitMasterManager.GetList();
            for (int i = 0; i < 12; i++)
            {
                if (i < objFoodUnitMaster.Count)
                {
                    rng[2, i + 5] = objFoodUnitMaster[i].FoodUnitName;
                    dFoodGroupInfo.Add(0.0);
                }
                else
                {
                    if (sCol == "")
                    {
                        sCol = ((char)(69 + i)).ToString();
                        iCol = 5 + i;
                    }
                    rSheet.Range[sCol + ":" + sCol].Delete(Microsoft.Office.Interop.Excel.XlDeleteShiftDirection.xlShiftToLeft);
                }
            }
            objFoodUnitMaster.Clear();
            // ★ rows, blank codes and quantity scaling are handled as in the other two variants.
            for (int r = 0; r < dataTable.Rows.Count; r++)
            {
                string strIngredientCode = "";
                double dValue = 0.0;
                var rows = dataTable.Rows[r];
                var strOneItemMenuMasterName = (string)rows[3];
                if (strOneItemMenuMasterName.Trim() == "★")
                {
                    WriteBuffer[mRow, 1] = (string)rows[4];
                    continue;
                }
                if (strOneItemMenuMasterName.Trim() == "")
                    continue;
                strIngredientCode = (string)rows[3];
                dValue = Convert.ToDouble(rows[5]) * personRatio;
                double dScrappageRate = 0, dScrappage2 = 0, dScrappage = 0;
                dScrappage = FoodIngredientManager.GetScrappageRate(ref dScrappageRate, ref dScrappage2, strIngredientCode);
                dScrappage = RetuCalc(oneItemMenuMaster.ScrapFlag, oneItemMenuMaster.WeightchangeFlag, dScrappageRate, dScrappage2);
                dValue *= dScrappage;

                List<OneItemMenuMeterialMaster> tmpOneItemMenuMeterialMasterList = new List<OneItemMenuMeterialMaster>() { new OneItemMenuMeterialMaster() };
                tmpOneItemMenuMeterialMasterList[0].FoodNumber = strIngredientCode;
                tmpOneItemMenuMeterialMasterList[0].QuantityConsumed = dValue;

                List<double> ListValue = FoodUnitDataManager.GetValue(tmpOneItemMenuMeterialMasterList);
                for (int i = 0; i < ListValue.Count; i++)
                {
                    dFoodGroupInfo[i] += ListValue[i];
                }
                Make食品単位印刷_SetWriteBuf(ref WriteBuffer, mRow, (string)rows[4], Convert.ToString(dValue), ListValue);
                mRow++;
                if (mRow >= WriteBuffer.GetLength(0))
                {
                    NutritionService.Forms.DisplayMessage.ShowDialogMessage(0, "I3083", NutritionService.Enums.MessageType.ExclamationMessage);
                }
            }
            // 計 and 合計 both show the item's sums, and wMaxRow is the 合計 row's index.
            Make食品単位印刷_SetWriteBuf(ref WriteBuffer, mRow, "計", "", dFoodGroupInfo);
            mRow++;
            Make食品単位印刷_SetWriteBuf(ref WriteBuffer, mRow, "合計", "", dFoodGroupInfo);
            int wMaxRow = mRow;
            int wP = 4;
            rSheet.Range[DBService.setExcel(4, 1) + ":" + DBService.setExcel(wMaxRow + wP, 14)].Value2 = WriteBuffer;
            Make食品単位印刷_ChangeBorders(rSheet, iCol, wMaxRow);

            Excel.Range sRng = rSheet.Range[DBService.setExcel(4 + mRow - 1, 2) + ":" + DBService.setExcel(4 + mRow - 1, 3)];
            sRng.Merge(false);
            sRng.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter;
            Make食品単位印刷_ChangeBorders(rSheet, iCol, 4 + mRow - 1, wMaxRow);

            sRng = rSheet.Range[DBService.setExcel(4 + mRow, 1) + ":" + DBService.setExcel(4 + mRow, 3)];
            sRng.Merge(false);
            sRng.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter;
            Make食品単位印刷_ChangeBorders(rSheet, iCol, 4 + mRow, wMaxRow);

            mRow++;
            rng[4 + mRow, 1] = "適正単位";
            rSheet.Range[DBService.setExcel(4 + mRow, 1) + ":" + DBService.setExcel(4 + mRow, 4)].Merge(false);
            Make食品単位印刷_ChangeBorders(rSheet, iCol, 4 + mRow, wMaxRow);

            mRow++;
            rng[4 + mRow, 1] = "充足率";
            for (int i = 5; i < iCol; i++)
            {
                var fRow = (2 + mRow).ToString();
                var tRow = (3 + mRow).ToString();
                string sRow = ((char)(64 + i)).ToString();
                rng[4 + mRow, i] = "=IF(" + sRow + tRow + "=0,\" - \"," + sRow + fRow + "/" + sRow + tRow + ")";
                rSheet.Range[DBService.setExcel(4 + mRow, i) + ":" + DBService.setExcel(4 + mRow, i)].NumberFormatLocal = "0.0%";
            }
            rSheet.Range[DBService.setExcel(4 + mRow, 1) + ":" + DBService.setExcel(4 + mRow, 4)].Merge(false);
            Make食品単位印刷_ChangeBorders(rSheet, iCol, 4 + mRow, wMaxRow);
        }

        /// <summary>
        /// Fills columns 2 onward of one buffer row. Columns 0 and 1 are left untouched, so a meal
        /// label or ★ text already placed there stays. Values go into columns 4 onward in ListValue
        /// order through ToString; the 14-column buffer leaves columns 4 to 13 for them.
        /// </summary>
        private void Make食品単位印刷_SetWriteBuf(ref string[,] WriteBuffer, int wRow, string strMealName, string strWeight, List<double> ListValue)
        {
            fstrIngredientTomato DT = new fstrIngredientTomato();
            WriteBuffer[wRow, 2] = strMealName;
            WriteBuffer[wRow, 3] = strWeight;
            for (int i = 0; i < ListValue.Count; i++)
                WriteBuffer[wRow, 4 + i] = ListValue[i].ToString();
        }

        /// <summary>
        /// Writes a buffer from sheet row 6 across columns A to AP (1 to 42) and merges and centres
        /// B:C on rows wP + wMaxRow - 1 and wP + wMaxRow. It then sets the print area one row past
        /// those and draws borders with MakeEiyouSyousai_ChangeBorders. Example: wMaxRow 10 and wP
        /// 5 merge rows 14 and 15 and give $A$1:$AP$16.
        /// </summary>
        private void Make食品単位印刷_EXCEL(Excel.Worksheet rSheet, int wMaxRow, int wP, string[,] WriteBuffer)
        {
            var rng = rSheet.Cells;
            rSheet.Range[DBService.setExcel(6, 1) + ":" + DBService.setExcel(wMaxRow + wP, 42)].Value2 = WriteBuffer;
            Excel.Range sRng = rSheet.Range[DBService.setExcel(wP + wMaxRow - 1, 2) + ":" + DBService.setExcel(wP + wMaxRow - 1, 3)];
            sRng.Merge(false);
            sRng.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter;
            sRng = rSheet.Range[DBService.setExcel(wP + wMaxRow, 2) + ":" + DBService.setExcel(wP + wMaxRow, 3)];
            sRng.Merge(false);
            sRng.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter;
            rSheet.PageSetup.PrintArea = "$A$1:$AP$" + (wMaxRow + wP + 1).ToString().Trim();
            MakeEiyouSyousai_ChangeBorders(rSheet, wMaxRow);
        }

        /// <summary>
        /// Gathers every material of every item in every meal of the day menu into one list and
        /// asks FoodGuideDataManager for totals. The first five totals go into E14 to E18 and drive
        /// the five images.
        /// </summary>
        private void Make食事バランスガイド印刷(Excel.Worksheet rSheet, OneDayMenuData oneDayMenuData)
        {
            Excel.Range rng = null;
            int nofPersons = oneDayMenuData.NoOfPersons;
            double personRatio = 1;
            if (nofPersons > 1)
                personRatio = 1.0 / nofPersons;

            rng = rSheet.Cells;
            List<OneItemMenuMeterialMaster> tmpOneItemMenuMeterialMasterList = new List<OneItemMenuMeterialMaster>();
            rSheet.PageSetup.RightHeader = $"献立日:{oneDayMenuData.MenuDate:yyyy/MM/dd}";
            rng[3, 4] = oneDayMenuData.MenuName;
            foreach (var o in oneDayMenuData.OneMealMenuDataList)
            {
                foreach (var t in o.ObjOneMealMenuMaster.ObjOneItemMenuData)
                {
                    // QuantityConsumed is overwritten on the menu's own objects, so afterwards
                    // oneDayMenuData holds the per-person amounts and a second call divides them
                    // again.
                    foreach (var u in t.OneItemMenuMasterItem.ObjOneItemMenuMeterialMaster)
                    {
                        u.QuantityConsumed = u.QuantityConsumed * personRatio;
                        tmpOneItemMenuMeterialMasterList.Add(u);
                    }
                }
            }
            // With no materials, none of the totals or images below are written.
            if (tmpOneItemMenuMeterialMasterList.Count == 0) return;
            List<double> dFoodGroupInfo = FoodGuideDataManager.GetValue(tmpOneItemMenuMeterialMasterList);
            rng[14, 5] = dFoodGroupInfo[0];
            rng[15, 5] = dFoodGroupInfo[1];
            rng[16, 5] = dFoodGroupInfo[2];
            rng[17, 5] = dFoodGroupInfo[3];
            rng[18, 5] = dFoodGroupInfo[4];
            // The first value is multiplied by ten before truncation and the others are truncated
            // as they are: 5.5 gives 55 for image 1, and 2.7 gives 2 for image 2.
            Make食事バランスガイド印刷_SetImage(1, (int)(dFoodGroupInfo[0] * 10), rSheet);
            Make食事バランスガイド印刷_SetImage(2, (int)dFoodGroupInfo[1], rSheet);
            Make食事バランスガイド印刷_SetImage(3, (int)dFoodGroupInfo[2], rSheet);
            Make食事バランスガイド印刷_SetImage(4, (int)dFoodGroupInfo[3], rSheet);
            Make食事バランスガイド印刷_SetImage(5, (int)dFoodGroupInfo[4], rSheet);
            // Leaves A1 as the selected cell.
            rSheet.Range[DBService.setExcel(1, 1) + ":" + DBService.setExcel(1, 1)].Select();
            // Releases the COM reference held for the sheet's Cells range.
            if (rng != null) System.Runtime.InteropServices.Marshal.ReleaseComObject(rng);
        }
    }
}
