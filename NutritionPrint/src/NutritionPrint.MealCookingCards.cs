/*
 * Fills an Excel cooking-card template with one meal's materials. The template sheet is chosen and
 * the other sheets are hidden. The meal's data table is then flattened into a list of dish,
 * group-heading, material and standard-unit entries, each keyed by dish number and by position
 * within its dish. That list is written into fixed 54-row blocks, one per dish. Finally, unused
 * template rows and the empty tail of each block are deleted, and the COM references held are
 * released.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing.Printing;
using System.Windows.Forms;

using Excel = Microsoft.Office.Interop.Excel;
using NutritionService.Classes;

using NutritionService.BLogic;
using NutritionService.BObject;
using Os = NutritionService.Classes.OutputStrings;
using NutritionPrint.Classes;

using System.Runtime.InteropServices;

namespace NutritionPrint
{
    [Serializable()]
    public partial class NutritionPrint : UserControl
    {
        /// <summary>
        /// Expects dataTable column 1 to be an int item id and columns 3, 4, 5, 8 and 9 to be
        /// strings (code, material name, weight text, bracket mark, group name); the casts throw on
        /// any other type, DBNull included. The sheet is looked up by the fixed name 朝食 whatever
        /// the meal.
        /// </summary>
        private void MakeCookingCardMaterialInsatu(Excel.Workbook rBook, int oneMealMenuMasterId
            ,ref OneMealMenuMaster oneMealMenuMaster ,ref DataTable dataTable)
        {
            int c = 0;
            DataRow dr;
            int iNum = 0;
            int iChkNum = 0;
            int[] itmp = new int[6];
            string stmp1, stmp2 ;
            string strItemName = "";
            int idx = -1; 
            int rh = 0;
            Excel.Range oRng = null;
            Excel.Range oRangeL = null;
            Excel.Range oRangeS = null;

            strItemName = "朝食";
            idx = getSheetIndex(strItemName, rBook.Sheets);

            Excel.Worksheet rSheet = (Excel.Worksheet)rBook.Sheets[idx];

            Excel.PageSetup pageSetup = rSheet.PageSetup;
            pageSetup.RightHeader = "献立日:" + oneMealMenuMaster.MenuDate.ToString("yyyy/MM/dd");
            rSheet.PageSetup.LeftHeader = oneMealMenuMaster.MenuName;


            // Only the template sheet stays visible, and it is renamed from the menu name through
            // getSheetName, which also receives the workbook.
            foreach (Excel.Worksheet worksheet in rBook.Sheets)
            {
                if (worksheet.Index != idx)
                {
                    worksheet.Visible = Excel.XlSheetVisibility.xlSheetHidden;
                }
                else
                {
                    worksheet.Name = getSheetName(oneMealMenuMaster.MenuName, rBook);
                }
            }


            oRng = rSheet.Cells;

            c = 3;
            iChkNum = 0;
            iNum = 0;
            int narrowCount = 0;
            ArrayList arrayList = new ArrayList();

            // The last row of the data table is never read. Rows with a blank code are skipped,
            // and so is every row before the first dish marker, because iNum is still 0 there.
            for (int i = 0; i < dataTable.Rows.Count - 1; i++)
            {
                dr = dataTable.Rows[i];
                stmp1 = (string)dr[3];

                if (stmp1.Trim() != "")
                {
                    if (stmp1.Trim() == Os.OutputStringSet[9])  //"★"
                    {
                        // iNum becomes the 1-based dish number and narrowCount restarts, so the
                        // marker row itself gets Order 0 and is added to the list like a material.
                        iNum = iNum + 1;
                        narrowCount = 0;
                    }

                    if (iNum > 0)
                    {
                        FoodNameWeight dI;
                        dI.ID = iNum;
                        dI.ItemName = OneItemMenuMasterManager.GetRecipe(GroupCode,(int)dr[1]);
                        dI.Pretreatment = OneItemMenuMasterManager.GetPretreatment(GroupCode,(int)dr[1]);
                        dI.Order = narrowCount;
                        dI.FoodNumber = (string)dr[3];
                        dI.MaterialName = (string)dr[4];
                        dI.StandardUnit = "";
                        stmp1 = (string)dr[5];
                        double test;
                        // Weight text that does not parse as a double is stored as 0.
                        if (double.TryParse(stmp1, out test))
                        {
                            dI.Weight = double.Parse((string)dr[5]);
                        }
                        else
                        {
                            dI.Weight = 0;
                        }

                        // A non-empty group column inserts a heading entry ahead of the material;
                        // the heading takes a slot, so the material's Order moves up by one.
                        if ((string)dr[9] != "")
                        {
                            FoodNameWeight dummy_dI;
                            dummy_dI.ID = iNum;
                            dummy_dI.ItemName = "";
                            dummy_dI.Order = narrowCount;
                            dummy_dI.FoodNumber = "";
                            dummy_dI.MaterialName = "";
                            dummy_dI.Weight = 0;
                            dummy_dI.GroupName = (string)dr[9];
                            dummy_dI.Parentheses = "";
                            dummy_dI.StandardUnit = "";
                            dummy_dI.Pretreatment = "";
                            arrayList.Add(dummy_dI);                                
                            narrowCount = narrowCount + 1;
                            dI.Order = narrowCount;
                }
                        dI.GroupName = "";

                        // Bracket marks are turned around: ┛ is replaced by OutputStringSet[24]
                        // and ┓ by ┏, and any other value is copied as is.
                        if ((string)dr[8] == "┛")
                        {
                            dI.Parentheses = Os.OutputStringSet[24]; //"┗";
                        }
                        else if ((string)dr[8] == "┓")
                        {
                            dI.Parentheses = "┏";
                        }
                        else
                        {
                            dI.Parentheses = (string)dr[8];
                        }


                        arrayList.Add(dI);
                        narrowCount = narrowCount + 1;

                        if (NMService.isSunitDsp)
                        {
                            // When standard units are shown and one is found for this food and
                            // weight, an extra entry follows the material; if the material opens
                            // or continues a bracket, the entry carries ┃ so the bracket line runs
                            // through it.
                            FoodStandardUnit foodStandardUnit = FoodStandardUnitManager.GetItem(dI.FoodNumber, dI.Weight);
                            if (foodStandardUnit != null)
                            {
                                FoodNameWeight dMat;
                                dMat.ID = iNum;
                                dMat.ItemName = "";
                                dMat.Order = narrowCount;
                                dMat.FoodNumber = "";
                                dMat.MaterialName = "";
                                dMat.Weight = 0;
                                dMat.GroupName = "";
                                dMat.Pretreatment = "";
                                if (dI.Parentheses == "┏" || dI.Parentheses == "┃")
                                {
                                    dMat.Parentheses = "┃";
                                }
                                else
                                {
                                    dMat.Parentheses = "";
                                }
                                dMat.StandardUnit = foodStandardUnit.PerUnit + " " + foodStandardUnit.DisplayUnit;
                                arrayList.Add(dMat);
                                narrowCount = narrowCount + 1;
                            }
                        }
                    }
                }
            }

            // Dish n's block starts at row (n-1)*54+2. rh counts entries since the marker and
            // matches each entry's Order, so entry k lands on row block+k+4. For example, dish 2's
            // first material (rh 1) goes to row 54+5=59.
            foreach (FoodNameWeight item in arrayList)
            {
                if (item.FoodNumber.Trim() == Os.OutputStringSet[9]) //★
                {
                    // The marker's MaterialName becomes the dish title in column 2; two rows lower
                    // comes the material heading with the serving count, with pretreatment in
                    // column 9 and recipe in column 13.
                    c = (item.ID - 1) * 54 + 2;
                    oRng[c, 2] = item.MaterialName;

                    oRng[c + 2, 2] = "●";
                    oRng[c + 2, 3] = "材料　　（" + oneMealMenuMaster.NoOfPersons.ToString() + "人分）";
                    oRng[c + 2, 13] = item.ItemName;
                    oRng[c + 2, 9] = item.Pretreatment;
                    rh = 0;
                }
                else if (item.GroupName != "")
                {
                    c = (item.ID - 1) * 54 + rh + 4;
                    oRng[c, 2] = item.GroupName;
                    oRng[c, 6] = "";
                }
                else if (item.Parentheses != "")
                {
                    c = (item.ID - 1) * 54 + rh + 4;
                    oRng[c, 2] = item.Parentheses;
                    oRng[c, 3] = item.MaterialName;
                    oRng[c, 5] = item.Weight;
                    // For a bracketed standard-unit entry, the unit text replaces the weight on
                    // that entry's own row.
                    if (item.StandardUnit != "")
                    {
                        oRng[c, 5] = item.StandardUnit;
                        oRng[c, 6] = "";
                    }
                }
                else if (item.StandardUnit != "" && NMService.isSunitDsp)
                {
                    // An unbracketed unit entry uses Order - 1, which is the material row just
                    // above, so the unit replaces that row's weight; rh still advances, so the
                    // next entry goes one row lower.
                    c = (item.ID - 1) * 54 + item.Order - 1 + 4;
                    oRng[c, 5] = item.StandardUnit;
                    oRng[c, 6] = "";
                }
                else
                {
                    c = (item.ID - 1) * 54 + rh + 4;
                    oRng[c, 3] = item.MaterialName;
                    oRng[c, 5] = item.Weight;
                }
                rh = rh + 1;
            }

            // Rows below the last used block are removed; with 2 dishes, rows 110 to 7129 are
            // deleted.
            itmp[0] = iNum * 54 + 2;
            if (iNum < iChkNum)
            {
                itmp[0] = iChkNum;
            }
            oRangeL = oRng.get_Range(itmp[0] + ":7129");
            oRangeL.Delete(Excel.XlDeleteShiftDirection.xlShiftUp);

            // Blocks are trimmed from last to first, so deleting rows in one block never shifts
            // the rows of blocks not yet processed.
            for (int j = iNum; j > 0; j--)
            {
                itmp[1] = (j - 1) * 54 + 2;
                itmp[2] = j * 54;
                // Scans each block upward to find the last row with text in column 5. The rows
                // from two below that row to the block end are removed. If the column is empty,
                // the block is kept down to one row after the material heading.
                c = itmp[1] + 3;
                for (int i = itmp[2]; i >= itmp[1]; i--)
                {
                    oRangeS = (Excel.Range)oRng[i, 5];
                    stmp2 = oRangeS.Text.ToString();
                    if (stmp2.Trim() != "")
                    {
                        c = i + 1;
                        break;
                    }
                }
                // For example, if dish 1's last column-5 text is on row 12, rows 14 to 54 are
                // deleted, and row 13 stays blank as a gap before the next dish.
                c = c + 1;
                oRangeL = oRng.get_Range(c + ":" + (itmp[2]), Type.Missing);
                oRangeL.Delete(Excel.XlDeleteShiftDirection.xlShiftUp);
            }


            try
            {
                // Moves the selection to the top-left cell; any error raised here is ignored.
                oRangeL = (Excel.Range)rSheet.Range[NutritionService.Classes.DBService.setExcel(1, 1) + ":" + NutritionService.Classes.DBService.setExcel(1, 1)];
                oRangeL.Select();
            }
            catch { }

            // Releases the runtime wrappers of the COM objects held here; oRng is set to null
            // after its release, so the later check on it is skipped.
            if (oRng != null) { Marshal.ReleaseComObject(oRng); oRng = null; }
            if (rSheet != null) { Marshal.ReleaseComObject(rSheet); }
            if (oRangeL != null) { Marshal.ReleaseComObject(oRangeL); }
            if (oRangeS != null) { Marshal.ReleaseComObject(oRangeS); }
            if (oRng != null) { Marshal.ReleaseComObject(oRng); }
        }
    }
}
