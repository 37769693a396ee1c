/*
 * Holds one ward master row whose ID starts at -1.
 */
using System;

namespace NutritionPersonalInf.BObject
{
    /// <summary>
    /// 病棟名登録ﾃｰﾌﾞﾙデータ格納クラス
    /// </summary>
    public class PersonalSickBuildingData
    {
        public int 病棟ID = -1;
        public string 病棟名 = "";
        public bool 削除フラグ = false;
        public bool 入荷時フラグ = false;
        /// <summary>
        /// Initialized per instance, so it records construction time.
        /// </summary>
        public DateTime 更新日時 = DateTime.Now;
        public string 更新者 = "user";

    }
}
