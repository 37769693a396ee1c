/*
 * Builds three printable reports in the form's Spread1 sheet from Excel templates under the data
 * root's template90 folder: a nutrient breakdown for one item menu, a nutrient list over the menus
 * in a date range with grand total and average blocks, and a one-day menu table with per-meal
 * nutrient rows. Each report loads its template, clears or prepares the sheet, fills a string
 * buffer, then copies that buffer into sheet cells at a fixed row and column offset and trims the
 * sheet. Food weights are divided by the number of persons when it is above 1, then multiplied by
 * the factor CalcService.RetuCalc derives from the scrap and weight-change flags and rates. The
 * shared state is Spread1 together with the ExcelName, SheetName and PrZoom fields, which each
 * report sets before loading its template.
 */
using System.Data;
using System.Drawing.Printing;
using System.Windows.Forms;
using System;
using NutritionService.Classes;
using NutritionService.BLogic;
using NutritionService.BObject;
using NutritionService.Enums;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using System.Collections.Generic;
using FarPoint.Excel;
using NutritionService.Forms;
using FarPoint.Win.Spread.Model;

namespace NutritionPrint.Forms
{
    public partial class FrmSpPrint : Form
    {
        /// <summary>
        /// Lays out one row per food of the item menu, then a 計 row and a 合計 row, both built from
        /// the running totals. Each food's nutrients are scaled to its adjusted weight before they
        /// are summed.
        /// </summary>
        public void Pr栄養詳細Item(int oneItemMenuMasterId, ref OneItemMenuMaster oneItemMenuMaster, ref DataTable dataTable)
        {
            ExcelName = "栄養詳細印刷.xlsx";
            SheetName = "栄養詳細印刷";

            // ExcelName must be set first, because the template path is built from it.
            string XlsFileName = PathService.DataRoot() + @"template90\" + "template_" + this.ExcelName;
            string PrTempFileName = PathService.Temp() + @"work\" + this.ExcelName;
            this.Spread1.ActiveSheet.OpenExcel(XlsFileName, 0);
            FrmSpClear();

            int SpRow = 0;
            int[] retu = new int[5];
            int[] wRetu = new int[6];
            int[] r2Retu = new int[5];

            string[,] SpW = new string[5, 200];
            DataRow r;
            string st;

            var oneMenuFatty = new FoodIngredientFatty();
            var oneMenuIngre = new FoodIngredientTomato();
            var oneMenuCar = new FoodIngredientCar();

            double xWt;
            int i = 0;
            var Zserc = oneItemMenuMaster.ScrapFlag;
            var ZWerc = oneItemMenuMaster.WeightchangeFlag;

            string foodNo = "";
            double foodWt = 0;
            double wAllWt = 0;
            bool asta = false;
            // Turns the stored amounts into amounts for one person: with NoOfPersons = 4 the
            // factor is 0.25, and with 0 or 1 it stays 1.
            double wPerserons = 1;
            if (oneItemMenuMaster.NoOfPersons > 1)
                wPerserons = 1.0 / oneItemMenuMaster.NoOfPersons;
            // Buffer of up to 1000 rows and 71 columns. Buffer row n is copied to sheet row n + 6,
            // and buffer column c to sheet column c + 1.
            string[,] SpW1 = new string[1000, 71];
            SpRow = 0;
            this.Spread1.ActiveSheet.Cells[0, 1].Value = oneItemMenuMaster.Name.ToString();
            this.Spread1.ActiveSheet.Cells[0, 53].Value = "献立日:" + oneItemMenuMaster.ItemCreationDate.ToString("yyyy/MM/dd");

            asta = false;
            // Column 3 of each row decides its kind. "★" is a heading whose name goes into buffer
            // column 1 without advancing SpRow. A blank value skips the row. Any other value is a
            // food number.
            for (i = 0; i < dataTable.Rows.Count; i++)
            {
                if (asta == false)
                {
                    SpW1[SpRow, 0] = "";
                    asta = true;
                }
                r = dataTable.Rows[i];
                st = (string)r[3]; // '食品番号
                if (st.Trim() == "★")
                    SpW1[SpRow, 1] = (string)r[4]; // '食品名
                else if (st.Trim() != "")
                {  //'.食品
                    foodNo = (string)r[3]; // '食品番号
                    foodWt = Convert.ToDouble(r[5]) * wPerserons; // '使用量
                    double lWt = 0;
                    double nWt = 0;
                    var xx = 0.0;
                    // GetScrappageRate fills lWt and nWt for the food. Only these rates are used:
                    // its return value is replaced at once by the RetuCalc factor.
                    xx = FoodIngredientManager.GetScrappageRate(ref lWt, ref nWt, foodNo);
                    xx = CalcService.RetuCalc(oneItemMenuMaster.ScrapFlag, oneItemMenuMaster.WeightchangeFlag, lWt, nWt);
                    foodWt *= xx;// '使用量
                    var oneMenuFatty1 = new FoodIngredientFatty();
                    var oneMenuIngre1 = new FoodIngredientTomato();
                    var oneMenuCar1 = new FoodIngredientCar();
                    // Per-100 g style records are fetched fresh for each food, then GetItem scales
                    // each one by foodWt. The scaled copies go into the row and are also added
                    // into the oneMenu totals.
                    FoodIngredientManager.GetItems(foodNo, ref oneMenuIngre1, ref oneMenuFatty1, ref oneMenuCar1);
                    oneMenuFatty1 = FoodIngredientFattyManager.GetItem(oneMenuFatty1, foodWt);
                    oneMenuIngre1 = FoodIngredientTomatoManager.GetItem(oneMenuIngre1, foodWt);
                    oneMenuCar1 = FoodIngredientCarManager.GetItem(oneMenuCar1, foodWt);
                    FoodIngredientFattyManager.Sum(oneMenuFatty, oneMenuFatty1);
                    FoodIngredientTomatoManager.Sum(oneMenuIngre, oneMenuIngre1);
                    FoodIngredientCarManager.Sum(oneMenuCar, oneMenuCar1);
                    wAllWt += foodWt;
                    MakeEiyouSyousai_SetWriteBuf(ref SpW1, SpRow, (string)r[4], Convert.ToString(foodWt), oneMenuIngre1, oneMenuFatty1, oneMenuCar1);
                    SpRow++;
                } //'.食品
            } // '伝票明細数分ループ
              // '計
            MakeEiyouSyousai_SetWriteBuf(ref SpW1, SpRow, "計", Convert.ToString(wAllWt), oneMenuIngre, oneMenuFatty, oneMenuCar);
            // '計
            MakeEiyouSyousai_SetWriteBuf(ref SpW1, SpRow, "計", Convert.ToString(wAllWt), oneMenuIngre, oneMenuFatty, oneMenuCar);
            // The 計 buffer row sits at SpRow, which lands on sheet row SpRow + 6. The label,
            // margin and centring are applied to that cell here, and the label is written again
            // after the copy below.
            Spread1.ActiveSheet.Cells[SpRow + 6, 2].Value = "計";
            SetMagen(SpRow + 6, 2, 1, 2);
            SetCelAlign(CellHorizontalAlignment.Center, SpRow + 6, 2, SpRow + 6, 2);
            // Moves to the next row so that 合計 goes one line below 計. Both rows show the same
            // totals and the same wAllWt.
            SpRow++;
            // '合計
            MakeEiyouSyousai_SetWriteBuf(ref SpW1, SpRow, "合計", Convert.ToString(wAllWt), oneMenuIngre, oneMenuFatty, oneMenuCar);
            Spread1.ActiveSheet.Cells[SpRow + 6, 2].Value = "合計";
            SetMagen(SpRow + 6, 2, 1, 2);
            SetCelAlign(CellHorizontalAlignment.Center, SpRow + 6, 2, SpRow + 6, 2);

            // Copies buffer rows 0..SpRow into sheet rows 6..SpRow+6. Buffer columns 0..58 go to
            // sheet columns 1..59, which overwrites the labels written above.
            for (int k1 = 6; k1 <= SpRow + 6; k1++)
            {
                for (int k2 = 1; k2 < 60; k2++)
                {
                    Spread1.ActiveSheet.Cells[k1, k2].Value = SpW1[(k1 - 6), k2 - 1];
                }
            }
            // Puts the 計 and 合計 labels back, because the copy loop replaced sheet column 2 with
            // buffer column 1.
            Spread1.ActiveSheet.Cells[SpRow + 6 - 1, 2].Value = "計";
            Spread1.ActiveSheet.Cells[SpRow + 6, 2].Value = "合計";
            PrItemDelete(5, 55);
            // Cuts the sheet down to 61 columns and to the rows actually written, then hides
            // column 1 by giving it zero width.
            Spread1.ActiveSheet.ColumnCount = 61;
            Spread1.ActiveSheet.RowCount = SpRow + 7;
            Spread1.ActiveSheet.Columns[1].Width = 0;
        }

        /// <summary>
        /// Returns false, after showing a message, once 100 menus are reached. Each menu takes a
        /// block of 5 buffer rows, one for each of the four meal times plus a total row, followed
        /// by a 合計 block and a 平均 block.
        /// </summary>
        public bool Pr栄養一覧印刷(int FoodKindCode, string foodKindItem, DateTime rDate1, DateTime rDate2)
        {
            ExcelName = "栄養一覧印刷.xlsx";
            SheetName = "栄養一覧";

            string XlsFileName = PathService.DataRoot() + @"template90\" + "template_" + this.ExcelName;
            string PrTempFileName = PathService.Temp() + @"work\" + this.ExcelName;
            // Unlike the other two reports, this opens the template through Spread1 itself, then
            // switches to sheet 0.
            this.Spread1.OpenExcel(XlsFileName);
            FrmSpClear();
            Spread1.ActiveSheetIndex = 0;


            List<OneDayMenuData> listOneMenu = new List<OneDayMenuData>();
            List<KondateEiyouData> KondateEiyouDataList = new List<KondateEiyouData>();
            // 510 buffer rows hold at most 102 blocks of 5. With the 100-menu limit, the last
            // possible average block ends on buffer row 509.
            string[,] SpW = new string[30 * 17, 78];
            int row = 0;
            int wRow = 0;
            int n = 0;
            int ixCnt = 0;
            int i = 0;
            string fdKind = "";
            string[] TimeName = {
                                    "",NMService.isTimeZone[0].TimeName,
                                    NMService.isTimeZone[1].TimeName,
                                    NMService.isTimeZone[2].TimeName,
                                    NMService.isTimeZone[3].TimeName,"合計"};
            var retu = 0;

            // A code of 0 or below becomes an empty kind filter.
            if (FoodKindCode <= 0)
            {
                fdKind = "";
            }
            else
            {
                fdKind = FoodKindCode.ToString();
            }
            var kondateEiyoudata = new KondateEiyouData();

            // Slots 1 to 4 are per meal time and slot 5 is the all-meals total; slot 0 is never
            // allocated. KondateEiyouData2 collects one menu and is reset whenever it is written
            // out. KondateEiyouData1 collects every menu for the grand total.
            var KondateEiyouData1 = new KondateEiyouData[6];
            var KondateEiyouData2 = new KondateEiyouData[6];
            int mdID = -1;
            for (retu = 1; retu < 6; retu++)
            {
                KondateEiyouData1[retu] = new KondateEiyouData();
                KondateEiyouData2[retu] = new KondateEiyouData();
            }

            KondateEiyouDataList = OneDayMenuDataManager.GetListKondateEiyouData(NMService.isGroupId, rDate1, rDate2, fdKind);
            if (KondateEiyouDataList != null)
            {
                // The first menu's date, kind and name go into buffer row 0, column 0, before the
                // loop. Later headers are written when the menu ID changes.
                mdID = KondateEiyouDataList[0].OneDayMenuData_OneDayMenuID;
                row = (ixCnt * 5); // # '1行目に日付、献立名　　２行目以降に栄養情報を表示
                SpW[row, 0] = KondateEiyouDataList[0].OneDayMenuData_MenuDate.ToString("yyyy/MM/dd") + "\r\n" + foodKindItem + "\r\n" + KondateEiyouDataList[0].OneDayMenuData_MenuName;
                for (i = 0; i < KondateEiyouDataList.Count; i++)
                {
                    var Wp = 1d;
                    kondateEiyoudata = KondateEiyouDataList[i];
                    Wp = CalcService.RetuCalc(kondateEiyoudata.OneDayMenuData_ScrappageFlag, kondateEiyoudata.OneDayMenuData_WeightChangeFlag, kondateEiyoudata.FoodIngredientChart_ScrappageRate,
                        kondateEiyoudata.FoodIngredientChart_WeightChangeRate);
                    // A new menu ID closes the previous menu. Its block starts at (ixCnt - 1) * 5,
                    // and the new menu's header goes 5 rows further on. Example: the second menu
                    // makes ixCnt 1, the first menu fills rows 0–4 and the second header goes to
                    // row 5.
                    if (kondateEiyoudata.OneDayMenuData_OneDayMenuID != mdID)
                    {
                        ixCnt = ixCnt + 1;
                        // ixCnt reaches 100 while the 101st distinct menu is being started, so at
                        // most 100 menus are printed.
                        if (ixCnt >= 100)
                        {
                            DisplayMessage.ShowDialogMessage(0, "I3083", MessageType.INF, "一度に印刷する件数は " + 100 + " 件までにしてください。");
                            return false;
                        }
                        row = ((ixCnt - 1) * 5);
                        SpW[row + 5, 0] = kondateEiyoudata.OneDayMenuData_MenuDate.ToString("yyyy/MM/dd") + "\r\n" + foodKindItem + "\r\n" + kondateEiyoudata.OneDayMenuData_MenuName;
                        for (n = 1; n <= 5; n++)
                        {
                            wRow = (row + n - 1);
                            KondateEiyouData.Calc(ref KondateEiyouData2[n]);
                            SetWriteBuf(ref SpW, wRow, KondateEiyouData2[n]);
                            SpW[wRow, 1] = TimeName[n];
                            KondateEiyouData2[n] = new KondateEiyouData();
                        }
                        mdID = kondateEiyoudata.OneDayMenuData_OneDayMenuID;
                    }
                    // Each detail row is added twice into each accumulator: once into its meal
                    // time slot (OneMealMenuData_TimeZoneID) and once into slot 5. RetuCalc's
                    // factor Wp is passed for both weight arguments.
                    KondateEiyouData.Sum(ref KondateEiyouData2[kondateEiyoudata.OneMealMenuData_TimeZoneID], kondateEiyoudata, Wp, Wp);
                    KondateEiyouData.Sum(ref KondateEiyouData2[5], kondateEiyoudata, Wp, Wp);
                    KondateEiyouData.Sum(ref KondateEiyouData1[kondateEiyoudata.OneMealMenuData_TimeZoneID], kondateEiyoudata, Wp, Wp);
                    KondateEiyouData.Sum(ref KondateEiyouData1[5], kondateEiyoudata, Wp, Wp);
                }
                // The for loop always ends with i equal to Count, so this block always writes out
                // the last menu, whose block no later ID change would close.
                if (i == KondateEiyouDataList.Count)
                {
                    ixCnt = ixCnt + 1;
                    for (n = 1; n <= 5; n++)
                    {
                        row = ((ixCnt - 1) * 5); // '1行目に日付、献立名　　２行目以降に栄養情報を表示
                        wRow = (row + n - 1);
                        KondateEiyouData.Calc(ref KondateEiyouData2[n]);
                        SetWriteBuf(ref SpW, wRow, KondateEiyouData2[n]);
                        SpW[wRow, 1] = TimeName[n];
                        KondateEiyouData2[n] = new KondateEiyouData();
                    }
                }
                // SpCnt is the number of menu blocks written, and it is passed to Average for the
                // 平均 block.
                int SpCnt = ixCnt;
                ixCnt++;
                row = ((ixCnt - 1) * 5);
                SpW[row, 0] = "合計";
                for (n = 1; n <= 5; n++)
                {
                    wRow = (row + n - 1);
                    KondateEiyouData.Calc(ref KondateEiyouData1[n]);
                    SetWriteBuf(ref SpW, wRow, KondateEiyouData1[n]);
                    SpW[wRow, 1] = TimeName[n];
                    KondateEiyouData2[n] = new KondateEiyouData();
                }

                // The 平均 block reuses KondateEiyouData1 after the 合計 block has already run Calc on
                // it.
                ixCnt++;
                row = ((ixCnt - 1) * 5);
                SpW[row, 0] = "平均";
                for (n = 1; n <= 5; n++)
                {
                    wRow = row + n - 1;
                    KondateEiyouData.Average(ref KondateEiyouData1[n], SpCnt);
                    KondateEiyouData.Calc(ref KondateEiyouData1[n]);
                    SetWriteBuf(ref SpW, wRow, KondateEiyouData1[n]);
                    SpW[wRow, 1] = TimeName[n];
                    KondateEiyouData2[n] = new KondateEiyouData();
                }
                // Copies buffer rows 0..508 to sheet rows 6..514, moving each buffer column one
                // column to the right.
                for (int k1 = 6; k1 < 515; k1++)
                {
                    for (int k2 = 1; k2 < 68; k2++)
                    {
                        Spread1.ActiveSheet.Cells[k1, k2 - 1 + 1].Value = SpW[(k1 - 6), k2 - 1];
                    }
                }
                row = 6 + (ixCnt * 5);
                ixCnt++;
                // Sets row to the first sheet row after the average block, so it becomes the row
                // count. Example with 2 menus: the blocks fill buffer rows 0–19 and RowCount
                // becomes 26. With a null list row stays 0.
                row = 6 + ((ixCnt - 1) * 5);
            }
            PrItemDelete(3, 55);
            Spread1.ActiveSheet.ColumnCount = 68;
            Spread1.ActiveSheet.RowCount = row;
            return true;
        }
        /// <summary>
        /// Called by Pr献立表 right after its template loads, and has no effect.
        /// </summary>
        private void SetNonHead()
        {
        }
        /// <summary>
        /// Writes each meal time's food list into a 200-row layout: breakfast and lunch from column
        /// 1, dinner and the fourth time zone from column 41. It then writes per-meal and total
        /// nutrient rows into a block below that area and removes the unused rows in between. It
        /// stops without writing to the sheet if a meal list overflows the layout.
        /// </summary>
        public void Pr献立表(int oneDayMenuId, ref DataTable dtMaster, ref DataTable dtBreakFast, ref DataTable dtLunch, ref DataTable dtDinner, ref DataTable dtMid, ref DataSet ds, OneDayMenuData oneDayMenuData)
        {

            this.ExcelName = "献立表印刷.xlsx";
            this.SheetName = "献立表";
            // The zoom is set to 70% for this report only.
            PrZoom = 70.0f / 100.0f;

            string XlsFileName = PathService.DataRoot() + @"template90\" + "template_" + this.ExcelName;
            string PrTempFileName = PathService.Temp() + @"work\" + this.ExcelName;
            this.Spread1.ActiveSheet.OpenExcel(XlsFileName, 0);
            SetNonHead();

            // SpW holds the food list layout and SpW1 the nutrient block. SpW is displayed one
            // column to the left, while SpW1 keeps its columns and is moved down 198 rows.
            string[,] SpW = new string[200, 9 * 9];
            string[,] SpW1 = new string[30, 9 * 9];
            int i, ix;
            int mxRow = 1;
            int r, rc1;
            string[] TimeName = {
                                    "",NMService.isTimeZone[0].TimeName,
                                    NMService.isTimeZone[1].TimeName,
                                    NMService.isTimeZone[2].TimeName,
                                    NMService.isTimeZone[3].TimeName,"合計"};
            var PersonCount = oneDayMenuData.NoOfPersons;
            var zSerc = oneDayMenuData.ScrappageFlag;
            var zWerc = oneDayMenuData.WeightchangeFlag;

            double wPerserons = 1;
            if (PersonCount > 1)
                wPerserons = 1.0 / PersonCount;

            //'----- 献立表  左列
            Make_KondateTable(ref dtBreakFast);
            Make_KondateTable(ref dtLunch);
            Make_KondateTable(ref dtDinner);
            Make_KondateTable(ref dtMid);


            // i is the next free layout row and is shared between the two meals of a column, so
            // lunch starts right under breakfast.
            i = 2;
            ix = 1;
            if (!Make_KondateHyouTable_Upper(NMService.isTimeZone[0].TimeName, dtBreakFast, 1, ref i, ix, SpW))
                return;
            if (!Make_KondateHyouTable_Upper(NMService.isTimeZone[1].TimeName, dtLunch, 1, ref i, ix, SpW))
                return;
            // mxRow ends up as the lowest next-free row of either column, and it decides where the
            // unused rows are removed.
            mxRow = (i);

            i = 2;
            ix = 41;
            if (!Make_KondateHyouTable_Upper(NMService.isTimeZone[2].TimeName, dtDinner, 1, ref i, ix, SpW))
                return;
            if (!Make_KondateHyouTable_Upper(NMService.isTimeZone[3].TimeName, dtMid, 1, ref i, ix, SpW))
                return;
            if (i > mxRow)
                mxRow = i;

            var foodData = new fintIngredientTomato();
            var oneMenuFatty = new FoodIngredientFatty();
            var oneMenuIngre = new FoodIngredientTomato();
            var oneMenuCar = new FoodIngredientCar();
            // r = 1 to 4 are the meal times and r = 5 is the total. The total reuses the objects
            // summed over r = 1..4, so it must be handled last.
            for (r = 1; r <= 5; r++)
            {
                var oneMenuFatty1 = new FoodIngredientFatty();
                var oneMenuIngre1 = new FoodIngredientTomato();
                var oneMenuCar1 = new FoodIngredientCar();
                if (r != 5)
                { // ' 「合計」はここでは飛ばす
                    // ItemMaterialMasterTime receives the per-person factor. Each item's
                    // QuantityConsumed is then multiplied by the RetuCalc factor before its
                    // nutrients are looked up.
                    var foodItem = ItemMaterialMasterTime(r, ds, wPerserons);
                    double lWt = 0;
                    double nWt = 0;
                    double tmpRate = 0;
                    foreach (var item in foodItem)
                    {
                        tmpRate = FoodIngredientManager.GetScrappageRate(ref lWt, ref nWt, item.FoodNumber);
                        tmpRate = CalcService.RetuCalc(oneDayMenuData.ScrappageFlag, oneDayMenuData.WeightchangeFlag, lWt, nWt);
                        item.QuantityConsumed = item.QuantityConsumed * tmpRate;//'使用量
                    }

                    // The meal's nutrients are computed from the adjusted item list and then added
                    // into the day totals.
                    FoodIngredientManager.GetItems(foodItem, 1, ref oneMenuIngre1, ref oneMenuFatty1, ref oneMenuCar1);
                    FoodIngredientFattyManager.Sum(oneMenuFatty, oneMenuFatty1);
                    FoodIngredientTomatoManager.Sum(oneMenuIngre, oneMenuIngre1);
                    FoodIngredientCarManager.Sum(oneMenuCar, oneMenuCar1);
                }
                else
                {
                    // The total row points at the accumulator objects themselves rather than at
                    // copies.
                    oneMenuFatty1 = oneMenuFatty;
                    oneMenuIngre1 = oneMenuIngre;
                    oneMenuCar1 = oneMenuCar;
                }

                var sugar = "";
                var polyuronic = "";
                var othr = "";
                var Fruit = "";
                var OtherHCN = "";
                var OtherCHN = "";
                var iron = "";
                var na = "";
                var cl = "";
                var AlEi = "";
                var b1 = "";
                var b2 = "";
                var pa = "";
                var another = "";
                // Fills the string values shown in the second nutrient band of this meal.
                FoodIngredientTomatoManager.GetVariousRate(oneMenuIngre1, oneMenuFatty1, ref sugar, ref polyuronic, ref othr, ref Fruit, ref OtherHCN,
                ref OtherCHN, ref iron, ref na, ref cl, ref AlEi, ref b1, ref b2, ref pa, ref another);

                // Each meal takes a row in two bands, 5 + r (rows 6–10) and 15 + r (rows 16–20),
                // with values in odd columns 3 to 67. Example: lunch (r = 2) writes to rows 7 and
                // 17.
                rc1 = 5 + r;
                SpW1[rc1, 1] = TimeName[r];
                SpW1[rc1, 3] = oneMenuIngre1.Calorie.ToString();
                SpW1[rc1, 5] = oneMenuIngre1.CaloriekJ.ToString();
                SpW1[rc1, 7] = oneMenuIngre1.Moisture.ToString();
                SpW1[rc1, 9] = oneMenuIngre1.AminoAcidProtein.ToString();
                SpW1[rc1, 11] = oneMenuIngre1.Protein.ToString();
                SpW1[rc1, 13] = oneMenuIngre1.Triacylglycerol.ToString();
                SpW1[rc1, 15] = oneMenuIngre1.Cholestrol.ToString();
                SpW1[rc1, 17] = oneMenuIngre1.Fat.ToString();
                SpW1[rc1, 19] = oneMenuFatty1.FattyAcidSaturation.ToString();

                SpW1[rc1, 21] = oneMenuIngre1.Choavlm.ToString();
                SpW1[rc1, 23] = oneMenuIngre1.Situryoutansui.ToString();
                SpW1[rc1, 25] = oneMenuIngre1.Sasihikitansui.ToString();
                SpW1[rc1, 27] = oneMenuCar1.DietaryFiberGross.ToString();
                SpW1[rc1, 29] = oneMenuIngre1.Toualc.ToString();
                SpW1[rc1, 31] = oneMenuIngre1.Carbohydrate.ToString();
                SpW1[rc1, 33] = oneMenuIngre1.Oa.ToString();
                SpW1[rc1, 35] = oneMenuIngre1.Sugariness.ToString();
                SpW1[rc1, 37] = oneMenuIngre1.Ash.ToString();
                SpW1[rc1, 39] = oneMenuIngre1.Sodium.ToString();
                SpW1[rc1, 41] = oneMenuIngre1.Potassium.ToString();
                SpW1[rc1, 43] = oneMenuIngre1.Calcium.ToString();
                SpW1[rc1, 45] = oneMenuIngre1.Magnesium.ToString();
                SpW1[rc1, 47] = oneMenuIngre1.Phosphorus.ToString();
                SpW1[rc1, 49] = oneMenuIngre1.Iron.ToString();
                SpW1[rc1, 51] = oneMenuIngre1.Zinc.ToString();
                SpW1[rc1, 53] = oneMenuIngre1.Copper.ToString();
                SpW1[rc1, 55] = oneMenuIngre1.Manganese.ToString();
                SpW1[rc1, 57] = oneMenuIngre1.Iodine.ToString();
                SpW1[rc1, 59] = oneMenuIngre1.Selenium.ToString();
                SpW1[rc1, 61] = oneMenuIngre1.Chromium.ToString();
                SpW1[rc1, 63] = oneMenuIngre1.Moriputen.ToString();
                SpW1[rc1, 65] = oneMenuIngre1.Retinol.ToString();
                SpW1[rc1, 67] = oneMenuIngre1.CarotinAlpha.ToString();
                // The second band continues the nutrient list from CarotinBeta onwards, ending
                // with the strings filled by GetVariousRate.
                rc1 = 15 + r;
                SpW1[rc1, 3] = oneMenuIngre1.CarotinBeta.ToString();
                SpW1[rc1, 5] = oneMenuIngre1.Criptokisantin.ToString();
                SpW1[rc1, 7] = oneMenuIngre1.BetaCarotinEquivalence.ToString();
                SpW1[rc1, 9] = oneMenuIngre1.RetinolEquivalance.ToString();
                SpW1[rc1, 11] = oneMenuIngre1.VitaminD.ToString();
                SpW1[rc1, 13] = oneMenuIngre1.TocopherolAlpha.ToString();
                SpW1[rc1, 15] = oneMenuIngre1.TocopherolBeta.ToString();
                SpW1[rc1, 17] = oneMenuIngre1.TocopherolGamma.ToString();
                SpW1[rc1, 19] = oneMenuIngre1.TocopherolDelta.ToString();
                SpW1[rc1, 21] = oneMenuIngre1.VitaminK.ToString();
                SpW1[rc1, 23] = oneMenuIngre1.VitaminB1.ToString();
                SpW1[rc1, 25] = oneMenuIngre1.VitaminB2.ToString();
                SpW1[rc1, 27] = oneMenuIngre1.Niacin.ToString();
                SpW1[rc1, 29] = oneMenuIngre1.NiacinEquivalent.ToString();
                SpW1[rc1, 31] = oneMenuIngre1.VitaminB6.ToString();
                SpW1[rc1, 33] = oneMenuIngre1.VitaminB12.ToString();
                SpW1[rc1, 35] = oneMenuIngre1.FolicAcid.ToString();
                SpW1[rc1, 37] = oneMenuIngre1.PantothenicAcid.ToString();
                SpW1[rc1, 39] = oneMenuIngre1.Piochin.ToString();
                SpW1[rc1, 41] = oneMenuIngre1.VitaminC.ToString();
                SpW1[rc1, 43] = oneMenuIngre1.SaltSuitableQuantity.ToString();
                SpW1[rc1, 45] = oneMenuIngre1.Alc.ToString();
                SpW1[rc1, 47] = sugar;
                SpW1[rc1, 49] = polyuronic;
                SpW1[rc1, 51] = na;
                SpW1[rc1, 53] = cl;
                SpW1[rc1, 55] = AlEi;
                SpW1[rc1, 57] = b1;
                SpW1[rc1, 59] = Fruit;
                SpW1[rc1, 61] = OtherHCN;
                SpW1[rc1, 63] = OtherCHN;
                SpW1[rc1, 65] = b2;
            }
            //'＜表示＞
            for (r = 1; r < SpW.GetLength(0); r++)
            {
                for (int s = 1; s < SpW.GetLength(1); s++)
                {
                    // Only non-blank cells are written, so template contents under empty layout
                    // cells stay as they are.
                    if (SpW[r, s] != null && SpW[r, s].Trim() != "")
                    {
                        this.Spread1.ActiveSheet.Cells[r, s - 1].Value = SpW[r, s];
                    }
                }
            }

            // rc1 starts at mxRow and grows to the largest sheet row the nutrient block writes. It
            // then becomes the bottom row of the print area.
            rc1 = mxRow;
            for (r = 1; r < SpW1.GetLength(0); r++)
            {
                for (int s = 1; s < SpW1.GetLength(1); s++)
                {
                    if (SpW1[r, s] != null && SpW1[r, s].Trim() != "")
                    {
                        // Buffer row r goes to sheet row r + 198, so the bands land on rows
                        // 204–208 and 214–218, inside the 220 rows set below.
                        this.Spread1.ActiveSheet.Cells[r + 98 + 100, s].Value = SpW1[r, s];
                        if (rc1 < (r + 98 + 100))
                            rc1 = (r + 98 + 100);
                    }
                }
            }
            //'--- ヘッダー印字
            this.Spread1.ActiveSheet.Cells[0, 1].Value = oneDayMenuData.FoodKind.FoodKindName + " " + oneDayMenuData.MenuName.ToString();
            this.Spread1.ActiveSheet.Cells[0, 65].Value = "献立日:" + oneDayMenuData.MenuDate.ToString("yyyy/MM/dd");
            // '--- ヘッダー印字
            this.Spread1.ActiveSheet.ColumnCount = 77;
            // The sheet is set to 220 rows before the unused layout rows are removed.
            this.Spread1.ActiveSheet.RowCount = 220;
            // Removes the rows from mxRow + 1 onwards, 198 - mxRow of them, which pulls the
            // nutrient block up under the menu. Example: mxRow = 50 removes 148 rows, and sheet
            // row 204 becomes row 56.
            if (200 - mxRow - 2 > 0)
                this.Spread1.ActiveSheet.RemoveRows(mxRow + 1, 200 - mxRow - 2);
            // The print area runs from cell (0, 0) through row rc1 and column 78.
            SetPrintAlia(0, 0, rc1, 78);
        }

        /// <summary>
        ///  ファンクション  Make_KondateHyouTable_Upper :  食事区分ごとの献立表作成
        ///  入力　MealTitle: 食事名称   dt: 献立表データテーブル  wRate: 重量係数
        ///  入出力　OtRow: 表の開始行        OtCol: 表の開始列
        ///  出力　OtBL: 作成した表の二次元配列
        /// </summary>
        private bool Make_KondateHyouTable_Upper(string MealTitle, DataTable dt, double wRate, ref int OtRow, int OtCol, string[,] OtBL)
        {
            int j;
            bool isDsp1st = false;

            // Lays out every row of dt except the last one. The meal title line is written only
            // when a row is processed, so a table with one row or none adds nothing and leaves
            // OtRow unchanged.
            for (j = 0; j < dt.Rows.Count - 1; j++)
            {
                // This check runs before each source row, and one row can advance OtRow by up to
                // three lines, plus one for the meal title, so room for them is kept.
                if (OtRow + (isDsp1st ? 3 : 4) > 200)
                {
                    DisplayMessage.ShowDialogMessage(0, "I3084", MessageType.INF);
                    return false;
                }
                // The title takes a line of its own: "<<" at OtCol and the meal name with " >>" in
                // the next column.
                if (isDsp1st == false)
                {
                    OtBL[OtRow, OtCol + 0 + 0] = "<<";
                    OtBL[OtRow, OtCol + 0 + 1] = MealTitle + " >>";
                    isDsp1st = true;
                    OtRow++;
                }
                var r = dt.Rows[j];
                // A "★" heading row writes only its name and does not advance OtRow, so the next
                // food shares its line.
                if (((string)r[3]).Trim() == "★")
                    OtBL[OtRow, OtCol + 1] = (string)r[4];
                else
                {
                    // A "┓" mark starts a group. Column 9's text gets a line of its own at OtCol +
                    // 14, and the mark is rewritten as "┏" in dt's row itself, so the caller's
                    // table sees the change.
                    if (((string)r[8]).Trim() == "┓")
                    {
                        OtBL[OtRow, OtCol + 10 + 4] = (string)r[9];
                        OtRow++;
                        r[8] = "┏";
                    }
                    // A closing "┛" is shown as "┗" and is written back into dt as well.
                    if ((string)r[8] == "┛") { r[8] = "┗"; }
                    OtBL[OtRow, OtCol + 10 + 5] = (string)r[8];
                    OtBL[OtRow, OtCol + 11 + 5] = (string)r[4];
                    double tDb;
                    // The weight in column 5 is parsed with the invariant culture. On failure the
                    // weight and "g" cells stay empty and tDb is 0.
                    if (double.TryParse((string)r[5], System.Globalization.NumberStyles.Any, System.Globalization.NumberFormatInfo.InvariantInfo, out tDb) == true)
                    {
                        // Example: "12.345" with wRate 1 gives 12.35. For the right-hand column
                        // (OtCol 41) the weight goes to column 73 and "g" to column 76.
                        tDb = MathService.Round(tDb * wRate, 2);// '選択された重量割合に応じて、重量を変更（PrWRate->wRate)
                        OtBL[OtRow, OtCol + 20 + 12] = tDb.ToString();
                        OtBL[OtRow, OtCol + 21 + 14] = "g";
                    }

                    OtRow++;
                    // When standard units are switched on, the unit text from
                    // FoodStandardUnitManager for the food and weight goes on the following line,
                    // in the weight column. It takes an extra row only when a unit is found.
                    if (NMService.isSunitDsp)
                    {
                        var unit = FoodStandardUnitManager.GetItem((string)r["FoodNumber"], tDb);
                        if (unit != null)
                        {
                            OtBL[OtRow, OtCol + 20 + 12] = unit.PerUnit + " " + unit.DisplayUnit;
                            OtRow++;
                        }
                    }
                }
            }
            // Returning true leaves OtRow at the first free line after this meal, which is where
            // the next meal in the same column starts.
            return true;
        }
        /// <summary>
        /// Builds a bracketed title from the menu date (yyyy/MM/dd), the food kind name and the
        /// menu name.
        /// </summary>
        private string GetPrintTitle00(OneDayMenuData oneDayMenuData)
        {
            return "【献立表  献立日:" + oneDayMenuData.MenuDate.ToString("yyyy/MM/dd") + "  " + oneDayMenuData.FoodKind.FoodKindName + " " + oneDayMenuData.MenuName.ToString() + "】";
        }
    }
}
