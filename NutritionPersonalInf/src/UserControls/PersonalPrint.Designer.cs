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
            Microsoft.Office.Interop.Excel.Range cells = null;
            Microsoft.Office.Interop.Excel.ChartObject chartObject = null;
            Microsoft.Office.Interop.Excel.Axis axis = null;
            bool result;
            try {
                cells = r_Sheet.Cells;
                string bmiTargetText = "";
                int age = 0;
                NutritionPersonalInf.BObject.PrintPersonalData printPersonalData = new NutritionPersonalInf.BObject.PrintPersonalData();
                using (NutritionPersonalInf.BLogic.PersonalPrintDataManager personalPrintDataManager = new NutritionPersonalInf.BLogic.PersonalPrintDataManager()) {
                    printPersonalData = personalPrintDataManager.GetPersonalData(this.m_HistoryID);
                    if (printPersonalData.BMI目標値 != 0.0) {
                        bmiTargetText = "目標BMI " + printPersonalData.BMI目標値.ToString("0.0");
                    }
                    if (printPersonalData.生年月日 != string.Empty) {
                        DateTime dateTime = DateTime.Parse(printPersonalData.生年月日);
                        age = PersonalRecord.IntCalcAge(dateTime.Year.ToString(), dateTime.Month.ToString(), dateTime.Day.ToString(), printPersonalData.指導日付);
                        printPersonalData.年齢 = PersonalRecord.CalcAge(dateTime.Year.ToString(), dateTime.Month.ToString(), dateTime.Day.ToString(), printPersonalData.指導日付);
                        printPersonalData.標準体重 = PersonalRecord.ToHalfAdjust(PersonalRecord.CalcStdWeight(printPersonalData.身長), 1);
                        printPersonalData.BMI値 = PersonalRecord.ToHalfAdjust(PersonalRecord.CalcBmi(printPersonalData.身長, printPersonalData.体重), 1);
                        if (bmiTargetText.Length == 0 && age > 0) {
                            bmiTargetText = "目標BMI " + NutritionService.Classes.NMService.CalcBmiAge(age);
                        }
                    }
                }
                cells[2, 2] =
                    "指導日付 " + printPersonalData.指導日付.ToString("yyyy年MM月dd日") + "  No." +
                    printPersonalData.No + "  " +
                    printPersonalData.患者名 + "様  " +
                    printPersonalData.性別 + "  " +
                    "身長" + printPersonalData.身長 + "cm  " +
                    "体重" + printPersonalData.体重 + "kg  " +
                    "BMI" + printPersonalData.BMI値 + "  " +
                    "標準体重" + printPersonalData.標準体重 + "kg  " +
                    bmiTargetText;
                double extraEnergyTotal = 0.0;
                List<double> enoughData = NutritionPersonalInf.BLogic.FoodEnoughMasterManager.GetEnoughData((int)this.m_HistoryID, true);
                dblworkbox = new double[13, 1];
                for (int i = 0; i < enoughData.Count; i++) {
                    if (i < 13) {
                        dblworkbox[i, 0] = enoughData[i];
                    } else {
                        cells[i - 13 + 35, 5] = enoughData[i] + "kcal";
                        extraEnergyTotal += enoughData[i];
                    }
                }
                cells[34, 5] = extraEnergyTotal + "kcal";
                range = r_Sheet.Range[NutritionService.Classes.DBService.setExcel(30000, 4) + ":" + NutritionService.Classes.DBService.setExcel(30012, 4), Type.Missing];
                range.Value2 = dblworkbox;
                chartObject = r_Sheet.ChartObjects("食品の過不足");
                axis = chartObject.Chart.Axes(
                    Microsoft.Office.Interop.Excel.XlAxisType.xlValue,
                    Microsoft.Office.Interop.Excel.XlAxisGroup.xlPrimary);
                axis.MajorUnit = axis.MaximumScale;
                double[,] pfcActual = new double[3, 1];
                double[,] smpRatio = new double[3, 1];
                double[,] pfcReference = new double[3, 1];
                string[,] pfcLabels = new string[3, 1];
                double[,] nutrientTable = new double[37, 3];
                bool[] shownItems = new bool[40];
                string[] nutrientNames = new string[] {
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
                double n6n3Ratio = 0.0;
                double cerealEnergyShare = 0.0;
                double animalProteinShare = 0.0;
                double cholesterol = 0.0;
                double[,] balanceTable = new double[12, 3];
                NutritionService.BObject.FoodIngredientAmino foodIngredientAmino = new NutritionService.BObject.FoodIngredientAmino();
                NutritionService.BObject.FoodIngredientFatty foodIngredientFatty = new NutritionService.BObject.FoodIngredientFatty();
                NutritionService.BObject.FoodIngredientTomato foodIngredientTomato = new NutritionService.BObject.FoodIngredientTomato();
                NutritionService.BObject.FoodIngredientCar foodIngredientCar = new NutritionService.BObject.FoodIngredientCar();
                int[] menuIds;
                NutritionPersonalInf.BLogic.InfoIntakeDataManager.GetIngredient((int)this.m_HistoryID, ref foodIngredientAmino, ref foodIngredientFatty, ref foodIngredientTomato, ref foodIngredientCar, out menuIds);
                NutritionPersonalInf.BObject.PersonalBalanceSelectData personalBalanceSelectData = this.Get選択(this.m_HistoryID);
                NutritionPersonalInf.BObject.PersonalBalanceMokuhyouData personalBalanceMokuhyouData = this.Get目標値(this.m_HistoryID);
                int menuCount = 0;
                double n6Total = 0.0;
                double n3Total = 0.0;
                double n6PerN3 = 0.0;
                n6Total = foodIngredientFatty.LinoleicAcid + foodIngredientFatty.ylinolenicAcid + foodIngredientFatty.IcosadienoicAcid + foodIngredientFatty.IcosatrienoicAcidn6 + foodIngredientFatty.ArachidonicAcid + foodIngredientFatty.DocosapentaenoicAcidn6;
                n3Total = foodIngredientFatty.Linolenicacid + foodIngredientFatty.OctadecatetraenoicAcid + foodIngredientFatty.IcosatetraenoicAcid + foodIngredientFatty.IcosapentaenoicAcid + foodIngredientFatty.DocosapentaenoicAcidn3 + foodIngredientFatty.DocosahexaenoicAcid;
                if (n6Total == 0.0 && n3Total == 0.0) {
                    if (foodIngredientTomato != null) {
                        n6Total = foodIngredientTomato.LinoleicAcid + foodIngredientTomato.YlinolenicAcid + foodIngredientTomato.IcosadienoicAcid + foodIngredientTomato.IcosatrienoicAcidn6 + foodIngredientTomato.ArachidonicAcid + foodIngredientTomato.DocosapentaenoicAcidn6;
                        n3Total = foodIngredientTomato.Linolenicacid + foodIngredientTomato.OctadecatetraenoicAcid + foodIngredientTomato.IcosatetraenoicAcid + foodIngredientTomato.IcosapentaenoicAcid + foodIngredientTomato.DocosapentaenoicAcidn3 + foodIngredientTomato.DocosahexaenoicAcid;
                        if (n3Total != 0.0) {
                            n6PerN3 = n6Total / n3Total;
                        } else {
                            n6PerN3 = 0.0;
                        }
                    }
                } else if (n3Total != 0.0) {
                    n6PerN3 = n6Total / n3Total;
                } else {
                    n6PerN3 = 0.0;
                }
                shownItems[0] = personalBalanceSelectData.選択00;
                shownItems[1] = personalBalanceSelectData.選択01;
                shownItems[2] = personalBalanceSelectData.選択02;
                shownItems[3] = personalBalanceSelectData.選択03;
                shownItems[4] = personalBalanceSelectData.選択04;
                shownItems[5] = personalBalanceSelectData.選択05;
                shownItems[6] = personalBalanceSelectData.選択06;
                shownItems[7] = personalBalanceSelectData.選択07;
                shownItems[8] = personalBalanceSelectData.選択08;
                shownItems[9] = personalBalanceSelectData.選択09;
                shownItems[10] = personalBalanceSelectData.選択10;
                shownItems[11] = personalBalanceSelectData.選択11;
                shownItems[12] = personalBalanceSelectData.選択12;
                shownItems[13] = personalBalanceSelectData.選択13;
                shownItems[14] = personalBalanceSelectData.選択14;
                shownItems[15] = personalBalanceSelectData.選択15;
                shownItems[16] = personalBalanceSelectData.選択16;
                shownItems[17] = personalBalanceSelectData.選択17;
                shownItems[18] = personalBalanceSelectData.選択18;
                shownItems[19] = personalBalanceSelectData.選択19;
                shownItems[20] = personalBalanceSelectData.選択20;
                shownItems[21] = personalBalanceSelectData.選択21;
                shownItems[22] = personalBalanceSelectData.選択22;
                shownItems[23] = personalBalanceSelectData.選択23;
                shownItems[24] = personalBalanceSelectData.選択24;
                shownItems[25] = personalBalanceSelectData.選択25;
                shownItems[26] = personalBalanceSelectData.選択26;
                shownItems[27] = personalBalanceSelectData.選択27;
                shownItems[28] = personalBalanceSelectData.選択28;
                shownItems[29] = personalBalanceSelectData.選択29;
                shownItems[30] = personalBalanceSelectData.選択30;
                shownItems[31] = personalBalanceSelectData.選択31;
                shownItems[32] = personalBalanceSelectData.選択32;
                shownItems[33] = personalBalanceSelectData.選択33;
                shownItems[34] = personalBalanceSelectData.選択34;
                shownItems[35] = personalBalanceSelectData.選択35;
                shownItems[36] = personalBalanceSelectData.選択36;
                nutrientTable[0, 0] = personalBalanceMokuhyouData.目標値00;
                nutrientTable[1, 0] = personalBalanceMokuhyouData.目標値01;
                nutrientTable[2, 0] = personalBalanceMokuhyouData.目標値02;
                nutrientTable[3, 0] = personalBalanceMokuhyouData.目標値03;
                nutrientTable[4, 0] = personalBalanceMokuhyouData.目標値04;
                nutrientTable[5, 0] = personalBalanceMokuhyouData.目標値05;
                nutrientTable[6, 0] = personalBalanceMokuhyouData.目標値06;
                nutrientTable[7, 0] = personalBalanceMokuhyouData.目標値07;
                nutrientTable[8, 0] = personalBalanceMokuhyouData.目標値08;
                nutrientTable[9, 0] = personalBalanceMokuhyouData.目標値09;
                nutrientTable[10, 0] = personalBalanceMokuhyouData.目標値10;
                nutrientTable[11, 0] = personalBalanceMokuhyouData.目標値11;
                nutrientTable[12, 0] = personalBalanceMokuhyouData.目標値12;
                nutrientTable[13, 0] = personalBalanceMokuhyouData.目標値13;
                nutrientTable[14, 0] = personalBalanceMokuhyouData.目標値14;
                nutrientTable[15, 0] = personalBalanceMokuhyouData.目標値15;
                nutrientTable[16, 0] = personalBalanceMokuhyouData.目標値16;
                nutrientTable[17, 0] = personalBalanceMokuhyouData.目標値17;
                nutrientTable[18, 0] = personalBalanceMokuhyouData.目標値18;
                nutrientTable[19, 0] = personalBalanceMokuhyouData.目標値19;
                nutrientTable[20, 0] = personalBalanceMokuhyouData.目標値20;
                nutrientTable[21, 0] = personalBalanceMokuhyouData.目標値21;
                nutrientTable[22, 0] = personalBalanceMokuhyouData.目標値22;
                nutrientTable[23, 0] = personalBalanceMokuhyouData.目標値23;
                nutrientTable[24, 0] = personalBalanceMokuhyouData.目標値24;
                nutrientTable[25, 0] = personalBalanceMokuhyouData.目標値25;
                nutrientTable[26, 0] = personalBalanceMokuhyouData.目標値26;
                nutrientTable[27, 0] = personalBalanceMokuhyouData.目標値27;
                nutrientTable[28, 0] = personalBalanceMokuhyouData.目標値28;
                nutrientTable[29, 0] = personalBalanceMokuhyouData.目標値29;
                nutrientTable[30, 0] = personalBalanceMokuhyouData.目標値30;
                nutrientTable[31, 0] = personalBalanceMokuhyouData.目標値31;
                nutrientTable[32, 0] = personalBalanceMokuhyouData.目標値32;
                nutrientTable[33, 0] = personalBalanceMokuhyouData.目標値33;
                nutrientTable[34, 0] = personalBalanceMokuhyouData.目標値34;
                nutrientTable[35, 0] = personalBalanceMokuhyouData.目標値35;
                nutrientTable[36, 0] = personalBalanceMokuhyouData.目標値36;
                nutrientTable[0, 1] = foodIngredientTomato.Calorie;
                nutrientTable[1, 1] = foodIngredientTomato.Moisture;
                nutrientTable[2, 1] = foodIngredientTomato.Protein;
                nutrientTable[3, 1] = foodIngredientTomato.Fat;
                nutrientTable[4, 1] = foodIngredientTomato.Carbohydrate;
                nutrientTable[5, 1] = foodIngredientFatty.FattyAcidSaturation;
                nutrientTable[6, 1] = n6Total;
                nutrientTable[7, 1] = n3Total;
                nutrientTable[8, 1] = foodIngredientTomato.Cholestrol;
                nutrientTable[9, 1] = foodIngredientTomato.DietaryFiberGross;
                nutrientTable[10, 1] = foodIngredientTomato.VitaminB1;
                nutrientTable[11, 1] = foodIngredientTomato.VitaminB2;
                nutrientTable[12, 1] = foodIngredientTomato.Niacin;
                nutrientTable[13, 1] = foodIngredientTomato.NiacinEquivalent;
                nutrientTable[14, 1] = foodIngredientTomato.VitaminB6;
                nutrientTable[15, 1] = foodIngredientTomato.FolicAcid;
                nutrientTable[16, 1] = foodIngredientTomato.VitaminB12;
                nutrientTable[17, 1] = foodIngredientTomato.Piochin;
                nutrientTable[18, 1] = foodIngredientTomato.PantothenicAcid;
                nutrientTable[19, 1] = foodIngredientTomato.VitaminC;
                nutrientTable[20, 1] = foodIngredientTomato.RetinolEquivalance;
                nutrientTable[21, 1] = foodIngredientTomato.VitaminE;
                nutrientTable[22, 1] = foodIngredientTomato.VitaminD;
                nutrientTable[23, 1] = foodIngredientTomato.VitaminK;
                nutrientTable[24, 1] = foodIngredientTomato.Magnesium;
                nutrientTable[25, 1] = foodIngredientTomato.Calcium;
                nutrientTable[26, 1] = foodIngredientTomato.Phosphorus;
                nutrientTable[27, 1] = foodIngredientTomato.Chromium;
                nutrientTable[28, 1] = foodIngredientTomato.Moriputen;
                nutrientTable[29, 1] = foodIngredientTomato.Manganese;
                nutrientTable[30, 1] = foodIngredientTomato.Iron;
                nutrientTable[31, 1] = foodIngredientTomato.Copper;
                nutrientTable[32, 1] = foodIngredientTomato.Zinc;
                nutrientTable[33, 1] = foodIngredientTomato.Selenium;
                nutrientTable[34, 1] = foodIngredientTomato.Iodine;
                nutrientTable[35, 1] = foodIngredientTomato.Sodium;
                nutrientTable[36, 1] = foodIngredientTomato.Potassium;
                for (int j = 0; j < 37; j++) {
                    nutrientTable[j, 2] = 0.0;
                    if (nutrientTable[j, 0] != 0.0) {
                        nutrientTable[j, 2] = NutritionService.Classes.MathService.Round(nutrientTable[j, 1] * 100.0 / nutrientTable[j, 0], 1);
                    }
                }
                for (int k = 0; k < menuIds.Length; k++) {
                    if (menuIds[k] > 0) {
                        menuCount = k + 1;
                    } else {
                        break;
                    }
                }
                if (foodIngredientTomato.Calorie != 0.0) {
                    cerealEnergyShare = NutritionService.Classes.MathService.Round(foodIngredientTomato.CerealsCalorie / foodIngredientTomato.Calorie * 100.0, 1);
                }
                if (foodIngredientTomato.Protein != 0.0) {
                    animalProteinShare = NutritionService.Classes.MathService.Round(foodIngredientTomato.AnimalProtein / foodIngredientTomato.Protein * 100.0, 1);
                }
                cholesterol = foodIngredientTomato.Cholestrol;
                this.SetPFC_SMP_N6N3(foodIngredientTomato, foodIngredientFatty, out pfcActual[0, 0], out pfcActual[1, 0], out pfcActual[2, 0], out smpRatio[0, 0], out smpRatio[1, 0], out smpRatio[2, 0], out n6n3Ratio);
                pfcReference[0, 0] = 15.0;
                pfcReference[1, 0] = 25.0;
                pfcReference[2, 0] = 60.0;
                using (NutritionControlsBalance.UserControlClasses.NutritionControlBalnceClass nutritionControlBalnceClass = new NutritionControlsBalance.UserControlClasses.NutritionControlBalnceClass()) {
                    nutritionControlBalnceClass.性別 = printPersonalData.性別区分;
                    nutritionControlBalnceClass.年齢 = NutritionService.Classes.NMService.ConvertToInt(printPersonalData.年齢);
                    nutritionControlBalnceClass.労作 = printPersonalData.労作区分;
                    nutritionControlBalnceClass.妊婦区分 = printPersonalData.妊婦区分;
                    balanceTable[0, 0] = foodIngredientTomato.Calorie;
                    balanceTable[1, 0] = foodIngredientTomato.Protein;
                    balanceTable[2, 0] = foodIngredientTomato.Fat;
                    balanceTable[3, 0] = foodIngredientTomato.Carbohydrate;
                    balanceTable[4, 0] = foodIngredientTomato.Calcium;
                    balanceTable[5, 0] = foodIngredientTomato.Iron;
                    balanceTable[6, 0] = foodIngredientTomato.RetinolEquivalance;
                    balanceTable[7, 0] = foodIngredientTomato.VitaminB1;
                    balanceTable[8, 0] = foodIngredientTomato.VitaminB2;
                    balanceTable[9, 0] = foodIngredientTomato.VitaminC;
                    balanceTable[10, 0] = foodIngredientTomato.DietaryFiberGross;
                    balanceTable[11, 0] = NutritionService.Classes.MathService.Round(foodIngredientTomato.SaltSuitableQuantity, 1);
                    balanceTable[0, 1] = personalBalanceMokuhyouData.目標値00;
                    balanceTable[1, 1] = personalBalanceMokuhyouData.目標値02;
                    balanceTable[2, 1] = personalBalanceMokuhyouData.目標値03;
                    balanceTable[3, 1] = personalBalanceMokuhyouData.目標値04;
                    balanceTable[4, 1] = personalBalanceMokuhyouData.目標値24;
                    balanceTable[5, 1] = personalBalanceMokuhyouData.目標値29;
                    balanceTable[6, 1] = personalBalanceMokuhyouData.目標値19;
                    balanceTable[7, 1] = personalBalanceMokuhyouData.目標値10;
                    balanceTable[8, 1] = personalBalanceMokuhyouData.目標値11;
                    balanceTable[9, 1] = personalBalanceMokuhyouData.目標値18;
                    balanceTable[10, 1] = personalBalanceMokuhyouData.目標値09;
                    balanceTable[11, 1] = NutritionService.Classes.MathService.Round(personalBalanceMokuhyouData.目標値34 * 2.54 / 1000.0, 1);
                    if (this.pYakusokuData != null) {
                        balanceTable[0, 1] = this.pYakusokuData.目標エネルギー;
                        balanceTable[1, 1] = this.pYakusokuData.基準たんぱく質g;
                        balanceTable[2, 1] = this.pYakusokuData.基準脂質g;
                        balanceTable[3, 1] = this.pYakusokuData.基準炭水化物g;
                        if (this.pEiyoTargetData != null) {
                            balanceTable[4, 1] = this.pEiyoTargetData.目標値19;
                            balanceTable[5, 1] = this.pEiyoTargetData.目標値24;
                            balanceTable[6, 1] = this.pEiyoTargetData.目標値14;
                            balanceTable[7, 1] = this.pEiyoTargetData.目標値05;
                            balanceTable[8, 1] = this.pEiyoTargetData.目標値06;
                            balanceTable[9, 1] = this.pEiyoTargetData.目標値13;
                            balanceTable[10, 1] = this.pEiyoTargetData.目標値04;
                            balanceTable[11, 1] = NutritionService.Classes.MathService.Round(this.pEiyoTargetData.目標値29 * 2.54 / 1000.0, 1);
                        } else {
                            balanceTable[4, 1] = nutritionControlBalnceClass.カルシウム;
                            balanceTable[5, 1] = nutritionControlBalnceClass.鉄;
                            balanceTable[6, 1] = nutritionControlBalnceClass.レチノール当量;
                            balanceTable[7, 1] = nutritionControlBalnceClass.ビタミンB1;
                            balanceTable[8, 1] = nutritionControlBalnceClass.ビタミンB2;
                            balanceTable[9, 1] = nutritionControlBalnceClass.ビタミンC;
                            balanceTable[10, 1] = nutritionControlBalnceClass.食物繊維総量;
                            balanceTable[11, 1] = NutritionService.Classes.MathService.Round(nutritionControlBalnceClass.食塩相当量 * 2.54 / 1000.0, 1);
                        }
                    } else {
                        balanceTable[0, 1] = nutritionControlBalnceClass.エネルギー;
                        balanceTable[1, 1] = nutritionControlBalnceClass.たんぱく質;
                        balanceTable[2, 1] = nutritionControlBalnceClass.脂質;
                        balanceTable[3, 1] = nutritionControlBalnceClass.炭水化物;
                        balanceTable[4, 1] = nutritionControlBalnceClass.カルシウム;
                        balanceTable[5, 1] = nutritionControlBalnceClass.鉄;
                        balanceTable[6, 1] = nutritionControlBalnceClass.レチノール当量;
                        balanceTable[7, 1] = nutritionControlBalnceClass.ビタミンB1;
                        balanceTable[8, 1] = nutritionControlBalnceClass.ビタミンB2;
                        balanceTable[9, 1] = nutritionControlBalnceClass.ビタミンC;
                        balanceTable[10, 1] = nutritionControlBalnceClass.食物繊維総量;
                        balanceTable[11, 1] = NutritionService.Classes.MathService.Round(nutritionControlBalnceClass.食塩相当量 * 2.54 / 1000.0, 1);
                    }
                    balanceTable[0, 1] = personalBalanceMokuhyouData.目標値00;
                    balanceTable[1, 1] = personalBalanceMokuhyouData.目標値02;
                    balanceTable[2, 1] = personalBalanceMokuhyouData.目標値03;
                    balanceTable[3, 1] = personalBalanceMokuhyouData.目標値04;
                    balanceTable[4, 1] = personalBalanceMokuhyouData.目標値24;
                    balanceTable[5, 1] = personalBalanceMokuhyouData.目標値29;
                    balanceTable[6, 1] = personalBalanceMokuhyouData.目標値19;
                    balanceTable[7, 1] = personalBalanceMokuhyouData.目標値10;
                    balanceTable[8, 1] = personalBalanceMokuhyouData.目標値11;
                    balanceTable[9, 1] = personalBalanceMokuhyouData.目標値18;
                    balanceTable[10, 1] = personalBalanceMokuhyouData.目標値09;
                    balanceTable[11, 1] = NutritionService.Classes.MathService.Round(personalBalanceMokuhyouData.目標値34 * 2.54 / 1000.0, 1);
                    balanceTable[0, 2] = 0.0;
                    balanceTable[1, 2] = 0.0;
                    balanceTable[2, 2] = 0.0;
                    balanceTable[3, 2] = 0.0;
                    balanceTable[4, 2] = 0.0;
                    balanceTable[5, 2] = 0.0;
                    balanceTable[6, 2] = 0.0;
                    balanceTable[7, 2] = 0.0;
                    balanceTable[8, 2] = 0.0;
                    balanceTable[9, 2] = 0.0;
                    balanceTable[10, 2] = 0.0;
                    balanceTable[11, 2] = 0.0;
                    if (menuCount != 0) {
                        if (balanceTable[0, 1] != 0.0) {
                            balanceTable[0, 2] = NutritionService.Classes.MathService.Round(balanceTable[0, 0] * 100.0 / balanceTable[0, 1], 1);
                        }
                        if (balanceTable[1, 1] != 0.0) {
                            balanceTable[1, 2] = NutritionService.Classes.MathService.Round(balanceTable[1, 0] * 100.0 / balanceTable[1, 1], 1);
                        }
                        if (balanceTable[2, 1] != 0.0) {
                            balanceTable[2, 2] = NutritionService.Classes.MathService.Round(balanceTable[2, 0] * 100.0 / balanceTable[2, 1], 1);
                        }
                        if (balanceTable[3, 1] != 0.0) {
                            balanceTable[3, 2] = NutritionService.Classes.MathService.Round(balanceTable[3, 0] * 100.0 / balanceTable[3, 1], 1);
                        }
                        if (balanceTable[4, 1] != 0.0) {
                            balanceTable[4, 2] = NutritionService.Classes.MathService.Round(balanceTable[4, 0] * 100.0 / balanceTable[4, 1], 1);
                        }
                        if (balanceTable[5, 1] != 0.0) {
                            balanceTable[5, 2] = NutritionService.Classes.MathService.Round(balanceTable[5, 0] * 100.0 / balanceTable[5, 1], 1);
                        }
                        if (balanceTable[6, 1] != 0.0) {
                            balanceTable[6, 2] = NutritionService.Classes.MathService.Round(balanceTable[6, 0] * 100.0 / balanceTable[6, 1], 1);
                        }
                        if (balanceTable[7, 1] != 0.0) {
                            balanceTable[7, 2] = NutritionService.Classes.MathService.Round(balanceTable[7, 0] * 100.0 / balanceTable[7, 1], 1);
                        }
                        if (balanceTable[8, 1] != 0.0) {
                            balanceTable[8, 2] = NutritionService.Classes.MathService.Round(balanceTable[8, 0] * 100.0 / balanceTable[8, 1], 1);
                        }
                        if (balanceTable[9, 1] != 0.0) {
                            balanceTable[9, 2] = NutritionService.Classes.MathService.Round(balanceTable[9, 0] * 100.0 / balanceTable[9, 1], 1);
                        }
                        if (balanceTable[10, 1] != 0.0) {
                            balanceTable[10, 2] = NutritionService.Classes.MathService.Round(balanceTable[10, 0] * 100.0 / balanceTable[10, 1], 1);
                        }
                        if (balanceTable[11, 1] != 0.0) {
                            balanceTable[11, 2] = NutritionService.Classes.MathService.Round(balanceTable[11, 0] * 100.0 / balanceTable[11, 1], 1);
                        }
                    }
                    foodIngredientTomato.Calorie = nutritionControlBalnceClass.エネルギー;
                    foodIngredientTomato.Protein = nutritionControlBalnceClass.たんぱく質;
                    foodIngredientTomato.Fat = nutritionControlBalnceClass.脂質;
                    foodIngredientTomato.Carbohydrate = nutritionControlBalnceClass.炭水化物;
                    this.SetPFC(foodIngredientTomato, foodIngredientFatty, out pfcReference[0, 0], out pfcReference[1, 0], out pfcReference[2, 0]);
                }
                range = r_Sheet.Range[NutritionService.Classes.DBService.setExcel(5, 4) + ":" + NutritionService.Classes.DBService.setExcel(16, 6), Type.Missing];
                this.SetBorderLines(r_Sheet, 3, 3, 2, 6, Microsoft.Office.Interop.Excel.XlLineStyle.xlDot, Microsoft.Office.Interop.Excel.XlBorderWeight.xlHairline, Microsoft.Office.Interop.Excel.XlBordersIndex.xlEdgeBottom);
                int shownCount = 0;
                for (int l = 0; l < 37; l++) {
                    if (shownItems[l]) {
                        cells[5 + shownCount, 2] = nutrientNames[l];
                        cells[5 + shownCount, 4] = nutrientTable[l, 1];
                        cells[5 + shownCount, 5] = nutrientTable[l, 0];
                        cells[5 + shownCount, 6] = nutrientTable[l, 2];
                        cells[30000 + shownCount, 6] = nutrientNames[l];
                        cells[30000 + shownCount, 7] = nutrientTable[l, 2];
                        this.SetBorderLines(r_Sheet, 4 + shownCount, 4 + shownCount, 2, 6, Microsoft.Office.Interop.Excel.XlLineStyle.xlDot, Microsoft.Office.Interop.Excel.XlBorderWeight.xlHairline, Microsoft.Office.Interop.Excel.XlBordersIndex.xlEdgeBottom);
                        shownCount++;
                    }
                }
                this.SetBorderLines(r_Sheet, 4 + shownCount, 4 + shownCount, 2, 6, Microsoft.Office.Interop.Excel.XlLineStyle.xlDot, Microsoft.Office.Interop.Excel.XlBorderWeight.xlHairline, Microsoft.Office.Interop.Excel.XlBordersIndex.xlEdgeBottom);
                this.SetBorderLines(r_Sheet, 3, 4 + shownCount, 1, 1, Microsoft.Office.Interop.Excel.XlLineStyle.xlDot, Microsoft.Office.Interop.Excel.XlBorderWeight.xlHairline, Microsoft.Office.Interop.Excel.XlBordersIndex.xlEdgeRight);
                this.SetBorderLines(r_Sheet, 3, 4 + shownCount, 3, 3, Microsoft.Office.Interop.Excel.XlLineStyle.xlDot, Microsoft.Office.Interop.Excel.XlBorderWeight.xlHairline, Microsoft.Office.Interop.Excel.XlBordersIndex.xlEdgeRight);
                this.SetBorderLines(r_Sheet, 3, 4 + shownCount, 4, 4, Microsoft.Office.Interop.Excel.XlLineStyle.xlDot, Microsoft.Office.Interop.Excel.XlBorderWeight.xlHairline, Microsoft.Office.Interop.Excel.XlBordersIndex.xlEdgeRight);
                this.SetBorderLines(r_Sheet, 3, 4 + shownCount, 5, 5, Microsoft.Office.Interop.Excel.XlLineStyle.xlDot, Microsoft.Office.Interop.Excel.XlBorderWeight.xlHairline, Microsoft.Office.Interop.Excel.XlBordersIndex.xlEdgeRight);
                this.SetBorderLines(r_Sheet, 3, 4 + shownCount, 6, 6, Microsoft.Office.Interop.Excel.XlLineStyle.xlDot, Microsoft.Office.Interop.Excel.XlBorderWeight.xlHairline, Microsoft.Office.Interop.Excel.XlBordersIndex.xlEdgeRight);
                pfcLabels[0, 0] = "P " + pfcActual[0, 0];
                pfcLabels[1, 0] = "F " + pfcActual[1, 0];
                pfcLabels[2, 0] = "C " + pfcActual[2, 0];
                range = r_Sheet.Range[NutritionService.Classes.DBService.setExcel(30000, 9) + ":" + NutritionService.Classes.DBService.setExcel(30002, 9), Type.Missing];
                range.Value2 = pfcLabels;
                range = r_Sheet.Range[NutritionService.Classes.DBService.setExcel(30000, 10) + ":" + NutritionService.Classes.DBService.setExcel(30002, 10), Type.Missing];
                range.Value2 = pfcActual;
                range = r_Sheet.Range[NutritionService.Classes.DBService.setExcel(30000, 11) + ":" + NutritionService.Classes.DBService.setExcel(30002, 11), Type.Missing];
                range.Value2 = pfcReference;
                range = r_Sheet.Range[NutritionService.Classes.DBService.setExcel(30004, 10) + ":" + NutritionService.Classes.DBService.setExcel(30006, 10), Type.Missing];
                range.Value2 = smpRatio;
                cells[24, 9] = cerealEnergyShare;
                cells[25, 9] = animalProteinShare;
                cells[24, 11] = cholesterol;
                cells[25, 11] = n6n3Ratio;
                chartObject = r_Sheet.ChartObjects("栄養のバランス");
                axis = chartObject.Chart.Axes(
                    Microsoft.Office.Interop.Excel.XlAxisType.xlValue,
                    Microsoft.Office.Interop.Excel.XlAxisGroup.xlPrimary);
                axis.MajorUnit = axis.MaximumScale;
                range = r_Sheet.Range[NutritionService.Classes.DBService.setExcel(30000, 6) + ":" + NutritionService.Classes.DBService.setExcel(30000 + shownCount - 1, 7), Type.Missing];
                chartObject.Chart.SetSourceData(range, Microsoft.Office.Interop.Excel.XlRowCol.xlColumns);
                chartObject = r_Sheet.ChartObjects("PFCチャート");
                axis = chartObject.Chart.Axes(
                    Microsoft.Office.Interop.Excel.XlAxisType.xlValue,
                    Microsoft.Office.Interop.Excel.XlAxisGroup.xlPrimary);
                axis.MajorUnit = axis.MaximumScale;
                double habitScore = 0.0;
                List<double> eatingHabits = NutritionPersonalInf.BLogic.EatingHabitsDataManager.CalcEatingHabits((int)this.m_HistoryID, false);
                dblworkbox = new double[6, 1];
                for (int m = 0; m < eatingHabits.Count; m++) {
                    habitScore += eatingHabits[m];
                    dblworkbox[m + 1, 0] = NutritionService.Classes.MathService.Round(eatingHabits[m] / 20.0 * 100.0, 0);
                }
                dblworkbox[0, 0] = NutritionService.Classes.MathService.Round(habitScore / 100.0 * 100.0, 0);
                range = r_Sheet.Range[NutritionService.Classes.DBService.setExcel(30008, 10) + ":" + NutritionService.Classes.DBService.setExcel(30013, 10), Type.Missing];
                range.Value2 = dblworkbox;
                if (habitScore >= 85.0) {
                    cells[39, 10] = habitScore + "点　　優";
                } else if (habitScore <= 84.0 && habitScore >= 70.0) {
                    cells[39, 10] = habitScore + "点　　良";
                } else if (habitScore <= 69.0 && habitScore >= 50.0) {
                    cells[39, 10] = habitScore + "点　　可";
                } else {
                    cells[39, 10] = habitScore + "点　　不可";
                }
                cells[4, 14] = this.m_レポートデータ.留意点コメント;
                cells[10, 14] = string.Concat(new string[] {
                    this.m_レポートデータ.栄養コメント1,
                    "\r\n",
                    this.m_レポートデータ.栄養コメント2,
                    "\r\n",
                    this.m_レポートデータ.栄養コメント3,
                    "\r\n",
                    this.m_レポートデータ.栄養コメント4
                });
                cells[18, 14] = string.Concat(new string[] {
                    this.m_レポートデータ.過不足コメント1,
                    "\r\n",
                    this.m_レポートデータ.過不足コメント2,
                    "\r\n",
                    this.m_レポートデータ.過不足コメント3
                });
                cells[24, 14] = string.Concat(new string[] {
                    this.m_レポートデータ.食習慣コメント1,
                    "\r\n",
                    this.m_レポートデータ.食習慣コメント2,
                    "\r\n",
                    this.m_レポートデータ.食習慣コメント3
                });
                cells[30, 14] = this.m_レポートデータ.総合評価コメント;
                cells[36, 14] = this.m_レポートデータ.特記事項コメント;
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
                if (cells != null) {
                    Marshal.ReleaseComObject(cells);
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
