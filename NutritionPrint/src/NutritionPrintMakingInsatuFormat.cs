/*
 * Fills an Excel print sheet with the recipe and materials of one menu, reading from a table of
 * material rows. The method picks the template sheet named after the first time zone and hides
 * every other sheet. It turns the table rows into an ordered list of FoodNameWeight entries: a
 * dish marker, optional group headers, materials and optional standard-unit lines. It then places
 * a picture and copies the 53-row material block once per extra dish. Each entry is written at a
 * row computed from its dish number and its position in the dish. Unused rows are then deleted
 * from the bottom up, and the COM objects it holds are released.
 */
using System;
using System.IO;
using System.Data;
using System.Windows.Forms;
using NutritionService.Classes;
using NutritionService.UI;
using NutritionService.BObject;
using NutritionService.BLogic;

using System.Data.OleDb;
using Excel = Microsoft.Office.Interop.Excel;
using System.Runtime.InteropServices;
using System.Collections;

using FarPoint.Excel;

using Excel2 = C1.C1Excel;

namespace NutritionPrint
{
    public partial class NutritionPrint : UserControl
    {
        //--------------------------------------------------------------------------------
        // 料理印刷
        //--------------------------------------------------------------------------------
        private void MakeRecipeMaterialInsatu(Excel.Workbook rBook, int oneItemMenuMasterId, ref OneItemMenuMaster oneItemMenuMaster, ref DataTable dataTable)
        {
            int rowMin;
            int i, j, k;
            int mCnt;
            DataRow dataRow;
            //
            string wStr;
            int max_Row = 0;
            int wPicRow = 0;
            int wCount;
            int[] aryMei = new int[6];
            //
            string stWstr;
            //
            string sCol;
            int wIndex;
            Excel.Range objRange = null;
            Excel.Range wRange = null;
            Excel.Range wRange2 = null;
            Excel.Range wRange3 = null;
            Excel.Range wRange4 = null;
            Excel.Range wRange5 = null;
            Excel.Range wRange6 = null;
            int[] wFlg = new int[5];
            //
            string stTime;
            int[] wHuka = new int[5];
            string[] wMaK = new string[5];
            int[] wHigh = new int[5];
            string[,] wKzai = new string[5, 6];

            //
            string[] wStr3 = new string[] { "", NMService.isTimeZone[0].TimeName, NMService.isTimeZone[1].TimeName, NMService.isTimeZone[2].TimeName,
                                                NMService.isTimeZone[3].TimeName};
            
            // 食数
            double wHuka_Vol = 1;
            // Fraction of one serving: with NoOfPersons 4 it becomes 0.25, and for 0 or 1 it stays
            // 1.
            if (oneItemMenuMaster.NoOfPersons > 1)
            {
                wHuka_Vol = 1.0 / oneItemMenuMaster.NoOfPersons;
            }

            stTime = NMService.isTimeZone[0].TimeName;
            // The template is found by the first time zone's name, so the workbook must contain a
            // sheet with that name.
            wIndex = getSheetIndex(stTime, rBook.Sheets);

            Excel.Worksheet wSheet = (Excel.Worksheet)rBook.Sheets[wIndex];

            Excel.PageSetup pageSetup = wSheet.PageSetup;

            pageSetup.RightHeader = "献立日:" + oneItemMenuMaster.ItemCreationDate.ToString("yyyy/MM/dd");
            wSheet.PageSetup.LeftHeader = oneItemMenuMaster.Name;

            // Every sheet except the template becomes very hidden, which the Excel user interface
            // cannot unhide; only the template is renamed, using the menu name.
            foreach (Excel.Worksheet worksheet in rBook.Sheets)
            {
                if (worksheet.Index != wIndex)
                {
                    worksheet.Visible = Excel.XlSheetVisibility.xlSheetVeryHidden;
                }
                else
                {
                    worksheet.Name = getSheetName(oneItemMenuMaster.Name, rBook);
                }
            }

            objRange = wSheet.Cells;

            // データ設定
            rowMin = 3;
            // Counts the header rows the picture occupies; it stays 0 unless an image is placed.
            wPicRow = 0;
            // wHuka_Order counts the ★ markers seen so far and serves as the current dish ID;
            // wShitei is the running position inside that dish.
            int wHuka_Order = 0;

            int wShitei = 0;

            ArrayList rtnFoodArray = new ArrayList();
            ArrayList sBangou = new ArrayList();

            // The loop stops before the last table row. Rows with a blank column 3 are skipped,
            // and rows before the first ★ are ignored because wHuka_Order is still 0.
            for (i = 0; i < dataTable.Rows.Count - 1; i++)
            {
                dataRow = dataTable.Rows[i];
                wStr = (string)dataRow[3];

                if (wStr.Trim() != "")
                {
                    // A ★ opens a new dish: the ID increases and the position restarts at 0, so
                    // the marker row itself is stored with Order 0.
                    if (wStr.Trim() == "★")
                    {
                        wHuka_Order = wHuka_Order + 1;
                        wShitei = 0;
                    }

                    if (wHuka_Order > 0)
                    {
                        FoodNameWeight recipe;

                        recipe.ID = wHuka_Order;
                        // Recipe text and pretreatment are looked up by the ID in column 1 for
                        // this control's group code.
                        recipe.ItemName = OneItemMenuMasterManager.GetRecipe(this.GroupCode, (int)dataRow[1]);
                        recipe.Pretreatment = OneItemMenuMasterManager.GetPretreatment(this.GroupCode, (int)dataRow[1]);

                        recipe.Order = wShitei;
                        recipe.FoodNumber = (string)dataRow[3];
                        recipe.MaterialName = (string)dataRow[4];
                        recipe.StandardUnit = "";

                        wStr = (string)dataRow[5];
                        double tryInt;
                        // Weight text that is not a number becomes 0 instead of throwing.
                        if (double.TryParse(wStr, out tryInt))
                        {
                            recipe.Weight = double.Parse(wStr);
                        }
                        else
                        {
                            recipe.Weight = 0;
                        }
                        // A group name in column 9 adds a header entry ahead of the material, and
                        // the material takes the next position. For example, at position 2 the
                        // header gets Order 2 and the material gets Order 3.
                        if ((string)dataRow[9] != "")
                        {
                            FoodNameWeight GrpRecipe = default(FoodNameWeight);

                            GrpRecipe.ID = wHuka_Order;
                            GrpRecipe.ItemName = "";

                            GrpRecipe.Order = wShitei;
                            GrpRecipe.FoodNumber = "";
                            GrpRecipe.MaterialName = "";
                            GrpRecipe.Weight = 0;
                            GrpRecipe.GroupName = (string)dataRow[9];
                            GrpRecipe.Parentheses = "";
                            rtnFoodArray.Add(GrpRecipe);
                            wShitei = wShitei + 1;
                            recipe.Order = wShitei;
                        }
                        recipe.GroupName = "";

                        // Closing and opening bracket characters from the table are swapped for
                        // the printed corner shapes; any other text is copied unchanged.
                        if ((string)dataRow[8] == "┛")
                        {
                            recipe.Parentheses = "┗";
                        }
                        else if ((string)dataRow[8] == "┓")
                        {
                            recipe.Parentheses = "┏"; ;
                        }
                        else
                        {
                            recipe.Parentheses = (string)dataRow[8];
                        }
                        rtnFoodArray.Add(recipe);
                        wShitei = wShitei + 1;

                        // When standard units are shown, a unit that is found becomes its own
                        // entry right after the material. That entry carries on the vertical bar
                        // when the material opens or continues a bracket.
                        if (NMService.isSunitDsp)
                        {
                            FoodStandardUnit foodStandardUnit = FoodStandardUnitManager.GetItem(recipe.FoodNumber, recipe.Weight);

                            if (foodStandardUnit is object)
                            {
                                FoodNameWeight wSUnit = default(FoodNameWeight);

                                wSUnit.ID = wHuka_Order;
                                wSUnit.ItemName = "";

                                wSUnit.Order = wShitei;
                                wSUnit.FoodNumber = "";
                                wSUnit.MaterialName = "";
                                wSUnit.Weight = 0;
                                wSUnit.GroupName = "";
                                wSUnit.Parentheses = "";

                                if (recipe.Parentheses == "┏" || recipe.Parentheses == "┃")
                                {
                                    wSUnit.Parentheses = "┃";
                                }
                                else
                                {
                                    wSUnit.Parentheses = "";
                                }

                                wSUnit.StandardUnit = foodStandardUnit.PerUnit + " " + foodStandardUnit.DisplayUnit;
                                rtnFoodArray.Add(wSUnit);
                                wShitei = wShitei + 1;
                            }
                        }
                    }
                }
            }

            // 画像の表示
            string wImageFileName = oneItemMenuMaster.ImageFileName.ToString();
            // A path with ":\" after its first character, such as a drive-letter path, is used as
            // it is. Anything else, including a bare file name, is joined to the image root.
            if (wImageFileName.IndexOf(":\\") <= 0)
            {
                wImageFileName = PathService.ImageRoot() + wImageFileName;
            }
            FileInfo obhInfo = new FileInfo(wImageFileName);
            if (obhInfo.Exists == true)
            {
                Excel.Pictures wPic = (Excel.Pictures)wSheet.Pictures(System.Type.Missing);
                Excel.Picture wPic2 = wPic.Insert(wImageFileName, System.Type.Missing);
                wPic2.Select(System.Type.Missing);
                wRange3 = (Excel.Range)wSheet.Cells[3, 2];
                wPic2.Top = (double)wRange3.Top;
                wPic2.Left = (double)wRange3.Left;
                wRange4 = (Excel.Range)wSheet.Cells[14, 8];
                // The picture fills the area from cell (3,2) to the top-left corner of cell
                // (14,8), but its height is capped at 200 points.
                wPic2.Height = (double)wRange4.Top - (double)wRange3.Top;
                wPic2.Width = (double)wRange4.Left - (double)wRange3.Left;
                if (wPic2.Height > 200)
                {
                    wPic2.Height = 200;
                }
                if (wPic2 is object) Marshal.ReleaseComObject(wPic2);
                if (wPic != null) Marshal.ReleaseComObject(wPic);
                // A placed picture reserves at least 11 header rows (rows 3 to 13), which the
                // header trimming below relies on.
                if (wPicRow < 11)
                {
                    wPicRow = 11;
                }
            }

            // Row 52 is the heading row of the first dish block and shows the number of persons.
            objRange[52, 3] = "材料　　（" + Convert.ToString(oneItemMenuMaster.NoOfPersons) + "人分）";
            // 材料明細ブロックのコピー
            for (i = 1; i < wHuka_Order; i++)
            {
                wRange3 = (Excel.Range)wSheet.Cells[51, 1];
                wRange4 = (Excel.Range)wSheet.Cells[103, 256];
                wRange3 = (Excel.Range)wSheet.get_Range(DBService.setExcel(51, 1) + ":" + DBService.setExcel(103, 256), System.Type.Missing); //選択データを取得
                wRange3.Copy(System.Type.Missing);

                j = ((i - 1) * 53) + 104;
                k = (i * 53) + 103;

                wRange3 = (Excel.Range)wSheet.Cells[j, 1];
                wRange4 = (Excel.Range)wSheet.Cells[k, 256];

                // 貼付け
                wRange3 = (Excel.Range)wSheet.get_Range(DBService.setExcel(j, 1) + ":" + DBService.setExcel(j, 256));
                wRange3.PasteSpecial(Excel.XlPasteType.xlPasteAll, Excel.XlPasteSpecialOperation.xlPasteSpecialOperationNone, false, false);

                max_Row = j;
            }

            //明細の貼付け
            foreach (FoodNameWeight recipe in rtnFoodArray)
            {
                if (recipe.FoodNumber.Trim() == "★")
                {
                    // The dish marker goes on its block's first row, ID*53 - 2 (51 for dish 1, 104
                    // for dish 2). Its name is also listed in column 10 from row 3 down, one row
                    // per dish, and the recipe text goes one row below the marker in column 9.
                    max_Row = (recipe.ID * 53) - 2;
                    objRange[max_Row, 2] = recipe.MaterialName;
                    objRange[2 + recipe.ID, 10] = recipe.MaterialName;
                    objRange[max_Row + 1, 9] = recipe.ItemName;
                }
                else
                {
                    // Group headers print their name in column 2 and clear column 6 on that row.
                    if (recipe.GroupName != "")
                    {
                        max_Row = (recipe.ID * 53) + recipe.Order - 1;
                        objRange[max_Row, 2] = recipe.GroupName;
                        objRange[max_Row, 6] = "";
                    }
                    else
                    {
                        // A bracketed entry prints its bracket in column 2. For a standard-unit
                        // entry, the blank name and zero weight are written first and column 5 is
                        // then overwritten with the unit text.
                        if (recipe.Parentheses != "")
                        {
                            max_Row = (recipe.ID * 53) + recipe.Order - 1;
                            objRange[max_Row, 2] = recipe.Parentheses;
                            objRange[max_Row, 3] = recipe.MaterialName;
                            objRange[max_Row, 5] = recipe.Weight;
                            if (recipe.StandardUnit != "")
                            {
                                objRange[max_Row, 5] = recipe.StandardUnit;
                                objRange[max_Row, 6] = "";
                            }
                        }
                        else
                        {
                            // A unit line without a bracket writes only the unit text and clears
                            // column 6.
                            if (recipe.StandardUnit != "" && NMService.isSunitDsp == true)
                            {
                                max_Row = (recipe.ID * 53) + recipe.Order - 1;
                                objRange[max_Row, 5] = recipe.StandardUnit;
                                objRange[max_Row, 6] = "";
                            }
                            else
                            {
                                max_Row = (recipe.ID * 53) + recipe.Order - 1;
                                objRange[max_Row, 3] = recipe.MaterialName;
                                objRange[max_Row, 5] = recipe.Weight;
                            }
                        }
                    }
                }
            }

            // 明細行の削減
            for (i = wHuka_Order; i > 0; i += -1)
            {

                // For dish 1 the scan runs from row 102 up to row 50. The first row found with
                // text in column 5 marks the last used line, and every row after it up to the
                // range end is deleted. If no row has text, max_Row keeps the value it held
                // before.
                rowMin = ((i - 1) * 53) + 50;
                wCount = (i * 53) + 49;

                for (k = wCount; k >= rowMin; k += -1)
                {
                    wRange = (Excel.Range)objRange[k, 5];
                    stWstr = Convert.ToString(wRange.Text);

                    if (stWstr.Trim() != "")
                    {
                        max_Row = k + 1;
                        break;
                    }
                }

                wRange3 = (Excel.Range)wSheet.get_Range(max_Row + ":" + wCount, System.Type.Missing);

                wRange3.Delete(Excel.XlDeleteShiftDirection.xlShiftUp);
            }

            // 最終行の削減
            mCnt = wHuka_Order;
            // The header keeps rows 3 to 2 + the larger of the dish count and the picture rows.
            // For example, 2 dishes with a picture keep rows 3 to 13 and delete rows 14 to 48,
            // while 2 dishes without a picture delete rows 5 to 48. This runs after the block
            // trimming because the deletion shifts every block row upward.
            if (wHuka_Order < wPicRow)
            {
                mCnt = wPicRow;
            }

            wRange3 = (Excel.Range)objRange.get_Range((mCnt + 3) + ":" + (48), System.Type.Missing);

            wRange3.Delete(Excel.XlDeleteShiftDirection.xlShiftUp);


            // 一番上のセルを選択

            try
            {
                // Selecting A1 can throw, for example when the sheet is not active; the exception
                // is ignored so the sheet setup still finishes.
                wRange3 = (Excel.Range)wSheet.get_Range(DBService.setExcel(1, 1) + ":" + DBService.setExcel(1, 1), System.Type.Missing);
                wRange3.Select();
            }
            catch { }

            // The COM wrappers held in these variables are released so the references do not keep
            // Excel objects alive.
            if (objRange is object) Marshal.ReleaseComObject(objRange);
            if (wSheet is object) Marshal.ReleaseComObject(wSheet);
            if (wRange6 is object) Marshal.ReleaseComObject(wRange6);
            if (wRange4 is object) Marshal.ReleaseComObject(wRange4);
            if (wRange2 is object) Marshal.ReleaseComObject(wRange2);
            if (wRange5 is object) Marshal.ReleaseComObject(wRange5);
            if (wRange is object) Marshal.ReleaseComObject(wRange);
            if (wRange3 is object) Marshal.ReleaseComObject(wRange3);
        }
    }
}
