namespace NutritionService.BObject
{
    /// <summary>
    /// 料理の大分類
    /// </summary>
    public class MajorDivision
    {
        /// <summary>大分類ID</summary>
        public int MajorDivisionID { get; set; }

        /// <summary>大分類名称</summary>
        public string MajorDivisionName { get; set; } = "";

        /// <summary>並び順</summary>
        public int Ranking { get; set; }
    }
}
