namespace NutritionService.BObject
{
    /// <summary>
    /// ナビゲーションの処理区分一件
    /// </summary>
    public class NaviSyoriData
    {
        /// <summary>処理区分名</summary>
        public string KbnName { get; set; } = "";

        /// <summary>処理区分</summary>
        public int SyoriKbn { get; set; }
    }
}
