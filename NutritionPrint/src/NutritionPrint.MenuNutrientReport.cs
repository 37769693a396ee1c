/*
 * Fills an Excel nutrition-report worksheet from menu data. One overload prints a day menu with
 * four meal blocks (breakfast, lunch, dinner, snack). The other prints a single meal in the
 * breakfast block and then deletes the remaining blocks. Both take the same path: gather dish
 * names per block, insert rows so each block can hold its names, scan column 1 for the block
 * headings and the energy row, write the names, scale each ingredient quantity by the scrappage,
 * weight-change and per-person factors, total the nutrients, and write per-block and whole-menu
 * values. A separate helper trims runs of rows that have no FoodNumber from a DataTable.
 */
using System.Data;

namespace NutritionPrint
{
    /// <summary>
    /// 栄養成分印刷
    /// </summary>
    public partial class NutritionPrint : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// 献立表作成
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        private bool Make_KondateTable(ref System.Data.DataTable dt)
        {
            // Count is re-read on every pass, so the bound shrinks as rows are deleted; the last
            // three rows are never tested as row i, though the row just after the last tested one
            // is read as its neighbour.
            for (int i = 0; i < dt.Rows.Count - 3; i++)
            {
                DataRow dr = dt.Rows[i];
                DataRow dr1;
                bool hasFood = false;
                bool nextHasFood = false;
                // A DBNull value passes this null check but converts to an empty string, so it
                // still counts as having no food.
                if (dr["FoodNumber"] != null)
                {
                    if (dr["FoodNumber"].ToString().Trim().Length != 0)
                    {
                        hasFood = true;
                    }
                }
                // The neighbour row is tested the same way, so a blank row is judged together with
                // the row after it.
                dr1 = dt.Rows[i + 1];
                if (dr1["FoodNumber"] != null)
                {
                    if (dr1["FoodNumber"].ToString().Trim().Length != 0)
                    {
                        nextHasFood = true;
                    }
                }
                // A row is removed only when it is blank and the next row is also blank, so a run
                // of blanks shrinks to the single blank just before the next food row. Example
                // with FoodNumber values A, blank, blank, B: at i = 1 rows 1 and 2 are both blank
                // and row 1 is deleted; the remaining blank now sits before B and is kept.
                if ((hasFood == false) && (nextHasFood == false))
                {
                    dt.Rows[i].Delete();
                    // Stepping i back makes the loop recheck the same index, which now holds the
                    // row that followed the deleted one.
                    i -= 1;
                }
            }
            // The result is true on every path, so callers learn nothing about how many rows were
            // removed.
            return true;
        }

        /// <summary>
        /// EiyouInsatu
        /// </summary>
        /// <param name="rSheet"></param>
        /// <param name="oneDayMenuId"></param>
        /// <param name="dtMaster"></param>
        /// <param name="dtBreakFast"></param>
        /// <param name="dtLunch"></param>
        /// <param name="dtDinner"></param>
        /// <param name="dtMid"></param>
        /// <param name="ds"></param>
        /// <param name="oneDayMenuData"></param>
        private void MakeEiyouInsatu(
            Microsoft.Office.Interop.Excel.Worksheet rSheet,
            int oneDayMenuId,
            ref System.Data.DataTable dtMaster,
            ref System.Data.DataTable dtBreakFast,
            ref System.Data.DataTable dtLunch,
            ref System.Data.DataTable dtDinner,
            ref System.Data.DataTable dtMid,
            ref System.Data.DataSet ds,
            NutritionService.BObject.OneDayMenuData oneDayMenuData)
        {
            // Arrays indexed by block use 1 = breakfast, 2 = lunch, 3 = dinner, 4 = snack,
            // matching the headings found below; index 0 is never printed.
            int i = 0;
            DataRow dr;
            int k;
            // lineCnt counts dish names per block; kaishiLine stores the heading row of blocks 1
            // to 4 and, at index 5, the row that starts the whole-menu energy section.
            int[] lineCnt = new int[5];
            int[] kaishiLine = new int[6];
            int opt;
            Microsoft.Office.Interop.Excel.Range oLineRange = null;
            Microsoft.Office.Interop.Excel.Range oCell = null;
            Microsoft.Office.Interop.Excel.Range beRange = null;
            Microsoft.Office.Interop.Excel.Range tempCell = null;
            int idx;
            int[] linePreCnt = new int[5];
            int[] linePostCnt = new int[5];
            int cntI;
            int insertRow = 0;
            int printIdx;
            // Both flags are read once and applied to every ingredient of every block.
            int ientflag = (int)oneDayMenuData.ScrappageFlag;
            bool wientflag = oneDayMenuData.WeightchangeFlag;
            string[,] menuName = new string[5, 200];
            string[,] menuEiyou = new string[5, 9];
            NutritionService.BObject.FoodIngredientAmino foodIngreEiyou = new NutritionService.BObject.FoodIngredientAmino();
            NutritionService.BObject.FoodIngredientFatty foodFatEiyou = new NutritionService.BObject.FoodIngredientFatty();
            NutritionService.BObject.FoodIngredientTomato foodIngreTomEiyou = new NutritionService.BObject.FoodIngredientTomato();
            NutritionService.BObject.FoodIngredientCar foodIngreCar = new NutritionService.BObject.FoodIngredientCar();

            NutritionService.BObject.FoodIngredientAmino foodIngreAmino;
            NutritionService.BObject.FoodIngredientFatty foodIngreFatty;
            NutritionService.BObject.FoodIngredientTomato foodIngreTomato;
            NutritionService.BObject.FoodIngredientCar foodIngreCarotene;
            double noOfpersonsTemp = oneDayMenuData.NoOfPersons;
            double breakPer = 1;
            // breakPer is one person's share. With 4 persons it is 1 / 4 = 0.25; with 1 or fewer
            // persons it stays 1. In this overload it is passed to ItemMaterialMasterTime and not
            // applied here.
            if (noOfpersonsTemp > 1)
            {
                breakPer = 1 / noOfpersonsTemp;
            }
            string dAmino1 = string.Empty;
            string dAmino2 = string.Empty;
            string dAmino3 = string.Empty;
            string dAmino4 = string.Empty;
            string dAmino5 = string.Empty;
            string dAmino6 = string.Empty;
            string dAmino7 = string.Empty;
            string dAmino8 = string.Empty;
            string dAminoKin1 = string.Empty;
            string dAminoKin2 = string.Empty;
            string dAminoKin3 = string.Empty;
            string dAminoKin4 = string.Empty;
            string dAminoKin5 = string.Empty;
            string dAminoKin6 = string.Empty;

            //配列に食単位献立名（時間Idx, 食単位献立名）を保管する
            for (i = 0; i < dtMaster.Rows.Count; i++)
            {
                dr = dtMaster.Rows[i];
                if (dr[0] != null)
                {
                    // Column 0 is cast to the block number and column 3 to the dish name. A block
                    // above 4 is skipped, and the second array dimension allows at most 200 names
                    // per block.
                    opt = (int)dr[0];
                    if (opt <= 4)
                    {
                        menuName[opt, lineCnt[opt]] = (string)dr[3];
                        lineCnt[opt] += 1;
                    }
                }
            }
            //印刷
            rSheet.PageSetup.LeftHeader = oneDayMenuData.MenuName;
            rSheet.PageSetup.RightHeader = "献立日： " + oneDayMenuData.MenuDate.ToString("yyyy/MM/dd");
            oCell = rSheet.Cells;

            //先にExcelにラインを挿入しておく
            //コマ目の開始ラインを設定する
            linePreCnt[1] = 12;
            linePreCnt[2] = 26;
            linePreCnt[3] = 39;
            linePreCnt[4] = 48;
            //テンプレのコマ目の行数
            linePostCnt[1] = 9;
            linePostCnt[2] = 13;
            linePostCnt[3] = 12;
            linePostCnt[4] = 8;

            insertRow = 0;
            // Rows are inserted only for a block whose names exceed its template capacity.
            // Example: 11 breakfast names against 9 slots inserts 2 rows, at rows 12 and 13; then
            // 15 lunch names against 13 inserts 2 more, at 26 + 2 = 28 and 29.
            for (k = 1; k <= 4; k++)
            {
                if (lineCnt[k] > linePostCnt[k])
                {
                    for (cntI = lineCnt[k] - linePostCnt[k]; cntI > 0; cntI--)
                    {
                        // insertRow accumulates across blocks, so each later block's insertion
                        // point is shifted down by every row inserted above it.
                        idx = linePreCnt[k] + insertRow;

                        beRange = oCell[idx, 1] as Microsoft.Office.Interop.Excel.Range;
                        oLineRange = beRange.EntireRow;
                        oLineRange.Insert(Microsoft.Office.Interop.Excel.XlInsertShiftDirection.xlShiftDown);
                        insertRow++;
                    }
                }
            }

            //印刷するEXCEL位置を取得する
            for (i = 1; i < 300; i++)
            {
                tempCell = oCell[i, 1] as Microsoft.Office.Interop.Excel.Range;
                // The cell is released right after its value is read, so only the string is used
                // from here on.
                string tempValue = (string)tempCell.Value2;
                if (tempCell != null)
                {
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(tempCell);
                }

                // Padding with spaces before taking four characters keeps Substring from throwing
                // on empty or short cells; an empty cell becomes four spaces and matches no case.
                switch ((NutritionService.Classes.StringService.NullToString(tempValue).Trim() + "     ").Substring(0, 4))
                {
                    case "【朝食】":
                        kaishiLine[1] = i;
                        break;
                    case "【昼食】":
                        kaishiLine[2] = i;
                        break;
                    case "【夕食】":
                        kaishiLine[3] = i;
                        break;
                    case "【間食】":
                        kaishiLine[4] = i;
                        break;
                    case "エネルギ":
                        kaishiLine[5] = i;
                        break;
                }
                // The scan stops at the first energy-label row, so every block heading must lie
                // above it; if no such row appears in the first 299 rows, kaishiLine[5] stays 0.
                if (kaishiLine[5] != 0)
                {
                    break;
                }
            }
            for (k = 1; k <= 4; k++)
            {
                // Names go in column 1, starting on the row right under each block heading, one
                // per row.
                cntI = kaishiLine[k] + 1;
                for (int j = 0; j < lineCnt[k]; j++)
                {

                    oCell[cntI, 1] = menuName[k, j];
                    cntI++;
                }
            }
            // Each block is processed separately so that its own values can be printed beside it
            // while also being added into the whole-menu totals.
            for (printIdx = 1; printIdx <= 4; printIdx++)
            {
                System.Collections.Generic.List<NutritionService.BObject.OneItemMenuMeterialMaster> lisOneItemMaterMas = null;
                // The ingredient list for this block comes from ItemMaterialMasterTime, given the
                // dataset and the per-person share; its quantities are then scaled in place.
                lisOneItemMaterMas = ItemMaterialMasterTime(printIdx, ds, breakPer);

                double scraPerTemp, WeitPerTemp;
                double printRate = 0;

                scraPerTemp = 0;
                WeitPerTemp = 0;

                //検索した食品を重量変化と歩留りを考量する
                foreach (NutritionService.BObject.OneItemMenuMeterialMaster item in lisOneItemMaterMas)
                {
                    // The return value is overwritten on the next line; the call matters only for
                    // the scrappage and weight-change rates it writes into the two ref variables,
                    // which RetuCalc then turns into one multiplier.
                    printRate = NutritionService.BLogic.FoodIngredientManager.GetScrappageRate(ref scraPerTemp, ref WeitPerTemp, item.FoodNumber);
                    printRate = NutritionService.Classes.CalcService.RetuCalc(ientflag, wientflag, scraPerTemp, WeitPerTemp);
                    // Scaling is applied to the item object itself. Example: 80 g with a
                    // multiplier of 1.25 becomes 100 g before nutrients are looked up.
                    item.QuantityConsumed = item.QuantityConsumed * printRate;
                }
                //栄養成分値を取得する
                foodIngreAmino = new NutritionService.BObject.FoodIngredientAmino();
                foodIngreFatty = new NutritionService.BObject.FoodIngredientFatty();
                foodIngreTomato = new NutritionService.BObject.FoodIngredientTomato();
                foodIngreCarotene = new NutritionService.BObject.FoodIngredientCar();
                // GetItems computes nutrients from the scaled list and fills the four objects
                // passed by ref.
                NutritionService.BLogic.FoodIngredientManager.GetItems(lisOneItemMaterMas, 1, ref foodIngreTomato, ref foodIngreFatty, ref foodIngreAmino, ref foodIngreCarotene);

                //栄養成分値を配列に格納する
                menuEiyou[printIdx, 1] = NutritionService.Classes.MathService.Round(foodIngreTomato.Calorie, 0).ToString();       //エネルギー
                menuEiyou[printIdx, 2] = NutritionService.Classes.MathService.Round(foodIngreTomato.Protein, 1).ToString();       //タンパク質
                menuEiyou[printIdx, 3] = NutritionService.Classes.MathService.Round(foodIngreTomato.Fat, 1).ToString();     //脂質
                menuEiyou[printIdx, 4] = NutritionService.Classes.MathService.Round(foodIngreTomato.Calcium, 0).ToString();      //カルシウム
                menuEiyou[printIdx, 5] = NutritionService.Classes.MathService.Round(foodIngreTomato.Iron, 1).ToString();              //鉄
                menuEiyou[printIdx, 6] = NutritionService.Classes.MathService.Round(foodIngreTomato.SaltSuitableQuantity, 1).ToString();     //食塩相当量
                menuEiyou[printIdx, 7] = NutritionService.Classes.MathService.Round(foodIngreTomato.Carbohydrate, 1).ToString();        //炭水化物
                menuEiyou[printIdx, 8] = NutritionService.Classes.MathService.Round(foodIngreTomato.Sugariness, 1).ToString();      //差し引き糖質

                //栄養素の合計値を計算する
                NutritionService.BLogic.FoodIngredientAminoManager.Sum(foodIngreEiyou, foodIngreAmino);    //アミノ酸
                NutritionService.BLogic.FoodIngredientFattyManager.Sum(foodFatEiyou, foodIngreFatty);   //脂肪酸
                NutritionService.BLogic.FoodIngredientTomatoManager.Sum(foodIngreTomEiyou, foodIngreTomato);  //脂肪酸以外
                NutritionService.BLogic.FoodIngredientCarManager.Sum(foodIngreCar, foodIngreCarotene);    //カロテン
            }

            //時間別栄養価をExcelに印刷する
            for (k = 1; k <= 4; k++)
            {
                cntI = kaishiLine[k] + 1;
                for (int i1 = 1; i1 <= 8; i1++)
                {
                    oCell[cntI, 44] = menuEiyou[k, i1];
                    cntI++;
                }
            }

            //献立の栄養価をExcelに印刷する
            cntI = kaishiLine[5];
            oCell[cntI, 12] = NutritionService.Classes.MathService.Round(foodIngreTomEiyou.Calorie, 0).ToString();       //エネルギー
            oCell[cntI + 1, 12] = NutritionService.Classes.MathService.Round(foodIngreTomEiyou.Protein, 1).ToString();       //タンパク質
            oCell[cntI + 2, 12] = NutritionService.Classes.MathService.Round(foodIngreTomEiyou.Fat, 1).ToString();      //脂質
            oCell[cntI + 3, 12] = NutritionService.Classes.MathService.Round(foodIngreTomEiyou.Calcium, 0).ToString();     //カルシウム
            oCell[cntI + 4, 12] = NutritionService.Classes.MathService.Round(foodIngreTomEiyou.Iron, 1).ToString();            //鉄
            oCell[cntI + 5, 12] = NutritionService.Classes.MathService.Round(foodIngreTomEiyou.SaltSuitableQuantity, 1).ToString();       //食塩相当量
            oCell[cntI + 6, 12] = NutritionService.Classes.MathService.Round(foodIngreTomEiyou.Carbohydrate, 1).ToString();     //炭水化物
            oCell[cntI + 7, 12] = NutritionService.Classes.MathService.Round(foodIngreTomEiyou.Sugariness, 1).ToString();     //差し引き糖質

            // Column 29 takes six vitamin values on the same rows; vitamins B1 and B2 are rounded
            // to two decimals, retinol equivalent and vitamin C to whole numbers, the rest to one.
            oCell[cntI, 29] = NutritionService.Classes.MathService.Round(foodIngreTomEiyou.RetinolEquivalance, 0).ToString();     //レチノール当量
            oCell[cntI + 1, 29] = NutritionService.Classes.MathService.Round(foodIngreTomEiyou.VitaminB1, 2).ToString();     //ビタミンB1
            oCell[cntI + 2, 29] = NutritionService.Classes.MathService.Round(foodIngreTomEiyou.VitaminB2, 2).ToString();         //ビタミンB2
            oCell[cntI + 3, 29] = NutritionService.Classes.MathService.Round(foodIngreTomEiyou.Niacin, 1).ToString();             //ナイアシン
            oCell[cntI + 4, 29] = NutritionService.Classes.MathService.Round(foodIngreTomEiyou.VitaminC, 0).ToString();            //ビタミンC
            oCell[cntI + 5, 29] = NutritionService.Classes.MathService.Round(foodIngreTomEiyou.VitaminD, 1).ToString();     //ビタミンD
            //脂質および糖質から各比率を求める
            NutritionService.BLogic.FoodIngredientTomatoManager.GetVariousRate(
                foodIngreTomEiyou,
                foodFatEiyou,
                ref dAmino1,
                ref dAmino2,
                ref dAmino3,
                ref dAmino4,
                ref dAmino5,
                ref dAmino6,
                ref dAmino7,
                ref dAmino8,
                ref dAminoKin1,
                ref dAminoKin2,
                ref dAminoKin3,
                ref dAminoKin4,
                ref dAminoKin5,
                ref dAminoKin6
                );
            // Eight of the fourteen results are placed in column 47, one per row from the energy
            // row down.
            oCell[cntI, 47] = dAmino1;       //ｴﾈﾙｷﾞｰ
            oCell[cntI + 1, 47] = dAmino2;   //ﾀﾝﾊﾟｸ
            oCell[cntI + 2, 47] = dAmino4; //飽和脂肪酸
            oCell[cntI + 3, 47] = dAmino5; //脂肪酸動物性
            oCell[cntI + 4, 47] = dAmino6;   //脂質（植物性）
            oCell[cntI + 5, 47] = dAmino8;   //脂質（魚介）
            oCell[cntI + 6, 47] = dAminoKin1;   //脂質（飽和脂肪酸）
            oCell[cntI + 7, 47] = dAminoKin2;//差し引き糖質（糖類）
            #region appNull
            // Release the COM references still held by the Range variables, which end up pointing
            // at the last cell or row they were given.
            if (tempCell != null)
            {
                System.Runtime.InteropServices.Marshal.ReleaseComObject(tempCell);
            }
            if (oLineRange != null)
            {
                System.Runtime.InteropServices.Marshal.ReleaseComObject(oLineRange);
            }
            if (beRange != null)
            {
                System.Runtime.InteropServices.Marshal.ReleaseComObject(beRange);
            }
            if (oCell != null)
            {
                System.Runtime.InteropServices.Marshal.ReleaseComObject(oCell);
            }
            #endregion
        }
        /// <summary>
        /// OneMealMenuで栄養管理印刷する
        /// </summary>
        /// <param name="rSheet"></param>
        /// <param name="oneMealMenuMasterId"></param>
        /// <param name="oneMealMenuMaster"></param>
        /// <param name="dataTable"></param>
        private void MakeEiyouInsatu(Microsoft.Office.Interop.Excel.Worksheet rSheet, int oneMealMenuMasterId, ref NutritionService.BObject.OneMealMenuMaster oneMealMenuMaster, ref System.Data.DataTable dataTable)
        {
            // Single-meal version: all dish names and nutrient totals go into block 1, and the
            // lunch, dinner and snack blocks are removed at the end.
            int i = 0;
            DataRow dr;
            int k;
            int[] lineCnt = new int[5];
            int[] kaishiLine = new int[6];
            Microsoft.Office.Interop.Excel.Range oLineRange = null;
            Microsoft.Office.Interop.Excel.Range beRange = null;
            Microsoft.Office.Interop.Excel.Range oCell = null;
            Microsoft.Office.Interop.Excel.Range tempCell = null;
            int idx;
            int[] linePreCnt = new int[5];
            int[] linePostCnt = new int[5];
            int cntI;
            int insertRow = 0;
            int ientflag = (int)oneMealMenuMaster.ScrappageFlag;
            bool wientflag = oneMealMenuMaster.WeightchangeFlag;
            int printIdx = 0;
            string[,] menuName = new string[5, 200];
            string[,] menuEiyou = new string[5, 9];
            NutritionService.BObject.FoodIngredientAmino foodIngreEiyou = new NutritionService.BObject.FoodIngredientAmino();
            NutritionService.BObject.FoodIngredientFatty foodFatEiyou = new NutritionService.BObject.FoodIngredientFatty();
            NutritionService.BObject.FoodIngredientTomato foodIngreTomEiyou = new NutritionService.BObject.FoodIngredientTomato();
            NutritionService.BObject.FoodIngredientCar foodIngreCar = new NutritionService.BObject.FoodIngredientCar();
            double breakPer = 1;

            if (oneMealMenuMaster.NoOfPersons > 1)
            {
                // The share is computed as 1d / NoOfPersons in double arithmetic. Example: 3
                // persons gives about 0.333; 1 or fewer leaves 1. Here it is applied directly to
                // each ingredient further down.
                breakPer = 1d / oneMealMenuMaster.NoOfPersons;
            }
            string dAmino1 = string.Empty;
            string dAmino2 = string.Empty;
            string dAmino3 = string.Empty;
            string dAmino4 = string.Empty;
            string dAmino5 = string.Empty;
            string dAmino6 = string.Empty;
            string dAmino7 = string.Empty;
            string dAmino8 = string.Empty;
            string dAminoKin1 = string.Empty;
            string dAminoKin2 = string.Empty;
            string dAminoKin3 = string.Empty;
            string dAminoKin4 = string.Empty;
            string dAminoKin5 = string.Empty;
            string dAminoKin6 = string.Empty;
            //配列に食単位献立名（時間Idx, 食単位献立名）を保管する
            for (i = 0; i < dataTable.Rows.Count; i++)
            {
                dr = dataTable.Rows[i];
                // Only rows whose column 3 is the "★" mark contribute a name, taken from column 4,
                // and all of them go into block 1.
                if (dr[3].ToString().Trim() == "★")
                {
                    menuName[1, lineCnt[1]] = (string)dr[4];
                    lineCnt[1] += 1;
                }
            }

            //印刷
            oCell = rSheet.Cells;

            //先にExcelにラインを挿入しておく
            //コマ目の開始ラインを設定する
            linePreCnt[1] = 12;
            linePreCnt[2] = 26;
            linePreCnt[3] = 39;
            linePreCnt[4] = 48;
            //テンプレのコマ目の行数
            linePostCnt[1] = 9;
            linePostCnt[2] = 13;
            linePostCnt[3] = 12;
            linePostCnt[4] = 8;

            insertRow = 0;
            for (k = 1; k <= 4; k++)
            {
                if (lineCnt[k] > linePostCnt[k])
                {
                    for (cntI = lineCnt[k] - linePostCnt[k]; cntI > 0; cntI--)
                    {
                        idx = linePreCnt[k] + insertRow;

                        beRange = oCell[idx, 1] as Microsoft.Office.Interop.Excel.Range;
                        oLineRange = beRange.EntireRow;
                        oLineRange.Insert(Microsoft.Office.Interop.Excel.XlInsertShiftDirection.xlShiftDown);
                        insertRow++;
                    }
                }
            }

            //印刷するEXCEL位置を取得する
            for (i = 1; i < 300; i++)
            {
                tempCell = oCell[i, 1] as Microsoft.Office.Interop.Excel.Range;
                string tempValue = (string)tempCell.Value2;
                if (tempCell != null)
                {
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(tempCell);
                }

                switch ((NutritionService.Classes.StringService.NullToString(tempValue).Trim() + "     ").Substring(0, 4))
                {
                    case "【朝食】":
                        kaishiLine[1] = i;
                        break;
                    case "【昼食】":
                        kaishiLine[2] = i;
                        break;
                    case "【夕食】":
                        kaishiLine[3] = i;
                        break;
                    case "【間食】":
                        kaishiLine[4] = i;
                        break;
                    case "エネルギ":
                        kaishiLine[5] = i;
                        break;
                }
                if (kaishiLine[5] != 0)
                {
                    break;
                }
            }
            for (k = 1; k <= 4; k++)
            {
                cntI = kaishiLine[k] + 1;
                for (int j = 0; j < lineCnt[k]; j++)
                {

                    oCell[cntI, 1] = menuName[k, j];
                    cntI++;
                }
            }

            // The page headers show the meal's name and its date formatted as year/month/day.
            rSheet.PageSetup.LeftHeader = oneMealMenuMaster.MenuName;
            rSheet.PageSetup.RightHeader = "献立日： " + oneMealMenuMaster.MenuDate.ToString("yyyy/MM/dd");

            // Dishes are looked up by this control's GroupCode and the meal record, and then each
            // dish's ingredients are looked up by the dish's ID.
            System.Collections.Generic.List<NutritionService.BObject.OneItemMenuData> itemDataList = NutritionService.BLogic.OneItemMenuDataManager.GetList(this.GroupCode, oneMealMenuMaster);

            NutritionService.BObject.FoodIngredientAmino foodIngreAmino;
            NutritionService.BObject.FoodIngredientFatty foodIngreFatty;
            NutritionService.BObject.FoodIngredientTomato foodIngreTomato;
            NutritionService.BObject.FoodIngredientCar foodIngreCarotene;

            printIdx = 1;
            foreach (NutritionService.BObject.OneItemMenuData item in itemDataList)
            {
                System.Collections.Generic.List<NutritionService.BObject.OneItemMenuMeterialMaster> itemMeterialDataList = NutritionService.BLogic.OneItemMenuMeterialMasterManager.GetListDetail(this.GroupCode, item.OneItemMenuMasterID);

                // The rate variables are declared inside this loop, so every ingredient starts
                // from zero before GetScrappageRate fills them.
                foreach (NutritionService.BObject.OneItemMenuMeterialMaster item2 in itemMeterialDataList)
                {
                    double scraPerTemp;
                    double WeitPerTemp;
                    double printRate = 0;
                    scraPerTemp = 0;
                    WeitPerTemp = 0;
                    printRate = NutritionService.BLogic.FoodIngredientManager.GetScrappageRate(ref scraPerTemp, ref WeitPerTemp, item2.FoodNumber);
                    printRate = NutritionService.Classes.CalcService.RetuCalc(ientflag, wientflag, scraPerTemp, WeitPerTemp);
                    item2.QuantityConsumed = item2.QuantityConsumed * printRate;
                    // Both factors are applied in turn. Example: 200 g with a multiplier of 1.0
                    // for 4 persons becomes 200 × 1.0 × 0.25 = 50 g.
                    item2.QuantityConsumed = item2.QuantityConsumed * breakPer;
                }

                // Fresh result objects per dish; each dish's values are added into the meal totals
                // by the Sum calls below.
                foodIngreAmino = new NutritionService.BObject.FoodIngredientAmino();
                foodIngreFatty = new NutritionService.BObject.FoodIngredientFatty();
                foodIngreTomato = new NutritionService.BObject.FoodIngredientTomato();
                foodIngreCarotene = new NutritionService.BObject.FoodIngredientCar();

                // GetItems computes nutrients for this dish's scaled ingredients and fills the
                // four objects passed by ref.
                NutritionService.BLogic.FoodIngredientManager.GetItems(itemMeterialDataList, 1, ref foodIngreTomato, ref foodIngreFatty, ref foodIngreAmino, ref foodIngreCarotene);

                NutritionService.BLogic.FoodIngredientAminoManager.Sum(foodIngreEiyou, foodIngreAmino);    //アミノ酸
                NutritionService.BLogic.FoodIngredientFattyManager.Sum(foodFatEiyou, foodIngreFatty);   //脂肪酸
                NutritionService.BLogic.FoodIngredientTomatoManager.Sum(foodIngreTomEiyou, foodIngreTomato);  //脂肪酸以外
                NutritionService.BLogic.FoodIngredientCarManager.Sum(foodIngreCar, foodIngreCarotene);    //カロテン

            }
            //栄養成分値を配列に格納する
            menuEiyou[printIdx, 1] = NutritionService.Classes.MathService.Round(foodIngreTomEiyou.Calorie, 0).ToString();       //エネルギー
            menuEiyou[printIdx, 2] = NutritionService.Classes.MathService.Round(foodIngreTomEiyou.Protein, 1).ToString();       //タンパク質
            menuEiyou[printIdx, 3] = NutritionService.Classes.MathService.Round(foodIngreTomEiyou.Fat, 1).ToString();     //脂質
            menuEiyou[printIdx, 4] = NutritionService.Classes.MathService.Round(foodIngreTomEiyou.Calcium, 0).ToString();      //カルシウム
            menuEiyou[printIdx, 5] = NutritionService.Classes.MathService.Round(foodIngreTomEiyou.Iron, 1).ToString();              //鉄
            menuEiyou[printIdx, 6] = NutritionService.Classes.MathService.Round(foodIngreTomEiyou.SaltSuitableQuantity, 1).ToString();     //食塩相当量
            menuEiyou[printIdx, 7] = NutritionService.Classes.MathService.Round(foodIngreTomEiyou.Carbohydrate, 1).ToString();        //炭水化物
            menuEiyou[printIdx, 8] = NutritionService.Classes.MathService.Round(foodIngreTomEiyou.Sugariness, 1).ToString();      //差し引き糖質

            //時間別栄養価をExcelに印刷する
            for (k = 1; k <= 4; k++)
            {
                cntI = kaishiLine[k] + 1;
                for (int i1 = 1; i1 <= 8; i1++)
                {
                    oCell[cntI, 44] = menuEiyou[k, i1];
                    cntI++;
                }
            }

            //献立の栄養価をExcelに印刷する
            cntI = kaishiLine[5];
            oCell[cntI, 12] = NutritionService.Classes.MathService.Round(foodIngreTomEiyou.Calorie, 0).ToString();       //エネルギー
            oCell[cntI + 1, 12] = NutritionService.Classes.MathService.Round(foodIngreTomEiyou.Protein, 1).ToString();       //タンパク質
            oCell[cntI + 2, 12] = NutritionService.Classes.MathService.Round(foodIngreTomEiyou.Fat, 1).ToString();      //脂質
            oCell[cntI + 3, 12] = NutritionService.Classes.MathService.Round(foodIngreTomEiyou.Calcium, 0).ToString();     //カルシウム
            oCell[cntI + 4, 12] = NutritionService.Classes.MathService.Round(foodIngreTomEiyou.Iron, 1).ToString();            //鉄
            oCell[cntI + 5, 12] = NutritionService.Classes.MathService.Round(foodIngreTomEiyou.SaltSuitableQuantity, 1).ToString();       //食塩相当量
            oCell[cntI + 6, 12] = NutritionService.Classes.MathService.Round(foodIngreTomEiyou.Carbohydrate, 1).ToString();     //炭水化物
            oCell[cntI + 7, 12] = NutritionService.Classes.MathService.Round(foodIngreTomEiyou.Sugariness, 1).ToString();     //差し引き糖質

            oCell[cntI, 29] = NutritionService.Classes.MathService.Round(foodIngreTomEiyou.RetinolEquivalance, 0).ToString();     //レチノール当量
            oCell[cntI + 1, 29] = NutritionService.Classes.MathService.Round(foodIngreTomEiyou.VitaminB1, 2).ToString();     //ビタミンB1
            oCell[cntI + 2, 29] = NutritionService.Classes.MathService.Round(foodIngreTomEiyou.VitaminB2, 2).ToString();         //ビタミンB2
            oCell[cntI + 3, 29] = NutritionService.Classes.MathService.Round(foodIngreTomEiyou.Niacin, 1).ToString();             //ナイアシン
            oCell[cntI + 4, 29] = NutritionService.Classes.MathService.Round(foodIngreTomEiyou.VitaminC, 0).ToString();            //ビタミンC
            oCell[cntI + 5, 29] = NutritionService.Classes.MathService.Round(foodIngreTomEiyou.VitaminD, 1).ToString();     //ビタミンD

            //脂質および糖質から各比率を求める
            NutritionService.BLogic.FoodIngredientTomatoManager.GetVariousRate(
                foodIngreTomEiyou,
                foodFatEiyou,
                ref dAmino1,
                ref dAmino2,
                ref dAmino3,
                ref dAmino4,
                ref dAmino5,
                ref dAmino6,
                ref dAmino7,
                ref dAmino8,
                ref dAminoKin1,
                ref dAminoKin2,
                ref dAminoKin3,
                ref dAminoKin4,
                ref dAminoKin5,
                ref dAminoKin6
                );
            // Same placement of eight of GetVariousRate's results as in the day-menu version.
            oCell[cntI, 47] = dAmino1;       //ｴﾈﾙｷﾞｰ
            oCell[cntI + 1, 47] = dAmino2;   //ﾀﾝﾊﾟｸ
            oCell[cntI + 2, 47] = dAmino4; //飽和脂肪酸
            oCell[cntI + 3, 47] = dAmino5; //脂肪酸動物性
            oCell[cntI + 4, 47] = dAmino6;   //脂質（植物性）
            oCell[cntI + 5, 47] = dAmino8;   //脂質（魚介）
            oCell[cntI + 6, 47] = dAminoKin1;   //脂質（飽和脂肪酸）
            oCell[cntI + 7, 47] = dAminoKin2;//差し引き糖質（糖類）

            //朝食の見出しと昼食以降を削除する
            oCell[kaishiLine[1], 1] = "";
            // Deletes the rows from the lunch heading through the row above the energy label,
            // shifting the rest up. Example: headings at 26 and 60 delete "26:59". The values
            // already written move up with their rows.
            oCell.get_Range(kaishiLine[2].ToString() + ":" + (kaishiLine[5] - 1).ToString(), System.Reflection.Missing.Value).Delete(Microsoft.Office.Interop.Excel.XlDeleteShiftDirection.xlShiftUp);

            #region appNull
            // Release the COM references that are still held.
            if (tempCell != null)
            {
                System.Runtime.InteropServices.Marshal.ReleaseComObject(tempCell);
            }
            if (oLineRange != null)
            {
                System.Runtime.InteropServices.Marshal.ReleaseComObject(oLineRange);
            }
            if (beRange != null)
            {
                System.Runtime.InteropServices.Marshal.ReleaseComObject(beRange);
            }
            if (oCell != null)
            {
                System.Runtime.InteropServices.Marshal.ReleaseComObject(oCell);
            }
            #endregion
        }
    }
}
