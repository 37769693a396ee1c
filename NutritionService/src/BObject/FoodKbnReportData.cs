/*
 * Holds one row of menu and nutrient data for a food-category report, together with the arithmetic
 * that turns such rows into report figures. Sum folds a second record into the first: it adds the
 * quantity as is and the nutrient fields multiplied by a rate the caller supplies. Average divides
 * the accumulated quantity and nutrients by a count and rounds each one with a digit setting read
 * from fintIngredientTomato. Calc reads the nutrient values and writes ratio texts into the W_
 * fields, formatted with patterns from fstrIngredientTomato. All three methods are static and
 * change the passed object in place, so any totals that Average and Calc work on must already be
 * on the object before they run. FoodKindKbnMaster is a separate small holder for a category ID
 * and name.
 */
using System;

using NutritionService.Classes;

namespace NutritionService.BObject
{
    /// <summary>
    /// Plain field record with no constructor, so every numeric field starts at 0 and every string
    /// field starts at null until it is assigned or one of the static methods writes it.
    /// </summary>
    public class FoodKbnReportData
    {
        /// <summary>
        /// The menu IDs and menu dates come in one group per menu level (day, meal, item). Sum adds
        /// only the day-level ID into the running total; the meal and item IDs and all dates are
        /// left as they are.
        /// </summary>
        public int OneDayMenuData_OneDayMenuID;
        public int OneMealMenuData_OneMealMenuID;
        public int OneItemMenuData_OneItemMenuID;
        public DateTime OneDayMenuData_MenuDate;
        public DateTime OneMealMenuData_MenuDate;
        public DateTime OneItemMenuData_MenuDate;
        /// <summary>
        /// Sum adds this integer code from the second record just as it does the day-level menu ID.
        /// </summary>
        public int OneDayMenuData_FoodKindCode;
        public string FoodKindMaster_FoodKindName;
        public string OneDayMenuData_MenuName;
        public int MenuID;
        public string MenuName;
        /// <summary>
        /// Integer flags that the three methods here never read or change.
        /// </summary>
        public int ScrappageFlag;
        public int WeightchangeFlag;
        /// <summary>
        /// Sum adds this without the rate multiplier the nutrients get, and Average rounds it to a
        /// fixed two digits rather than to a fintIngredientTomato setting.
        /// </summary>
        public double QuantityConsumed;
        public int FoodGroupID;
        public string FoodGroupName;
        public int FoodKbnID;
        public string FoodKbnName;
        public int FoodID;
        public string FoodName;
        /// <summary>
        /// Per-record rates that Sum does not read; it scales by its own ScrappageRate argument
        /// instead.
        /// </summary>
        public double ScrappageRate;
        public double WeightChangeRate;
        /// <summary>
        /// From here to Toualc each field is a nutrient amount. Sum accumulates these scaled by its
        /// rate, Average turns them into means, and Calc reads several of them to build the W_
        /// ratio texts.
        /// </summary>
        public double Calorie;
        public double CalorieKJ;
        public double Moisture;
        public double Protein;
        public double Fat;
        public double CarboHydrate;
        public double Ash;
        public double Sodium;
        public double Potassium;
        public double Calcium;
        public double Magnesium;
        public double Phosphorus;
        public double Iron;
        public double Zinc;
        public double Copper;
        public double Retinol;
        public double Carotin;
        public double RetinolEquivalance;
        public double VitaminD;
        public double VitaminE;
        public double VitaminK;
        public double VitaminB1;
        public double VitaminB2;
        public double Niacin;
        public double NiacinEquivalent;
        public double VitaminB6;
        public double VitaminB12;
        public double FolicAcid;
        public double PantothenicAcid;
        public double VitaminC;
        public double FattyAcidSaturation;
        public double FattyAcidMonobalency;
        public double FattyAcidPolyvalence;
        public double Cholestrol;
        public double DietaryFiberGross;
        public double HighDietaryFiberWaterSolubility;
        public double LowDietaryFiberWaterSolubility;
        public double DietaryFiberInsolubility;
        public double SaltSuitableQuantity;
        public double Manganese;
        /// <summary>
        /// Although it is named as a flag, it is a double that Sum adds scaled by the rate like a
        /// nutrient, and Average does not divide it, so after Average it still holds the summed
        /// value.
        /// </summary>
        public double GreenAndYellowVegetableFlag;
        public double CarotinAlpha;
        public double CarotinBeta;
        public double Criptokisantin;
        public double BetaCarotinEquivalence;
        public double TocopherolAlpha;
        public double TocopherolBeta;
        public double TocopherolGamma;
        public double TocopherolDelta;
        public double CerealsCalorie;
        public double AnimalProtein;
        /// <summary>
        /// These are the inputs of W_N6N3 in Calc. Average does not divide them, but their ratio is
        /// the same whether or not both were divided by a common count.
        /// </summary>
        public double FoodIngredientChartFatty_N6;
        public double FoodIngredientChartFatty_N3;
        public double AminoAcidProtein;
        public double Triacylglycerol;
        public double Iodine;
        public double Selenium;
        public double Chromium;
        public double Moriputen;
        public double Piochin;
        public double Sugariness;
        public double Choavlm;
        public double Alc;
        public double Nitra;
        public double Thebrn;
        public double Caffn;
        public double Tan;
        public double Polyphent;
        public double Aceac;
        public double CookingOil;
        public double Oa;
        public double Suiyousei;
        public double Nansyoukasei;
        public double Situryoutansui;
        public double Sasihikitansui;
        public double Toualc;

        /// <summary>
        /// Text results written by Calc, each already rounded and formatted. W_CerealsCalorie and
        /// W_AnimalProtein are set on both of their branches, and the other eight are first reset
        /// to "0" so any branch that skips them still leaves "0".
        /// </summary>
        public string W_CerealsCalorie;
        public string W_AnimalProtein;
        public string W_SMP_S;
        public string W_SMP_M;
        public string W_SMP_P;
        public string W_PFC_P;
        public string W_PFC_F;
        public string W_PFC_C;
        public string W_PS;
        public string W_N6N3;

        /// <summary>
        /// Turns accumulated totals into means by dividing by wDataCnt and then rounding to the
        /// digits that fintIngredientTomato gives for each nutrient. For example, Calorie 1800 over
        /// wDataCnt 3 becomes 600 before rounding. Dividing a double by an int is floating
        /// division, so a count of 0 does not throw; it gives infinity, or NaN when the total is
        /// also 0, and that value is what reaches MathService.Round. Identifier, date, name and W_
        /// fields are not touched.
        /// </summary>
        public static void Average(ref NutritionService.BObject.FoodKbnReportData FoodKbnReportData_1, Int32 wDataCnt)
        {
            // Source of the per-nutrient rounding digits used by every Round call below except the
            // one for QuantityConsumed.
            NutritionService.Classes.fintIngredientTomato fintIngredientTomatoC = new NutritionService.Classes.fintIngredientTomato();

            //-- 使用量
            FoodKbnReportData_1.QuantityConsumed = MathService.Round(FoodKbnReportData_1.QuantityConsumed / wDataCnt, 2);

            //-- 1.基礎食品
            FoodKbnReportData_1.Calorie = MathService.Round(FoodKbnReportData_1.Calorie / wDataCnt, fintIngredientTomatoC.Calorie);
            // Each of these lines follows the same pattern, dividing by the count and then
            // rounding with the matching setting. Adding a nutrient field means adding a line
            // here, in Sum, and in any setting it needs.
            FoodKbnReportData_1.CalorieKJ = MathService.Round(FoodKbnReportData_1.CalorieKJ / wDataCnt, fintIngredientTomatoC.CaloriekJ);
            FoodKbnReportData_1.Moisture = MathService.Round(FoodKbnReportData_1.Moisture / wDataCnt, fintIngredientTomatoC.Moisture);
            FoodKbnReportData_1.Protein = MathService.Round(FoodKbnReportData_1.Protein / wDataCnt, fintIngredientTomatoC.Protein);
            FoodKbnReportData_1.Fat = MathService.Round(FoodKbnReportData_1.Fat / wDataCnt, fintIngredientTomatoC.Fat);
            FoodKbnReportData_1.CarboHydrate = MathService.Round(FoodKbnReportData_1.CarboHydrate / wDataCnt, fintIngredientTomatoC.Carbohydrate);
            FoodKbnReportData_1.Ash = MathService.Round(FoodKbnReportData_1.Ash / wDataCnt, fintIngredientTomatoC.Ash);
            FoodKbnReportData_1.Sodium = MathService.Round(FoodKbnReportData_1.Sodium / wDataCnt, fintIngredientTomatoC.Sodium);
            FoodKbnReportData_1.Potassium = MathService.Round(FoodKbnReportData_1.Potassium / wDataCnt, fintIngredientTomatoC.Potassium);
            FoodKbnReportData_1.Calcium = MathService.Round(FoodKbnReportData_1.Calcium / wDataCnt, fintIngredientTomatoC.Calcium);
            FoodKbnReportData_1.Magnesium = MathService.Round(FoodKbnReportData_1.Magnesium / wDataCnt, fintIngredientTomatoC.Magnesium);
            FoodKbnReportData_1.Phosphorus = MathService.Round(FoodKbnReportData_1.Phosphorus / wDataCnt, fintIngredientTomatoC.Phosphorus);
            FoodKbnReportData_1.Iron = MathService.Round(FoodKbnReportData_1.Iron / wDataCnt, fintIngredientTomatoC.Iron);
            FoodKbnReportData_1.Zinc = MathService.Round(FoodKbnReportData_1.Zinc / wDataCnt, fintIngredientTomatoC.Zinc);
            FoodKbnReportData_1.Copper = MathService.Round(FoodKbnReportData_1.Copper / wDataCnt, fintIngredientTomatoC.Copper);
            FoodKbnReportData_1.Retinol = MathService.Round(FoodKbnReportData_1.Retinol / wDataCnt, fintIngredientTomatoC.Retinol);
            FoodKbnReportData_1.Carotin = MathService.Round(FoodKbnReportData_1.Carotin / wDataCnt, fintIngredientTomatoC.Carotin);
            FoodKbnReportData_1.RetinolEquivalance = MathService.Round(FoodKbnReportData_1.RetinolEquivalance / wDataCnt, fintIngredientTomatoC.RetinolEquivalance);
            FoodKbnReportData_1.VitaminD = MathService.Round(FoodKbnReportData_1.VitaminD / wDataCnt, fintIngredientTomatoC.VitaminD);
            FoodKbnReportData_1.VitaminE = MathService.Round(FoodKbnReportData_1.VitaminE / wDataCnt, fintIngredientTomatoC.VitaminE);
            FoodKbnReportData_1.VitaminK = MathService.Round(FoodKbnReportData_1.VitaminK / wDataCnt, fintIngredientTomatoC.VitaminK);
            FoodKbnReportData_1.VitaminB1 = MathService.Round(FoodKbnReportData_1.VitaminB1 / wDataCnt, fintIngredientTomatoC.VitaminB1);
            FoodKbnReportData_1.VitaminB2 = MathService.Round(FoodKbnReportData_1.VitaminB2 / wDataCnt, fintIngredientTomatoC.VitaminB2);
            FoodKbnReportData_1.Niacin = MathService.Round(FoodKbnReportData_1.Niacin / wDataCnt, fintIngredientTomatoC.Niacin);
            FoodKbnReportData_1.NiacinEquivalent = MathService.Round(FoodKbnReportData_1.NiacinEquivalent / wDataCnt, fintIngredientTomatoC.NiacinEquivalent);
            FoodKbnReportData_1.VitaminB6 = MathService.Round(FoodKbnReportData_1.VitaminB6 / wDataCnt, fintIngredientTomatoC.VitaminB6);
            FoodKbnReportData_1.VitaminB12 = MathService.Round(FoodKbnReportData_1.VitaminB12 / wDataCnt, fintIngredientTomatoC.VitaminB12);
            FoodKbnReportData_1.FolicAcid = MathService.Round(FoodKbnReportData_1.FolicAcid / wDataCnt, fintIngredientTomatoC.FolicAcid);
            FoodKbnReportData_1.PantothenicAcid = MathService.Round(FoodKbnReportData_1.PantothenicAcid / wDataCnt, fintIngredientTomatoC.PantothenicAcid);
            FoodKbnReportData_1.VitaminC = MathService.Round(FoodKbnReportData_1.VitaminC / wDataCnt, fintIngredientTomatoC.VitaminC);
            FoodKbnReportData_1.FattyAcidSaturation = MathService.Round(FoodKbnReportData_1.FattyAcidSaturation / wDataCnt, fintIngredientTomatoC.FattyAcidSaturation);
            FoodKbnReportData_1.FattyAcidMonobalency = MathService.Round(FoodKbnReportData_1.FattyAcidMonobalency / wDataCnt, fintIngredientTomatoC.FattyAcidMonobalency);
            FoodKbnReportData_1.FattyAcidPolyvalence = MathService.Round(FoodKbnReportData_1.FattyAcidPolyvalence / wDataCnt, fintIngredientTomatoC.FattyAcidPolyvalence);
            FoodKbnReportData_1.Cholestrol = MathService.Round(FoodKbnReportData_1.Cholestrol / wDataCnt, fintIngredientTomatoC.Cholestrol);
            FoodKbnReportData_1.DietaryFiberGross = MathService.Round(FoodKbnReportData_1.DietaryFiberGross / wDataCnt, fintIngredientTomatoC.DietaryFiberGross);
            FoodKbnReportData_1.HighDietaryFiberWaterSolubility = MathService.Round(FoodKbnReportData_1.HighDietaryFiberWaterSolubility / wDataCnt, fintIngredientTomatoC.HighDietaryFiberWaterSolubility);
            FoodKbnReportData_1.LowDietaryFiberWaterSolubility = MathService.Round(FoodKbnReportData_1.LowDietaryFiberWaterSolubility / wDataCnt, fintIngredientTomatoC.LowDietaryFiberWaterSolubility);
            FoodKbnReportData_1.DietaryFiberInsolubility = MathService.Round(FoodKbnReportData_1.DietaryFiberInsolubility / wDataCnt, fintIngredientTomatoC.DietaryFiberInsolubility);
            FoodKbnReportData_1.SaltSuitableQuantity = MathService.Round(FoodKbnReportData_1.SaltSuitableQuantity / wDataCnt, fintIngredientTomatoC.SaltSuitableQuantity);
            FoodKbnReportData_1.Manganese = MathService.Round(FoodKbnReportData_1.Manganese / wDataCnt, fintIngredientTomatoC.Manganese);

            // The carotene and tocopherol groups are averaged in the same way, each with its own
            // digit setting.
            FoodKbnReportData_1.CarotinAlpha = MathService.Round(FoodKbnReportData_1.CarotinAlpha / wDataCnt, fintIngredientTomatoC.CarotinAlpha);
            FoodKbnReportData_1.CarotinBeta = MathService.Round(FoodKbnReportData_1.CarotinBeta / wDataCnt, fintIngredientTomatoC.CarotinBeta);
            FoodKbnReportData_1.Criptokisantin = MathService.Round(FoodKbnReportData_1.Criptokisantin / wDataCnt, fintIngredientTomatoC.Criptokisantin);
            FoodKbnReportData_1.BetaCarotinEquivalence = MathService.Round(FoodKbnReportData_1.BetaCarotinEquivalence / wDataCnt, fintIngredientTomatoC.BetaCarotinEquivalence);
            FoodKbnReportData_1.TocopherolAlpha = MathService.Round(FoodKbnReportData_1.TocopherolAlpha / wDataCnt, fintIngredientTomatoC.TocopherolAlpha);
            FoodKbnReportData_1.TocopherolBeta = MathService.Round(FoodKbnReportData_1.TocopherolBeta / wDataCnt, fintIngredientTomatoC.TocopherolBeta);
            FoodKbnReportData_1.TocopherolGamma = MathService.Round(FoodKbnReportData_1.TocopherolGamma / wDataCnt, fintIngredientTomatoC.TocopherolGamma);
            FoodKbnReportData_1.TocopherolDelta = MathService.Round(FoodKbnReportData_1.TocopherolDelta / wDataCnt, fintIngredientTomatoC.TocopherolDelta);

            // These three also feed Calc's ratios, where CerealsCalorie is divided by Calorie and
            // AnimalProtein by Protein, so averaging both sides by the same count changes the
            // ratio only through rounding.
            FoodKbnReportData_1.CerealsCalorie = MathService.Round(FoodKbnReportData_1.CerealsCalorie / wDataCnt, fintIngredientTomatoC.CerealsCalorie);
            FoodKbnReportData_1.AnimalProtein = MathService.Round(FoodKbnReportData_1.AnimalProtein / wDataCnt, fintIngredientTomatoC.AnimalProtein);
            FoodKbnReportData_1.AminoAcidProtein = MathService.Round(FoodKbnReportData_1.AminoAcidProtein / wDataCnt, fintIngredientTomatoC.AminoAcidProtein);

            // The trace elements from here on follow the same divide-then-round pattern, each with
            // its own digit setting.
            FoodKbnReportData_1.Triacylglycerol = MathService.Round(FoodKbnReportData_1.Triacylglycerol / wDataCnt, fintIngredientTomatoC.Triacylglycerol);//中性脂肪
            FoodKbnReportData_1.Iodine = MathService.Round(FoodKbnReportData_1.Iodine / wDataCnt, fintIngredientTomatoC.Iodine);//ヨウ素
            FoodKbnReportData_1.Selenium = MathService.Round(FoodKbnReportData_1.Selenium / wDataCnt, fintIngredientTomatoC.Selenium);//セレン
            FoodKbnReportData_1.Chromium = MathService.Round(FoodKbnReportData_1.Chromium / wDataCnt, fintIngredientTomatoC.Chromium);//クロム

            FoodKbnReportData_1.Moriputen = MathService.Round(FoodKbnReportData_1.Moriputen / wDataCnt, fintIngredientTomatoC.Moriputen);//モリブデン
            FoodKbnReportData_1.Piochin = MathService.Round(FoodKbnReportData_1.Piochin / wDataCnt, fintIngredientTomatoC.Piochin);//ピオチン

            // Averaged with its own setting, the same way as the lines above.
            FoodKbnReportData_1.Sugariness = MathService.Round(FoodKbnReportData_1.Sugariness / wDataCnt, fintIngredientTomatoC.Sugariness);

            // From here to Toualc each line divides by the count and rounds using the Piochin
            // digit setting.
            FoodKbnReportData_1.Choavlm = MathService.Round(FoodKbnReportData_1.Choavlm / wDataCnt, fintIngredientTomatoC.Piochin);//利用可能糖質
            FoodKbnReportData_1.Alc = MathService.Round(FoodKbnReportData_1.Alc / wDataCnt, fintIngredientTomatoC.Piochin);//アルコール
            FoodKbnReportData_1.Nitra = MathService.Round(FoodKbnReportData_1.Nitra / wDataCnt, fintIngredientTomatoC.Piochin);
            FoodKbnReportData_1.Thebrn = MathService.Round(FoodKbnReportData_1.Thebrn / wDataCnt, fintIngredientTomatoC.Piochin);//テオブロミン
            FoodKbnReportData_1.Caffn = MathService.Round(FoodKbnReportData_1.Caffn / wDataCnt, fintIngredientTomatoC.Piochin);//カフェイン
            FoodKbnReportData_1.Tan = MathService.Round(FoodKbnReportData_1.Tan / wDataCnt, fintIngredientTomatoC.Piochin);//タンニン
            FoodKbnReportData_1.Polyphent = MathService.Round(FoodKbnReportData_1.Polyphent / wDataCnt, fintIngredientTomatoC.Piochin);//ポリフェノール
            FoodKbnReportData_1.Aceac = MathService.Round(FoodKbnReportData_1.Aceac / wDataCnt, fintIngredientTomatoC.Piochin);//酢酸
            FoodKbnReportData_1.CookingOil = MathService.Round(FoodKbnReportData_1.CookingOil / wDataCnt, fintIngredientTomatoC.Piochin);//調理用油
            FoodKbnReportData_1.Oa = MathService.Round(FoodKbnReportData_1.Oa / wDataCnt, fintIngredientTomatoC.Piochin);//有機酸
            FoodKbnReportData_1.Suiyousei = MathService.Round(FoodKbnReportData_1.Suiyousei / wDataCnt, fintIngredientTomatoC.Piochin);//水溶性
            FoodKbnReportData_1.Nansyoukasei = MathService.Round(FoodKbnReportData_1.Nansyoukasei / wDataCnt, fintIngredientTomatoC.Piochin);//難消化性
            FoodKbnReportData_1.Situryoutansui = MathService.Round(FoodKbnReportData_1.Situryoutansui / wDataCnt, fintIngredientTomatoC.Piochin);
            FoodKbnReportData_1.Sasihikitansui = MathService.Round(FoodKbnReportData_1.Sasihikitansui / wDataCnt, fintIngredientTomatoC.Piochin);//差引きの炭水
            FoodKbnReportData_1.Toualc = MathService.Round(FoodKbnReportData_1.Toualc / wDataCnt, fintIngredientTomatoC.Piochin);
        }

        /// <summary>
        /// Derives the report's ratio texts from the current nutrient values. The two percentages
        /// are CerealsCalorie over Calorie and AnimalProtein over Protein. The S:M:P split scales
        /// the three fatty acids to a total of 10. The P:F:C split converts protein at 4 and fat at
        /// 9 per unit into percentages of Calorie. The last two are the
        /// polyunsaturated-to-saturated ratio and the N6-to-N3 ratio. Each value is rounded with a
        /// fintIngredientTomato setting and, except for W_PS, formatted with the matching
        /// fstrIngredientTomato pattern. The method can run on either summed or averaged values.
        /// </summary>
        public static void Calc(ref NutritionService.BObject.FoodKbnReportData FoodKbnReportData_1)
        {
            // These defaults matter because the later PFC_P and PFC_F branches assign only when
            // Calorie is non-zero, and any unassigned text must read "0".
            FoodKbnReportData_1.W_SMP_S = "0";
            FoodKbnReportData_1.W_SMP_M = "0";
            FoodKbnReportData_1.W_SMP_P = "0";

            FoodKbnReportData_1.W_PFC_P = "0";
            FoodKbnReportData_1.W_PFC_F = "0";
            FoodKbnReportData_1.W_PFC_C = "0";
            FoodKbnReportData_1.W_PS = "0";
            FoodKbnReportData_1.W_N6N3 = "0";

            // The two holders are paired by member name: the fint member gives the rounding digits
            // and the fstr member gives the display pattern for the same figure.
            NutritionService.Classes.fstrIngredientTomato fstrIngredientTomatoC = new NutritionService.Classes.fstrIngredientTomato();
            NutritionService.Classes.fintIngredientTomato fintIngredientTomatoC = new NutritionService.Classes.fintIngredientTomato();

            // Percentage of calories coming from cereals. For example, CerealsCalorie 300 and
            // Calorie 600 give 300 / 600 × 100 = 50. With zero Calorie the text is "0" instead of
            // a division by zero.
            if (FoodKbnReportData_1.Calorie != 0)
            {
                FoodKbnReportData_1.W_CerealsCalorie = MathService.Round(FoodKbnReportData_1.CerealsCalorie / FoodKbnReportData_1.Calorie * 100, fintIngredientTomatoC.CerealsCalorie).ToString(fstrIngredientTomatoC.CerealsCalorie);
            }
            else
            {
                FoodKbnReportData_1.W_CerealsCalorie = "0";
            }

            // Animal protein as a percentage of total protein. For example, 12 of 30 gives 40. A
            // Protein value of 0 produces "0".
            if (FoodKbnReportData_1.Protein != 0)
            {
                FoodKbnReportData_1.W_AnimalProtein = MathService.Round(FoodKbnReportData_1.AnimalProtein / FoodKbnReportData_1.Protein * 100, fintIngredientTomatoC.AnimalProtein).ToString(fstrIngredientTomatoC.AnimalProtein);
            }
            else
            {
                FoodKbnReportData_1.W_AnimalProtein = "0";
            }

            // The sum of saturated, monounsaturated and polyunsaturated fatty acids, used as the
            // denominator for the S:M:P split that follows.
            double wSFA100gタンパク = FoodKbnReportData_1.FattyAcidSaturation + FoodKbnReportData_1.FattyAcidMonobalency + FoodKbnReportData_1.FattyAcidPolyvalence;
            double wS_All = 0;
            if (wSFA100gタンパク != 0)
            {
                // S and M are each scaled to a total of 10. For example, 2, 3 and 1 give a total
                // of 6, so S = 2 / 6 × 10 ≈ 3.33 and M = 5 before rounding.
                wS_All = MathService.Round(FoodKbnReportData_1.FattyAcidSaturation / wSFA100gタンパク * 10, fintIngredientTomatoC.S);
            }
            double wM_All = 0;
            if (wSFA100gタンパク != 0)
            {
                wM_All = MathService.Round(FoodKbnReportData_1.FattyAcidMonobalency / wSFA100gタンパク * 10, fintIngredientTomatoC.M);
            }
            double wP_All = 0;
            if (wSFA100gタンパク != 0)
            {
                // P is taken as the remainder after rounding S and M, not computed from the
                // polyunsaturated amount, so the three shown parts add up to 10. With one-digit
                // rounding the example gives S 3.3, M 5.0 and P 1.7.
                wP_All = MathService.Round(10 - wS_All - wM_All, fintIngredientTomatoC.P);
            }

            // The zero branch repeats the defaults set at the top. The else branch formats all
            // three parts only when a total exists.
            if (wSFA100gタンパク == 0)
            {
                FoodKbnReportData_1.W_SMP_S = "0";
                FoodKbnReportData_1.W_SMP_M = "0";
                FoodKbnReportData_1.W_SMP_P = "0";
            }
            else
            {
                FoodKbnReportData_1.W_SMP_S = wS_All.ToString(fstrIngredientTomatoC.S);
                FoodKbnReportData_1.W_SMP_M = wM_All.ToString(fstrIngredientTomatoC.M);
                FoodKbnReportData_1.W_SMP_P = wP_All.ToString(fstrIngredientTomatoC.P);
            }

            //PFC（PFC比）
            double wPFC_P = MathService.Round(FoodKbnReportData_1.Protein * 4 / FoodKbnReportData_1.Calorie * 100, fintIngredientTomatoC.PFC_P);
            // The percentage was already computed before this check, dividing by Calorie even when
            // it is 0. Only the stored text is guarded. For example, Protein 25 and Calorie 500
            // give 25 × 4 / 500 × 100 = 20.
            if (FoodKbnReportData_1.Calorie != 0)
            {
                FoodKbnReportData_1.W_PFC_P = wPFC_P.ToString(fstrIngredientTomatoC.PFC_P);
            }

            // Fat calories use a factor of 9. For example, Fat 20 and Calorie 500 give 180 / 500 ×
            // 100 = 36.
            double wPFC_F = MathService.Round(FoodKbnReportData_1.Fat * 9 / FoodKbnReportData_1.Calorie * 100, fintIngredientTomatoC.PFC_F);
            if (FoodKbnReportData_1.Calorie != 0)
            {
                FoodKbnReportData_1.W_PFC_F = wPFC_F.ToString(fstrIngredientTomatoC.PFC_F);
            }
            // Carbohydrate is the remainder, so P, F and C add up to 100. In the example, 100 − 20
            // − 36 = 44. This line runs even when Calorie is 0 and uses whatever the two unguarded
            // values hold.
            FoodKbnReportData_1.W_PFC_C = MathService.Round(100 - wPFC_P - wPFC_F, fintIngredientTomatoC.PFC_C).ToString(fstrIngredientTomatoC.PFC_C);
            //0割りが発生すると計算結果がNaNになるので
            if (FoodKbnReportData_1.W_PFC_C.ToString() == "NaN (非数値)")
            {
                // The string comparison matches only when the formatted text is exactly that
                // literal. Number formatting writes NaN as the current culture's NaN symbol, so
                // the reset depends on the culture in effect.
                FoodKbnReportData_1.W_PFC_C = "0";
            }
            //PS比
            if (FoodKbnReportData_1.FattyAcidSaturation > 0) 
            {        
                // The polyunsaturated-to-saturated ratio is computed only for a positive saturated
                // value. Zero or negative values fall to the else branch and give "0". For
                // example, 6 over 4 gives 1.5.
                double wcalc = 0;

                if (FoodKbnReportData_1.FattyAcidSaturation != 0)
                {
                    wcalc = FoodKbnReportData_1.FattyAcidPolyvalence / FoodKbnReportData_1.FattyAcidSaturation;          
                }

                // Unlike the other W_ texts, this one is formatted with the default ToString for
                // the current culture, not with an fstrIngredientTomato pattern.
                FoodKbnReportData_1.W_PS = MathService.Round(wcalc, fintIngredientTomatoC.ps).ToString();
            }
            else
            {
                // Saturated fatty acids of zero or less produce "0".
                FoodKbnReportData_1.W_PS = "0";
            }
            //N3 N6比
            double wN6 = 0;
            // Despite the variable name wN3N6, it holds N6 divided by N3. For example, N6 10 and
            // N3 2 give 5.
            double wN3 = 0;
            double wN3N6 = 0;

            wN6 = FoodKbnReportData_1.FoodIngredientChartFatty_N6;
            wN3 = FoodKbnReportData_1.FoodIngredientChartFatty_N3;
            // A zero N3 gives a ratio of 0 instead of dividing by zero, so the text becomes the
            // formatted form of 0 rather than a literal "0".
            if (wN3 != 0)
            {
                wN3N6 = wN6 / wN3;
            }
            else
            {
                wN3N6 = 0;
            }
            // Rounded and formatted with the n6n3 settings from the two holders.
            FoodKbnReportData_1.W_N6N3 = MathService.Round(wN3N6, fintIngredientTomatoC.n6n3).ToString(fstrIngredientTomatoC.n6n3);
        }

        /// <summary>
        /// Adds the second record into the first, which acts as the running total. Only the first
        /// record's fields change. The second record is only read, but both must be non-null.
        /// QuantityConsumed is added as is, while each nutrient is multiplied by the ScrappageRate
        /// argument before it is added. For example, Calorie 200 with a rate of 0.9 adds 180.
        /// Names, dates, W_ texts and the meal and item IDs stay as they are in the first record.
        /// </summary>
        public static void Sum(ref NutritionService.BObject.FoodKbnReportData FoodKbnReportData_1
                          , NutritionService.BObject.FoodKbnReportData FoodKbnReportData_2
                          , double ScrappageRate
                          , double WeightChangeRate)
        {
            // These two integer fields are added rather than copied, so after several calls they
            // hold the total of every record folded in.
            FoodKbnReportData_1.OneDayMenuData_OneDayMenuID += FoodKbnReportData_2.OneDayMenuData_OneDayMenuID;
            FoodKbnReportData_1.OneDayMenuData_FoodKindCode += FoodKbnReportData_2.OneDayMenuData_FoodKindCode;
            // Added with no rate, so this quantity and the nutrients are accumulated on different
            // bases.
            FoodKbnReportData_1.QuantityConsumed += FoodKbnReportData_2.QuantityConsumed;
            // Each line from here to Toualc adds the second record's value times ScrappageRate. A
            // new nutrient field must be added here and also in Average if it should be averaged.
            FoodKbnReportData_1.Calorie += FoodKbnReportData_2.Calorie * ScrappageRate;
            FoodKbnReportData_1.CalorieKJ += FoodKbnReportData_2.CalorieKJ * ScrappageRate;
            FoodKbnReportData_1.Moisture += FoodKbnReportData_2.Moisture * ScrappageRate;
            FoodKbnReportData_1.Protein += FoodKbnReportData_2.Protein * ScrappageRate;
            FoodKbnReportData_1.Fat += FoodKbnReportData_2.Fat * ScrappageRate;
            FoodKbnReportData_1.CarboHydrate += FoodKbnReportData_2.CarboHydrate * ScrappageRate;
            FoodKbnReportData_1.Ash += FoodKbnReportData_2.Ash * ScrappageRate;
            FoodKbnReportData_1.Sodium += FoodKbnReportData_2.Sodium * ScrappageRate;
            FoodKbnReportData_1.Potassium += FoodKbnReportData_2.Potassium * ScrappageRate;
            FoodKbnReportData_1.Calcium += FoodKbnReportData_2.Calcium * ScrappageRate;
            FoodKbnReportData_1.Magnesium += FoodKbnReportData_2.Magnesium * ScrappageRate;
            FoodKbnReportData_1.Phosphorus += FoodKbnReportData_2.Phosphorus * ScrappageRate;
            FoodKbnReportData_1.Iron += FoodKbnReportData_2.Iron * ScrappageRate;
            FoodKbnReportData_1.Zinc += FoodKbnReportData_2.Zinc * ScrappageRate;
            FoodKbnReportData_1.Copper += FoodKbnReportData_2.Copper * ScrappageRate;
            FoodKbnReportData_1.Retinol += FoodKbnReportData_2.Retinol * ScrappageRate;
            FoodKbnReportData_1.Carotin += FoodKbnReportData_2.Carotin * ScrappageRate;
            FoodKbnReportData_1.RetinolEquivalance += FoodKbnReportData_2.RetinolEquivalance * ScrappageRate;
            FoodKbnReportData_1.VitaminD += FoodKbnReportData_2.VitaminD * ScrappageRate;
            FoodKbnReportData_1.VitaminE += FoodKbnReportData_2.VitaminE * ScrappageRate;
            FoodKbnReportData_1.VitaminK += FoodKbnReportData_2.VitaminK * ScrappageRate;
            FoodKbnReportData_1.VitaminB1 += FoodKbnReportData_2.VitaminB1 * ScrappageRate;
            FoodKbnReportData_1.VitaminB2 += FoodKbnReportData_2.VitaminB2 * ScrappageRate;
            FoodKbnReportData_1.Niacin += FoodKbnReportData_2.Niacin * ScrappageRate;
            FoodKbnReportData_1.NiacinEquivalent += FoodKbnReportData_2.NiacinEquivalent * ScrappageRate;
            FoodKbnReportData_1.VitaminB6 += FoodKbnReportData_2.VitaminB6 * ScrappageRate;
            FoodKbnReportData_1.VitaminB12 += FoodKbnReportData_2.VitaminB12 * ScrappageRate;
            FoodKbnReportData_1.FolicAcid += FoodKbnReportData_2.FolicAcid * ScrappageRate;
            FoodKbnReportData_1.PantothenicAcid += FoodKbnReportData_2.PantothenicAcid * ScrappageRate;
            FoodKbnReportData_1.VitaminC += FoodKbnReportData_2.VitaminC * ScrappageRate;
            FoodKbnReportData_1.FattyAcidSaturation += FoodKbnReportData_2.FattyAcidSaturation * ScrappageRate;
            FoodKbnReportData_1.FattyAcidMonobalency += FoodKbnReportData_2.FattyAcidMonobalency * ScrappageRate;
            FoodKbnReportData_1.FattyAcidPolyvalence += FoodKbnReportData_2.FattyAcidPolyvalence * ScrappageRate;
            FoodKbnReportData_1.Cholestrol += FoodKbnReportData_2.Cholestrol * ScrappageRate;
            FoodKbnReportData_1.DietaryFiberGross += FoodKbnReportData_2.DietaryFiberGross * ScrappageRate;
            FoodKbnReportData_1.HighDietaryFiberWaterSolubility += FoodKbnReportData_2.HighDietaryFiberWaterSolubility * ScrappageRate;
            FoodKbnReportData_1.LowDietaryFiberWaterSolubility += FoodKbnReportData_2.LowDietaryFiberWaterSolubility * ScrappageRate;
            FoodKbnReportData_1.DietaryFiberInsolubility += FoodKbnReportData_2.DietaryFiberInsolubility * ScrappageRate;
            FoodKbnReportData_1.SaltSuitableQuantity += FoodKbnReportData_2.SaltSuitableQuantity * ScrappageRate;
            FoodKbnReportData_1.Manganese += FoodKbnReportData_2.Manganese * ScrappageRate;
            // This double is scaled and summed here like the nutrient fields.
            FoodKbnReportData_1.GreenAndYellowVegetableFlag += FoodKbnReportData_2.GreenAndYellowVegetableFlag * ScrappageRate;
            FoodKbnReportData_1.CarotinAlpha += FoodKbnReportData_2.CarotinAlpha * ScrappageRate;
            FoodKbnReportData_1.CarotinBeta += FoodKbnReportData_2.CarotinBeta * ScrappageRate;
            FoodKbnReportData_1.Criptokisantin += FoodKbnReportData_2.Criptokisantin * ScrappageRate;
            FoodKbnReportData_1.BetaCarotinEquivalence += FoodKbnReportData_2.BetaCarotinEquivalence * ScrappageRate;
            FoodKbnReportData_1.TocopherolAlpha += FoodKbnReportData_2.TocopherolAlpha * ScrappageRate;
            FoodKbnReportData_1.TocopherolBeta += FoodKbnReportData_2.TocopherolBeta * ScrappageRate;
            FoodKbnReportData_1.TocopherolGamma += FoodKbnReportData_2.TocopherolGamma * ScrappageRate;
            FoodKbnReportData_1.TocopherolDelta += FoodKbnReportData_2.TocopherolDelta * ScrappageRate;
            FoodKbnReportData_1.CerealsCalorie += FoodKbnReportData_2.CerealsCalorie * ScrappageRate;
            FoodKbnReportData_1.AnimalProtein += FoodKbnReportData_2.AnimalProtein * ScrappageRate;
            // The N6 and N3 totals later feed W_N6N3 in Calc.
            FoodKbnReportData_1.FoodIngredientChartFatty_N6 += FoodKbnReportData_2.FoodIngredientChartFatty_N6 * ScrappageRate; ;
            FoodKbnReportData_1.FoodIngredientChartFatty_N3 += FoodKbnReportData_2.FoodIngredientChartFatty_N3 * ScrappageRate; ;
            FoodKbnReportData_1.AminoAcidProtein += FoodKbnReportData_2.AminoAcidProtein * ScrappageRate;
            FoodKbnReportData_1.Triacylglycerol += FoodKbnReportData_2.Triacylglycerol * ScrappageRate;
            FoodKbnReportData_1.Iodine += FoodKbnReportData_2.Iodine * ScrappageRate;
            FoodKbnReportData_1.Selenium += FoodKbnReportData_2.Selenium * ScrappageRate;
            FoodKbnReportData_1.Chromium += FoodKbnReportData_2.Chromium * ScrappageRate;
            FoodKbnReportData_1.Moriputen += FoodKbnReportData_2.Moriputen * ScrappageRate;
            FoodKbnReportData_1.Piochin += FoodKbnReportData_2.Piochin * ScrappageRate;
            FoodKbnReportData_1.Sugariness += FoodKbnReportData_2.Sugariness * ScrappageRate;
            FoodKbnReportData_1.Choavlm += FoodKbnReportData_2.Choavlm * ScrappageRate; ;
            FoodKbnReportData_1.Alc += FoodKbnReportData_2.Alc * ScrappageRate;
            FoodKbnReportData_1.Nitra += FoodKbnReportData_2.Nitra * ScrappageRate;
            FoodKbnReportData_1.Thebrn += FoodKbnReportData_2.Thebrn * ScrappageRate;
            FoodKbnReportData_1.Caffn += FoodKbnReportData_2.Caffn * ScrappageRate;
            FoodKbnReportData_1.Tan += FoodKbnReportData_2.Tan * ScrappageRate;
            FoodKbnReportData_1.Polyphent += FoodKbnReportData_2.Polyphent * ScrappageRate;
            FoodKbnReportData_1.Aceac += FoodKbnReportData_2.Aceac * ScrappageRate;
            FoodKbnReportData_1.CookingOil += FoodKbnReportData_2.CookingOil * ScrappageRate;
            FoodKbnReportData_1.Oa += FoodKbnReportData_2.Oa * ScrappageRate;
            FoodKbnReportData_1.Suiyousei += FoodKbnReportData_2.Suiyousei * ScrappageRate;
            FoodKbnReportData_1.Nansyoukasei += FoodKbnReportData_2.Nansyoukasei * ScrappageRate;
            FoodKbnReportData_1.Situryoutansui += FoodKbnReportData_2.Situryoutansui * ScrappageRate;
            FoodKbnReportData_1.Sasihikitansui += FoodKbnReportData_2.Sasihikitansui * ScrappageRate;
            // Toualc is the last field accumulated.
            FoodKbnReportData_1.Toualc += FoodKbnReportData_2.Toualc * ScrappageRate;
        }
    }

    /// <summary>
    /// A small category record holding an integer key and a display name. The name goes through a
    /// conversion on assignment.
    /// </summary>
    public class FoodKindKbnMaster
    {
        /// <summary>
        /// Backing fields for the two properties. They default to 0 and null until set.
        /// </summary>
        private Int32 foodKindKbnMasterID;
        private String foodKindKbnName;

        /// <summary>
        /// Plain pass-through property with no check on the value.
        /// </summary>
        public Int32 FoodKindKbnMasterID
        {
            get { return this.foodKindKbnMasterID; }
            set { this.foodKindKbnMasterID = value; }
        }

        /// <summary>
        /// The getter returns the stored backing field as is.
        /// </summary>
        public String FoodKbnName
        {
            get { return this.foodKindKbnName; }
            // Stores the result of DBService.ChangeString instead of the raw value, so reading
            // FoodKbnName returns whatever that call produced from the assigned text.
            set { this.foodKindKbnName = NutritionService.Classes.DBService.ChangeString(value); }
        }
    }
}
