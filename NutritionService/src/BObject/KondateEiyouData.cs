using System;
using System.Reflection;

namespace NutritionService.BObject
{
    /// <summary>
    /// 献立栄養データ：献立表の一行（一日献立・一食・料理・食品）の栄養価。
    /// Sum で集計し、Average で平均し、Calc で比率の表示文字列を作る。
    /// </summary>
    public class KondateEiyouData
    {
        public int OneDayMenuData_OneDayMenuID { get; set; }
        public int OneDayMenuData_ScrappageFlag { get; set; }
        public int OneDayMenuData_WeightChangeFlag { get; set; }
        public int OneDayMenuData_FoodKindCode { get; set; }
        public string FoodKindMaster_FoodKindName { get; set; }
        public string OneDayMenuData_MenuName { get; set; }
        public string OneItemMenuMaster_MenuName { get; set; }
        public byte OneItemMenuData_OrderNo { get; set; }
        public int OneMealMenuData_TimeZoneID { get; set; }
        public string FoodIngredientChart_FoodName { get; set; }
        public double FoodIngredientChart_ScrappageRate { get; set; }
        public double FoodIngredientChart_WeightChangeRate { get; set; }
        public DateTime OneDayMenuData_MenuDate { get; set; }
        public double OneItemMenuMaterialMaster_QuantityConsumed { get; set; }
        public double FoodIngredientChartTomato_Calorie { get; set; }
        public double FoodIngredientChartTomato_CalorieKJ { get; set; }
        public double FoodIngredientChartTomato_Protein { get; set; }
        public double FoodIngredientChartTomato_Moisture { get; set; }
        public double FoodIngredientChartTomato_Fat { get; set; }
        public double FoodIngredientChartTomato_CarboHydrate { get; set; }
        public double FoodIngredientChartTomato_Ash { get; set; }
        public double FoodIngredientChartTomato_Sodium { get; set; }
        public double FoodIngredientChartTomato_Potassium { get; set; }
        public double FoodIngredientChartTomato_Calcium { get; set; }
        public double FoodIngredientChartTomato_Magnesium { get; set; }
        public double FoodIngredientChartTomato_Phosphorus { get; set; }
        public double FoodIngredientChartTomato_Iron { get; set; }
        public double FoodIngredientChartTomato_Zinc { get; set; }
        public double FoodIngredientChartTomato_Copper { get; set; }
        public double FoodIngredientChartTomato_Retinol { get; set; }
        public double FoodIngredientChartTomato_Carotin { get; set; }
        public double FoodIngredientChartTomato_RetinolEquivalance { get; set; }
        public double FoodIngredientChartTomato_VitaminD { get; set; }
        public double FoodIngredientChartTomato_VitaminE { get; set; }
        public double FoodIngredientChartTomato_VitaminK { get; set; }
        public double FoodIngredientChartTomato_VitaminB1 { get; set; }
        public double FoodIngredientChartTomato_VitaminB2 { get; set; }
        public double FoodIngredientChartTomato_Niacin { get; set; }
        public double FoodIngredientChartTomato_NiacinEquivalent { get; set; }
        public double FoodIngredientChartTomato_VitaminB6 { get; set; }
        public double FoodIngredientChartTomato_VitaminB12 { get; set; }
        public double FoodIngredientChartTomato_FolicAcid { get; set; }
        public double FoodIngredientChartTomato_PantothenicAcid { get; set; }
        public double FoodIngredientChartTomato_VitaminC { get; set; }
        public double FoodIngredientChartTomato_FattyAcidSaturation { get; set; }
        public double FoodIngredientChartTomato_FattyAcidMonobalency { get; set; }
        public double FoodIngredientChartTomato_FattyAcidPolyvalence { get; set; }
        public double FoodIngredientChartTomato_Cholestrol { get; set; }
        public double FoodIngredientChartTomato_DietaryFiberGross { get; set; }
        public double FoodIngredientChartTomato_HighDietaryFiberWaterSolubility { get; set; }
        public double FoodIngredientChartTomato_LowDietaryFiberWaterSolubility { get; set; }
        public double FoodIngredientChartTomato_DietaryFiberInsolubility { get; set; }
        public double FoodIngredientChartTomato_SaltSuitableQuantity { get; set; }
        public double FoodIngredientChartTomato_Manganese { get; set; }
        public double FoodIngredientChartTomato_GreenAndYellowVegetableFlag { get; set; }
        public double FoodIngredientChartTomato_CarotinAlpha { get; set; }
        public double FoodIngredientChartTomato_CarotinBeta { get; set; }
        public double FoodIngredientChartTomato_Criptokisantin { get; set; }
        public double FoodIngredientChartTomato_BetaCarotinEquivalence { get; set; }
        public double FoodIngredientChartTomato_TocopherolAlpha { get; set; }
        public double FoodIngredientChartTomato_TocopherolBeta { get; set; }
        public double FoodIngredientChartTomato_TocopherolGamma { get; set; }
        public double FoodIngredientChartTomato_TocopherolDelta { get; set; }
        public double FoodIngredientChartTomato_AminoAcidProtein { get; set; }
        public double FoodIngredientChartTomato_Triacylglycerol { get; set; }
        public double FoodIngredientChartTomato_Iodine { get; set; }
        public double FoodIngredientChartTomato_Selenium { get; set; }
        public double FoodIngredientChartTomato_Chromium { get; set; }
        public double FoodIngredientChartTomato_Moriputen { get; set; }
        public double FoodIngredientChartTomato_Piochin { get; set; }
        public double FoodIngredientChartTomato_Alc { get; set; }
        public double FoodIngredientChartTomato_Nitra { get; set; }
        public double FoodIngredientChartTomato_Thebrn { get; set; }
        public double FoodIngredientChartTomato_Caffn { get; set; }
        public double FoodIngredientChartTomato_Tan { get; set; }
        public double FoodIngredientChartTomato_Polyphent { get; set; }
        public double FoodIngredientChartTomato_Aceac { get; set; }
        public double FoodIngredientChartTomato_CookingOil { get; set; }
        public double FoodIngredientChartTomato_Oa { get; set; }
        public double FoodIngredientChartTomato_Situryoutansui { get; set; }
        public double FoodIngredientChartTomato_Sasihikitansui { get; set; }
        public double FoodIngredientChartTomato_Toualc { get; set; }
        public double FoodIngredientChartTomato_Choavlm { get; set; }
        public double FoodIngredientChartTomato_Sugariness { get; set; }
        public double FoodIngredientChartTomato_CerealsCalorie { get; set; }
        public double FoodIngredientChartTomato_AnimalProtein { get; set; }
        public double FoodIngredientChartFatty_N6 { get; set; }
        public double FoodIngredientChartFatty_N3 { get; set; }
        public string CerealsCalorie { get; set; } = "0";
        public string AnimalProtein { get; set; } = "0";
        public string SMP_S { get; set; } = "0";
        public string SMP_M { get; set; } = "0";
        public string SMP_P { get; set; } = "0";
        public string PFC_P { get; set; } = "0";
        public string PFC_F { get; set; } = "0";
        public string PFC_C { get; set; } = "0";
        public string PS { get; set; } = "0";
        public string N6N3 { get; set; } = "0";

        /// <summary>
        /// 集計値を件数で割り、栄養素ごとの桁数で丸める（FoodKbnReportData.Average と同じ）
        /// </summary>
        public static void Average(ref KondateEiyouData KondateEiyouData_1, Int32 wDataCnt)
        {
            FoodKbnReportData report = ToReport(KondateEiyouData_1);
            FoodKbnReportData.Average(ref report, wDataCnt);
            FromReport(report, KondateEiyouData_1);
        }

        /// <summary>
        /// 集計値から比率の表示文字列（穀類エネルギー比、動物性たんぱく比、PFC、S:M:P、P/S、n-6/n-3）を作る
        /// （FoodKbnReportData.Calc と同じ）
        /// </summary>
        public static void Calc(ref KondateEiyouData KondateEiyouData_1)
        {
            FoodKbnReportData report = ToReport(KondateEiyouData_1);
            FoodKbnReportData.Calc(ref report);
            FromReport(report, KondateEiyouData_1);
        }

        /// <summary>
        /// KondateEiyouData_2 を率を掛けて KondateEiyouData_1 に加える（FoodKbnReportData.Sum と同じ）
        /// </summary>
        public static void Sum(ref KondateEiyouData KondateEiyouData_1, KondateEiyouData KondateEiyouData_2, double ScrappageRate, double WeightChangeRate)
        {
            FoodKbnReportData report = ToReport(KondateEiyouData_1);
            FoodKbnReportData.Sum(ref report, ToReport(KondateEiyouData_2), ScrappageRate, WeightChangeRate);
            FromReport(report, KondateEiyouData_1);
        }

        /// <summary>
        /// 集計表の項目に当たるプロパティ：同じ名前（比率の W_ は外した名前）で同じ型のもの、無ければ
        /// FoodIngredientChartTomato_ を付けた名前のもの。使用量は OneItemMenuMaterialMaster_QuantityConsumed。
        /// </summary>
        private static PropertyInfo GetProperty(FieldInfo field)
        {
            string name = field.Name.StartsWith("W_") ? field.Name.Substring(2) : field.Name;
            if (name == "QuantityConsumed")
            {
                name = "OneItemMenuMaterialMaster_QuantityConsumed";
            }
            PropertyInfo property = typeof(KondateEiyouData).GetProperty(name);
            if (property == null || property.PropertyType != field.FieldType)
            {
                property = typeof(KondateEiyouData).GetProperty("FoodIngredientChartTomato_" + name);
            }
            return property != null && property.PropertyType == field.FieldType ? property : null;
        }

        private static FoodKbnReportData ToReport(KondateEiyouData data)
        {
            FoodKbnReportData report = new FoodKbnReportData();
            foreach (FieldInfo field in typeof(FoodKbnReportData).GetFields())
            {
                PropertyInfo property = GetProperty(field);
                if (property != null)
                {
                    field.SetValue(report, property.GetValue(data, null));
                }
            }
            return report;
        }

        private static void FromReport(FoodKbnReportData report, KondateEiyouData data)
        {
            foreach (FieldInfo field in typeof(FoodKbnReportData).GetFields())
            {
                PropertyInfo property = GetProperty(field);
                if (property != null)
                {
                    property.SetValue(data, field.GetValue(report), null);
                }
            }
        }
    }
}
