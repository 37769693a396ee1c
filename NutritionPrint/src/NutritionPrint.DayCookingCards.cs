/*
 * Fills one cooking-card worksheet for each of the four meals of a single day's menu. For each
 * meal it reads that meal's table and turns its rows into an ordered list of dish headings, group
 * headings, materials and optional standard-unit rows. It then writes that list into fixed 54-row
 * blocks, one block per dish, and deletes the template rows that were not used. Every sheet is
 * looked up by its meal name before it is renamed to the matching time-zone name, and the COM
 * range and sheet are released after each meal. Once all meals are done, the sheet whose index
 * equals the first meal that produced output is activated.
 */
namespace NutritionPrint
{
    using Microsoft.CSharp.RuntimeBinder;
    using Microsoft.Office.Interop.Excel;
    using System;
    using System.Collections;
    using System.Data;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    using NutritionService.BLogic;
    using NutritionService.BObject;
    using NutritionService.Classes;
    using DataTable = System.Data.DataTable;

    public partial class NutritionPrint : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// dtBreakFast, dtLunch, dtDinner and dtMid supply the rows, and ds.Tables[5] must hold at
        /// least four rows, one per meal in order. dtMaster is not read here.
        /// </summary>
        private void MakeCookingCardMaterialInsatu(Workbook rBook, int oneDayMenuId, ref DataTable dtMaster, ref DataTable dtBreakFast, ref DataTable dtLunch, ref DataTable dtDinner, ref DataTable dtMid, ref DataSet ds, OneDayMenuData oneDayMenuData)
        {
            int lineNo = 0;
            DataRow dr;
            int dishEntryCount = 0;
            string recipe = "";
            string pretreatment = "";
            string str3 = "";
            int copies = 0;
            string mealName = "";
            DataTable dtMenu = null;
            Range range = null;
            Worksheet worksheet;
            string[] strArray = new string[5];
            // i selects the meal: 1 is breakfast, 2 lunch, 3 dinner and 4 snack. The same number
            // later picks the time-zone entry isTimeZone[i-1] used as the sheet name.
            for (int i = 1; i <= 4; i++)
            {
                switch (i)
                {
                    case 1:
                        dtMenu = dtBreakFast;
                        mealName = "朝食";
                        strArray[1] = "";
                        break;

                    case 2:
                        dtMenu = dtLunch;
                        mealName = "昼食";
                        strArray[2] = "";
                        break;

                    case 3:
                        dtMenu = dtDinner;
                        mealName = "夕食";
                        strArray[3] = "";
                        break;

                    case 4:
                        dtMenu = dtMid;
                        mealName = "間食";
                        strArray[4] = "";
                        break;
                }
                strArray[i] = ds.Tables[5].Rows[i - 1]["ImageName"].ToString();
                // The sheet is found by its meal name before that name is replaced further down,
                // so the workbook must still carry the meal names when this runs.
                worksheet = rBook.Sheets[getSheetIndex(mealName, rBook.Sheets)];
                worksheet.PageSetup.RightHeader = "献立日:" + oneDayMenuData.MenuDate.ToString("yyyy/MM/dd");
                worksheet.PageSetup.LeftHeader = oneDayMenuData.MenuName + " ( " + mealName + " )";
                range = worksheet.Cells;
                // index counts the dishes seen in this meal and becomes the block number. order
                // numbers the entries within the current dish and restarts at each ★ row.
                lineNo = 3;
                int index = 0;
                int order = 0;
                ArrayList list = new ArrayList();
                // The loop stops at Count - 1, so the last row of each meal table is never read.
                for (int j = 0; j < (dtMenu.Rows.Count - 1); j++)
                {
                    dr = dtMenu.Rows[j];
                    str3 = (string)dr[3];
                    // Rows with a blank column 3 are skipped entirely.
                    if (str3.Trim() != "")
                    {
                        // A ★ in column 3 starts a new dish: the recipe and pretreatment text are
                        // fetched once using the dish id in column 1 and then copied onto every
                        // entry of that dish. The ★ row itself is also added to the list and later
                        // becomes the block heading.
                        if (str3.Trim() == "★")
                        {
                            index++;
                            order = 0;
                            recipe = OneItemMenuMasterManager.GetRecipe(this.GroupCode, (int)dr[1]);
                            pretreatment = OneItemMenuMasterManager.GetPretreatment(this.GroupCode, (int)dr[1]);
                        }
                        // Rows that come before the first ★ have no dish block to go into, so they
                        // are dropped.
                        if (index <= 0)
                        {
                            continue;
                        }
                        FoodNameWeight weight = new FoodNameWeight();
                        weight.ID = index;
                        weight.ItemName = recipe;
                        weight.Order = order;
                        weight.StandardUnit = "";
                        weight.FoodNumber = (string)dr[3];
                        weight.MaterialName = (string)dr[4];
                        weight.Pretreatment = pretreatment;
                        str3 = (string)dr[5];
                        // If the weight text in column 5 is not numeric, the weight is recorded as
                        // 0.0 instead of throwing.
                        weight.Weight = double.TryParse(str3, out _) ? double.Parse(str3) : 0.0;
                        // A non-empty column 9 inserts a separate group-heading entry just ahead
                        // of the material. That entry takes the current order, and the material
                        // moves to the next one.
                        if ((string)dr[9] != "")
                        {
                            FoodNameWeight groupEntry = new FoodNameWeight();
                            groupEntry.ID = index;
                            groupEntry.ItemName = "";
                            groupEntry.Order = order;
                            groupEntry.FoodNumber = "";
                            groupEntry.MaterialName = "";
                            groupEntry.Weight = 0.0;
                            groupEntry.GroupName = (string)dr[9];
                            groupEntry.Parentheses = "";
                            list.Add(groupEntry);
                            order++;
                            weight.Order = order;
                        }
                        weight.GroupName = "";
                        // Closing bracket marks from column 8 are stored as their opening-style
                        // counterparts. Any other value passes through unchanged.
                        if ((string)dr[8] == "┛")
                        {
                            weight.Parentheses = "┗";
                        }
                        else if ((string)dr[8] == "┓")
                        {
                            weight.Parentheses = "┏";
                        }
                        else
                        {
                            weight.Parentheses = (string)dr[8];
                        }
                        list.Add(weight);
                        order++;
                        // When standard-unit display is on and a unit is found for the food number
                        // and weight, an extra row goes directly after the material. If the
                        // material opens or continues a bracket, this row carries ┃ so the bracket
                        // line stays unbroken.
                        if (NMService.isSunitDsp)
                        {
                            FoodStandardUnit item = FoodStandardUnitManager.GetItem(weight.FoodNumber, weight.Weight);
                            if (item != null)
                            {
                                FoodNameWeight unitEntry = new FoodNameWeight();
                                unitEntry.ID = index;
                                unitEntry.ItemName = "";
                                unitEntry.Order = order;
                                unitEntry.FoodNumber = "";
                                unitEntry.MaterialName = "";
                                unitEntry.Weight = 0.0;
                                unitEntry.GroupName = "";
                                unitEntry.Parentheses = "";
                                if ((weight.Parentheses == "┏") || (weight.Parentheses == "┃"))
                                {
                                    unitEntry.Parentheses = "┃";
                                }
                                else
                                {
                                    unitEntry.Parentheses = "";
                                }
                                unitEntry.StandardUnit = item.PerUnit.ToString() + " " + item.DisplayUnit;
                                list.Add(unitEntry);
                                order++;
                            }
                        }
                    }
                }
                // Entries are written in list order. The first matching test decides the layout,
                // checked in this order: ★ heading, group name, bracket, standard unit, then a
                // plain material. A unit row with ┃ therefore goes through the bracket branch,
                // which writes the unit in column 5 rather than a material name.
                foreach (FoodNameWeight entry in list)
                {
                    // After a heading, dishEntryCount is 1 at the next entry. For dish 3 the first
                    // following entry therefore lands on row 108+1+4 = 113, directly under the ●
                    // row at 112.
                    if (entry.FoodNumber.Trim() == "★")
                    {
                        // Dish heading row. For dish 3 the heading is at row 2*54+2 = 110, and its
                        // materials start at 110+4 = 114, shifted down by the running count dishEntryCount.
                        lineNo = ((entry.ID - 1) * 0x36) + 2;
                        range[lineNo, 2] = entry.MaterialName;
                        range[lineNo + 2, 2] = "●";
                        range[lineNo + 2, 3] = "材料　　（" + oneDayMenuData.NoOfPersons.ToString() + "人分）";
                        range[lineNo + 2, 13] = entry.ItemName;
                        range[lineNo + 2, 9] = entry.Pretreatment;
                        dishEntryCount = 0;
                    }
                    else if (entry.GroupName != "")
                    {
                        // dishEntryCount counts every list entry written so far for the current dish, so
                        // group headings, materials and standard-unit rows each take the next row
                        // in turn.
                        lineNo = (((entry.ID - 1) * 0x36) + dishEntryCount) + 4;
                        range[lineNo, 2] = entry.GroupName;
                        range[lineNo, 6] = "";
                    }
                    else if (entry.Parentheses != "")
                    {
                        lineNo = (((entry.ID - 1) * 0x36) + dishEntryCount) + 4;
                        range[lineNo, 2] = entry.Parentheses;
                        if (entry.StandardUnit != "")
                        {
                            range[lineNo, 5] = entry.StandardUnit;
                            range[lineNo, 6] = "";
                        }
                        else
                        {
                            range[lineNo, 3] = entry.MaterialName;
                            range[lineNo, 5] = entry.Weight;
                        }
                    }
                    else if (entry.StandardUnit != "")
                    {
                        lineNo = (((entry.ID - 1) * 0x36) + dishEntryCount) + 4;
                        range[lineNo, 5] = entry.StandardUnit;
                        range[lineNo, 6] = "";
                    }
                    else
                    {
                        lineNo = (((entry.ID - 1) * 0x36) + dishEntryCount) + 4;
                        range[lineNo, 3] = entry.MaterialName;
                        range[lineNo, 5] = entry.Weight;
                    }
                    // copies keeps the meal number of the first meal that wrote any entry. After
                    // the loop it is used as a sheet index.
                    if (copies == 0)
                    {
                        copies = i;
                    }
                    // This counter advances for headings as well, which is what shifts the first
                    // material one row past the ● row.
                    dishEntryCount++;
                }
                // Everything from the row after the last used block down to row 7129 is removed.
                // For example, with 3 dishes the rows 164:7129 are deleted.
                int firstUnusedRow = (index * 0x36) + 2;
                range.get_Range(firstUnusedRow.ToString() + ":7129", Type.Missing).Delete(XlDeleteShiftDirection.xlShiftUp);
                // Blocks are trimmed from the last one back to the first. Deleting rows inside
                // block k shifts only the rows below it, so the positions of blocks 1 to k-1 stay
                // correct.
                for (int k = index; k > 0; k--)
                {
                    int blockTop = ((k - 1) * 0x36) + 2;
                    int blockBottom = k * 0x36;
                    lineNo = blockTop + 3;
                    // Column 5 is scanned bottom-up to find the last weight or unit cell. For
                    // block 1 (rows 2 to 54) with its last value on row 10, lineNo becomes 11,
                    // then 12, and rows 12:54 are deleted.
                    for (int m = blockBottom; m >= blockTop; m--)
                    {
                        Range range6 = (Range)range[m, 5];
                        string str6 = range6.Text.ToString();
                        if (str6.Trim() != "")
                        {
                            // Keeps one row after the last weight or unit row. If no such row is
                            // found, the block is kept down to one row after the material heading.
                            lineNo = m + 1;
                            break;
                        }
                    }
                    lineNo++;
                    range.get_Range(lineNo.ToString() + ":" + blockBottom.ToString(), Type.Missing).Delete(XlDeleteShiftDirection.xlShiftUp);
                }
                try
                {
                    // The sheet is activated, A1 is selected and the sheet is renamed. Any failure
                    // here is written to the console and does not stop the remaining meals.
                    ExcelSheetActive(worksheet);
                    worksheet.get_Range(DBService.setExcel(1, 1) + ":" + DBService.setExcel(1, 1), Type.Missing).Select();
                    if (i == 1)
                    {
                        worksheet.Name = NMService.isTimeZone[0].TimeName;
                    }
                    if (i == 2)
                    {
                        worksheet.Name = NMService.isTimeZone[1].TimeName;
                    }
                    if (i == 3)
                    {
                        worksheet.Name = NMService.isTimeZone[2].TimeName;
                    }
                    if (i == 4)
                    {
                        worksheet.Name = NMService.isTimeZone[3].TimeName;
                    }
                }
                catch
                {
                    Console.Write("失敗" + worksheet.Name);
                }
                if (range != null)
                {
                    Marshal.ReleaseComObject(range);
                }
                if (worksheet != null)
                {
                    Marshal.ReleaseComObject(worksheet);
                }
            }
            // If no meal wrote anything, copies is still 0. Any failure while activating the sheet
            // is ignored by the empty catch.
            try
            {
                worksheet = rBook.Sheets[copies];
                ExcelSheetActive(worksheet);
                Marshal.ReleaseComObject(worksheet);
            }
            catch
            {
            }
            if (range != null)
            {
                Marshal.ReleaseComObject(range);
            }
        }
    }
}
