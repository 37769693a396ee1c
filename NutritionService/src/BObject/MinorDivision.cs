namespace NutritionService.BObject
{
    /// <summary>
    /// 料理の小分類
    /// </summary>
    public class MinorDivision
    {
        /// <summary>大分類ID</summary>
        public int MajorDivisionID { get; set; }

        /// <summary>小分類ID</summary>
        public int MinorDivisionID { get; set; }

        /// <summary>小分類名称</summary>
        public string MinorDivisionName { get; set; } = "";
    }
}
