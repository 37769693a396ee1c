namespace NutritionService.Classes
{
    /// <summary>
    /// メッセージ定義
    /// </summary>
    public class MsgDefClass
    {
        /// <summary>
        /// ログ（LogTbl）に書くメッセージ区分
        /// </summary>
        public class MsgCode
        {
            /// <summary>エラー</summary>
            public const int msgCode990 = 990;
        }
    }
}
