namespace EiyouV90OnlinePath.Service.Data
{
    /// <summary>
    /// Public fields default to 0 and "", so a new instance never holds a null name or comment.
    /// </summary>
    class PrConvertContlor
    {
        /// <summary>
        /// 指示番号
        /// </summary>
        public int ItemNo = 0;

        /// <summary>
        /// 設定番号
        /// </summary>
        public int SetItemNo = 0;

        /// <summary>
        /// 指示名
        /// </summary>
        public string ItemName = "";

        /// <summary>
        /// 説明
        /// </summary>
        public string Comment = "";
    }
}
