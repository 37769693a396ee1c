/*
 * Holds one person master row; 削除フラグ starts false and 更新者 defaults to "user".
 */
using System;

namespace NutritionPersonalInf.BObject
{
    /// <summary>
    /// 個人情報登録ﾃｰﾌﾞﾙデータ格納クラス
    /// </summary>
    public class PersonalInfoData
    {
        public int 個人情報データID = -1;
        public string 氏名 = "";
        public string ふりがな = "";
        public bool 削除フラグ = false;
        /// <summary>
        /// Evaluated when each instance is constructed.
        /// </summary>
        public DateTime 更新日時 = DateTime.Now;
        public string 更新者 = "user";

    }
}
