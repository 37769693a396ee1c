/*
 * Fills a workbook's four meal sheets with the recipe materials of one day's menu. For each meal,
 * MakeRecipeMaterialInsatu turns that meal's table rows into an ordered list of entries, each
 * keyed by recipe number and position. It places the meal image, copies a 53-row page block once
 * for each extra recipe, and writes the entries into those blocks. It then deletes unused rows
 * from every block and from the recipe list at the top of the sheet, renames the sheet after its
 * time zone and releases its COM references. All row arithmetic assumes the template page block
 * occupies rows 51–103.
 */
using System;
using System.IO;
using System.Data;
using System.Collections;
using System.Linq; // ベダ化
using System.Threading; //Thread
using System.Windows.Forms;
using System.Reflection;
using System.Drawing.Printing;
using System.Globalization;  //ベダ化
using Excel = Microsoft.Office.Interop.Excel;
using NutritionService; //コンパイルベダ化5
using NutritionService.BDac;
using NutritionService.Classes;
using NutritionService.CSV;
using NutritionService.BLogic;
using NutritionService.BObject;
// Cursor

using NutritionService.SUControl;


using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using Microsoft.CSharp.RuntimeBinder;
using BnD = NutritionService.Classes.DBService; // コンパイルベダ化

namespace NutritionPrint
{
    public partial class NutritionPrint : UserControl
    {


        // ============================================================
        // Recipe
        // ============================================================
        #region MakeRecipe
        private void MakeRecipeMaterialInsatu(Excel.Workbook rBook, int oneDayMenuId, ref DataTable dtMaster, ref DataTable dtBreakFast, ref DataTable dtLunch, ref DataTable dtDinner, ref DataTable dtMid, ref DataSet ds, OneDayMenuData oneDayMenuData)
        {
            // Counts the star rows seen so far in the current meal and serves as the current
            // recipe's ID, so recipe k owns the page block at rows 53k-2 through 53k+50 (k=1 gives
            // 51–103).
            int FirstRow = 0;
            int EndRow = 0;
            int j = 0;
            int i = 0;
            int Row2 = 0;
            // Reused as the working target row by the page copy, the entry writes and the trimming
            // pass.
            int inpRow = 3;
            // Stays 0 until an entry is written, then holds the meal number (1–4) that produced
            // the first entry, which picks the sheet activated at the end.
            int WaterIndex = 0;
            // Height of one recipe page block in rows; the literal 53 in the copy and trim loops
            // must stay equal to it.
            int MaxRow = 53;
            DataRow dr;
            string Check = "";
            int[] inPx = new int[6];
            DataTable dtb = null;
            string TimeCode = "";

            Excel.Range ray = null, R1 = null, R2 = null, R3 = null, L = null, L1 = null,L2=null;
            Excel.Worksheet worksheet;
            string[] inFile = new string[5];
            int[] imageLength = new int[5];
            string[,] xArray = new string[5, 6];
            string[] ArrayTime = new string[]{"", NMService.isTimeZone[0].TimeName, NMService.isTimeZone[1].TimeName, NMService.isTimeZone[2].TimeName, NMService.isTimeZone[3].TimeName}; //ベダり化
            var fnw = default(FoodNameWeight);
            Excel.Range RB;
            int SvPerson = 0;
            double WaríPerson;


            WaríPerson = 1;


            // Shown in the materials heading written to each page.
            SvPerson = oneDayMenuData.NoOfPersons;
            if (SvPerson > 1)
            {
                WaríPerson = 1d / SvPerson;
            }

            // Handles breakfast, lunch, dinner and snack in turn; i also indexes inFile, row i-1
            // of ds.Tables[5] and NMService.isTimeZone[i-1].
            for (i = 1; i <= 4; i++)
            {
                // switch Row
                switch (i)
                {
                    case 1:
                        dtb = dtBreakFast;
                        TimeCode = "朝食";
                        inFile[1] = ""; //ベダ化
                        break;

                    case 2:
                        dtb = dtLunch;
                        TimeCode = "昼食";
                        inFile[2] = "";
                        break;

                    case 3:
                        dtb = dtDinner;
                        TimeCode = "夕食";
                        inFile[3] = "";
                        break;

                    case 4:
                        dtb = dtMid;
                        TimeCode = "間食";
                        inFile[4] = "";
                        break;
                    

                    default:
                        break;
                }


                // ds.Tables[5] must have at least four rows; this value replaces the empty string
                // set in the switch.
                inFile[i] = ds.Tables[5].Rows[i - 1]["ImageName"].ToString();

                // 調理工程
                worksheet = (Excel.Worksheet)rBook.Sheets[getSheetIndex(TimeCode, rBook.Sheets)]; //ベダ化 2016.06.16　修正
                worksheet.PageSetup.RightHeader = "献立日:" + oneDayMenuData.MenuDate.ToString("yyyy/MM/dd"); //ベダ化
                worksheet.PageSetup.LeftHeader = oneDayMenuData.MenuName + " ( " + TimeCode + " )";//ベダ化
                // 材料A-D
                ray = worksheet.Cells;

                // Reset for each meal, because each sheet starts again with one page block and an
                // empty recipe list.
                inpRow = 3;
                FirstRow = 0;
                Row2 = 0;

                string recipeNm="";
                string pretreatment = "";
                var fnwFoodIdeaCodeKo=new ArrayList();
                // The loop stops before the table's last row, which is never read. Rows before the
                // first star row are read but ignored because FirstRow is still 0.
                for (int row = 0; row <dtb.Rows.Count-1  ; row++)
                {   //ベダ化
                    {
                        dr = dtb.Rows[row];


                        // Columns 3, 4, 5, 8 and 9 are cast straight to string, so a DBNull value
                        // in any of them throws.
                        string strs =  (string)dr[3];  //ベダ化  
                        if (strs .Trim() != "")
                        {
                            // 区分 にレシピ名を挿入
                            if (strs.Trim() == "★")
                            {
                                // A star in column 3 starts a new recipe. The ID goes up, the
                                // position counter j restarts at 0, and the recipe text and
                                // pretreatment are looked up by the menu item ID in column 1.
                                FirstRow = FirstRow + 1;

                                j = 0;
                                // 調理工程の値取得
                                recipeNm = OneItemMenuMasterManager.GetRecipe(this.GroupCode,(int) dr[1]); // 2016.04.25
                                pretreatment = OneItemMenuMasterManager.GetPretreatment(this.GroupCode, (int)dr[1]); // 2016.04.25

                            }
                            if (FirstRow > 0)
                            {
                                // Every row of the recipe, the star row included, becomes an entry
                                // tagged with the recipe ID and the next position.
                                fnw.ID = FirstRow;
                                fnw.ItemName = recipeNm;
                                fnw.Order = j;
                                // 2013/01/21  食品カテゴリ設定
                                fnw.StandardUnit = "";
                                // ^^^  2013/01/21

                                fnw.FoodNumber = (string)dr[3];
                                fnw.MaterialName = (string)dr[4];

                                fnw.Parentheses = pretreatment;
                                strs = (string)dr[5]; //ベダ化
                                double sbfvg;

                                // A weight that does not parse, such as an empty string, is stored
                                // as 0.
                                if (double.TryParse(strs, out sbfvg)) //ベダ化
                                {

                                    fnw.Weight = double.Parse(strs) ; //ベダ化
                                }
                                else
                                {
                                    fnw.Weight =0; //ベダ化
                                }

                                // A non-empty group name in column 9 adds a separate group-heading
                                // entry at the current position and pushes this row's material one
                                // position down.
                                strs = (string)dr[9]; //ベダ化
                                // 2011/09/28  データ入力変更で移動
                                if (strs != "")
                                {
                                        //　最初の┏　
                                        var fnwFIC = default(FoodNameWeight);
                                        fnwFIC.ID = FirstRow;
                                        fnwFIC.ItemName = "";
                                        fnwFIC.Order = j;
                                        fnwFIC.FoodNumber = "";
                                        fnwFIC.MaterialName = "";
                                        fnwFIC.Weight =0;
                                        fnwFIC.GroupName = (string)dr[9]  ; //ベダ化
                                        fnwFIC.Parentheses = "";

                                        fnwFoodIdeaCodeKo.Add(fnwFIC);
                                        j = j + 1;
                                        fnw.Order = j;
                                }
                                fnw.GroupName = "";

 
                                        // Closing bracket markers are turned into the matching
                                        // left-side marks (┛ to ┗, ┓ to ┏). Any other marker is
                                        // copied as it stands, so the bracket always draws in
                                        // column 2.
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
                                // ^^^  2013/01/21

                                fnwFoodIdeaCodeKo.Add(fnw);
                                j = j + 1;

                                // 2013/01/21  食品カテゴリ設定
                                if (NMService.isSunitDsp)
                                {
                                    // When standard-unit display is on and a unit is found for the
                                    // food and weight, an extra entry on the next position carries
                                    // the unit text.
                                    FoodStandardUnit fsu = FoodStandardUnitManager.GetItem(fnw.FoodNumber, fnw.Weight);
                                    if (fsu!=null)
                                    {
                                        var fnwFA=new FoodNameWeight();
                                        fnwFA.ID = FirstRow;
                                        fnwFA.ItemName = "";
                                        fnwFA.Order = j;
                                        fnwFA.FoodNumber = "";
                                        fnwFA.MaterialName = "";
                                        fnwFA.Weight =0;
                                        //'2013/01/21普通名に変更
                                        fnwFA.GroupName = "";
                                        // Inside an open bracket (┏ or ┃), the unit line continues
                                        // the bracket with ┃ so the drawn bracket stays unbroken.
                                        if (fnw.Parentheses == "┏" || fnw.Parentheses == "┃" )
                                        {
                                            fnwFA.Parentheses = "┃";
                                        }
                                        else
                                        {
                                            fnwFA.Parentheses = "";
                                        }
                                        // ^^^  2013/01/21
                                        //'2013/01/21  食品カテゴリ設定
                                        fnwFA.StandardUnit = fsu.PerUnit + " " + fsu.DisplayUnit;
                                        fnwFoodIdeaCodeKo.Add(fnwFA);
                                        j = j + 1;
                                    }
                                        
                                }
                            }
                        }
                    }
                    // ^^^  2013/01/21
                }

                // 画像ファイル
                string resfullname = inFile[i];
                // A name without a drive separator after its first character is taken as relative.
                // For example, "a.jpg" becomes ImageRoot()+"a.jpg", while "C:\x\a.jpg" is used
                // unchanged.
                if (!(resfullname.IndexOf(":\\") >0))
                {
                    resfullname = NutritionService.Classes.PathService.ImageRoot() + inFile[i]; //ベダ化
                }
                if (new  FileInfo(resfullname).Exists  )
                {
                    // The picture is stretched from the top-left of cell (3,2) to the top-left of
                    // cell (14,8). Its height is then capped at 200 points.
                    Excel.Pictures pics = ((Excel.Pictures)worksheet.Pictures(System.Reflection.Missing.Value));
                    Excel.Picture pic = pics.Insert(resfullname, System.Reflection.Missing.Value);
                    pic.Select(System.Reflection.Missing.Value);
                    RB = worksheet.Cells[3, 2];
                    pic.Top = (double)RB.Top;
                    pic.Left = (double)RB.Left;
                    L2 = worksheet.Cells[14, 8];
                    pic.Height = (double)L2.Top - (double)RB.Top;
                    pic.Width = (double)L2.Left - (double)RB.Left;
                    if (pic.Height > 200)
                    {
                        pic.Height = 200;
                    }

                    if (pic!=null ) System.Runtime.InteropServices.Marshal.ReleaseComObject(pic); // 2016-06-06 未調理 ガべジ化
                    if (pics!=null ) System.Runtime.InteropServices.Marshal.ReleaseComObject(pics); // 2016-06-06 未調理 ガべジ化

                    // With an image present, Row2 keeps at least rows 3–13 when the recipe list is
                    // trimmed below, so the picture area is not deleted.
                    if (Row2 < 11)
                    {
                        Row2 = 11;
                    }
                }

                // The heading is written before the template block is copied, so every copied page
                // carries the same person count.
                ray[52, 3] = "材料　　（" + SvPerson + "人分）"; //ベダ化

                // ページ雛形をレシピ数分コピー
                for (int C1 = 1; C1 <  FirstRow; C1++)
                {
                    // Copies template rows 51–103 once for each recipe after the first. The copies
                    // must exist before the entries are written, because later recipes' rows fall
                    // inside them.
                    L = (Excel.Range)worksheet.Range[DBService.setExcel(51, 1) + ":" + DBService.setExcel(103, 256)];//ベダ化
                    
                    L.Copy();
                    // Copy C1 goes to rows 53·C1+51 through 53·C1+103, so C1=1 fills rows 104–156
                    // as the block for recipe 2.
                    j = (C1 - 1) * 53 + 104;
                    EndRow = C1 * 53 + 103;
                    L1 = (Excel.Range)worksheet.Range[DBService.setExcel(j, 1) + ":" + DBService.setExcel(EndRow, 256)];//ベダ化
                    L1.PasteSpecial(Excel.XlPasteType.xlPasteAll, Excel.XlPasteSpecialOperation.xlPasteSpecialOperationNone, false, false);
                    inpRow = j;

                }
                // 材料の登録
                foreach (FoodNameWeight fnwItem in (IEnumerable)fnwFoodIdeaCodeKo)
                { 
                    
                    if (fnwItem.FoodNumber.Trim() == "★")
                    {
                        inpRow = fnwItem.ID * MaxRow - 2;
                        ray[inpRow, 2] = fnwItem.MaterialName;
                        ray[2 + fnwItem.ID, 10] = fnwItem.MaterialName;
                        ray[1 + inpRow, 9] = fnwItem.ItemName;
                    }
                    // 2013/01/21  食品カテゴリ設定
                    else if (fnwItem.GroupName != "")
                    {
                        // Other entries land at row 53·ID+Order-1. For example, recipe 1 position
                        // 1 is row 53, and recipe 2 position 3 is row 108.
                        inpRow = fnwItem.ID * MaxRow + fnwItem.Order - 1;
                        ray[inpRow, 2] = fnwItem.GroupName;
                        ray[inpRow, 6] = "";
                    }
                    else if (fnwItem.Parentheses != "")
                    {
                        inpRow = fnwItem.ID * MaxRow + fnwItem.Order - 1;
                        ray[inpRow, 2] = fnwItem.Parentheses;
                        if (fnwItem.StandardUnit != "")
                        {
                            
                            ray[inpRow, 5] = fnwItem.StandardUnit;
                            ray[inpRow, 6] = "";
                        }
                        else
                        {
                            ray[inpRow, 3] = fnwItem.MaterialName;
                            ray[inpRow, 5] = fnwItem.Weight;
                        }
                    }
                    else if (fnwItem.StandardUnit!="" )
                    {
                        inpRow = fnwItem.ID * MaxRow + fnwItem.Order - 1;
                        ray[inpRow, 5] = fnwItem.StandardUnit;
                        ray[inpRow, 6] = "";
                        // ^^^  2013/01/21
                    }
                    else
                    {
                        inpRow = fnwItem.ID * MaxRow + fnwItem.Order - 1;
                        ray[inpRow, 3] = fnwItem.MaterialName;
                        ray[inpRow, 5] = fnwItem.Weight;
                    }
                    // Set only on the first entry written across all meals, so later meals do not
                    // change it.
                    if (WaterIndex == 0)
                    {
                        WaterIndex = i;
                    }
                }
                // Blocks are trimmed from the last recipe back to the first, so deleting rows in a
                // later block never moves the rows of a block still to be trimmed.
                for (int C1 = FirstRow; C1 > 0; C1--)
                {
                    // The scan covers rows 53·C1-3 through 53·C1+49 (50–102 for the first block).
                    // It walks upward to the last row with visible text in column 5.
                    int StartRow = (C1 - 1) * 53 + 50;
                    int LastRow = C1 * 53 + 49;
                    for (int row =LastRow ; row >=StartRow ; row--)
					{
                        Check = ray[row, 5].ToString(); //ベダ化
                        RB = ray[row, 5]; //ベダ化
                        Check = RB.Text.ToString();
                        L = ray[row, 6] ;  //ベダ化
                        if ((Check.Trim()) != ""  )
                        {
                            inpRow = row + 1; //ベダ化
                            break;
                        }
                    }

                    // Deletes everything after that row up to the end of the scanned range,
                    // shifting the following blocks up.
                    L1 = ray.get_Range(inpRow + ":" + LastRow, Missing.Value);
                    L1.Delete(Excel.XlDeleteShiftDirection.xlShiftUp);

                }
                // 2002/07/05　★　項目が　mmax + ４（材料名表示）以下の場合は表示消去
                j = FirstRow;
                // The list trim keeps the rows that hold recipe names or the image, whichever
                // reach further down. For example, 3 recipes without an image deletes rows 6–48,
                // and with an image deletes rows 14–48.
                if (FirstRow < Row2)
                {
                    j = Row2;

                }
                // This runs after the block trimming because it moves every block up; the block
                // row numbers above assume the original layout.
                L1 = ((Excel.Worksheet)worksheet).get_Range(j + 3 + ":48", Missing.Value);
                L1.Delete(Excel.XlDeleteShiftDirection.xlShiftUp);

                // シートをアクティブ
                try
                {
                    // A failure while activating, selecting or renaming only writes the sheet's
                    // name to the console, and the next meal still runs.
                    ExcelSheetActive(worksheet );

                    L = ((Excel.Worksheet)worksheet).get_Range(DBService.setExcel(1, 1) + ":" + DBService.setExcel(1, 1) + "", Missing.Value);
                    L.Select();

                    // The sheet takes the time-zone name for its meal, replacing the name it was
                    // found by.
                    if (i == 1)
                    {
                        worksheet.Name = NMService.isTimeZone[0].TimeName;
                    }
                    if (i == 2)
                    {
                        worksheet.Name =  NMService.isTimeZone[1].TimeName;
                    }
                    if (i == 3)
                    {
                        worksheet.Name =  NMService.isTimeZone[2].TimeName;
                    }
                    if (i == 4)
                    {
                        worksheet.Name =  NMService.isTimeZone[3].TimeName;
                    }
                }catch
                {
                    Console.Write("失敗" + worksheet.Name);
                }

                // Releasing the range and sheet at the end of each pass frees the Excel COM
                // objects that were fetched for this meal.
                if (ray!=null) System.Runtime.InteropServices.Marshal.ReleaseComObject(ray); // 2016-06-06 未調理 ガべジ化
                if (worksheet!=null ) System.Runtime.InteropServices.Marshal.ReleaseComObject(worksheet); // 2016-06-06 未調理 ガべジ化
   
    
            }   // 時間ループ

            // Activates the sheet at position WaterIndex. When no entries were written, WaterIndex
            // is 0 and the failure is swallowed by the empty catch.
            try
            {

                // 水分
                worksheet = ((Excel.Worksheet)rBook.Sheets[WaterIndex]);
                ExcelSheetActive(worksheet);

                if (worksheet!=null ) System.Runtime.InteropServices.Marshal.ReleaseComObject(worksheet); // 2016-06-06 未調理 ガべジ化
     
            }catch
            {
            }

            // Releases whatever range references the method variables still hold; the null checks
            // skip variables that were never assigned.
            if (R1!=null ) System.Runtime.InteropServices.Marshal.ReleaseComObject(R1); // 2016-06-06 未調理 ガべジ化
   
            if (R3!=null ) System.Runtime.InteropServices.Marshal.ReleaseComObject(R3); // 2016-06-06 未調理 ガべジ化
            if (R2 !=null) System.Runtime.InteropServices.Marshal.ReleaseComObject(R2); // 2016-06-06 未調理 ガべジ化
            if (ray != null) System.Runtime.InteropServices.Marshal.ReleaseComObject(ray); // 2016-06-06 未調理 ガべジ化
    



        }
        #endregion  // MakeRecipe

    }
}
