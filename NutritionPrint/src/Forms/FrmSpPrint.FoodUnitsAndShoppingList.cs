/*
 * Builds three printable layouts on the Spread1 control, each starting from an Excel template in
 * the template90 folder under PathService.DataRoot(). The two Pr食品単位 overloads take menu rows from
 * a DataTable and scale each ingredient weight per person and by scrap and weight-change rates.
 * They convert each weight into food-unit values and stage them in a string buffer and a number
 * buffer, then copy those to the sheet with total and ratio rows. Pr買い物リスト copies menu names and
 * selected items from a ShoppingMemo's two grids, then removes the spare rows between the two
 * areas. pr料理カード turns the four meal tables into a flat list of entries per dish, then writes one
 * card block per dish on that meal's sheet.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using NutritionService.Classes;
using NutritionService.BLogic;
using NutritionService.BObject;
using C1.Win.C1FlexGrid;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using System.Runtime;
using System.Runtime.InteropServices.ComTypes;
using System.Data;
using System.Drawing.Printing;
using Microsoft.Win32;
using System.Linq;
using NutritionService.Forms;
using NutritionService.Enums;

namespace NutritionPrint.Forms
{
    public partial class FrmSpPrint : Form
    {
        #region  public void Pr食品単位(int oneMealMenuMasterId, ref OneMealMenuMaster oneMealMenuMaster, ref DataTable dataTable, OneDayMenuData nOneDayMenuData)
        /// <summary>
        /// Builds the food-unit sheet for a one-meal menu: sheet row 0 holds the title, row 2 the
        /// unit names, and rows from 4 the ingredient rows followed by the 計, 合計, 適正単位 and 充足率
        /// rows.
        /// </summary>
        public void Pr食品単位(int oneMealMenuMasterId, ref OneMealMenuMaster oneMealMenuMaster, ref DataTable dataTable, OneDayMenuData oneDayMenuData)
        {
            // These are form-level members, not locals; ExcelName is also joined into the template
            // path below.
            ExcelName = "食品単位印刷.xlsx";
            SheetName = "食品単位印刷";
            PrYoko = true;

            var FileName = PathService.DataRoot() + @"template90\template_" + ExcelName;
            var OutPFileName = PathService.Temp() + @"work\" + ExcelName;

            // Only the template's first sheet is loaded into the active sheet, and FrmSpClear is
            // called after the load.
            Spread1.ActiveSheet.OpenExcel(FileName, 0);
            FrmSpClear();

            int i = 0;
            string sIngredientWt = "";
            // Sized for 1000 ingredient rows. Columns 0–3 hold text: column 1 is the dish name and
            // columns 2–3 are the label and weight. Columns 4–15 hold one value per food unit.
            string[,] WriteBuffer = new string[1000, 16];
            double[,] WriteDouble = new double[1000, 16];

            //献立作成時に設定された割り合い（作成人数/小規模標準献立人数）
            int iPersons = oneDayMenuData.NoOfPersons;
            // Weights in the table are divided by the head count, e.g. NoOfPersons 4 gives 0.25,
            // so 120 g becomes 30 g; a count of 0, 1 or a negative count leaves the ratio at 1, so
            // no division by zero happens.
            double UnitRatio = 1d;
            if (iPersons > 1)
            {
                UnitRatio = (1d / iPersons);
            }
            else
            {
                UnitRatio = 1d;
            }
            List<double> listValue = new List<double>();

            i = 0;
            // Stays 17 when all 12 unit slots are filled. Otherwise it becomes the first unused
            // sheet column, which limits the ratio formulas and the final column count.
            int ExpWriteCol = 17;

            SetMagen(0, 1, 1, 4);
            Spread1.ActiveSheet.Cells[0, 1].Value = oneMealMenuMaster.MenuName + " 献立日:" + oneMealMenuMaster.MenuDate.ToString("yyyy/MM/dd");

            //食品単位
            List<FoodUnitMaster> lstFoodUnit = FoodUnitMasterManager.GetList();
            // At most 12 unit names are placed, in sheet columns 5–16, and listValue gets one zero
            // total per placed name. With 8 units, for example, k = 8 is the first empty slot, so
            // ExpWriteCol becomes 13 and columns 13 onward are dropped at the end.
            for (int k = 0; k < 12; k++)
            {
                if (k < lstFoodUnit.Count)
                {
                    Spread1.ActiveSheet.Cells[2, k + 5].Value = lstFoodUnit[k].FoodUnitName;
                    listValue.Add(0);
                }
                else
                {
                    if (sIngredientWt == "")
                    {
                        // 69 + k is the letter of the last filled unit column, e.g. k = 8 gives
                        // 'M', column 12. Because the string is no longer empty after this, only
                        // the first empty slot sets ExpWriteCol.
                        sIngredientWt = ((char)(69 + k)).ToString();
                        ExpWriteCol = 5 + k;
                    }
                }
            }
            lstFoodUnit.Clear();

            int j = 0;
            string iSyokuhinNumber = "";
            double iIngredientWt = 0.0;
            System.Data.DataRow workRow;
            string kind;
            // Column 3 holds either the ★ dish marker or a food number, column 4 the dish or
            // ingredient name, and column 5 the quantity; rows whose column 3 is blank are passed
            // over.
            for (j = 0; j < dataTable.Rows.Count; j++)
            {
                iSyokuhinNumber = "";
                iIngredientWt = 0;
                workRow = dataTable.Rows[j];
                kind = (string)workRow[3];
                if (kind.Trim() == "★")
                {
                    // A dish name is stored in text column 1 of the current buffer row without
                    // moving i, so it shares its row with the next ingredient written.
                    WriteBuffer[i, 1] = (string)workRow[4];
                }
                else if (kind.Trim() != "")
                {
                    iSyokuhinNumber = (string)workRow[3];
                    iIngredientWt = Convert.ToDouble(workRow[5]) * UnitRatio; //人分按分によるグラム数を加算する
                    Double dScrapRate = 0; //廃棄率
                    Double dWeightRate = 0; //重量変化率
                    double dResult = 0;
                    // The rates come back through the ref arguments; the returned value is
                    // replaced on the next line by the multiplier that RetuCalc builds from the
                    // menu's two flags and those rates.
                    dResult = FoodIngredientManager.GetScrappageRate(ref dScrapRate, ref dWeightRate, iSyokuhinNumber);
                    dResult = CalcService.RetuCalc(oneMealMenuMaster.ScrappageFlag, oneMealMenuMaster.WeightchangeFlag, dScrapRate, dWeightRate);
                    // The per-person weight is scaled by that multiplier, and the scaled weight is
                    // what both the unit conversion and the printed weight use.
                    iIngredientWt = iIngredientWt * dResult;

                    // A one-element list makes GetValue return the unit values of this ingredient
                    // alone. Index k of the result is added to total slot k, so the result is read
                    // against the unit order used for the header.
                    List<OneItemMenuMeterialMaster> lstOneItemMenuMeterialMaster = new List<OneItemMenuMeterialMaster>() { new OneItemMenuMeterialMaster() };
                    lstOneItemMenuMeterialMaster[0].FoodNumber = iSyokuhinNumber;
                    lstOneItemMenuMeterialMaster[0].QuantityConsumed = iIngredientWt;
                    List<double> retList = FoodUnitDataManager.GetValue(lstOneItemMenuMeterialMaster);
                    for (int k = 0; k < retList.Count; k++)
                    {
                        listValue[k] = listValue[k] + retList[k];
                    }

                    Make食品単位印刷_SetWriteBuf(ref WriteBuffer, ref WriteDouble, i, (string)workRow[4], Convert.ToString(iIngredientWt), retList);
                    i = i + 1;
                    // Reaching the buffer's 1000-row size shows information message I3083.
                    if (i >= WriteBuffer.GetLength(0))
                    {
                        DisplayMessage.ShowDialogMessage(0, "I3083", MessageType.Information);
                    }
                }
            }

            // The 計 and 合計 rows are both filled from the same accumulated totals.
            Make食品単位印刷_SetWriteBuf(ref WriteBuffer, ref WriteDouble, i, "計", "", listValue);
            i = i + 1;

            Make食品単位印刷_SetWriteBuf(ref WriteBuffer, ref WriteDouble, i, "合計", "", listValue);

            int yPos, yOfs;
            int KeisanLine;
            // KeisanLine is the buffer index of the 合計 row; buffer row r lands on sheet row r +
            // yOfs.
            KeisanLine = i;
            yOfs = 4;

            // Sheet row yOfs + i - 1 is the 計 row, yOfs + i the 合計 row, and yOfs + i + 1 and + 2
            // the 適正単位 and 充足率 rows, which get the same helper calls here.
            SetMagen(yOfs + i - 1, 2, 1, 2);
            SetCelAlign(CellHorizontalAlignment.Center, yOfs + i - 1, 2, yOfs + i - 1, 1);
            Spread1.ActiveSheet.Cells[yOfs + i - 1, 2].Value = "計";

            SetMagen(yOfs + i, 2, 1, 2);
            SetCelAlign(CellHorizontalAlignment.Center, yOfs + i, 2, yOfs + i, 1);
            Spread1.ActiveSheet.Cells[yOfs + i, 1].Value = "合計";

            SetMagen(yOfs + i + 1, 2, 1, 3);
            SetCelAlign(CellHorizontalAlignment.Center, yOfs + i + 1, 2, yOfs + i + 1, 2);
            SetMagen(yOfs + i + 2, 2, 1, 3);
            SetCelAlign(CellHorizontalAlignment.Center, yOfs + i + 2, 2, yOfs + i + 2, 2);

            SetMagen(yOfs + i, 2, 1, 3);
            SetCelAlign(CellHorizontalAlignment.Center, yOfs + i, 2, yOfs + i, 2);
            // The copy below assigns every cell in columns 1–16 of sheet rows 4 through 4 +
            // KeisanLine from the buffers, so values written into those cells before it are
            // replaced.
            Spread1.ActiveSheet.Cells[yOfs, 1].Value = NutritionService.Classes.NMService.isTimeZone[3].TimeName;

            // Copies buffer rows 0 through the total row. Text goes into sheet columns 1–4 and
            // numbers into columns 5–16.
            for (yPos = 0; yPos <= KeisanLine + yOfs - 4; yPos++)
            {
                // yOfs is still 4 here, so the bound equals KeisanLine. Unit columns with no name
                // still receive the buffers' default zeros, and ColumnCount trims them at the end.
                for (int k = 0; k < 4; k++)
                {
                    Spread1.ActiveSheet.Cells[yPos + 4, k + 1].Value = WriteBuffer[yPos, k];
                }

                for (int k = 4; k < 16; k++)
                {
                    Spread1.ActiveSheet.Cells[yPos + 4, k + 1].Value = WriteDouble[yPos, k];
                }
            }

            // The scan leaves i equal to KeisanLine, so the rows addressed next are again the 計
            // row (4 + i - 1) and the 合計 row (4 + i).
            i = 0;
            for (; i < KeisanLine; i++)
            {
                // A buffer row whose text column 0 holds 昼, 夕 or 間 gets 計 written into the sheet
                // row above it.
                if (WriteBuffer[i, 0] == "昼" || WriteBuffer[i, 0] == "夕" || WriteBuffer[i, 0] == "間")
                {
                    Spread1.ActiveSheet.Cells[4 + i - 1, 2].Value = "計";
                    yOfs = 4 + i;
                }
            }
            SetCelAlign(CellHorizontalAlignment.Center, 4 + i - 1, 2, 4 + i - 1, 2);
            Spread1.ActiveSheet.Cells[4 + i - 1, 2].Value = "計";
            Spread1.ActiveSheet.Cells[4 + i, 2].Value = "合計";

            // Now 4 + i is the 適正単位 row, one row below 合計.
            i = i + 1;
            SetCelAlign(CellHorizontalAlignment.Center, 4 + i, 1, 4 + i, 1);
            Spread1.ActiveSheet.Cells[4 + i, 2].Value = "適正単位";

            // Now 4 + i is the 充足率 row, and i equals KeisanLine + 2, which the formula rows below
            // rely on.
            i = i + 1;
            SetCelAlign(CellHorizontalAlignment.Center, 4 + i, 1, 4 + i, 1);
            Spread1.ActiveSheet.Cells[4 + i, 2].Value = "充足率";

            // For each unit column, the ratio is total / recommended, or " - " when the
            // recommended value is 0. Excel rows are 1-based: "3+i" is zero-based row 2+i (the
            // total row) and "4+i" is row 3+i (the recommended row). Column index k pairs with
            // letter 65 + k, so k = 5 gives column 5, 'F'.
            for (int k = 5; k < ExpWriteCol; k++)
            {
                // Worked case: KeisanLine 10 makes i 12, so column 5 of zero-based row 16 gets
                // IF(F16=0," - ",F15/F16). Excel row 15 is the 合計 row and Excel row 16 is the 適正単位
                // row. Columns stop below ExpWriteCol, so k never passes 16 and one letter is
                // enough.
                string isTss = (3 + i).ToString();
                string isTssA = (4 + i).ToString();
                sIngredientWt = ((char)(65 + k)).ToString();
                Spread1.ActiveSheet.SetFormula(4 + i, k, @"IF(" + sIngredientWt + isTssA + @"=0,"" - "","
                    + sIngredientWt + isTss + @"/" + sIngredientWt + isTssA + ")");
            }

            // Column 1, which carries buffer text column 0 and the time-zone name, is shown with
            // zero width.
            Spread1.ActiveSheet.Columns[1].Width = 0;

            //罫線
            CelLineCopy(500, 1, 4 + i + 1, 1, 1, 15);

            // Rows end one past the row after 充足率, and columns end at the first unused unit
            // column.
            Spread1.ActiveSheet.RowCount = 4 + i + 2;
            Spread1.ActiveSheet.ColumnCount = ExpWriteCol;
        }

        /// <summary>
        /// Builds the same sheet as the one-meal overload from a single-item menu. The title uses
        /// the item's Name with the menu date from oneDayMenuData, and the scrap and weight-change
        /// flags come from ScrapFlag and WeightchangeFlag. Both overloads write identical row and
        /// column positions, so a layout change applies to both.
        /// </summary>
        public void Pr食品単位(int OneItemMenuMasterId, ref OneItemMenuMaster OneItemMenuMaster, ref DataTable dataTable, OneDayMenuData oneDayMenuData)
        {
            ExcelName = "食品単位印刷.xlsx";
            SheetName = "食品単位印刷";
            PrYoko = true;

            var FileName = PathService.DataRoot() + @"template90\template_" + ExcelName;
            var OutPFileName = PathService.Temp() + @"work\" + ExcelName;

            Spread1.ActiveSheet.OpenExcel(FileName, 0);
            FrmSpClear();

            int i = 0;
            string sIngredientWt = "";
            string[,] WriteBuffer = new string[1000, 16];
            double[,] WriteDouble = new double[1000, 16];

            // Same per-person ratio as the other overload: a count of 1 or less keeps the weights
            // unscaled.
            int iPersons = oneDayMenuData.NoOfPersons;
            double UnitRatio = 1d;
            if (iPersons > 1)
            {
                UnitRatio = (1d / iPersons);
            }
            else
            {
                UnitRatio = 1d;
            }
            List<double> listValue = new List<double>();

            i = 0;
            int ExpWriteCol = 17;

            SetMagen(0, 1, 1, 4);
            Spread1.ActiveSheet.Cells[0, 1].Value = OneItemMenuMaster.Name + " 献立日:" + oneDayMenuData.MenuDate.ToString("yyyy/MM/dd");

            //食品単位
            List<FoodUnitMaster> lstFoodUnit = FoodUnitMasterManager.GetList();
            // Same header rule: 12 slots, with ExpWriteCol fixed at the first slot left without a
            // unit name.
            for (int k = 0; k < 12; k++)
            {
                if (k < lstFoodUnit.Count)
                {
                    Spread1.ActiveSheet.Cells[2, k + 5].Value = lstFoodUnit[k].FoodUnitName;
                    listValue.Add(0);
                }
                else
                {
                    if (sIngredientWt == "")
                    {
                        sIngredientWt = ((char)(69 + k)).ToString();
                        ExpWriteCol = 5 + k;
                    }
                }
            }
            lstFoodUnit.Clear();

            int j = 0;
            string iSyokuhinNumber = "";
            double iIngredientWt = 0.0;
            System.Data.DataRow workRow;
            string kind;
            for (j = 0; j < dataTable.Rows.Count; j++)
            {
                iSyokuhinNumber = "";
                iIngredientWt = 0;
                workRow = dataTable.Rows[j];
                kind = (string)workRow[3];
                // ★ rows only set the dish name on the current buffer row; every other non-blank
                // row is an ingredient and advances i by one.
                if (kind.Trim() == "★")
                {
                    WriteBuffer[i, 1] = (string)workRow[4];
                }
                else if (kind.Trim() != "")
                {
                    iSyokuhinNumber = (string)workRow[3];
                    iIngredientWt = Convert.ToDouble(workRow[5]) * UnitRatio; //人分按分によるグラム数を加算する

                    double dScrapRate = 0;
                    double dWeightRate = 0;
                    double dResult = 0;
                    // As in the other overload, the returned value is overwritten; only the
                    // ref-filled rates reach RetuCalc.
                    dResult = FoodIngredientManager.GetScrappageRate(ref dScrapRate, ref dWeightRate, iSyokuhinNumber);
                    dResult = CalcService.RetuCalc(OneItemMenuMaster.ScrapFlag, OneItemMenuMaster.WeightchangeFlag, dScrapRate, dWeightRate);
                    iIngredientWt = iIngredientWt * dResult;

                    List<OneItemMenuMeterialMaster> lstOneItemMenuMeterialMaster = new List<OneItemMenuMeterialMaster>() { new OneItemMenuMeterialMaster() };
                    lstOneItemMenuMeterialMaster[0].FoodNumber = iSyokuhinNumber;
                    lstOneItemMenuMeterialMaster[0].QuantityConsumed = iIngredientWt;
                    List<double> retList = FoodUnitDataManager.GetValue(lstOneItemMenuMeterialMaster);
                    for (int k = 0; k < retList.Count; k++)
                    {
                        listValue[k] = listValue[k] + retList[k];
                    }

                    Make食品単位印刷_SetWriteBuf(ref WriteBuffer, ref WriteDouble, i, (string)workRow[4], Convert.ToString(iIngredientWt), retList);
                    i = i + 1;
                    if (i >= WriteBuffer.GetLength(0))
                    {
                        DisplayMessage.ShowDialogMessage(0, "I3083", MessageType.Information);
                    }
                }
            }

            // Totals go on two consecutive buffer rows, 計 then 合計, with the same values.
            Make食品単位印刷_SetWriteBuf(ref WriteBuffer, ref WriteDouble, i, "計", "", listValue);
            i = i + 1;

            Make食品単位印刷_SetWriteBuf(ref WriteBuffer, ref WriteDouble, i, "合計", "", listValue);

            int yPos, yOfs;
            int KeisanLine;
            KeisanLine = i;
            yOfs = 4;

            SetMagen(yOfs + i - 1, 2, 1, 2);
            SetCelAlign(CellHorizontalAlignment.Center, yOfs + i - 1, 2, yOfs + i - 1, 1);
            Spread1.ActiveSheet.Cells[yOfs + i - 1, 2].Value = "計";

            SetMagen(yOfs + i, 2, 1, 2);
            SetCelAlign(CellHorizontalAlignment.Center, yOfs + i, 2, yOfs + i, 1);
            Spread1.ActiveSheet.Cells[yOfs + i, 1].Value = "合計";

            SetMagen(yOfs + i + 1, 2, 1, 3);
            SetCelAlign(CellHorizontalAlignment.Center, yOfs + i + 1, 2, yOfs + i + 1, 2);
            SetMagen(yOfs + i + 2, 2, 1, 3);
            SetCelAlign(CellHorizontalAlignment.Center, yOfs + i + 2, 2, yOfs + i + 2, 2);

            SetMagen(yOfs + i, 2, 1, 3);
            SetCelAlign(CellHorizontalAlignment.Center, yOfs + i, 2, yOfs + i, 2);
            Spread1.ActiveSheet.Cells[yOfs, 1].Value = NutritionService.Classes.NMService.isTimeZone[3].TimeName;

            // Copies buffer rows 0 through KeisanLine, text into sheet columns 1–4 and numbers
            // into 5–16.
            for (yPos = 0; yPos <= KeisanLine + yOfs - 4; yPos++)
            {
                for (int k = 0; k < 4; k++)
                {
                    Spread1.ActiveSheet.Cells[yPos + 4, k + 1].Value = WriteBuffer[yPos, k];
                }

                for (int k = 4; k < 16; k++)
                {
                    Spread1.ActiveSheet.Cells[yPos + 4, k + 1].Value = WriteDouble[yPos, k];
                }
            }

            // After this scan i is back at KeisanLine, the 合計 row index used for the labels below.
            i = 0;
            for (; i < KeisanLine; i++)
            {
                if (WriteBuffer[i, 0] == "昼" || WriteBuffer[i, 0] == "夕" || WriteBuffer[i, 0] == "間")
                {
                    Spread1.ActiveSheet.Cells[4 + i - 1, 2].Value = "計";
                    yOfs = 4 + i;
                }
            }
            SetCelAlign(CellHorizontalAlignment.Center, 4 + i - 1, 2, 4 + i - 1, 2);
            Spread1.ActiveSheet.Cells[4 + i - 1, 2].Value = "計";
            Spread1.ActiveSheet.Cells[4 + i, 2].Value = "合計";

            i = i + 1;
            SetCelAlign(CellHorizontalAlignment.Center, 4 + i, 1, 4 + i, 1);
            Spread1.ActiveSheet.Cells[4 + i, 2].Value = "適正単位";

            i = i + 1;
            SetCelAlign(CellHorizontalAlignment.Center, 4 + i, 1, 4 + i, 1);
            Spread1.ActiveSheet.Cells[4 + i, 2].Value = "充足率";

            for (int k = 5; k < ExpWriteCol; k++)
            {
                // The same row arithmetic as the other overload: the formula row is 充足率 and it
                // divides the 合計 row by the 適正単位 row.
                string isTss = (3 + i).ToString();
                string isTssA = (4 + i).ToString();
                sIngredientWt = ((char)(65 + k)).ToString();
                Spread1.ActiveSheet.SetFormula(4 + i, k, @"IF(" + sIngredientWt + isTssA + @"=0,"" - "","
                    + sIngredientWt + isTss + @"/" + sIngredientWt + isTssA + ")");
            }

            Spread1.ActiveSheet.Columns[1].Width = 0;

            //罫線
            CelLineCopy(500, 1, 4 + i + 1, 1, 1, 15);

            // Final size: rows to one past the row after 充足率, columns to the first unused unit
            // slot.
            Spread1.ActiveSheet.RowCount = 4 + i + 2;
            Spread1.ActiveSheet.ColumnCount = ExpWriteCol;
        }

        #endregion

        #region  private void Make食品単位印刷_SetWriteBuf(ref string[,] WriteBuffer, ref double[,] WriteDouble, int wRow, string strMealName, string strWeight, List<double> ListValue)
        /// <summary>
        /// Writes one buffer row. Text goes in columns 2–3, and each unit value goes into column 4
        /// + index both as a string and as a number. A list longer than 12 would overflow the
        /// 16-column buffer.
        /// </summary>
        private void Make食品単位印刷_SetWriteBuf(ref string[,] WriteBuffer, ref double[,] WriteDouble, int wRow, string strMealName, string strWeight, List<double> ListValue)
        {
            NutritionService.Classes.fstrIngredientTomato am = new NutritionService.Classes.fstrIngredientTomato();

            // Text columns 2 and 3 take the label and weight; buffer columns 0 and 1 of this row
            // are left as they are.
            WriteBuffer[wRow, 2] = strMealName;
            WriteBuffer[wRow, 3] = strWeight;

            // Each value goes to column 4 + index, so a list of 12 fills columns 4–15; columns
            // beyond the list's length keep earlier contents or the defaults.
            for (int i = 0; i < ListValue.Count; i++)
            {
                WriteBuffer[wRow, 4 + i] = ListValue[i].ToString();
                WriteDouble[wRow, 4 + i] = ListValue[i];
            }
        }
        #endregion

        /// <summary>
        /// Fills the shopping-list sheet: menu names from sheet row 4 down, then the selected items
        /// from row 50. Finally the unused rows between the two areas are removed, so the items
        /// follow the menu list.
        /// </summary>
        public void Pr買い物リスト(ShoppingMemo nShoppingMemo)
        {
            ExcelName = "買い物リスト.xlsx";
            SheetName = "買い物リスト";
            PrYoko = true;

            var FileName = PathService.DataRoot() + @"template90\template_" + ExcelName;
            var OutPFileName = PathService.Temp() + @"work\" + ExcelName;

            Spread1.ActiveSheet.OpenExcel(FileName, 0);
            FrmSpClear();

            int nRowNo = 0;
            int nTemp = 0;

            // Grid row 0 is skipped; grid row i maps to sheet row 3 + i, so a row with a null
            // MenuID leaves its sheet row blank instead of closing the gap.
            for (int i = 1; i < nShoppingMemo.flxMenuList.Rows.Count; i++)
            {
                if (nShoppingMemo.flxMenuList.Rows[i]["MenuID"] != null)
                {
                    nTemp = 4 + i - 1;

                    // The name is followed by the head count in brackets, e.g. a menu for 30 gives
                    // "(30人分)" after the name.
                    Spread1.ActiveSheet.Cells[nTemp, 2].Value = NutritionService.Classes.StringService.NullToString(nShoppingMemo.flxMenuList.Rows[i]["MenuName"]) + "(" + nShoppingMemo.flxMenuList.Rows[i]["NoOfPersons"] + "人分)";
                }
            }

            // nRowNo keeps the sheet row of the last menu written, or 0 when none was, and sets
            // where the row removal starts.
            nRowNo = nTemp;
            nTemp++;

            //明細出力

            string sTemp = "";
            bool blOut = false;

            nTemp++;

            // Item writing begins by pre-incrementing, so the first item or category line lands on
            // row 50.
            nTemp = 49;
            for (int i = 0; i < nShoppingMemo.flxItem.Rows.Count; i++)
            {
                if (nShoppingMemo.flxItem.Rows[i]["FoodNumber"] != null)
                {

                    // A row with an empty FoodNumber is a category line: its FoodName is held as
                    // pending and printed only if a selected item follows it.
                    if (nShoppingMemo.flxItem.Rows[i]["FoodNumber"].ToString() == "")
                    {
                        sTemp = nShoppingMemo.flxItem.Rows[i]["FoodName"].ToString();
                        blOut = true;
                    }

                    // Only rows whose Select cell is ● are printed. A held category name is
                    // written once, in 《》, just before the first selected item after it. A
                    // category with no selected items is never printed, and a later category line
                    // replaces it.
                    if (nShoppingMemo.flxItem.Rows[i]["Select"] != null && nShoppingMemo.flxItem.Rows[i]["Select"].ToString() == "●")
                    {
                        if (blOut == true)
                        {
                            nTemp++;
                            Spread1.ActiveSheet.Cells[nTemp, 2].Value = "《" + sTemp + "》";
                            blOut = false;
                        }
                        nTemp++;
                        // Name goes in column 2, the summed quantity in column 4, and the unit "g"
                        // in column 5.
                        Spread1.ActiveSheet.Cells[nTemp, 2].Value = nShoppingMemo.flxItem.Rows[i]["FoodName"];
                        Spread1.ActiveSheet.Cells[nTemp, 4].Value = nShoppingMemo.flxItem.Rows[i]["QuantityConsumedSum"];
                        Spread1.ActiveSheet.Cells[nTemp, 5].Value = "g";
                    }

                }

            }

            // nTemp now points one past the last written row, and RowCount keeps one more row
            // after that.
            nTemp++;

            //フォーマットの変更
            Spread1.ActiveSheet.ColumnCount = 9;
            Spread1.ActiveSheet.RowCount = nTemp + 1;
            // Worked case: last menu on row 6 removes 41 rows starting at row 8, rows 8–48. Old
            // row 49 moves up to 8 and the first item row 50 to 9, so rows 7 and 8 separate the
            // menus from the items.
            Spread1.ActiveSheet.RemoveRows(nRowNo + 2, 50 - nRowNo - 3);
        }

        /// <summary>
        /// Writes dish cards on four sheets, one each for breakfast, lunch, dinner and snack, in
        /// that order. Each sheet's table is first turned into a list of entries, then written as
        /// blocks of title, heading, material and ingredient rows.
        /// </summary>
        public void pr料理カード(int oneDayMenuId, ref DataTable dtBreakFast, ref DataTable dtLunch, ref DataTable dtDinner, ref DataTable dtMid, ref DataSet ds, OneDayMenuData oneDayMenuData)
        {
            ExcelName = "料理カード印刷.xlsx";
            SheetName = "朝食";
            PrYoko = true;

            var FileName = PathService.DataRoot() + @"template90\template_" + ExcelName;
            var OutPFileName = PathService.Temp() + @"work\" + ExcelName;

            // The template is opened on the control rather than on one sheet, since the loop
            // switches between sheet indexes 0–3.
            Spread1.OpenExcel(FileName);
            FrmSpClear();

            int i = 0;
            int nRowNo = 0;
            int MagenRow = 0;
            System.Data.DataRow workRow = null;

            int yMax = 500;
            int InitialLine = 0;

            int c1 = 0;
            string kind = "";

            FrmSpPrint.FoodNameWeight nFoodNameWeight = new FoodNameWeight();

            DataTable dt = null;

            int iGroup = 0;

            string[] OutPutFileName = new string[5];

            int iPersons = oneDayMenuData.NoOfPersons;

            InitialLine = 0;
            int CutPos = 0;
            int PageNum = 0;

            int MagenLine = 0;

            // Each pass picks one meal table and its sheet. PageNum rises by one per pass, so the
            // second switch selects the same sheet index as the first.
            for (InitialLine = 1; InitialLine <= 4; InitialLine++)
            {
                switch (InitialLine)
                {
                    case 1:
                        dt = dtBreakFast;
                        Spread1.ActiveSheetIndex = 0;
                        OutPutFileName[1] = "";
                        PageNum = PageNum + 1;
                        break;
                    case 2:
                        dt = dtLunch;
                        OutPutFileName[2] = "";
                        Spread1.ActiveSheetIndex = 1;
                        PageNum = PageNum + 1;
                        break;
                    case 3:
                        dt = dtDinner;
                        Spread1.ActiveSheetIndex = 2;
                        OutPutFileName[3] = "";
                        PageNum = PageNum + 1;
                        break;
                    case 4:
                        dt = dtMid;
                        OutPutFileName[4] = "";
                        Spread1.ActiveSheetIndex = 3;
                        PageNum = PageNum + 1;
                        break;
                }

                switch (PageNum)
                {
                    case 1:
                        Spread1.ActiveSheetIndex = 0;
                        break;
                    case 2:
                        Spread1.ActiveSheetIndex = 1;
                        break;
                    case 3:
                        Spread1.ActiveSheetIndex = 2;
                        break;
                    case 4:
                        Spread1.ActiveSheetIndex = 3;
                        break;
                }

                // Needs ds.Tables[5] to have at least four rows, one ImageName per meal in pass
                // order.
                OutPutFileName[InitialLine] = ds.Tables[5].Rows[InitialLine - 1]["ImageName"].ToString();

                nRowNo = 3;
                MagenRow = 0;
                i = 0;
                c1 = 0;

                int iOrder = 0;
                string strItemName = "";
                string strParenthess = "";

                System.Collections.ArrayList arrList = new System.Collections.ArrayList();

                // The last row of each meal table is left out by the Count - 1 bound.
                for (int k = 0; k < dt.Rows.Count - 1; k++)
                {
                    workRow = dt.Rows[k];

                    kind = (string)workRow[3];
                    if (kind.Trim() != "")
                    {
                        // A ★ row starts a new dish: MagenRow becomes its number, the order count
                        // restarts, and the recipe and pretreatment texts are fetched from the
                        // dish id in column 1, which must hold an int.
                        if (kind.Trim() == "★")
                        {
                            MagenRow = MagenRow + 1;
                            iOrder = 0;
                            strItemName = OneItemMenuMasterManager.GetRecipe(NMService.isGroupId, (int)workRow[1]);
                            strParenthess = OneItemMenuMasterManager.GetPretreatment(NMService.isGroupId, (int)workRow[1]);

                        }

                        // Rows before the first ★ of a table have MagenRow 0 and are not listed.
                        // The ★ row itself passes this test and is listed, carrying "★" as its
                        // food number and the dish name as its material name.
                        if (MagenRow > 0)
                        {

                            nFoodNameWeight.ID = MagenRow;
                            nFoodNameWeight.ItemName = strItemName;
                            nFoodNameWeight.Order = iOrder;
                            nFoodNameWeight.StandardUnit = "";
                            nFoodNameWeight.FoodNumber = (string)workRow[3];
                            nFoodNameWeight.MaterialName = (string)workRow[4];
                            nFoodNameWeight.Pretreatment = strParenthess;

                            kind = (string)workRow[5];
                            // The weight comes from column 5 as text; text that is not a number
                            // gives a weight of 0.
                            if (double.TryParse(kind, out double dRow))
                            {
                                nFoodNameWeight.Weight = double.Parse(kind);
                            }
                            else
                            {
                                nFoodNameWeight.Weight = 0;
                            }

                            // A non-empty column 9 adds a group-name entry in front of the
                            // ingredient, and the ingredient's order moves one place after it.
                            if ((string)workRow[9] != "")
                            {
                                FoodNameWeight nWork = new FoodNameWeight();
                                nWork.ID = MagenRow;
                                nWork.ItemName = "";
                                nWork.Order = iOrder;
                                nWork.FoodNumber = "";
                                nWork.MaterialName = "";
                                nWork.Weight = 0;
                                nWork.GroupName = (string)workRow[9];
                                nWork.Parentheses = "";

                                arrList.Add(nWork);

                                iOrder = iOrder + 1;

                                nFoodNameWeight.Order = iOrder;

                            }

                            nFoodNameWeight.GroupName = "";

                            // Closing ┛ and opening ┓ marks from column 8 are printed as ┗ and ┏;
                            // any other mark is copied as it is.
                            if ((string)workRow[8] == "┛")
                            {
                                nFoodNameWeight.Parentheses = "┗";
                            }
                            else
                            {
                                if ((string)workRow[8] == "┓")
                                {
                                    nFoodNameWeight.Parentheses = "┏";
                                }
                                else
                                {
                                    nFoodNameWeight.Parentheses = (string)workRow[8];
                                }
                            }
                            arrList.Add(nFoodNameWeight);

                            iOrder = iOrder + 1;
                            // When standard units are shown and a unit is found for this food
                            // number and weight, an extra entry follows the ingredient with
                            // "PerUnit DisplayUnit" as its text.
                            if (NMService.isSunitDsp==true)
                            {
                                FoodStandardUnit st = FoodStandardUnitManager.GetItem(nFoodNameWeight.FoodNumber, nFoodNameWeight.Weight);
                                //データベースから取得できた場合の処理
                                if (!(st==null))
                                {
                                    FoodNameWeight nWork = new FoodNameWeight();
                                    nWork.ID = MagenRow;
                                    nWork.ItemName = "";
                                    nWork.Order = iOrder;
                                    nWork.FoodNumber = "";
                                    nWork.MaterialName = "";
                                    nWork.Weight = 0;
                                    nWork.GroupName = "";
                                    nWork.Parentheses = "";

                                    // The extra unit line continues the bracket line with ┃ only
                                    // when the ingredient opens (┏) or sits inside (┃) a bracket.
                                    if (nFoodNameWeight.Parentheses == "┏" || nFoodNameWeight.Parentheses == "┃")
                                    {
                                        nWork.Parentheses = "┃";
                                    }
                                    else
                                    {
                                        nWork.Parentheses = "";
                                    }

                                    nWork.StandardUnit = st.PerUnit + " " + st.DisplayUnit;
                                    arrList.Add(nWork);

                                    iOrder = iOrder + 1;
                                }
                            }
                        }
                    }
                }

                List<int> nCutFoodLocation = new List<int>();

                //最大行数に応じた改ページ箇所の把握
                int iRow = 0;
                int Line = 0;
                // The count starts again at 2 at each ★ after the first entry, then counts the ★
                // itself. For example, dishes with 4 and 12 entries record 4 and 14.
                foreach (FoodNameWeight nFood in arrList)
                {
                    if (nFood.FoodNumber.Trim() == "★")
                    {
                        if (Line > 0)
                        {
                            nCutFoodLocation.Add(iRow);
                            iRow = 2;
                        }
                    }
                    Line = Line + 1;
                    iRow = iRow + 1;
                }

                // The last dish's count is only recorded here, after the loop.
                nCutFoodLocation.Add(iRow);

                CutPos = 2;

                // Counts under 10 become 12 and others grow by 2, so the example's 4 and 14 become
                // 12 and 16.
                for (int k = 0; k < nCutFoodLocation.Count; k++)
                {
                    if (nCutFoodLocation[k] < 10)
                    {
                        nCutFoodLocation[k] = 12;
                    }
                    else
                    {
                        nCutFoodLocation[k] = nCutFoodLocation[k] + 2;
                    }
                }

                foreach (int t in nCutFoodLocation)
                {
                    SetCelAlign(CellHorizontalAlignment.Center, CutPos + 2, 9, CutPos + 2, 9);
                    SetCelAlign(CellHorizontalAlignment.Center, CutPos + 2, 13, CutPos + 2, 13);
                    SetCelAlign(CellHorizontalAlignment.Center, CutPos + 2, 16, CutPos + 2, 16);

                    // Each step moves by count + 5: starting at 2, the example aligns rows 4 and
                    // 21 and ends at 40.
                    CutPos = CutPos + t + 5;
                }

                // Writing starts at row 2. MagenLine marks the heading row of the current dish,
                // from which the spans of its side columns are measured.
                nRowNo = 2;

                MagenRow = 0;

                i = 0;
                MagenLine = 2;
                c1 = 0;

                //明細書き込み

                foreach (FoodNameWeight nFood in arrList)
                {
                    // Each entry below takes exactly one row, apart from a ★ entry, which takes
                    // three rows plus two spacer rows before every dish after the first.
                    if (nFood.FoodNumber.Trim() == "★")
                    {
                        // Before a new dish, two spacer rows are added and the previous dish's
                        // columns 8, 12 and 15 get SetMagen from below its heading row down to the
                        // row before this dish. E.g. heading at 3 and nRowNo now 11 covers rows
                        // 4–10.
                        if (c1 > 0)
                        {
                            nRowNo = nRowNo + 2;

                            SetMagen(MagenLine + 1, 8, nRowNo - MagenLine - 1, 2);
                            SetMagen(MagenLine + 1, 12, nRowNo - MagenLine - 1, 2);
                            SetMagen(MagenLine + 1, 15, nRowNo - MagenLine - 1, 1);
                        }

                        // The heading row sits one row below the title row, so the next dish's
                        // side-column span starts two rows below the title.
                        MagenLine = nRowNo + 1;

                        for (int k = 1; k <= 10; k++)
                        {
                            SetLine(nRowNo, k);
                        }

                        for (int k = 1; k <= 15; k++)
                        {
                            SetLine(nRowNo, k);
                            SetLine(nRowNo + 1, k);
                        }

                        // Title row: taller row, dish name in column 1 across 15 columns,
                        // light-green fill; the next row holds the four column headings.
                        Spread1.ActiveSheet.Rows[nRowNo].Height = 28;

                        SetCelAlign(CellHorizontalAlignment.Center, nRowNo, 2, nRowNo, 2);

                        SetMagen(nRowNo + 1, 1, 1, 6);
                        SetMagen(nRowNo + 1, 7, 1, 4);
                        SetMagen(nRowNo + 1, 11, 1, 4);
                        SetCelAlign(CellHorizontalAlignment.Center, nRowNo + 1, 1, nRowNo + 1, 1);
                        SetCelAlign(CellHorizontalAlignment.Center, nRowNo + 1, 7, nRowNo + 1, 7);
                        SetCelAlign(CellHorizontalAlignment.Center, nRowNo + 1, 11, nRowNo + 1, 11);
                        SetCelAlign(CellHorizontalAlignment.Center, nRowNo + 1, 15, nRowNo + 1, 15);
                        Spread1.ActiveSheet.Cells[nRowNo + 1, 1].Value = "材料名";
                        Spread1.ActiveSheet.Cells[nRowNo + 1, 7].Value = "下処理";
                        Spread1.ActiveSheet.Cells[nRowNo + 1, 11].Value = "レシピ";
                        Spread1.ActiveSheet.Cells[nRowNo + 1, 15].Value = "備考";
                        SetMagen(nRowNo, 1, 1, 15);
                        SetCelAlign(CellHorizontalAlignment.Center, nRowNo, 1, nRowNo, 1);

                        Spread1.ActiveSheet.Cells[nRowNo, 1].Value = nFood.MaterialName;

                        //料理名の色付け
                        SetColor(Color.LightGreen, nRowNo, 1, nRowNo, 1);

                        // The third row of the block holds the ● marker, the materials label with
                        // the head count, the pretreatment text in column 8 and the recipe text in
                        // column 12.
                        Spread1.ActiveSheet.Cells[nRowNo + 2, 1].Value = "●"; //区分
                        SetMagen(nRowNo + 2, 2, 1, 2);
                        Spread1.ActiveSheet.Cells[nRowNo + 2, 2].Value = "材料　　（" + iPersons.ToString() + "人分）";
                        Spread1.ActiveSheet.Cells[nRowNo + 2, 12].Value = nFood.ItemName;
                        Spread1.ActiveSheet.Cells[nRowNo + 2, 8].Value = nFood.Pretreatment;

                        // Ingredient rows start directly below the materials label.
                        nRowNo = nRowNo + 3;
                        c1++;
                    }
                    else if (nFood.GroupName != "")
                    {
                        // A group-name entry spans columns 1–3 and clears column 5.
                        SetMagen(nRowNo, 1, 1, 3);
                        Spread1.ActiveSheet.Cells[nRowNo, 1].Value = nFood.GroupName;
                        Spread1.ActiveSheet.Cells[nRowNo, 5].Value = "";
                        nRowNo = nRowNo + 1;
                    }
                    else if (nFood.Parentheses != "")
                    {
                        // A bracket mark goes in column 1. The row then shows either the
                        // standard-unit text in column 4 or the material name with its weight.
                        Spread1.ActiveSheet.Cells[nRowNo, 1].Value = nFood.Parentheses;
                        if (nFood.StandardUnit != "")
                        {
                            Spread1.ActiveSheet.Cells[nRowNo, 4].Value = nFood.StandardUnit;
                            Spread1.ActiveSheet.Cells[nRowNo, 5].Value = "";
                        }
                        else
                        {
                            SetMagen(nRowNo, 2, 1, 2);
                            Spread1.ActiveSheet.Cells[nRowNo, 2].Value = nFood.MaterialName;
                            Spread1.ActiveSheet.Cells[nRowNo, 4].Value = nFood.Weight;
                        }

                        nRowNo = nRowNo + 1;

                    }
                    else if (nFood.StandardUnit != "")
                    {
                        // A unit line without a bracket prints only the unit text in column 4.
                        Spread1.ActiveSheet.Cells[nRowNo, 4].Value = nFood.StandardUnit;
                        Spread1.ActiveSheet.Cells[nRowNo, 5].Value = "";
                        nRowNo = nRowNo + 1;
                    }
                    else
                    {
                        SetMagen(nRowNo, 2, 1, 2);
                        Spread1.ActiveSheet.Cells[nRowNo, 2].Value = nFood.MaterialName;
                        Spread1.ActiveSheet.Cells[nRowNo, 4].Value = nFood.Weight;
                        nRowNo = nRowNo + 1;
                    }

                    if (iGroup == 0)
                    {
                        iGroup = InitialLine;
                    }
                }

                // Two trailing rows are added before the last dish's side-column spans are closed,
                // the same as between dishes.
                nRowNo = nRowNo + 2;

                SetMagen(MagenLine + 1, 8, nRowNo - MagenLine - 1, 2);
                SetMagen(MagenLine + 1, 12, nRowNo - MagenLine - 1, 2);
                SetMagen(MagenLine + 1, 15, nRowNo - MagenLine - 1, 1);

                // With no entries, nRowNo is only 2 + 2 = 4 and the sheet is hidden; any dish
                // pushes it to at least 7.
                if (nRowNo > 4)
                {

                    // Template rows below the cards are removed up to the 500-row limit in yMax,
                    // and RowCount then leaves two rows after the last one used.
                    Spread1.ActiveSheet.RemoveRows(nRowNo + 1, yMax - nRowNo - 1 - 1);
                    Spread1.ActiveSheet.ColumnCount = 18;
                    Spread1.ActiveSheet.RowCount = nRowNo + 3;

                    if (i > 0)
                    {
                        i = Spread1.ActiveSheetIndex;
                    }
                }
                else
                {
                    Spread1.ActiveSheet.Visible = false;
                }
            }

            // i stays 0 in this method, so the first sheet is active when the method returns.
            Spread1.ActiveSheetIndex = i;
        }

    }
}
