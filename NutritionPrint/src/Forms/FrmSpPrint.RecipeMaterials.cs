/*
 * Fills the recipe-and-materials print sheets of a Spread workbook loaded from an Excel template,
 * either one sheet per meal time for a day's menu or a single sheet for one meal. Both overloads
 * run the same two passes. First they walk the menu table, starting a dish at each ★ marker and
 * turning its rows into a flat list of FoodNameWeight entries: group headings, materials and
 * optional standard-unit lines. Then they lay that list out from row 51 down, one block per dish,
 * with the recipe text in column 8, list the dish names from row 3 in column 9, and remove unused
 * template rows. CountChar supplies the recipe line count that sets each block's minimum height.
 */
using FarPoint.Win.Spread.CellType;
using NutritionService.BLogic;
using NutritionService.BObject;
using NutritionService.Classes;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;


namespace NutritionPrint.Forms
{
    public partial class FrmSpPrint : Form
    {
        /// <summary>
        /// Writes sheets 0 to 3 of the template, one per time zone: j = 1 uses dtBreakFast on sheet
        /// 0, up to j = 4 with dtMid on sheet 3. The images come from ds.Tables[5], whose rows 0 to
        /// 3 must match the time zones in that order. A sheet whose table yields no dish is hidden
        /// rather than removed.
        /// </summary>
        public void Prレシピ材料(int oneDayMenuId, ref DataTable dtMaster,
                      ref DataTable dtBreakFast,
                      ref DataTable dtLunch,
                      ref DataTable dtDinner,
                      ref DataTable dtMid,
                      ref DataSet ds,OneDayMenuData oneDayMenuData) 
        {
            // These form fields are set before srcFile is built, because the template path is
            // derived from ExcelName.
            ExcelName = "レシピ材料印刷.xlsx";
            SheetName = "レシピ材料印刷";
            PrYoko = true;
            PrSize = "A3";

            // The template file is "template_" plus ExcelName under the template90 folder of the
            // data root.
            string srcFile = PathService.DataRoot() + "template90\\" + "template_" + ExcelName;
            string tempFile = PathService.Temp() + "work\\" + ExcelName;

            //Excelテンプレートを開く
            Spread1.OpenExcel(srcFile);
            FrmSpClear();
            int TopIndex = 0;

            int row = 0;
            int sp_id = 0;
            string str;
            DataTable dt = null;

            int rr = 0;
            // Only indexes 1 to 4 are used, so j can index it directly.
            string[] img = new string[0 + 5];

            // Index 0 is blank so that timename[j] lines up with the 1-based loop counter j.
            string[] timename = { "", NMService.isTimeZone[0].TimeName,
                            NMService.isTimeZone[1].TimeName,
                            NMService.isTimeZone[2].TimeName,
                            NMService.isTimeZone[3].TimeName
            };

            FoodNameWeight fnw = new FoodNameWeight();
            int noOfPersons = oneDayMenuData.NoOfPersons;

            for (int j = 1; j <= 4; j++)
            {
                int cc = 0;
                
                switch (j)
                {
                    case 1:
                        dt = dtBreakFast;
                        // Selecting the sheet here makes every later Spread1.ActiveSheet access in
                        // this pass go to sheet j - 1.
                        Spread1.ActiveSheetIndex = 0;
                        img[1] = "";
                        break;
                    case 2:
                        dt = dtLunch;
                        Spread1.ActiveSheetIndex = 1;
                        img[2] = "";
                        break;
                    case 3:
                        dt = dtDinner;
                        Spread1.ActiveSheetIndex = 2;
                        img[3] = "";
                        break;
                    case 4:
                        dt = dtMid;
                        Spread1.ActiveSheetIndex = 3;
                        img[4] = "";
                        break;
                }
                // Row j - 1 of ds.Tables[5] holds the image for time zone j, and it overwrites the
                // blank set in the switch.
                img[j] = ds.Tables[5].Rows[j - 1]["ImageName"].ToString();
                Spread1.ActiveSheet.Cells[0, 1].Value = oneDayMenuData.MenuName + " ( " + timename[j] + " )";
                Spread1.ActiveSheet.Cells[0, 9].Value = "献立日:" + oneDayMenuData.MenuDate.ToString("yyyy/MM/dd");

                // Per-sheet state is reset here, so nothing carries over from the previous time
                // zone except fnw and rr.
                row = 3;
                sp_id = 0;
                int order = 0;
                string itemName ="";
                string recipe = "";
                ArrayList fnws = new ArrayList();
                // The last row of the table is never read. Columns 3, 4, 5, 8 and 9 must hold
                // strings and column 1 an int, or the casts throw.
                for (int i = 0; i < dt.Rows.Count - 1; i++)
                {
                    DataRow dr = dt.Rows[i];
                    str = (string)dr[3];
                    if (str.Trim() != "")
                    {
                        // A ★ in column 3 starts a new dish: sp_id numbers dishes from 1, order
                        // restarts at 0, and the recipe and pretreatment texts are looked up by
                        // the item id in column 1.
                        if (str.Trim() == "★")
                        {
                            sp_id++;
                            order = 0;
                            itemName = OneItemMenuMasterManager.GetRecipe(NMService.isGroupId, (int)dr[1]);
                            recipe  = OneItemMenuMasterManager.GetPretreatment(NMService.isGroupId, (int)dr[1]);
                        }
                        // Rows before the first ★ belong to no dish and are skipped.
                        if (sp_id > 0)
                        {
                            fnw.ID = sp_id;
                            fnw.ItemName = itemName;
                            fnw.Order = order;
                            fnw.StandardUnit = "";
                            fnw.FoodNumber = (string)dr[3];
                            fnw.MaterialName = (string)dr[4];
                            fnw.Parentheses = recipe;
                            fnw.Recipe = itemName;
                            str = (string)dr[5];
                            // A weight that does not parse, such as an empty string, is recorded
                            // as 0; "12.5" becomes 12.5.
                            if (double.TryParse(str, out double Weight))
                            {
                                fnw.Weight = double.Parse(str);
                            }
                            else
                            {
                                fnw.Weight = 0;
                            }
                            // A group name in column 9 adds a heading entry ahead of the material
                            // with the same ID. order is then bumped, so the material sorts after
                            // its heading.
                            if ((string)dr[9] != "")
                            {
                                FoodNameWeight gnw = new FoodNameWeight();
                                gnw.ID = sp_id;
                                gnw.ItemName = "";
                                gnw.Order = order;
                                gnw.FoodNumber = "";
                                gnw.MaterialName = "";
                                gnw.Weight = 0;
                                gnw.GroupName = (string)dr[9];
                                gnw.Parentheses = "";
                                fnws.Add(gnw);
                                order += 1;
                                fnw.Order = order;
                            }
                            fnw.GroupName = "";
                            // Right-hand bracket corners are turned into their left-hand forms (┛
                            // to ┗, ┓ to ┏) for the left-column bracket; any other mark, including
                            // "", is kept as is.
                            if ((string)dr[8] == "┛")
                            {
                                fnw.Parentheses = "┗";
                            }
                            else if ((string)dr[8] == "┓")
                            {
                                fnw.Parentheses = "┏";
                            }
                            else
                            {
                                fnw.Parentheses = (string)dr[8];
                            }
                            fnws.Add(fnw);
                            order += 1;

                            // When standard units are shown and one exists for this food and
                            // weight, an extra line carrying only the unit text follows the
                            // material.
                            if (NMService.isSunitDsp == true)
                            {
                                FoodStandardUnit fo11 = FoodStandardUnitManager.GetItem(fnw.FoodNumber, fnw.Weight);
                                if (fo11 != null)
                                {
                                    FoodNameWeight gnw = new FoodNameWeight();
                                    gnw.ID = sp_id;
                                    gnw.ItemName = "";
                                    gnw.Order = order;
                                    gnw.FoodNumber = "";
                                    gnw.MaterialName = "";
                                    gnw.Weight = 0;
                                    gnw.GroupName = "";
                                    // Inside an open bracket (┏ or ┃) the unit line carries ┃ so
                                    // the bracket is not broken; after ┗ or outside a bracket it
                                    // gets none.
                                    if (fnw.Parentheses == "┏" || fnw.Parentheses == "┃")
                                    {
                                        gnw.Parentheses = "┃";
                                    }
                                    else
                                    {
                                        gnw.Parentheses = "";
                                    }
                                    gnw.StandardUnit = fo11.PerUnit + " " + fo11.DisplayUnit;
                                    fnws.Add(gnw);
                                    order += 1;
                                }
                            }
                        }
                    }
                }
                // cc is the number of ★ entries, that is, how many dish names will sit in column 9
                // from row 3.
                foreach (var ei in fnws)
                {
                    if (((FoodNameWeight)ei).FoodNumber.Trim() == "★") cc += 1;
                }

                string sss = img[j];
                // IndexOf returns -1 when there is no drive separator, so a name like "a.jpg" is
                // prefixed with the image root, while "C:\x\a.jpg" (separator at index 1) is used
                // as given.
                if (sss.IndexOf(":\\") <= 0) sss = PathService.ImageRoot() + img[j];
                System.IO.FileInfo FInfo = new System.IO.FileInfo(sss);
                if (FInfo.Exists)
                {
                    // The image goes at row 3, column 2, with the block sized by SetMagen(3, 2,
                    // 15, 6). Raising cc to 15 keeps those 15 rows when the dish-list area is
                    // trimmed later.
                    SetMagen(3, 2, 15, 6);
                    SetCelAlignV(FarPoint.Win.Spread.CellVerticalAlignment.Top, 3, 2, 3, 2);
                    Image img1 = Image.FromFile(sss);
                    ImageCellType ict = new ImageCellType();
                    Spread1.ActiveSheet.Cells[3, 2].CellType = ict;
                    Spread1.ActiveSheet.Cells[3, 2].Value = img1;
                    if (cc < 15) cc = 15;
                }

                // Row 52 is the materials label row of the first dish block, whose header the
                // layout loop places at row 51.
                Spread1.ActiveSheet.Cells[52, 1].Value = "●";
                SetMagen(52, 2, 1, 3);
                Spread1.ActiveSheet.Cells[52, 2].Value = "材料　　（" + noOfPersons.ToString() + "人分）";

                for (int k = 1; k < sp_id; k++)
                {
                    row = (k - 1) * 53 + 104;
                }
                // n is 0 until the first dish header is written. rr0 is the first row of the
                // current dish's recipe cell, and cc0 is its recipe's newline count.
                int n = 0;
                int rr0 = 51;
                int cc0 = 0;
                foreach (FoodNameWeight fo in fnws)
                {
                    if (fo.FoodNumber.Trim() == "★")
                    {
                        // Before the next dish, one blank row is added and the previous dish's
                        // recipe column is closed. Example: rr0 = 52 with five materials (rows 53
                        // to 57) gives row = 58, so row - rr0 = 6. If cc0 = 10, then 6 < 9, the
                        // recipe block spans 12 rows and the next header moves to row 64. If cc0 =
                        // 3, the span is 6 rows and the header stays at 58.
                        if (n > 0)
                        {
                            row++;
                            if (row - rr0 < cc0 - 1)
                            {
                                SetMagen(rr0, 8, cc0 + 2, 2);
                                row = rr0 + cc0 + 2;
                            }
                            else
                            {
                                SetMagen(rr0, 8, row - rr0, 2);
                            }
                        }
                        else
                        {
                            // The first dish always starts at row 51, whatever row held before.
                            row = 51;
                        }
                        rr0 = row + 1;

                        // The header row gets a line in columns 1 to 10 and the dish name across
                        // them. The same name is also listed at row 2 + ID in column 9, so dish 1
                        // lands on row 3.
                        for (int i = 1; i <= 10; i++)
                        {
                            SetLine(row, i);
                        }
                        SetMagen(row, 1, 1, 10);
                        SetCelAlign(FarPoint.Win.Spread.CellHorizontalAlignment.Center, row, 1, row, 1);
                        Spread1.ActiveSheet.Cells[row, 1].Value = fo.MaterialName;
                        SetMagen(2 + fo.ID, 9, 1, 2);
                        Spread1.ActiveSheet.Cells[2 + fo.ID, 9].Value = fo.MaterialName;

                        SetCelAlign(FarPoint.Win.Spread.CellHorizontalAlignment.Left, row + 1, 8, row + 1, 8);
                        SetCelAlignV(FarPoint.Win.Spread.CellVerticalAlignment.Top, row + 1, 8, row + 1, 8);
                        Spread1.ActiveSheet.Cells[row + 1, 8].Value = fo.Recipe;
                        // The recipe's line count decides how many rows the recipe cell needs when
                        // this dish's block is closed.
                        cc0 = CountChar(fo.Recipe, '\n');

                        Spread1.ActiveSheet.Cells[row + 1, 1].Value = "●";
                        SetMagen(row + 1, 2, 1, 3);
                        Spread1.ActiveSheet.Cells[row + 1, 2].Value = "材料　　（" + noOfPersons.ToString() + "人分）";

                        // After this, row points at the label row (header + 1), and each following
                        // entry advances row by one before writing.
                        n = 2;
                        row++;
                        continue;
                    }
                    // The checks run in priority order: a group heading, then a bracketed line,
                    // then a unit-only line, then a plain material. A bracketed unit line
                    // therefore shows both the bracket and the unit.
                    if (fo.GroupName != "")
                    {
                        row++;
                        SetMagen(row, 1, 1, 3);
                        Spread1.ActiveSheet.Cells[row, 1].Value = fo.GroupName;
                        Spread1.ActiveSheet.Cells[row, 5].Value = "";
                    }
                    else if (fo.Parentheses != "")
                    {
                        row++;
                        Spread1.ActiveSheet.Cells[row, 1].Value = fo.Parentheses;
                        if (fo.StandardUnit != "")
                        {
                            Spread1.ActiveSheet.Cells[row, 4].Value = fo.StandardUnit;
                            Spread1.ActiveSheet.Cells[row, 5].Value = "";
                        }
                        else
                        {
                            Spread1.ActiveSheet.Cells[row, 2].Value = fo.MaterialName;
                            Spread1.ActiveSheet.Cells[row, 4].Value = fo.Weight;
                            Spread1.ActiveSheet.Cells[row, 5].Value = "g";
                        }
                    }
                    else if (fo.StandardUnit != "")
                    {
                        row++;
                        Spread1.ActiveSheet.Cells[row, 4].Value = fo.StandardUnit;
                        Spread1.ActiveSheet.Cells[row, 5].Value = "";
                    }
                    else
                    {
                        row++;
                        SetMagen(row, 2, 1, 2);
                        Spread1.ActiveSheet.Cells[row, 2].Value = fo.MaterialName;
                        Spread1.ActiveSheet.Cells[row, 4].Value = fo.Weight;
                        Spread1.ActiveSheet.Cells[row, 5].Value = "g";
                    }
                    n += 1;
                    if (rr == 0)
                    {
                        rr = j;
                    }
                }

                // row passes 51 only when at least one dish header was written. With no dishes,
                // row is still 3 and the sheet is hidden.
                if (row > 51)
                {
                    // Closes the last dish's recipe block with the same height rule used between
                    // dishes.
                    row++;
                    if (row - rr0 < cc0 - 1)
                    {
                        SetMagen(rr0, 8, cc0 + 2, 2);
                        row = rr0 + cc0 + 2;
                    }
                    else
                    {
                        SetMagen(rr0, 8, row - rr0, 2);
                    }
                    // Removes rows from row through 498. This must run before the dish-list trim
                    // below, because that trim removes earlier rows and would shift the index held
                    // in row.
                    Spread1.ActiveSheet.Rows.Remove(row, (500 - row) - 1);
                    Spread1.ActiveSheet.RowCount = row + 2;
                    Spread1.ActiveSheet.ColumnCount = 12;
                    // Removes rows 3 + cc through 49, leaving exactly cc rows from row 3 for the
                    // dish list or image. For example, cc = 4 removes rows 7 to 49.
                    Spread1.ActiveSheet.Rows.Remove(3 + cc, 50 - cc - 3);
                    if (TopIndex > 0)
                    {
                        TopIndex = Spread1.ActiveSheetIndex;
                    }
                }
                else
                {
                    Spread1.ActiveSheet.Visible = false;
                }
            }
            Spread1.ActiveSheetIndex = TopIndex;
        }
        

        /// <summary>
        /// Counts occurrences of c as the drop in length after every c is removed. For "a\nb\nc"
        /// with '\n' that is 5 - 3 = 2. s must not be null.
        /// </summary>
        public static int CountChar(string s, char c)
        {
            return s.Length - s.Replace(c.ToString(), "").Length;
        }
        /// <summary>
        /// Single-meal version: it writes only sheet 0, titled with the food kind and menu name,
        /// and builds the same entry list and dish blocks as the four-sheet overload.
        /// </summary>
        public void Prレシピ材料(int oneMealMenuMasterId, ref OneMealMenuMaster oneMealMenuMaster, ref DataTable dataTable)
        {
            ExcelName = "レシピ材料印刷.xlsx";
            SheetName = "レシピ材料印刷";
            PrYoko = true;
            PrSize = "A3";

            string srcFile = PathService.DataRoot() + "template90\\" + "template_" + ExcelName;
            string tempFile = PathService.Temp() + "work\\" + ExcelName;

            //Excelテンプレートを開く
            Spread1.OpenExcel(srcFile);
            // Sheet 0 is selected before anything is written, since every write below goes to the
            // active sheet.
            Spread1.ActiveSheetIndex = 0;
            FrmSpClear();
            DataRow dr;

            int row = 0;
            int sp_id = 0;
            string str;

            FoodNameWeight fnw = new FoodNameWeight();
            int noOfPersons = oneMealMenuMaster.NoOfPersons;
            
            // The title joins the food kind name and the menu name with a space instead of a
            // time-zone label.
            Spread1.ActiveSheet.Cells[0, 1].Value = oneMealMenuMaster.FoodKind.FoodKindName + " " + oneMealMenuMaster.MenuName.ToString();
            Spread1.ActiveSheet.Cells[0, 9].Value = "献立日:" + oneMealMenuMaster.MenuDate.ToString("yyyy/MM/dd");

            row = 3;
            sp_id = 0;
            int order = 0;
            string itemName = "";
            string recipe = "";
            ArrayList fnws = new ArrayList();
            // The table must follow the same column layout as in the other overload, and its last
            // row is skipped here too.
            for (int i = 0; i < dataTable.Rows.Count - 1; i++)
            {
                dr = dataTable.Rows[i];
                str = (string)dr[3];
                if (str.Trim() != "")
                {
                    if (str.Trim() == "★")
                    {
                        sp_id++;
                        order = 0;
                        itemName = OneItemMenuMasterManager.GetRecipe(NMService.isGroupId, (int)dr[1]);
                        recipe = OneItemMenuMasterManager.GetPretreatment(NMService.isGroupId, (int)dr[1]);
                    }
                    if (sp_id > 0)
                    {
                        fnw.ID = sp_id;
                        fnw.ItemName = itemName;
                        fnw.Order = order;
                        fnw.StandardUnit = "";
                        fnw.FoodNumber = (string)dr[3];
                        fnw.MaterialName = (string)dr[4];
                        fnw.Parentheses = recipe;
                        fnw.Recipe = itemName;
                        str = (string)dr[5];
                        if (double.TryParse(str, out double Weight))
                        {
                            fnw.Weight = double.Parse(str);
                        }
                        else
                        {
                            fnw.Weight = 0;
                        }
                        if ((string)dr[9] != "")
                        {
                             FoodNameWeight gnw = new FoodNameWeight();
                            gnw.ID = sp_id;
                            gnw.ItemName = "";
                            gnw.Order = order;
                            gnw.FoodNumber = "";
                            gnw.MaterialName = "";
                            gnw.Weight = 0;
                            gnw.GroupName = (string)dr[9];
                            gnw.Parentheses = "";
                            fnws.Add(gnw);
                            order += 1;
                            fnw.Order = order;
                        }
                        fnw.GroupName = "";
                        if ((string)dr[8] == "┛")
                        {
                            fnw.Parentheses = "┗";
                        }
                        else if ((string)dr[8] == "┓")
                        {
                            fnw.Parentheses = "┏";
                        }
                        else
                        {
                            fnw.Parentheses = (string)dr[8];
                        }
                        fnws.Add(fnw);
                        order += 1;

                        if (NMService.isSunitDsp == true)
                        {
                            FoodStandardUnit fo11 = FoodStandardUnitManager.GetItem(fnw.FoodNumber, fnw.Weight);
                            if (fo11 != null)
                            {
                                FoodNameWeight gnw = new FoodNameWeight();
                                gnw.ID = sp_id;
                                gnw.ItemName = "";
                                gnw.Order = order;
                                gnw.FoodNumber = "";
                                gnw.MaterialName = "";
                                gnw.Weight = 0;
                                gnw.GroupName = "";
                                if (fnw.Parentheses == "┏" || fnw.Parentheses == "┃")
                                {
                                    gnw.Parentheses = "┃";
                                }
                                else
                                {
                                    gnw.Parentheses = "";
                                }
                                gnw.StandardUnit = fo11.PerUnit + " " + fo11.DisplayUnit;
                                fnws.Add(gnw);
                                order += 1;
                            }
                        }
                    }
                }
            }
            // As in the other overload, cc counts the dishes and is raised to 15 below when an
            // image is placed, so the image rows survive the trim.
            int cc = 0;
            foreach (var ei in fnws)
            {
                if (((FoodNameWeight)ei).FoodNumber.Trim() == "★") cc += 1;
            }
            // The image name comes from the menu master itself, resolved against the image root
            // unless it contains a drive separator after the first character.
            string sss = oneMealMenuMaster.ImageFileName.ToString();
            if (sss.IndexOf(":\\") <= 0) sss = PathService.ImageRoot() + sss;
            System.IO.FileInfo FInfo = new System.IO.FileInfo(sss);
            if (FInfo.Exists)
            {
                SetMagen(3, 2, 15, 6);
                SetCelAlignV(FarPoint.Win.Spread.CellVerticalAlignment.Top, 3, 2, 3, 2);
                Image img1 = Image.FromFile(sss);
                ImageCellType ict = new ImageCellType();
                Spread1.ActiveSheet.Cells[3, 2].CellType = ict;
                Spread1.ActiveSheet.Cells[3, 2].Value = img1;
                if (cc < 15) cc = 15;
            }

            Spread1.ActiveSheet.Cells[52, 1].Value = "●";
            SetMagen(52, 2, 1, 3);
            Spread1.ActiveSheet.Cells[52, 2].Value = "材料　　（" + noOfPersons.ToString() + "人分）";

            int n = 0;
            // row starts at 51 here, so the first ★ header lands on row 51 without a separate
            // first-dish branch.
            row = 51;
            int rr0 = 51;
            int cc0 = 0;
            foreach (FoodNameWeight fo in fnws)
            {
                if (fo.FoodNumber.Trim() == "★")
                {
                    // Same closing rule as the other overload: a blank row, then a recipe span of
                    // cc0 + 2 rows when the recipe has more lines than the material rows,
                    // otherwise a span of row - rr0.
                    if (n > 0)
                    {
                        row++;
                        if (row - rr0 < cc0 - 1)
                        {
                            SetMagen(rr0, 8, cc0 + 2, 2);
                            row = rr0 + cc0 + 2;
                        }
                        else
                        {
                            SetMagen(rr0, 8, row - rr0, 2);
                        }
                    }
                    rr0 = row + 1;

                    for (int i = 1; i <= 10; i++)
                    {
                        SetLine(row, i);
                    }
                    SetMagen(row, 1, 1, 10);
                    SetCelAlign(FarPoint.Win.Spread.CellHorizontalAlignment.Center, row, 1, row, 1);
                    Spread1.ActiveSheet.Cells[row, 1].Value = fo.MaterialName;
                    SetMagen(2 + fo.ID, 9, 1, 2);
                    Spread1.ActiveSheet.Cells[2 + fo.ID, 9].Value = fo.MaterialName;

                    SetCelAlign(FarPoint.Win.Spread.CellHorizontalAlignment.Left, row + 1, 8, row + 1, 8);
                    SetCelAlignV(FarPoint.Win.Spread.CellVerticalAlignment.Top, row + 1, 8, row + 1, 8);
                    Spread1.ActiveSheet.Cells[row + 1, 8].Value = fo.Recipe;
                    cc0 = CountChar(fo.Recipe, '\n');

                    Spread1.ActiveSheet.Cells[row + 1, 1].Value = "●";
                    SetMagen(row + 1, 2, 1, 3);
                    Spread1.ActiveSheet.Cells[row + 1, 2].Value = "材料　　（" + noOfPersons.ToString() + "人分）";

                    n = 2;
                    row++;
                    continue;
                }
                // Entry types are tested in the same order and written to the same columns as in
                // the four-sheet version.
                if (fo.GroupName != "")
                {
                    row++;
                    SetMagen(row, 1, 1, 3);
                    Spread1.ActiveSheet.Cells[row, 1].Value = fo.GroupName;
                    Spread1.ActiveSheet.Cells[row, 5].Value = "";
                }
                else if (fo.Parentheses != "")
                {
                    row++;
                    Spread1.ActiveSheet.Cells[row, 1].Value = fo.Parentheses;
                    if (fo.StandardUnit != "")
                    {
                        Spread1.ActiveSheet.Cells[row, 4].Value = fo.StandardUnit;
                        Spread1.ActiveSheet.Cells[row, 5].Value = "";
                    }
                    else
                    {
                        Spread1.ActiveSheet.Cells[row, 2].Value = fo.MaterialName;
                        Spread1.ActiveSheet.Cells[row, 4].Value = fo.Weight;
                        Spread1.ActiveSheet.Cells[row, 5].Value = "g";
                    }
                }
                else if (fo.StandardUnit != "")
                {
                    row++;
                    Spread1.ActiveSheet.Cells[row, 4].Value = fo.StandardUnit;
                    Spread1.ActiveSheet.Cells[row, 5].Value = "";
                }
                else
                {
                    row++;
                    Spread1.ActiveSheet.Cells[row, 2].Value = fo.MaterialName;
                    Spread1.ActiveSheet.Cells[row, 4].Value = fo.Weight;
                    Spread1.ActiveSheet.Cells[row, 5].Value = "g";
                }
                n += 1;
            }

            // Unlike the four-sheet version, this closing step and the row trims run even when no
            // dish was found.
            row++;
            if (row - rr0 < cc0 - 1)
            {
                SetMagen(rr0, 8, cc0 + 2, 2);
                row = rr0 + cc0 + 2;
            }
            else
            {
                SetMagen(rr0, 8, row - rr0, 2);
            }
            // Trailing rows are removed first so that row still points at the right place. The
            // dish-list trim then removes rows 3 + cc through 49.
            Spread1.ActiveSheet.Rows.Remove(row, (500 - row) - 1);
            Spread1.ActiveSheet.RowCount = row + 2;
            Spread1.ActiveSheet.ColumnCount = 12;
            Spread1.ActiveSheet.Rows.Remove(3 + cc, 50 - cc - 3);
            // Only sheet 0 is used, so the other three template sheets are hidden and sheet 0 is
            // renamed after the menu.
            Spread1.Sheets[1].Visible = false;
            Spread1.Sheets[2].Visible = false;
            Spread1.Sheets[3].Visible = false;
            Spread1.ActiveSheet.SheetName = oneMealMenuMaster.MenuName;
        }
    }
}
