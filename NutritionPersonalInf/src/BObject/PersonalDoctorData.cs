/*
 * Holds one doctor master row whose ID starts at -1.
 */
using System;

namespace NutritionPersonalInf.BObject
{
    /// <summary>
    /// 指導担当医師登録ﾃｰﾌﾞﾙデータ格納クラス
    /// </summary>
    public class PersonalDoctorData
    {
        public int 医師ID = -1;
        public string 名前 = "";
        public string 部署 = "";
        public bool 削除フラグ = false;
        public bool 入荷時フラグ = false;
        /// <summary>
        /// Initialized per instance, so it records construction time, not save time.
        /// </summary>
        public DateTime 更新日時 = DateTime.Now;
        public string 更新者 = "user";


    }
}
