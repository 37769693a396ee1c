namespace NutritionService.Classes
{
    /// <summary>
    /// ログ（LogTbl）に書くメッセージ区分
    /// </summary>
    public enum MessageIndex
    {
        /// <summary>エラー</summary>
        ERROR_MSG = 990,
    }
}
