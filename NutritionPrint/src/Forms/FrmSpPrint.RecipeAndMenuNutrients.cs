/*
 * Fills FarPoint spreadsheet templates for printing: a recipe sheet that lays out each dish of a
 * one-day menu as a 53-row block of ingredients, and a menu-nutrient sheet covering either a whole
 * day split into four meal times or a single meal. Each print method loads its xlsx template from
 * the data root's template90 folder into Spread1's active sheet, calls FrmSpClear, and then writes
 * values into fixed template cells. Nutrient figures come from FoodIngredientManager.GetItems.
 * They are added into running amino, fatty, tomato and car objects by the matching managers' Sum
 * methods, then turned into display values by SetEiyouChange and GetVariousRate. Spread1,
 * ExcelName and SheetName are form state shared by these methods.
 */
using FarPoint.Excel;
using NutritionService.BLogic;
using NutritionService.BObject;
using NutritionService.Classes;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Windows.Forms;

namespace NutritionPrint.Forms
{
    public partial class FrmSpPrint : Form
    {
        /// <summary>
        /// Places a food-guide image only when FoodGuideDataManager reports a path for this type
        /// and value and a file exists there; if the file is absent, nothing is drawn and no error
        /// is raised.
        /// </summary>
        private void Make食事バランスガイド印刷_SetImage(int type, int val)
        {
            string savePath = FoodGuideDataManager.GetImagePath(type, val);
            if (File.Exists(savePath))
            {
                SetImage(type, val);
            }
        }

        /// <summary>
        /// レシピ印刷
        /// </summary>
        /// <param name="oneDayMenuId">1日献立データID</param>
        /// <param name="dtBreakFast">朝用</param>
        /// <param name="dtLunch">昼用</param>
        /// <param name="dtDinner">夕用</param>
        /// <param name="dtMid">間食用</param>
        public void Prレシピ印刷(int oneDayMenuId, ref DataTable dtMaster, ref DataTable dtBreakFast, ref DataTable dtLunch, ref DataTable dtDinner, ref DataTable dtMid, ref DataSet ds, OneDayMenuData oneDayMenuData)
        {
            // Excel名
            ExcelName = "レシピ印刷.xlsx";
            // ExcelName and SheetName are form fields rather than locals, so the values set here
            // stay in effect after this method returns.
            SheetName = "レシピ";

            // The template name is built from ExcelName: for example,
            // DataRoot()\template90\template_レシピ印刷.xlsx.
            string xlsPath = PathService.DataRoot() + @"template90\" + @"template_" + ExcelName;
            string xlsFile = PathService.Temp() + @"work\" + ExcelName;

            // Sheet 0 of the template replaces the active sheet's contents. FrmSpClear is then
            // called on that freshly loaded sheet, before any cell is written.
            Spread1.ActiveSheet.OpenExcel(xlsPath, 0);
            FrmSpClear();

            int nSheetCount = 0;
            // sheetCnt is the dish block number and is not reset between meal times. If breakfast
            // has two dishes, they get IDs 1 and 2, and lunch's first dish gets 3. Each ID selects
            // its own 53-row block on the sheet.
            int sheetCnt = 0;
            int retuCnt = 0;
            int rowNum = 0;
            DataRow row;
            string strVal;

            DataTable dt = null;
            int SheetFlag = 0;
            string[] TimeName = new string[5];
            int[] FoodCount = new int[5];
            int MaxCount = 0;
            string[,] EachFoodCount = new string[5, 6];
            // Index 0 is left empty so that positions 1 to 4 line up with the meal-time numbers
            // used by the loop below; they take NMService.isTimeZone[0] to [3].
            string[] TimeZone = new string[5] { "", NMService.isTimeZone[0].TimeName, NMService.isTimeZone[1].TimeName, NMService.isTimeZone[2].TimeName, NMService.isTimeZone[3].TimeName };

            //レシピ情報
            FoodNameWeight foodInfo;
            // One FoodNameWeight instance is created here, before any loop, and is filled in again
            // for each ingredient row.
            foodInfo = new FoodNameWeight();

            // heightCnt is the number of persons and is printed in the materials header. Perkind
            // is 1/persons when there is more than one person; for 4 persons it is 0.25.
            int heightCnt = oneDayMenuData.NoOfPersons;

            double Perkind = 1;
            if (heightCnt > 1)
            {
                Perkind = 1d / heightCnt;
            }

            MaxCount = 0;
            // Meal times run 1 to 4 in the order breakfast, lunch, dinner, snack. Each pass reads
            // that meal's table into foodArray and then writes it out.
            for (int i1 = 1; i1 <= 4; i1++)
            {
                switch (i1)
                {
                    case 1:  //朝食
                        dt = dtBreakFast;
                        TimeName[1] = "";
                        break;
                    case 2: //昼食
                        dt = dtLunch;
                        TimeName[2] = "";
                        break;
                    case 3: //夕食
                        dt = dtDinner;
                        TimeName[3] = "";
                        break;
                    case 4: //間食
                        dt = dtMid;
                        TimeName[4] = "";
                        break;
                }

                //配置しているExcelに合わせて項目の各行を決定する
                rowNum = 3;     //レシピ開始位置
                retuCnt = 0;
                // heightNo is the row position inside the current dish block. It restarts at 0 on
                // each "★" row and grows by one for every entry added, including inserted
                // group-heading and standard-unit lines.
                int heightNo = 0;
                string dishName = string.Empty;
                string pretreatment = string.Empty;
                // foodArray is rebuilt for each meal time, and its entries are written to the
                // sheet only after the whole table has been scanned.
                System.Collections.ArrayList foodArray = new System.Collections.ArrayList();
                // The loop bound is Count - 1, so rows 0 through Count-2 are read and the final
                // row of each table is not visited.
                for (int i2 = 0; i2 < dt.Rows.Count - 1; i2++)
                {
                    row = dt.Rows[i2];
                    // Column 3 holds either the food number or the "★" dish marker, and blank
                    // values are skipped. The (string) casts throw InvalidCastException if a cell
                    // holds DBNull or any non-string value.
                    strVal = (string)row[3];
                    if (strVal.Trim() != "")
                    {
                        // Each "★" row starts a new dish block: the block number grows by one (it
                        // runs on through the day's meals) and the in-block row counter restarts at
                        // zero.
                        if (strVal.Trim() == "★")
                        {
                            sheetCnt += 1;
                            heightNo = 0;
                            // Dish text and pretreatment text are looked up by the one-item menu
                            // id in column 1 under the current group id, once per dish, and reused
                            // for that dish's rows.
                            dishName = NutritionService.BLogic.OneItemMenuMasterManager.GetRecipe(NMService.isGroupId, (int)row[1]);
                            pretreatment = NutritionService.BLogic.OneItemMenuMasterManager.GetPretreatment(NMService.isGroupId, (int)row[1]);
                        }
                        // Rows that come before the first "★" of the day are ignored, because
                        // sheetCnt is still 0 at that point.
                        if (sheetCnt > 0)
                        {
                            foodInfo.ID = sheetCnt;
                            foodInfo.ItemName = dishName;
                            foodInfo.Order = heightNo;
                            foodInfo.StandardUnit = "";
                            // For the "★" row itself, FoodNumber becomes "★", and the writing loop
                            // treats that entry as the dish heading, with MaterialName from column
                            // 4 as the dish name.
                            foodInfo.FoodNumber = (string)row[3];
                            foodInfo.MaterialName = (string)row[4];
                            foodInfo.Parentheses = pretreatment;
                            strVal = (string)row[5];
                            // Column 5 is the weight as text. Anything that does not parse as a
                            // double, including an empty string, is stored as 0.
                            if (double.TryParse(strVal, out var qty))
                            {
                                foodInfo.Weight = double.Parse(strVal);
                            }
                            else
                            {
                                foodInfo.Weight = 0;
                            }
                            // A non-empty column 9 produces a separate group-heading entry in its
                            // own row slot before the ingredient. The ingredient's Order is then
                            // moved down by one; for example, heading at Order 2 and ingredient at
                            // Order 3.
                            if ((string)row[9] != "")
                            {
                                FoodNameWeight foodinfo2;
                                foodinfo2 = new FoodNameWeight();
                                foodinfo2.ID = sheetCnt;
                                foodinfo2.ItemName = "";
                                foodinfo2.Order = heightNo;
                                foodinfo2.FoodNumber = "";
                                foodinfo2.MaterialName = "";
                                foodinfo2.Weight = 0;
                                foodinfo2.GroupName = (string)row[9];
                                foodinfo2.Parentheses = "";
                                foodArray.Add(foodinfo2);
                                heightNo = heightNo + 1;
                                foodInfo.Order = heightNo;
                            }
                            foodInfo.GroupName = "";
                            // Column 8 carries a bracket mark. "┛" is stored as "┗" and "┓" as
                            // "┏", and any other value is copied as is. This overwrites the
                            // pretreatment text set a few lines above, so Parentheses ends up
                            // holding only the column 8 value.
                            if ((string)row[8] == "┛")
                            {
                                foodInfo.Parentheses = "┗";
                            }
                            else if ((string)row[8] == "┓")
                            {
                                foodInfo.Parentheses = "┏";
                            }
                            else
                            {
                                foodInfo.Parentheses = (string)row[8];
                            }
                            foodArray.Add(foodInfo);
                            heightNo = heightNo + 1;
                            // When standard-unit display is on, a lookup by food number and weight
                            // that finds a unit adds one more line under the ingredient showing
                            // "PerUnit DisplayUnit". That line continues the bracket with "┃" when
                            // the ingredient opens ("┏") or continues ("┃") one.
                            if (NMService.isSunitDsp)
                            {
                                FoodStandardUnit standardinfo = FoodStandardUnitManager.GetItem(foodInfo.FoodNumber, foodInfo.Weight);
                                if (standardinfo != null)
                                {
                                    FoodNameWeight foodinfo2;
                                    foodinfo2 = new FoodNameWeight();
                                    foodinfo2.ID = sheetCnt;
                                    foodinfo2.ItemName = "";
                                    foodinfo2.Order = heightNo;
                                    foodinfo2.FoodNumber = "";
                                    foodinfo2.MaterialName = "";
                                    foodinfo2.Weight = 0;
                                    foodinfo2.GroupName = "";
                                    if (foodInfo.Parentheses == "┏" || foodInfo.Parentheses == "┃")
                                    {
                                        foodinfo2.Parentheses = "┃";
                                    }
                                    else
                                    {
                                        foodinfo2.Parentheses = "";
                                    }
                                    foodinfo2.StandardUnit = standardinfo.PerUnit + " " + standardinfo.DisplayUnit;
                                    foodArray.Add(foodinfo2);
                                    heightNo = heightNo + 1;
                                }
                            }
                        }
                    }
                }
                // The materials header is written to the same cell on every meal-time pass, so the
                // person count appears once.
                Spread1.ActiveSheet.Cells[52, 2].Value = "材料　　（" + heightCnt.ToString() + "人分）";
                // Entries are placed by ID and Order. A dish heading goes to row ID*53-2, its
                // ItemName to the row below in column 8, and its name also goes into an index cell
                // at row 2+ID, column 9. Other entries go to row ID*53+Order-1; for ID 1, Order 1
                // this is row 53, and for ID 2, Order 1 it is row 106. The order of the branches
                // matters: an entry with both a bracket and a standard unit is printed as a
                // bracketed unit line.
                foreach (FoodNameWeight fna in foodArray)
                {
                    if (fna.FoodNumber.Trim() == "★")
                    {
                        rowNum = fna.ID * 53 - 2;
                        Spread1.ActiveSheet.Cells[rowNum, 1].Value = fna.MaterialName;
                        Spread1.ActiveSheet.Cells[2 + fna.ID, 9].Value = fna.MaterialName;
                        Spread1.ActiveSheet.Cells[rowNum + 1, 8].Value = fna.ItemName;
                    }
                    else if (fna.GroupName != "")
                    {
                        rowNum = fna.ID * 53 + fna.Order - 1;
                        Spread1.ActiveSheet.Cells[rowNum, 1].Value = fna.GroupName;
                        Spread1.ActiveSheet.Cells[rowNum, 5].Value = "";
                    }
                    else if (fna.Parentheses != "")
                    {
                        rowNum = fna.ID * 53 + fna.Order - 1;
                        Spread1.ActiveSheet.Cells[rowNum, 1].Value = fna.Parentheses;
                        if (fna.StandardUnit != "")
                        {
                            Spread1.ActiveSheet.Cells[rowNum, 4].Value = fna.StandardUnit;
                            Spread1.ActiveSheet.Cells[rowNum, 5].Value = "";
                        }
                        else
                        {
                            Spread1.ActiveSheet.Cells[rowNum, 2].Value = fna.MaterialName;
                            Spread1.ActiveSheet.Cells[rowNum, 4].Value = fna.Weight;
                        }
                    }
                    else if (fna.StandardUnit != "")
                    {
                        rowNum = fna.ID * 53 + fna.Order - 1;
                        Spread1.ActiveSheet.Cells[rowNum, 4].Value = fna.StandardUnit;
                        Spread1.ActiveSheet.Cells[rowNum, 5].Value = "";
                    }
                    else
                    {
                        rowNum = fna.ID * 53 + fna.Order - 1;
                        Spread1.ActiveSheet.Cells[rowNum, 2].Value = fna.MaterialName;
                        Spread1.ActiveSheet.Cells[rowNum, 4].Value = fna.Weight;
                    }
                    // SheetFlag records the first meal time (1 to 4) that produced any entry. Once
                    // set it stays nonzero, which keeps the sheet visible in the check below for
                    // every later meal time.
                    if (SheetFlag == 0)
                    {
                        SheetFlag = i1;
                    }
                }
                // A rowNum of 4 or less means nothing was written past the header for this meal
                // time; when no earlier meal time wrote either, the active sheet is hidden.
                if (rowNum > 4 || SheetFlag != 0)
                {
                    Spread1.ActiveSheet.Visible = true;
                    if (nSheetCount > 0)
                    {
                        nSheetCount = Spread1.ActiveSheetIndex;
                    }
                }
                else
                {
                    Spread1.ActiveSheet.Visible = false;
                }
            }
            // The index collected in nSheetCount is applied as the active sheet once all four meal
            // times are written.
            Spread1.ActiveSheetIndex = nSheetCount;
        }
        /// <summary>
        /// 献立栄養
        /// </summary>
        /// <param name="oneDayMenuId">1日献立データID</param>
        /// <param name="dtBreakFast">朝用</param>
        /// <param name="dtLunch">昼用</param>
        /// <param name="dtDinner">夕用</param>
        /// <param name="dtMid">間食用</param>
        public void Pr献立栄養(int oneDayMenuId, ref DataTable dtMaster, ref DataTable dtBreakFast, ref DataTable dtLunch, ref DataTable dtDinner, ref DataTable dtMid, ref DataSet ds, OneDayMenuData oneDayMenuData)
        {
            // Excel名
            ExcelName = "献立栄養印刷.xlsx";
            // The one-day and one-meal nutrient methods use the same template and sheet name; only
            // the data source and the row layout differ.
            SheetName = "献立栄養";

            string xlsPath = PathService.DataRoot() + @"template90\" + @"template_" + ExcelName;
            string xlsFile = PathService.Temp() + @"work\" + ExcelName;

            Spread1.ActiveSheet.OpenExcel(xlsPath, 0);
            FrmSpClear();

            int rowNum;
            // Positions 1 to 5 are the template start rows for breakfast, lunch, dinner, snack and
            // the day block (3, 13, 27, 40, 49). Dish names go one row below each start row, and
            // nutrient lines start on the start row itself.
            int[] mealTimeCount = new int[6];
            int[] areaCnt = new int[5];
            int mealNo;
            int[] WordCnt = new int[5];
            int[] MenulCnt = new int[5];
            int TimeAddcnt = 0;
            int itemCnt;
            int useCnt;
            DataRow row;

            var chkScrap = oneDayMenuData.ScrappageFlag;
            var chkWeight = oneDayMenuData.WeightchangeFlag;

            // itemArray holds up to 200 dish names for each meal time (1 to 4). eiyouAdd holds the
            // eight converted nutrient values for each meal, at positions 1 to 8; position 0 is
            // not used.
            string[,] itemArray = new string[5, 200];
            string[,] eiyouAdd = new string[5, 9];

            // These four objects collect the day totals. Each meal's own figures are computed into
            // separate objects and then added into these.
            FoodIngredientAmino amino = new FoodIngredientAmino();
            FoodIngredientFatty fatty = new FoodIngredientFatty();
            FoodIngredientTomato tomato = new FoodIngredientTomato();
            FoodIngredientCar car = new FoodIngredientCar();

            int heightCnt = oneDayMenuData.NoOfPersons;

            double Perkind = 1;
            if (heightCnt > 1)
            {
                Perkind = 1d / heightCnt;
            }

            //変更
            string list1date = string.Empty;
            string list2date = string.Empty;
            string list3date = string.Empty;
            string list4date = string.Empty;
            string list5date = string.Empty;
            string list6date = string.Empty;
            string list7date = string.Empty;
            string list8date = string.Empty;
            string list9date = string.Empty;
            string list10date = string.Empty;
            string list11date = string.Empty;
            string list12date = string.Empty;
            string list13date = string.Empty;
            string list14date = string.Empty;


            // Sheet1
            // 料理名
            mealNo = 0;

            // Each dtMaster row supplies a meal-time number in column 0 and a dish name in column
            // 3. Rows whose time number is above 4 are skipped, and WordCnt counts the names kept
            // for each meal time.
            for (; mealNo < dtMaster.Rows.Count; mealNo++)
            {
                row = dtMaster.Rows[mealNo];
                int timeZone;
                if (row[0] != null)
                {
                    timeZone = (int)row[0];
                    if (timeZone <= 4)
                    {
                        itemArray[timeZone, WordCnt[timeZone]] = (string)row[3];
                        WordCnt[timeZone] += 1;
                    }
                }
            }

            // 料理の最大表示数をセット
            areaCnt[1] = 12;
            areaCnt[2] = 26;
            areaCnt[3] = 39;
            areaCnt[4] = 48;

            // MenulCnt is the number of dish lines that fit in each meal's area. The loop below
            // adds one to TimeAddcnt for each dish beyond that limit; for example, 15 lunch dishes
            // against a limit of 13 add 2.
            MenulCnt[1] = 9;
            MenulCnt[2] = 13;
            MenulCnt[3] = 12;
            MenulCnt[4] = 8;

            TimeAddcnt = 0;
            for (mealNo = 1; mealNo <= 4; mealNo++)
            {
                if (WordCnt[mealNo] > MenulCnt[mealNo])
                {
                    for (useCnt = WordCnt[mealNo] - MenulCnt[mealNo]; useCnt > 0; useCnt--)
                    {
                        var temp = areaCnt[mealNo];
                        TimeAddcnt += 1;
                    }
                }
            }

            mealTimeCount[1] = 3;
            mealTimeCount[2] = 13;
            mealTimeCount[3] = 27;
            mealTimeCount[4] = 40;
            mealTimeCount[5] = 49;

            // The header row gets the food kind name and menu name in column 1 and the menu date
            // as yyyy/MM/dd in column 41.
            Spread1.ActiveSheet.Cells[0, 1].Value = oneDayMenuData.FoodKind.FoodKindName + " " + oneDayMenuData.MenuName.ToString();
            Spread1.ActiveSheet.Cells[0, 41].Value = "献立日:" + oneDayMenuData.MenuDate.ToString("yyyy/MM/dd");

            for (mealNo = 1; mealNo <= 4; mealNo++)
            {

                // Names are written one per row, with no cap, starting one row below the meal's
                // start row; breakfast begins at row 4 and lunch at row 14.
                rowNum = mealTimeCount[mealNo] + 1;
                for (useCnt = 0; useCnt < WordCnt[mealNo]; useCnt++)
                {
                    Spread1.ActiveSheet.Cells[rowNum, 1].Value = itemArray[mealNo, useCnt];
                    rowNum += 1;
                }
            }

            var wItemName = new string[8];
            var wUnitName = new string[8];
            var dblChange = new double[8];
            var PrChange = new List<PrChange>();
            var PrItem = new List<int>();
            // The conversion settings are read once under the "EiyouChange" key, and the same list
            // is passed to every SetEiyouChange call below.
            PrChange = PrChangeManager.GetList(NMService.isGroupId, "EiyouChange");
            var cnt1 = 0;

            // Blank names mark unused slots. Later checks on wItemName[k] != "" use this to skip
            // values for slots that have no label.
            for (int ab = 0; ab < 8; ab++)
            {
                wItemName[ab] = "";
                wUnitName[ab] = "";
            }
            // Settings with PrKbn set fill the eight label and unit slots in list order. At most
            // eight may be flagged; a ninth would index past the arrays and throw
            // IndexOutOfRangeException.
            foreach (var item in PrChange)
            {
                if (item.PrKbn)
                {
                    wItemName[cnt1] = item.EName;
                    wUnitName[cnt1] = item.UnitName;
                    cnt1++;
                }
            }

            // ファイル内容作成
            for (mealNo = 1; mealNo <= 4; mealNo++)
            {
                // Perkind goes into this per-meal list so the quantities come back tied to the
                // persons count; the one-meal method below applies Perkind itself instead.
                var onedaylist = ItemMaterialMasterTime(mealNo, ds, Perkind);

                double dblOriginal = 0;
                double dblOther = 0;
                double RetuRate = 0;

                foreach (var item in onedaylist)
                {
                    // GetScrappageRate fills dblOriginal and dblOther by ref, and its own return
                    // value is then replaced by RetuCalc. RetuCalc combines those two values with
                    // the menu's scrappage and weight-change flags, and each quantity is
                    // multiplied by the result.
                    RetuRate = FoodIngredientManager.GetScrappageRate(ref dblOriginal, ref dblOther, item.FoodNumber);
                    RetuRate = CalcService.RetuCalc(oneDayMenuData.ScrappageFlag, oneDayMenuData.WeightchangeFlag, dblOriginal, dblOther);
                    item.QuantityConsumed = item.QuantityConsumed * RetuRate;
                }

                var amino2 = new FoodIngredientAmino();
                var fatty2 = new FoodIngredientFatty();
                var tomato2 = new FoodIngredientTomato();
                var car2 = new FoodIngredientCar();

                // GetItems fills the four per-meal objects from the adjusted list. They must be
                // freshly created for each meal so that one meal's figures do not carry into the
                // next.
                FoodIngredientManager.GetItems(onedaylist, 1, ref tomato2, ref fatty2, ref amino2, ref car2);
                {
                    // SetEiyouChange returns eight values in slot order. Each one is stored at
                    // eiyouAdd position k+1 only when slot k has a label, so unlabeled positions
                    // stay null and print as empty cells.
                    dblChange = SetEiyouChange(PrChange, tomato2, fatty2);
                    if (wItemName[0] != "")
                    {
                        eiyouAdd[mealNo, 1] = dblChange[0].ToString();
                    }
                    if (wItemName[1] != "")
                    {
                        eiyouAdd[mealNo, 2] = dblChange[1].ToString();
                    }
                    if (wItemName[2] != "")
                    {
                        eiyouAdd[mealNo, 3] = dblChange[2].ToString();
                    }
                    if (wItemName[3] != "")
                    {
                        eiyouAdd[mealNo, 4] = dblChange[3].ToString();
                    }
                    if (wItemName[4] != "")
                    {
                        eiyouAdd[mealNo, 5] = dblChange[4].ToString();
                    }
                    if (wItemName[5] != "")
                    {
                        eiyouAdd[mealNo, 6] = dblChange[5].ToString();
                    }
                    if (wItemName[6] != "")
                    {
                        eiyouAdd[mealNo, 7] = dblChange[6].ToString();
                    }
                    if (wItemName[7] != "")
                    {
                        eiyouAdd[mealNo, 8] = dblChange[7].ToString();
                    }


                    // 栄養成分の合計値を計算する
                    FoodIngredientAminoManager.Sum(amino, amino2);
                    FoodIngredientFattyManager.Sum(fatty, fatty2);
                    FoodIngredientTomatoManager.Sum(tomato, tomato2);
                    FoodIngredientCarManager.Sum(car, car2);
                }
            }

            // Each meal gets eight nutrient lines starting at its start row: labels in column 32,
            // values in column 44 and units in column 48. For example, breakfast uses rows 3 to 10
            // and lunch uses rows 13 to 20.
            for (mealNo = 1; mealNo <= 4; mealNo++)
            {
                rowNum = mealTimeCount[mealNo] + 1;
                for (itemCnt = 1; itemCnt <= 8; itemCnt++)
                {
                    Spread1.ActiveSheet.Cells[rowNum - 1, 44].Value = eiyouAdd[mealNo, itemCnt];
                    Spread1.ActiveSheet.Cells[rowNum - 1, 32].Value = wItemName[itemCnt - 1];
                    Spread1.ActiveSheet.Cells[rowNum - 1, 48].Value = wUnitName[itemCnt - 1];
                    rowNum += 1;
                }
            }

            //１日のブロック
            rowNum = mealTimeCount[5] - 1;
            for (useCnt = 0; useCnt < 8; useCnt++)
            {
                Spread1.ActiveSheet.Cells[rowNum + useCnt, 1].Value = wItemName[useCnt];
                Spread1.ActiveSheet.Cells[rowNum + useCnt, 16].Value = wUnitName[useCnt];
            }

            //１日
            {
                // Day totals go to column 12 against the same eight labels. Column 29 then gets
                // six vitamin values rounded to 0, 2, 2, 1, 0 and 1 decimals in order.
                dblChange = SetEiyouChange(PrChange, tomato, fatty);
                if (wItemName[0] != "")
                {
                    Spread1.ActiveSheet.Cells[rowNum, 12].Value = dblChange[0].ToString();
                }
                if (wItemName[1] != "")
                {
                    Spread1.ActiveSheet.Cells[rowNum + 1, 12].Value = dblChange[1].ToString();
                }
                if (wItemName[2] != "")
                {
                    Spread1.ActiveSheet.Cells[rowNum + 2, 12].Value = dblChange[2].ToString();
                }
                if (wItemName[3] != "")
                {
                    Spread1.ActiveSheet.Cells[rowNum + 3, 12].Value = dblChange[3].ToString();
                }
                if (wItemName[4] != "")
                {
                    Spread1.ActiveSheet.Cells[rowNum + 4, 12].Value = dblChange[4].ToString();
                }
                if (wItemName[5] != "")
                {
                    Spread1.ActiveSheet.Cells[rowNum + 5, 12].Value = dblChange[5].ToString();
                }
                if (wItemName[6] != "")
                {
                    Spread1.ActiveSheet.Cells[rowNum + 6, 12].Value = dblChange[6].ToString();
                }
                if (wItemName[7] != "")
                {
                    Spread1.ActiveSheet.Cells[rowNum + 7, 12].Value = dblChange[7].ToString();
                }

                Spread1.ActiveSheet.Cells[rowNum, 29].Value = MathService.Round((tomato.RetinolEquivalance), 0).ToString();
                Spread1.ActiveSheet.Cells[rowNum + 1, 29].Value = MathService.Round(tomato.VitaminB1, 2).ToString();
                Spread1.ActiveSheet.Cells[rowNum + 2, 29].Value = MathService.Round(tomato.VitaminB2, 2).ToString();
                Spread1.ActiveSheet.Cells[rowNum + 3, 29].Value = MathService.Round(tomato.Niacin, 1).ToString();
                Spread1.ActiveSheet.Cells[rowNum + 4, 29].Value = MathService.Round(tomato.VitaminC, 0).ToString();
                Spread1.ActiveSheet.Cells[rowNum + 5, 29].Value = MathService.Round(tomato.VitaminD, 1).ToString();

                // GetVariousRate fills fourteen strings by ref. Only strings 1, 2, 4, 5, 6, 8, 9
                // and 10 are written, in that order, to column 47 on rows 48 to 55.
                FoodIngredientTomatoManager.GetVariousRate(tomato, fatty, ref list1date, ref list2date, ref list3date, ref list4date, ref list5date, ref list6date, ref list7date, ref list8date, ref list9date, ref list10date, ref list11date, ref list12date, ref list13date, ref list14date);

                Spread1.ActiveSheet.Cells[rowNum, 47].Value = list1date;
                Spread1.ActiveSheet.Cells[rowNum + 1, 47].Value = list2date;
                Spread1.ActiveSheet.Cells[rowNum + 2, 47].Value = list4date;
                Spread1.ActiveSheet.Cells[rowNum + 3, 47].Value = list5date;
                Spread1.ActiveSheet.Cells[rowNum + 4, 47].Value = list6date;
                Spread1.ActiveSheet.Cells[rowNum + 5, 47].Value = list8date;
                Spread1.ActiveSheet.Cells[rowNum + 6, 47].Value = list9date;
                Spread1.ActiveSheet.Cells[rowNum + 7, 47].Value = list10date;
            }
            // Setting RowCount to 58 keeps rows 0 to 57, which covers the day block ending at row
            // 55.
            Spread1.ActiveSheet.RowCount = (58);

        }

        /// <summary>
        /// 献立栄養
        /// </summary>
        /// <param name="oneMealMenuMasterId">1食献立ID</param>
        public void Pr献立栄養(int oneMealMenuMasterId, ref OneMealMenuMaster oneMealMenuMaster, ref DataTable dataTable)
        {
            // Excel名
            ExcelName = "献立栄養印刷.xlsx";
            SheetName = "献立栄養";

            string xlsPath = PathService.DataRoot() + @"template90\" + @"template_" + ExcelName;
            string xlsFile = PathService.Temp() + @"work\" + ExcelName;

            Spread1.ActiveSheet.OpenExcel(xlsPath, 0);
            FrmSpClear();

            int rowNum;
            int[] areaCnt = new int[5];
            int mealNo;
            int[] WordCnt = new int[5];
            int[] MenulCnt = new int[5];
            int itemCnt;
            int useCnt;
            DataRow row;

            var wItemName = new string[8];
            var wUnitName = new string[8];
            var dblChange = new double[8];
            var PrChange = new List<PrChange>();
            var PrItem = new List<int>();
            // The label slots are filled exactly as in the one-day method, under the same
            // "EiyouChange" key and with the same limit of eight flagged settings.
            PrChange = PrChangeManager.GetList(NMService.isGroupId, "EiyouChange");
            var cnt1 = 0;

            for (int ab = 0; ab < 8; ab++)
            {
                wItemName[ab] = "";
                wUnitName[ab] = "";
            }
            foreach (var item in PrChange)
            {
                if (item.PrKbn)
                {
                    wItemName[cnt1] = item.EName;
                    wUnitName[cnt1] = item.UnitName;
                    cnt1++;
                }
            }

            int ii1 = 0;
            int TimeAddcnt = 0;

            var chkScrap = oneMealMenuMaster.ScrappageFlag;
            var chkWeight = oneMealMenuMaster.WeightchangeFlag;

            string[,] itemArray = new string[5, 200];
            string[,] eiyouAdd = new string[5, 9];

            FoodIngredientAmino amino = new FoodIngredientAmino();
            FoodIngredientFatty fatty = new FoodIngredientFatty();
            FoodIngredientTomato tomato = new FoodIngredientTomato();
            FoodIngredientCar car = new FoodIngredientCar();

            // Perkind is 1/persons when there is more than one person. Unlike the one-day method,
            // it is multiplied into each material quantity directly below.
            int heightCnt = oneMealMenuMaster.NoOfPersons;

            double Perkind = 1;
            if (heightCnt > 1)
            {
                Perkind = 1d / heightCnt;
            }

            //変更
            string list1date = string.Empty;
            string list2date = string.Empty;
            string list3date = string.Empty;
            string list4date = string.Empty;
            string list5date = string.Empty;
            string list6date = string.Empty;
            string list7date = string.Empty;
            string list8date = string.Empty;
            string list9date = string.Empty;
            string list10date = string.Empty;
            string list11date = string.Empty;
            string list12date = string.Empty;
            string list13date = string.Empty;
            string list14date = string.Empty;

            // Sheet1
            // 料理名
            mealNo = 0;

            // Only rows marked "★" in column 3 count as dishes, and the dish name comes from
            // column 4. All names go into meal slot 1, because this sheet shows a single meal.
            for (; mealNo < dataTable.Rows.Count; mealNo++)
            {
                row = dataTable.Rows[mealNo];
                if(row[3].ToString().Trim() == "★")
                {
                    itemArray[1, WordCnt[1]] = (string)row[4];
                    WordCnt[1] += 1;
                }
            }

            // 料理の最大表示数をセット
            areaCnt[1] = 12;
            areaCnt[2] = 26;
            areaCnt[3] = 39;
            areaCnt[4] = 48;

            MenulCnt[1] = 9;
            MenulCnt[2] = 13;
            MenulCnt[3] = 12;
            MenulCnt[4] = 8;

            TimeAddcnt = 0;
            for (mealNo = 1; mealNo <= 4; mealNo++)
            {
                if (WordCnt[mealNo] > MenulCnt[mealNo])
                {
                    for (useCnt = WordCnt[mealNo] - MenulCnt[mealNo]; useCnt > 0; useCnt--)
                    {
                        var temp = areaCnt[mealNo];
                        TimeAddcnt += 1;
                    }
                }
            }

            Spread1.ActiveSheet.Cells[0, 1].Value = oneMealMenuMaster.FoodKind.FoodKindName + " " + oneMealMenuMaster.MenuName.ToString();
            Spread1.ActiveSheet.Cells[0, 41].Value = "献立日:" + oneMealMenuMaster.MenuDate.ToString("yyyy/MM/dd");
            // The single-meal layout clears two cells on row 2 and lists the dish names from row 3
            // downward.
            for (mealNo = 1; mealNo <= 1; mealNo++)
            {
                Spread1.ActiveSheet.Cells[2, 1].Value = "";
                Spread1.ActiveSheet.Cells[2, 2].Value = "";
                rowNum = 3;
                for (useCnt = 0; useCnt < WordCnt[mealNo]; useCnt++)
                {
                    Spread1.ActiveSheet.Cells[rowNum, 1].Value = itemArray[mealNo, useCnt];
                    rowNum += 1;
                }
            }

            // ファイル内容作成
            var OneItemList = OneItemMenuDataManager.GetList(NMService.isGroupId, oneMealMenuMaster);
            // ii1 stays 1, so the converted values land in eiyouAdd position 1, which the writing
            // loop below reads.
            ii1 = 1;

            foreach (var item in OneItemList)
            {
                var onelist = OneItemMenuMeterialMasterManager.GetListDetail(NMService.isGroupId, item.OneItemMenuMasterID);
                {
                    foreach (var items in onelist)
                    {
                        double dblOriginal = 0;
                        double dblOther = 0;
                        double RetuRate = 0;
                        RetuRate = FoodIngredientManager.GetScrappageRate(ref dblOriginal, ref dblOther, items.FoodNumber);
                        RetuRate = CalcService.RetuCalc(oneMealMenuMaster.ScrappageFlag, oneMealMenuMaster.WeightchangeFlag, dblOriginal, dblOther);
                        items.QuantityConsumed = items.QuantityConsumed * RetuRate;
                        items.QuantityConsumed = items.QuantityConsumed * Perkind;
                    }
                    var amino2 = new FoodIngredientAmino();
                    var fatty2 = new FoodIngredientFatty();
                    var tomato2 = new FoodIngredientTomato();
                    var car2 = new FoodIngredientCar();

                    FoodIngredientManager.GetItems(onelist, 1, ref tomato2, ref fatty2, ref amino2, ref car2);
                    {
                        // 栄養成分の合計値を計算する
                        FoodIngredientAminoManager.Sum(amino, amino2);
                        FoodIngredientFattyManager.Sum(fatty, fatty2);
                        FoodIngredientTomatoManager.Sum(tomato, tomato2);
                        FoodIngredientCarManager.Sum(car, car2);
                    }

                }
            }
            // The conversion runs once, on totals that already include every dish. The per-meal
            // lines and the day block below therefore both show the same meal totals.
            dblChange = SetEiyouChange(PrChange, tomato, fatty);
            if (wItemName[0] != "")
            {
                eiyouAdd[ii1, 1] = dblChange[0].ToString();
            }
            if (wItemName[1] != "")
            {
                eiyouAdd[ii1, 2] = dblChange[1].ToString();
            }
            if (wItemName[2] != "")
            {
                eiyouAdd[ii1, 3] = dblChange[2].ToString();
            }
            if (wItemName[3] != "")
            {
                eiyouAdd[ii1, 4] = dblChange[3].ToString();
            }
            if (wItemName[4] != "")
            {
                eiyouAdd[ii1, 5] = dblChange[4].ToString();
            }
            if (wItemName[5] != "")
            {
                eiyouAdd[ii1, 6] = dblChange[5].ToString();
            }
            if (wItemName[6] != "")
            {
                eiyouAdd[ii1, 7] = dblChange[6].ToString();
            }
            if (wItemName[7] != "")
            {
                eiyouAdd[ii1, 8] = dblChange[7].ToString();
            }


            for (mealNo = 1; mealNo <= 1; mealNo++)
            {
                // The eight nutrient lines occupy rows 3 to 10, in the same columns as the one-day
                // layout: 32 for labels, 44 for values and 48 for units.
                rowNum = 4;
                for (itemCnt = 1; itemCnt <= 8; itemCnt++)
                {
                    Spread1.ActiveSheet.Cells[rowNum - 1, 44].Value = eiyouAdd[mealNo, itemCnt];
                    Spread1.ActiveSheet.Cells[rowNum - 1, 32].Value = wItemName[itemCnt - 1];
                    Spread1.ActiveSheet.Cells[rowNum - 1, 48].Value = wUnitName[itemCnt - 1];
                    rowNum += 1;
                }
            }

            //１日のブロック
            rowNum = 48;
            for (useCnt = 0; useCnt < 8; useCnt++)
            {
                Spread1.ActiveSheet.Cells[rowNum + useCnt, 1].Value = wItemName[useCnt];
                Spread1.ActiveSheet.Cells[rowNum + useCnt, 16].Value = wUnitName[useCnt];
            }

            //１日
            {
                dblChange = SetEiyouChange(PrChange, tomato, fatty);
                if (wItemName[0] != "")
                {
                    Spread1.ActiveSheet.Cells[rowNum, 12].Value = dblChange[0].ToString();
                }
                if (wItemName[1] != "")
                {
                    Spread1.ActiveSheet.Cells[rowNum + 1, 12].Value = dblChange[1].ToString();
                }
                if (wItemName[2] != "")
                {
                    Spread1.ActiveSheet.Cells[rowNum + 2, 12].Value = dblChange[2].ToString();
                }
                if (wItemName[3] != "")
                {
                    Spread1.ActiveSheet.Cells[rowNum + 3, 12].Value = dblChange[3].ToString();
                }
                if (wItemName[4] != "")
                {
                    Spread1.ActiveSheet.Cells[rowNum + 4, 12].Value = dblChange[4].ToString();
                }
                if (wItemName[5] != "")
                {
                    Spread1.ActiveSheet.Cells[rowNum + 5, 12].Value = dblChange[5].ToString();
                }
                if (wItemName[6] != "")
                {
                    Spread1.ActiveSheet.Cells[rowNum + 6, 12].Value = dblChange[6].ToString();
                }
                if (wItemName[7] != "")
                {
                    Spread1.ActiveSheet.Cells[rowNum + 7, 12].Value = dblChange[7].ToString();
                }

                Spread1.ActiveSheet.Cells[rowNum, 29].Value = MathService.Round((tomato.RetinolEquivalance), 0).ToString();
                Spread1.ActiveSheet.Cells[rowNum + 1, 29].Value = MathService.Round(tomato.VitaminB1, 2).ToString();
                Spread1.ActiveSheet.Cells[rowNum + 2, 29].Value = MathService.Round(tomato.VitaminB2, 2).ToString();
                Spread1.ActiveSheet.Cells[rowNum + 3, 29].Value = MathService.Round(tomato.Niacin, 1).ToString();
                Spread1.ActiveSheet.Cells[rowNum + 4, 29].Value = MathService.Round(tomato.VitaminC, 0).ToString();
                Spread1.ActiveSheet.Cells[rowNum + 5, 29].Value = MathService.Round(tomato.VitaminD, 1).ToString();

                // Only strings 1, 2, 4, 5, 6, 8, 9 and 10 of the fourteen are written, matching
                // the one-day sheet.
                FoodIngredientTomatoManager.GetVariousRate(tomato, fatty, ref list1date, ref list2date, ref list3date, ref list4date, ref list5date, ref list6date, ref list7date, ref list8date, ref list9date, ref list10date, ref list11date, ref list12date, ref list13date, ref list14date);

                Spread1.ActiveSheet.Cells[rowNum, 47].Value = list1date;
                Spread1.ActiveSheet.Cells[rowNum + 1, 47].Value = list2date;
                Spread1.ActiveSheet.Cells[rowNum + 2, 47].Value = list4date;
                Spread1.ActiveSheet.Cells[rowNum + 3, 47].Value = list5date;
                Spread1.ActiveSheet.Cells[rowNum + 4, 47].Value = list6date;
                Spread1.ActiveSheet.Cells[rowNum + 5, 47].Value = list8date;
                Spread1.ActiveSheet.Cells[rowNum + 6, 47].Value = list9date;
                Spread1.ActiveSheet.Cells[rowNum + 7, 47].Value = list10date;

            }
            Spread1.ActiveSheet.RowCount = (58);
            // Rows 12 to 47 (36 rows) are removed. The block written at row 48 moves up to row 12,
            // and the sheet ends with 58 - 36 = 22 rows.
            Spread1.ActiveSheet.Rows.Remove(12, 36);
        }
    }
}
