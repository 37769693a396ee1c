namespace NutritionService.BObject
{
    /// <summary>
    /// 栄養バランス目標値（BalanceTargetData）：一件の目標の名称と栄養素ごとの目標値
    /// </summary>
    public class BalanceTargetData
    {
        /// <summary>バランス集計コード</summary>
        public int BalanceTargetCode { get; set; }

        /// <summary>名称</summary>
        public string Name { get; set; } = "";

        public double Aceac { get; set; }
        public double Alc { get; set; }
        public double AminoAcidProtein { get; set; }
        public double Ash { get; set; }
        public double BetaCarotinEquivalence { get; set; }
        public double Caffn { get; set; }
        public double Calcium { get; set; }
        public double Calorie { get; set; }
        public double CaloriekJ { get; set; }
        public double Carbohydrate { get; set; }
        public double Carotin { get; set; }
        public double CarotinAlpha { get; set; }
        public double CarotinBeta { get; set; }
        public double Choavlm { get; set; }
        public double Cholestrol { get; set; }
        public double Chromium { get; set; }
        public double CookingOil { get; set; }
        public double Copper { get; set; }
        public double Criptokisantin { get; set; }
        public double DietaryFiberGross { get; set; }
        public double DietaryFiberInsolubility { get; set; }
        public double DocosapentaenoicAcidn3 { get; set; }
        public double DocosapentaenoicAcidn6 { get; set; }
        public double Fat { get; set; }
        public double FattyAcidMonobalency { get; set; }
        public double FattyAcidPolyvalence { get; set; }
        public double FattyAcidSaturation { get; set; }
        public double FolicAcid { get; set; }
        public double HighDietaryFiberWaterSolubility { get; set; }
        public double Iodine { get; set; }
        public double Iron { get; set; }
        public double LowDietaryFiberWaterSolubility { get; set; }
        public double Magnesium { get; set; }
        public double Manganese { get; set; }
        public double Moisture { get; set; }
        public double Moriputen { get; set; }
        public double Niacin { get; set; }
        public double NiacinEquivalent { get; set; }
        public double Nitra { get; set; }
        public double Oa { get; set; }
        public double PantothenicAcid { get; set; }
        public double Phosphorus { get; set; }
        public double Piochin { get; set; }
        public double Polyphent { get; set; }
        public double Potassium { get; set; }
        public double Protein { get; set; }
        public double Retinol { get; set; }
        public double RetinolEquivalance { get; set; }
        public double SaltSuitableQuantity { get; set; }
        public double Sasihikitansui { get; set; }
        public double Selenium { get; set; }
        public double Situryoutansui { get; set; }
        public double Sodium { get; set; }
        public double Sugariness { get; set; }
        public double Tan { get; set; }
        public double Thebrn { get; set; }
        public double TocopherolAlpha { get; set; }
        public double TocopherolBeta { get; set; }
        public double TocopherolDelta { get; set; }
        public double TocopherolGamma { get; set; }
        public double Toualc { get; set; }
        public double Triacylglycerol { get; set; }
        public double VitaminB1 { get; set; }
        public double VitaminB12 { get; set; }
        public double VitaminB2 { get; set; }
        public double VitaminB6 { get; set; }
        public double VitaminC { get; set; }
        public double VitaminD { get; set; }
        public double VitaminE { get; set; }
        public double VitaminK { get; set; }
        public double Zinc { get; set; }
    }
}
