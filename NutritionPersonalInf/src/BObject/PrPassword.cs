namespace NutritionPersonalInf.BObject
{
    /// <summary>
    /// Both fields default to "", so a new instance never holds null.
    /// </summary>
    class PrPassword
    {
        /// <summary>
        /// 会社コード
        /// </summary>
        public string GroupCode = "";

        /// <summary>
        /// パスワード
        /// </summary>
        public string Password = "";
    }
}
