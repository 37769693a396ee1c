namespace NutritionService.BObject
{
    /// <summary>
    /// 削除確認用：一食・一日献立（Id）に使われている料理
    /// </summary>
    public class ItemDelete
    {
        /// <summary>一食・一日献立ID</summary>
        public int Id { get; set; }

        /// <summary>料理ID</summary>
        public int ItemId { get; set; }

        /// <summary>料理名</summary>
        public string ItemName { get; set; } = "";
    }
}
