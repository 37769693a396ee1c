//栄養管理システム.Net対応Ver
#region using

using NutritionControls;
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Data;
using System.Windows.Forms;
using NutritionAllergyInf;
using NutritionService.Classes;
using NutritionService.BObject;
using NutritionService.Models;
using NutritionService.Dac;
using NutritionService;
using Microsoft.Office.Interop.Excel;
using Microsoft.Office.Interop.Office;
using Microsoft.Office.Interop.Word;
using C1.Win.C1FlexGrid;
using GrapeCity.Win.Editors;
using GrapeCity.Win.Editors.Rendering;
using System.Linq;

#endregion using

namespace NutritionPrint
{
    public partial class NutritionPrint : UserControl
    {
        #region Make買い物リスト
        /// <summary>
        /// Fills the shopping-list sheet from two grids on the memo: first one row per menu, then
        /// the selected foods grouped under headings. Each new row is made by inserting a blank row
        /// below the current one and pasting the current row into it, so a formatted spare row
        /// always waits below the row being written. Returns false only for a null sheet and true
        /// otherwise.
        /// </summary>
        private bool Make買い物リスト(Microsoft.Office.Interop.Excel.Worksheet rSheet, ShoppingMemo nShoppingMemo)
        {
            // Without a sheet nothing is written, and the caller gets false instead of an
            // exception.
            if (rSheet == null) return false;
            Microsoft.Office.Interop.Excel.Range rRange = null;
            int nRow;

            int i;

            #region 献立名リスト作成
            // Stays 0 when no grid row has a MenuID, so the food section then starts at row 2.
            nRow = 0;
            // Starts at 1, so grid row 0 is never written as a menu.
            for (i = 1; i < nShoppingMemo.flxMenuList.Rows.Count; i++)
            {
                if (nShoppingMemo.flxMenuList.Rows[i]["MenuID"] != null)
                {
                    // The sheet row follows the grid index, not the count of menus written: grid
                    // row 1 goes to sheet row 4, and grid row 2 to row 5.
                    nRow = 4 + i - 1;
                    Microsoft.Office.Interop.Excel.Range cRange = rSheet.get_Range(
                        NutritionService.Classes.DBService.setExcel(nRow, 1) + ":" +
                        NutritionService.Classes.DBService.setExcel(nRow, 256));
                    rRange = rSheet.get_Range(
                        NutritionService.Classes.DBService.setExcel(nRow + 1, 1) + ":" +
                        NutritionService.Classes.DBService.setExcel(nRow + 1, 256));
                    // Inserting at nRow + 1 pushes everything below down one row and leaves row
                    // nRow where it was, so the copy taken next still reads the current row.
                    rRange.@Insert(//セルの挿入
                        Microsoft.Office.Interop.Excel.XlInsertShiftDirection.xlShiftDown, Type.Missing);

                    // Copies the whole current row, columns 1 to 256 as passed to setExcel, with
                    // its formatting. The paste below gives the inserted row the same look, ready
                    // for the next entry.
                    cRange.Copy(Type.Missing); //　コピー

                    ////　貼り付け
                    rRange = rSheet.get_Range(
                        NutritionService.Classes.DBService.setExcel(nRow + 1, 1) + ":" +
                        NutritionService.Classes.DBService.setExcel(nRow + 1, 256));
                    rRange.PasteSpecial(
                        Microsoft.Office.Interop.Excel.XlPasteType.xlPasteAll,
                        Microsoft.Office.Interop.Excel.XlPasteSpecialOperation.xlPasteSpecialOperationNone, false, false);
                    // The menu name and a persons count go into column 2 as one string, e.g. a
                    // menu with NoOfPersons 30 ends in "(30人分)". A null MenuName is turned into a
                    // string before joining.
                    rSheet.Cells[nRow, 2] = NutritionService.Classes.StringService.NullToString(nShoppingMemo.flxMenuList.Rows[i]["MenuName"])
                        + "(" + nShoppingMemo.flxMenuList.Rows[i]["NoOfPersons"] + "人分)";
                }
            }
            #endregion
            // Two increments step past the spare row left by the last menu. If the last menu sat
            // on row 5, the spare is row 6 and the food header lands on row 7.
            nRow++;
            string strFoodGroupName = "";
            bool blnTitle = false;
            nRow++;
            #region 食品毎画面リスト作成
            // The food header row goes through the same insert, copy and paste steps as the menu
            // rows, so a formatted row exists below it before the first food is written.
            Microsoft.Office.Interop.Excel.Range cRange2 = rSheet.get_Range(
                NutritionService.Classes.DBService.setExcel(nRow, 1) + ":" +
                NutritionService.Classes.DBService.setExcel(nRow, 256));
            rRange = rSheet.get_Range(
                NutritionService.Classes.DBService.setExcel(nRow + 1, 1) + ":" +
                NutritionService.Classes.DBService.setExcel(nRow + 1, 256));
            rRange.@Insert(//セルの挿入
                Microsoft.Office.Interop.Excel.XlInsertShiftDirection.xlShiftDown, Type.Missing);

            cRange2.Copy(Type.Missing); //　コピー

            ////　貼り付け
            rRange = rSheet.get_Range(
                NutritionService.Classes.DBService.setExcel(nRow + 1, 1) + ":" +
                NutritionService.Classes.DBService.setExcel(nRow + 1, 256));
            rRange.PasteSpecial(
                Microsoft.Office.Interop.Excel.XlPasteType.xlPasteAll,
                Microsoft.Office.Interop.Excel.XlPasteSpecialOperation.xlPasteSpecialOperationNone, false, false);
            // Header captions go in columns 2 and 6. Foods later fill columns 2, 4 and 5 of the
            // rows below.
            rSheet.Cells[nRow, 2] = "食品";
            rSheet.Cells[nRow, 6] = "メモ";
            // The last argument picks the border style: 0 for the header, 1 for a group heading, 2
            // for a food row and 3 for the closing row.
            Make買い物リスト_ChangeBorders(rSheet, nRow, 0);
            // Unlike the menu loop, this loop starts at grid row 0.
            for (i = 0; i < nShoppingMemo.flxItem.Rows.Count; i++)
            {
                if (nShoppingMemo.flxItem.Rows[i]["FoodNumber"] != null)
                {
                    // An empty FoodNumber marks a group heading row. Its FoodName is kept, but
                    // nothing is written until a selected food follows it.
                    if ((nShoppingMemo.flxItem.Rows[i]["FoodNumber"]).ToString() == "")
                    {
                        strFoodGroupName = nShoppingMemo.flxItem.Rows[i]["FoodName"].ToString();
                        blnTitle = true;
                    }
                    // Only rows whose Select cell holds "●" reach the sheet. Rows with a null
                    // Select cell or any other value are skipped.
                    if (nShoppingMemo.flxItem.Rows[i]["Select"] != null)
                    {
                        if (nShoppingMemo.flxItem.Rows[i]["Select"].ToString() == "●")
                        {
                            // The pending heading is written only once a group has at least one
                            // selected food, so groups with no selection leave no heading on the
                            // sheet.
                            if (blnTitle == true)
                            {
                                nRow++;
                                cRange2 = rSheet.get_Range(
                                    NutritionService.Classes.DBService.setExcel(nRow, 1) + ":" +
                                    NutritionService.Classes.DBService.setExcel(nRow, 256));
                                rRange = rSheet.get_Range(
                                    NutritionService.Classes.DBService.setExcel(nRow + 1, 1) + ":" +
                                    NutritionService.Classes.DBService.setExcel(nRow + 1, 256));
                                rRange.@Insert(//セルの挿入
                                    Microsoft.Office.Interop.Excel.XlInsertShiftDirection.xlShiftDown, Type.Missing);

                                cRange2.Copy(Type.Missing); //　コピー

                                ////　貼り付け
                                rRange = rSheet.get_Range(
                                    NutritionService.Classes.DBService.setExcel(nRow + 1, 1) + ":" +
                                    NutritionService.Classes.DBService.setExcel(nRow + 1, 256));
                                rRange.PasteSpecial(
                                    Microsoft.Office.Interop.Excel.XlPasteType.xlPasteAll,
                                    Microsoft.Office.Interop.Excel.XlPasteSpecialOperation.xlPasteSpecialOperationNone, false, false);
                                // The group name is wrapped in 《》 to set it apart from food names
                                // in the same column.
                                rSheet.Cells[nRow, 2] = "《" + strFoodGroupName + "》";
                                Make買い物リスト_ChangeBorders(rSheet, nRow, 1);
                                // Clearing the flag keeps later selected foods of the same group
                                // from repeating the heading. The next empty-FoodNumber row sets
                                // it again.
                                blnTitle = false;
                            }

                            // Each selected food takes the next row and makes a new spare row
                            // under it, so rows stay contiguous regardless of how many grid rows
                            // are skipped.
                            nRow++;
                            cRange2 = rSheet.get_Range(
                                NutritionService.Classes.DBService.setExcel(nRow, 1) + ":" +
                                NutritionService.Classes.DBService.setExcel(nRow, 256));
                            rRange = rSheet.get_Range(
                                NutritionService.Classes.DBService.setExcel(nRow + 1, 1) + ":" +
                                NutritionService.Classes.DBService.setExcel(nRow + 1, 256));
                            rRange.@Insert(//セルの挿入
                                Microsoft.Office.Interop.Excel.XlInsertShiftDirection.xlShiftDown, Type.Missing);

                            cRange2.Copy(Type.Missing); //　コピー

                            rRange = rSheet.get_Range(
                                NutritionService.Classes.DBService.setExcel(nRow + 1, 1) + ":" +
                                NutritionService.Classes.DBService.setExcel(nRow + 1, 256));
                            rRange.PasteSpecial(
                                Microsoft.Office.Interop.Excel.XlPasteType.xlPasteAll,
                                Microsoft.Office.Interop.Excel.XlPasteSpecialOperation.xlPasteSpecialOperationNone, false, false);
                            // Column 4 gets the QuantityConsumedSum value as stored in the grid,
                            // and column 5 gets a fixed "g" unit.
                            rSheet.Cells[nRow, 2] = nShoppingMemo.flxItem.Rows[i]["FoodName"];
                            rSheet.Cells[nRow, 4] = nShoppingMemo.flxItem.Rows[i]["QuantityConsumedSum"];
                            rSheet.Cells[nRow, 5] = "g";
                            Make買い物リスト_ChangeBorders(rSheet, nRow, 2);
                        }
                    }
                }
            }
            #endregion
            // Steps onto the spare row left by the last insert and gives it the closing border
            // style. If no food was selected, this is the row right under the header.
            nRow++;
            Make買い物リスト_ChangeBorders(rSheet, nRow, 3);
            // Selecting A1 leaves the active cell at the top-left corner of the sheet.
            Microsoft.Office.Interop.Excel.Range xCell = rSheet.get_Range(
                NutritionService.Classes.DBService.setExcel(1, 1) + ":" +
                NutritionService.Classes.DBService.setExcel(1, 1), Type.Missing);
            xCell.Select();
            // Excel objects are COM objects, so the last range and the corner cell are released
            // explicitly here.
            System.Runtime.InteropServices.Marshal.ReleaseComObject(xCell);
            //開放ExcelオブジェクトはCOMオブジェクトですGCで開放されないので明示的に開放する必要がある。
            System.Runtime.InteropServices.Marshal.ReleaseComObject(rRange);
            return true;
        }
        #endregion Make買い物リスト

        #region Make栄養報告書印刷

        /// <summary>
        /// 栄養報告書印刷
        /// </summary>
        /// <param name="SheetIdx"></param>
        /// <param name="rSheet"></param>
        /// <param name="ReportDataInit"></param>
        /// <param name="MenuNum"></param>
        /// <param name="rStartDate"></param>
        /// <param name="rEndDate"></param>
        private void Make栄養報告書印刷(int SheetIdx,
            Microsoft.Office.Interop.Excel.Worksheet rSheet, List<FoodKbnReportData> ReportDataInit, int MenuNum, DateTime rStartDate, DateTime rEndDate)
        {
            // Fixed buffers cap the report at 1000 food groups, and a longer list throws on
            // indexing. Only the top-left part matching each target range's size is written to the
            // sheet.
            string[,] strDATA = new string[1000, 75];
            double[,] dblDATA = new double[1000, 75];

            //栄養素の合計
            double[] dblTotal = new double[74];
            // After the loop, j holds the column count of the last row written. Every row of one
            // sheet has the same width, so j also serves as the column count for the total and the
            // Excel ranges: 57 on sheet 1 and 59 on sheet 2.
            int j = 0;

            // Average intake for the current group, used only on sheet 1.
            double dblUnitAmount = 0;

            Microsoft.Office.Interop.Excel.Range xRange;

            // Cells B4 and C4 (row 4, columns 2 and 3) both receive the same date from
            // oneDayMenuData.MenuDate, formatted as yyyy/MM/dd text.
            xRange = rSheet.get_Range(
                DBService.setExcel(4, 2) +
                ":" +
                DBService.setExcel(4, 2), Type.Missing);
            xRange.Value2 = oneDayMenuData.MenuDate.ToString("yyyy/MM/dd");

            xRange = rSheet.get_Range(
                DBService.setExcel(4, 3) +
                ":" +
                DBService.setExcel(4, 3), Type.Missing);
            xRange.Value2 = oneDayMenuData.MenuDate.ToString("yyyy/MM/dd");


            // Counts the groups written so far. After the loop it is the number of data rows, and
            // it places the total row and the print area.
            int i = 0;
            //栄養素にデータを入れていく
            foreach (FoodKbnReportData data in ReportDataInit)
            {
                j = 0;
                // Only columns 0 and 1 of strDATA are filled, with the group ID and name. They
                // land in sheet columns 2 and 3.
                strDATA[i, j] = data.FoodGroupID.ToString();
                strDATA[i, j + 1] = data.FoodGroupName;

                // Sheet 1 gets per-100 values and sheet 2 gets raw amounts. Any SheetIdx other
                // than 1 takes the raw layout, but only 2 adds the total row.
                if (SheetIdx == 1)  //単位当たりの栄養価
                {
                    // Worked example: QuantityConsumed 600 and MenuNum 3 give 200. MenuNum must be
                    // nonzero: double division by 0 yields Infinity or NaN instead of throwing,
                    // and neither equals 0.0, so those values pass the guard below.
                    dblUnitAmount = (double)data.QuantityConsumed / MenuNum; //平均喫食量

                    // Each value is nutrient / average * 100. With Calorie 300 and an average of
                    // 200 this gives 150. A zero average gives 0 instead of an infinite result.
                    // The order of these lines sets the sheet column order.
                    dblDATA[i, j++] = dblUnitAmount == 0.0 ? 0.0 : (data.Calorie / dblUnitAmount) * 100.0; //エネルギー
                    dblDATA[i, j++] = dblUnitAmount == 0.0 ? 0.0 : (data.CalorieKJ / dblUnitAmount) * 100.0; //エネルギー(kJ)
                    dblDATA[i, j++] = dblUnitAmount == 0.0 ? 0.0 : (data.Moisture / dblUnitAmount) * 100.0; //水分
                    dblDATA[i, j++] = dblUnitAmount == 0.0 ? 0.0 : (data.Protein / dblUnitAmount) * 100.0; //たんぱく質
                    dblDATA[i, j++] = dblUnitAmount == 0.0 ? 0.0 : (data.AminoAcidProtein / dblUnitAmount) * 100.0; //アミノ酸たんぱく質

                    dblDATA[i, j++] = dblUnitAmount == 0.0 ? 0.0 : (data.Fat / dblUnitAmount) * 100.0; //脂質
                    dblDATA[i, j++] = dblUnitAmount == 0.0 ? 0.0 : (data.Triacylglycerol / dblUnitAmount) * 100.0; //トリアシルグリセロール
                    dblDATA[i, j++] = dblUnitAmount == 0.0 ? 0.0 : (data.FattyAcidSaturation / dblUnitAmount) * 100.0; //脂肪酸（飽和）
                    dblDATA[i, j++] = dblUnitAmount == 0.0 ? 0.0 : (data.FattyAcidMonobalency / dblUnitAmount) * 100.0; //脂肪酸（一価不飽和）
                    dblDATA[i, j++] = dblUnitAmount == 0.0 ? 0.0 : (data.FattyAcidPolyvalence / dblUnitAmount) * 100.0; //脂肪酸（多価不飽和）

                    dblDATA[i, j++] = dblUnitAmount == 0.0 ? 0.0 : (data.Cholestrol / dblUnitAmount) * 100.0; //コレステロール
                    dblDATA[i, j++] = dblUnitAmount == 0.0 ? 0.0 : (data.CarboHydrate / dblUnitAmount) * 100.0; //炭水化物
                    dblDATA[i, j++] = dblUnitAmount == 0.0 ? 0.0 : (data.Choavlm / dblUnitAmount) * 100.0; //利用可能炭水化物
                    dblDATA[i, j++] = dblUnitAmount == 0.0 ? 0.0 : (data.Sugariness / dblUnitAmount) * 100.0; //糖質
                    dblDATA[i, j++] = dblUnitAmount == 0.0 ? 0.0 : (data.HighDietaryFiberWaterSolubility / dblUnitAmount) * 100.0; //食物繊維水溶性（高分子量）
                    dblDATA[i, j++] = dblUnitAmount == 0.0 ? 0.0 : (data.LowDietaryFiberWaterSolubility / dblUnitAmount) * 100.0; //食物繊維水溶性（低分子量）
                    dblDATA[i, j++] = dblUnitAmount == 0.0 ? 0.0 : (data.DietaryFiberInsolubility / dblUnitAmount) * 100.0; //食物繊維不溶性
                    dblDATA[i, j++] = dblUnitAmount == 0.0 ? 0.0 : (data.DietaryFiberGross / dblUnitAmount) * 100.0; //食物繊維総量
                    dblDATA[i, j++] = dblUnitAmount == 0.0 ? 0.0 : (data.Ash / dblUnitAmount) * 100.0; //灰分

                    dblDATA[i, j++] = dblUnitAmount == 0.0 ? 0.0 : (data.Sodium / dblUnitAmount) * 100.0; //ナトリウム
                    dblDATA[i, j++] = dblUnitAmount == 0.0 ? 0.0 : (data.Potassium / dblUnitAmount) * 100.0; //カリウム
                    dblDATA[i, j++] = dblUnitAmount == 0.0 ? 0.0 : (data.Calcium / dblUnitAmount) * 100.0; //カルシウム
                    dblDATA[i, j++] = dblUnitAmount == 0.0 ? 0.0 : (data.Magnesium / dblUnitAmount) * 100.0; //マグネシウム
                    dblDATA[i, j++] = dblUnitAmount == 0.0 ? 0.0 : (data.Phosphorus / dblUnitAmount) * 100.0; //リン
                    dblDATA[i, j++] = dblUnitAmount == 0.0 ? 0.0 : (data.Iron / dblUnitAmount) * 100.0; //鉄
                    dblDATA[i, j++] = dblUnitAmount == 0.0 ? 0.0 : (data.Zinc / dblUnitAmount) * 100.0; //亜鉛
                    dblDATA[i, j++] = dblUnitAmount == 0.0 ? 0.0 : (data.Copper / dblUnitAmount) * 100.0; //銅
                    dblDATA[i, j++] = dblUnitAmount == 0.0 ? 0.0 : (data.Manganese / dblUnitAmount) * 100.0; //マンガン
                    dblDATA[i, j++] = dblUnitAmount == 0.0 ? 0.0 : (data.Iodine / dblUnitAmount) * 100.0; //ヨウ素
                    dblDATA[i, j++] = dblUnitAmount == 0.0 ? 0.0 : (data.Selenium / dblUnitAmount) * 100.0; //セレン
                    dblDATA[i, j++] = dblUnitAmount == 0.0 ? 0.0 : (data.Chromium / dblUnitAmount) * 100.0; //クロム
                    dblDATA[i, j++] = dblUnitAmount == 0.0 ? 0.0 : (data.Moriputen / dblUnitAmount) * 100.0; //モリブデン

                    dblDATA[i, j++] = dblUnitAmount == 0.0 ? 0.0 : (data.CarotinAlpha / dblUnitAmount) * 100.0; //Αカロテン
                    dblDATA[i, j++] = dblUnitAmount == 0.0 ? 0.0 : (data.CarotinBeta / dblUnitAmount) * 100.0; //Βカロテン
                    dblDATA[i, j++] = dblUnitAmount == 0.0 ? 0.0 : (data.Criptokisantin / dblUnitAmount) * 100.0; //クリプトキサンチン
                    dblDATA[i, j++] = dblUnitAmount == 0.0 ? 0.0 : (data.BetaCarotinEquivalence / dblUnitAmount) * 100.0; //有効Βカロテン
                    dblDATA[i, j++] = dblUnitAmount == 0.0 ? 0.0 : (data.Retinol / dblUnitAmount) * 100.0; //レチノール
                    dblDATA[i, j++] = dblUnitAmount == 0.0 ? 0.0 : (data.Carotin / dblUnitAmount) * 100.0; //カロテン
                    dblDATA[i, j++] = dblUnitAmount == 0.0 ? 0.0 : (data.RetinolEquivalance / dblUnitAmount) * 100.0; //レチノール当量
                    dblDATA[i, j++] = dblUnitAmount == 0.0 ? 0.0 : (data.VitaminD / dblUnitAmount) * 100.0; //ビタミンD
                    dblDATA[i, j++] = dblUnitAmount == 0.0 ? 0.0 : (data.TocopherolAlpha / dblUnitAmount) * 100.0; //αトコフェロール
                    dblDATA[i, j++] = dblUnitAmount == 0.0 ? 0.0 : (data.TocopherolBeta / dblUnitAmount) * 100.0; //βトコフェロール

                    dblDATA[i, j++] = dblUnitAmount == 0.0 ? 0.0 : (data.TocopherolGamma / dblUnitAmount) * 100.0; //γトコフェロール
                    dblDATA[i, j++] = dblUnitAmount == 0.0 ? 0.0 : (data.TocopherolDelta / dblUnitAmount) * 100.0; //δトコフェロール
                    dblDATA[i, j++] = dblUnitAmount == 0.0 ? 0.0 : (data.VitaminE / dblUnitAmount) * 100.0; //ビタミンE
                    dblDATA[i, j++] = dblUnitAmount == 0.0 ? 0.0 : (data.VitaminK / dblUnitAmount) * 100.0; //ビタミンK
                    dblDATA[i, j++] = dblUnitAmount == 0.0 ? 0.0 : (data.VitaminB1 / dblUnitAmount) * 100.0; //ビタミンB1
                    dblDATA[i, j++] = dblUnitAmount == 0.0 ? 0.0 : (data.VitaminB2 / dblUnitAmount) * 100.0; //ビタミンB2
                    dblDATA[i, j++] = dblUnitAmount == 0.0 ? 0.0 : (data.Niacin / dblUnitAmount) * 100.0; //ナイアシン
                    dblDATA[i, j++] = dblUnitAmount == 0.0 ? 0.0 : (data.NiacinEquivalent / dblUnitAmount) * 100.0; //ナイアシン当量
                    dblDATA[i, j++] = dblUnitAmount == 0.0 ? 0.0 : (data.VitaminB6 / dblUnitAmount) * 100.0; //ビタミンB6
                    dblDATA[i, j++] = dblUnitAmount == 0.0 ? 0.0 : (data.VitaminB12 / dblUnitAmount) * 100.0; //ビタミンB12
                    dblDATA[i, j++] = dblUnitAmount == 0.0 ? 0.0 : (data.FolicAcid / dblUnitAmount) * 100.0; //葉酸
                    dblDATA[i, j++] = dblUnitAmount == 0.0 ? 0.0 : (data.PantothenicAcid / dblUnitAmount) * 100.0; //パントテン酸
                    dblDATA[i, j++] = dblUnitAmount == 0.0 ? 0.0 : (data.Piochin / dblUnitAmount) * 100.0; //ビオチン
                    dblDATA[i, j++] = dblUnitAmount == 0.0 ? 0.0 : (data.VitaminC / dblUnitAmount) * 100.0; //ビタミンC
                    dblDATA[i, j++] = dblUnitAmount == 0.0 ? 0.0 : (data.SaltSuitableQuantity / dblUnitAmount) * 100.0; //食塩相当量
                }
                else
                {
                    // The raw layout puts two weight columns in front of the nutrients: total
                    // weight, then total divided by MenuNum. That is why sheet 2 is two columns
                    // wider than sheet 1.
                    dblDATA[i, j++] = (double)data.QuantityConsumed; //食品の重量
                    dblDATA[i, j++] = (double)data.QuantityConsumed / MenuNum; //平均喫食量
                    dblDATA[i, j++] = data.Calorie; //エネルギー
                    dblDATA[i, j++] = data.CalorieKJ; //エネルギー(kJ)
                    dblDATA[i, j++] = data.Moisture; //水分
                    dblDATA[i, j++] = data.Protein; //たんぱく質
                    dblDATA[i, j++] = data.AminoAcidProtein; //アミノ酸たんぱく質

                    dblDATA[i, j++] = data.Fat; //脂質
                    dblDATA[i, j++] = data.Triacylglycerol; //トリアシルグリセロール
                    dblDATA[i, j++] = data.FattyAcidSaturation; //脂肪酸（飽和）
                    dblDATA[i, j++] = data.FattyAcidMonobalency; //脂肪酸（一価不飽和）
                    dblDATA[i, j++] = data.FattyAcidPolyvalence; //脂肪酸（多価不飽和）

                    // The column order here must match the per-100 branch above, shifted two to
                    // the right.
                    dblDATA[i, j++] = data.Cholestrol;
                    dblDATA[i, j++] = data.CarboHydrate; //炭水化物
                    dblDATA[i, j++] = data.Choavlm; //利用可能炭水化物
                    dblDATA[i, j++] = data.Sugariness; //糖質
                    dblDATA[i, j++] = data.HighDietaryFiberWaterSolubility; //食物繊維水溶性（高分子量）
                    dblDATA[i, j++] = data.LowDietaryFiberWaterSolubility; //食物繊維水溶性（低分子量）
                    dblDATA[i, j++] = data.DietaryFiberInsolubility; //食物繊維不溶性
                    dblDATA[i, j++] = data.DietaryFiberGross; //食物繊維総量
                    dblDATA[i, j++] = data.Ash; //灰分

                    dblDATA[i, j++] = data.Sodium; //ナトリウム
                    dblDATA[i, j++] = data.Potassium; //カリウム
                    dblDATA[i, j++] = data.Calcium; //カルシウム
                    dblDATA[i, j++] = data.Magnesium; //マグネシウム
                    dblDATA[i, j++] = data.Phosphorus; //リン
                    dblDATA[i, j++] = data.Iron; //鉄
                    dblDATA[i, j++] = data.Zinc; //亜鉛
                    dblDATA[i, j++] = data.Copper; //銅
                    dblDATA[i, j++] = data.Manganese; //マンガン
                    dblDATA[i, j++] = data.Iodine; //ヨウ素
                    dblDATA[i, j++] = data.Selenium; //セレン
                    dblDATA[i, j++] = data.Chromium; //クロム
                    dblDATA[i, j++] = data.Moriputen; //モリブデン

                    dblDATA[i, j++] = data.CarotinAlpha; //Αカロテン
                    dblDATA[i, j++] = data.CarotinBeta; //Βカロテン
                    dblDATA[i, j++] = data.Criptokisantin; //クリプトキサンチン
                    dblDATA[i, j++] = data.BetaCarotinEquivalence; //有効Βカロテン
                    dblDATA[i, j++] = data.Retinol; //レチノール
                    dblDATA[i, j++] = data.Carotin; //カロテン
                    dblDATA[i, j++] = data.RetinolEquivalance; //レチノール当量
                    dblDATA[i, j++] = data.VitaminD; //ビタミンD
                    dblDATA[i, j++] = data.TocopherolAlpha; //αトコフェロール
                    dblDATA[i, j++] = data.TocopherolBeta; //βトコフェロール

                    dblDATA[i, j++] = data.TocopherolGamma; //γトコフェロール
                    dblDATA[i, j++] = data.TocopherolDelta; //δトコフェロール
                    dblDATA[i, j++] = data.VitaminE; //ビタミンE
                    dblDATA[i, j++] = data.VitaminK; //ビタミンK
                    dblDATA[i, j++] = data.VitaminB1; //ビタミンB1
                    dblDATA[i, j++] = data.VitaminB2; //ビタミンB2
                    dblDATA[i, j++] = data.Niacin; //ナイアシン
                    dblDATA[i, j++] = data.NiacinEquivalent; //ナイアシン当量
                    dblDATA[i, j++] = data.VitaminB6; //ビタミンB6
                    dblDATA[i, j++] = data.VitaminB12; //ビタミンB12
                    dblDATA[i, j++] = data.FolicAcid; //葉酸
                    dblDATA[i, j++] = data.PantothenicAcid; //パントテン酸
                    dblDATA[i, j++] = data.Piochin; //ビオチン
                    dblDATA[i, j++] = data.VitaminC; //ビタミンC
                    dblDATA[i, j++] = data.SaltSuitableQuantity; //食塩相当量
                }
                // Advanced only after a full row is stored, so it equals the number of processed
                // groups.
                i++;
            }

            //栄養素合計を取っていく
            for (int a = 0; a < i; a++)
            {
                // Sums every filled column of every stored row, using the width j left by the last
                // row. With an empty list, i and j both stay 0 and the totals stay 0.
                for (int b = 0; b <= j - 1; b++)
                {
                    dblTotal[b] += dblDATA[a, b];
                }
            }

            //値を取っていく
            xRange = rSheet.get_Range(
                DBService.setExcel(2, 4) +
                ":" +
                DBService.setExcel(2, 4), Type.Missing);
            // The period start goes to D2 and the end to H2 as DateTime values, not formatted
            // text.
            xRange.Value2 = rStartDate;
            xRange = rSheet.get_Range(
                DBService.setExcel(2, 8) +
                ":" +
                DBService.setExcel(2, 8), Type.Missing);
            xRange.Value2 = rEndDate;

            // Data starts on sheet row 8, so row 7 is the column header row. Three groups fill
            // rows 8 to 10 in columns B and C.
            xRange = rSheet.get_Range(
                DBService.setExcel(8, 2) +
                ":" +
                DBService.setExcel((8 - 1) + i, 3), Type.Missing);
            // Assigning the whole 1000 by 75 buffer writes only its first i rows and 2 columns,
            // the size of the target range.
            xRange.Value2 = strDATA;
            xRange = rSheet.get_Range(
                DBService.setExcel(8, 4) +
                ":" +
                DBService.setExcel((8 - 1) + i, j + 3), Type.Missing);
            // Numbers span from column 4 to j + 3: D to BH on sheet 1 (j = 57) and D to BJ on
            // sheet 2 (j = 59).
            xRange.Value2 = dblDATA;

            // Only sheet 2 gets a grand total row; sheet 1's totals are computed but never
            // written.
            if (SheetIdx == 2)
            {
                // Incrementing i puts the total one row below the last data row. With three
                // groups, the data ends on row 10 and the total sits on row 11. Every later use of
                // i then includes the total row.
                i++;
                xRange = rSheet.get_Range(
                    DBService.setExcel((8 - 1) + i, 2) + ":" +
                    DBService.setExcel((8 - 1) + i, 3), Type.Missing);
                // Columns B and C of the total row are merged so the label fills the space used by
                // the group ID and name.
                xRange.Merge(false);
                xRange.Value2 = "総合計";
                xRange = rSheet.get_Range(
                    DBService.setExcel((8 - 1) + i, 4) +
                    ":" +
                    DBService.setExcel((8 - 1) + i, j + 3), Type.Missing);
                // The total array has 74 slots, but only the first j of them fit the range, so the
                // totals line up with the data columns above.
                xRange.Value2 = dblTotal;
            }

            // Runs from header row 7 through the last written row, which is the total row on sheet
            // 2, with the width passed as j + 4.
            for (int a = 7; a < i + 8; a++)
            {
                //罫線を付ける
                Make食品単位印刷_ChangeBorders(rSheet, (j + 4), a, i);
            }

            // Print area width follows j + 3. Sheet 1 gives 57 + 3 = 60 = BH, and sheet 2 gives 59
            // + 3 = 62 = BJ. Adding or removing a nutrient column means changing these letters
            // too.
            int maxLine = 7 + i;
            // The print area runs from A1 to row 7 + i: the last data row on sheet 1, and the
            // total row on sheet 2 because i was raised there.
            if (SheetIdx == 1)
            {
                rSheet.PageSetup.PrintArea = "$A$1:$BH$" + maxLine.ToString().Trim();
            }
            else
            {
                rSheet.PageSetup.PrintArea = "$A$1:$BJ$" + maxLine.ToString().Trim();
            }
        }

        #endregion
    }

}
