namespace NutritionService.BObject
{
    /// <summary>
    /// 名称マスタ（NameMaster）の一件
    /// </summary>
    public class NameMaster
    {
        /// <summary>ID</summary>
        public int ID { get; set; }

        /// <summary>名称</summary>
        public string Name { get; set; } = "";

        /// <summary>値</summary>
        public string Value { get; set; } = "";
    }
}
