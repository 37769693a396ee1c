namespace AltaLor
{
    /// <summary>
    /// One row of usage data for an additive, keyed by food ID and usage order.
    /// </summary>
    public class FoodAdditiveUsage
    {
        /// <summary>
        /// 食材ID
        /// </summary>
        public int FoodId { get; set; }

        /// <summary>
        /// 用途順序
        /// </summary>
        public int UsageNo { get; set; }

        /// <summary>
        /// 用途ID
        /// </summary>
        public int UsageId { get; set; }

        /// <summary>
        /// 使用目的
        /// </summary>
        public string UsageName { get; set; }

        /// <summary>
        /// 目的区分
        /// </summary>
        public int DispType { get; set; }

        /// <summary>
        /// 表示順
        /// </summary>
        public int DispOrder { get; set; }
    }
}
