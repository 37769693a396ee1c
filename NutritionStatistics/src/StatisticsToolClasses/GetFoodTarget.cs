namespace NutritionStatistics.StatisticsToolClasses
{
    /// <summary>集計する栄養成分の範囲</summary>
    public static class GetFoodTarget
    {
        /// <summary>StatisticsToolManager.TagetPr の値</summary>
        public static class GetFoodTargetFlagType
        {
            /// <summary>主な成分のみ（詳細表の数値列が 55 列）。0 以外は全成分。</summary>
            public const int FoodEiyouK = 0;
        }
    }
}
