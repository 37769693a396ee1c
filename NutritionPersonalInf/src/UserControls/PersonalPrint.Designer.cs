using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace NutritionPersonalInf.UserControls {
    public partial class PersonalPrint : System.Windows.Forms.UserControl {
        private bool Makeレポート(Microsoft.Office.Interop.Excel.Worksheet r_Sheet) {
            if (r_Sheet == null) {
                return false;
            }
            double[,] dblworkbox;
            Microsoft.Office.Interop.Excel.Range range = null;
            Microsoft.Office.Interop.Excel.Range range2 = null;
            Microsoft.Office.Interop.Excel.ChartObject chartObject = null;
            Microsoft.Office.Interop.Excel.Axis axis = null;
            bool result;
            try {
                range2 = r_Sheet.Cells;
                string text = "";
                int num = 0;
                NutritionPersonalInf.BObject.PrintPersonalData printPersonalData = new NutritionPersonalInf.BObject.PrintPersonalData();
                using (NutritionPersonalInf.BLogic.PersonalPrintDataManager personalPrintDataManager = new NutritionPersonalInf.BLogic.PersonalPrintDataManager()) {
                    printPersonalData = personalPrintDataManager.GetPersonalData(this.m_HistoryID);
                    if (printPersonalData.BMI目標値 != 0.0) {
                        text = "目標BMI " + printPersonalData.BMI目標値.ToString("0.0");
                    }
                    if (printPersonalData.生年月日 != string.Empty) {
                        DateTime dateTime = DateTime.Parse(printPersonalData.生年月日);
                        num = PersonalRecord.IntCalcAge(dateTime.Year.ToString(), dateTime.Month.ToString(), dateTime.Day.ToString(), printPersonalData.指導日付);
                        printPersonalData.年齢 = PersonalRecord.CalcAge(dateTime.Year.ToString(), dateTime.Month.ToString(), dateTime.Day.ToString(), printPersonalData.指導日付);
                        printPersonalData.標準体重 = PersonalRecord.ToHalfAdjust(PersonalRecord.CalcStdWeight(printPersonalData.身長), 1);
                        printPersonalData.BMI値 = PersonalRecord.ToHalfAdjust(PersonalRecord.CalcBmi(printPersonalData.身長, printPersonalData.体重), 1);
                        if (text.Length == 0 && num > 0) {
                            text = "目標BMI " + NutritionService.Classes.NMService.CalcBmiAge(num);
                        }
                    }
                }
                range2[2, 2] =
                    "指導日付 " + printPersonalData.指導日付.ToString("yyyy年MM月dd日") + "  No." +
                    printPersonalData.No + "  " +
                    printPersonalData.患者名 + "様  " +
                    printPersonalData.性別 + "  " +
                    "身長" + printPersonalData.身長 + "cm  " +
                    "体重" + printPersonalData.体重 + "kg  " +
                    "BMI" + printPersonalData.BMI値 + "  " +
                    "標準体重" + printPersonalData.標準体重 + "kg  " +
                    text;
                double num2 = 0.0;
                List<double> enoughData = NutritionPersonalInf.BLogic.FoodEnoughMasterManager.GetEnoughData((int)this.m_HistoryID, true);
                dblworkbox = new double[13, 1];
                for (int i = 0; i < enoughData.Count; i++) {
                    if (i < 13) {
                        dblworkbox[i, 0] = enoughData[i];
                    } else {
                        range2[i - 13 + 35, 5] = enoughData[i] + "kcal";
                        num2 += enoughData[i];
                    }
                }
                range2[34, 5] = num2 + "kcal";
                range = r_Sheet.Range[NutritionService.Classes.DBService.setExcel(30000, 4) + ":" + NutritionService.Classes.DBService.setExcel(30012, 4), Type.Missing];
                range.Value2 = dblworkbox;
                chartObject = r_Sheet.ChartObjects("食品の過不足");
                axis = chartObject.Chart.Axes(
                    Microsoft.Office.Interop.Excel.XlAxisType.xlValue,
                    Microsoft.Office.Interop.Excel.XlAxisGroup.xlPrimary);
                axis.MajorUnit = axis.MaximumScale;
                double[,] array2 = new double[3, 1];
                double[,] array3 = new double[3, 1];
                double[,] array4 = new double[3, 1];
                string[,] array5 = new string[3, 1];
                double[,] array6 = new double[37, 3];
                bool[] array7 = new bool[40];
                string[] array8 = new string[] {
                    "ｴﾈﾙｷﾞｰ",
                    "水分",
                    "ﾀﾝﾊﾟｸ質",
                    "脂質",
                    "炭水化物",
                    "飽和脂肪酸",
                    "n-6系脂肪酸",
                    "n-3系脂肪酸",
                    "ｺﾚｽﾃﾛｰﾙ",
                    "食物繊維総量",
                    "ビタミンB1",
                    "ビタミンB2",
                    "ナイアシン",
                    "ナイアシン当量",
                    "ビタミンB6",
                    "葉酸",
                    "ビタミンB12",
                    "ビオチン",
                    "パントテン酸",
                    "ビタミンC",
                    "レチノール活性当量",
                    "ビタミンE",
                    "ビタミンD",
                    "ビタミンK",
                    "マグネシウム",
                    "カルシウム",
                    "リン",
                    "クロム",
                    "モリブデン",
                    "マンガン",
                    "鉄",
                    "銅",
                    "亜鉛",
                    "セレン",
                    "ヨウ素",
                    "ナトリウム",
                    "カリウム"
                };
                double num4 = 0.0;
                double num5 = 0.0;
                double num6 = 0.0;
                double num7 = 0.0;
                double[,] array9 = new double[12, 3];
                NutritionService.BObject.FoodIngredientAmino foodIngredientAmino = new NutritionService.BObject.FoodIngredientAmino();
                NutritionService.BObject.FoodIngredientFatty foodIngredientFatty = new NutritionService.BObject.FoodIngredientFatty();
                NutritionService.BObject.FoodIngredientTomato foodIngredientTomato = new NutritionService.BObject.FoodIngredientTomato();
                NutritionService.BObject.FoodIngredientCar foodIngredientCar = new NutritionService.BObject.FoodIngredientCar();
                int[] array;
                NutritionPersonalInf.BLogic.InfoIntakeDataManager.GetIngredient((int)this.m_HistoryID, ref foodIngredientAmino, ref foodIngredientFatty, ref foodIngredientTomato, ref foodIngredientCar, out array);
                NutritionPersonalInf.BObject.PersonalBalanceSelectData personalBalanceSelectData = this.Get選択(this.m_HistoryID);
                NutritionPersonalInf.BObject.PersonalBalanceMokuhyouData personalBalanceMokuhyouData = this.Get目標値(this.m_HistoryID);
                int num8 = 0;
                double num9 = 0.0;
                double num10 = 0.0;
                double num11 = 0.0;
                num9 = foodIngredientFatty.LinoleicAcid + foodIngredientFatty.ylinolenicAcid + foodIngredientFatty.IcosadienoicAcid + foodIngredientFatty.IcosatrienoicAcidn6 + foodIngredientFatty.ArachidonicAcid + foodIngredientFatty.DocosapentaenoicAcidn6;
                num10 = foodIngredientFatty.Linolenicacid + foodIngredientFatty.OctadecatetraenoicAcid + foodIngredientFatty.IcosatetraenoicAcid + foodIngredientFatty.IcosapentaenoicAcid + foodIngredientFatty.DocosapentaenoicAcidn3 + foodIngredientFatty.DocosahexaenoicAcid;
                if (num9 == 0.0 && num10 == 0.0) {
                    if (foodIngredientTomato != null) {
                        num9 = foodIngredientTomato.LinoleicAcid + foodIngredientTomato.YlinolenicAcid + foodIngredientTomato.IcosadienoicAcid + foodIngredientTomato.IcosatrienoicAcidn6 + foodIngredientTomato.ArachidonicAcid + foodIngredientTomato.DocosapentaenoicAcidn6;
                        num10 = foodIngredientTomato.Linolenicacid + foodIngredientTomato.OctadecatetraenoicAcid + foodIngredientTomato.IcosatetraenoicAcid + foodIngredientTomato.IcosapentaenoicAcid + foodIngredientTomato.DocosapentaenoicAcidn3 + foodIngredientTomato.DocosahexaenoicAcid;
                        if (num10 != 0.0) {
                            num11 = num9 / num10;
                        } else {
                            num11 = 0.0;
                        }
                    }
                } else if (num10 != 0.0) {
                    num11 = num9 / num10;
                } else {
                    num11 = 0.0;
                }
                array7[0] = personalBalanceSelectData.選択00;
                array7[1] = personalBalanceSelectData.選択01;
                array7[2] = personalBalanceSelectData.選択02;
                array7[3] = personalBalanceSelectData.選択03;
                array7[4] = personalBalanceSelectData.選択04;
                array7[5] = personalBalanceSelectData.選択05;
                array7[6] = personalBalanceSelectData.選択06;
                array7[7] = personalBalanceSelectData.選択07;
                array7[8] = personalBalanceSelectData.選択08;
                array7[9] = personalBalanceSelectData.選択09;
                array7[10] = personalBalanceSelectData.選択10;
                array7[11] = personalBalanceSelectData.選択11;
                array7[12] = personalBalanceSelectData.選択12;
                array7[13] = personalBalanceSelectData.選択13;
                array7[14] = personalBalanceSelectData.選択14;
                array7[15] = personalBalanceSelectData.選択15;
                array7[16] = personalBalanceSelectData.選択16;
                array7[17] = personalBalanceSelectData.選択17;
                array7[18] = personalBalanceSelectData.選択18;
                array7[19] = personalBalanceSelectData.選択19;
                array7[20] = personalBalanceSelectData.選択20;
                array7[21] = personalBalanceSelectData.選択21;
                array7[22] = personalBalanceSelectData.選択22;
                array7[23] = personalBalanceSelectData.選択23;
                array7[24] = personalBalanceSelectData.選択24;
                array7[25] = personalBalanceSelectData.選択25;
                array7[26] = personalBalanceSelectData.選択26;
                array7[27] = personalBalanceSelectData.選択27;
                array7[28] = personalBalanceSelectData.選択28;
                array7[29] = personalBalanceSelectData.選択29;
                array7[30] = personalBalanceSelectData.選択30;
                array7[31] = personalBalanceSelectData.選択31;
                array7[32] = personalBalanceSelectData.選択32;
                array7[33] = personalBalanceSelectData.選択33;
                array7[34] = personalBalanceSelectData.選択34;
                array7[35] = personalBalanceSelectData.選択35;
                array7[36] = personalBalanceSelectData.選択36;
                array6[0, 0] = personalBalanceMokuhyouData.目標値00;
                array6[1, 0] = personalBalanceMokuhyouData.目標値01;
                array6[2, 0] = personalBalanceMokuhyouData.目標値02;
                array6[3, 0] = personalBalanceMokuhyouData.目標値03;
                array6[4, 0] = personalBalanceMokuhyouData.目標値04;
                array6[5, 0] = personalBalanceMokuhyouData.目標値05;
                array6[6, 0] = personalBalanceMokuhyouData.目標値06;
                array6[7, 0] = personalBalanceMokuhyouData.目標値07;
                array6[8, 0] = personalBalanceMokuhyouData.目標値08;
                array6[9, 0] = personalBalanceMokuhyouData.目標値09;
                array6[10, 0] = personalBalanceMokuhyouData.目標値10;
                array6[11, 0] = personalBalanceMokuhyouData.目標値11;
                array6[12, 0] = personalBalanceMokuhyouData.目標値12;
                array6[13, 0] = personalBalanceMokuhyouData.目標値13;
                array6[14, 0] = personalBalanceMokuhyouData.目標値14;
                array6[15, 0] = personalBalanceMokuhyouData.目標値15;
                array6[16, 0] = personalBalanceMokuhyouData.目標値16;
                array6[17, 0] = personalBalanceMokuhyouData.目標値17;
                array6[18, 0] = personalBalanceMokuhyouData.目標値18;
                array6[19, 0] = personalBalanceMokuhyouData.目標値19;
                array6[20, 0] = personalBalanceMokuhyouData.目標値20;
                array6[21, 0] = personalBalanceMokuhyouData.目標値21;
                array6[22, 0] = personalBalanceMokuhyouData.目標値22;
                array6[23, 0] = personalBalanceMokuhyouData.目標値23;
                array6[24, 0] = personalBalanceMokuhyouData.目標値24;
                array6[25, 0] = personalBalanceMokuhyouData.目標値25;
                array6[26, 0] = personalBalanceMokuhyouData.目標値26;
                array6[27, 0] = personalBalanceMokuhyouData.目標値27;
                array6[28, 0] = personalBalanceMokuhyouData.目標値28;
                array6[29, 0] = personalBalanceMokuhyouData.目標値29;
                array6[30, 0] = personalBalanceMokuhyouData.目標値30;
                array6[31, 0] = personalBalanceMokuhyouData.目標値31;
                array6[32, 0] = personalBalanceMokuhyouData.目標値32;
                array6[33, 0] = personalBalanceMokuhyouData.目標値33;
                array6[34, 0] = personalBalanceMokuhyouData.目標値34;
                array6[35, 0] = personalBalanceMokuhyouData.目標値35;
                array6[36, 0] = personalBalanceMokuhyouData.目標値36;
                array6[0, 1] = foodIngredientTomato.Calorie;
                array6[1, 1] = foodIngredientTomato.Moisture;
                array6[2, 1] = foodIngredientTomato.Protein;
                array6[3, 1] = foodIngredientTomato.Fat;
                array6[4, 1] = foodIngredientTomato.Carbohydrate;
                array6[5, 1] = foodIngredientFatty.FattyAcidSaturation;
                array6[6, 1] = num9;
                array6[7, 1] = num10;
                array6[8, 1] = foodIngredientTomato.Cholestrol;
                array6[9, 1] = foodIngredientTomato.DietaryFiberGross;
                array6[10, 1] = foodIngredientTomato.VitaminB1;
                array6[11, 1] = foodIngredientTomato.VitaminB2;
                array6[12, 1] = foodIngredientTomato.Niacin;
                array6[13, 1] = foodIngredientTomato.NiacinEquivalent;
                array6[14, 1] = foodIngredientTomato.VitaminB6;
                array6[15, 1] = foodIngredientTomato.FolicAcid;
                array6[16, 1] = foodIngredientTomato.VitaminB12;
                array6[17, 1] = foodIngredientTomato.Piochin;
                array6[18, 1] = foodIngredientTomato.PantothenicAcid;
                array6[19, 1] = foodIngredientTomato.VitaminC;
                array6[20, 1] = foodIngredientTomato.RetinolEquivalance;
                array6[21, 1] = foodIngredientTomato.VitaminE;
                array6[22, 1] = foodIngredientTomato.VitaminD;
                array6[23, 1] = foodIngredientTomato.VitaminK;
                array6[24, 1] = foodIngredientTomato.Magnesium;
                array6[25, 1] = foodIngredientTomato.Calcium;
                array6[26, 1] = foodIngredientTomato.Phosphorus;
                array6[27, 1] = foodIngredientTomato.Chromium;
                array6[28, 1] = foodIngredientTomato.Moriputen;
                array6[29, 1] = foodIngredientTomato.Manganese;
                array6[30, 1] = foodIngredientTomato.Iron;
                array6[31, 1] = foodIngredientTomato.Copper;
                array6[32, 1] = foodIngredientTomato.Zinc;
                array6[33, 1] = foodIngredientTomato.Selenium;
                array6[34, 1] = foodIngredientTomato.Iodine;
                array6[35, 1] = foodIngredientTomato.Sodium;
                array6[36, 1] = foodIngredientTomato.Potassium;
                for (int j = 0; j < 37; j++) {
                    array6[j, 2] = 0.0;
                    if (array6[j, 0] != 0.0) {
                        array6[j, 2] = NutritionService.Classes.MathService.Round(array6[j, 1] * 100.0 / array6[j, 0], 1);
                    }
                }
                for (int k = 0; k < array.Length; k++) {
                    if (array[k] > 0) {
                        num8 = k + 1;
                    } else {
                        break;
                    }
                }
                if (foodIngredientTomato.Calorie != 0.0) {
                    num5 = NutritionService.Classes.MathService.Round(foodIngredientTomato.CerealsCalorie / foodIngredientTomato.Calorie * 100.0, 1);
                }
                if (foodIngredientTomato.Protein != 0.0) {
                    num6 = NutritionService.Classes.MathService.Round(foodIngredientTomato.AnimalProtein / foodIngredientTomato.Protein * 100.0, 1);
                }
                num7 = foodIngredientTomato.Cholestrol;
                this.SetPFC_SMP_N6N3(foodIngredientTomato, foodIngredientFatty, out array2[0, 0], out array2[1, 0], out array2[2, 0], out array3[0, 0], out array3[1, 0], out array3[2, 0], out num4);
                array4[0, 0] = 15.0;
                array4[1, 0] = 25.0;
                array4[2, 0] = 60.0;
                using (NutritionControlsBalance.UserControlClasses.NutritionControlBalnceClass nutritionControlBalnceClass = new NutritionControlsBalance.UserControlClasses.NutritionControlBalnceClass()) {
                    nutritionControlBalnceClass.性別 = printPersonalData.性別区分;
                    nutritionControlBalnceClass.年齢 = NutritionService.Classes.NMService.ConvertToInt(printPersonalData.年齢);
                    nutritionControlBalnceClass.労作 = printPersonalData.労作区分;
                    nutritionControlBalnceClass.妊婦区分 = printPersonalData.妊婦区分;
                    array9[0, 0] = foodIngredientTomato.Calorie;
                    array9[1, 0] = foodIngredientTomato.Protein;
                    array9[2, 0] = foodIngredientTomato.Fat;
                    array9[3, 0] = foodIngredientTomato.Carbohydrate;
                    array9[4, 0] = foodIngredientTomato.Calcium;
                    array9[5, 0] = foodIngredientTomato.Iron;
                    array9[6, 0] = foodIngredientTomato.RetinolEquivalance;
                    array9[7, 0] = foodIngredientTomato.VitaminB1;
                    array9[8, 0] = foodIngredientTomato.VitaminB2;
                    array9[9, 0] = foodIngredientTomato.VitaminC;
                    array9[10, 0] = foodIngredientTomato.DietaryFiberGross;
                    array9[11, 0] = NutritionService.Classes.MathService.Round(foodIngredientTomato.SaltSuitableQuantity, 1);
                    array9[0, 1] = personalBalanceMokuhyouData.目標値00;
                    array9[1, 1] = personalBalanceMokuhyouData.目標値02;
                    array9[2, 1] = personalBalanceMokuhyouData.目標値03;
                    array9[3, 1] = personalBalanceMokuhyouData.目標値04;
                    array9[4, 1] = personalBalanceMokuhyouData.目標値24;
                    array9[5, 1] = personalBalanceMokuhyouData.目標値29;
                    array9[6, 1] = personalBalanceMokuhyouData.目標値19;
                    array9[7, 1] = personalBalanceMokuhyouData.目標値10;
                    array9[8, 1] = personalBalanceMokuhyouData.目標値11;
                    array9[9, 1] = personalBalanceMokuhyouData.目標値18;
                    array9[10, 1] = personalBalanceMokuhyouData.目標値09;
                    array9[11, 1] = NutritionService.Classes.MathService.Round(personalBalanceMokuhyouData.目標値34 * 2.54 / 1000.0, 1);
                    if (this.pYakusokuData != null) {
                        array9[0, 1] = this.pYakusokuData.目標エネルギー;
                        array9[1, 1] = this.pYakusokuData.基準たんぱく質g;
                        array9[2, 1] = this.pYakusokuData.基準脂質g;
                        array9[3, 1] = this.pYakusokuData.基準炭水化物g;
                        if (this.pEiyoTargetData != null) {
                            array9[4, 1] = this.pEiyoTargetData.目標値19;
                            array9[5, 1] = this.pEiyoTargetData.目標値24;
                            array9[6, 1] = this.pEiyoTargetData.目標値14;
                            array9[7, 1] = this.pEiyoTargetData.目標値05;
                            array9[8, 1] = this.pEiyoTargetData.目標値06;
                            array9[9, 1] = this.pEiyoTargetData.目標値13;
                            array9[10, 1] = this.pEiyoTargetData.目標値04;
                            array9[11, 1] = NutritionService.Classes.MathService.Round(this.pEiyoTargetData.目標値29 * 2.54 / 1000.0, 1);
                        } else {
                            array9[4, 1] = nutritionControlBalnceClass.カルシウム;
                            array9[5, 1] = nutritionControlBalnceClass.鉄;
                            array9[6, 1] = nutritionControlBalnceClass.レチノール当量;
                            array9[7, 1] = nutritionControlBalnceClass.ビタミンB1;
                            array9[8, 1] = nutritionControlBalnceClass.ビタミンB2;
                            array9[9, 1] = nutritionControlBalnceClass.ビタミンC;
                            array9[10, 1] = nutritionControlBalnceClass.食物繊維総量;
                            array9[11, 1] = NutritionService.Classes.MathService.Round(nutritionControlBalnceClass.食塩相当量 * 2.54 / 1000.0, 1);
                        }
                    } else {
                        array9[0, 1] = nutritionControlBalnceClass.エネルギー;
                        array9[1, 1] = nutritionControlBalnceClass.たんぱく質;
                        array9[2, 1] = nutritionControlBalnceClass.脂質;
                        array9[3, 1] = nutritionControlBalnceClass.炭水化物;
                        array9[4, 1] = nutritionControlBalnceClass.カルシウム;
                        array9[5, 1] = nutritionControlBalnceClass.鉄;
                        array9[6, 1] = nutritionControlBalnceClass.レチノール当量;
                        array9[7, 1] = nutritionControlBalnceClass.ビタミンB1;
                        array9[8, 1] = nutritionControlBalnceClass.ビタミンB2;
                        array9[9, 1] = nutritionControlBalnceClass.ビタミンC;
                        array9[10, 1] = nutritionControlBalnceClass.食物繊維総量;
                        array9[11, 1] = NutritionService.Classes.MathService.Round(nutritionControlBalnceClass.食塩相当量 * 2.54 / 1000.0, 1);
                    }
                    array9[0, 1] = personalBalanceMokuhyouData.目標値00;
                    array9[1, 1] = personalBalanceMokuhyouData.目標値02;
                    array9[2, 1] = personalBalanceMokuhyouData.目標値03;
                    array9[3, 1] = personalBalanceMokuhyouData.目標値04;
                    array9[4, 1] = personalBalanceMokuhyouData.目標値24;
                    array9[5, 1] = personalBalanceMokuhyouData.目標値29;
                    array9[6, 1] = personalBalanceMokuhyouData.目標値19;
                    array9[7, 1] = personalBalanceMokuhyouData.目標値10;
                    array9[8, 1] = personalBalanceMokuhyouData.目標値11;
                    array9[9, 1] = personalBalanceMokuhyouData.目標値18;
                    array9[10, 1] = personalBalanceMokuhyouData.目標値09;
                    array9[11, 1] = NutritionService.Classes.MathService.Round(personalBalanceMokuhyouData.目標値34 * 2.54 / 1000.0, 1);
                    array9[0, 2] = 0.0;
                    array9[1, 2] = 0.0;
                    array9[2, 2] = 0.0;
                    array9[3, 2] = 0.0;
                    array9[4, 2] = 0.0;
                    array9[5, 2] = 0.0;
                    array9[6, 2] = 0.0;
                    array9[7, 2] = 0.0;
                    array9[8, 2] = 0.0;
                    array9[9, 2] = 0.0;
                    array9[10, 2] = 0.0;
                    array9[11, 2] = 0.0;
                    if (num8 != 0) {
                        if (array9[0, 1] != 0.0) {
                            array9[0, 2] = NutritionService.Classes.MathService.Round(array9[0, 0] * 100.0 / array9[0, 1], 1);
                        }
                        if (array9[1, 1] != 0.0) {
                            array9[1, 2] = NutritionService.Classes.MathService.Round(array9[1, 0] * 100.0 / array9[1, 1], 1);
                        }
                        if (array9[2, 1] != 0.0) {
                            array9[2, 2] = NutritionService.Classes.MathService.Round(array9[2, 0] * 100.0 / array9[2, 1], 1);
                        }
                        if (array9[3, 1] != 0.0) {
                            array9[3, 2] = NutritionService.Classes.MathService.Round(array9[3, 0] * 100.0 / array9[3, 1], 1);
                        }
                        if (array9[4, 1] != 0.0) {
                            array9[4, 2] = NutritionService.Classes.MathService.Round(array9[4, 0] * 100.0 / array9[4, 1], 1);
                        }
                        if (array9[5, 1] != 0.0) {
                            array9[5, 2] = NutritionService.Classes.MathService.Round(array9[5, 0] * 100.0 / array9[5, 1], 1);
                        }
                        if (array9[6, 1] != 0.0) {
                            array9[6, 2] = NutritionService.Classes.MathService.Round(array9[6, 0] * 100.0 / array9[6, 1], 1);
                        }
                        if (array9[7, 1] != 0.0) {
                            array9[7, 2] = NutritionService.Classes.MathService.Round(array9[7, 0] * 100.0 / array9[7, 1], 1);
                        }
                        if (array9[8, 1] != 0.0) {
                            array9[8, 2] = NutritionService.Classes.MathService.Round(array9[8, 0] * 100.0 / array9[8, 1], 1);
                        }
                        if (array9[9, 1] != 0.0) {
                            array9[9, 2] = NutritionService.Classes.MathService.Round(array9[9, 0] * 100.0 / array9[9, 1], 1);
                        }
                        if (array9[10, 1] != 0.0) {
                            array9[10, 2] = NutritionService.Classes.MathService.Round(array9[10, 0] * 100.0 / array9[10, 1], 1);
                        }
                        if (array9[11, 1] != 0.0) {
                            array9[11, 2] = NutritionService.Classes.MathService.Round(array9[11, 0] * 100.0 / array9[11, 1], 1);
                        }
                    }
                    foodIngredientTomato.Calorie = nutritionControlBalnceClass.エネルギー;
                    foodIngredientTomato.Protein = nutritionControlBalnceClass.たんぱく質;
                    foodIngredientTomato.Fat = nutritionControlBalnceClass.脂質;
                    foodIngredientTomato.Carbohydrate = nutritionControlBalnceClass.炭水化物;
                    this.SetPFC(foodIngredientTomato, foodIngredientFatty, out array4[0, 0], out array4[1, 0], out array4[2, 0]);
                }
                range = r_Sheet.Range[NutritionService.Classes.DBService.setExcel(5, 4) + ":" + NutritionService.Classes.DBService.setExcel(16, 6), Type.Missing];
                this.SetBorderLines(r_Sheet, 3, 3, 2, 6, Microsoft.Office.Interop.Excel.XlLineStyle.xlDot, Microsoft.Office.Interop.Excel.XlBorderWeight.xlHairline, Microsoft.Office.Interop.Excel.XlBordersIndex.xlEdgeBottom);
                int num12 = 0;
                for (int l = 0; l < 37; l++) {
                    if (array7[l]) {
                        range2[5 + num12, 2] = array8[l];
                        range2[5 + num12, 4] = array6[l, 1];
                        range2[5 + num12, 5] = array6[l, 0];
                        range2[5 + num12, 6] = array6[l, 2];
                        range2[30000 + num12, 6] = array8[l];
                        range2[30000 + num12, 7] = array6[l, 2];
                        this.SetBorderLines(r_Sheet, 4 + num12, 4 + num12, 2, 6, Microsoft.Office.Interop.Excel.XlLineStyle.xlDot, Microsoft.Office.Interop.Excel.XlBorderWeight.xlHairline, Microsoft.Office.Interop.Excel.XlBordersIndex.xlEdgeBottom);
                        num12++;
                    }
                }
                this.SetBorderLines(r_Sheet, 4 + num12, 4 + num12, 2, 6, Microsoft.Office.Interop.Excel.XlLineStyle.xlDot, Microsoft.Office.Interop.Excel.XlBorderWeight.xlHairline, Microsoft.Office.Interop.Excel.XlBordersIndex.xlEdgeBottom);
                this.SetBorderLines(r_Sheet, 3, 4 + num12, 1, 1, Microsoft.Office.Interop.Excel.XlLineStyle.xlDot, Microsoft.Office.Interop.Excel.XlBorderWeight.xlHairline, Microsoft.Office.Interop.Excel.XlBordersIndex.xlEdgeRight);
                this.SetBorderLines(r_Sheet, 3, 4 + num12, 3, 3, Microsoft.Office.Interop.Excel.XlLineStyle.xlDot, Microsoft.Office.Interop.Excel.XlBorderWeight.xlHairline, Microsoft.Office.Interop.Excel.XlBordersIndex.xlEdgeRight);
                this.SetBorderLines(r_Sheet, 3, 4 + num12, 4, 4, Microsoft.Office.Interop.Excel.XlLineStyle.xlDot, Microsoft.Office.Interop.Excel.XlBorderWeight.xlHairline, Microsoft.Office.Interop.Excel.XlBordersIndex.xlEdgeRight);
                this.SetBorderLines(r_Sheet, 3, 4 + num12, 5, 5, Microsoft.Office.Interop.Excel.XlLineStyle.xlDot, Microsoft.Office.Interop.Excel.XlBorderWeight.xlHairline, Microsoft.Office.Interop.Excel.XlBordersIndex.xlEdgeRight);
                this.SetBorderLines(r_Sheet, 3, 4 + num12, 6, 6, Microsoft.Office.Interop.Excel.XlLineStyle.xlDot, Microsoft.Office.Interop.Excel.XlBorderWeight.xlHairline, Microsoft.Office.Interop.Excel.XlBordersIndex.xlEdgeRight);
                array5[0, 0] = "P " + array2[0, 0];
                array5[1, 0] = "F " + array2[1, 0];
                array5[2, 0] = "C " + array2[2, 0];
                range = r_Sheet.Range[NutritionService.Classes.DBService.setExcel(30000, 9) + ":" + NutritionService.Classes.DBService.setExcel(30002, 9), Type.Missing];
                range.Value2 = array5;
                range = r_Sheet.Range[NutritionService.Classes.DBService.setExcel(30000, 10) + ":" + NutritionService.Classes.DBService.setExcel(30002, 10), Type.Missing];
                range.Value2 = array2;
                range = r_Sheet.Range[NutritionService.Classes.DBService.setExcel(30000, 11) + ":" + NutritionService.Classes.DBService.setExcel(30002, 11), Type.Missing];
                range.Value2 = array4;
                range = r_Sheet.Range[NutritionService.Classes.DBService.setExcel(30004, 10) + ":" + NutritionService.Classes.DBService.setExcel(30006, 10), Type.Missing];
                range.Value2 = array3;
                range2[24, 9] = num5;
                range2[25, 9] = num6;
                range2[24, 11] = num7;
                range2[25, 11] = num4;
                chartObject = r_Sheet.ChartObjects("栄養のバランス");
                axis = chartObject.Chart.Axes(
                    Microsoft.Office.Interop.Excel.XlAxisType.xlValue,
                    Microsoft.Office.Interop.Excel.XlAxisGroup.xlPrimary);
                axis.MajorUnit = axis.MaximumScale;
                range = r_Sheet.Range[NutritionService.Classes.DBService.setExcel(30000, 6) + ":" + NutritionService.Classes.DBService.setExcel(30000 + num12 - 1, 7), Type.Missing];
                chartObject.Chart.SetSourceData(range, Microsoft.Office.Interop.Excel.XlRowCol.xlColumns);
                chartObject = r_Sheet.ChartObjects("PFCチャート");
                axis = chartObject.Chart.Axes(
                    Microsoft.Office.Interop.Excel.XlAxisType.xlValue,
                    Microsoft.Office.Interop.Excel.XlAxisGroup.xlPrimary);
                axis.MajorUnit = axis.MaximumScale;
                double num13 = 0.0;
                List<double> list = new List<double>();
                list = NutritionPersonalInf.BLogic.EatingHabitsDataManager.CalcEatingHabits((int)this.m_HistoryID, false);
                dblworkbox = new double[6, 1];
                for (int m = 0; m < list.Count; m++) {
                    num13 += (double)list[m];
                    dblworkbox[m + 1, 0] = NutritionService.Classes.MathService.Round((double)list[m] / 20.0 * 100.0, 0);
                }
                dblworkbox[0, 0] = NutritionService.Classes.MathService.Round(num13 / 100.0 * 100.0, 0);
                range = r_Sheet.Range[NutritionService.Classes.DBService.setExcel(30008, 10) + ":" + NutritionService.Classes.DBService.setExcel(30013, 10), Type.Missing];
                range.Value2 = dblworkbox;
                if (num13 >= 85.0) {
                    range2[39, 10] = num13 + "点　　優";
                } else if (num13 <= 84.0 && num13 >= 70.0) {
                    range2[39, 10] = num13 + "点　　良";
                } else if (num13 <= 69.0 && num13 >= 50.0) {
                    range2[39, 10] = num13 + "点　　可";
                } else {
                    range2[39, 10] = num13 + "点　　不可";
                }
                range2[4, 14] = this.m_レポートデータ.留意点コメント;
                range2[10, 14] = string.Concat(new string[] {
                    this.m_レポートデータ.栄養コメント1,
                    "\r\n",
                    this.m_レポートデータ.栄養コメント2,
                    "\r\n",
                    this.m_レポートデータ.栄養コメント3,
                    "\r\n",
                    this.m_レポートデータ.栄養コメント4
                });
                range2[18, 14] = string.Concat(new string[] {
                    this.m_レポートデータ.過不足コメント1,
                    "\r\n",
                    this.m_レポートデータ.過不足コメント2,
                    "\r\n",
                    this.m_レポートデータ.過不足コメント3
                });
                range2[24, 14] = string.Concat(new string[] {
                    this.m_レポートデータ.食習慣コメント1,
                    "\r\n",
                    this.m_レポートデータ.食習慣コメント2,
                    "\r\n",
                    this.m_レポートデータ.食習慣コメント3
                });
                range2[30, 14] = this.m_レポートデータ.総合評価コメント;
                range2[36, 14] = this.m_レポートデータ.特記事項コメント;
                r_Sheet.PageSetup.PrintArea = "$A$1:$S$40";
                r_Sheet.PageSetup.PrintGridlines = false;
                range = r_Sheet.Range[NutritionService.Classes.DBService.setExcel(1, 1) + ":" + NutritionService.Classes.DBService.setExcel(1, 1), Type.Missing];
                range.Select();
                return true;
            } catch {
                result = false;
            } finally {
                if (range != null) {
                    Marshal.ReleaseComObject(range);
                }
                if (range2 != null) {
                    Marshal.ReleaseComObject(range2);
                }
                if (chartObject != null) {
                    Marshal.ReleaseComObject(chartObject);
                }
                if (axis != null) {
                    Marshal.ReleaseComObject(axis);
                }
            }
            return result;
        }
    }
}
