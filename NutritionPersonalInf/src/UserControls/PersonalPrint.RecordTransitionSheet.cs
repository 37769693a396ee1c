/*
 * Builds a multi-entry trend report in an Excel workbook from the history entries in m_推移_履歴 and
 * the nutrient selections in m_推移_栄養. Per-entry values are first gathered into fixed ten-column
 * arrays; column i belongs to history entry i. Those arrays are then written into hidden-style
 * data rows (30000 and up) of worksheet 2 and worksheet 1, page headers are set, and the charts on
 * sheet 1 are linked or rescaled. COM references are released in finally. The method returns false
 * only for null arguments or too many entries; an Excel failure is shown in a message box and
 * still returns true.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using NutritionService.Classes;
using NutritionService.Enums;
using NutritionService.Forms;

using C1.Win.C1Chart;
using C1.Win.C1FlexGrid;
using NutritionPersonalInf.BObject;
using NutritionPersonalInf.BLogic;
using NutritionPersonalInf.Classes;
using NutritionPersonalInf.Forms;

using Excel = Microsoft.Office.Interop.Excel;
using System.Data;

namespace NutritionPersonalInf.UserControls
{
    /// <summary>個人情報　個人表</summary>
    public partial class PersonalPrint : System.Windows.Forms.UserControl
    {
        #region 出力

        //  個人記録の推移
        private bool Make個人記録の推移(Excel.Workbook r_Book, Excel.Worksheet r_Sheet)
        {
            // Both the workbook and the sheet must be non-null; the sheet argument is later
            // replaced by worksheets 2 and 1 of the workbook.
            if (r_Book == null)
            { return false; }

            if (r_Sheet == null)
            { return false; }

            // Every per-entry array below has ten columns, so more than ten history entries cannot
            // be laid out; the same message is shown for both limits.
            if (m_推移_履歴.Count > 10)
            {
                DisplayMessage.ShowDialogMessage(0, "I3083", MessageType.Information);

                return false;
            }

            // Only four nutrient arrays (d_栄養1 to d_栄養4) and four switch cases exist, so at most
            // four selections are accepted.
            if (m_推移_栄養.Count > 4)
            {
                DisplayMessage.ShowDialogMessage(0, "I3083", MessageType.Information);

                return false;
            }

            int i_aa = 0;
            // Row counts match the sheet blocks they fill: 2 rows for 30002–30003, 9 for
            // 30008–30016, 3 for 30019–30021, 13 for 30024–30036 and 6 for 30039–30044. Only the
            // first Count columns land in the sheet, because each target range is Count columns
            // wide.
            string[] s_指導日付 = new string[10];
            double[,] d_体重BMI = new double[2, 10];
            double[,] d_配付関連 = new double[13, 10];
            double[] d_栄養1 = new double[10];
            double[] d_栄養2 = new double[10];
            double[] d_栄養3 = new double[10];
            double[] d_栄養4 = new double[10];
            double[,] d_栄養バランス = new double[9, 10];
            double[,] d_PFCデータ = new double[3, 10];
            double[] d_PFC目標値 = new double[3];
            double[,] d_食習慣データ = new double[6, 10];

            // Running totals across all entries, used after the loop for the two ratios written at
            // G33 and G34.
            double d_栄養バランス_熱量総量 = 0;
            double d_栄養バランス_穀物熱量総数 = 0;
            double d_栄養バランス_たん白質総量 = 0;
            double d_栄養バランス_動物性たん白質総量 = 0;

            for (int i = 0; i < m_推移_履歴.Count; i++)
            {
                // Each pass fills column i of every array from history entry i.
                var r_Data = BLogic.PersonalHistoryDataManager.GetData(m_推移_履歴[i], true);

                s_指導日付[i] = r_Data.指導日付.ToString("M月d日");

                d_体重BMI[0, i] = r_Data.体重;

                // The second weight row holds either BMI, half-adjusted to one decimal, or the
                // standard-obesity value rounded to one decimal; the row label is switched to
                // match further down.
                if (m_推移_BMI)
                {
                    d_体重BMI[1, i] = PersonalRecord.ToHalfAdjust(
                        PersonalRecord.CalcBmi(r_Data.身長, r_Data.体重), 1);
                }
                else
                {
                    d_体重BMI[1, i] = MathService.Round(
                        PersonalRecord.CalcStdObesity(r_Data.身長, r_Data.体重), 1);
                }

                // Each returned value fills one row of column i; rows past the returned count stay
                // 0.
                var l_ListData = BLogic.FoodEnoughMasterManager.GetEnoughData(m_推移_履歴[i], false);
                for (int j = 0; j < l_ListData.Count; j++)
                {
                    d_配付関連[j, i] = l_ListData[j];
                }

                NutritionService.BObject.FoodIngredientAmino r_Amino = new NutritionService.BObject.FoodIngredientAmino();
                NutritionService.BObject.FoodIngredientFatty r_Fatty = new NutritionService.BObject.FoodIngredientFatty();
                NutritionService.BObject.FoodIngredientTomato r_Tomato = new NutritionService.BObject.FoodIngredientTomato();
                NutritionService.BObject.FoodIngredientCar r_Car = new NutritionService.BObject.FoodIngredientCar();

                // i_dDay counts the leading positive intake periods and stops at the first
                // non-positive one, so {3, 2, 0, 5} gives 2. It is the day count used as the
                // divisor for daily averages below.
                int i_dDay = 0;

                int[] i_食事摂取期間;
                BLogic.InfoIntakeDataManager.GetIngredient(m_推移_履歴[i],
                    ref r_Amino, ref r_Fatty, ref r_Tomato, ref r_Car, out i_食事摂取期間);
                for (int j = 0; j < i_食事摂取期間.Length; j++)
                {
                    if (i_食事摂取期間[j] > 0) i_dDay += 1;
                    else break;
                }

                // These totals take the raw intake values, before r_Tomato is overwritten with
                // reference values further down.
                d_栄養バランス_熱量総量 += r_Tomato.Calorie;
                d_栄養バランス_穀物熱量総数 += r_Tomato.CerealsCalorie;
                d_栄養バランス_たん白質総量 += r_Tomato.Protein;
                d_栄養バランス_動物性たん白質総量 += r_Tomato.AnimalProtein;

                // The j-th selected nutrient goes to the j-th array, so the selection order
                // decides which sheet row pair shows it.
                for (int j = 0; j < m_推移_栄養.Count; j++)
                {
                    switch (j)
                    {
                        case 0:
                            d_栄養1[i] = Select栄養Item(r_Tomato, r_Fatty, m_推移_栄養[j]);
                            break;
                        case 1:
                            d_栄養2[i] = Select栄養Item(r_Tomato, r_Fatty, m_推移_栄養[j]);
                            break;
                        case 2:
                            d_栄養3[i] = Select栄養Item(r_Tomato, r_Fatty, m_推移_栄養[j]);
                            break;
                        case 3:
                            d_栄養4[i] = Select栄養Item(r_Tomato, r_Fatty, m_推移_栄養[j]);
                            break;
                    }
                }

                // The actual PFC values for entry i are stored first and are turned into
                // percentages of the target once the target is known.
                SetPFC(r_Tomato, r_Fatty, out d_PFCデータ[0, i], out d_PFCデータ[1, i], out d_PFCデータ[2, i]);

                // The default targets are reset on every pass because a previous pass may have
                // replaced them with computed targets.
                d_PFC目標値[0] = 15;
                d_PFC目標値[1] = 25;
                d_PFC目標値[2] = 60;

                // The balance block runs only when at least one intake day was counted, which
                // keeps i_dDay from being a zero divisor.
                if (i_dDay > 0)
                {
                    using (NutritionControlsBalance.UserControlClasses.NutritionControlBalnceClass r_Balance = new NutritionControlsBalance.UserControlClasses.NutritionControlBalnceClass())
                    {
                        r_Balance.性別 = r_Data.性別;
                        r_Balance.妊婦区分 = r_Data.妊婦区分;

                        // If the birth date cannot be parsed or the age cannot be computed, the
                        // exception is swallowed and the balance object keeps whatever age it
                        // already had.
                        try
                        {
                            DateTime dt;
                            dt = DateTime.Parse(r_Data.生年月日);
                            r_Balance.年齢 = NMService.ConvertToInt(PersonalRecord.CalcAge(dt.Year.ToString(), dt.Month.ToString(), dt.Day.ToString(), r_Data.指導日付));
                        }
                        catch { }
                        r_Balance.労作 = r_Data.労作区分;

                        // Each value is the daily average as a percentage of the reference amount,
                        // e.g. 6000 kcal over 3 days with a 2000 kcal reference gives
                        // 6000*100/3/2000 = 100.0.
                        d_栄養バランス[0, i] = MathService.Round(r_Tomato.Calorie * 100d / i_dDay / r_Balance.エネルギー, 1);       //エネルギー
                        d_栄養バランス[1, i] = MathService.Round(r_Tomato.Protein * 100d / i_dDay / r_Balance.たんぱく質, 1);       //たんぱく質
                        d_栄養バランス[2, i] = MathService.Round(r_Tomato.Fat * 100d / i_dDay / r_Balance.脂質, 1);              //脂質
                        d_栄養バランス[3, i] = MathService.Round(r_Tomato.Carbohydrate * 100d / i_dDay / r_Balance.炭水化物, 1); //炭水化物
                        d_栄養バランス[4, i] = MathService.Round(r_Tomato.DietaryFiberGross * 100d / i_dDay / r_Balance.食物繊維総量, 1);       //食物繊維
                        d_栄養バランス[5, i] = MathService.Round(r_Tomato.VitaminB2 * 100d / i_dDay / r_Balance.ビタミンB2, 1);    //ビタミンB2
                        d_栄養バランス[6, i] = MathService.Round(r_Tomato.VitaminC * 100d / i_dDay / r_Balance.ビタミンC, 1);      //ビタミンC
                        d_栄養バランス[7, i] = MathService.Round(r_Tomato.Calcium * 100d / i_dDay / r_Balance.カルシウム, 1);      //カルシウム
                        d_栄養バランス[8, i] = MathService.Round(r_Tomato.Iron * 100d / i_dDay / r_Balance.鉄, 1);               //鉄

                        // The intake object is overwritten with the reference amounts so that the
                        // following SetPFC call yields target PFC values. This must stay after the
                        // percentage lines and the running totals, which need the original intake.
                        r_Tomato.Calorie = r_Balance.エネルギー;
                        r_Tomato.Protein = r_Balance.たんぱく質;
                        r_Tomato.Fat = r_Balance.脂質;
                        r_Tomato.Carbohydrate = r_Balance.炭水化物;

                        SetPFC(r_Tomato, r_Fatty, out d_PFC目標値[0], out d_PFC目標値[1], out d_PFC目標値[2]);
                    }
                }

                // The actual PFC value becomes a percentage of its target, e.g. actual 18 against
                // target 15 gives 120.0. A non-positive target leaves the raw value in place.
                if (d_PFC目標値[0] > 0)
                {
                    d_PFCデータ[0, i] = MathService.Round(d_PFCデータ[0, i] / d_PFC目標値[0] * 100, 1);
                }

                if (d_PFC目標値[1] > 0)
                {
                    d_PFCデータ[1, i] = MathService.Round(d_PFCデータ[1, i] / d_PFC目標値[1] * 100, 1);
                }

                if (d_PFC目標値[2] > 0)
                {
                    d_PFCデータ[2, i] = MathService.Round(d_PFCデータ[2, i] / d_PFC目標値[2] * 100, 1);
                }

                // Each eating-habit value fills one of the six rows of column i.
                List<double> l_食習慣項目 = NutritionPersonalInf.BLogic.EatingHabitsDataManager.CalcEatingHabits(m_推移_履歴[i], true);
                for (int j = 0; j < l_食習慣項目.Count; j++)
                {
                    d_食習慣データ[j, i] = l_食習慣項目[j];
                }
            }

            // These are declared outside the try so that finally can release whatever reference
            // each variable holds last.
            Excel.Range rng = null;
            Excel.Range rngCells = null;
            Excel.ChartObjects ExlCO = null;
            Excel.SeriesCollection SC = null;
            Excel.Series ExlSeCol = null;
            Excel.Axis ExlAx = null;

            try
            {
                // Worksheet 2 receives the per-nutrient date and value rows.
                r_Sheet = r_Book.Worksheets[2];
                rngCells = r_Sheet.Cells;

                string s_header = "";
                // An explicit BMI target takes precedence; the age-based value is used only when
                // no target is set and the computed age is positive.
                if (m_個人情報データ.BMI目標値 != 0)
                {
                    s_header = "目標BMI " + m_個人情報データ.BMI目標値.ToString("0.0");
                }

                if (m_個人情報データ.生年月日 != String.Empty)
                {
                    DateTime r_DateTime = DateTime.Parse(m_個人情報データ.生年月日);
                    i_aa = PersonalRecord.IntCalcAge(r_DateTime.Year.ToString(), r_DateTime.Month.ToString(),
                        r_DateTime.Day.ToString(), m_個人情報データ.指導日付);

                    if (s_header.Length == 0 && i_aa > 0)
                    {
                        s_header = "目標BMI " + NMService.CalcBmiAge(i_aa);
                    }
                }

                r_Sheet.PageSetup.CenterHeader = "個人記録の推移　" + m_個人情報データ.患者名 + "様  （"
                    + m_個人情報データ.性別 + " " + m_個人情報データ.年齢 + "歳） " + m_個人情報データ.主病名 + " " + s_header;

                // Nutrient i uses a pair of rows: dates in row 30000+2i and values in row
                // 30001+2i, columns 3 to 3+Count-1, with the nutrient name in column 2. For
                // example, i = 1 gives rows 30002 and 30003.
                for (int i = 0; i < m_推移_栄養.Count; i++)
                {
                    rng = r_Sheet.Range[DBService.setExcel(30000 + i * 2, 3) + ":" + DBService.setExcel(30000 + i * 2, 3 + m_推移_履歴.Count - 1)];
                    rng.Value2 = s_指導日付;

                    rng = r_Sheet.Range[DBService.setExcel(30001 + i * 2, 3) + ":" + DBService.setExcel(30001 + i * 2, 3 + m_推移_履歴.Count - 1)];
                    switch (i)
                    {
                        case 0:
                            rng.Value2 = d_栄養1;
                            break;
                        case 1:
                            rng.Value2 = d_栄養2;
                            break;
                        case 2:
                            rng.Value2 = d_栄養3;
                            break;
                        case 3:
                            rng.Value2 = d_栄養4;
                            break;
                    }

                    rng = r_Sheet.Range[DBService.setExcel(30001 + i * 2, 2) + ":" + DBService.setExcel(30001 + i * 2, 2)];
                    rng.Value2 = m_推移_栄養[i];
                }

                // Worksheet 1 receives the main data blocks and holds the charts adjusted below.
                r_Sheet = r_Book.Worksheets[1];
                rngCells = r_Sheet.Cells;

                r_Sheet.PageSetup.CenterHeader = "個人記録の推移　" + m_個人情報データ.患者名 + "様  （"
                    + m_個人情報データ.性別 + " " + m_個人情報データ.年齢 + "歳） " + m_個人情報データ.主病名 + " " + s_header;

                rng = r_Sheet.Range[DBService.setExcel(30001, 3) + ":" + DBService.setExcel(30001, 3 + m_推移_履歴.Count - 1)];
                rng.Value2 = s_指導日付;

                // The 2×10 array fills a 2-row by Count-column range, so row 30002 gets weights
                // and row 30003 gets BMI or obesity values.
                rng = r_Sheet.Range[DBService.setExcel(30002, 3) + ":" + DBService.setExcel(30003, 3 + m_推移_履歴.Count - 1)];
                rng.Value2 = d_体重BMI;

                rng = r_Sheet.Range[DBService.setExcel(30008, 3) + ":" + DBService.setExcel(30016, 3 + m_推移_履歴.Count - 1)];
                rng.Value2 = d_栄養バランス;

                rng = r_Sheet.Range[DBService.setExcel(30019, 3) + ":" + DBService.setExcel(30021, 3 + m_推移_履歴.Count - 1)];
                rng.Value2 = d_PFCデータ;

                rng = r_Sheet.Range[DBService.setExcel(30024, 3) + ":" + DBService.setExcel(30036, 3 + m_推移_履歴.Count - 1)];
                rng.Value2 = d_配付関連;

                rng = r_Sheet.Range[DBService.setExcel(30039, 3) + ":" + DBService.setExcel(30044, 3 + m_推移_履歴.Count - 1)];
                rng.Value2 = d_食習慣データ;

                // When BMI is selected, three labels are rewritten; otherwise the labels already
                // in the sheet stay as they are.
                if (m_推移_BMI)
                {
                    rng = r_Sheet.Range[DBService.setExcel(2, 2) + ":" + DBService.setExcel(2, 2)];
                    rng.Value2 = "体重とBMI";

                    rng = r_Sheet.Range[DBService.setExcel(3, 7) + ":" + DBService.setExcel(3, 7)];
                    rng.Value2 = "BMI";

                    rng = r_Sheet.Range[DBService.setExcel(30003, 2) + ":" + DBService.setExcel(30003, 2)];
                    rng.Value2 = "BMI";
                }

                // The cereal share of calories is computed over the totals of all entries, not per
                // entry; a zero calorie total writes 0 instead of dividing.
                rng = r_Sheet.Range[DBService.setExcel(33, 7) + ":" + DBService.setExcel(33, 7)];
                if (d_栄養バランス_熱量総量 != 0)
                {
                    rng.Value2 = d_栄養バランス_穀物熱量総数 / d_栄養バランス_熱量総量;
                }
                else
                {
                    rng.Value2 = 0;
                }

                // The animal share of protein, again over all entries, with the same zero guard.
                rng = r_Sheet.Range[DBService.setExcel(34, 7) + ":" + DBService.setExcel(34, 7)];
                if (d_栄養バランス_たん白質総量 != 0)
                {
                    rng.Value2 = d_栄養バランス_動物性たん白質総量 / d_栄養バランス_たん白質総量;
                }
                else
                {
                    rng.Value2 = 0;
                }

                // Charts are matched by name. The eating-habits chart gets one new series per
                // entry, and the loop stops after it, so charts that come later in the collection
                // are not rescaled.
                ExlCO = r_Sheet.ChartObjects();
                foreach (Excel.ChartObject ChObj in ExlCO)
                {
                    if (ChObj.Name == "食習慣グラフ")
                    {
                        SC = ChObj.Chart.SeriesCollection();

                        for (int i = 0; i < m_推移_履歴.Count; i++)
                        {
                            ExlSeCol = SC.NewSeries();
                            ExlSeCol.Name = s_指導日付[i];

                            // The category labels from column 2 are set only on the first series.
                            if (i == 0)
                            {
                                rng = r_Sheet.Range[DBService.setExcel(30039, 2) + ":" + DBService.setExcel(30044, 2)];
                                ExlSeCol.XValues = rng;
                            }

                            // The values for entry i come from column 3+i, rows 30039–30044, which
                            // were filled from d_食習慣データ above.
                            rng = r_Sheet.Range[DBService.setExcel(30039, i + 3) + ":" + DBService.setExcel(30044, i + 3)];
                            ExlSeCol.Values = rng;
                        }

                        break;
                    }
                    else if (ChObj.Name == "栄養バランスグラフ" || ChObj.Name == "食品の過不足グラフ" || ChObj.Name == "PFCグラフ")
                    {
                        // Setting the major unit to the axis maximum leaves a single major
                        // interval on the value axis of these three charts.
                        ExlAx = ChObj.Chart.Axes(Excel.XlAxisType.xlValue, Excel.XlAxisGroup.xlPrimary);
                        ExlAx.MajorUnit = ExlAx.MaximumScale;
                    }
                }

                // Cell A1 is selected so the sheet opens at its top-left corner.
                rng = r_Sheet.Range[DBService.setExcel(1, 1) + ":" + DBService.setExcel(1, 1)];
                rng.Select();

                ExcelSheetActive(r_Sheet);
            }
            catch (Exception e)
            {
                // The error is only displayed; execution falls through to finally and then returns
                // true.
                System.Windows.Forms.MessageBox.Show(e.Message);
            }
            finally
            {
                // Each non-null COM reference is released explicitly rather than being left for
                // garbage collection.
                if (ExlCO != null)
                {
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(ExlCO);
                }
                if (SC != null)
                {
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(SC);
                }
                if (ExlSeCol != null)
                {
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(ExlSeCol);
                }
                if (rng != null)
                {
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(rng);
                }
                if (rngCells != null)
                {
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(rngCells);
                }
                if (ExlAx != null)
                {
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(ExlAx);
                }
            }
            // Reached after the Excel output, whether or not it raised an error.
            return true;
        }
        #endregion
    }
}
