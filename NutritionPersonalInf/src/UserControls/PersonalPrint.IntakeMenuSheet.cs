/*
 * Writes intake menu records into an Excel workbook: one worksheet per menu, then a summary sheet
 * of averages across all menus. Make摂取献立記録 drives the work, and for each menu it trims blank rows
 * with Make_KondateTable and lays out the four meal periods as two side-by-side ingredient lists
 * through Make_KondateHyouTable_Upper. It then totals each period's nutrients from
 * ItemMaterialMasterTime lists scaled by the number of diners. Text is staged in string arrays and
 * copied to cells only after rows are inserted to make room, so the row counter returned by the
 * list builder decides where borders, remarks and nutrient rows land. Each menu's day totals are
 * summed across sheets and divided by the menu count for the summary sheet.
 */
#region Using Directives

using System;
using System.Collections;  //ArryListの使用で必要
using System.Collections.Generic;
using System.Data;
using Microsoft.Office.Interop.Excel;
using NutritionService.BLogic;
using NutritionService.BObject;
using NutritionService.Enums;
using NutritionService.Classes;
using NutritionService.Forms;
using NutritionControls.UserControlClasses;
using DataTable = System.Data.DataTable;

#endregion

namespace NutritionPersonalInf.UserControls
{
    public partial class PersonalPrint : System.Windows.Forms.UserControl
    {
        #region 摂取献立記録EXCEL
        /// <summary>
        /// 摂取献立記録EXCELレイアウトに一括編集します。
        /// </summary>
        /// <param name="r_Book">出力対象Book</param>
        /// <param name="r_listMenuDs">DataSetのArrayList</param>
        /// <param name="r_listMenuData">献立情報のArrayList</param>
        /// <returns>
        /// true:正常終了
        /// false:エラー発生
        /// </returns>
        private bool Make摂取献立記録(
            Microsoft.Office.Interop.Excel.Workbook r_Book
          , ArrayList r_listMenuDs                 //ArrayListにする
          , ArrayList r_listMenuData               // 献立情報のArrayList
            )
        {
            //■メニューの数ループスタート
            //メニューの数分実行する



            if (r_Book == null)
            {
                // A null workbook fails before the try block, so no Excel object is obtained and
                // nothing needs releasing.
                return false;
            }
            Microsoft.Office.Interop.Excel.Worksheet xlSheet = null;
            Microsoft.Office.Interop.Excel.Range rangeExcel = null;
            Microsoft.Office.Interop.Excel.Range xlRange = null;
            Microsoft.Office.Interop.Excel.Range xlCells = null;
            // Staging grid for the ingredient lists, indexed [row, column]; index 0 in either
            // dimension is never copied out. Row i goes to sheet row i+1, and
            // Make_KondateHyouTable_Upper stops with a warning before passing row 200.
            string[,] OneBL = new string[200, 60];  //[Row,Col]
            // Staging grid for the nutrient summary. Only rows 7 to 11 are filled (four meal
            // periods plus the day total), and row i lands on sheet row i+OtRow.
            string[,] DayBL = new string[30, 60];  //[Row,Col]
            int OtCnt1 = 0;
            int OtCol = 0;
            // Ends up as the row count of the taller of the two ingredient halves. It sets how
            // many sheet rows are inserted and where the borders, remarks and summary rows go.
            int OtRow = 1;
            int i;
            int j;
            int max;
            // Scale applied to consumed quantities in the nutrient totals only; the ingredient
            // lists are laid out with 1.0.
            double wRate = 1.0;
            bool ret;


            // Index 0 is blank so that indices 1 to 4 match the meal-period table numbers and the
            // yy loop below; index 5 labels the day-total row.
            string[] TzoneName         //ﾀｲﾑｿﾞｰﾝ名:  朝'400 昼'401 夜'402
                = new string[6] { "", NMService.isTimeZone[0].TimeName, NMService.isTimeZone[1].TimeName, NMService.isTimeZone[2].TimeName, NMService.isTimeZone[3].TimeName, "合計" };
            string rate1 = "";
            string rate2 = "";
            string rate3 = "";
            string rate4 = "";
            string rate5 = "";
            string rate6 = "";
            string rate7 = "";
            string rate8 = "";
            string rate9 = "";
            string rate10 = "";
            string rate11 = "";
            string rate12 = "";
            string rate13 = "";
            string rate14 = "";
            DataTable dtKon = new DataTable();
            DataTable dt_Asa = new DataTable();
            DataTable dt_Hiru = new DataTable();
            DataTable dt_Yoru = new DataTable();
            DataTable dt_Osyoku = new DataTable();
            OneDayMenuData OneMenu = new OneDayMenuData();
            DataSet OneDayMenuDs = new DataSet();
            // Running sum of each menu's day-total nutrients over every sheet, divided by the menu
            // count when the summary sheet is filled.
            FoodIngredientTomato fitMains = new FoodIngredientTomato();

            // 日平均値算出ワーク
            double ssum1 = 0;
            // These sums collect, across all menus, the day-total ratio strings from
            // GetVariousRate: rate8 to rate10 into fsum1 to fsum3, rate4 into fsum4, and rate5,
            // rate6 and rate12 into ssum1 to ssum3.
            double ssum2 = 0;
            double ssum3 = 0;
            double fsum1 = 0;
            double fsum2 = 0;
            double fsum3 = 0;
            double fsum4 = 0;

            try
            {
                // Menu pg (starting at 1) uses r_listMenuDs[pg-1], r_listMenuData[pg-1] and
                // worksheet pg. Both lists therefore need the same order and length, with one
                // leading sheet per menu.
                for (int pg = 1; pg <= r_listMenuDs.Count; pg++)
                {
                    //1食分配列を作る
                    OneBL = new string[200, 60];
                    //表全体の配列を作る
                    DayBL = new string[30, 60];

                    //====== Excel出力処理 ======
                    OneMenu = (OneDayMenuData)r_listMenuData[pg - 1];

                    xlSheet = r_Book.Sheets[pg];
                    xlCells = xlSheet.Cells;
                    // The range is a single cell, built from row 1, column 1, and it receives the
                    // menu name.
                    rangeExcel = xlSheet.get_Range(NutritionService.Classes.DBService.setExcel(1, 1) + ":" + NutritionService.Classes.DBService.setExcel(1, 1), Type.Missing);
                    rangeExcel.Value2 = OneMenu.MenuName.ToString();

                    // With NoOfPersons 4, wRate becomes 0.25, so a consumed quantity of 200 counts
                    // as 50 in the totals. A value of 0 or 1 leaves wRate at 1.0.
                    max = Convert.ToInt32(OneMenu.NoOfPersons);   //食事人数の設定
                    //最大値が1(１人分の献立表)
                    wRate = 1.0;
                    if (max > 1)
                    {
                        wRate = 1.0 / max;       //平均で割る場合は、可変にしてください。
                    }

                    OneDayMenuDs = new DataSet();
                    dtKon = new DataTable();
                    dt_Asa = new DataTable();
                    dt_Hiru = new DataTable();
                    dt_Yoru = new DataTable();
                    dt_Osyoku = new DataTable();
                    // Tables 1 to 4 of each DataSet are the four meal periods, in the same order
                    // as TzoneName 1 to 4 and the timeID passed to ItemMaterialMasterTime.
                    OneDayMenuDs = (DataSet)r_listMenuDs[pg - 1];
                    dtKon = OneDayMenuDs.Tables[0];
                    dt_Asa = OneDayMenuDs.Tables[1];
                    dt_Hiru = OneDayMenuDs.Tables[2];
                    dt_Yoru = OneDayMenuDs.Tables[3];
                    dt_Osyoku = OneDayMenuDs.Tables[4];

                    //空献立を削除


                    Make_KondateTable(ref dt_Asa);
                    // Trimming runs before layout so that runs of blank rows do not become runs of
                    // empty lines in the printed lists.
                    Make_KondateTable(ref dt_Hiru);
                    Make_KondateTable(ref dt_Yoru);
                    Make_KondateTable(ref dt_Osyoku);


                    OtCnt1 = 1;
                    OtCol = 1;
                    // Breakfast and lunch stack down the left half from column 1. OtCnt1 carries
                    // over between the calls, so lunch starts on the row after breakfast ends.
                    ret = Make_KondateHyouTable_Upper(TzoneName[1], dt_Asa, 1.0, ref OtCnt1, OtCol, OneBL);
                    if (ret == false)
                    {
                        // Returning here skips the remaining sheets and the summary, but the
                        // finally block still releases the COM objects currently held.
                        return false;
                    }

                    ret = Make_KondateHyouTable_Upper(TzoneName[2], dt_Hiru, 1.0, ref OtCnt1, OtCol, OneBL);
                    if (ret == false)
                    {
                        return false;
                    }
                    // Keeps the left half's end row before the counter is reset for the right
                    // half.
                    OtRow = OtCnt1;

                    OtCnt1 = 1;
                    // The right half starts again at row 1, 27 columns across, so the two halves
                    // share rows.
                    OtCol = 28;                     //Excel表で2表の開始列

                    ret = Make_KondateHyouTable_Upper(TzoneName[3], dt_Yoru, 1.0, ref OtCnt1, OtCol, OneBL);
                    if (ret == false)
                    {
                        return false;
                    }

                    ret = Make_KondateHyouTable_Upper(TzoneName[4], dt_Osyoku, 1.0, ref OtCnt1, OtCol, OneBL);
                    if (ret == false)
                    {
                        return false;
                    }

                    // The taller half decides OtRow. For example, a left half ending at 35 and a
                    // right half ending at 41 give OtRow 41.
                    if (OtCnt1 > OtRow)             //３表目の始まり行だけだが、短い表も作成する。
                    {
                        OtRow = OtCnt1;
                    }


                    //エネルギー,たんぱく質,脂質,糖質の平均値を出す
                    fintIngredientTomato fim = new fintIngredientTomato();
                    FoodIngredientFatty fifattys = new FoodIngredientFatty();
                    FoodIngredientTomato fitomatos = new FoodIngredientTomato();
                    FoodIngredientCar fiCars = new FoodIngredientCar();
                    // Passes 1 to 4 each total one meal period and add it into the day
                    // accumulators. Pass 5 reads those accumulators as the day total, so it must
                    // run last.
                    for (int yy = 1; yy <= 5; yy++)
                    {
                        FoodIngredientFatty ifisum = new FoodIngredientFatty();
                        FoodIngredientTomato itomsum = new FoodIngredientTomato();
                        FoodIngredientCar iCarsum = new FoodIngredientCar();
                        if (yy != 5)
                        {
                            List<OneItemMenuMeterialMaster> LstItemMenuMeter
                                = ItemMaterialMasterTime(yy, OneDayMenuDs, wRate);
                            // Fills itomsum, ifisum and iCarsum for this period from the scaled
                            // ingredient list.
                            FoodIngredientManager.GetItems(LstItemMenuMeter, 1, ref itomsum, ref ifisum, ref iCarsum);

                            FoodIngredientFattyManager.Sum(fifattys, ifisum);
                            FoodIngredientTomatoManager.Sum(fitomatos, itomsum);
                            FoodIngredientCarManager.Sum(fiCars, iCarsum);
                        }
                        else
                        {
                            // The day-total pass uses the accumulator objects themselves and does
                            // not copy them.
                            ifisum = fifattys;
                            itomsum = fitomatos;
                            iCarsum = fiCars;
                        }

                        //食材傾向計算
                        FoodIngredientTomatoManager.GetVariousRate
                            (itomsum
                            , ifisum
                            , ref rate1
                            , ref rate2
                            , ref rate3
                            , ref rate4
                            , ref rate5
                            , ref rate6
                            , ref rate7
                            , ref rate8
                            , ref rate9
                            , ref rate10
                            , ref rate11
                            , ref rate12
                            , ref rate13
                            , ref rate14
                            );




                        //Excelへ割りかえす
                        i = 6 + yy;
                        // Row 6+yy puts the meals on DayBL rows 7 to 10 and the total on row 11.
                        // The row label comes from TzoneName at the same index.
                        DayBL[i, 1] = TzoneName[yy];

                        // Each nutrient has a fixed column, mostly three apart, with ratio strings
                        // from GetVariousRate in columns 45 to 53.
                        DayBL[i, 7] = itomsum.Calorie.ToString();
                        DayBL[i, 10] = itomsum.Protein.ToString();
                        DayBL[i, 13] = itomsum.Fat.ToString();
                        DayBL[i, 16] = itomsum.Carbohydrate.ToString();
                        DayBL[i, 19] = itomsum.Calcium.ToString();
                        DayBL[i, 22] = itomsum.Iron.ToString();
                        DayBL[i, 25] = itomsum.RetinolEquivalance.ToString();
                        DayBL[i, 27] = itomsum.VitaminB1.ToString();
                        DayBL[i, 30] = itomsum.VitaminB2.ToString();
                        DayBL[i, 33] = itomsum.VitaminC.ToString();
                        DayBL[i, 36] = itomsum.Cholestrol.ToString();
                        DayBL[i, 39] = iCarsum.DietaryFiberGross.ToString();
                        DayBL[i, 42] = itomsum.SaltSuitableQuantity.ToString();
                        DayBL[i, 45] = rate4;
                        DayBL[i, 48] = rate5;
                        DayBL[i, 51] = rate6;
                        DayBL[i, 53] = rate12;
                        if (yy == 5)
                        {
                            // Only the day-total pass feeds the cross-menu sums, so each menu is
                            // counted once. Ratio strings are turned into doubles with
                            // NMService.ConvertToDouble before they are added.
                            fitMains.Calorie = fitMains.Calorie + itomsum.Calorie;
                            fitMains.Protein = fitMains.Protein + itomsum.Protein;
                            fitMains.Fat = fitMains.Fat + itomsum.Fat;
                            fitMains.Carbohydrate = fitMains.Carbohydrate + itomsum.Carbohydrate;
                            fsum1 = fsum1 + NMService.ConvertToDouble(rate8);
                            fsum2 = fsum2 + NMService.ConvertToDouble(rate9);
                            fsum3 = fsum3 + NMService.ConvertToDouble(rate10);
                            fitMains.Sodium = fitMains.Sodium + itomsum.Sodium;
                            fitMains.Potassium = fitMains.Potassium + itomsum.Potassium;
                            fitMains.Calcium = fitMains.Calcium + itomsum.Calcium;
                            fitMains.Magnesium = fitMains.Magnesium + itomsum.Magnesium;
                            fitMains.Phosphorus = fitMains.Phosphorus + itomsum.Phosphorus;
                            fitMains.Iron = fitMains.Iron + itomsum.Iron;
                            fitMains.Zinc = fitMains.Zinc + itomsum.Zinc;
                            fitMains.Copper = fitMains.Copper + itomsum.Copper;
                            fitMains.Manganese = fitMains.Manganese + itomsum.Manganese;
                            fitMains.Retinol = fitMains.Retinol + itomsum.Retinol;
                            fitMains.Carotin = fitMains.Carotin + itomsum.Carotin;
                            fitMains.RetinolEquivalance = fitMains.RetinolEquivalance + itomsum.RetinolEquivalance;
                            fitMains.VitaminD = fitMains.VitaminD + itomsum.VitaminD;
                            fitMains.VitaminE = fitMains.VitaminE + itomsum.VitaminE;
                            fitMains.VitaminK = fitMains.VitaminK + itomsum.VitaminK;
                            fitMains.VitaminB1 = fitMains.VitaminB1 + itomsum.VitaminB1;
                            fitMains.VitaminB2 = fitMains.VitaminB2 + itomsum.VitaminB2;
                            fitMains.Niacin = fitMains.Niacin + itomsum.Niacin;
                            fitMains.NiacinEquivalent = fitMains.NiacinEquivalent + itomsum.NiacinEquivalent;
                            fitMains.VitaminB6 = fitMains.VitaminB6 + itomsum.VitaminB6;
                            fitMains.VitaminB12 = fitMains.VitaminB12 + itomsum.VitaminB12;
                            fitMains.FolicAcid = fitMains.FolicAcid + itomsum.FolicAcid;
                            fitMains.PantothenicAcid = fitMains.PantothenicAcid + itomsum.PantothenicAcid;
                            fitMains.VitaminC = fitMains.VitaminC + itomsum.VitaminC;
                            fsum4 = fsum4 + NMService.ConvertToDouble(rate4);
                            ssum1 = ssum1 + NMService.ConvertToDouble(rate5);
                            ssum2 = ssum2 + NMService.ConvertToDouble(rate6);
                            ssum3 = ssum3 + NMService.ConvertToDouble(rate12);
                            fitMains.Cholestrol = fitMains.Cholestrol + itomsum.Cholestrol;
                            fitMains.DietaryFiberGross = fitMains.DietaryFiberGross + iCarsum.DietaryFiberGross;
                            fitMains.SaltSuitableQuantity = fitMains.SaltSuitableQuantity + itomsum.SaltSuitableQuantity;
                        }
                    }

                    //-----出力1------
                    for (int kk = 0; kk < OtRow; kk++)
                    {
                        // Each pass right-aligns Y3 and AZ3 and then pushes row 3 down by one row.
                        // After OtRow passes, the template content that began at row 3 sits at row
                        // 3+OtRow; for example, 20 inserts move it to row 23.
                        rangeExcel = xlSheet.get_Range("Y3:Y3", Type.Missing);
                        rangeExcel.HorizontalAlignment = XlHAlign.xlHAlignRight;
                        rangeExcel = xlSheet.get_Range("AZ3:AZ3", Type.Missing);
                        rangeExcel.HorizontalAlignment = XlHAlign.xlHAlignRight;
                        rangeExcel = xlCells[3, 1];
                        xlRange = rangeExcel.EntireRow;
                        xlRange.Insert(XlInsertShiftDirection.xlShiftDown, Type.Missing);
                    }
                    //-----出力2------
                    for (i = 1; i < OneBL.GetLength(0); i++)
                    {
                        // Only non-blank cells are copied, so template text under empty grid
                        // positions is kept.
                        for (j = 1; j < OneBL.GetLength(1); j++)
                        {
                            if (OneBL[i, j] != null)
                            {
                                string OneBLString = OneBL[i, j];
                                if (OneBLString.Trim() != "")
                                {
                                    // The one-row offset keeps row 1 for the menu name; grid row 1
                                    // lands on sheet row 2.
                                    xlCells[i + 1, j] = OneBL[i, j];
                                }
                            }
                        }
                    }

                    // 印刷範囲設定
                    SetBorderLines(
                        xlSheet
                    , 1
                    , 1
                    , 1
                    , 55
                    , XlLineStyle.xlDouble
                    , XlBorderWeight.xlThin  //細線
                    , XlBordersIndex.xlEdgeBottom
                        );

                    // Draws a double line along the right edge of column 27 from row 1 to OtRow+2,
                    // between the left half and the right half that starts at column 28.
                    SetBorderLines(
                        xlSheet
                    , 1
                    , OtRow + 2
                    , 27
                    , 27
                    , XlLineStyle.xlDouble
                    , XlBorderWeight.xlThin  //細線
                    , XlBordersIndex.xlEdgeRight
                        );

                    // A double line under row OtRow+2 closes both halves across columns 1 to 55.
                    SetBorderLines(
                        xlSheet
                    , OtRow + 2
                    , OtRow + 2
                    , 1
                    , 55
                    , XlLineStyle.xlDouble
                    , XlBorderWeight.xlThin  //細線
                    , XlBordersIndex.xlEdgeBottom
                        );

                    // Remarks go on the first row below the closing border, aligned left.
                    rangeExcel = xlSheet.get_Range(NutritionService.Classes.DBService.setExcel(OtRow + 3, 1) + ":" + NutritionService.Classes.DBService.setExcel(OtRow + 3, 1), Type.Missing);
                    rangeExcel.HorizontalAlignment = XlHAlign.xlHAlignLeft;
                    xlCells[OtRow + 3, 1] = OneMenu.Remarks;

                    for (i = 1; i < DayBL.GetLength(0); i++)
                    {
                        for (j = 1; j < DayBL.GetLength(1); j++)
                        {
                            if (DayBL[i, j] != null)
                            {
                                string DayBLString = DayBL[i, j];
                                if (DayBLString.Trim() != "")
                                {
                                    // With OtRow 20, summary rows 7 to 11 land on sheet rows 27 to
                                    // 31.
                                    xlCells[i + OtRow, j] = DayBL[i, j];
                                }
                            }
                        }
                    }

                    // The print area ends at the last summary row (OtRow+11) and at column BD.
                    xlSheet.PageSetup.PrintArea = "$A$1:$BD$" + (OtRow + 11);
                    xlSheet.PageSetup.PrintGridlines = false;
                }

                // The summary sheet is located by name, so its position in the workbook does not
                // matter.
                xlSheet = r_Book.Sheets[getSheetIndex("摂取記録平均", r_Book.Sheets)];
                xlCells = xlSheet.Cells;
                //氏名等をセットする

                rangeExcel = xlSheet.get_Range(NutritionService.Classes.DBService.setExcel(2, 2) + ":" + NutritionService.Classes.DBService.setExcel(2, 2), Type.Missing);
                // Header text combines the patient name, the sex with "性" removed, the age and the
                // main disease.
                rangeExcel.Value2 = m_個人情報データ.患者名 + "様  (" + m_個人情報データ.性別.Replace("性", "") + "：" + m_個人情報データ.年齢 + "歳) 病名：" + m_個人情報データ.主病名;

                string[,] viewData = new string[36, 1];

                // Each figure is the sum of the menus' day totals divided by the menu count,
                // rounded to one decimal. For example, day calories of 1800, 2000 and 2200 over
                // three menus give 2000.
                viewData[0, 0] = NutritionService.Classes.MathService.Round(fitMains.Calorie / r_listMenuDs.Count, 1).ToString();
                viewData[1, 0] = NutritionService.Classes.MathService.Round(fitMains.Protein / r_listMenuDs.Count, 1).ToString();
                viewData[2, 0] = NutritionService.Classes.MathService.Round(fitMains.Fat / r_listMenuDs.Count, 1).ToString();
                viewData[3, 0] = NutritionService.Classes.MathService.Round(fitMains.Carbohydrate / r_listMenuDs.Count, 1).ToString();
                // Averages of the rate8 to rate10 day values, shown with a percent sign.
                viewData[4, 0] = NutritionService.Classes.MathService.Round(fsum1 / r_listMenuDs.Count, 1).ToString() + "%";
                viewData[5, 0] = NutritionService.Classes.MathService.Round(fsum2 / r_listMenuDs.Count, 1).ToString() + "%";
                viewData[6, 0] = NutritionService.Classes.MathService.Round(fsum3 / r_listMenuDs.Count, 1).ToString() + "%";
                viewData[7, 0] = NutritionService.Classes.MathService.Round(fitMains.Sodium / r_listMenuDs.Count, 1).ToString();
                viewData[8, 0] = NutritionService.Classes.MathService.Round(fitMains.Potassium / r_listMenuDs.Count, 1).ToString();
                viewData[9, 0] = NutritionService.Classes.MathService.Round(fitMains.Calcium / r_listMenuDs.Count, 1).ToString();
                viewData[10, 0] = NutritionService.Classes.MathService.Round(fitMains.Magnesium / r_listMenuDs.Count, 1).ToString();
                viewData[11, 0] = NutritionService.Classes.MathService.Round(fitMains.Phosphorus / r_listMenuDs.Count, 1).ToString();
                viewData[12, 0] = NutritionService.Classes.MathService.Round(fitMains.Iron / r_listMenuDs.Count, 1).ToString();  
                viewData[13, 0] = NutritionService.Classes.MathService.Round(fitMains.Zinc / r_listMenuDs.Count, 1).ToString();
                viewData[14, 0] = NutritionService.Classes.MathService.Round(fitMains.Copper / r_listMenuDs.Count, 1).ToString();
                viewData[15, 0] = NutritionService.Classes.MathService.Round(fitMains.Manganese / r_listMenuDs.Count, 1).ToString();
                viewData[16, 0] = NutritionService.Classes.MathService.Round(fitMains.Retinol / r_listMenuDs.Count, 1).ToString();
                viewData[17, 0] = NutritionService.Classes.MathService.Round(fitMains.Carotin / r_listMenuDs.Count, 1).ToString();
                viewData[18, 0] = NutritionService.Classes.MathService.Round(fitMains.RetinolEquivalance / r_listMenuDs.Count, 1).ToString();
                viewData[19, 0] = NutritionService.Classes.MathService.Round(fitMains.VitaminD / r_listMenuDs.Count, 1).ToString();
                viewData[20, 0] = NutritionService.Classes.MathService.Round(fitMains.VitaminE / r_listMenuDs.Count, 1).ToString();
                viewData[21, 0] = NutritionService.Classes.MathService.Round(fitMains.VitaminK / r_listMenuDs.Count, 1).ToString();
                viewData[22, 0] = NutritionService.Classes.MathService.Round(fitMains.VitaminB1 / r_listMenuDs.Count, 1).ToString();
                viewData[23, 0] = NutritionService.Classes.MathService.Round(fitMains.VitaminB2 / r_listMenuDs.Count, 1).ToString();
                viewData[24, 0] = NutritionService.Classes.MathService.Round(fitMains.Niacin / r_listMenuDs.Count, 1).ToString();
                viewData[25, 0] = NutritionService.Classes.MathService.Round(fitMains.NiacinEquivalent / r_listMenuDs.Count, 1).ToString();
                viewData[26, 0] = NutritionService.Classes.MathService.Round(fitMains.VitaminB6 / r_listMenuDs.Count, 1).ToString();
                viewData[27, 0] = NutritionService.Classes.MathService.Round(fitMains.VitaminB12 / r_listMenuDs.Count, 1).ToString();
                viewData[28, 0] = NutritionService.Classes.MathService.Round(fitMains.FolicAcid / r_listMenuDs.Count, 1).ToString();
                viewData[29, 0] = NutritionService.Classes.MathService.Round(fitMains.PantothenicAcid / r_listMenuDs.Count, 1).ToString();
                viewData[30, 0] = NutritionService.Classes.MathService.Round(fitMains.VitaminC / r_listMenuDs.Count, 1).ToString();
                // The rate4, rate5 and rate6 averages are joined with "：" into one ratio string.
                viewData[31, 0] = NutritionService.Classes.MathService.Round(fsum4 / r_listMenuDs.Count, 1).ToString() + "：" + NutritionService.Classes.MathService.Round(ssum1 / r_listMenuDs.Count, 1).ToString() + "：" + NutritionService.Classes.MathService.Round(ssum2 / r_listMenuDs.Count, 1).ToString();
                viewData[32, 0] = NutritionService.Classes.MathService.Round(ssum3/ r_listMenuDs.Count, 1).ToString();
                viewData[33, 0] = NutritionService.Classes.MathService.Round(fitMains.Cholestrol / r_listMenuDs.Count, 1).ToString();
                viewData[34, 0] = NutritionService.Classes.MathService.Round(fitMains.DietaryFiberGross / r_listMenuDs.Count, 1).ToString();
                viewData[35, 0] = NutritionService.Classes.MathService.Round(fitMains.SaltSuitableQuantity / r_listMenuDs.Count, 1).ToString();
                for (int i1 = 0; i1 <= viewData.GetUpperBound(0); i1++)
                {
                    // The 36 values fill column C from row 4 to row 39.
                    xlCells[i1 + 4, 3] = viewData[i1, 0];
                }

                //6行目〜11行目の計算式挿入はシート毎に変えること
                xlCells[30006, 6] = "=AVERAGE(F30001:F3000" + r_listMenuDs.Count + ")";
                // With three menus, the text is =AVERAGE(G30001:G30003); the same pattern is
                // written for columns F to J.
                xlCells[30006, 7] = "=AVERAGE(G30001:G3000" + r_listMenuDs.Count + ")";
                xlCells[30006, 8] = "=AVERAGE(H30001:H3000" + r_listMenuDs.Count + ")";
                xlCells[30006, 9] = "=AVERAGE(I30001:I3000" + r_listMenuDs.Count + ")";
                xlCells[30006, 10] = "=AVERAGE(J30001:J3000" + r_listMenuDs.Count + ")";
                // Rows 1 to 39 cover the header and every value written into column C.
                xlSheet.PageSetup.PrintArea = "$A$1:$K$39";
                xlSheet.PageSetup.PrintGridlines = false;
                //摂取記録が行数が少ないと、列幅が不正になるため、使わないsheetはみえなくする。

                for (int i2 = 5; i2 > r_listMenuDs.Count; i2--)
                {
                    // Sheets from index 5 down to Count+1 are hidden. With three menus, sheets 5
                    // and 4 are hidden; with five or more, none are.
                    r_Book.Sheets[i2].Visible = XlSheetVisibility.xlSheetHidden;
                }

                return true;
            }
            catch
            {
                // Any exception in the try block ends in false and is not propagated.
                return false;
            }
            finally
            {
                // Releases the last COM references held in the four variables, on success, failure
                // or early return.
                if (xlSheet != null)
                {
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(xlSheet);
                }
                if (rangeExcel != null)
                {
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(rangeExcel);
                }
                if (xlRange != null)
                {
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(xlRange);
                }
                if (xlCells != null)
                {
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(xlCells);
                }
            }
        }
        #endregion//「摂取献立記録EXCEL」#endregion

        #region//  1食分の献立リストを作成する
        /// <summary>
        /// Builds the ingredient list for nutrient totals from meal table timeID. Rows with a blank
        /// or star-marker FoodNumber are skipped, and each QuantityConsumed is multiplied by wRate;
        /// for example, 120 with wRate 0.5 becomes 60.
        /// </summary>
        private List<OneItemMenuMeterialMaster> ItemMaterialMasterTime(int timeID, DataSet ds, double wRate)
        {
            List<OneItemMenuMeterialMaster> lst = new List<OneItemMenuMeterialMaster>();
            DataTable dt = null;
            dt = ds.Tables[timeID];
            // The loop starts at 1, so row 0 of the table never enters the totals.
            for (int s = 1; s < dt.Rows.Count; s++)
            {
                if (Convert.ToString(dt.Rows[s]["FoodNumber"]) != ""
                    && Convert.ToString(dt.Rows[s]["FoodNumber"]) != FoodMenuPlannerDayService.ITEM_MENU_NAME_STAR)
                {                  //Nullﾁｪｯｸ
                    OneItemMenuMeterialMaster itemMenuMeter = new OneItemMenuMeterialMaster();
                    itemMenuMeter.FoodNumber = Convert.ToString(dt.Rows[s]["FoodNumber"]);           //食品番号   
                    double jj = 0;
                    jj = Convert.ToDouble(dt.Rows[s]["QuantityConsumed"]);             //摂取量
                    itemMenuMeter.QuantityConsumed = jj * wRate;
                    lst.Add(itemMenuMeter);
                }
            }
            return lst;
        }
        #endregion

        #region//  食材表作成（上部分　朝、昼、夜の３つ分を作る）
        /// <summary>
        /// 食材表作成（上部分　朝、昼、夜の３つ分を作る。）
        /// </summary>
        /// <param name="dt">IN:３食分の献立表をぶち込んだDataTable</param>
        /// <param name="wRate">IN:１人分の献立表を 1.0 で出す時に使う係数。ちなみに１人分表示時は1.0で演算されるが、平均出力時は 1/Ｎ倍で使う。（Ｎ＝食事人数）</param>
        /// <param name="OtRow">OUT:出力B/L最終行</param>
        /// <param name="OtCol">IN:出力B/L列番号</param>
        /// <param name="OtBL">OUT:出力B/L</param>
        /// <returns></returns>
        private bool Make_KondateHyouTable_Upper(
              string MealTitle
            , DataTable dt
            , double wRate
            , ref int OtRow
            , int OtCol
            , string[,] OtBL)
        {
            // Writes one meal period into OtBL from row OtRow at column OtCol and leaves OtRow on
            // the first free row. Ingredient lines hold a marker at +12, the name at +13, grams at
            // +24 and "g" at +25.
            int i;
            bool MealTitleFlg = false;

            // The loop stops one short of Rows.Count, so the table's last row is never laid out.
            for (i = 0; i < dt.Rows.Count - 1; i++)
            {
                // Four rows are reserved while the title is still unwritten and three after that.
                // At OtRow 197, the first row fails (197+4 > 200), but a later row at 197 passes.
                if (OtRow + (MealTitleFlg ? 3 : 4) > 200)
                {
                    DisplayMessage.ShowDialogMessage(0, "I3084", MessageType.Warning);
                    return false;
                }
                if (MealTitleFlg == false)
                {
                    // The title is written once, just before the period's first row.
                    OtBL[OtRow, OtCol] = "<< " + MealTitle + " >>";
                    MealTitleFlg = true;
                    OtRow = OtRow + 1;
                }

                DataRow dr = dt.Rows[i];
                String FoodNumber = (String)dr[3];
                if (FoodNumber.Trim() == "★")
                {
                    // A "★" row writes its name at OtCol+1 without moving to the next row, so the
                    // name shares a line with the following ingredient.
                    OtBL[OtRow, OtCol + 1] = (String)dr[4];
                }
                else
                {
                    FoodNumber = (String)dr[8];
                    // A "┓" marker first puts column 9's text on a line of its own, then the row's
                    // marker becomes "┏"; a "┛" marker becomes "┗". Both changes are written into
                    // the caller's DataTable.
                    if (FoodNumber.Trim() == "┓")
                    {
                        OtBL[OtRow, OtCol + 12] = (String)dr[9];
                        OtRow = OtRow + 1;
                        dr[8] = "┏";
                    }
                    if (((String)dr[8]) == "┛")
                    {
                        dr[8] = "┗";
                    }
                    OtBL[OtRow, OtCol + 12] = (String)dr[8];
                    OtBL[OtRow, OtCol + 13] = (String)dr[4];

                    FoodNumber = (String)dr[5];
                    double dd;
                    // Quantities parse with invariant culture. A value of "35" prints as "35.00".
                    // If parsing fails, no quantity is written and dd is 0.
                    if (double.TryParse(FoodNumber, System.Globalization.NumberStyles.Any,
                        System.Globalization.NumberFormatInfo.InvariantInfo, out dd))
                    {
                        dd = MathService.Round((dd * wRate), 2);
                        OtBL[OtRow, OtCol + 24] = dd.ToString("0.00");
                        OtBL[OtRow, OtCol + 25] = "g";
                    }
                    OtRow = OtRow + 1;

                    // When the setting is on and a unit is found, an extra line under the gram
                    // value shows the amount in the food's standard unit.
                    if (NMService.isSunitDsp)
                    {
                        FoodStandardUnit foodStandardUnit
                            = FoodStandardUnitManager.GetItem((string)dr["FoodNumber"], dd);
                        if (foodStandardUnit != null)
                        {
                            OtBL[OtRow, OtCol + 24] = foodStandardUnit.PerUnit + " " + foodStandardUnit.DisplayUnit;
                            OtRow = OtRow + 1;
                        }
                    }

                }
            }
            return true;
        }
        #endregion//「食材表作成（上部分　朝、昼、夜の３つ分を作る）」#endregion

        #region//　献立IDの空献立を削除する
        /// <summary>
        /// Removes a row only when it and the row after it both have a blank FoodNumber. This
        /// collapses a run of blanks to the single blank just before the next filled row: rows A,
        /// blank, blank, B become A, blank, B.
        /// </summary>
        private bool Make_KondateTable(ref DataTable dt)
        {
            int i;

            // Count-3 is read again on every pass, and the last three rows are never examined or
            // removed.
            for (i = 0; i < dt.Rows.Count-3; i++)
            {
                DataRow dr = dt.Rows[i];
                bool isHaveMaterial = false;
                bool isMakeLabel = false;

                // A DBNull FoodNumber gives an empty string from ToString, so it counts as blank.
                if (dr["FoodNumber"] != null)
                    if (dr["FoodNumber"].ToString().Trim().Length != 0)
                        isHaveMaterial = true;

                dr = dt.Rows[i + 1];

                if (dr["FoodNumber"] != null)
                    if (dr["FoodNumber"].ToString().Trim().Length != 0)
                        isMakeLabel = true;


                if (!isHaveMaterial && !isMakeLabel)
                {
                    dt.Rows[i].Delete();
                    // Stepping back makes the row that moved into position i the next one checked.
                    i--;
                }
            }
            // True is the only value returned.
            return true;
        }
        #endregion
    }
}
