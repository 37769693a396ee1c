namespace NutritionStatistics.StatisticsToolClasses
{
    /// <summary>FoodMenuPlannerDayService.CreateTable で作る表の名前</summary>
    public enum TableName
    {
        /// <summary>食品の表（一品ごとに★の見出し行と空白の締め行）</summary>
        ItemMenuData,
    }
}
