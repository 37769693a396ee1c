/*
 * Holds one row of the history search grid; 選択 starts false and 年齢 is an int starting at -1.
 */
namespace NutritionPersonalInf.BObject
{
    /// <summary>
    /// 検索格納用クラス
    /// 履歴検索画面で使用
    /// </summary>
    public class PersonalSearchData
    {
        public bool 選択 = false;
        public int 履歴データID = -1;
        public string 患者 = "";
        public string 性別 = "";
        public int 回数 = -1;
        public string 指導日 = "";
        public string 摂取日 = "";
        public string 主病名 = "";
        public string 生年月日 = "";
        public int 年齢 = -1;
        public string 担当医師 = "";
        public string 担当栄養士 = "";
        public string 入院外来 = "";//2022/06/13 文字=1 外来、２入院追加
        public string 加算非加算 = "";
        /// <summary>
        /// Starts at 0, unlike 履歴データID and 回数, which start at -1.
        /// </summary>
        public int 患者Id = 0;
    }
}
