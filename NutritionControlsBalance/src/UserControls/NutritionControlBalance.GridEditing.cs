/*
 * Handles editing of the nutrient grid and the age combo box, converting fat, carbohydrate and
 * saturated fatty acid targets between grams and percent of energy as cells are edited. When
 * editing starts on column 5 of rows 4 to 6, c1FlexGrid1_StartEdit shows the gram value as a
 * percentage and sets the mokuEdit flags. c1FlexGrid1_LeaveCell and c1FlexGrid1_Leave turn the
 * entered percentage back into grams, store it in the Target_ fields and clear the flags. Key
 * presses and cell leaves call Caliculate_UndefinedIngredient, which recomputes column 7 for the
 * row and redraws the chart. Age, the Target_ fields and the flags are state shared with the rest
 * of the partial class.
 */
using System;
using System.Windows.Forms;
using C1.Win.C1Chart;
using C1.Win.C1FlexGrid;

//---------------------------------------------------------
// コントロール名　：NutritionControlBalance
// クラス名       　：NutritionControlBalance
// 作成日　　      ：2007/03/14
// 概要    　      ：栄養管理コントロールのメイン画面
//---------------------------------------------------------

namespace NutritionControlsBalance.UserControls
{
    public partial class NutritionControlBalance : UserControl
    {
        /// <summary>
        /// Parses the selected item as an integer age, shows the text NMService.CalcBmiAge returns
        /// for it and then calls SetTarget(false); int.Parse throws if an item is not integer text.
        /// </summary>
        private void comboBoxAge_SelectedIndexChanged_1(object sender, EventArgs e)
        {
            Age = int.Parse(comboBoxAge.SelectedItem.ToString());
            txtAgeBmi.Text = NutritionService.Classes.NMService.CalcBmiAge(Age);
            SetTarget(false);
        }

        /// <summary>
        /// Saves the chart to the fixed path C:\C1.txt, the same path button2_Click reads back, so
        /// the two handlers must agree on it.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            c1Chart1.SaveChartToFile("C:\\C1.txt");
        }

        /// <summary>
        /// Restores the chart from the fixed path that button1_Click writes to.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            c1Chart1.LoadChartFromFile("C:\\C1.txt");
        }

        /// <summary>
        /// Fills ValY[0], ValY[1] and ValY[2] from the three target strings, each expressed as a
        /// percentage of a reference value from GetVariousRate, and sets rMax for the chart axis;
        /// ValY must have at least three elements.
        /// </summary>
        private void ConvertToRate(
                                    double Protein, //タンパク質
                                    double Fat, //脂質
                                    double Carbohydrate, //炭水化物
                                    double[] ValY, //グラフ用の配列
                                    ref double rMax, //グラフ上の最大値
                                    string PFC_P, //タンパク質（目標値）
                                    string PFC_F, //脂質（目標値）
                                    string PFC_C  //炭水化物（目標値）
                                    )
        {
            NutritionService.BObject.FoodIngredientTomato fTomato = new NutritionService.BObject.FoodIngredientTomato();
            NutritionService.BObject.FoodIngredientFatty fFatty = new NutritionService.BObject.FoodIngredientFatty();

            // Builds the reference from the Target_ fields, turning the fat and carbohydrate
            // percentages of energy into grams at 9 and 4 kcal per gram. Example: Target_Calorie
            // 2000 and Target_Fatty 25 give 2000*25/9/100 = 55.55, rounded to one decimal as 55.6
            // g; Target_Carbohydrate 60 gives 300 g.
            fTomato.Calorie = Target_Calorie;
            fTomato.Protein = Target_Protein;
            fTomato.Fat = NutritionService.Classes.MathService.Round(Target_Calorie * Target_Fatty / 9 / 100, 1);
            fTomato.Carbohydrate = NutritionService.Classes.MathService.Round(Target_Calorie * Target_Carbohydrate / 4 / 100, 1);

            // GetVariousRate returns its results through these strings by ref; a blank result is
            // treated below as no value.
            string opFatSaturation = "";
            string opFatn6 = "";
            string opFatn3 = "";
            string opDietaryFiber = "";
            string opCholesterol = "";
            string opCalorie = "";
            string opProtein = "";
            string opFat = "";
            string opCarbohydrate = "";
            string opFatSaturationject = "";
            string opFatn6ject = "";
            string opFatn3ject = "";
            string opDietaryFiberject = "";
            string opCholesterolject = "";

            NutritionService.BLogic.FoodIngredientTomatoManager.GetVariousRate(
                                                   fTomato
                                                   , fFatty
                                                   , ref  opFatSaturation
                                                   , ref  opFatn6
                                                   , ref  opFatn3
                                                   , ref  opDietaryFiber
                                                   , ref  opCholesterol
                                                   , ref  opCalorie
                                                   , ref  opProtein
                                                   , ref  opFat
                                                   , ref  opCarbohydrate
                                                   , ref  opFatSaturationject
                                                   , ref  opFatn6ject
                                                   , ref  opFatn3ject
                                                   , ref  opDietaryFiberject
                                                   , ref  opCholesterolject
                                                   );

            if (PFC_P.Trim().Length != 0)
            {
                ValY[0] = Convert.ToDouble(PFC_P);

                if (opFat.Trim().Length != 0)
                {
                    ValY[0] = ValY[0] / Convert.ToDouble(opFat) * 100;
                }
                else
                {
                    ValY[0] = 0;
                }
            }
            else
            {
                ValY[0] = 0;
            }

            if (PFC_F.Trim().Length != 0)
            {
                ValY[1] = Convert.ToDouble(PFC_F);

                if (opFat.Trim().Length != 0)
                {
                    ValY[1] = ValY[1] / Convert.ToDouble(opCarbohydrate) * 100;
                }
                else
                {
                    ValY[1] = 0;
                }
            }
            else
            {
                ValY[1] = 0;
            }

            if (PFC_C.Trim().Length != 0)
            {
                ValY[2] = Convert.ToDouble(PFC_C);

                if (opFat.Trim().Length != 0)
                {
                    ValY[2] = ValY[2] / Convert.ToDouble(opFatSaturationject) * 100;
                }
                else
                {
                    ValY[2] = 0;
                }
            }
            else
            {
                ValY[2] = 0;
            }

            //グラフ上の最大値を計算する
            rMax = 100;

            // rMax starts at 100 and is raised to the largest of the three values, so the axis
            // never goes below 100. Example: values 80, 130 and 95 give 130.
            if (rMax < ValY[0])
            {
                rMax = ValY[0];
            }

            if (rMax < ValY[1])
            {
                rMax = ValY[1];
            }

            if (rMax < ValY[2])
            {
                rMax = ValY[2];
            }
        }

        /// <summary>
        /// Recomputes the row of the current selection on every key down, through the same path as
        /// c1FlexGrid1_KeyPress.
        /// </summary>
        private void c1FlexGrid1_KeyDown(object sender, KeyEventArgs e)
        {
            int RowSel;
            int ColSel;

            RowSel = c1FlexGrid1.RowSel;
            ColSel = c1FlexGrid1.ColSel;

            Caliculate_UndefinedIngredient(RowSel, ColSel);
        }

        /// <summary>
        /// Same recalculation as c1FlexGrid1_KeyDown, run for each character key.
        /// </summary>
        private void c1FlexGrid1_KeyPress(object sender, KeyPressEventArgs e)
        {
            int RowSel;
            int ColSel;

            RowSel = c1FlexGrid1.RowSel;
            ColSel = c1FlexGrid1.ColSel;

            Caliculate_UndefinedIngredient(RowSel, ColSel);
        }

        /// <summary>
        /// Completes the percent entry that c1FlexGrid1_StartEdit begins. For column 5 of rows 4, 5
        /// and 6, and only when the matching flag is set, the percentage in the cell is stored as
        /// the target and replaced by grams of the energy in row 1, column 5. Example: energy 2000
        /// and 25 in row 4 give 55.6 g. Each flag is then cleared, so the conversion runs once per
        /// edit.
        /// </summary>
        private void c1FlexGrid1_LeaveCell(object sender, EventArgs e)
        {
            int RowSel;
            int ColSel;
            double Calorie;
            double val;

            RowSel = c1FlexGrid1.RowSel;
            ColSel = c1FlexGrid1.ColSel;

            // A null cell reads as 0, so with no energy entered the gram values written below
            // become 0.
            Calorie = c1FlexGrid1.GetData(1, 5) == null ? 0 : NutritionService.Classes.NMService.ConvertToDouble(c1FlexGrid1.GetData(1, 5).ToString());
            val = c1FlexGrid1.GetData(RowSel, ColSel) == null ? 0 : NutritionService.Classes.NMService.ConvertToDouble(c1FlexGrid1.GetData(RowSel, ColSel).ToString());

            if (ColSel == 5 && RowSel == 4 && mokuEditFat)
            {
                c1FlexGrid1.SetData(4, 5, RoundOff(NutritionService.Classes.MathService.Round(Calorie * val / 9 / 100, 1), 1));
                Target_Fatty = val;
                c1FlexGrid1.Refresh();
                mokuEditFat = false;
            }

            if (ColSel == 5 && RowSel == 5 && mokuEditCarbohydrate)
            {
                c1FlexGrid1.SetData(5, 5, RoundOff(NutritionService.Classes.MathService.Round(Calorie * val / 4 / 100, 1), 1));
                Target_Carbohydrate = val;
                c1FlexGrid1.Refresh();
                mokuEditCarbohydrate = false;
            }

            if (ColSel == 5 && RowSel == 6 && mokuEditFattyAcidSaturation)
            {
                // Saturated fatty acids also use 9 kcal per gram; RoundOff receives 2 here where
                // the other rows pass 1.
                c1FlexGrid1.SetData(6, 5, RoundOff(NutritionService.Classes.MathService.Round(Calorie * val / 9 / 100, 1), 2));
                Target_FattyAcidSaturation = val;
                c1FlexGrid1.Refresh();
                mokuEditFattyAcidSaturation = false;
            }

            // mokuEdit is cleared on every cell leave, whether or not a conversion ran.
            mokuEdit = false;

            // Runs after the conversion, so the recalculation sees grams in column 5.
            Caliculate_UndefinedIngredient(RowSel, ColSel);            
        }

        /// <summary>
        /// Recomputes column 7 of a row as column 3 expressed as a percentage of column 5, rounded
        /// to a digit count chosen by the row's label in column 2, then redraws the chart. The
        /// energy, protein, fat and carbohydrate rows also refresh their Target_ field from column
        /// 5.
        /// </summary>
        private void Caliculate_UndefinedIngredient(int RowSel, int ColSel)
        {
            double _01 = 0;
            double val = 0;
            int i = 0;

            NutritionService.Classes.fintIngredientTomato fIT = new NutritionService.Classes.fintIngredientTomato();
            NutritionService.Classes.fintIngredientAmino fIA = new NutritionService.Classes.fintIngredientAmino();

            // The label text selects i, the digit count passed to Round below. A label not listed
            // here leaves i at 0, so that row is rounded to a whole number. The "セレン" row takes i
            // from fIA and every other listed row takes it from fIT.
            switch (c1FlexGrid1[RowSel, 2].ToString())
            {
                case "ｴﾈﾙｷﾞｰ":
                    i = fIT.Calorie; 
                    Target_Calorie = 0;

                    // A non-numeric column 5 is reset to 0, and the method returns before column 7
                    // or the chart is updated; on failure TryParse has already set Target_Calorie
                    // to 0.
                    if (!double.TryParse(c1FlexGrid1[RowSel, 5].ToString(), out Target_Calorie))
                    {
                        c1FlexGrid1[RowSel, 5] = 0;
                        return;
                    }
                    
                    break;
                    
                case "水分":
                    i = fIT.Moisture;
                    break;
                    
                case "たんぱく質":
                    i = fIT.Protein;
                    Target_Protein = 0;

                    if (!double.TryParse(c1FlexGrid1[RowSel, 5].ToString(), out Target_Protein))
                    {
                        c1FlexGrid1[RowSel, 5] = 0;
                        return;
                    }
                    
                    break;
                    
                case "脂質":
                    i = fIT.Fat;
                    Target_Fatty = 0;

                    if (!double.TryParse(c1FlexGrid1[RowSel, 5].ToString(), out Target_Fatty))
                    {
                        c1FlexGrid1[RowSel, 5] = 0;
                        return;
                    }

                    // Turns fat grams into a percent of Target_Calorie, the last value parsed from
                    // the energy row. Example: 55.6 g at 2000 kcal gives 55.6*9*100/2000 = 25.02,
                    // rounded to 25.0.
                    Target_Fatty = NutritionService.Classes.MathService.Round(Target_Fatty * 9 * 100 / Target_Calorie, 1);
                    break;
                    
                case "炭水化物":
                    i = fIT.Carbohydrate;
                    Target_Carbohydrate = 0;
                    
                    if (!double.TryParse(c1FlexGrid1[RowSel, 5].ToString(), out Target_Carbohydrate))
                    {
                        c1FlexGrid1[RowSel, 5] = 0;
                        return;
                    }

                    // Same conversion for carbohydrate at 4 kcal per gram: 300 g at 2000 kcal
                    // gives 60.0.
                    Target_Carbohydrate = NutritionService.Classes.MathService.Round(Target_Carbohydrate * 4 * 100 / Target_Calorie, 1);
                    break;
                    
                case "飽和脂肪酸":
                    i = fIT.FattyAcidSaturation;
                    break;
                    
                case "n-6系脂肪酸":
                    i = fIT.n6;
                    break;
                    
                case "n-3系脂肪酸":
                    i = fIT.n3;
                    break;
                    
                case "ｺﾚｽﾃﾛｰﾙ":
                    i = fIT.Cholesterol;
                    break;
                    
                case "食物繊維総量":
                    i = fIT.DietaryFiberGross;
                    break;
                    
                case "ビタミンB1":
                    i = fIT.VitaminB1;
                    break;
                    
                case "ビタミンB2":
                    i = fIT.VitaminB2;
                    break;
                    
                case "ナイアシン":
                    i = fIT.Niacin;
                    break;
                    
                case "ビタミンB6":
                    i = fIT.VitaminB6;
                    break;
                    
                case "葉酸":
                    i = fIT.FolicAcid;
                    break;
                    
                case "ビタミンB12":
                    i = fIT.VitaminB12;
                    break;
                    
                case "ビオチン":
                    i = fIT.Biotin;
                    break;
                    
                case "クロム":
                    i = fIT.Chromium;
                    break;
                    
                case "モリブデン":
                    i = fIT.Molybdenum;
                    break;
                    
                case "ヨウ素":
                    i = fIT.Iodine;
                    break;
                    
                case "パントテン酸":
                    i = fIT.PantothenicAcid;
                    break;
                    
                case "ビタミンC":
                    i = fIT.VitaminC;
                    break;
                    
                case "ﾚﾁﾉｰﾙ活性当量":
                    i = fIT.RetinolEquivalance;
                    break;
                    
                case "ビタミンE":
                    i = fIT.VitaminE;
                    break;
                    
                case "ビタミンD":
                    i = fIT.VitaminD;
                    break;
                    
                case "ビタミンK":
                    i = fIT.VitaminK;
                    break;
                    
                case "マグネシウム":
                    i = fIT.Magnesium;
                    break;
                    
                case "カルシウム":
                    i = fIT.Calcium;
                    break;
                    
                case "リン":
                    i = fIT.Phosphorus;
                    break;
                    
                case "マンガン":
                    i = fIT.Manganese;
                    break;
                    
                case "鉄":
                    i = fIT.Iron;
                    break;
                    
                case "銅":
                    i = fIT.Copper;
                    break;
                    
                case "亜鉛":
                    i = fIT.Zinc;
                    break;
                    
                case "セレン":
                    i = fIA.Ceric;
                    break;
                    
                case "ナトリウム":
                    i = fIT.Sodium;
                    break;
                    
                case "カリウム":
                    i = fIT.Potassium;
                    break;
                    
            }

            try
            {              
                // Column 3 and column 5 must both parse. A failure resets that cell to 0 and
                // returns without touching column 7 or the chart.
                if (!double.TryParse(c1FlexGrid1[RowSel, 3].ToString(), out _01))
                {
                    c1FlexGrid1[RowSel, 3] = 0;
                    return;
                }

                // A negative column 5 value is also reset to 0, with the same early return.
                if (!double.TryParse(c1FlexGrid1[RowSel, 5].ToString(), out val))
                {
                    c1FlexGrid1[RowSel, 5] = 0;
                    return;
                }
                else if (val < 0)
                {
                    c1FlexGrid1[RowSel, 5] = 0;
                    return;
                }
                
                // Writes the parsed number back, so the text in column 5 becomes its double value.
                c1FlexGrid1[RowSel, 5] = val;
                
                // A zero in either column gives 0 in column 7, which also keeps the division below
                // from dividing by zero.
                if (val == 0 || _01 == 0)
                {
                    c1FlexGrid1[RowSel, 7] = 0;
                    return;
                }

                // Example: column 3 = 45, column 5 = 60 and i = 1 give 45*100/60 = 75.0.
                c1FlexGrid1[RowSel, 7] = NutritionService.Classes.MathService.Round(_01 * 100 / val, i);
            }
            catch
            {
                // Any exception in the steps above leaves 0 in column 7. Control then falls
                // through, so the chart is still updated.
                c1FlexGrid1[RowSel, 7] = 0;
            }

            // Reached only after a computed or caught result; each early return above skips the
            // chart update.
            UpdateChart();
        }

        /// <summary>
        /// コンボボックス上のキー入力イベント発生
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBoxAge_KeyPress(object sender, KeyPressEventArgs e)
        {
            // キー入力を数値のみに制限
            if (e.KeyChar == '\r')
            {
                // On Enter, the typed number is clamped to 0..150 and the first item equal to it
                // is selected. That raises SelectedIndexChanged when the index changes; if no item
                // matches, the selection stays as it was.
                if (comboBoxAge.Text.Length > 0)
                {
                    int n;
                    n = NutritionService.Classes.NMService.ConvertToInt(comboBoxAge.Text);

                    if (n > 150)
                    {
                        n = 150;
                    }

                    if (n < 0)
                    {
                        n = 0;
                    }

                    for (int i = 0; i < comboBoxAge.Items.Count; i++)
                    {
                        int j = 0;

                        // Items must hold integer text, since int.Parse throws otherwise.
                        j = int.Parse(comboBoxAge.Items[i].ToString());

                        if (j == n)
                        {
                            comboBoxAge.SelectedIndex = i;
                            break;
                        }
                    }
                  }
            }
            else if (e.KeyChar != (char)Keys.Back) //バックキー入力被許可
            {
                // Any key other than Enter and Backspace is discarded unless its code is 48 to 57,
                // the characters '0' to '9'; Enter itself is not marked handled.
                int n;
                n = e.KeyChar;

                if (n < 48 || n > 57) //数値以外入力を排除
                {
                    e.Handled = true;
                }
            }
        }

        private void maskedTextBoxTall_Enter(object sender, EventArgs e)
        {
        }
       
        /// <summary>
        /// フレックスグリッドの行と列を選択しそのセルの編集が開始された時点で発生するイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void c1FlexGrid1_StartEdit(object sender, RowColEventArgs e)
        {
            int ColSel, RowSel;
            double val = 0;
            double Calorie = 0;
            
            // Energy is read from row 1, column 5; a null cell leaves it at 0.
            if (c1FlexGrid1.GetData(1, 5) != null)
            {
                Calorie = NutritionService.Classes.NMService.ConvertToDouble(c1FlexGrid1.GetData(1, 5).ToString());
            }

            RowSel = c1FlexGrid1.RowSel;
            ColSel = c1FlexGrid1.ColSel;

            // Before editing, the gram value in column 5 of rows 4, 5 and 6 is replaced with its
            // percentage of energy, so the user edits a percentage. The mokuEdit flags set here
            // tell c1FlexGrid1_LeaveCell to convert it back. Example: 55.6 g at 2000 kcal shows as
            // 25.0.
            if (ColSel == 5 && RowSel == 4)
            {
                // A NaN target shows 0 and stays NaN. If the cell is null, the current
                // Target_Fatty is shown unchanged.
                if (double.IsNaN(Target_Fatty))
                {
                    val = 0;
                }
                else
                {
                    if (c1FlexGrid1.GetData(RowSel, ColSel) != null)
                    {
                        if (c1FlexGrid1.GetData(RowSel, ColSel) != null)
                        {
                            Target_Fatty = NutritionService.Classes.NMService.ConvertToDouble(c1FlexGrid1.GetData(RowSel, ColSel).ToString());
                        }
                        else
                        {
                            Target_Fatty = 0;
                        }

                        // With no energy the percentage becomes 0 rather than being divided by
                        // zero.
                        if (Calorie != 0)
                        {
                            Target_Fatty = NutritionService.Classes.MathService.Round(Target_Fatty * 9 * 100 / Calorie, 1);
                        }
                        else
                        {
                            Target_Fatty = 0;
                        }
                    }

                    val = Target_Fatty;
                }

                c1FlexGrid1[RowSel, ColSel] = val;

                mokuEdit = true;
                mokuEditFat = true;
            }

            // Same steps as the fat row, but carbohydrate uses 4 kcal per gram.
            if (ColSel == 5 && RowSel == 5)
            {
                if (double.IsNaN(Target_Carbohydrate))
                {
                    val = 0;
                }
                else
                {
                    if (c1FlexGrid1.GetData(RowSel, ColSel) != null)
                    {

                        if (c1FlexGrid1.GetData(RowSel, ColSel) != null)
                        {
                            Target_Carbohydrate = NutritionService.Classes.NMService.ConvertToDouble(c1FlexGrid1.GetData(RowSel, ColSel).ToString());
                        }
                        else
                        {
                            Target_Carbohydrate = 0;
                        }

                        if (Calorie != 0)
                        {
                            Target_Carbohydrate = NutritionService.Classes.MathService.Round(Target_Carbohydrate * 4 * 100 / Calorie, 1);
                        }
                        else
                        {
                            Target_Carbohydrate = 0;
                        }
                    }

                    val = Target_Carbohydrate;
                }

                c1FlexGrid1[RowSel, ColSel] = val;

                mokuEdit = true;
                mokuEditCarbohydrate = true;
            }

            // Saturated fatty acids use 9 kcal per gram, like fat.
            if (ColSel == 5 && RowSel == 6)
            {
                if (double.IsNaN(Target_FattyAcidSaturation))
                {
                    val = 0;
                }
                else
                {
                    if (c1FlexGrid1.GetData(RowSel, ColSel) != null)
                    {
                        if (c1FlexGrid1.GetData(RowSel, ColSel) != null)
                        {
                            Target_FattyAcidSaturation = NutritionService.Classes.NMService.ConvertToDouble(c1FlexGrid1.GetData(RowSel, ColSel).ToString());
                        }
                        else
                        {
                            Target_FattyAcidSaturation = 0;
                        }

                        if (Calorie != 0)
                        {
                            Target_FattyAcidSaturation = NutritionService.Classes.MathService.Round(Target_FattyAcidSaturation * 9 * 100 / Calorie, 1);
                        }
                        else
                        {
                            Target_FattyAcidSaturation = 0;
                        }
                    }

                    val = Target_FattyAcidSaturation;
                }

                c1FlexGrid1[RowSel, ColSel] = val;

                mokuEdit = true;
                mokuEditFattyAcidSaturation = true;
            }
        }

        /// <summary>
        /// フレックスグリッドの行と列を選択しそのセルの編集完了後に変更後の値を有効にするか無効にするかを指示する場合に発生するイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void c1FlexGrid1_ValidateEdit(object sender, ValidateEditEventArgs e)
        {

        }

        private void c1FlexGrid1_LeaveEdit(object sender, RowColEventArgs e)
        {
        }

        /// <summary>
        /// フレックスグリッドが非選択状態になるイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void c1FlexGrid1_Leave(object sender, EventArgs e)
        {
            int ColSel, RowSel;
            double val = 0;
            double Calorie = 0;

            c1FlexGrid1.Refresh();

            RowSel = c1FlexGrid1.RowSel;
            ColSel = c1FlexGrid1.ColSel;

            // Unlike c1FlexGrid1_LeaveCell, this runs whether or not the mokuEdit flags are set,
            // so the cell may hold grams or a percentage. A value above a per-row threshold is
            // taken as grams and turned into a percentage first; the result is then written back
            // as grams.
            Calorie = c1FlexGrid1.GetData(1, 5) == null ? 0 : NutritionService.Classes.NMService.ConvertToDouble(c1FlexGrid1.GetData(1, 5).ToString());
            val = c1FlexGrid1.GetData(RowSel, ColSel) == null ? 0 : NutritionService.Classes.NMService.ConvertToDouble(c1FlexGrid1.GetData(RowSel, ColSel).ToString());

            if (ColSel == 5 && RowSel == 4)
            {
                if (c1FlexGrid1.GetData(RowSel, ColSel) != null)
                {
                    // The fat threshold is 40. Example at 2000 kcal: 55.6 becomes 25.0 % and is
                    // written back as 55.6 g, while 25 stays 25 % and is written as 55.6 g.
                    if (NutritionService.Classes.NMService.ConvertToDouble(c1FlexGrid1.GetData(RowSel, ColSel).ToString()) > 40)
                    {
                        val = NutritionService.Classes.MathService.Round(val * 9 * 100 / Calorie, 1);
                    }
                }

                c1FlexGrid1.SetData(4, 5, RoundOff(NutritionService.Classes.MathService.Round(Calorie * val / 9 / 100, 1), 1));
                Target_Fatty = val;
                c1FlexGrid1.Refresh();
                mokuEditFat = false;
            }

            if (ColSel == 5 && RowSel == 5)
            {
                if (c1FlexGrid1.GetData(RowSel, ColSel) != null)
                {
                    // The carbohydrate threshold is 200. Example: 300 g at 2000 kcal becomes 60.0
                    // % and is written back as 300 g.
                    if (NutritionService.Classes.NMService.ConvertToDouble(c1FlexGrid1.GetData(RowSel, ColSel).ToString()) > 200)
                    {
                        val = NutritionService.Classes.MathService.Round(val * 4*100/Calorie, 1);
                    }
                }

                c1FlexGrid1.SetData(5, 5, RoundOff(NutritionService.Classes.MathService.Round(Calorie * val / 4 / 100, 1), 1));
                Target_Carbohydrate = val;
                c1FlexGrid1.Refresh();
                mokuEditCarbohydrate = false;
            }

            if (ColSel == 5 && RowSel == 6)
            {
                if (c1FlexGrid1.GetData(RowSel, ColSel) != null)
                {
                    // The saturated fatty acid threshold is 10, at 9 kcal per gram, with RoundOff
                    // given 2.
                    if (NutritionService.Classes.NMService.ConvertToDouble(c1FlexGrid1.GetData(RowSel, ColSel).ToString()) > 10)
                    {
                        val = NutritionService.Classes.MathService.Round(val * 9 * 100/Calorie, 1);
                    }
                }

                c1FlexGrid1.SetData(6, 5, RoundOff(NutritionService.Classes.MathService.Round(Calorie * val / 9 / 100, 1), 2));
                Target_FattyAcidSaturation = val;
                c1FlexGrid1.Refresh();
                mokuEditFattyAcidSaturation = false;
            }

            // Unlike the per-row flags, mokuEdit is cleared whichever cell is selected.
            mokuEdit = false;
        }
    }
}
