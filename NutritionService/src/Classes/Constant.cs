namespace NutritionService.Classes
{
    /// <summary>
    /// 定数定義
    /// </summary>
    public class Constant
    {
        /// <summary>
        /// Message.xml のメッセージコード
        /// </summary>
        public class MessageID
        {
            /// <summary>データベースエラー</summary>
            public const string I0001 = "I0001";
        }
    }
}
