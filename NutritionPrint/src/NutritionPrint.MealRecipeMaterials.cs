/*
 * Fills one sheet of an Excel workbook with a meal's menu titles, ingredients, weights and
 * optional standard units, then trims the unused rows. The method first picks the sheet for the
 * first time zone, hides every other sheet and sets the page headers. It then turns the data table
 * rows into an ordered list of FoodNameWeight entries, one block per menu, and inserts the menu
 * image if one exists. Next it copies the 53-row template block once for each extra menu and
 * writes each entry into its block. Last, it deletes blank rows from the bottom block up and
 * releases the COM objects.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Collections;
using System.IO;
using NutritionService;
using Excel = Microsoft.Office.Interop.Excel;
using System.Reflection;

namespace NutritionPrint
{
    public partial class NutritionPrint : UserControl
    {
        #region 材料印刷
        /// <summary>
        /// 材料印刷（一食材料）
        /// </summary>
        /// <param name="rBook">Excelシート</param>
        /// <param name="oneMealMenuMasterId">一食分献立マスタID</param>
        private void MakeRecipeMaterialInsatu(Excel.Workbook rBook, int oneMealMenuMasterId, ref NutritionService.BObject.OneMealMenuMaster oneMealMenuMaster, ref DataTable dataTable)
        {
            int rowMaterial = 0;
            int rowOmitStart = 0;
            int rowOmitEnd = 0;
            int rowNow = 0;
            int mateCnt = 0;
            int c = 0;
            int e = 0;
            int g = 0;
            DataRow dr;
            string v;
            string v2 = "";
            // Row offset inside the current menu block; each title entry resets it to 0, and every
            // other entry moves it down one row.
            int mateCntJi = -1;
            Excel.Range range = null;
            Excel.Range element = null;
            Excel.Range oldR = null;
            Excel.Range source = null;

            // The sheet is found by the name of the first time zone entry, so the workbook needs a
            // sheet with that name.
            string sDays = NutritionService.Classes.NMService.isTimeZone[0].TimeName;
            int sheetCnt = getSheetIndex(sDays, rBook.Sheets);
            Excel.Worksheet sheet = (Excel.Worksheet)(rBook.Sheets[sheetCnt]);
            Excel.PageSetup sPage = sheet.PageSetup;

            sPage.RightHeader = "献立日:" + oneMealMenuMaster.MenuDate.ToString("yyyy/MM/dd");
            sheet.PageSetup.LeftHeader = oneMealMenuMaster.MenuName;

            // Only the chosen sheet stays visible, and it is renamed from the menu name.
            foreach (Excel.Worksheet sh in rBook.Sheets)
            {
                if (sh.Index != sheetCnt) sh.Visible = Excel.XlSheetVisibility.xlSheetHidden;
                else sh.Name = getSheetName(oneMealMenuMaster.MenuName, rBook);
            }

            Excel.Range rg = sheet.Cells;
            // Number of top-area rows to keep; it stays 3 without an image and becomes 11 when a
            // picture is inserted.
            rowMaterial = 3;
            mateCnt = 0;
            int mateMaxRow = 0;
            int kenSu = 0;
            rowNow = 0;
            ArrayList alMaterial = new ArrayList();

            // 食種で繰り返し
            for (int i = 0; i < dataTable.Rows.Count; i++)
            {
                dr = dataTable.Rows[i];
                v = (string)dr[3];
                // Rows with a blank food number produce no entry.
                if (v.Trim() != "")
                {
                    // A "★" food number starts a new menu; rows before the first ★ are skipped
                    // because kenSu is still 0.
                    if (v.Trim() == "★")
                    {
                        // 献立名表示行
                        kenSu++;
                        rowNow = 0;
                    }
                    if (kenSu > 0)
                    {
                        // 料理名非表示行
                        NutritionPrint.FoodNameWeight fw;
                        fw.ID = kenSu;
                        fw.ItemName = NutritionService.BLogic.OneItemMenuMasterManager.GetRecipe(this.GroupCode, (int)dr[1]);
                        fw.Pretreatment = NutritionService.BLogic.OneItemMenuMasterManager.GetPretreatment(this.GroupCode, (int)dr[1]);
                        // Order is the entry's position within its menu, counted from 0 at the
                        // title entry.
                        fw.Order = rowNow;
                        fw.FoodNumber = (string)dr[3];
                        fw.MaterialName = (string)dr[4];
                        fw.StandardUnit = "";
                        v = (string)dr[5];
                        // A weight that does not parse as a number is stored as 0.
                        if (double.TryParse(v, out double wRes)) fw.Weight = double.Parse(v);
                        else fw.Weight = 0;
                        // When column 9 has a group name, a group entry takes this Order slot
                        // first and the material moves down one.
                        if ((string)dr[9] != "")
                        {
                            // グループ名表示行
                            NutritionPrint.FoodNameWeight fw2 = default(NutritionPrint.FoodNameWeight);
                            fw2.ID = kenSu;
                            fw2.ItemName = "";
                            fw2.Order = rowNow;
                            fw2.FoodNumber = "";
                            fw2.MaterialName = "";
                            fw2.Weight = 0;
                            fw2.GroupName = (string)dr[9];
                            fw2.Parentheses = "";
                            fw2.StandardUnit = "";
                            alMaterial.Add(fw2);
                            rowNow++;

                            fw.Order = rowNow;
                        }
                        fw.GroupName = "";
                        // The closing bracket marks ┛ and ┓ are stored as ┗ and ┏; any other mark
                        // is kept as it is.
                        if ((string)dr[8] == "┛") fw.Parentheses = "┗";
                        else if ((string)dr[8] == "┓") fw.Parentheses = "┏";
                        else fw.Parentheses = (string)dr[8];
                        alMaterial.Add(fw);
                        rowNow++;

                        // When unit display is on and a standard unit is found, an extra entry
                        // follows the material; it gets ┃ in column 2 when the material opens or
                        // continues a bracket.
                        if (NutritionService.Classes.NMService.isSunitDsp)
                        {
                            // 標準単位を取得
                            NutritionService.BObject.FoodStandardUnit fsuData = NutritionService.BLogic.FoodStandardUnitManager.GetItem(fw.FoodNumber, fw.Weight);
                            if (fsuData != null)
                            {
                                NutritionPrint.FoodNameWeight fw3 = default(NutritionPrint.FoodNameWeight);
                                fw3.ID = kenSu;
                                fw3.ItemName = "";
                                fw3.Order = rowNow;
                                fw3.FoodNumber = "";
                                fw3.MaterialName = "";
                                fw3.Weight = 0;
                                fw3.GroupName = "";
                                if (fw.Parentheses == "┏" || fw.Parentheses == "┃") fw3.Parentheses = "┃";
                                else fw3.Parentheses = "";
                                fw3.StandardUnit = fsuData.PerUnit + " " + fsuData.DisplayUnit;
                                alMaterial.Add(fw3);
                                rowNow++;
                            }
                        }
                    }
                }
            }

            // 食種 献立画像
            v = oneMealMenuMaster.ImageFileName.ToString();
            // A path with no ":\" after its first character (IndexOf gives -1 or 0) is treated as
            // relative and prefixed with the image root.
            if (v.IndexOf(":\\") <= 0) v = NutritionService.Classes.PathService.ImageRoot() + v;
            var fileinfo = new System.IO.FileInfo(v);
            if (fileinfo.Exists)
            {
                // The picture is fitted to the area from cell (3,2) to the top-left corner of cell
                // (14,8).
                Excel.Pictures pics = (Excel.Pictures)sheet.Pictures(System.Reflection.Missing.Value);
                Excel.Picture pic = pics.Insert(v);
                pic.Select();
                source = sheet.Cells[3, 2];
                dynamic dpic = pic;
                dpic.Top = source.Top;
                dpic.Left = source.Left;
                oldR = sheet.Cells[14, 8];
                dpic = pic;
                double pt = sheet.Cells[14, 8].Top;
                dpic.Height = pt - source.Top;
                dpic = pic;
                double pl = sheet.Cells[14, 8].Left;
                dpic.Width = pl - source.Left;
                // The height is capped at 200 points after the fitting.
                if (pic.Height > 200) pic.Height = 200;

                // COM系の後始末
                System.Runtime.InteropServices.Marshal.ReleaseComObject(pic);
                System.Runtime.InteropServices.Marshal.ReleaseComObject(pics);
                // Rows 3 to 13 sit next to the picture, so at least 11 top rows must survive the
                // later deletion.
                if (rowMaterial < 11) rowMaterial = 11;
            }
            // The heading with the number of persons goes into row 52 of block 1, which is the
            // template copied for the other menus.
            rg[52, 3] = "材料　　（" + oneMealMenuMaster.NoOfPersons + "人分）";

            // Block 1 (rows 51–103, 53 rows) is copied once for each extra menu, so a meal with 3
            // menus gets copies at rows 104 and 157.
            for (int i = 1; i < kenSu; i++)
            {
                source = sheet.Cells[51, 1];
                oldR = sheet.Cells[103, 256];
                sheet.Range[NutritionService.Classes.DBService.setExcel(51, 1) + ":" + NutritionService.Classes.DBService.setExcel(103, 256)].Copy();
                // Paste row e for copy i: i=1 gives 104 and i=2 gives 157, the first row of block
                // i+1.
                e = (i - 1) * 53 + 104;
                g = (i * 53) + 103;
                source = sheet.Cells[e, 1];
                oldR = sheet.Cells[g, 256];
                sheet.Range[NutritionService.Classes.DBService.setExcel(e, 1) + ":" + NutritionService.Classes.DBService.setExcel(e, 256)].PasteSpecial(Excel.XlPasteType.xlPasteAll, Excel.XlPasteSpecialOperation.xlPasteSpecialOperationNone, false, false);
                c = e;
            }
            foreach (NutritionPrint.FoodNameWeight kz in alMaterial)
            {
                if (kz.FoodNumber.Trim() == "★")
                {
                    // 献立ごとにタイトルを表示
                    c = kz.ID * 53 - 2;
                    rg[c, 2] = kz.MaterialName;
                    // Titles are also listed in column 10 from row 3 down: ID 1 is row 3 and ID 2
                    // is row 4.
                    rg[2 + kz.ID, 10] = kz.MaterialName;
                    rg[c + 1, 9] = kz.ItemName;
                    mateCntJi = 0;
                }
                else
                {
                    if (kz.GroupName != "")
                    {
                        // Content rows start two rows below the title: with the offset at 0, ID 1
                        // writes to row 53.
                        c = kz.ID * 53 + mateCntJi;
                        rg[c, 2] = kz.GroupName;
                        rg[c, 6] = "";
                    }
                    else
                    {
                        // Entries with a bracket mark, including unit entries that carry ┃, write
                        // the mark into column 2; a unit string then replaces the weight in column
                        // 5.
                        if (kz.Parentheses != "")
                        {
                            //食材名表示
                            c = kz.ID * 53 + mateCntJi;
                            rg[c, 2] = kz.Parentheses;
                            rg[c, 3] = kz.MaterialName;
                            rg[c, 5] = kz.Weight;
                            if (kz.StandardUnit != "")
                            {
                                rg[c, 5] = kz.StandardUnit;
                                rg[c, 6] = "";
                            }
                        }
                        else
                        {
                            if (kz.StandardUnit != "" && NutritionService.Classes.NMService.isSunitDsp)
                            {
                                // 標準1単位表示
                                c = kz.ID * 53 + kz.Order - 1;
                                rg[c, 5] = kz.StandardUnit;
                                rg[c, 6] = "";
                            }
                            else
                            {
                                c = kz.ID * 53 + mateCntJi;
                                rg[c, 3] = kz.MaterialName;
                                rg[c, 5] = kz.Weight;
                            }
                        }
                    }
                    // The offset moves down for group, material and unit entries alike, so each
                    // entry gets its own row.
                    mateCntJi++;
                }
            }

            // 材料行を下から上に見ていき、最後の記入行より下の空行を削除
            for (int i = kenSu; i > 0; i--)
            {
                // Block i spans rows (i-1)*53+51 to i*53+50. For example, block 1 is 51–103 and
                // block 2 is 104–156.
                rowOmitStart = (i - 1) * 53 + 51;
                rowOmitEnd = (i * 53) + 50;
                // If column 5 of the block is blank throughout, deletion starts at the block's
                // third row.
                mateCnt = rowOmitStart + 2;
                for (int i2 = rowOmitEnd; i2 >= rowOmitStart; i2--)
                {
                    v = rg[i2, 5].ToString();
                    element = sheet.Cells[i2, 5];
                    // The cell's displayed Text decides whether a row holds content.
                    v2 = element.Text.ToString();
                    if (v2.Trim() != "")
                    {
                        mateCnt = i2 + 1;
                        break;
                    }
                }
                // Blocks are trimmed from the last one upward, so deleting rows never shifts the
                // rows of blocks still to be processed.
                range = rg.get_Range(mateCnt.ToString() + ":" + rowOmitEnd.ToString());
                range.Delete(Excel.XlDeleteShiftDirection.xlShiftUp);
            }

            // The top area keeps max(kenSu, rowMaterial) + 2 rows: with no image and 2 menus it is
            // max(2,3)=3, so rows 6 to 48 are deleted.
            mateMaxRow = kenSu;
            if (kenSu < rowMaterial) mateMaxRow = rowMaterial;
            range = rg.get_Range((mateMaxRow + 3).ToString() + ":48");
            range.Delete(Excel.XlDeleteShiftDirection.xlShiftUp);

            // Selecting A1 leaves the cursor at the top of the sheet; an error here is ignored.
            try
            {
                range = sheet.Range[NutritionService.Classes.DBService.setExcel(1, 1) + ":" + NutritionService.Classes.DBService.setExcel(1, 1)];
                range.Select();
            }
            catch
            {
            }

            // The COM references held by this method are released before it returns.
            if (rg != null) System.Runtime.InteropServices.Marshal.ReleaseComObject(rg);
            if (sheet != null) System.Runtime.InteropServices.Marshal.ReleaseComObject(sheet);
            if (range != null) System.Runtime.InteropServices.Marshal.ReleaseComObject(range);
            if (source != null) System.Runtime.InteropServices.Marshal.ReleaseComObject(source);
            if (oldR != null) System.Runtime.InteropServices.Marshal.ReleaseComObject(oldR);
            if (element != null) System.Runtime.InteropServices.Marshal.ReleaseComObject(element);
            if (rg != null) System.Runtime.InteropServices.Marshal.ReleaseComObject(rg);
        }
        #endregion
    }
}
